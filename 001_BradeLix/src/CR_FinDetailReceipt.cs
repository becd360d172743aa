/*
 * Exposes an embedded Crystal Reports definition as a typed ReportClass. The resource-name
 * overrides tell the base class which .rpt to load. The Section properties give named access to
 * its sections by fixed position, 0 through 6. Every setter is empty, so the names and the
 * generator flag cannot be changed at run time.
 */
namespace BradeLix
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class CR_FinDetailReceipt : ReportClass
    {
        public CR_FinDetailReceipt()
        {
        }

        /// <summary>
        /// The setter discards any value, so the short file name always stays the same.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CR_FinDetailReceipt.rpt";
            }
            set
            {
            }
        }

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
        /// This name is qualified with the BradeLix namespace. If the text stops matching the
        /// embedded resource's name, a lookup by this name no longer finds the report.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "BradeLix.CR_FinDetailReceipt.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Each section accessor indexes ReportDefinition.Sections directly. Reordering or removing
        /// sections in the .rpt silently changes which section a given name returns. The two
        /// attributes keep these accessors out of the property grid and out of designer
        /// serialization.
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

        /// <summary>
        /// Index 2 comes after Section2, and the group footer at index 4 comes after Section3. So
        /// Section3 lies between this group header and the group footer.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
    }
}
