/*
 * Gives the Crystal Reports caching layer a factory for CR_FORM_Sale_Detail_Letter through
 * ICachedReport. The properties declare the report cacheable, its database logon info unshared and
 * its timeout the library default, and CreateReport builds a fresh report on each call. Every
 * setter discards its value, so these settings cannot be changed on an instance.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;

namespace BradeLix {
    [ToolboxBitmapAttribute(typeof(ExportOptions),"report.bmp")]
    public class CachedCR_FORM_Sale_Detail_Letter : System.ComponentModel.Component, ICachedReport {

        #region Constructors and Destructors

        public CachedCR_FORM_Sale_Detail_Letter () {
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
        /// Copies this component's Site onto the new report, so both share the same container and
        /// its services.
        /// </summary>
        public virtual ReportDocument CreateReport () {
            CR_FORM_Sale_Detail_Letter rpt  = new CR_FORM_Sale_Detail_Letter();
            rpt.Site = Site;

            return rpt;
        }

        /// <summary>
        /// Always returns null, so no customized key is supplied and nothing from the request
        /// affects caching of this report.
        /// </summary>
        public virtual String GetCustomizedCacheKey (RequestContext request) {
            String key = null;

            return key;
        }

        #endregion   
    }
}
