/*
 * Flat button clipped to an ellipse that fills its client area, with a thin black outline drawn
 * after each paint. It also carries an action and a permission code for callers to read.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
    public class CircleButton : Button
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            GraphicsPath gp = new GraphicsPath();
            // The region is rebuilt on every paint from the current client size, so after a resize
            // the button takes its new shape on the next repaint.
            gp.AddEllipse(0, 0, this.ClientSize.Width, this.ClientSize.Height);

            // The region of the last paint is disposed here; Mono's Region setter does not.
            Region oldRegion = this.Region;
            this.Region = new Region(gp);
            if (oldRegion != null) oldRegion.Dispose();
            using (Graphics g = this.CreateGraphics())
            using (Pen pen = new Pen(Color.Black))
                g.DrawPath(pen, gp);
            gp.Dispose();
        }

        public CircleButton()
        {

            // Change the style of the button so that the
            // BackColor property will work.
            this.FlatStyle = FlatStyle.Flat;
            // A zero border width leaves the drawn ellipse as the only outline.
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.BorderColor = SystemColors.ControlDarkDark;
            this.ForeColor = SystemColors.Window;
            this.BackColor = Color.SteelBlue;

        }
        private ButtonAction action;
        public ButtonAction ButtonAction
        {
            get { return action; }
            set { action = value; }
        }

        private int permissionCode;

        public int PermissionCode
        {
            get { return permissionCode; }
            set { permissionCode = value; }
        }

        
    }
}
