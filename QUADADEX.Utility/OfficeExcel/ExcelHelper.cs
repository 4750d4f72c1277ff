/*
 * Wraps one hidden Excel instance, driven through COM interop, to open a template workbook, read
 * and write cells on a chosen worksheet, merge ranges and save the result under another name or
 * format. The template constructor opens the workbook and selects the first sheet; the cell
 * methods then move the current sheet with ChangeCurrentWorkSheet and work through the shared
 * workSheet and range fields. Each save method ends by calling Dispose, which closes the workbook,
 * quits Excel, releases the COM references and kills the Excel process. Any failure while creating
 * Excel or touching cells also kills that process before the exception is rethrown.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
namespace QUADADEX.Utility.OfficeExcel
{
	/// <summary>
	/// 利用Excel组件实现从Excel模板中读取数据并输出Excel格式文件的类型ExcelHelper
	/// </summary>
	public partial class ExcelHelper: IDisposable
	{	
		/// <summary>
		/// Set once the cleanup in Dispose(bool) has run, so a second Dispose or the finalizer does
		/// not close or release anything again.
		/// </summary>
		private bool disposed=false;
		private string templetFile=null;
		private string outputFile=null;

		/// <summary>
		/// Passed wherever a COM call takes an optional argument, so Excel uses that parameter's
		/// default.
		/// </summary>
		private object missing=System.Reflection.Missing.Value;
		/// <summary>
		/// beforeTime and afterTime bracket the creation of the Excel Application; KillExcelProcess
		/// kills only Excel processes whose start time falls strictly inside this window.
		/// </summary>
		private DateTime beforeTime;
		private DateTime afterTime;

		private Microsoft.Office.Interop.Excel.Application app;

		private Workbook workBook;
		public Worksheet workSheet;

		/// <summary>
		/// Scratch ranges and the text box are held in fields only so Dispose can release their COM
		/// references; each new range assignment overwrites the previous one without releasing it.
		/// </summary>
		private Range range;
		private Range range1;
		private Range range2;
		private TextBox textBox;
		/// <summary>
		/// Read from the open application when the template is opened; nothing shown here reads it
		/// again.
		/// </summary>
		private int sheetCount;
		private string sheetPrefixName=null;

		/// <summary>
		/// Excel SHEET工作表前缀名称
		/// </summary>
		public string SheetPrefixName
		{
			set
			{
				this.sheetPrefixName=value;
			}
		}

		/// <summary>
		/// 工作表的所有
		/// </summary>
		public int WorkSheetCount
		{
			get
			{
				// Reads the open workbook, so it needs the template constructor; after the
				// parameterless constructor or after Dispose, workBook is null.
				return this.workBook.Sheets.Count;
			}
		}

		/// <summary>
		/// Excel模板文件名称
		/// </summary>
		public string TempletFilePath
		{
			set
			{
				this.templetFile=value;
			}
		}

		/// <summary>
		/// 输出Excel格式文件名称
		/// </summary>
		public string OutputFilePath
		{
			set
			{
				this.outputFile=value;
			}
		}

		/// <summary>
		/// 设置EXCEL文件的可见性
		/// </summary>
		/// <param name="isVisible">是否可见</param>
		public void SetExcelAppVisible(bool isVisible)
		{
			// No-op after Dispose, which sets app to null.
			if(this.app!=null)
			{
				this.app.Visible=isVisible;
			}
		}

		/// <summary>
		/// 构造
		/// </summary>
		public ExcelHelper()
		{
			try
			{
				this.beforeTime=DateTime.Now;
                // Opens no workbook, so until one is opened elsewhere workBook and workSheet stay
                // null and the cell and save methods have nothing to act on.
                this.app = new Microsoft.Office.Interop.Excel.Application();
				this.afterTime=DateTime.Now;
				this.app.Visible=false;
                // Lets a later SaveAs replace an existing output file without Excel asking first.
                this.app.AlertBeforeOverwriting = false;
                
			}
			catch(Exception ex)
			{
				// Kills any Excel process that started inside the timing window, so a half-created
				// instance is not left running.
				this.KillExcelProcess();
				throw new Exception("创建Excel应用程序出错！请检查要操作的文件名是否有效或者是否存在！"+ex.Message);
			}			
		}

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="templetFile">EXCEL模板文件名</param>
		public ExcelHelper(string templetFile)
		{
			// Both checks run before Excel starts, so a missing path fails without creating any
			// process.
			if(templetFile==null) throw new Exception("没有指定EXCEL模板文件路径！");
			//增加Excel文件存在性检查
			if(!System.IO.File.Exists(templetFile)) throw new Exception("EXCEL模板文件\""+templetFile+"\"不存在！");
            
            this.templetFile = templetFile;

			try
			{
				this.beforeTime=DateTime.Now;
                this.app = new Microsoft.Office.Interop.Excel.Application();
				this.afterTime=DateTime.Now;
				this.app.Visible=false;
                this.app.AlertBeforeOverwriting = false;
				// The third argument, false, is UpdateLinks, so links to other workbooks are not
				// refreshed when the template opens.
				this.workBook=this.app.Workbooks.Open(this.templetFile,this.missing,false,
					this.missing,this.missing,this.missing,this.missing,this.missing,this.missing,this.missing,this.missing,
					this.missing,this.missing,this.missing,this.missing);

				this.sheetCount=this.app.Sheets.Count;
				// The first sheet is the current one until ChangeCurrentWorkSheet picks another.
				this.ChangeCurrentWorkSheet(1);
			}
			catch(Exception ex)
			{
				this.KillExcelProcess();
				throw new Exception("打开EXCEL模板文件\""+templetFile+"\"出错！请检查要操作的文件名是否有效或者是否存在！"+ex.Message);
			}
		}

		/// <summary>
		/// 析构函数
		/// </summary>
		~ExcelHelper()
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal for readability and maintainability.
			Dispose(false);
		}

		/// <summary>
		/// 根据二维数组填充
		/// </summary>
		/// <param name="arr">二维数组</param>
		/// <param name="top">数组左上角单元格索引：行索引</param>
		/// <param name="left">数组左上角单元格索引：列索引</param>
		public void ArrayToExcel(string[,] arr,Int32 top,Int32 left)
		{
			// The array's size decides the block written: a 3×2 array with top=2, left=4 fills
			// rows 2–4 and columns 4–5 of the current worksheet.
			Int32 rowCount=arr.GetLength(0);
			Int32 columnCount=arr.GetLength(1);
			this.range=(Microsoft.Office.Interop.Excel.Range)this.workSheet.Cells[top,left];
			this.range = this.range.get_Resize(rowCount, columnCount);
			// Writes the whole array in one COM call instead of one call per cell.
			this.range.FormulaArray=arr;
			
		}

		/// <summary>
		/// 设置指定工作表的名称
		/// </summary>
		/// <param name="iSheetIndex">要设置名称的工作表的索引</param>
		/// <param name="name">名称</param>
		public void SetWorkSheetName(int iSheetIndex,string name)
		{	    
			// Moves the current worksheet as a side effect, so later calls that take no sheet
			// index work on this sheet.
			this.ChangeCurrentWorkSheet(iSheetIndex);
            this.workSheet.Name = name;
		}
		/// <summary>
		/// 取指定表格的指定单元格的值
		/// </summary>
		/// <param name="sheetIndex">工作表的索引</param>
		/// <param name="rowIndex">行的索引</param>
		/// <param name="columnIndex">列的索引</param>
		/// <returns>指定单元格的值</returns>
		public string GetCells(int sheetIndex,int rowIndex,int columnIndex)
		{
			try
			{
				this.ChangeCurrentWorkSheet(sheetIndex);
				// A range from a cell to itself is just that single cell.
				this.range=this.workSheet.Range[workSheet.Cells[rowIndex,columnIndex],workSheet.Cells[rowIndex,columnIndex]];
				object val=range.get_Value(missing);
				// An empty cell reads as null and comes back as an empty string; numbers and dates
				// come back as their ToString text.
				return val==null?string.Empty:val.ToString();
			}
			catch(Exception ex)
			{
				this.KillExcelProcess();
				throw new Exception("向工作单<"+sheetIndex+">单元格["+rowIndex+","+columnIndex+"]读数据出错！"+ex.Message);
			}
		}
        /// <summary>
        /// 从Excel文件中读出指定表格的指定单元格的整型值
        /// </summary>
        /// <param name="sheetIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public int GetCellInt(int sheetIndex, int rowIndex, int columnIndex)
        {
            string s = this.GetCells(sheetIndex, rowIndex, columnIndex);
            int i = 0;
            // A failed parse leaves i at 0, so empty, decimal text such as "12.5" and non-numeric
            // cells all read as 0.
            int.TryParse(s, out i);
            return i;
        }

        /// <summary>
        /// 从Excel文件中读出指定表格的指定单元格的值并转换为布尔值
        /// 可识别的字符串格式{TURE\FALSE,1\0,是\否}
        /// </summary>
        /// <param name="sheetIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public bool GetCellBool(int sheetIndex, int rowIndex, int columnIndex)
        {
            string s = this.GetCells(sheetIndex, rowIndex, columnIndex);
            bool value = false;
            // bool.TryParse ignores case and surrounding spaces, so "TRUE", "true" and " False "
            // are all accepted here.
            if (bool.TryParse(s, out value))
            {
                return value;
                
            }
            else
            {
                // Chinese yes/no and "1" are checked after the parse fails; "0" and any other text
                // fall through to false, the value TryParse left behind.
                if (s == "是")
                {
                    return true;
                }
                else if (s == "否")
                {
                    return false;
                }
                else if (s == "1")
                {
                    return true;
                }
                else if (s == "0")
                {
                    return value;
                }
                else
                {
                    return value;
                }
            }
        }

		
		/// <summary>
		/// 向指定工作表的单元格写文本
		/// </summary>
		/// <param name="rowIndex">行的索引</param>
		/// <param name="columnIndex">列的索引</param>
		/// <param name="text">要写的文本</param>
		public void SetCells(int rowIndex,int columnIndex,string text)
		{
			try
			{
				// Writes to whichever sheet is current, as set by the constructor or the last call
				// that took a sheet index.
				this.workSheet.Cells[rowIndex,columnIndex]=text;
			}
			catch
			{
				// Every failure, whatever its cause, ends the Excel process and is reported as the
				// same generic write error.
				this.KillExcelProcess();
				throw new Exception("向单元格["+rowIndex+","+columnIndex+"]写数据出错！");
			}
		}
		/// <summary>
		/// 向指定工作表的指定单元格写文本
		/// </summary>
		/// <param name="sheetIndex">工作表的索引</param>
		/// <param name="rowIndex">行的索引</param>
		/// <param name="columnIndex">列的索引</param>
		/// <param name="text">要写的文本</param>
		public void SetCells(int sheetIndex,int rowIndex,int columnIndex,string text)
		{
			try
			{
				this.ChangeCurrentWorkSheet(sheetIndex);
				this.workSheet.Cells[rowIndex,columnIndex]=text;
			}
			catch(Exception)
			{
				this.KillExcelProcess();
				throw new Exception("向单元格["+rowIndex+","+columnIndex+"]写数据出错！");
			}
		}

		/// <summary>
		/// 输出Excel格式文件
		/// </summary>
		public void OutputExcelFile()
		{
			// The path must be set through OutputFilePath first; this check runs before the try,
			// so this exception does not dispose the instance.
			if(this.outputFile==null) throw new Exception("没有指定输出文件路径！");
			try
			{
				this.workBook.SaveAs(this.outputFile,missing,missing,missing,missing,missing,XlSaveAsAccessMode.xlExclusive,missing,missing,missing,missing,missing);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				// Runs on success and on failure, so after this call Excel has quit and the
				// instance cannot be used again.
				this.Dispose();
			}
		}

		/// <summary>
		/// 保存，将打开工作簿按当前文件名保存
		/// </summary>
		/// <returns></returns>
		public void SaveAsFile()
		{
			// Does the same as OutputExcelFile: saves to the OutputFilePath path, then disposes
			// the instance.
			if(this.outputFile==null) throw new Exception("没有指定输出文件路径！");
			try
			{
				this.workBook.SaveAs(this.outputFile,missing,missing,missing,missing,missing,XlSaveAsAccessMode.xlExclusive,missing,missing,missing,missing,missing);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				this.Dispose();
			}
		}

		/// <summary>
		/// 按指定格式另存文件
		/// </summary>
		/// <param name="fileName">输出的文件名(含路径)</param>
		/// <param name="format">文件格式</param>
		public void SaveAsFile(string fileName,string format)
		{
			try
			{
				// Matching is exact and case-sensitive: "csv" or "Html" take the default branch
				// and save in the workbook's default format.
				switch(format)
				{
					case "HTML":
						this.workBook.SaveAs(fileName,
							Microsoft.Office.Interop.Excel.XlFileFormat.xlHtml,missing,missing,missing,missing,
							XlSaveAsAccessMode.xlExclusive,missing,missing,missing,missing,missing);
						break;
					case "CSV":
						this.workBook.SaveAs(fileName,
							Microsoft.Office.Interop.Excel.XlFileFormat.xlCSV,missing,missing,missing,missing,
							XlSaveAsAccessMode.xlExclusive,missing,missing,missing,missing,missing);
						break;
					case "TEXT":
						this.workBook.SaveAs(fileName,
							Microsoft.Office.Interop.Excel.XlFileFormat.xlTextWindows,missing,missing,missing,missing,
							XlSaveAsAccessMode.xlExclusive,missing,missing,missing,missing,missing);
						break;
					default:
						this.workBook.SaveAs(fileName,missing,missing,missing,missing,missing,XlSaveAsAccessMode.xlExclusive,missing,missing,missing,missing,missing);
						break;
				}
					
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				// Disposes in every case, so only one save can be made per instance.
				this.Dispose();
			}
		}

		/// <summary>
		/// 在WORKSHEET内合并单元格
		/// </summary>
		/// <param name="sheet">工作表,如果为NULL,则不做处理</param>
		/// <param name="beginRowIndex">起始行索引</param>
		/// <param name="beginColumnIndex">起始列索引</param>
		/// <param name="endRowIndex">结束行索引</param>
		/// <param name="endColumnIndex">结束列索引</param>
		/// <param name="text">合并后要填入的文本</param>
		private void MergeCells(Worksheet sheet,int beginRowIndex,int beginColumnIndex,int endRowIndex,int endColumnIndex,string text)
		{
			try
			{
				// A null sheet returns quietly without touching any range.
				if(sheet==null) return;
				this.range=sheet.Range[sheet.Cells[beginRowIndex,beginColumnIndex],sheet.Cells[endRowIndex,endColumnIndex]];
				// Contents are cleared before merging, so only the given text remains in the
				// merged block; for example, rows 1–2 by columns 1–3 become one cell holding text,
				// centred both ways.
				this.range.ClearContents();
				this.range.MergeCells = true;
				this.range.set_Value(missing, text);
				this.range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
				this.range.VerticalAlignment = XlVAlign.xlVAlignCenter;
			}
			catch (Exception ex)
			{
				// The error goes to debug output and on to the caller.
				Debug.WriteLine ( ex.Message );
				throw;
			}
		}

		/// <summary> 
		/// 结束Excel进程
		/// </summary>
		public void KillExcelProcess()
		{
			// Looks up processes by the name "Excel" and uses the constructor's time window to
			// pick the one this instance started.
			System.Diagnostics.Process[] processesByName = System.Diagnostics.Process.GetProcessesByName("Excel");
			foreach (System.Diagnostics.Process process in processesByName)
			{
				try
				{
					DateTime startTime=process.StartTime;
					// Both bounds are strict; if no constructor finished the window, afterTime is
					// still its default value and nothing matches.
					if(startTime>this.beforeTime && startTime<this.afterTime)
					{
						process.Kill();
					}
				}
				catch (Exception ex)
				{
					// Processes that cannot be read or killed are logged and skipped, so one
					// failure does not stop the loop.
					Debug.WriteLine ( ex.Message );
				}
			}
		}
		#region IDisposable 成员

		/// <summary>
		/// 释放Excel服务程序持有的非托管资源
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// The finalizer does not need to run once this cleanup has been done.
			GC.SuppressFinalize(this);
		}

		#endregion

		/// <summary>
		/// 释放Excel服务程序持有的非托管资源
		/// </summary>
		/// <param name="disposing"></param>
		public void Dispose(bool disposing)
		{
			// If you need thread safety, use a lock around these  
			// operations, as well as in your methods that use the resource. 
			if(!this.disposed)
			{
				// When called from the finalizer (disposing false) nothing is closed or released;
				// the instance is only marked as disposed.
				if(disposing)
				{
					try
					{
						// Closing this workbook first, with errors ignored, lets the remaining
						// Workbooks.Close and Quit run even if it is already closed or null.
						this.workBook.Close(null,null,null); 
						
					}
					catch
					{

					}
					// Quitting before the references are released lets the Excel process end once
					// the last reference is gone.
					this.app.Workbooks.Close();
					this.app.Quit();
					if( this.range!=null )
					{
						// Each field is released once and set to null, so the same wrapper is not
						// released twice.
						if( System.Runtime.InteropServices.Marshal.IsComObject( this.range ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( this.range );
						this.range=null;
					}
					if( this.range1!=null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( this.range1 ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( this.range1 );
						this.range1=null;
					}
					if( this.range2!=null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( this.range2 ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( this.range2 );
						this.range2=null;
					}
					if( this.textBox!=null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( this.textBox ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( this.textBox );
						this.textBox=null;
					}

					if(this.workSheet!=null)
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( this.workSheet ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( this.workSheet );
						this.workSheet = null;
					}
					if(this.workBook!=null)
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( this.workBook ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( this.workBook );
						this.workBook = null;
					}
					if(this.app!=null)
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( this.app ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( this.app );
						this.app = null;
					}
					// Collects leftover runtime wrappers for Excel objects, then kills the process
					// in case Excel is still running.
					GC.Collect();					
					this.KillExcelProcess();
				}
			}

			// Set outside the disposing branch, so a Dispose(false) call also marks the instance
			// as disposed.
			disposed = true;         
		}
	}
}
