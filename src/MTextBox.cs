/*
 * The watermark is painted by hand after each native paint message. Text and watermark changes
 * force a repaint, so the watermark appears as soon as the box is emptied and vanishes with the
 * first character typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// A TextBox that carries its validation rule and shows a grey watermark while it is empty.
    /// </summary>
    public class MTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string waterMarkText = "";

        public ValidationType ValidationType { get; set; }

        public int MaximumLength { get; set; }

        public string WaterMarkText
        {
            get { return waterMarkText; }
            set
            {
                waterMarkText = value ?? "";
                // Repaints at once so the new watermark replaces the old one.
                Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Without this repaint, clearing the text would not bring the watermark back until
            // something else redraws the box.
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // The base control paints first, and the watermark is then drawn on top of it through
            // CreateGraphics.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && Text.Length == 0 && waterMarkText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, waterMarkText, Font, ClientRectangle, Color.Gray,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                }
            }
        }
    }
}
