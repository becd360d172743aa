/*
 * Defines a strongly typed Crystal Reports report tied to an embedded .rpt resource, plus a
 * cacheable component that creates instances of it. The report class gives fixed resource names
 * and exposes the report definition's seven sections by position. Its setters ignore any value
 * assigned. The companion class implements ICachedReport, so a report source can ask it for a new
 * report, read fixed caching settings from it and get no custom cache key.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace BradeLix {
    /// <summary>
    /// Summary description for CR_Sale2556Ky11.
    /// </summary>
	public class CR_Sale2556Ky11 : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public CR_Sale2556Ky11() {
        }
        
        /// <summary>
        /// The setter discards the value, so ResourceName always returns the fixed file name.
        /// </summary>
        public override string ResourceName {
            get {
                return "CR_Sale2556Ky11.rpt";
            }
            set {
                // do nothing
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// The namespace-qualified form of ResourceName. Like the other overrides here, it ignores
        /// any value assigned.
        /// </summary>
        public override string FullResourceName {
            get {
                return "BradeLix.CR_Sale2556Ky11.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Each section property returns a section by its index in ReportDefinition.Sections, not
        /// by name. These properties depend on the .rpt keeping its seven sections in this order.
        /// Adding, removing or reordering sections in the layout changes which section each
        /// property returns, or makes a higher index fail. The attributes hide these properties
        /// from the property grid and from designer serialization.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
    }
}


namespace BradeLix {
    
    /// <summary>
    /// The toolbox icon is the report.bmp resource looked up next to the ExportOptions type in the
    /// CrystalDecisions.Shared assembly.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), @"report.bmp")]
    public class CachedCR_Sale2556Ky11 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedCR_Sale2556Ky11() {
        }

        /// <summary>
        /// Always reports the report as cacheable, and ignores assignments.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always false, and assignments are ignored.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always returns the library's default timeout constant, whatever is assigned.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each call builds a new report instance and gives it this component's Site, so the report
        /// joins the same site or container as the component.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            CR_Sale2556Ky11 rpt = new CR_Sale2556Ky11();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request, so this class supplies no customized cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
