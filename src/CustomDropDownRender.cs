/*
 * Tool strip renderer that gives split buttons a highlight fill with a down arrow and gives
 * drop-down menu items a flat Control background that turns light gray when selected or pressed.
 * It also draws thin inset separators and borders on drop-downs only, using system colours
 * throughout.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Components
{
    public class CustomDropDownRender : ToolStripRenderer
    {
        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // The explicit cast throws InvalidCastException for other item types, so only a null
            // item reaches the null check.
            ToolStripSplitButton splitButton = (ToolStripSplitButton)e.Item;
            Rectangle rect = new Rectangle(Point.Empty, e.Item.Size);
            Graphics g = e.Graphics;

            Color shadow = SystemColors.MenuHighlight;
            // Rebuilding the colour from R, G and B alone makes it fully opaque, whatever the
            // system colour's alpha.
            SolidBrush brush = new SolidBrush(Color.FromArgb(shadow.R, shadow.G, shadow.B));
            if (splitButton != null)
            {
                var buttonBounds = splitButton.DropDownButtonBounds;

                if (splitButton.Selected || splitButton.Pressed)
                {
                    g.FillRectangle(brush, rect);
                    g.DrawRectangle(SystemPens.InactiveCaption, rect.X, rect.Y, rect.Width, rect.Height);
                    g.DrawRectangle(SystemPens.InactiveCaption, buttonBounds);
                }
                if (e.Item.Selected || e.Item.Pressed)
                {
                    e.Graphics.FillRectangle(brush, 0, 0, e.Item.Width, e.Item.Height);
                    this.DrawArrow(new ToolStripArrowRenderEventArgs(g, splitButton, buttonBounds, SystemColors.GradientActiveCaption, ArrowDirection.Down));
                }

                // This fill and arrow run whether or not the button is selected, so the button
                // always shows the highlight colour with an arrow in its drop-down part.
                e.Graphics.FillRectangle(brush, 0, 0, e.Item.Width, e.Item.Height);
                this.DrawArrow(new ToolStripArrowRenderEventArgs(g, splitButton, buttonBounds, SystemColors.GradientActiveCaption, ArrowDirection.Down));
            }
            brush.Dispose();
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            base.OnRenderItemImage(e);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            SolidBrush brush;
            Color shadow = SystemColors.Control;


            // Items on a drop-down get the Control colour first. A selected or pressed item is
            // then painted over in light gray before the base renderer runs.
            if (e.Item.IsOnDropDown)
            {
                brush = new SolidBrush(Color.FromArgb(shadow.R, shadow.G, shadow.B));
                e.Graphics.FillRectangle(brush, 0, 0, e.Item.Width, e.Item.Height);
                brush.Dispose();
            }
            if (e.Item.Selected || e.Item.Pressed)
            {
                brush = new SolidBrush(Color.LightGray);
                e.Graphics.FillRectangle(brush, 0, 0, e.Item.Width, e.Item.Height);
                brush.Dispose();
            }

            base.OnRenderMenuItemBackground(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            Pen pen = SystemPens.ButtonShadow;
            Graphics g = e.Graphics;
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);

            // A vertical separator at least 8 pixels tall is inset 4 at the top and bottom: height
            // 20 gives a line at half the width from y 4 to 15. Shorter separators span their full
            // height.
            if (e.Vertical)
            {
                if (bounds.Height < 8)
                {
                }
                else
                {
                    bounds.Inflate(0, -4);
                }
                int center = bounds.Width / 2;
                g.DrawLine(pen, center, bounds.Top, center, bounds.Bottom - 1);
            }
            else
            {
                // A horizontal separator at least 4 pixels wide is inset 2 on each side: width 50
                // draws from x 2 to 47 at half the height.
                if (bounds.Width < 4)
                {
                }
                else
                {
                    bounds.Inflate(-2, 0);
                }
                int center = bounds.Height / 2;
                g.DrawLine(pen, bounds.Left, center, bounds.Right - 1, center);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            ToolStrip toolStrip = e.ToolStrip;
            Graphics g = e.Graphics;
            Rectangle clientRect = e.ToolStrip.ClientRectangle;
            Color shadow = SystemColors.MenuHighlight;

            // Only drop-down strips get a border. DrawRectangle covers width+1 by height+1 pixels,
            // so the rectangle is shrunk by one to keep the line inside. Without a drop shadow or
            // visual styles, a raised 3D border is drawn instead.
            if ((toolStrip is ToolStripDropDown))
            {
                if ((toolStrip as ToolStripDropDown).DropShadowEnabled && ToolStripManager.VisualStylesEnabled)
                {

                    clientRect.Width -= 1;
                    clientRect.Height -= 1;
                    using (Pen pen = new Pen(shadow)) e.Graphics.DrawRectangle(pen, clientRect);
                }
                else
                {
                    ControlPaint.DrawBorder3D(e.Graphics, clientRect, Border3DStyle.Raised);
                }
            }
        }
    }
}
