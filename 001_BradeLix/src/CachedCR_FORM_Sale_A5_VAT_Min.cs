/*
 * Supplies CR_FORM_Sale_A5_VAT_Min reports through the ICachedReport contract. Caching is reported
 * as enabled with the library default timeout and no shared logon. Every property setter discards
 * its value. CreateReport is the one place a report is built, and it builds a new one on each
 * call.
 */
namespace BradeLix {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_FORM_Sale_A5_VAT_Min : Component, ICachedReport {
        
        public CachedCR_FORM_Sale_A5_VAT_Min() {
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
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// The only setup is copying this component's Site onto the new report, so both share one
        /// container; nothing else about the report is configured here.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CR_FORM_Sale_A5_VAT_Min rpt = new CR_FORM_Sale_A5_VAT_Min();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// The request is not read, so every call gives null.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            // The default cache Key is created by ReportSource object.
            return key;
        }
    }
}
