/*
 * Holds one node of a tree of stacked column headers drawn over a grid, where each leaf is tied to
 * a grid column by ColumnId and each parent spans its children. Measure walks the tree top down to
 * set Y, Width, Height and the parent ColumnIds from the grid's columns. AcceptRenderer then walks
 * the same tree to hand each drawable node to the renderer, so it depends on values that Measure
 * filled in.
 */
using System.Collections.Generic;

namespace Components.StackColumnHeader
{
    class Header
    {
        public List<Header> Children { get; set; }
        public string Name { get; set; }

        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public int ColumnId { get; set; }

        public Header()
        {
            Name = string.Empty;
            Children = new List<Header>();
            // -1 marks a node with no grid column; Measure overwrites it on parents, and both
            // Measure and AcceptRenderer test for it.
            ColumnId = -1;
        }

        // -------------------------------------------------------------
        // Calculates the dimensions of each column header cell.
        // -------------------------------------------------------------
        public void Measure(MDataGridView objGrid, int iY, int iHeight)
        {

            // Width is reset so that repeated Measure calls rebuild the sum from scratch; a leaf
            // with no column or with a hidden column keeps zero.
            this.Width = 0;

            if (this.Children.Count > 0)
            {
                // Assume that a top-most header is never blank.
                int iChildY = string.IsNullOrEmpty(this.Name.Trim()) ? iY : iY + iHeight;

                bool fgSet = false;

                foreach (Header child in this.Children)
                {
                    child.Measure(objGrid, iChildY, iHeight);
                    this.Width += child.Width;

                    // A parent takes the ColumnId of its first child with a width above zero,
                    // which skips hidden leading columns; for example, children of widths 0, 50
                    // and 60 give Width 110 and the second child's ColumnId. If every child is
                    // zero wide, the old ColumnId stays.
                    if (!fgSet)
                    {
                        if (this.Width > 0)
                        {
                            this.ColumnId = child.ColumnId;
                            fgSet = true;
                        }
                    }
                }
            }
            else if (-1 != this.ColumnId && objGrid.Columns[this.ColumnId].Visible)
            {
                // ColumnId must be a valid index into the grid's Columns here.
                this.Width = objGrid.Columns[this.ColumnId].Width;
            }
            this.Y = iY;
            // Leaves stretch down to the bottom of the header area, while parents take one row;
            // with ColumnHeadersHeight 60 and iHeight 20, a named parent at Y 0 gives its leaves Y
            // 20 and Height 40.
            if (Children.Count == 0)
            {
                Height = objGrid.ColumnHeadersHeight - iY;
            }
            else
            {
                Height = iHeight;
            }
        }

        // -------------------------------------------------------------
        // Visitor pattern. Custom grid cell rendered calls
        // this method, allowing us to render each cell in column header.
        // -------------------------------------------------------------
        public void AcceptRenderer(StackedHeaderDecorator objRenderer)
        {
            // Children are visited before their parent, so lower cells reach the renderer first.
            foreach (Header child in this.Children)
            {
                child.AcceptRenderer(objRenderer);
            }

            // A node with a column and a non-empty name gets a cell drawn.
            if (-1 != this.ColumnId && !string.IsNullOrEmpty(Name.Trim()))
                objRenderer.Render(this);
        }
    }
}
