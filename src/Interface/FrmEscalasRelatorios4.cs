/*
 * Lists the cars or the drivers of one type's schedules for one day, with optional per-item
 * figures. The type combo is filled on load. A click builds a where clause from the type id and
 * the day code and passes it to CarrosMotoristas.listarCarros, together with the report kind, the
 * complete flag and the day. The grid has AutoGenerateColumns off, so only the columns built in
 * InitializeComponent can show data. The click shows or hides those columns according to the
 * report kind and the complete flag, then binds the returned list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    /// <summary>
    /// The cars, or the drivers, of one type's schedules for a day; the complete form adds each
    /// one's trips, kilometres and hours.
    /// </summary>
    public class FrmEscalasRelatorios4 : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbTipo;
        private GroupBox gboxDiaSemana;
        private RadioButton rbtDia2;
        private RadioButton rbtDia7;
        private RadioButton rbtDia8;
        private GroupBox gboxRelatorio;
        private RadioButton rbtCarros;
        private RadioButton rbtMotoristas;
        private CheckBox chkCompleto;
        private Button btnListar;
        private Label lblTotal;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnIdMotorista;
        private DataGridViewTextBoxColumn ColumnMotorista;
        private DataGridViewTextBoxColumn ColumnViagens;
        private DataGridViewTextBoxColumn ColumnKmsTrabalho;
        private DataGridViewTextBoxColumn ColumnKmsOciosos;
        private DataGridViewTextBoxColumn ColumnKmsTotal;
        private DataGridViewTextBoxColumn ColumnHoraInicial;
        private DataGridViewTextBoxColumn ColumnHoraFinal;
        private DataGridViewTextBoxColumn ColumnTempoTotal;
        private DataGridViewTextBoxColumn ColumnTempoIntervalo;
        private DataGridViewTextBoxColumn ColumnTempoTrabalho;
        private IContainer components = null;

        public FrmEscalasRelatorios4()
        {
            InitializeComponent();
        }

        private void FrmEscalasRelatorios4_Load(object sender, EventArgs e)
        {
            // This runs before any click, and btnListar_Click reads SelectedValue as the type id,
            // so ValueMember has to stay "id".
            cmbTipo.DataSource = new Tipos().listar();
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
        }

        private void btnListar_Click(object sender, EventArgs e)
        {
            // With no type selected, SelectedValue is null and Convert.ToInt32 gives 0, so the
            // listing runs with id_tipo=0.
            int idTipo = Convert.ToInt32(cmbTipo.SelectedValue);
            // Saturdays give 7, Sundays and holidays give 8, and anything else gives 2; the
            // weekday button starts checked.
            int dia = rbtDia7.Checked ? 7 : (rbtDia8.Checked ? 8 : 2);
            // 1 lists the schedules' cars, 2 their drivers. The columns are not qualified: the
            // cars' query reads public.escalas without an alias.
            int tipoRelatorio = rbtCarros.Checked ? 1 : 2;
            // Example: type 3 on Saturdays gives " where id_tipo=3 and dia=7".
            string condicao = " where id_tipo=" + idTipo + " and dia=" + dia;

            // The checkbox is read here and again when the columns are shown, so the visible
            // figure columns match what was requested.
            List<CarrosMotoristas> lista = new CarrosMotoristas().listarCarros(condicao, tipoRelatorio, chkCompleto.Checked, dia);
            // On null the grid keeps its previous rows and columns and the label keeps its
            // previous total.
            if (lista == null)
            {
                return;
            }

            // Only one identity set shows: the car column for report 1, or the code and driver
            // name for report 2.
            ColumnCarro.Visible = tipoRelatorio == 1;
            ColumnIdMotorista.Visible = tipoRelatorio == 2;
            ColumnMotorista.Visible = tipoRelatorio == 2;
            // All nine figure columns follow the checkbox together.
            foreach (DataGridViewColumn coluna in new DataGridViewColumn[] { ColumnViagens, ColumnKmsTrabalho, ColumnKmsOciosos, ColumnKmsTotal, ColumnHoraInicial, ColumnHoraFinal, ColumnTempoTotal, ColumnTempoIntervalo, ColumnTempoTrabalho })
            {
                coluna.Visible = chkCompleto.Checked;
            }
            dataGridView1.DataSource = lista;
            // Example: a cars report returning 25 items shows "Carros: 25".
            lblTotal.Text = (tipoRelatorio == 1 ? "Carros: " : "Motoristas: ") + lista.Count;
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
        /// Builds a read-only column bound to a property and named "Column" plus that property, so
        /// "carro" gives "Columncarro". A non-null format also right-aligns the cells, as in the N0
        /// and N2 number columns.
        /// </summary>
        private static DataGridViewTextBoxColumn coluna(string propriedade, string titulo, int largura, string formato)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = propriedade;
            c.HeaderText = titulo;
            c.Name = "Column" + propriedade;
            c.ReadOnly = true;
            c.Width = largura;
            if (formato != null)
            {
                c.DefaultCellStyle.Format = formato;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            return c;
        }

        /// <summary>
        /// The weekday and cars buttons start checked, so a first click lists the weekday cars.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.cmbTipo = new ComboBox();
            this.gboxDiaSemana = new GroupBox();
            this.rbtDia2 = new RadioButton();
            this.rbtDia7 = new RadioButton();
            this.rbtDia8 = new RadioButton();
            this.gboxRelatorio = new GroupBox();
            this.rbtCarros = new RadioButton();
            this.rbtMotoristas = new RadioButton();
            this.chkCompleto = new CheckBox();
            this.btnListar = new Button();
            this.lblTotal = new Label();
            this.dataGridView1 = new DataGridView();
            this.ColumnCarro = coluna("carro", "Carro", 80, null);
            this.ColumnIdMotorista = coluna("idMotorista", "Código", 60, null);
            this.ColumnMotorista = coluna("nomeMotorista", "Motorista", 220, null);
            this.ColumnViagens = coluna("viagens", "Viagens", 60, "N0");
            this.ColumnKmsTrabalho = coluna("kmsTrabalho", "Kms Trabalho", 80, "N2");
            this.ColumnKmsOciosos = coluna("kmsOciosos", "Kms Ociosos", 80, "N2");
            this.ColumnKmsTotal = coluna("kmsTotal", "Kms Total", 80, "N2");
            this.ColumnHoraInicial = coluna("horaInicial", "Início", 60, null);
            this.ColumnHoraFinal = coluna("horaFinal", "Fim", 60, null);
            this.ColumnTempoTotal = coluna("tempoTotal", "Tempo Total", 80, null);
            this.ColumnTempoIntervalo = coluna("tempoIntervalo", "Intervalo", 70, null);
            this.ColumnTempoTrabalho = coluna("tempoTrabalho", "Trabalho", 70, null);
            this.groupBox1.SuspendLayout();
            this.gboxDiaSemana.SuspendLayout();
            this.gboxRelatorio.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTipo);
            this.groupBox1.Controls.Add(this.gboxDiaSemana);
            this.groupBox1.Controls.Add(this.gboxRelatorio);
            this.groupBox1.Controls.Add(this.btnListar);
            this.groupBox1.Controls.Add(this.lblTotal);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(944, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados do Relatório.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Text = "Tipo dos horários:";
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTipo.Location = new Point(12, 45);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new Size(230, 23);
            this.cmbTipo.TabIndex = 0;
            // 
            // gboxDiaSemana
            // 
            this.gboxDiaSemana.Controls.Add(this.rbtDia2);
            this.gboxDiaSemana.Controls.Add(this.rbtDia7);
            this.gboxDiaSemana.Controls.Add(this.rbtDia8);
            this.gboxDiaSemana.Location = new Point(255, 15);
            this.gboxDiaSemana.Name = "gboxDiaSemana";
            this.gboxDiaSemana.Size = new Size(190, 85);
            this.gboxDiaSemana.TabIndex = 1;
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
            // gboxRelatorio
            // 
            this.gboxRelatorio.Controls.Add(this.rbtCarros);
            this.gboxRelatorio.Controls.Add(this.rbtMotoristas);
            this.gboxRelatorio.Controls.Add(this.chkCompleto);
            this.gboxRelatorio.Location = new Point(455, 15);
            this.gboxRelatorio.Name = "gboxRelatorio";
            this.gboxRelatorio.Size = new Size(160, 85);
            this.gboxRelatorio.TabIndex = 2;
            this.gboxRelatorio.TabStop = false;
            this.gboxRelatorio.Text = "Relatório por.";
            // 
            // rbtCarros
            // 
            this.rbtCarros.AutoSize = true;
            this.rbtCarros.Checked = true;
            this.rbtCarros.Location = new Point(8, 14);
            this.rbtCarros.Name = "rbtCarros";
            this.rbtCarros.Text = "Carros";
            // 
            // rbtMotoristas
            // 
            this.rbtMotoristas.AutoSize = true;
            this.rbtMotoristas.Location = new Point(8, 35);
            this.rbtMotoristas.Name = "rbtMotoristas";
            this.rbtMotoristas.Text = "Motoristas";
            // 
            // chkCompleto
            // 
            this.chkCompleto.AutoSize = true;
            this.chkCompleto.Location = new Point(8, 60);
            this.chkCompleto.Name = "chkCompleto";
            this.chkCompleto.Text = "Completo.";
            // 
            // btnListar
            // 
            this.btnListar.Cursor = Cursors.Hand;
            this.btnListar.Image = global::Trafego.Properties.Resources.consultar;
            this.btnListar.Location = new Point(630, 40);
            this.btnListar.Name = "btnListar";
            this.btnListar.Size = new Size(120, 38);
            this.btnListar.TabIndex = 3;
            this.btnListar.Text = "Listar";
            this.btnListar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnListar.UseVisualStyleBackColor = true;
            this.btnListar.Click += new EventHandler(this.btnListar_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new Point(770, 52);
            this.lblTotal.Name = "lblTotal";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnCarro,
            this.ColumnIdMotorista,
            this.ColumnMotorista,
            this.ColumnViagens,
            this.ColumnKmsTrabalho,
            this.ColumnKmsOciosos,
            this.ColumnKmsTotal,
            this.ColumnHoraInicial,
            this.ColumnHoraFinal,
            this.ColumnTempoTotal,
            this.ColumnTempoIntervalo,
            this.ColumnTempoTrabalho});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 4;
            // 
            // FrmEscalasRelatorios4
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(944, 520);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmEscalasRelatorios4";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatórios - Carros / Motoristas Operacionais.";
            this.Load += new EventHandler(this.FrmEscalasRelatorios4_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gboxDiaSemana.ResumeLayout(false);
            this.gboxDiaSemana.PerformLayout();
            this.gboxRelatorio.ResumeLayout(false);
            this.gboxRelatorio.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
