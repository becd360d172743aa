/*
 * Typed wrapper around the embedded report layout CR_PurDetailReject.rpt, built on the Crystal
 * Reports ReportClass base. The engine reads ResourceName and FullResourceName to find the layout,
 * and NewGenerator is fixed at true; all three setters discard whatever is assigned. Seven section
 * properties expose ReportDefinition.Sections by position, from index 0 to 6. Renaming a property
 * is harmless, but reordering or adding sections in the layout shifts which section each property
 * returns.
 */
using System.ComponentModel;
using System.Drawing.Printing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix {
    /// <summary>
    /// Summary description for CR_PurDetailReject.
    /// </summary>
    public class CR_PurDetailReject : ReportClass {
        public CR_PurDetailReject() {
        }
        public override string ResourceName {
            // Bare file name of the layout; it has to agree with the namespace-qualified name
            // returned by FullResourceName.
            get { return "CR_PurDetailReject.rpt"; }
            set {
            }
        }
        public override bool NewGenerator {
            get { return true; }
            set { }
        }
        public override string FullResourceName {
            get { return "BradeLix.CR_PurDetailReject.rpt"; }
            set {
            }
        }

        #region Available Sections

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 {
            // The group footer sits at index 4, between Section3 and Section4.
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get { return ReportDefinition.Sections[6]; }
        }
        #endregion
    }
}
