/*
 * Typed wrapper for a second Crystal Reports layout, built the same way as CR_FORM_PurReject. Its
 * fixed resource names point the ReportClass base at its own .rpt file, and five getters hand out
 * its sections by position. CachedCR_InfoAlertReorder creates instances of it for caching.
 */
namespace BradeLix
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class CR_InfoAlertReorder : ReportClass
    {
        public CR_InfoAlertReorder()
        {
        }

        /// <summary>
        /// Bare file name of the layout. The empty setter ignores assignments.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CR_InfoAlertReorder.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Always reports true. Assigned values are dropped.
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
        /// Must equal the name of the embedded resource, namespace included. Moving the .rpt file
        /// or renaming the namespace means updating this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "BradeLix.CR_InfoAlertReorder.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Each SectionN getter returns ReportDefinition.Sections[N - 1], for example Section4
        /// returns index 3. Reading a section past the end of the layout's collection fails on the
        /// index.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
