/*
 * Makes the embedded report CR_PrdReorder.rpt available as a ReportClass. The overridden name
 * properties tell the base class which assembly resource to load. Five read-only accessors return
 * the loaded layout's sections by position. Every override returns a constant and has an empty
 * setter, so assigning to it changes nothing.
 */
namespace BradeLix
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed wrapper over the embedded report CR_PrdReorder.rpt.
    /// </summary>
    public class CR_PrdReorder : ReportClass
    {
        public CR_PrdReorder()
        {
        }

        public override string ResourceName
        {
            get
            {
                // The bare file name, paired with the namespace-qualified FullResourceName below.
                return "CR_PrdReorder.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// This always reads true, because any assigned value is dropped by the empty setter.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                // The root namespace plus the file name. It has to match the embedded resource
                // name of the .rpt, or the base class cannot find the report.
                return "BradeLix.CR_PrdReorder.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// The section accessors map Section1 to Section5 onto indexes 0 to 4. The attributes keep
        /// them out of the property grid and out of serialized designer code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// This accessor needs the layout to have at least five sections. Reordering sections in
        /// the .rpt changes which section each name returns, because the lookup goes by position.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }
    }
}
