/*
 * Binds a Crystal Reports layout, stored as an embedded resource, to a typed report class, and
 * adds a component that builds new instances of it for report caching. The report class finds its
 * layout through its two resource names and exposes the layout's first five sections by position.
 * Each call to the cached component's CreateReport makes a new report and hands it the component's
 * own Site. Every property setter here is empty, so assigned values are dropped and each getter
 * keeps returning its fixed value.
 */
using System;
namespace BradeLix {
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    public class CR_SaleSumMoneyDailyA4_noClient : ReportClass {
        
        public CR_SaleSumMoneyDailyA4_noClient() {
        }
        
        /// <summary>
        /// ResourceName and FullResourceName must name the embedded layout resource; the full form
        /// adds the BradeLix namespace prefix to the same file name.
        /// </summary>
        public override string ResourceName {
            get {
                return "CR_SaleSumMoneyDailyA4_noClient.rpt";
            }
            set {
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
                return "BradeLix.CR_SaleSumMoneyDailyA4_noClient.rpt";
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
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
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return ReportDefinition.Sections[4];
            }
        }
    }
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCR_SaleSumMoneyDailyA4_noClient : Component, ICachedReport {
        
        public CachedCR_SaleSumMoneyDailyA4_noClient() {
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
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Every call builds a new report instead of reusing one, and copies this component's Site
        /// onto it.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CR_SaleSumMoneyDailyA4_noClient report = new CR_SaleSumMoneyDailyA4_noClient();
            report.Site = Site;
            return report;
        }
        
        /// <summary>
        /// Returns null for every request, so no custom cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }
    }
}
