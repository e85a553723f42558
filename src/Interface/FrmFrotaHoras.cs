/*
 * Counts, for one schedule type and day group, the distinct cars in operation in each hour of the
 * programmed trips, and lets the user save the peak as the operating fleet of the type's company.
 * Load fills the type list. Calcular reads the trips, builds {car, departure, arrival} triples,
 * fills the grid hour by hour and keeps the company id in idEmpresa. Gravar needs that id, so it
 * only saves after a Calcular that found trips. carrosNaHora and horario are also used by the
 * period form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// Cars in operation hour by hour in one type's programmed trips for a day, counting only the
    /// trips of itineraries marked for the utilisation sheet; the peak is the operating fleet,
    /// stored for the type's company with its two sheet items.
    /// </summary>
    public class FrmFrotaHoras : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbTipo;
        private GroupBox gboxDiaSemana;
        private RadioButton rbtDia2;
        private RadioButton rbtDia7;
        private RadioButton rbtDia8;
        private Button btnCalcular;
        private GroupBox groupBox2;
        private Label label2;
        private TextBox txtFrota;
        private Label label3;
        private TextBox txtFrotaOperacional;
        private Label label4;
        private TextBox txtFrotaGravada;
        private Label label5;
        private TextBox txtItemRE;
        private Label label6;
        private TextBox txtItemB;
        private Button btnGravar;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnHorario;
        private DataGridViewTextBoxColumn ColumnCarros;
        private DataGridViewTextBoxColumn ColumnPercentual;
        private IContainer components = null;

        /// <summary>
        /// Company of the type from the last Calcular that found trips; it stays zero until then,
        /// and Gravar refuses to save while it is zero.
        /// </summary>
        private int idEmpresa = 0;

        public FrmFrotaHoras()
        {
            InitializeComponent();
        }

        private void FrmFrotaHoras_Load(object sender, EventArgs e)
        {
            cmbTipo.DataSource = new Tipos().listar();
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
            // A consultation-only profile disables saving up front, and Gravar checks the same
            // flag again.
            if (Perfil.somenteConsultar == true)
            {
                btnGravar.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The cars in operation during the hour hora (hours past midnight go on from 24). Each
        /// trip is {car, departure, arrival}; an arrival before its departure ran past midnight.
        /// </summary>
        internal static int carrosNaHora(List<string[]> viagens, int hora)
        {
            // A trip counts when its span overlaps the hour's minutes, that is, it departs before
            // the hour ends and arrives after it begins. Each car is counted once however many
            // trips it has in the hour. Example: a trip from 23:30 to 00:20 becomes 1410 to 1460
            // minutes; for hora 24 (1440 to 1500) it counts, because 1410 < 1500 and 1460 > 1440.
            return viagens.Where(v =>
            {
                int saida = Validacoes.minutos(v[1]);
                int chegada = Validacoes.minutos(v[2]);
                // An arrival earlier than its departure is moved to the next day by adding 1440
                // minutes.
                if (chegada < saida)
                {
                    chegada += 24 * 60;
                }
                return saida < (hora + 1) * 60 && chegada > hora * 60;
            }).Select(v => v[0]).Distinct().Count();
        }

        /// <summary>
        /// Hours from 24 up wrap with % 24, so hora 25 gives "01:00 às 01:59".
        /// </summary>
        internal static string horario(int hora)
        {
            return (hora % 24).ToString("00") + ":00 às " + (hora % 24).ToString("00") + ":59";
        }

        private void btnCalcular_Click(object sender, EventArgs e)
        {
            int idTipo = Convert.ToInt32(cmbTipo.SelectedValue);
            // Day code: 7 for Saturdays, 8 for Sundays and holidays, otherwise 2 for weekdays,
            // which is checked at start.
            int dia = rbtDia7.Checked ? 7 : (rbtDia8.Checked ? 8 : 2);
            EscalasViagens escalasViagens = new EscalasViagens();
            List<EscalasViagens> lista = escalasViagens.listar(" where c.id_tipo=" + idTipo + " and c.dia=" + dia + " and e.desativada<>1 and i.planilha_utilizacao=1", " order by e.hora_saida");
            // A null list returns before the grid is cleared, so the previous result stays on
            // screen. An empty list clears the grid and warns.
            if (lista == null)
            {
                return;
            }
            dataGridView1.Rows.Clear();
            if (lista.Count == 0)
            {
                MessageBox.Show("Nenhuma viagem selecionada, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // idEmpresa is set only here, after trips were found.
            idEmpresa = Validacoes.tipoEmpresa(idTipo);
            int frota = new Carro().carrosEmpresas(idEmpresa);
            // The loop covers the hours from inicio through fim, each taken by whole hours; for
            // example, 05:40 and 23:10 give rows for hours 5 through 23.
            string inicio = escalasViagens.HoraInicial(idTipo, dia, " and e.desativada<>1");
            string fim = escalasViagens.HoraFinal(idTipo, dia, " and e.desativada<>1");
            // A trip with no car of its own stands for its schedule's car.
            List<string[]> viagens = lista.Select(v => new string[] { v.carro != "" ? v.carro : "escala " + v.wescala.Trim(), v.hora_saida, v.hora_volta }).ToList();
            // This is the highest hourly count in the range, and it becomes the operating fleet.
            int pico = 0;
            for (int hora = Validacoes.minutos(inicio) / 60; hora <= Validacoes.minutos(fim) / 60; hora++)
            {
                int carros = carrosNaHora(viagens, hora);
                pico = Math.Max(pico, carros);
                // The percentage is taken against the company's total fleet, and a fleet of 0
                // shows 0 instead of dividing; for example, 12 cars of 40 shows 30.00.
                dataGridView1.Rows.Add(horario(hora), carros, frota > 0 ? carros * 100d / frota : 0);
            }

            // When no stored sheet is returned, a new Empresas supplies the recorded fleet and
            // items, so the fields still fill.
            Empresas empresa = new Empresas().carregarPlanilha(idEmpresa) ?? new Empresas();
            txtFrota.Text = Validacoes.txtInt(frota);
            txtFrotaOperacional.Text = Validacoes.txtInt(pico);
            // Shows the value last saved next to the peak just computed; the two items use 6
            // decimals.
            txtFrotaGravada.Text = Validacoes.txtInt(empresa.frotaOperacional);
            txtItemRE.Text = Validacoes.txtDouble(empresa.itemRE, 6);
            txtItemB.Text = Validacoes.txtDouble(empresa.itemB, 6);
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // Repeats the license check, because the button state alone is not relied on.
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // idEmpresa stays zero until a Calcular has found trips.
            if (idEmpresa == 0)
            {
                MessageBox.Show("Necessário calcular a frota operacional de um tipo com empresa.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("Confirma gravação da Frota Operacional " + txtFrotaOperacional.Text + " na empresa?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return;
            }
            // Saves the peak from the read-only field and the two item fields as typed. Only on
            // success does the recorded-fleet field take the new value.
            if (new Empresas().atualizarPlanilha(idEmpresa, Validacoes.valorInt(txtFrotaOperacional.Text), Validacoes.valorDouble(txtItemRE.Text), Validacoes.valorDouble(txtItemB.Text)))
            {
                txtFrotaGravada.Text = txtFrotaOperacional.Text;
                MessageBox.Show("OK! Planilha gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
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
        /// The grid is added to Controls first, so it is docked last and fills the space left by
        /// the top and right boxes. The Calcular, Gravar and Load handlers are wired here.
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
            this.btnCalcular = new Button();
            this.groupBox2 = new GroupBox();
            this.label2 = new Label();
            this.txtFrota = new TextBox();
            this.label3 = new Label();
            this.txtFrotaOperacional = new TextBox();
            this.label4 = new Label();
            this.txtFrotaGravada = new TextBox();
            this.label5 = new Label();
            this.txtItemRE = new TextBox();
            this.label6 = new Label();
            this.txtItemB = new TextBox();
            this.btnGravar = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnHorario = new DataGridViewTextBoxColumn();
            this.ColumnCarros = new DataGridViewTextBoxColumn();
            this.ColumnPercentual = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.gboxDiaSemana.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTipo);
            this.groupBox1.Controls.Add(this.gboxDiaSemana);
            this.groupBox1.Controls.Add(this.btnCalcular);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(760, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados da Planilha.";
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
            this.btnCalcular.Location = new Point(460, 40);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new Size(120, 38);
            this.btnCalcular.TabIndex = 2;
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCalcular.UseVisualStyleBackColor = true;
            this.btnCalcular.Click += new EventHandler(this.btnCalcular_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtFrota);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtFrotaOperacional);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtFrotaGravada);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtItemRE);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtItemB);
            this.groupBox2.Controls.Add(this.btnGravar);
            this.groupBox2.Dock = DockStyle.Right;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(250, 370);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Frota da Empresa.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 30);
            this.label2.Name = "label2";
            this.label2.Text = "Frota Total:";
            // 
            // txtFrota
            // 
            this.txtFrota.Location = new Point(135, 27);
            this.txtFrota.Name = "txtFrota";
            this.txtFrota.ReadOnly = true;
            this.txtFrota.Size = new Size(100, 21);
            this.txtFrota.TabIndex = 0;
            this.txtFrota.TextAlign = HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 60);
            this.label3.Name = "label3";
            this.label3.Text = "Frota Operacional:";
            // 
            // txtFrotaOperacional
            // 
            this.txtFrotaOperacional.Location = new Point(135, 57);
            this.txtFrotaOperacional.Name = "txtFrotaOperacional";
            this.txtFrotaOperacional.ReadOnly = true;
            this.txtFrotaOperacional.Size = new Size(100, 21);
            this.txtFrotaOperacional.TabIndex = 1;
            this.txtFrotaOperacional.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Text = "Frota Gravada:";
            // 
            // txtFrotaGravada
            // 
            this.txtFrotaGravada.Location = new Point(135, 87);
            this.txtFrotaGravada.Name = "txtFrotaGravada";
            this.txtFrotaGravada.ReadOnly = true;
            this.txtFrotaGravada.Size = new Size(100, 21);
            this.txtFrotaGravada.TabIndex = 2;
            this.txtFrotaGravada.TextAlign = HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 130);
            this.label5.Name = "label5";
            this.label5.Text = "Item RE:";
            // 
            // txtItemRE
            // 
            this.txtItemRE.Location = new Point(135, 127);
            this.txtItemRE.Name = "txtItemRE";
            this.txtItemRE.Size = new Size(100, 21);
            this.txtItemRE.TabIndex = 3;
            this.txtItemRE.TextAlign = HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 160);
            this.label6.Name = "label6";
            this.label6.Text = "Item B:";
            // 
            // txtItemB
            // 
            this.txtItemB.Location = new Point(135, 157);
            this.txtItemB.Name = "txtItemB";
            this.txtItemB.Size = new Size(100, 21);
            this.txtItemB.TabIndex = 4;
            this.txtItemB.TextAlign = HorizontalAlignment.Right;
            // 
            // btnGravar
            // 
            this.btnGravar.Cursor = Cursors.Hand;
            this.btnGravar.Image = global::Trafego.Properties.Resources.save;
            this.btnGravar.Location = new Point(115, 200);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(120, 38);
            this.btnGravar.TabIndex = 5;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnHorario,
            this.ColumnCarros,
            this.ColumnPercentual});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 2;
            // 
            // ColumnHorario
            // 
            this.ColumnHorario.HeaderText = "Horário";
            this.ColumnHorario.Name = "ColumnHorario";
            this.ColumnHorario.Width = 120;
            // 
            // ColumnCarros
            // 
            this.ColumnCarros.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ColumnCarros.DefaultCellStyle.Format = "N0";
            this.ColumnCarros.HeaderText = "Carros em Operação";
            this.ColumnCarros.Name = "ColumnCarros";
            this.ColumnCarros.Width = 130;
            // 
            // ColumnPercentual
            // 
            this.ColumnPercentual.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ColumnPercentual.DefaultCellStyle.Format = "N2";
            this.ColumnPercentual.HeaderText = "% da Frota";
            this.ColumnPercentual.Name = "ColumnPercentual";
            // 
            // FrmFrotaHoras
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 480);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmFrotaHoras";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Planilha Fator Utilização - Vigente.";
            this.Load += new EventHandler(this.FrmFrotaHoras_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gboxDiaSemana.ResumeLayout(false);
            this.gboxDiaSemana.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
