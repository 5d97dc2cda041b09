/*
 * Small user control that closes the form it sits on when its picture is clicked. Hovering tints
 * the picture red at alpha 100, and leaving restores the Control colour. Outside any form, clicks
 * do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Components
{
    public partial class CloseButton : UserControl
    {
        public CloseButton()
        {
            InitializeComponent();
          
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            pictureBox1.BackColor = Color.FromArgb(100, Color.Red);
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.BackColor = SystemColors.Control;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            var form = this.FindForm();
            if(form!=null)
            {
                form.Close();
            }
        }
    }
}
