/*
 * Opens as a white 400 by 200 window, centred on the screen, holding no controls; only its caption
 * and colours are set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Trafego.Interface
{
    /// <summary>
    /// "WebServices" (Ferramentas, a menu item disabled for good): an empty window with its title.
    /// </summary>
    public class FrmWebService : Form
    {
        private System.ComponentModel.IContainer components = null;

        public FrmWebService()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode.Font against a 7x15 base means the 400x200 client size grows or shrinks
        /// with the scale of the system font on the machine that opens it.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(400, 200);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.FromArgb(0, 64, 128);
            Name = "FrmWebService";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "WebServices.";
            ResumeLayout(false);
        }
    }
}
