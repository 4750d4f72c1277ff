using CrystalDecisions.CrystalReports.Engine;

namespace PrintBarcode.Reports
{
    /// <summary>
    /// Typed report class that loads its layout from the embedded BarcodeReport22.rpt
    /// resource.
    /// </summary>
    public class BarcodeReport22 : ReportClass
    {
        public BarcodeReport22()
        {
        }

        public override string ResourceName
        {
            get { return "BarcodeReport22.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Must match the embedded resource's namespace-qualified name, or the layout cannot be
            // found at load time.
            get { return "PrintBarcode.Reports.BarcodeReport22.rpt"; }
            set { }
        }
    }
}
