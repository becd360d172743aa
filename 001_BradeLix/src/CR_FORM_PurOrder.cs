/*
 * Binds an embedded Crystal Reports layout to a typed report object that code can create with new.
 * The base ReportClass finds the layout through the resource names overridden here, and five
 * read-only properties reach the layout's sections by position.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix
{
    /// <summary>
    /// This report class is tied to the embedded CR_FORM_PurOrder.rpt resource.
    /// </summary>
    public class CR_FORM_PurOrder : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public CR_FORM_PurOrder()
        {
        }

        /// <summary>
        /// Backing value for ResourceName. The setter below discards what it is given, so this
        /// stays the layout's file name for the object's whole life.
        /// </summary>
        private string __ResourceName = "CR_FORM_PurOrder.rpt";
        public override string ResourceName
        {
            get { return __ResourceName; }
            set { }
        }

        private bool __NewGenerator = true;
        /// <summary>
        /// Always true: an assignment through the setter leaves the value unchanged.
        /// </summary>
        public override bool NewGenerator
        {
            get { return __NewGenerator; }
            set { }
        }

        /// <summary>
        /// Default namespace plus file name, which is the manifest name of the embedded .rpt.
        /// Renaming the file or the namespace means changing this string and ResourceName together.
        /// </summary>
        public override string FullResourceName
        {
            get { return "BradeLix.CR_FORM_PurOrder.rpt"; }
            set { }
        }

        #region " Report Sections "

        /// <summary>
        /// Gets the report's Section1 section.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Sections are taken by index, so Section1 is whichever section the layout lists
            // first. Reordering sections in the designer changes what each property returns.
            get { return this.ReportDefinition.Sections[0]; }
        }

        /// <summary>
        /// Gets the report's Section2 section.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }

        /// <summary>
        /// Gets the report's Section3 section.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return this.ReportDefinition.Sections[2]; }
        }

        /// <summary>
        /// Gets the report's Section4 section.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return this.ReportDefinition.Sections[3]; }
        }

        /// <summary>
        /// Gets the report's Section5 section.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // This is the highest index used, so the layout is expected to keep at least five
            // sections.
            get { return this.ReportDefinition.Sections[4]; }
        }
        #endregion
    }
}
