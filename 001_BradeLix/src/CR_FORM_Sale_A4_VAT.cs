/*
 * Turns the embedded Crystal Reports layout of the same name into a typed ReportClass. The base
 * class loads the .rpt named by the overridden resource properties, whose setters ignore input.
 * Five properties return the layout's sections by zero-based index.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix {
    /// <summary>
    /// Typed wrapper for the embedded layout CR_FORM_Sale_A4_VAT.rpt.
    /// </summary>
    public class CR_FORM_Sale_A4_VAT : ReportClass {
        public CR_FORM_Sale_A4_VAT() {
        }

        public override string ResourceName {
            get { return "CR_FORM_Sale_A4_VAT.rpt"; }
            // Ignores the value, so this property always reports the layout file name above.
            set {
                // do nothing
            }
        }
        public override bool NewGenerator {
            // Constant true; an assignment through the setter below has no effect.
            get { return true; }
            set {
                // do nothing
            }
        }
        public override string FullResourceName {
            // Manifest resource name, made of the namespace prefix and the file name. Keep it in
            // step with ResourceName and with the .rpt file's actual name.
            get { return "BradeLix.CR_FORM_Sale_A4_VAT.rpt"; }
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

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                // Third section, index 2. Across Section1 to Section5 the indexes run 0 to 4, one
                // below each property's number.
                return this.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Reads ReportDefinition on each call, so it reflects the loaded layout's current
                // fifth section.
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
