/*
 * Defines a typed Crystal Reports report over CR_SaleDetailDaily_ByCustomer.rpt, plus a component
 * that hands out instances of it for report caching. The report class fixes its layout names and
 * exposes nine sections by position. The cached wrapper implements ICachedReport and reports
 * itself as cacheable with the default timeout. It builds a fresh report on each CreateReport call
 * and passes its own component Site to that report.
 */
namespace BradeLix {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Resources;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;
    
    
    public class CR_SaleDetailDaily_ByCustomer : ReportClass {
        
        public CR_SaleDetailDaily_ByCustomer() {
        }
        
        /// <summary>
        /// Both name properties return constants and drop assigned values, pinning this class to
        /// one layout.
        /// </summary>
        public override string ResourceName {
            get {
                return "CR_SaleDetailDaily_ByCustomer.rpt";
            }
            set {
                // Do nothing, we don't allow you to change the source name.
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        public override string FullResourceName {
            get {
                return "BradeLix.CR_SaleDetailDaily_ByCustomer.rpt";
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            // Section1 and Section2 occupy indexes 0 and 1; Section4 and Section5 close the list
            // at 7 and 8.
            get {
                return ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Group headers sit at indexes 2 and 3, before Section3 at index 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 {
            get {
                return ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2 {
            get {
                return ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Footers come in reverse order: GroupFooterSection2 at index 5 precedes
        /// GroupFooterSection1 at index 6, mirroring the headers.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2 {
            get {
                return ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 {
            get {
                return ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return ReportDefinition.Sections[8];
            }
        }
    }
    
    
    /// <summary>
    /// Component that produces CR_SaleDetailDaily_ByCustomer instances for callers working through
    /// ICachedReport; all of its settings are fixed, and their setters ignore values.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCR_SaleDetailDaily_ByCustomer : Component, ICachedReport {
        
        public CachedCR_SaleDetailDaily_ByCustomer() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Fixed at false; assignments are ignored like the other settings.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            // Uses the library's default timeout constant rather than a report-specific span.
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Builds a new report on every call and copies this component's Site onto it, so the
        /// report shares the component's container context.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            CR_SaleDetailDaily_ByCustomer rpt = new CR_SaleDetailDaily_ByCustomer();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null, so no custom cache key is supplied for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }
    }
}
