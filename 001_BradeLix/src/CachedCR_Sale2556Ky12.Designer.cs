namespace BradeLix
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_Sale2556Ky12 : Component, ICachedReport
    {

        public CachedCR_Sale2556Ky12()
        {
        }

        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
            CR_Sale2556Ky12 report = new CR_Sale2556Ky12();
            report.Site = base.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            // The default cache key is produced by the ReportClientDocument,
            // if an empty string or a null is returned.
            //  
            // To customize the key generation, either return key as null or
            // an empty string, then set the ReportClientDocument's ReportSource
            // type to Report.  This will cause it to call CreateReport
            // and GetCustomizedCacheKey on every request.
            // Finally, use the passed in RequestContext, grab all the ReportSource's
            // properties, and try to have a key be as unique and descriptive as possible.
            return key;
        }
    }
}
