/*
 * Fills the type list when the form loads, then lets each of three buttons turn the chosen type,
 * day option and date into SQL condition text. Two of them pass that text to a printing form shown
 * modally, and the third asks for two kilometre totals. The idTipo, dia and diaDescricao helpers
 * are read again on every click, so the type and day option in use are always those selected at
 * that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// Prints one type's schedules for a day code, or the operating day generated for a date, and
    /// shows the kilometres programmed for the day code.
    /// </summary>
    public class FrmEscalasRelatorios2 : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbTipo;
        private Label label2;
        private DateTimePicker txtData;
        private GroupBox gboxDiaSemana;
        private RadioButton rbtDia2;
        private RadioButton rbtDia7;
        private RadioButton rbtDia8;
        private Button btnEscalas;
        private Button btnDiaOperacional;
        private Button btnKms;
        private Label label3;
        private TextBox txtKmsEscalas;
        private Label label4;
        private TextBox txtKmsViagens;
        private IContainer components = null;

        public FrmEscalasRelatorios2()
        {
            InitializeComponent();
        }

        private void FrmEscalasRelatorios2_Load(object sender, EventArgs e)
        {
            // SelectedValue then yields each row's "id" field, which idTipo converts to the number
            // used in every filter.
            cmbTipo.DataSource = new Tipos().listar();
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
        }

        private int idTipo()
        {
            // With an empty list SelectedValue is null, and Convert.ToInt32 turns null into 0, so
            // the filters then ask for type 0.
            return Convert.ToInt32(cmbTipo.SelectedValue);
        }

        private int dia()
        {
            // Saturdays give 7, Sundays and holidays give 8, and anything else gives 2; rbtDia2
            // starts checked, so 2 is also the default.
            return rbtDia7.Checked ? 7 : (rbtDia8.Checked ? 8 : 2);
        }

        private string diaDescricao()
        {
            // Follows the same order of checks as dia(), so the title always names the day whose
            // code went into the filter.
            return rbtDia7.Checked ? rbtDia7.Text : (rbtDia8.Checked ? rbtDia8.Text : rbtDia2.Text);
        }

        private void btnEscalas_Click(object sender, EventArgs e)
        {
            // The schedules' filter is appended to "where e.id_tipo = T", so it starts with "and".
            string titulo = "Escalas - " + cmbTipo.Text + " - " + diaDescricao();
            FrmEscalasImpressao2 impressao = new FrmEscalasImpressao2(idTipo(), "e.escala", " and e.dia=" + dia(), titulo, txtData.Text);
            impressao.ShowDialog();
        }

        private void btnDiaOperacional_Click(object sender, EventArgs e)
        {
            // Unlike the schedules' filter, this condition brings its own "where" and filters on
            // the date instead of the day code.
            string condicao = " where id_tipo = " + idTipo() + " and data = '" + Validacoes.dataBD(txtData.Text) + "'";
            string titulo = "Tipo: " + cmbTipo.Text + " - Data: " + txtData.Text;
            // Passes an empty second argument where the schedules report passes "e.escala".
            FrmEscalasImpressao impressao = new FrmEscalasImpressao(idTipo(), "", condicao, titulo, txtData.Text);
            impressao.ShowDialog();
        }

        private void btnKms_Click(object sender, EventArgs e)
        {
            // Both totals share the same type and day code but use different column names: bare
            // here, with the c and e prefixes in the next query.
            double kmsEscalas = new Escalas().KmsSomados(" where id_tipo=" + idTipo() + " and dia=" + dia());
            // Trips whose e.desativada is not 0 are left out of this total.
            double kmsViagens = new EscalasViagens().KmsSomados(" where c.id_tipo = " + idTipo() + " and c.dia = " + dia() + " and e.desativada = 0");
            // Both totals are shown with two decimals.
            txtKmsEscalas.Text = Validacoes.txtDouble(kmsEscalas, 2);
            txtKmsViagens.Text = Validacoes.txtDouble(kmsViagens, 2);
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
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.cmbTipo = new ComboBox();
            this.label2 = new Label();
            this.txtData = new DateTimePicker();
            this.gboxDiaSemana = new GroupBox();
            this.rbtDia2 = new RadioButton();
            this.rbtDia7 = new RadioButton();
            this.rbtDia8 = new RadioButton();
            this.btnEscalas = new Button();
            this.btnDiaOperacional = new Button();
            this.btnKms = new Button();
            this.label3 = new Label();
            this.txtKmsEscalas = new TextBox();
            this.label4 = new Label();
            this.txtKmsViagens = new TextBox();
            this.groupBox1.SuspendLayout();
            this.gboxDiaSemana.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTipo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtData);
            this.groupBox1.Controls.Add(this.gboxDiaSemana);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(536, 115);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados do Relatório.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Text = "Tipo dos horários:";
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTipo.Location = new Point(12, 40);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new Size(230, 23);
            this.cmbTipo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 78);
            this.label2.Name = "label2";
            this.label2.Text = "Data Operacional:";
            // 
            // txtData
            // 
            this.txtData.Format = DateTimePickerFormat.Short;
            this.txtData.Location = new Point(125, 75);
            this.txtData.Name = "txtData";
            this.txtData.Size = new Size(117, 21);
            this.txtData.TabIndex = 1;
            // 
            // gboxDiaSemana
            // 
            this.gboxDiaSemana.Controls.Add(this.rbtDia2);
            this.gboxDiaSemana.Controls.Add(this.rbtDia7);
            this.gboxDiaSemana.Controls.Add(this.rbtDia8);
            this.gboxDiaSemana.Location = new Point(290, 15);
            this.gboxDiaSemana.Name = "gboxDiaSemana";
            this.gboxDiaSemana.Size = new Size(195, 85);
            this.gboxDiaSemana.TabIndex = 2;
            this.gboxDiaSemana.TabStop = false;
            this.gboxDiaSemana.Text = "Escalas com horários de.";
            // 
            // rbtDia2
            // 
            this.rbtDia2.AutoSize = true;
            this.rbtDia2.Checked = true;
            this.rbtDia2.Location = new Point(8, 18);
            this.rbtDia2.Name = "rbtDia2";
            this.rbtDia2.Text = "Segunda à Sexta-Feira";
            // 
            // rbtDia7
            // 
            this.rbtDia7.AutoSize = true;
            this.rbtDia7.Location = new Point(8, 39);
            this.rbtDia7.Name = "rbtDia7";
            this.rbtDia7.Text = "Sábados";
            // 
            // rbtDia8
            // 
            this.rbtDia8.AutoSize = true;
            this.rbtDia8.Location = new Point(8, 60);
            this.rbtDia8.Name = "rbtDia8";
            this.rbtDia8.Text = "Domingos e Feriados";
            // 
            // btnEscalas
            // 
            this.btnEscalas.Cursor = Cursors.Hand;
            this.btnEscalas.Image = global::Trafego.Properties.Resources.impressora;
            this.btnEscalas.Location = new Point(12, 140);
            this.btnEscalas.Name = "btnEscalas";
            this.btnEscalas.Size = new Size(172, 38);
            this.btnEscalas.TabIndex = 1;
            this.btnEscalas.Text = "Imprimir Escalas";
            this.btnEscalas.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEscalas.UseVisualStyleBackColor = true;
            this.btnEscalas.Click += new EventHandler(this.btnEscalas_Click);
            // 
            // btnDiaOperacional
            // 
            this.btnDiaOperacional.Cursor = Cursors.Hand;
            this.btnDiaOperacional.Image = global::Trafego.Properties.Resources.impressora;
            this.btnDiaOperacional.Location = new Point(194, 140);
            this.btnDiaOperacional.Name = "btnDiaOperacional";
            this.btnDiaOperacional.Size = new Size(172, 38);
            this.btnDiaOperacional.TabIndex = 2;
            this.btnDiaOperacional.Text = "Imprimir Dia Operacional";
            this.btnDiaOperacional.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDiaOperacional.UseVisualStyleBackColor = true;
            this.btnDiaOperacional.Click += new EventHandler(this.btnDiaOperacional_Click);
            // 
            // btnKms
            // 
            this.btnKms.Cursor = Cursors.Hand;
            this.btnKms.Image = global::Trafego.Properties.Resources.estatistica;
            this.btnKms.Location = new Point(376, 140);
            this.btnKms.Name = "btnKms";
            this.btnKms.Size = new Size(172, 38);
            this.btnKms.TabIndex = 3;
            this.btnKms.Text = "Kms Programados";
            this.btnKms.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnKms.UseVisualStyleBackColor = true;
            this.btnKms.Click += new EventHandler(this.btnKms_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 198);
            this.label3.Name = "label3";
            this.label3.Text = "Kms das Escalas:";
            // 
            // txtKmsEscalas
            // 
            this.txtKmsEscalas.Location = new Point(125, 195);
            this.txtKmsEscalas.Name = "txtKmsEscalas";
            this.txtKmsEscalas.ReadOnly = true;
            this.txtKmsEscalas.Size = new Size(100, 21);
            this.txtKmsEscalas.TabIndex = 4;
            this.txtKmsEscalas.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(290, 198);
            this.label4.Name = "label4";
            this.label4.Text = "Kms das Viagens:";
            // 
            // txtKmsViagens
            // 
            this.txtKmsViagens.Location = new Point(405, 195);
            this.txtKmsViagens.Name = "txtKmsViagens";
            this.txtKmsViagens.ReadOnly = true;
            this.txtKmsViagens.Size = new Size(100, 21);
            this.txtKmsViagens.TabIndex = 5;
            this.txtKmsViagens.TextAlign = HorizontalAlignment.Right;
            // 
            // FrmEscalasRelatorios2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(560, 232);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEscalas);
            this.Controls.Add(this.btnDiaOperacional);
            this.Controls.Add(this.btnKms);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtKmsEscalas);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtKmsViagens);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmEscalasRelatorios2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatórios - Escalas, Planilhas, Kms Programados.";
            this.Load += new EventHandler(this.FrmEscalasRelatorios2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gboxDiaSemana.ResumeLayout(false);
            this.gboxDiaSemana.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
