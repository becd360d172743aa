/*
 * Pairs a typed Crystal Reports document for the purchase summary by vendor with a component that
 * builds it for report caching. The report class names its embedded .rpt resource and gives typed
 * access to the layout's sections by position. The cached component creates a fresh report on each
 * CreateReport call and copies its own Site onto it. Its caching settings are fixed values, and
 * every setter discards what it is given.
 */
namespace BradeLix {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    public class CR_PurXSummary_ByVendor : ReportClass {
        
        public CR_PurXSummary_ByVendor() {
        }
        
        /// <summary>
        /// The engine locates the layout by this name; FullResourceName prefixes the namespace, and
        /// both must name the embedded .rpt file.
        /// </summary>
        public override string ResourceName {
            get {
                return "CR_PurXSummary_ByVendor.rpt";
            }
            set {
                // A new value cannot be set because the ResourceName property is read-only.
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // A new value cannot be set because the NewGenerator property is read-only.
            }
        }
        
        public override string FullResourceName {
            get {
                return "BradeLix.CR_PurXSummary_ByVendor.rpt";
            }
            set {
                // A new value cannot be set because the FullResourceName property is read-only.
            }
        }
        
        /// <summary>
        /// Section1 to Section5 index ReportDefinition.Sections by position 0 to 4, so they assume
        /// the layout keeps at least five sections in design order; the attributes hide them from
        /// the property grid and from designer serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
    
    /// <summary>
    /// IsCacheable always returns true, ShareDBLogonInfo always false and CacheTimeOut the library
    /// default; the setters ignore their values, so these settings change only by overriding the
    /// virtual properties.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_PurXSummary_ByVendor : Component, ICachedReport {
        
        public CachedCR_PurXSummary_ByVendor() {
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
        /// Builds a new report on every call instead of reusing one, and hands over this
        /// component's Site so the report sits in the same container.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CR_PurXSummary_ByVendor rpt = new CR_PurXSummary_ByVendor();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// The request argument is never read, so every request, including a null one, yields the
        /// same null key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            // The default cache Key is created by ReportSource object.
            return key;
        }
    }
}
