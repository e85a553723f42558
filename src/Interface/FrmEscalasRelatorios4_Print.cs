/*
 * A fixed 300 by 60 dialog with no control box, holding only a centred waiting label that fills
 * it. It has no logic of its own, so the code that shows it must also close it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Trafego.Interface
{
    /// <summary>
    /// The small waiting window of the cars / drivers report: CarrosMotoristas.listarCarros creates
    /// one per listing and refreshes it while it reads.
    /// </summary>
    public class FrmEscalasRelatorios4_Print : Form
    {
        private Label lblMsg1;
        private IContainer components = null;

        public FrmEscalasRelatorios4_Print()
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

        private void InitializeComponent()
        {
            this.lblMsg1 = new Label();
            this.SuspendLayout();
            // 
            // lblMsg1
            // 
            this.lblMsg1.Dock = DockStyle.Fill;
            this.lblMsg1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Text = "Aguarde, carregando o relatório...";
            this.lblMsg1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmEscalasRelatorios4_Print
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lblMsg1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmEscalasRelatorios4_Print";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Aguarde...";
            this.ResumeLayout(false);
        }
    }
}
