/*
 * Typed ReportClass wrapper for an embedded Crystal Reports layout with seven sections, including
 * one group header and footer pair. The overrides tell the engine which .rpt resource to load, and
 * each property returns a section by its position in ReportDefinition.Sections.
 * CachedCR_Sale2556Ky13 creates instances of it for the report cache.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix {
    public class CR_Sale2556Ky13 : ReportClass {
        public CR_Sale2556Ky13() {
        }

        /// <summary>
        /// Ignores assignments, so the resource name stays fixed to the compiled-in layout.
        /// </summary>
        public override string ResourceName {
            get { return "CR_Sale2556Ky13.rpt"; }
            set {
                // do nothing
            }
        }
        public override bool NewGenerator {
            get { return true; }
            set {
                // do nothing
            }
        }
        /// <summary>
        /// Must equal the manifest resource name of the embedded .rpt, namespace included, for the
        /// layout to load.
        /// </summary>
        public override string FullResourceName {
            get { return "BradeLix.CR_Sale2556Ky13.rpt"; }
            set {
                // do nothing
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// The group header sits at index 2, so Section3 here maps to index 3 rather than 2. The
        /// property names and indexes differ from CR_FORM_Sale_Detail_Letter and must not be copied
        /// between the two classes.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Section4 and Section5 come after the group footer, at indexes 5 and 6. Inserting or
        /// removing a section in the .rpt shifts these and every later index.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
    }
}
