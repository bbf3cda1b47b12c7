/*
 * Base form that gives derived screens DPI scaling, a 240x268 client area, an empty main menu and
 * no minimize box.
 */
using System.Windows.Forms;

namespace BarCode
{
    public class MyForm : Form
    {
        protected MainMenu mainMenu1;

        public MyForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();

            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "MyForm";

            this.ResumeLayout(false);
        }
    }
};
