using System;
using System.Drawing;
using System.Windows.Forms;

namespace BarCode
{
    /// <summary>
    /// The button of every screen: a face filled from light to dark through GradientFill, a
    /// border and the centred text. Click is raised when the stylus taps it.
    /// </summary>
    public class GradientFilledButton : Control
    {
        private Color _StartColor = SystemColors.ControlLightLight;
        private Color _EndColor = SystemColors.ControlDark;

        public GradientFilledButton()
        {
        }

        /// <summary>
        /// The face is drawn on a bitmap and copied in one step: the button does not flicker, and
        /// GradientFill gets a device context of its own.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.ClientSize.Width <= 0 || this.ClientSize.Height <= 0)
                return;

            using (Bitmap bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height))
            using (Graphics gr = Graphics.FromImage(bitmap))
            {
                Rectangle rc = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

                gr.Clear(SystemColors.Control);
                if (this.Enabled)
                    GradientFill.Fill(gr, rc, _StartColor, _EndColor, GradientFill.FillDirection.TopToBottom);

                using (Pen pen = new Pen(SystemColors.ControlDarkDark))
                {
                    gr.DrawRectangle(pen, 0, 0, rc.Width - 1, rc.Height - 1);
                }

                // The '&' of a mnemonic is not drawn.
                using (StringFormat sf = new StringFormat())
                using (SolidBrush brush = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
                    gr.DrawString(this.Text, this.Font, brush, rc, sf);
                }

                e.Graphics.DrawImage(bitmap, 0, 0);
            }
            base.OnPaint(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            this.Invalidate();
            base.OnTextChanged(e);
        }
    }
}
