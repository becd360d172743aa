/*
 * Component that lets the Crystal Reports caching layer build CR_FORM_PurReject reports.
 * CreateReport makes a fresh report on every call, and the properties give the cache fixed
 * settings. Every setter is empty, so those settings cannot be changed from outside.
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
    public class CachedCR_FORM_PurReject : Component, ICachedReport
    {
        public CachedCR_FORM_PurReject()
        {
        }

        /// <summary>
        /// Returns a new instance each time. The instance takes this component's Site, so a report
        /// built from a component placed on a designer surface shares its site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CR_FORM_PurReject cr_FORM_PurReject = new CR_FORM_PurReject();
            cr_FORM_PurReject.Site = base.Site;
            return cr_FORM_PurReject;
        }

        /// <summary>
        /// Returns null for every request, so no request-specific cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }

        /// <summary>
        /// Always true. The setter ignores assignments.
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
        /// Returns the library's default timeout, whatever is assigned to it.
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

        /// <summary>
        /// Fixed at false, with the setter ignored.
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
    }
}
