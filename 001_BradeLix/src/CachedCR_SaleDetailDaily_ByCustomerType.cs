/*
 * Supplies CR_SaleDetailDaily_ByCustomerType reports to the Crystal Reports cache through
 * ICachedReport. The reports are always cacheable, never share database logon information, and use
 * the default timeout. Assignments to these settings have no effect.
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
    public class CachedCR_SaleDetailDaily_ByCustomerType : Component, ICachedReport
    {
        /// <summary>
        /// Fixed at true. Assigned values are dropped by the empty setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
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
        /// False keeps database logon details out of what the cache shares between reports.
        /// </summary>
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

        /// <summary>
        /// A new report is created per call, and it is sited in this component's container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CR_SaleDetailDaily_ByCustomerType _t = new CR_SaleDetailDaily_ByCustomerType();
            _t.Site = this.Site;
            return _t;
        }

        /// <summary>
        /// Null means that no request-specific key is added.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
