using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Imaging = System.Drawing.Imaging;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// OnPaint does not call base. The image is drawn only through a texture brush scaled to
    /// Width-1 by Height-1, so the ellipse and its border fit inside the client area.
    /// </summary>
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
        protected override void OnPaint(PaintEventArgs e)
        {
            Brush br;
            try
            {
                // A null Image makes this throw, and the catch falls back to a white fill. A Width
                // or Height of 1 or less makes both bitmap constructions throw.
                br = new TextureBrush(new Bitmap(new Bitmap(Image), new Size(Width - 1, Height - 1)));
            }
            catch
            {
                Bitmap bmp = new Bitmap(Width - 1, Height - 1, PixelFormat.Format24bppRgb);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.FillRectangle(Brushes.White, 0, 0, Width - 1, Height - 1);
                }

                br = new TextureBrush(bmp);
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(0, 0, Width - 1, Height - 1);
            e.Graphics.FillPath(br, gp);
            e.Graphics.DrawPath(new Pen(BorderColor), gp);
        }

        /// <summary>
        /// The hover border is drawn straight to the screen, so the next repaint draws BorderColor
        /// again.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            
           
            using (Graphics g = this.CreateGraphics())
            {
                GraphicsPath gp = new GraphicsPath();
                gp.AddEllipse(0, 0, Width - 1, Height - 1);
                g.DrawPath(new Pen(HoverBorderColor), gp);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            using (Graphics g = this.CreateGraphics())
            {
                GraphicsPath gp = new GraphicsPath();
                gp.AddEllipse(0, 0, Width - 1, Height - 1);
                g.DrawPath(new Pen(BorderColor), gp);
            }
        }
    }
}
