/*
 * Cache factory for CR_InfoAlertReorder, matching CachedCR_FORM_PurReject. Each CreateReport call
 * yields a new report that carries this component's Site. The caching properties return constants
 * and ignore any assignment.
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
    public class CachedCR_InfoAlertReorder : Component, ICachedReport
    {
        public CachedCR_InfoAlertReorder()
        {
        }

        /// <summary>
        /// No instance is reused here. Each call constructs a new report and copies the component's
        /// Site onto it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CR_InfoAlertReorder cr_InfoAlertReorder = new CR_InfoAlertReorder();
            cr_InfoAlertReorder.Site = base.Site;
            return cr_InfoAlertReorder;
        }

        /// <summary>
        /// Null for any request, so this component adds no custom cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }

        /// <summary>
        /// Reports the component as cacheable. Assignments have no effect.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Stays false. The empty setter discards any value.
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

        /// <summary>
        /// Always returns the default timeout constant.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
    }
}
