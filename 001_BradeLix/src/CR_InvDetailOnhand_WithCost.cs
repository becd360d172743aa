/*
 * Gives the CR_InvDetailOnhand_WithCost.rpt Crystal Reports layout a typed ReportClass subclass,
 * so code can create it with new and use the usual ReportDocument members. The name properties
 * return fixed strings and ignore assignments, and five Section properties expose the layout's
 * sections by position.
 */
namespace BradeLix {
    using System.ComponentModel;
    using System.Drawing.Imaging;
    using System.Resources;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;
    
    
    public class CR_InvDetailOnhand_WithCost : ReportClass {
        
        public CR_InvDetailOnhand_WithCost() {
        }
        
        /// <summary>
        /// The setter discards any value, so this class always resolves to the same layout name.
        /// </summary>
        public override string ResourceName {
            get {
                return "CR_InvDetailOnhand_WithCost.rpt";
            }
            set {
                // Do nothing, we don't allow you to change the source name.
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Namespace-qualified form of ResourceName; the two must name the same layout.
        /// </summary>
        public override string FullResourceName {
            get {
                return "BradeLix.CR_InvDetailOnhand_WithCost.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Section1 to Section5 read ReportDefinition.Sections at indexes 0 to 4, so they rely on
        /// the layout keeping at least five sections in that order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return ReportDefinition.Sections[4];
            }
        }
    }
}
