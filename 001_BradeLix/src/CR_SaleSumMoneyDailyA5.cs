/*
 * Wraps an embedded Crystal Reports layout as a typed report class. The resource-name properties
 * tell the Crystal engine which .rpt resource to load. The section properties return the loaded
 * layout's sections by position. Every property setter is empty, so any value assigned to these
 * properties is dropped.
 */
namespace BradeLix {
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    public class CR_SaleSumMoneyDailyA5 : CrystalDecisions.CrystalReports.Engine.ReportClass {
        public  CR_SaleSumMoneyDailyA5() {
        }
        
        /// <summary>
        /// The getter returns a fixed file name and the setter discards its value, so callers
        /// cannot point this class at another layout.
        /// </summary>
        public override string ResourceName {
            get {
                return "CR_SaleSumMoneyDailyA5.rpt";
            }
            set {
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
        /// This is the namespace-qualified resource name the report engine uses to find the .rpt
        /// embedded in the assembly. If the namespace or file name changes, this string must change
        /// with it.
        /// </summary>
        public override string FullResourceName {
            get {
                return "BradeLix.CR_SaleSumMoneyDailyA5.rpt";
            }
            set {
            }
        }
        
        #region Section Controls
        /// <summary>
        /// Each section property reads ReportDefinition.Sections by position, not by name.
        /// Reordering, adding or removing sections in the layout silently changes which section
        /// each property returns. The attributes keep these properties out of the property grid and
        /// out of designer serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Index 0 is the first section of the layout, whatever that section is named in
                // the designer.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                // The group header is expected at position 2, between Section2 and Section3. It is
                // not looked up by its name.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Index 6 is the highest position read here. A layout with fewer than seven
                // sections makes this getter throw on an out-of-range index.
                return this.ReportDefinition.Sections[6];
            }
        }
        #endregion
    }
}
