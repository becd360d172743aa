/*
 * Typed wrapper for one Crystal Reports layout. It names the embedded .rpt resource that the
 * ReportClass base works from, and it exposes the report's first five sections by position.
 * CachedCR_FORM_PurReject creates instances of it for the report cache.
 */
namespace BradeLix
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class CR_FORM_PurReject : ReportClass
    {
        public CR_FORM_PurReject()
        {
        }

        /// <summary>
        /// Short file name of the layout. The setter discards any value, so this name stays fixed
        /// at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CR_FORM_PurReject.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed at true. Assigning it has no effect, like the other overridden setters here.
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

        /// <summary>
        /// Namespace-qualified name of the embedded layout. If the .rpt file or the BradeLix
        /// namespace is renamed, this string has to be changed to match.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "BradeLix.CR_FORM_PurReject.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Section1 to Section5 read ReportDefinition.Sections by zero-based position, so Section1
        /// is index 0 and Section5 is index 4. They are hidden from the designer and the property
        /// grid. A layout with fewer than five sections makes the higher getters fail on the index.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
