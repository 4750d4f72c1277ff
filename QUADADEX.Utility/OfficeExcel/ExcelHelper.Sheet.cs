using Microsoft.Office.Interop.Excel;
namespace QUADADEX.Utility.OfficeExcel
{
	/// <summary>
	/// ExcelHelper的工作表切换部分
	/// </summary>
	public partial class ExcelHelper
	{
		/// <summary>
		/// 将工作簿中指定索引的工作表设为当前工作表
		/// </summary>
		/// <param name="sheetIndex">工作表的索引(从1开始)</param>
		private void ChangeCurrentWorkSheet(int sheetIndex)
		{
			this.workSheet=(Worksheet)this.workBook.Sheets[sheetIndex];
		}
	}
}
