/*
 * A console example that runs the QUADADEX.Utility helpers for validation, DES round-trips, MD5,
 * HTML encoding, decimal formatting and string-to-value conversion, and prints each result. It
 * then builds an .xls template with NPOI in the temp folder, fills it through ExcelHelper, saves a
 * copy and reads that copy back.
 */
using System;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using QUADADEX.Utility;
using QUADADEX.Utility.OfficeExcel;
using QUADADEX.Utility.Text;
using QUADADEX.Utility.Tools;

namespace UtilityExample
{
    /// <summary>
    /// The library's short example: calls a few QUADADEX.Utility helpers on made-up input and prints what they return.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Uses UTF-8 without a byte-order mark, so the Chinese header texts can be printed and
            // no BOM bytes are written before the first line.
            Console.OutputEncoding = new UTF8Encoding(false);

            // Text checks
            Console.WriteLine("CheckValid.IsEmail(\"sales@example.com\")= " + CheckValid.IsEmail("sales@example.com"));
            Console.WriteLine("CheckValid.IsMobile(\"1380013800\")      = " + CheckValid.IsMobile("1380013800"));
            Console.WriteLine("CheckValid.IsNumber(\"-12\", false)      = " + CheckValid.IsNumber("-12", false));
            Console.WriteLine("CheckValid.IsSafety(\"1 or 1=1\")        = " + CheckValid.IsSafety("1 or 1=1"));

            // Encryption and hashes
            string secret = DESEncrypt.Encrypt("label 6901234567892", "demo-key");
            Console.WriteLine("DESEncrypt.Encrypt(...)               = " + secret);
            // Decrypt gets the same key that Encrypt used, so this line shows the round trip of
            // the label text.
            Console.WriteLine("DESEncrypt.Decrypt(...)               = " + DESEncrypt.Decrypt(secret, "demo-key"));
            Console.WriteLine("Encrypt.MakeMD5(\"abc\")                = " + Encrypt.MakeMD5("abc"));
            Console.WriteLine("Encrypt.HtmlEncode(\"<b>A & B</b>\")    = " + Encrypt.HtmlEncode("<b>A & B</b>"));

            // Money and value conversion
            Console.WriteLine("Math.FormatDecimal(33.345m, 2)        = " + QUADADEX.Utility.Tools.Math.FormatDecimal(33.345m, 2));
            // Math is written with its full namespace because both System and
            // QUADADEX.Utility.Tools are imported, and a bare Math would be ambiguous with
            // System.Math.
            Console.WriteLine("Math.GetNumberCapital(1024.50m)       = " + QUADADEX.Utility.Tools.Math.GetNumberCapital(1024.50m));
            // The parentheses make the addition happen on the int: this prints 43. Without them
            // the string concatenation would run first and print 421.
            Console.WriteLine("\"42\".ToValue<int>() + 1               = " + ("42".ToValue<int>() + 1));

            // ExcelHelper fills a template made here and saves it as a new file
            string dir = Path.Combine(Path.GetTempPath(), "UtilityExample");
            // CreateDirectory does nothing when the folder already exists, so repeated runs reuse
            // it, and File.Create below overwrites an older template.
            Directory.CreateDirectory(dir);
            string template = Path.Combine(dir, "template.xls");
            string output = Path.Combine(dir, "filled.xls");
            HSSFWorkbook book = new HSSFWorkbook();
            // NPOI counts rows and cells from 0, so this header is the sheet's first row and its
            // first two columns.
            IRow header = book.CreateSheet("Labels").CreateRow(0);
            header.CreateCell(0).SetCellValue("型号");
            header.CreateCell(1).SetCellValue("数量");
            // The using block closes the template file before ExcelHelper opens it.
            using (FileStream fs = File.Create(template))
            {
                book.Write(fs);
            }

            ExcelHelper helper = new ExcelHelper(template);
            helper.OutputFilePath = output;
            helper.SetCells(2, 1, "BX-100");
            helper.SetCells(2, 2, "24");
            helper.SetCells(3, 1, "BX-200");
            helper.SetCells(3, 2, "12");
            helper.SaveAsFile();

            // The saved copy is opened again in a using block, so this ExcelHelper is disposed
            // when reading ends. The loop asks GetCells for rows 1 to 3 in columns 1 and 2.
            using (ExcelHelper reader = new ExcelHelper(output))
            {
                Console.WriteLine("ExcelHelper wrote " + output + ":");
                for (int row = 1; row <= 3; row++)
                {
                    Console.WriteLine("  " + reader.GetCells(1, row, 1) + "\t" + reader.GetCells(1, row, 2));
                }
            }
        }
    }
}
