/*
 * Picture box that shows its Image scaled into a circle and draws a border in BorderColor; while
 * the mouse hovers, the border is drawn in HoverBorderColor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Components
{
    public class CirclePictureBox : PictureBox
    {
        public Color BorderColor
        {
            set;
            get;
        }
        public Color HoverBorderColor
        {
            set;
            get;
        }

        public CirclePictureBox()
            : base()
        {

        }
        /// <summary>
        /// The base paint is not called, so Image appears only as the texture that fills the
        /// ellipse. The image is scaled to Width-1 by Height-1 to match the ellipse bounds: a 100
        /// by 100 box gives a 99 by 99 bitmap and ellipse. The brush tiles from the origin, so the
        /// picture lines up with the ellipse.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Brush br;
            try
            {
                // A null Image makes this throw, and the catch falls back to a white fill. A Width
                // or Height of 1 or less makes this throw too; the fill is then at least 1 pixel.
                using (Bitmap image = new Bitmap(Image))
                using (Bitmap scaled = new Bitmap(image, new Size(Width - 1, Height - 1)))
                    br = new TextureBrush(scaled);
            }
            catch
            {
                Bitmap bmp = new Bitmap(Math.Max(Width - 1, 1), Math.Max(Height - 1, 1), PixelFormat.Format24bppRgb);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.FillRectangle(Brushes.White, 0, 0, Width - 1, Height - 1);
                }

                br = new TextureBrush(bmp);
                bmp.Dispose();
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (br)
            using (GraphicsPath gp = new GraphicsPath())
            using (Pen pen = new Pen(BorderColor))
            {
                gp.AddEllipse(0, 0, Width - 1, Height - 1);
                e.Graphics.FillPath(br, gp);
                // When both colours are left at their default, Color.Empty, whose alpha is zero,
                // no border shows.
                e.Graphics.DrawPath(pen, gp);
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            
           
            // Hover and leave draw straight onto the control without invalidating it. The next
            // full paint redraws the border in BorderColor.
            using (Graphics g = this.CreateGraphics())
            using (GraphicsPath gp = new GraphicsPath())
            using (Pen pen = new Pen(HoverBorderColor))
            {
                gp.AddEllipse(0, 0, Width - 1, Height - 1);
                g.DrawPath(pen, gp);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            using (Graphics g = this.CreateGraphics())
            using (GraphicsPath gp = new GraphicsPath())
            using (Pen pen = new Pen(BorderColor))
            {
                gp.AddEllipse(0, 0, Width - 1, Height - 1);
                g.DrawPath(pen, gp);
            }
        }
    }
}
