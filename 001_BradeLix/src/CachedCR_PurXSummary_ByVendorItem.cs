/*
 * Supplies CR_PurXSummary_ByVendorItem reports through the ICachedReport contract. Caching is
 * reported as enabled with the library default timeout and no shared logon. Every property setter
 * ignores its value, so these settings change only by overriding the virtual properties.
 * CreateReport builds a new report on each call.
 */
namespace BradeLix {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_PurXSummary_ByVendorItem : Component, ICachedReport {
        
        public CachedCR_PurXSummary_ByVendorItem() {
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Each call returns a separate instance that carries this component's Site; nothing else
        /// about the report is configured here.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CR_PurXSummary_ByVendorItem rpt = new CR_PurXSummary_ByVendorItem();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// The request argument is ignored, so every request maps to the same null key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            // The default cache Key is created by ReportSource object.
            return key;
        }
    }
}
