/*
 * Exercises the Excel export helpers against an .xls template built with NPOI, then reopens the
 * written files with NPOI to check cell text, numbers, sheet names and styles. The constructor
 * creates a private temp folder for each test, and Dispose deletes it with everything in it.
 * ExcelHelper counts rows and columns from 1 while NPOI counts from 0, so ExcelHelper row 3,
 * column 1 is read back as NPOI row 2, cell 0.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using QUADADEX.Utility.Export;
using QUADADEX.Utility.OfficeExcel;
using Xunit;

namespace Tests.Utility
{
    public class ExcelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, and the GUID gives each instance its own
        /// folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "xls" + Guid.NewGuid().ToString("N"));

        public ExcelTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>An .xls template: sheet "包条码" with a title row and a header row, and sheet "Sheet2".</summary>
        private string Template(string firstCell = "包条码清单")
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("包条码");
            sheet.CreateRow(0).CreateCell(0).SetCellValue(firstCell);
            IRow head = sheet.CreateRow(1);
            head.CreateCell(0).SetCellValue("型号");
            head.CreateCell(1).SetCellValue("数量");
            book.CreateSheet("Sheet2");
            // Every call writes the same template.xls, so a second call in one test overwrites the
            // first.
            string path = Path.Combine(dir, "template.xls");
            using (FileStream fs = File.Create(path)) book.Write(fs);
            return path;
        }

        private static ISheet Read(string path, int sheet = 0)
        {
            // HSSFWorkbook reads the whole file when it is constructed, so the returned sheet
            // stays readable after the stream is closed.
            using (FileStream fs = File.OpenRead(path)) return new HSSFWorkbook(fs).GetSheetAt(sheet);
        }

        [Fact]
        public void ExcelHelper_FillsTheTemplateAndSavesAsTheOutputFile()
        {
            // The output name has no extension, yet the file is still read back as an .xls
            // workbook below.
            string output = Path.Combine(dir, "包条码二维码数据");
            ExcelHelper helper = new ExcelHelper(Template());
            helper.OutputFilePath = output;
            // The two-argument SetCells writes to the first sheet, after the title and header
            // rows.
            helper.SetCells(3, 1, "BX-100");
            helper.SetCells(3, 2, "24");
            helper.SaveAsFile();

            ISheet sheet = Read(output);
            Assert.Equal("包条码清单", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("型号", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal("BX-100", sheet.GetRow(2).GetCell(0).StringCellValue);
            Assert.Equal("24", sheet.GetRow(2).GetCell(1).StringCellValue);
        }

        [Fact]
        public void ExcelHelper_ReadsWritesAndNamesSheetsByIndex()
        {
            string output = Path.Combine(dir, "out.xls");
            ExcelHelper helper = new ExcelHelper(Template());
            // The three-argument form takes the sheet number first: sheet 2, row 1, column 1 is
            // read back below as sheet index 1, row 0, cell 0.
            helper.SetCells(2, 1, 1, "7");
            helper.SetCells(2, 1, 2, "是");
            Assert.Equal(7, helper.GetCellInt(2, 1, 1));
            // The cell text 是 reads back as true.
            Assert.True(helper.GetCellBool(2, 1, 2));
            Assert.Equal("型号", helper.GetCells(1, 2, 1));
            Assert.Equal(2, helper.WorkSheetCount);
            helper.SetWorkSheetName(2, "明细");
            // The 2x2 array starts at row 3, column 2, so its last value d lands at NPOI row 3,
            // cell 2 of the renamed sheet.
            helper.ArrayToExcel(new[,] { { "a", "b" }, { "c", "d" } }, 3, 2);
            // There is no sheet 3, and the failure comes out as a plain Exception whose message
            // holds the read-error text.
            Exception ex = Assert.Throws<Exception>(() => helper.GetCells(3, 1, 1));
            Assert.Contains("读数据出错", ex.Message);
            helper.OutputFilePath = output;
            helper.OutputExcelFile();

            ISheet sheet = Read(output, 1);
            Assert.Equal("明细", sheet.SheetName);
            Assert.Equal("7", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("d", sheet.GetRow(3).GetCell(2).StringCellValue);
            // A template path that does not exist makes the constructor throw.
            Assert.Throws<Exception>(() => new ExcelHelper(Path.Combine(dir, "missing.xls")));
        }

        [Theory]
        [InlineData("CSV", "包条码清单\r\n型号,数量\r\n\"BX,1\",24\r\n")]
        [InlineData("TEXT", "包条码清单\r\n型号\t数量\r\nBX,1\t24\r\n")]
        public void ExcelHelper_SavesTextFormats(string format, string expected)
        {
            // The format name also serves as the extension of the output file.
            string output = Path.Combine(dir, "out." + format);
            ExcelHelper helper = new ExcelHelper(Template());
            helper.SetCells(3, 1, "BX,1");
            helper.SetCells(3, 2, "24");
            helper.SaveAsFile(output, format);
            // CSV quotes a value that holds a comma, while TEXT separates with tabs and leaves the
            // value as it is; both keep the title row as its own line and are read in the system
            // default code page.
            Assert.Equal(expected, File.ReadAllText(output, Encoding.Default));
        }

        [Fact]
        public void DataTableToExcel_FillsMarkedCellAndRowsIntoTemplate()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("型号");
            dt.Columns.Add("数量", typeof(int));
            dt.Rows.Add("BX-100", 24);
            dt.Rows.Add("BX-200", DBNull.Value);
            string output = Path.Combine(dir, "export.xls");

            // The template's first cell holds the #title# mark that CustomFillCell replaces.
            DataTableToExcel export = new DataTableToExcel(output, Template("#title#"));
            export.CustomFillCell("title", "包条码 2024-03-05");
            // A key with no matching mark in the template does not make the export fail.
            export.CustomFillCell("none", "x");
            // Table rows start at sheet row index 2, so the title and header rows above them stay
            // in place.
            export.FillToExcel(dt, 2);

            ISheet sheet = Read(output);
            Assert.Equal("包条码 2024-03-05", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("型号", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal("BX-100", sheet.GetRow(2).GetCell(0).StringCellValue);
            // The int column is written as a numeric cell, and a DBNull value leaves its cell
            // blank.
            Assert.Equal(24, sheet.GetRow(2).GetCell(1).NumericCellValue);
            Assert.Equal(CellType.Blank, sheet.GetRow(3).GetCell(1).CellType);
            // Written cells get a thin bottom border.
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(3).GetCell(0).CellStyle.BorderBottom);
        }
    }
}
