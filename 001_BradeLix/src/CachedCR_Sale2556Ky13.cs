/*
 * Implements ICachedReport for CR_Sale2556Ky13 so the Crystal Reports cache can create and keep
 * instances of that report. Caching is switched on, database logon info is not shared, and the
 * timeout is CachedReportConstants.DEFAULT_TIMEOUT. The setters ignore every assignment.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;

namespace BradeLix {
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_Sale2556Ky13 : System.ComponentModel.Component, ICachedReport {

        #region Constructors and Destructors

        public CachedCR_Sale2556Ky13() {
        }
        #endregion

        #region Public Properties

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                //do nothing;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                //do nothing;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                //do nothing;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Each call builds a new CR_Sale2556Ky13 and passes on this component's Site, so a report
        /// created in a designer sees the same container.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CR_Sale2556Ky13 rpt = new CR_Sale2556Ky13();
            rpt.Site = Site;

            return rpt;
        }

        /// <summary>
        /// Returns null, so nothing from the request is folded into a custom cache key.
        /// </summary>
        public virtual String GetCustomizedCacheKey(RequestContext request) {
            String key = null;

            return key;
        }

        #endregion   
    }
}
