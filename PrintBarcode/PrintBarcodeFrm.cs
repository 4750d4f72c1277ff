using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using PrintBarcode.Models;
using PrintBarCode.Models.DataModel;

namespace PrintBarcode
{
    /// <summary>
    /// The print preview every print job ends in: loads the report at reportPath, gives it the
    /// label rows and shows it in the report viewer, whose own print button prints.
    /// </summary>
    public partial class PrintBarcodeFrm : Form
    {
        /// <summary>
        /// Full path of the report layout (.rpt).
        /// </summary>
        public string reportPath;
        /// <summary>
        /// Rows of QR-code/barcode labels; when set they are the report's data.
        /// </summary>
        public List<PrintBarcodeRow> PrintBarcodeRows;
        /// <summary>
        /// Rows of garment labels, the report's data when there are no barcode rows.
        /// </summary>
        public List<PrintDressRow> PrintDressRows;
        /// <summary>
        /// Care-symbol rows, the data of the garment report's sub-report.
        /// </summary>
        public List<PrintWashingMethodRow> PrintWashingMethodRows;
        // Garment report parameters: which optional fields the labels show.
        public bool DisplayProductNumber;
        public bool DisplayStd;
        public bool DisplaySafeType;
        public bool DisplayGrade;
        public bool DisplayChecker;
        public bool DisplayElement;
        public bool DisplayHeGeZhen;

        public PrintBarcodeFrm()
        {
            InitializeComponent();
        }

        private void PrintBarcodeFrm_Load(object sender, EventArgs e)
        {
            ReportDocument report = new ReportDocument();
            report.Load(reportPath);
            if (PrintBarcodeRows != null)
            {
                report.SetDataSource(PrintBarcodeRows);
            }
            else
            {
                report.SetDataSource(PrintDressRows);
                if (PrintWashingMethodRows != null)
                {
                    report.Subreports[0].SetDataSource(PrintWashingMethodRows);
                }
                report.SetParameterValue("DisplayProductNumber", DisplayProductNumber);
                report.SetParameterValue("DisplayStd", DisplayStd);
                report.SetParameterValue("DisplaySafeType", DisplaySafeType);
                report.SetParameterValue("DisplayGrade", DisplayGrade);
                report.SetParameterValue("DisplayChecker", DisplayChecker);
                report.SetParameterValue("DisplayElement", DisplayElement);
                report.SetParameterValue("DisplayHeGeZhen", DisplayHeGeZhen);
            }
            crystalReportViewer1.ReportSource = report;
        }
    }
}
