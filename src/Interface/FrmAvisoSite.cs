/*
 * Loads, shows and saves two notices, one for the site and one for the inspection team, each a
 * text with a display date range. On Load, AvisoSite.carregarAviso supplies the stored record, and
 * its six values fill the controls; dates that are too early pass through data and show today
 * instead. On save, the user confirms, then a new AvisoSite is built from every control and handed
 * to atualizar. Between loading and saving, nothing is kept except what the controls hold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmAvisoSite : Form
    {
        private GroupBox gboxSite;
        private GroupBox gboxFiscal;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtAviso;
        private DateTimePicker dtInicial;
        private DateTimePicker dtFinal;
        private TextBox txtAvisoFiscal;
        private DateTimePicker dtInicialFiscal;
        private DateTimePicker dtFinalFiscal;
        private Button btnGravar;
        private System.ComponentModel.IContainer components = null;

        public FrmAvisoSite()
        {
            InitializeComponent();
        }

        private void FrmAvisoSite_Load(object sender, EventArgs e)
        {
            AvisoSite aviso = new AvisoSite().carregarAviso();
            // When carregarAviso returns null, the texts stay empty and the pickers keep their
            // default value of the current date.
            if (aviso != null)
            {
                txtAviso.Text = aviso.aviso;
                dtInicial.Value = data(aviso.dataInicial);
                dtFinal.Value = data(aviso.dataFinal);
                txtAvisoFiscal.Text = aviso.avisoFiscal;
                dtInicialFiscal.Value = data(aviso.dataInicialFiscal);
                dtFinalFiscal.Value = data(aviso.dataFinalFiscal);
            }
            // This check runs after the fields are filled, so a read-only user still sees the
            // current notices but cannot save them.
            if (Perfil.somenteConsultar == true)
            {
                btnGravar.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A date never written reads as DateTime.MinValue, which a DateTimePicker refuses.
        /// </summary>
        private DateTime data(DateTime valor)
        {
            // A date in year 1 is below the picker's minimum, so the picker shows today; only the
            // lower bound is checked.
            return valor < DateTimePicker.MinimumDateTime ? DateTime.Today : valor;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // The button is already disabled in this mode, and this check guards the save a second
            // time.
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Button2 makes No the default answer, so pressing Enter does not save.
            if (MessageBox.Show("Confirma gravação dos avisos?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // All six fields are written from the form, so every save replaces the whole
                // record rather than only the changed values.
                AvisoSite aviso = new AvisoSite();
                aviso.aviso = txtAviso.Text;
                // .Date drops the time of day the picker may carry, so the stored ranges are whole
                // days.
                aviso.dataInicial = dtInicial.Value.Date;
                aviso.dataFinal = dtFinal.Value.Date;
                aviso.avisoFiscal = txtAvisoFiscal.Text;
                aviso.dataInicialFiscal = dtInicialFiscal.Value.Date;
                aviso.dataFinalFiscal = dtFinalFiscal.Value.Date;
                // atualizar returns nothing; a database error shows its own message first.
                aviso.atualizar(aviso);
                MessageBox.Show("OK! Avisos gravados com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// InitializeComponent never creates components, so it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both group boxes are built the same way; each child's coordinates are relative to its
        /// box, so the inspection controls reuse the site controls' points. TabIndex 0 to 6 moves
        /// focus through the site text and dates, then the inspection text and dates, then Gravar.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxSite = new GroupBox();
            this.gboxFiscal = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtAviso = new TextBox();
            this.dtInicial = new DateTimePicker();
            this.dtFinal = new DateTimePicker();
            this.txtAvisoFiscal = new TextBox();
            this.dtInicialFiscal = new DateTimePicker();
            this.dtFinalFiscal = new DateTimePicker();
            this.btnGravar = new Button();
            this.gboxSite.SuspendLayout();
            this.gboxFiscal.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxSite
            // 
            this.gboxSite.Controls.Add(this.txtAviso);
            this.gboxSite.Controls.Add(this.label1);
            this.gboxSite.Controls.Add(this.dtInicial);
            this.gboxSite.Controls.Add(this.label2);
            this.gboxSite.Controls.Add(this.dtFinal);
            this.gboxSite.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxSite.ForeColor = Color.Maroon;
            this.gboxSite.Location = new Point(10, 5);
            this.gboxSite.Name = "gboxSite";
            this.gboxSite.Size = new Size(664, 180);
            this.gboxSite.Text = "Aviso para o Site";
            // 
            // txtAviso
            // 
            this.txtAviso.Font = new Font("Arial", 9F);
            this.txtAviso.Location = new Point(15, 32);
            this.txtAviso.Multiline = true;
            this.txtAviso.Name = "txtAviso";
            this.txtAviso.ScrollBars = ScrollBars.Vertical;
            this.txtAviso.Size = new Size(634, 100);
            this.txtAviso.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F);
            this.label1.ForeColor = Color.FromArgb(0, 64, 128);
            this.label1.Location = new Point(12, 145);
            this.label1.Text = "Exibir de.";
            // 
            // dtInicial
            // 
            this.dtInicial.Font = new Font("Arial", 9F);
            this.dtInicial.Format = DateTimePickerFormat.Short;
            this.dtInicial.Location = new Point(80, 141);
            this.dtInicial.Name = "dtInicial";
            this.dtInicial.Size = new Size(110, 21);
            this.dtInicial.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F);
            this.label2.ForeColor = Color.FromArgb(0, 64, 128);
            this.label2.Location = new Point(202, 145);
            this.label2.Text = "Até.";
            // 
            // dtFinal
            // 
            this.dtFinal.Font = new Font("Arial", 9F);
            this.dtFinal.Format = DateTimePickerFormat.Short;
            this.dtFinal.Location = new Point(240, 141);
            this.dtFinal.Name = "dtFinal";
            this.dtFinal.Size = new Size(110, 21);
            this.dtFinal.TabIndex = 2;
            // 
            // gboxFiscal
            // 
            this.gboxFiscal.Controls.Add(this.txtAvisoFiscal);
            this.gboxFiscal.Controls.Add(this.label3);
            this.gboxFiscal.Controls.Add(this.dtInicialFiscal);
            this.gboxFiscal.Controls.Add(this.label4);
            this.gboxFiscal.Controls.Add(this.dtFinalFiscal);
            this.gboxFiscal.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxFiscal.ForeColor = Color.Maroon;
            this.gboxFiscal.Location = new Point(10, 190);
            this.gboxFiscal.Name = "gboxFiscal";
            this.gboxFiscal.Size = new Size(664, 180);
            this.gboxFiscal.Text = "Aviso para a Fiscalização";
            // 
            // txtAvisoFiscal
            // 
            this.txtAvisoFiscal.Font = new Font("Arial", 9F);
            this.txtAvisoFiscal.Location = new Point(15, 32);
            this.txtAvisoFiscal.Multiline = true;
            this.txtAvisoFiscal.Name = "txtAvisoFiscal";
            this.txtAvisoFiscal.ScrollBars = ScrollBars.Vertical;
            this.txtAvisoFiscal.Size = new Size(634, 100);
            this.txtAvisoFiscal.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F);
            this.label3.ForeColor = Color.FromArgb(0, 64, 128);
            this.label3.Location = new Point(12, 145);
            this.label3.Text = "Exibir de.";
            // 
            // dtInicialFiscal
            // 
            this.dtInicialFiscal.Font = new Font("Arial", 9F);
            this.dtInicialFiscal.Format = DateTimePickerFormat.Short;
            this.dtInicialFiscal.Location = new Point(80, 141);
            this.dtInicialFiscal.Name = "dtInicialFiscal";
            this.dtInicialFiscal.Size = new Size(110, 21);
            this.dtInicialFiscal.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9F);
            this.label4.ForeColor = Color.FromArgb(0, 64, 128);
            this.label4.Location = new Point(202, 145);
            this.label4.Text = "Até.";
            // 
            // dtFinalFiscal
            // 
            this.dtFinalFiscal.Font = new Font("Arial", 9F);
            this.dtFinalFiscal.Format = DateTimePickerFormat.Short;
            this.dtFinalFiscal.Location = new Point(240, 141);
            this.dtFinalFiscal.Name = "dtFinalFiscal";
            this.dtFinalFiscal.Size = new Size(110, 21);
            this.dtFinalFiscal.TabIndex = 5;
            // 
            // btnGravar
            // 
            this.btnGravar.Font = new Font("Arial", 9F);
            this.btnGravar.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnGravar.Location = new Point(599, 378);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 6;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // FrmAvisoSite
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(684, 416);
            this.Controls.Add(this.gboxSite);
            this.Controls.Add(this.gboxFiscal);
            this.Controls.Add(this.btnGravar);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmAvisoSite";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Avisos para Site/Fiscalização.";
            this.Load += new EventHandler(this.FrmAvisoSite_Load);
            this.gboxSite.ResumeLayout(false);
            this.gboxSite.PerformLayout();
            this.gboxFiscal.ResumeLayout(false);
            this.gboxFiscal.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
