/*
 * Turns the first sheet of an order workbook into OrderDetail objects, asking the service for the
 * ID of each distinct model once. Read opens the file, walks the rows after the header, skips
 * missing rows and rows without a model, parses the count and fills each detail through CellText.
 * Every failure leaves as an Exception whose message can be shown to the user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using PrintBarcode.Models;
using PrintBarcode.Tools;

namespace PrintBarcode.Import
{
    /// <summary>
    /// 读取服装订单Excel文件
    /// </summary>
    public class Excel
    {
        /// <summary>
        /// 读取第一个工作表：第一行为列头，从第二行起每行一条订单明细，列依次为
        /// 型号、颜色、尺码(简称)、打印数量、条码、国标码、备注、品名。型号为空的行跳过。
        /// 每个型号向服务查一次ID，未录入的型号ID为0，由打印窗口拒绝打印。
        /// </summary>
        /// <param name="path">Excel文件路径(.xls或.xlsx)</param>
        /// <returns>订单明细</returns>
        /// <exception cref="Exception">文件无法读取、数量不是整数或没有数据时，消息可直接显示给用户</exception>
        public List<OrderDetail> Read(string path)
        {
            IWorkbook workbook;
            try
            {
                // FileShare.ReadWrite lets the file be read while another program still has it
                // open for writing.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    workbook = WorkbookFactory.Create(fs);
                }
            }
            catch (Exception ex)
            {
                // The message names only the file, not the folder, and the original exception is
                // kept as the inner one.
                throw new Exception("无法读取Excel文件“" + Path.GetFileName(path) + "”：" + ex.Message, ex);
            }
            ISheet sheet = workbook.GetSheetAt(0);
            List<OrderDetail> order = new List<OrderDetail>();
            Dictionary<string, int> modelIDs = new Dictionary<string, int>();
            BrisaVel.Service ss = new VALSAREXWebService();
            // The header is the first row that exists, not necessarily sheet row 1: with
            // FirstRowNum 2 the header is index 2 and data starts at index 3.
            for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                string model = CellText(row, 0);
                if (model == "")
                {
                    continue;
                }
                int count = 0;
                if (!int.TryParse(CellText(row, 3), out count))
                {
                    // i + 1 turns the zero-based index into the row number Excel shows, so index 4
                    // reports row 5; an empty count cell or "2.5" also ends up here.
                    throw new Exception(string.Format("Excel文件第{0}行的打印数量“{1}”不是整数！", i + 1, CellText(row, 3)));
                }
                // Ten rows of the same model cost one service call; the key is compared
                // case-sensitively, so "ab" and "AB" are looked up separately.
                if (!modelIDs.ContainsKey(model))
                {
                    modelIDs[model] = ss.GetProductModelID(model);
                }
                string color = CellText(row, 1);
                order.Add(new OrderDetail()
                {
                    ProductModelID = modelIDs[model],
                    ProductModelName = model,
                    Color = color,
                    DisplayColor = color != "",
                    DressSizeShortName = CellText(row, 2),
                    Count = count,
                    Barcode = CellText(row, 4),
                    GBBarcode = CellText(row, 5),
                    Remark = CellText(row, 6),
                    ProductCategoryName = CellText(row, 7)
                });
            }
            // A sheet whose rows were all skipped throws here instead of returning an empty list.
            if (order.Count == 0)
            {
                throw new Exception("Excel文件中没有订单数据！");
            }
            return order;
        }

        private static string CellText(IRow row, int column)
        {
            return NPOIExcelHelper.GetCellText(row.GetCell(column)).Trim();
        }
    }
}
