/*
 * Shows one type's daily movement for an inclusive date range in a grid, in one of two layouts.
 * When the form loads it lists either every type or one company's types. The movement button
 * builds a filter on the "m" alias and reads rows per schedule or per day. It then shows or hides
 * columns to suit that layout and refills the grid. Totals come from a second query over the same
 * range. The sheet button opens another form with the same type and converted dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// One type's daily movement over a period, by schedule or by day, with its kilometre and
    /// passenger totals; opens the period's operating sheet.
    /// </summary>
    public class FrmEscalasRelatorios3 : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbTipo;
        private Label label2;
        private DateTimePicker txtDataInicial;
        private Label label3;
        private DateTimePicker txtDataFinal;
        private GroupBox gboxRelatorio;
        private RadioButton rbtEscalas;
        private RadioButton rbtDias;
        private Button btnMovimento;
        private Button btnPlanilha;
        private Label label4;
        private TextBox txtTotalKms;
        private Label label5;
        private TextBox txtTotalPassageiros;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnData;
        private DataGridViewTextBoxColumn ColumnEscala;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnCategoria;
        private DataGridViewTextBoxColumn ColumnKms;
        private DataGridViewTextBoxColumn ColumnKmsProgramados;
        private DataGridViewTextBoxColumn ColumnPassageiros;
        private DataGridViewTextBoxColumn ColumnVales;
        private DataGridViewTextBoxColumn ColumnKmsAnteriores;
        private IContainer components = null;

        /// <summary>
        /// Set once by the constructor and read only when the form loads.
        /// </summary>
        private int idEmpresa = 0;

        /// <summary>idEmpresa 0 lists every type; a company lists only its own.</summary>
        public FrmEscalasRelatorios3(int idEmpresa)
        {
            this.idEmpresa = idEmpresa;
            InitializeComponent();
        }

        private void FrmEscalasRelatorios3_Load(object sender, EventArgs e)
        {
            Tipos tipos = new Tipos();
            cmbTipo.DataSource = idEmpresa == 0 ? tipos.listar() : tipos.listarEmpresa(idEmpresa);
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
        }

        private void btnMovimento_Click(object sender, EventArgs e)
        {
            // A null selection converts to 0 here as well.
            int idTipo = Convert.ToInt32(cmbTipo.SelectedValue);
            string dataInicial = Validacoes.dataBD(txtDataInicial.Text);
            string dataFinal = Validacoes.dataBD(txtDataFinal.Text);
            // Both ends are inclusive, so choosing the same date in both pickers selects that
            // single day.
            string filtro = " where m.id_tipo=" + idTipo + " and m.data >= '" + dataInicial + "' and m.data <= '" + dataFinal + "'";
            List<Movimento> lista;
            if (rbtEscalas.Checked)
            {
                // The last argument joins the cars of that company (carros.empresa) for their
                // category.
                lista = new Movimento().listarHistorico(" order by m.data, m.escala", filtro, Validacoes.tipoEmpresa(idTipo));
            }
            else
            {
                // The per-day list takes the type id itself rather than the company derived from
                // it.
                lista = new Movimento().listarPlanilha(filtro, idTipo);
            }
            // A null list stops here, leaving the previous grid rows and totals on screen.
            if (lista == null)
            {
                return;
            }

            // Schedule, car, category and previous-kilometres columns show only by schedule; vales
            // only by day; date, kms, programmed kms and passengers always.
            ColumnEscala.Visible = rbtEscalas.Checked;
            ColumnCarro.Visible = rbtEscalas.Checked;
            ColumnCategoria.Visible = rbtEscalas.Checked;
            ColumnKmsAnteriores.Visible = rbtEscalas.Checked;
            ColumnVales.Visible = rbtDias.Checked;
            // Clearing first keeps repeated searches from piling rows onto the earlier ones.
            dataGridView1.Rows.Clear();
            foreach (Movimento m in lista)
            {
                // The kilometres of the schedule's five previous days with movement, newest first.
                string anteriores = m.historico_kms01 + " / " + m.historico_kms02 + " / " + m.historico_kms03 + " / " + m.historico_kms04 + " / " + m.historico_kms05;
                // Values are given by position, so their order must match the column order in
                // AddRange; hidden columns still receive their values.
                dataGridView1.Rows.Add(m.data, m.escala, m.carro, m.carroTipo, m.kms, m.kms_programados, m.passageiros, m.vales, anteriores);
            }

            // Totals come from their own query on unprefixed columns, not from the grid, so they
            // are the same in both layouts.
            string condicao = " where id_tipo=" + idTipo + " and data >= '" + dataInicial + "' and data <= '" + dataFinal + "'";
            Movimento movimento = new Movimento();
            txtTotalKms.Text = Validacoes.txtInt(movimento.totalKms(condicao));
            txtTotalPassageiros.Text = Validacoes.txtInt(movimento.totalPassageiros(condicao));
            // An empty result still clears the grid and updates the totals before the message
            // appears.
            if (lista.Count == 0)
            {
                MessageBox.Show("Período sem registros, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnPlanilha_Click(object sender, EventArgs e)
        {
            // The sheet screen parses these dates and also puts them in its SQL: yyyy-MM-dd does both.
            FrmMovimentoPlanilha planilha = new FrmMovimentoPlanilha(Convert.ToInt32(cmbTipo.SelectedValue), Validacoes.dataBD(txtDataInicial.Text), Validacoes.dataBD(txtDataFinal.Text), cmbTipo.Text);
            planilha.ShowDialog();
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
        /// Builds each grid column as read-only with a fixed width and a cell format.
        /// </summary>
        private static DataGridViewTextBoxColumn coluna(string nome, string titulo, int largura, string formato)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.HeaderText = titulo;
            c.Name = nome;
            c.ReadOnly = true;
            c.Width = largura;
            c.DefaultCellStyle.Format = formato;
            // "N0" or "N2" columns are right-aligned; "d" (short date) and "" (no format) keep the
            // default alignment.
            if (formato != "d" && formato != "")
            {
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            return c;
        }

        /// <summary>
        /// The grid is added to Controls before the group box, so its Fill docking takes the space
        /// left below the top-docked group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.cmbTipo = new ComboBox();
            this.label2 = new Label();
            this.txtDataInicial = new DateTimePicker();
            this.label3 = new Label();
            this.txtDataFinal = new DateTimePicker();
            this.gboxRelatorio = new GroupBox();
            this.rbtEscalas = new RadioButton();
            this.rbtDias = new RadioButton();
            this.btnMovimento = new Button();
            this.btnPlanilha = new Button();
            this.label4 = new Label();
            this.txtTotalKms = new TextBox();
            this.label5 = new Label();
            this.txtTotalPassageiros = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.ColumnData = coluna("ColumnData", "Data", 80, "d");
            this.ColumnEscala = coluna("ColumnEscala", "Escala", 70, "");
            this.ColumnCarro = coluna("ColumnCarro", "Carro", 60, "");
            this.ColumnCategoria = coluna("ColumnCategoria", "Categoria", 110, "");
            this.ColumnKms = coluna("ColumnKms", "Kms Rodados", 80, "N0");
            this.ColumnKmsProgramados = coluna("ColumnKmsProgramados", "Kms Programados", 110, "N2");
            this.ColumnPassageiros = coluna("ColumnPassageiros", "Passageiros", 80, "N0");
            this.ColumnVales = coluna("ColumnVales", "Vales", 70, "N0");
            this.ColumnKmsAnteriores = coluna("ColumnKmsAnteriores", "Kms dos Dias Anteriores", 200, "");
            this.groupBox1.SuspendLayout();
            this.gboxRelatorio.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTipo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDataInicial);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDataFinal);
            this.groupBox1.Controls.Add(this.gboxRelatorio);
            this.groupBox1.Controls.Add(this.btnMovimento);
            this.groupBox1.Controls.Add(this.btnPlanilha);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtTotalKms);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTotalPassageiros);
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
            this.label2.Location = new Point(255, 22);
            this.label2.Name = "label2";
            this.label2.Text = "Data Inicial:";
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.Format = DateTimePickerFormat.Short;
            this.txtDataInicial.Location = new Point(340, 19);
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Size = new Size(110, 21);
            this.txtDataInicial.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(255, 50);
            this.label3.Name = "label3";
            this.label3.Text = "Data Final:";
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.Format = DateTimePickerFormat.Short;
            this.txtDataFinal.Location = new Point(340, 47);
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Size = new Size(110, 21);
            this.txtDataFinal.TabIndex = 2;
            // 
            // gboxRelatorio
            // 
            this.gboxRelatorio.Controls.Add(this.rbtEscalas);
            this.gboxRelatorio.Controls.Add(this.rbtDias);
            this.gboxRelatorio.Location = new Point(465, 12);
            this.gboxRelatorio.Name = "gboxRelatorio";
            this.gboxRelatorio.Size = new Size(130, 65);
            this.gboxRelatorio.TabIndex = 3;
            this.gboxRelatorio.TabStop = false;
            this.gboxRelatorio.Text = "Movimento por.";
            // 
            // rbtEscalas
            // 
            this.rbtEscalas.AutoSize = true;
            this.rbtEscalas.Checked = true;
            this.rbtEscalas.Location = new Point(8, 18);
            this.rbtEscalas.Name = "rbtEscalas";
            this.rbtEscalas.Text = "Escala";
            // 
            // rbtDias
            // 
            this.rbtDias.AutoSize = true;
            this.rbtDias.Location = new Point(8, 40);
            this.rbtDias.Name = "rbtDias";
            this.rbtDias.Text = "Dia";
            // 
            // btnMovimento
            // 
            this.btnMovimento.Cursor = Cursors.Hand;
            this.btnMovimento.Image = global::Trafego.Properties.Resources.consultar;
            this.btnMovimento.Location = new Point(610, 15);
            this.btnMovimento.Name = "btnMovimento";
            this.btnMovimento.Size = new Size(160, 38);
            this.btnMovimento.TabIndex = 4;
            this.btnMovimento.Text = "Movimento Diário";
            this.btnMovimento.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnMovimento.UseVisualStyleBackColor = true;
            this.btnMovimento.Click += new EventHandler(this.btnMovimento_Click);
            // 
            // btnPlanilha
            // 
            this.btnPlanilha.Cursor = Cursors.Hand;
            this.btnPlanilha.Image = global::Trafego.Properties.Resources.impressora;
            this.btnPlanilha.Location = new Point(775, 15);
            this.btnPlanilha.Name = "btnPlanilha";
            this.btnPlanilha.Size = new Size(160, 38);
            this.btnPlanilha.TabIndex = 5;
            this.btnPlanilha.Text = "Planilha Operacional";
            this.btnPlanilha.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPlanilha.UseVisualStyleBackColor = true;
            this.btnPlanilha.Click += new EventHandler(this.btnPlanilha_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(610, 75);
            this.label4.Name = "label4";
            this.label4.Text = "Total Kms:";
            // 
            // txtTotalKms
            // 
            this.txtTotalKms.Location = new Point(680, 72);
            this.txtTotalKms.Name = "txtTotalKms";
            this.txtTotalKms.ReadOnly = true;
            this.txtTotalKms.Size = new Size(85, 21);
            this.txtTotalKms.TabIndex = 6;
            this.txtTotalKms.TextAlign = HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(775, 75);
            this.label5.Name = "label5";
            this.label5.Text = "Passageiros:";
            // 
            // txtTotalPassageiros
            // 
            this.txtTotalPassageiros.Location = new Point(855, 72);
            this.txtTotalPassageiros.Name = "txtTotalPassageiros";
            this.txtTotalPassageiros.ReadOnly = true;
            this.txtTotalPassageiros.Size = new Size(80, 21);
            this.txtTotalPassageiros.TabIndex = 7;
            this.txtTotalPassageiros.TextAlign = HorizontalAlignment.Right;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnData,
            this.ColumnEscala,
            this.ColumnCarro,
            this.ColumnCategoria,
            this.ColumnKms,
            this.ColumnKmsProgramados,
            this.ColumnPassageiros,
            this.ColumnVales,
            this.ColumnKmsAnteriores});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 8;
            // 
            // FrmEscalasRelatorios3
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(944, 520);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmEscalasRelatorios3";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatórios - Movimento Diário, Planilha Operacional.";
            this.Load += new EventHandler(this.FrmEscalasRelatorios3_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gboxRelatorio.ResumeLayout(false);
            this.gboxRelatorio.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
