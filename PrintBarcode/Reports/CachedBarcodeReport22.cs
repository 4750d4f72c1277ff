/*
 * Lets the Crystal Reports engine cache BarcodeReport22. Each CreateReport call returns a new
 * BarcodeReport22 that shares this component's Site. The properties report the report as
 * cacheable, without shared database logon, and with the library's default timeout, and their
 * setters ignore any value.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Drawing;

namespace PrintBarcode.Reports
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedBarcodeReport22 : Component, ICachedReport
    {
        public CachedBarcodeReport22()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            set { }
            get { return true; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        public virtual ReportDocument CreateReport()
        {
            BarcodeReport22 rptDoc = new BarcodeReport22();

            rptDoc.Site = this.Site;
            return rptDoc;
        }

        /// <summary>
        /// Always null, so no request-specific part is added to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;

            return key;
        }
    }
}
