/*
 * Lets the Crystal Reports caching layer produce CR_FinDetailReceipt instances through
 * ICachedReport. CreateReport builds a fresh report tied to this component's Site. The fixed
 * properties declare the report cacheable and not sharing database logon details, with
 * CachedReportConstants.DEFAULT_TIMEOUT as its cache timeout.
 */
namespace BradeLix
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_FinDetailReceipt : Component, ICachedReport
    {
        public CachedCR_FinDetailReceipt()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // This setter and the two below discard their values, so these answers cannot be
            // reconfigured.
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            BradeLix.CR_FinDetailReceipt report = new BradeLix.CR_FinDetailReceipt();
            // Passing on the Site places the new report in the same container as this component
            // when the component is sited; otherwise null is copied.
            report.Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null, so no request-specific key is built from the RequestContext.
            string str = null;
            return str;
        }
    }
}
