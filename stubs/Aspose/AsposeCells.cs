// Stand-in for Aspose.Cells (a paid library, not used here), with just the members
// QUADADEX.Utility's DataTableToExcel calls: Workbook Open / Worksheets[0] / Save, Worksheet.Cells
// and AutoFitColumn, Cells indexer / Merge / FindString, Cell.PutValue and Style. The work is done
// with NPOI: the template is opened by WorkbookFactory (.xls or .xlsx by content), cells are really
// written and styled, and Save writes the workbook in its own format. Indexes are 0-based as in Aspose.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
    /// <summary>Horizontal text alignment.</summary>
    public enum TextAlignmentType
    {
        Center,
        Left
    }

    /// <summary>Border line style.</summary>
    public enum CellBorderType
    {
        None,
        Thin
    }

    /// <summary>A workbook; new Workbook() is a blank one with one sheet.</summary>
    public class Workbook
    {
        internal IWorkbook Book;
        /// <summary>Cell styles already made, by base style and changes, so equal cells share one.</summary>
        internal readonly Dictionary<string, ICellStyle> StyleCache = new Dictionary<string, ICellStyle>();

        public Workbook()
        {
            Book = new HSSFWorkbook();
            Book.CreateSheet("Sheet1");
        }

        public WorksheetCollection Worksheets
        {
            get { return new WorksheetCollection(this); }
        }

        public void Open(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Book = WorkbookFactory.Create(fs);
            }
            StyleCache.Clear();
        }

        public void Save(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                Book.Write(fs);
            }
        }
    }

    /// <summary>The sheets of a workbook.</summary>
    public class WorksheetCollection
    {
        private readonly Workbook book;

        internal WorksheetCollection(Workbook book)
        {
            this.book = book;
        }

        public Worksheet this[int index]
        {
            get { return new Worksheet(book, book.Book.GetSheetAt(index)); }
        }
    }

    /// <summary>A worksheet.</summary>
    public class Worksheet
    {
        internal readonly Workbook Book;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook book, ISheet sheet)
        {
            Book = book;
            Sheet = sheet;
        }

        public Cells Cells
        {
            get { return new Cells(this); }
        }

        /// <summary>Sets the column's width to fit its contents.</summary>
        public void AutoFitColumn(int columnIndex)
        {
            Sheet.AutoSizeColumn(columnIndex);
        }
    }

    /// <summary>The cells of a worksheet.</summary>
    public class Cells
    {
        private readonly Worksheet sheet;

        internal Cells(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>The cell at [row, column]; made when it does not exist yet.</summary>
        public Cell this[int row, int column]
        {
            get
            {
                IRow r = sheet.Sheet.GetRow(row) ?? sheet.Sheet.CreateRow(row);
                return new Cell(sheet, r.GetCell(column) ?? r.CreateCell(column));
            }
        }

        /// <summary>Merges totalRows x totalColumns cells starting at [firstRow, firstColumn].</summary>
        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            if (totalRows * totalColumns < 2) return;
            sheet.Sheet.AddMergedRegion(new CellRangeAddress(firstRow, firstRow + totalRows - 1, firstColumn, firstColumn + totalColumns - 1));
        }

        /// <summary>The first cell, row by row, whose text is inputString; null when there is none.</summary>
        public Cell FindString(string inputString, Cell previousCell)
        {
            for (int r = 0; r <= sheet.Sheet.LastRowNum; r++)
            {
                IRow row = sheet.Sheet.GetRow(r);
                if (row == null) continue;
                for (int c = 0; c < row.LastCellNum; c++)
                {
                    ICell cell = row.GetCell(c);
                    if (cell != null && cell.CellType == CellType.String && cell.StringCellValue == inputString)
                    {
                        return new Cell(sheet, cell);
                    }
                }
            }
            return null;
        }
    }

    /// <summary>One cell.</summary>
    public class Cell
    {
        internal readonly Worksheet Sheet;
        internal readonly ICell NCell;
        private Style style;

        internal Cell(Worksheet sheet, ICell cell)
        {
            Sheet = sheet;
            NCell = cell;
        }

        /// <summary>The cell's style; changing it restyles the cell.</summary>
        public Style Style
        {
            get { return style ?? (style = new Style(this)); }
        }

        /// <summary>Writes a value: text, number, bool or date (shown as a date); null/DBNull empties the cell.</summary>
        public void PutValue(object value)
        {
            if (value == null || value is DBNull)
            {
                NCell.SetBlank();
            }
            else if (value is string)
            {
                NCell.SetCellValue((string)value);
            }
            else if (value is bool)
            {
                NCell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                NCell.SetCellValue((DateTime)value);
                Style.NumberFormat = "yyyy-mm-dd hh:mm:ss";
                Style.Apply();
            }
            else if (value is IConvertible && !(value is char))
            {
                NCell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                NCell.SetCellValue(Convert.ToString(value));
            }
        }
    }

    /// <summary>A cell's style; every change is applied to the cell at once.</summary>
    public class Style
    {
        private readonly Cell cell;
        private readonly short baseIndex;
        internal TextAlignmentType? Alignment;
        internal string FontName;
        internal int? FontSize;
        internal bool? FontBold;
        internal CellBorderType? Border;
        internal CellBorderType? Diagonal;
        internal string NumberFormat;

        internal Style(Cell cell)
        {
            this.cell = cell;
            baseIndex = cell.NCell.CellStyle.Index;
            Font = new Font(this);
            Borders = new Borders(this);
        }

        public TextAlignmentType HorizontalAlignment
        {
            set { Alignment = value; Apply(); }
        }

        public Font Font { get; private set; }

        public Borders Borders { get; private set; }

        /// <summary>Gives the cell a style made from its first style plus the changes (shared between equal cells).</summary>
        internal void Apply()
        {
            IWorkbook book = cell.Sheet.Book.Book;
            string key = string.Join("|", baseIndex, Alignment, FontName, FontSize, FontBold, Border, Diagonal, NumberFormat);
            ICellStyle made;
            if (!cell.Sheet.Book.StyleCache.TryGetValue(key, out made))
            {
                ICellStyle baseStyle = book.GetCellStyleAt(baseIndex);
                made = book.CreateCellStyle();
                made.CloneStyleFrom(baseStyle);
                if (Alignment.HasValue)
                {
                    made.Alignment = Alignment == TextAlignmentType.Center ? NPOI.SS.UserModel.HorizontalAlignment.Center : NPOI.SS.UserModel.HorizontalAlignment.Left;
                }
                if (FontName != null || FontSize.HasValue || FontBold.HasValue)
                {
                    IFont old = baseStyle.GetFont(book);
                    IFont font = book.CreateFont();
                    font.FontName = FontName ?? old.FontName;
                    font.FontHeightInPoints = FontSize ?? old.FontHeightInPoints;
                    font.IsBold = FontBold ?? old.IsBold;
                    font.Color = old.Color;
                    made.SetFont(font);
                }
                if (Border.HasValue)
                {
                    BorderStyle b = Border == CellBorderType.Thin ? BorderStyle.Thin : BorderStyle.None;
                    made.BorderTop = made.BorderBottom = made.BorderLeft = made.BorderRight = b;
                }
                if (Diagonal.HasValue)
                {
                    made.BorderDiagonalLineStyle = Diagonal == CellBorderType.Thin ? BorderStyle.Thin : BorderStyle.None;
                    made.BorderDiagonal = Diagonal == CellBorderType.Thin ? BorderDiagonal.Both : BorderDiagonal.None;
                }
                if (NumberFormat != null)
                {
                    made.DataFormat = book.CreateDataFormat().GetFormat(NumberFormat);
                }
                cell.Sheet.Book.StyleCache[key] = made;
            }
            cell.NCell.CellStyle = made;
        }
    }

    /// <summary>The font of a style.</summary>
    public class Font
    {
        private readonly Style style;

        internal Font(Style style)
        {
            this.style = style;
        }

        public string Name
        {
            set { style.FontName = value; style.Apply(); }
        }

        public int Size
        {
            set { style.FontSize = value; style.Apply(); }
        }

        public bool IsBold
        {
            set { style.FontBold = value; style.Apply(); }
        }
    }

    /// <summary>The borders of a style.</summary>
    public class Borders
    {
        private readonly Style style;

        internal Borders(Style style)
        {
            this.style = style;
        }

        /// <summary>Sets every border line, the diagonal ones too.</summary>
        public void SetStyle(CellBorderType borderType)
        {
            style.Border = borderType;
            style.Diagonal = borderType;
            style.Apply();
        }

        public CellBorderType DiagonalStyle
        {
            set { style.Diagonal = value; style.Apply(); }
        }
    }
}
