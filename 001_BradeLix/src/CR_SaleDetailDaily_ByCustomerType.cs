/*
 * Exposes a Crystal Reports document whose layout is the embedded resource
 * BradeLix.CR_SaleDetailDaily_ByCustomerType.rpt, with typed accessors for its seven sections.
 * Each accessor reads ReportDefinition.Sections at a fixed position, so a property points at the
 * right section only while the .rpt keeps that section order.
 * CachedCR_SaleDetailDaily_ByCustomerType creates instances of this class for the report cache.
 */
namespace BradeLix
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;

    public class CR_SaleDetailDaily_ByCustomerType : ReportClass
    {
        /// <summary>
        /// Builds nothing itself; the layout comes from the embedded resource named by ResourceName
        /// and FullResourceName below.
        /// </summary>
        public CR_SaleDetailDaily_ByCustomerType()
        {
        }

        /// <summary>
        /// Property names do not follow position. Section4 reads index 5, Section3 reads index 3,
        /// and the group header at index 2 sits between Section2 and Section3.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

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

        /// <summary>
        /// Index 4 places the group footer between Section3 (index 3) and Section4 (index 5). The
        /// group header and footer wrap Section3 in the layout order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Section5 reads the last index, 6, so it is the final section in the layout order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// The setter discards assignments, so the short resource name cannot be changed at run
        /// time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CR_SaleDetailDaily_ByCustomerType.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// The namespace-qualified name that locates the embedded layout must match the assembly's
        /// manifest resource name. If the .rpt or the namespace is renamed, this string must change
        /// with it.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "BradeLix.CR_SaleDetailDaily_ByCustomerType.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed at true; assignments are discarded.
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
    }
}
