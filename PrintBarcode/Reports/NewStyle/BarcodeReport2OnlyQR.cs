/*
 * Strongly typed Crystal Reports class for the embedded layout "BarcodeReport2OnlyQR.rpt".
 * ReportClass uses the resource names returned here to load that layout. The setters ignore
 * assigned values, so the names and the NewGenerator flag are fixed. Section1 to Section5 give
 * access to the first five sections of the loaded definition by position.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace PrintBarcode.Reports.NewStyle
{
    public class BarcodeReport2OnlyQR : ReportClass
    {
        public BarcodeReport2OnlyQR()
        {
        }

        public override string ResourceName
        {
            get { return "BarcodeReport2OnlyQR.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Namespace and folder plus file name, which must match the embedded resource's name in
        /// the assembly for the layout to load.
        /// </summary>
        public override string FullResourceName
        {
            get { return "PrintBarcode.Reports.NewStyle.BarcodeReport2OnlyQR.rpt"; }
            set { }
        }

        /// <summary>
        /// Sections are fetched by index, so a layout with fewer than five sections makes the
        /// higher properties throw.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get { return ReportDefinition.Sections[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }
    }
}
