// Stands in for CrystalDecisions.Windows.Forms.CrystalReportViewer of Crystal Reports, which no
// registry serves here. It cannot render .rpt layouts; it shows the report path, the parameter
// values and every row given to the report and its sub-reports (byte[] images as pictures, other
// values as text) so that a person can check the labels, and its print button prints that list.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        /// <summary>
        /// 一段显示内容：标题行，或一行数据（图片及其字段名、文字字段）。
        /// </summary>
        private class Block
        {
            public string Title;
            public readonly List<KeyValuePair<string, Image>> Images = new List<KeyValuePair<string, Image>>();
            public string Text;
        }

        private readonly List<Block> blocks = new List<Block>();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly Panel page = new DoubleBufferedPanel();
        private ReportDocument report;
        private int printIndex;

        public CrystalReportViewer()
        {
            ToolStripButton print = new ToolStripButton("打印");
            print.Click += (s, e) => PrintReport();
            toolStrip.Items.Add(print);
            page.Dock = DockStyle.Fill;
            page.AutoScroll = true;
            page.BackColor = Color.White;
            page.Paint += Page_Paint;
            page.Resize += (s, e) => Relayout();
            Controls.Add(page);
            Controls.Add(toolStrip);
        }

        /// <summary>
        /// 显示的报表（ReportDocument）。
        /// </summary>
        public object ReportSource
        {
            get { return report; }
            set
            {
                // A value that is not a ReportDocument, such as a report file path, leaves this
                // viewer empty. Crystal Reports' viewer also accepts a path and loads that report.
                report = value as ReportDocument;
                RefreshReport();
            }
        }

        /// <summary>
        /// ReportSource 给出的报表文档。
        /// </summary>
        public ReportDocument Report
        {
            get { return report; }
        }

        public void RefreshReport()
        {
            foreach (Block block in blocks)
            {
                foreach (KeyValuePair<string, Image> image in block.Images)
                {
                    image.Value.Dispose();
                }
            }
            blocks.Clear();
            if (report != null)
            {
                blocks.Add(new Block { Title = "报表：" + report.FileName });
                AddReport(report);
                for (int i = 0; i < report.Subreports.Count; i++)
                {
                    blocks.Add(new Block { Title = "子报表：" + report.Subreports[i].Name });
                    AddReport(report.Subreports[i]);
                }
            }
            Relayout();
        }

        private void AddReport(ReportDocument report)
        {
            if (report.ParameterValues.Count > 0)
            {
                List<string> values = new List<string>();
                foreach (KeyValuePair<string, object> p in report.ParameterValues)
                {
                    values.Add(p.Key + " = " + p.Value);
                }
                blocks.Add(new Block { Title = "参数：" + string.Join("；", values.ToArray()) });
            }
            IList<IDictionary<string, object>> rows = report.GetRows();
            blocks.Add(new Block { Title = "数据行：" + rows.Count });
            foreach (IDictionary<string, object> row in rows)
            {
                Block block = new Block();
                List<string> texts = new List<string>();
                foreach (KeyValuePair<string, object> field in row)
                {
                    if (field.Value is byte[])
                    {
                        using (MemoryStream ms = new MemoryStream((byte[])field.Value))
                        using (Image image = Image.FromStream(ms))
                        {
                            block.Images.Add(new KeyValuePair<string, Image>(field.Key, new Bitmap(image)));
                        }
                    }
                    else if (field.Value != null)
                    {
                        texts.Add(field.Key + ": " + field.Value);
                    }
                }
                block.Text = string.Join("    ", texts.ToArray());
                blocks.Add(block);
            }
        }

        /// <summary>
        /// 打印当前显示的内容。
        /// </summary>
        public void PrintReport()
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                document.BeginPrint += (s, e) => printIndex = 0;
                document.PrintPage += Document_PrintPage;
                dialog.Document = document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            int y = bounds.Top;
            while (printIndex < blocks.Count)
            {
                int height = DrawBlock(e.Graphics, blocks[printIndex], bounds.Left, y, bounds.Width, false);
                if (y + height > bounds.Bottom && y > bounds.Top)
                {
                    e.HasMorePages = true;
                    return;
                }
                DrawBlock(e.Graphics, blocks[printIndex], bounds.Left, y, bounds.Width, true);
                y += height;
                printIndex++;
            }
        }

        private void Relayout()
        {
            int height = 0;
            using (Graphics g = page.CreateGraphics())
            {
                foreach (Block block in blocks)
                {
                    height += DrawBlock(g, block, 0, 0, LayoutWidth, false);
                }
            }
            page.AutoScrollMinSize = new Size(0, height + 16);
            page.Invalidate();
        }

        private int LayoutWidth
        {
            get { return Math.Max(100, page.ClientSize.Width - 16); }
        }

        private void Page_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(page.AutoScrollPosition.X, page.AutoScrollPosition.Y);
            int y = 8;
            foreach (Block block in blocks)
            {
                int height = DrawBlock(e.Graphics, block, 8, y, LayoutWidth, false);
                if (y + height + page.AutoScrollPosition.Y >= e.ClipRectangle.Top && y + page.AutoScrollPosition.Y <= e.ClipRectangle.Bottom)
                {
                    DrawBlock(e.Graphics, block, 8, y, LayoutWidth, true);
                }
                y += height;
            }
        }

        /// <summary>
        /// 量出（draw 为 true 时并画出）一段内容，返回它的高度：图片并排、字段名在图下，文字字段换行排在其后，行间一条分隔线。
        /// </summary>
        private int DrawBlock(Graphics g, Block block, int x, int y, int width, bool draw)
        {
            if (block.Title != null)
            {
                using (Font bold = new Font(Font, FontStyle.Bold))
                {
                    SizeF size = g.MeasureString(block.Title, bold, width);
                    if (draw)
                    {
                        g.DrawString(block.Title, bold, Brushes.Black, new RectangleF(x, y, width, size.Height));
                    }
                    return (int)Math.Ceiling(size.Height) + 6;
                }
            }
            int top = y;
            int left = x;
            int lineHeight = 0;
            foreach (KeyValuePair<string, Image> image in block.Images)
            {
                int w = Math.Min(image.Value.Width, width);
                int h = image.Value.Height * w / Math.Max(1, image.Value.Width);
                if (left > x && left + w > x + width)
                {
                    y += lineHeight;
                    left = x;
                    lineHeight = 0;
                }
                if (draw)
                {
                    g.DrawImage(image.Value, left, y, w, h);
                    g.DrawString(image.Key, Font, Brushes.Gray, left, y + h);
                }
                lineHeight = Math.Max(lineHeight, h + Font.Height + 6);
                left += Math.Max(w, (int)g.MeasureString(image.Key, Font).Width) + 12;
            }
            y += lineHeight;
            if (!string.IsNullOrEmpty(block.Text))
            {
                SizeF size = g.MeasureString(block.Text, Font, width);
                if (draw)
                {
                    g.DrawString(block.Text, Font, Brushes.Black, new RectangleF(x, y, width, size.Height));
                }
                y += (int)Math.Ceiling(size.Height);
            }
            y += 6;
            if (draw)
            {
                g.DrawLine(Pens.LightGray, x, y - 3, x + width, y - 3);
            }
            return y - top;
        }

        private class DoubleBufferedPanel : Panel
        {
            public DoubleBufferedPanel()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
            }
        }
    }
}
