/*
 * Counts a type's departures per platform for one day. The type combo is filled on load. On a
 * click, the day code is read and three things are fetched: the platform table, the day's active
 * trips with a departure after 00:00, and the trip total for the same type and day. Each platform
 * row gets the number of trips whose platform equals its trimmed name, and that count as a
 * percentage of the total. Rows go into unbound columns by position. A null platform table or a
 * null trip list leaves the grid as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    /// <summary>
    /// Departures per platform of one type's schedules for a day, and each platform's share of
    /// the day's departures.
    /// </summary>
    public class FrmEscalasRelatorios5 : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbTipo;
        private GroupBox gboxDiaSemana;
        private RadioButton rbtDia2;
        private RadioButton rbtDia7;
        private RadioButton rbtDia8;
        private Button btnCalcular;
        private Label lblTotal;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnPlataforma;
        private DataGridViewTextBoxColumn ColumnPartidas;
        private DataGridViewTextBoxColumn ColumnPercentual;
        private IContainer components = null;

        public FrmEscalasRelatorios5()
        {
            InitializeComponent();
        }

        private void FrmEscalasRelatorios5_Load(object sender, EventArgs e)
        {
            cmbTipo.DataSource = new Tipos().listar();
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
        }

        private void btnCalcular_Click(object sender, EventArgs e)
        {
            int idTipo = Convert.ToInt32(cmbTipo.SelectedValue);
            int dia = rbtDia7.Checked ? 7 : (rbtDia8.Checked ? 8 : 2);
            EscalasViagens escalasViagens = new EscalasViagens();

            DataTable plataformas = escalasViagens.listarPlataformas();
            // The same trips that ViagensQtdade counts, so the shares add up to 100%.
            List<EscalasViagens> viagens = escalasViagens.listar(" where c.id_tipo=" + idTipo + " and c.dia=" + dia + " and e.desativada<>1 and trim(e.hora_saida) > '00:00'", " order by e.hora_saida");
            int total = escalasViagens.ViagensQtdade(idTipo, dia);
            if (plataformas == null || viagens == null)
            {
                return;
            }

            // Clearing first stops repeated clicks from stacking rows.
            dataGridView1.Rows.Clear();
            foreach (DataRow linha in plataformas.Rows)
            {
                string plataforma = linha["plataforma"].ToString().Trim();
                // The match is an exact string comparison, so trips whose platform is in no row of
                // the table are shown in no row.
                int partidas = viagens.Count(v => v.wplataforma == plataforma);
                // Example: 45 of 300 departures gives 45 * 100 / 300 = 15.00. A zero total shows 0
                // instead of a non-finite value.
                double percentual = total > 0 ? partidas * 100d / total : 0;
                // The values go in by position, so their order must match the AddRange order of
                // the columns.
                dataGridView1.Rows.Add(plataforma, partidas, percentual);
            }
            lblTotal.Text = "Total de partidas: " + total;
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
            this.gboxDiaSemana = new GroupBox();
            this.rbtDia2 = new RadioButton();
            this.rbtDia7 = new RadioButton();
            this.rbtDia8 = new RadioButton();
            this.btnCalcular = new Button();
            this.lblTotal = new Label();
            this.dataGridView1 = new DataGridView();
            this.ColumnPlataforma = new DataGridViewTextBoxColumn();
            this.ColumnPartidas = new DataGridViewTextBoxColumn();
            this.ColumnPercentual = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.gboxDiaSemana.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTipo);
            this.groupBox1.Controls.Add(this.gboxDiaSemana);
            this.groupBox1.Controls.Add(this.btnCalcular);
            this.groupBox1.Controls.Add(this.lblTotal);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(600, 110);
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
            // btnCalcular
            // 
            this.btnCalcular.Cursor = Cursors.Hand;
            this.btnCalcular.Image = global::Trafego.Properties.Resources.estatistica;
            this.btnCalcular.Location = new Point(460, 25);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new Size(120, 38);
            this.btnCalcular.TabIndex = 2;
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCalcular.UseVisualStyleBackColor = true;
            this.btnCalcular.Click += new EventHandler(this.btnCalcular_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new Point(460, 75);
            this.lblTotal.Name = "lblTotal";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnPlataforma,
            this.ColumnPartidas,
            this.ColumnPercentual});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 3;
            // 
            // ColumnPlataforma
            // 
            this.ColumnPlataforma.HeaderText = "Plataforma";
            this.ColumnPlataforma.Name = "ColumnPlataforma";
            this.ColumnPlataforma.Width = 200;
            // 
            // ColumnPartidas
            // 
            this.ColumnPartidas.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ColumnPartidas.DefaultCellStyle.Format = "N0";
            this.ColumnPartidas.HeaderText = "Partidas";
            this.ColumnPartidas.Name = "ColumnPartidas";
            // 
            // ColumnPercentual
            // 
            this.ColumnPercentual.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ColumnPercentual.DefaultCellStyle.Format = "N2";
            this.ColumnPercentual.HeaderText = "% das Partidas";
            this.ColumnPercentual.Name = "ColumnPercentual";
            this.ColumnPercentual.Width = 120;
            // 
            // FrmEscalasRelatorios5
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 480);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmEscalasRelatorios5";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatórios - Uso de Plataformas.";
            this.Load += new EventHandler(this.FrmEscalasRelatorios5_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gboxDiaSemana.ResumeLayout(false);
            this.gboxDiaSemana.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
