/*
 * Lets the Crystal Reports cache produce CR_FORM_Sale_Detail_Letter_VAT reports through
 * ICachedReport. It declares the reports cacheable, with no shared database logon and the
 * library's default timeout. It supplies no custom cache key, and each settings setter ignores
 * assigned values.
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
    public class CachedCR_FORM_Sale_Detail_Letter_VAT : Component, ICachedReport
    {
        /// <summary>
        /// The empty setter means that designer or code assignments never turn caching off.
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
        /// Uses the library-wide default from CachedReportConstants rather than a per-report value.
        /// </summary>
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
        /// Copies this component's Site onto the new report so that it joins the same designer
        /// container. A fresh report object is returned on each call.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CR_FORM_Sale_Detail_Letter_VAT _t = new CR_FORM_Sale_Detail_Letter_VAT();
            _t.Site = this.Site;
            return _t;
        }

        /// <summary>
        /// Returning null adds no per-request part, so the cache uses its default key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
