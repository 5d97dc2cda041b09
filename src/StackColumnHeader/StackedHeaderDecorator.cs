using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Components.StackColumnHeader
{
    /// <summary>
    /// Draws an MDataGridView's column headers on several levels. A column's HeaderText split on
    /// '.' gives its levels, top first, and neighbouring columns with the same leading parts share
    /// one cell across them: "Price.Buy" and "Price.Sell" draw "Price" over "Buy" and "Sell".
    /// </summary>
    public class StackedHeaderDecorator
    {
        private readonly MDataGridView objGrid;
        private readonly StringFormat objFormat;
        private Graphics objGraphics;

        public StackedHeaderDecorator(MDataGridView objDataGrid)
        {
            objGrid = objDataGrid;
            objFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };
            objGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            objGrid.Paint += objGrid_Paint;
            objGrid.Scroll += (sender, e) => objGrid.Invalidate();
            objGrid.ColumnWidthChanged += (sender, e) => objGrid.Invalidate();
            objGrid.ColumnDisplayIndexChanged += (sender, e) => objGrid.Invalidate();
        }

        /// <summary>
        /// Builds one tree from the visible columns in display order: the root's children are the
        /// top level, and each leaf holds its column's index.
        /// </summary>
        private Header GenerateStackedHeader(out int iLevels)
        {
            Header objParent = new Header();
            iLevels = 1;
            var columns = objGrid.Columns.Cast<DataGridViewColumn>()
                .Where(x => x.Visible).OrderBy(x => x.DisplayIndex);
            foreach (DataGridViewColumn column in columns)
            {
                string[] segments = (column.HeaderText ?? "").Split('.');
                iLevels = Math.Max(iLevels, segments.Length);
                Header objNode = objParent;
                for (int i = 0; i < segments.Length - 1; i++)
                {
                    Header last = objNode.Children.LastOrDefault();
                    if (last == null || last.Children.Count == 0 || last.Name != segments[i])
                    {
                        last = new Header { Name = segments[i] };
                        objNode.Children.Add(last);
                    }
                    objNode = last;
                }
                objNode.Children.Add(new Header { Name = segments[segments.Length - 1], ColumnId = column.Index });
            }
            return objParent;
        }

        private void objGrid_Paint(object sender, PaintEventArgs e)
        {
            if (!objGrid.ColumnHeadersVisible || objGrid.Columns.Count == 0)
                return;

            Header objHeaderTree = GenerateStackedHeader(out int iLevels);
            int iLevelHeight = objGrid.ColumnHeadersDefaultCellStyle.Font == null
                ? objGrid.Font.Height + 8
                : objGrid.ColumnHeadersDefaultCellStyle.Font.Height + 8;
            if (objGrid.ColumnHeadersHeight != iLevels * iLevelHeight)
            {
                // The new height repaints the grid, and that paint draws the headers.
                objGrid.ColumnHeadersHeight = iLevels * iLevelHeight;
                return;
            }

            int iLeft = objGrid.RowHeadersVisible ? objGrid.RowHeadersWidth : 0;
            objGraphics = e.Graphics;
            objGraphics.SetClip(new Rectangle(iLeft, 0, objGrid.ClientSize.Width - iLeft, objGrid.ColumnHeadersHeight));
            objHeaderTree.Measure(objGrid, 0, iLevelHeight);
            objHeaderTree.AcceptRenderer(this);
            objGraphics.ResetClip();
        }

        /// <summary>
        /// Paints one header cell. Its X is where its first column starts on screen: the row
        /// headers, plus the visible columns before it, less the horizontal scroll.
        /// </summary>
        internal void Render(Header objHeader)
        {
            if (objHeader.Width == 0)
                return;

            DataGridViewColumn first = objGrid.Columns[objHeader.ColumnId];
            int iX = objGrid.RowHeadersVisible ? objGrid.RowHeadersWidth : 0;
            iX += objGrid.Columns.Cast<DataGridViewColumn>()
                .Where(x => x.Visible && x.DisplayIndex < first.DisplayIndex).Sum(x => x.Width);
            objHeader.X = iX - objGrid.HorizontalScrollingOffset;

            Rectangle r = new Rectangle(objHeader.X, objHeader.Y, objHeader.Width - 1, objHeader.Height - 1);
            DataGridViewCellStyle style = objGrid.ColumnHeadersDefaultCellStyle;
            using (Brush back = new SolidBrush(style.BackColor.IsEmpty ? SystemColors.Control : style.BackColor))
            using (Brush fore = new SolidBrush(style.ForeColor.IsEmpty ? SystemColors.ControlText : style.ForeColor))
            using (Pen border = new Pen(objGrid.GridColor))
            {
                objGraphics.FillRectangle(back, r);
                objGraphics.DrawRectangle(border, r);
                objGraphics.DrawString(objHeader.Name, style.Font ?? objGrid.Font, fore, r, objFormat);
            }
        }
    }
}
