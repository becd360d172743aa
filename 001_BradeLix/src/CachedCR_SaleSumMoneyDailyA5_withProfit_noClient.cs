/*
 * Wraps the CR_SaleSumMoneyDailyA5_withProfit_noClient report as a Crystal Reports cached-report
 * component. Its cache settings are fixed values whose setters ignore input, and CreateReport
 * builds a fresh report instance that shares this component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace BradeLix {
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_SaleSumMoneyDailyA5_withProfit_noClient : Component, ICachedReport {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // The setters of these three properties discard the assigned value, so the fixed
            // getter value always applies.
            get { return true; }
            set {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get { return false; }
            set {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set {
            }
        }

        public virtual ReportDocument CreateReport() {
            BradeLix.CR_SaleSumMoneyDailyA5_withProfit_noClient cR_SalSumMoneyDailyA5_withProfit_noClient = new BradeLix.CR_SaleSumMoneyDailyA5_withProfit_noClient();
            // The new report gets the same Site as this component, so it lives in the same
            // container.
            cR_SalSumMoneyDailyA5_withProfit_noClient.Site = Site;
            return cR_SalSumMoneyDailyA5_withProfit_noClient;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // No custom key is built; every request gets null.
            string key = null;
            return key;
        }
    }
}
