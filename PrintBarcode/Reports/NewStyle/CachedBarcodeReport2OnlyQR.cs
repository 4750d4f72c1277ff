/*
 * Lets the Crystal Reports engine cache BarcodeReport2OnlyQR. Its settings match the other cached
 * report wrappers: cacheable, no shared database logon, and the library's default timeout, with
 * setters that ignore values. Each CreateReport call builds a new report instance.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Drawing;

namespace PrintBarcode.Reports.NewStyle
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedBarcodeReport2OnlyQR : Component, ICachedReport
    {
        public CachedBarcodeReport2OnlyQR()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            set { }
            get { return true; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Passes this component's Site on so the new report is sited in the same container as its
        /// wrapper.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            BarcodeReport2OnlyQR rptDoc = new BarcodeReport2OnlyQR();

            rptDoc.Site = this.Site;
            return rptDoc;
        }

        /// <summary>
        /// Returns null every time, so callers get no request-specific cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;

            return key;
        }
    }
}
