/*
 * A Windows Forms screen that lists simulated operating days and creates new ones. On load it
 * fills the type combo box, then the grid. The create button checks that a day group and an
 * observation are set and asks for confirmation before calling gerarDia. gerarDia rejects a date,
 * type and day code that already exist, saves the day header, then copies each matching scheduled
 * trip into its own Simulados record while a progress panel shows the count. Selecting a grid row
 * shows that day's observation and creator stamp, and double-clicking a row opens FrmSimulados for
 * that day.
 */
#pragma warning disable CS1591, CS0168

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmSimuladosDias : Form
    {
        private GroupBox groupBox2;
        private GroupBox gboxTipo;
        private ComboBox cmbTipo;
        private DateTimePicker txtData;
        private Label label1;
        private GroupBox gboxDiaSemana;
        private RadioButton rbtDia8;
        private RadioButton rbtDia7;
        private RadioButton rbtDia2;
        private Button btnNovo;
        private DataGridView dataGridView1;
        private Label label2;
        private TextBox txtObservacaoEdit;
        private Label label3;
        private Label label4;
        private TextBox txtMaquina;
        private TextBox txtObservacao;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Panel panel1;
        private Label lblMsg2;
        private Label lblMsg1;
        private PictureBox pictureBox1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnData;
        private DataGridViewTextBoxColumn ColumnTipoDesc;
        private DataGridViewTextBoxColumn ColumnDiaDesc;
        private DataGridViewTextBoxColumn ColumnTipo;
        private DataGridViewTextBoxColumn ColumnDia;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private IContainer components = null;

        public FrmSimuladosDias()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo box is filled before the grid, so a type is selected by the time the user can
        /// press the create button.
        /// </summary>
        private void FrmSimuladosDias_Load(object sender, EventArgs e)
        {
            listarTipos();
            atualizarGrid();
        }

        private void listarTipos()
        {
            Tipos tipos = new Tipos();
            if (Perfil.usuarioEmpresas)
            {
                cmbTipo.DataSource = tipos.listar();
            }
            else
            {
                cmbTipo.DataSource = tipos.listar();
            }
            // gerarDia reads SelectedValue as the "id" member through Convert.ToInt32, so the list
            // items must expose an integer-convertible id.
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
        }

        private void atualizarGrid()
        {
            // listarTable receives an ordering with the newest date first and an empty filter, so
            // every simulated day is listed.
            string ordem = " order by s.data desc";
            string filtro = "";
            SimuladosDias simuladosDias = new SimuladosDias();
            // With auto-generation off, only the six designer columns appear, each bound to a
            // source field by its DataPropertyName.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Enabled = true;
            // The binding is dropped before Rows.Clear, because DataGridView throws when rows of a
            // data-bound grid are cleared.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = simuladosDias.listarTable(ordem, filtro);
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // The radios share gboxDiaSemana, so at most one of them is checked. The description
            // is used only in the confirmation text.
            string diaDescricao = "";
            if (rbtDia2.Checked)
            {
                diaDescricao = "Segunda à Sexta-Feira";
            }
            if (rbtDia7.Checked)
            {
                diaDescricao = "Sabados";
            }
            if (rbtDia8.Checked)
            {
                diaDescricao = "Domingos e Feriados";
            }
            if (!rbtDia2.Checked && !rbtDia7.Checked && !rbtDia8.Checked)
            {
                MessageBox.Show("Necessário selecionar dia operacional.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (string.IsNullOrWhiteSpace(txtObservacaoEdit.Text))
            {
                MessageBox.Show("Necessário especificar OBSERVAÇÃO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (DialogResult.Yes == MessageBox.Show("Confirma criação do DIA SIMULADO: " + txtData.Text.ToUpper() + " com horários de " + diaDescricao + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // No is the default button (Button2), so pressing Enter on the prompt does not
                // create the day.
                gerarDia();
            }
        }

        public void gerarDia()
        {
            Sistema sistema = new Sistema();
            sistema = sistema.carregar();
            SimuladosDias simuladoDia = new SimuladosDias();
            simuladoDia.id_tipo = Convert.ToInt32(cmbTipo.SelectedValue);
            simuladoDia.data = DateTime.Parse(txtData.Text);
            // The stamp combines the date and time returned by Sistema.carregar with the user and
            // the machine name. It is later shown read-only in txtMaquina.
            simuladoDia.maquina = "EM: " + sistema.data.ToShortDateString() + " às " + sistema.hora + " - Usuário: " + Perfil.usuario + " - Computador: " + Environment.MachineName.ToString();
            simuladoDia.observacao = txtObservacaoEdit.Text;
            // Day codes 2, 7 and 8 match the weekday, Saturday and Sunday/holiday radios.
            // btnNovo_Click makes sure one of them is checked before this runs.
            if (rbtDia2.Checked)
            {
                simuladoDia.dia = 2;
            }
            if (rbtDia7.Checked)
            {
                simuladoDia.dia = 7;
            }
            if (rbtDia8.Checked)
            {
                simuladoDia.dia = 8;
            }
            // The duplicate check uses date, type and day code together, so the same date may
            // exist again for another type or day code.
            if (simuladoDia.verificarDia(simuladoDia.data, simuladoDia.id_tipo, simuladoDia.dia))
            {
                MessageBox.Show("Tipo, Data, Dia já existente, necessário outra data.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (simuladoDia.incluir(simuladoDia))
            {
                // The loop runs on the UI thread without pumping messages, so Refresh forces the
                // panel and label to repaint on each step.
                panel1.Visible = true;
                this.Refresh();
                EscalasViagens escalasViagens = new EscalasViagens();
                List<EscalasViagens> viagens = new List<EscalasViagens>();
                // The numeric dia and id_tipo are written directly into the filter text. Trips
                // whose departure time is not after '00:00' are left out.
                string filtro = " where c.dia = " + simuladoDia.dia + " and c.id_tipo = " + simuladoDia.id_tipo + " and e.hora_saida>'00:00'";
                string ordem = " order by e.hora_saida";
                viagens = escalasViagens.listar(filtro, ordem);
                // total is a double so that lidos / total gives a fraction. For example, 3 of 8
                // gives 37.50. With no trips the loop never runs, so nothing is divided by zero.
                double total = viagens.Count();
                double lidos = 0d;
                double percentual = 0d;
                foreach (EscalasViagens viagem in viagens)
                {
                    Simulados simulado = new Simulados();
                    simulado.id_tipo = viagem.wid_tipo;
                    simulado.id_viagem = viagem.id;
                    simulado.dia = simuladoDia.dia;
                    simulado.data = DateTime.Parse(txtData.Text);
                    simulado.escala = viagem.wescala;
                    simulado.linha = viagem.witinerario;
                    simulado.complemento = viagem.wcomplemento;
                    simulado.local_saida = viagem.wlocal_saida;
                    simulado.motorista = viagem.motorista;
                    // The driver type is always stored blank. Only the driver name and id come
                    // from the trip.
                    simulado.motorista_tipo = "";
                    simulado.motorista_id = viagem.id_motorista;
                    simulado.carro = viagem.carro;
                    simulado.carro_tipo = viagem.carro_categoria;
                    simulado.hora_saida = viagem.hora_saida;
                    simulado.hora_chegada = viagem.hora_volta;
                    simulado.hora_acerto = viagem.hora_acerto;
                    simulado.excluir_viagem = viagem.excluirViagem;
                    simulado.ocioso = viagem.ocioso;
                    simulado.escala_inicio = viagem.hora_escala;
                    simulado.kms = viagem.wkms_total;
                    simulado.incluir(simulado);
                    lidos++;
                    percentual = lidos / total * 100d;
                    // The format "####0.00" shows at least one integer digit and two decimals, so
                    // 100 becomes 100.00.
                    lblMsg2.Text = "VIAGENS CADASTRADAS > Lendo " + lidos.ToString() + " de " + total.ToString() + " viagens - " + percentual.ToString("####0.00") + "%";
                    this.Refresh();
                }
                MessageBox.Show("OK! Dia Simulado criado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                panel1.Visible = false;
                // The grid is reloaded and the radios and observation are cleared, so the next
                // creation needs a fresh choice. The date and type stay as they were.
                atualizarGrid();
                rbtDia2.Checked = false;
                rbtDia7.Checked = false;
                rbtDia8.Checked = false;
                txtObservacaoEdit.Text = "";
            }
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 0 is the hidden ColumnID. The full record is loaded by that id to fill the two
            // read-only boxes.
            int id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            SimuladosDias simuladoDia = new SimuladosDias();
            simuladoDia = simuladoDia.carregar(id);
            txtObservacao.Text = simuladoDia.observacao;
            txtMaquina.Text = simuladoDia.maquina;
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // These indexes follow the grid column order: 1 date, 2 type text, 3 day text, 4
            // id_tipo, 5 dia.
            string data = dataGridView1.CurrentRow.Cells[1].Value.ToString();
            string tipoDescricao = dataGridView1.CurrentRow.Cells[2].Value.ToString();
            string diaDescricao = dataGridView1.CurrentRow.Cells[3].Value.ToString();
            int idTipo = int.Parse(dataGridView1.CurrentRow.Cells[4].Value.ToString());
            int dia = int.Parse(dataGridView1.CurrentRow.Cells[5].Value.ToString());
            FrmSimulados frm = new FrmSimulados(idTipo, data, dia, tipoDescricao, diaDescricao);
            // The dialog is modal, so this form waits until FrmSimulados closes.
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and attaches the Click, CellEnter, DoubleClick and Load
        /// handlers. The grid gets ColumnID, ColumnData, ColumnTipoDesc, ColumnDiaDesc, ColumnTipo
        /// and ColumnDia in that order. ID, id_tipo and dia are hidden, but their cells can still
        /// be read by index. The progress panel starts hidden and is shown only while gerarDia
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloLinhas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloData2 = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloData = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSimuladosDias));
            this.groupBox2 = new GroupBox();
            this.txtObservacaoEdit = new TextBox();
            this.gboxTipo = new GroupBox();
            this.cmbTipo = new ComboBox();
            this.txtData = new DateTimePicker();
            this.label1 = new Label();
            this.gboxDiaSemana = new GroupBox();
            this.rbtDia8 = new RadioButton();
            this.rbtDia7 = new RadioButton();
            this.rbtDia2 = new RadioButton();
            this.btnNovo = new Button();
            this.label2 = new Label();
            this.dataGridView1 = new DataGridView();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtMaquina = new TextBox();
            this.txtObservacao = new TextBox();
            this.panel1 = new Panel();
            this.lblMsg2 = new Label();
            this.lblMsg1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnData = new DataGridViewTextBoxColumn();
            this.ColumnTipoDesc = new DataGridViewTextBoxColumn();
            this.ColumnDiaDesc = new DataGridViewTextBoxColumn();
            this.ColumnTipo = new DataGridViewTextBoxColumn();
            this.ColumnDia = new DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            this.gboxTipo.SuspendLayout();
            this.gboxDiaSemana.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtObservacaoEdit);
            this.groupBox2.Controls.Add(this.gboxTipo);
            this.groupBox2.Controls.Add(this.gboxDiaSemana);
            this.groupBox2.Controls.Add(this.btnNovo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Font = new Font("Georgia", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = Color.Maroon;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(947, 114);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Simulação de Escalas de Viagens.";
            // 
            // txtObservacaoEdit
            // 
            this.txtObservacaoEdit.BackColor = Color.White;
            this.txtObservacaoEdit.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtObservacaoEdit.Location = new Point(467, 36);
            this.txtObservacaoEdit.Multiline = true;
            this.txtObservacaoEdit.Name = "txtObservacaoEdit";
            this.txtObservacaoEdit.Size = new Size(381, 71);
            this.txtObservacaoEdit.TabIndex = 69;
            // 
            // gboxTipo
            // 
            this.gboxTipo.Controls.Add(this.cmbTipo);
            this.gboxTipo.Controls.Add(this.txtData);
            this.gboxTipo.Controls.Add(this.label1);
            this.gboxTipo.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gboxTipo.ForeColor = Color.FromArgb(0, 64, 128);
            this.gboxTipo.Location = new Point(6, 29);
            this.gboxTipo.Name = "gboxTipo";
            this.gboxTipo.Size = new Size(253, 78);
            this.gboxTipo.TabIndex = 0;
            this.gboxTipo.TabStop = false;
            this.gboxTipo.Text = "Selecionar tipo dos horários.";
            // 
            // cmbTipo
            // 
            this.cmbTipo.Cursor = Cursors.Hand;
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTipo.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipo.ForeColor = Color.FromArgb(0, 64, 128);
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Location = new Point(6, 18);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new Size(230, 23);
            this.cmbTipo.TabIndex = 0;
            // 
            // txtData
            // 
            this.txtData.CalendarForeColor = Color.FromArgb(192, 0, 0);
            this.txtData.CalendarMonthBackground = Color.Gainsboro;
            this.txtData.CalendarTitleForeColor = Color.FromArgb(192, 0, 0);
            this.txtData.Cursor = Cursors.Hand;
            this.txtData.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtData.Format = DateTimePickerFormat.Short;
            this.txtData.Location = new Point(112, 52);
            this.txtData.Name = "txtData";
            this.txtData.Size = new Size(99, 21);
            this.txtData.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(0, 64, 128);
            this.label1.Location = new Point(6, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(106, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Data Operacional:";
            // 
            // gboxDiaSemana
            // 
            this.gboxDiaSemana.Controls.Add(this.rbtDia8);
            this.gboxDiaSemana.Controls.Add(this.rbtDia7);
            this.gboxDiaSemana.Controls.Add(this.rbtDia2);
            this.gboxDiaSemana.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gboxDiaSemana.ForeColor = Color.FromArgb(0, 64, 128);
            this.gboxDiaSemana.Location = new Point(265, 28);
            this.gboxDiaSemana.Name = "gboxDiaSemana";
            this.gboxDiaSemana.Size = new Size(196, 79);
            this.gboxDiaSemana.TabIndex = 1;
            this.gboxDiaSemana.TabStop = false;
            this.gboxDiaSemana.Text = "Escalas com horários de.";
            // 
            // rbtDia8
            // 
            this.rbtDia8.AutoSize = true;
            this.rbtDia8.Cursor = Cursors.Hand;
            this.rbtDia8.Location = new Point(8, 55);
            this.rbtDia8.Name = "rbtDia8";
            this.rbtDia8.Size = new Size(148, 19);
            this.rbtDia8.TabIndex = 2;
            this.rbtDia8.TabStop = true;
            this.rbtDia8.Text = "Domingos e Feriados.";
            this.rbtDia8.UseVisualStyleBackColor = true;
            // 
            // rbtDia7
            // 
            this.rbtDia7.AutoSize = true;
            this.rbtDia7.Cursor = Cursors.Hand;
            this.rbtDia7.Location = new Point(8, 35);
            this.rbtDia7.Name = "rbtDia7";
            this.rbtDia7.Size = new Size(78, 19);
            this.rbtDia7.TabIndex = 1;
            this.rbtDia7.TabStop = true;
            this.rbtDia7.Text = "Sábados.";
            this.rbtDia7.UseVisualStyleBackColor = true;
            // 
            // rbtDia2
            // 
            this.rbtDia2.AutoSize = true;
            this.rbtDia2.Cursor = Cursors.Hand;
            this.rbtDia2.Location = new Point(8, 15);
            this.rbtDia2.Name = "rbtDia2";
            this.rbtDia2.Size = new Size(152, 19);
            this.rbtDia2.TabIndex = 0;
            this.rbtDia2.TabStop = true;
            this.rbtDia2.Text = "Segunda à Sexta Feira.";
            this.rbtDia2.UseVisualStyleBackColor = true;
            // 
            // btnNovo
            // 
            this.btnNovo.Cursor = Cursors.Hand;
            this.btnNovo.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNovo.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnNovo.Image = Trafego.Properties.Resources.doc_add;
            this.btnNovo.Location = new Point(854, 36);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new Size(81, 72);
            this.btnNovo.TabIndex = 3;
            this.btnNovo.Text = "Criar Dia Simulado";
            this.btnNovo.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(0, 64, 128);
            this.label2.Location = new Point(466, 21);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 15);
            this.label2.TabIndex = 70;
            this.label2.Text = "Observações.";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnData,
            this.ColumnTipoDesc,
            this.ColumnDiaDesc,
            this.ColumnTipo,
            this.ColumnDia});
            this.dataGridView1.Cursor = Cursors.Hand;
            this.dataGridView1.Dock = DockStyle.Left;
            this.dataGridView1.Location = new Point(0, 114);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            estiloLinhas.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowsDefaultCellStyle = estiloLinhas;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(461, 301);
            this.dataGridView1.TabIndex = 66;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.DoubleClick += new EventHandler(this.dataGridView1_DoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(0, 64, 128);
            this.label3.Location = new Point(468, 226);
            this.label3.Name = "label3";
            this.label3.Size = new Size(110, 15);
            this.label3.TabIndex = 73;
            this.label3.Text = "Máquina / Usuário.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.FromArgb(0, 64, 128);
            this.label4.Location = new Point(468, 117);
            this.label4.Name = "label4";
            this.label4.Size = new Size(83, 15);
            this.label4.TabIndex = 72;
            this.label4.Text = "Observações.";
            // 
            // txtMaquina
            // 
            this.txtMaquina.BackColor = SystemColors.ControlLight;
            this.txtMaquina.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMaquina.Location = new Point(471, 241);
            this.txtMaquina.Multiline = true;
            this.txtMaquina.Name = "txtMaquina";
            this.txtMaquina.ReadOnly = true;
            this.txtMaquina.Size = new Size(464, 58);
            this.txtMaquina.TabIndex = 71;
            // 
            // txtObservacao
            // 
            this.txtObservacao.BackColor = SystemColors.ControlLight;
            this.txtObservacao.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtObservacao.Location = new Point(469, 132);
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.ReadOnly = true;
            this.txtObservacao.Size = new Size(466, 86);
            this.txtObservacao.TabIndex = 70;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblMsg2);
            this.panel1.Controls.Add(this.lblMsg1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new Point(160, 152);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(626, 89);
            this.panel1.TabIndex = 74;
            this.panel1.Visible = false;
            // 
            // lblMsg2
            // 
            this.lblMsg2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg2.ForeColor = Color.FromArgb(0, 64, 128);
            this.lblMsg2.Location = new Point(5, 31);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new Size(614, 15);
            this.lblMsg2.TabIndex = 2;
            this.lblMsg2.Text = "CARREGANDO ESCALAS, Aguarde...";
            this.lblMsg2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMsg1
            // 
            this.lblMsg1.AutoSize = true;
            this.lblMsg1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg1.ForeColor = Color.FromArgb(0, 64, 128);
            this.lblMsg1.Location = new Point(215, 9);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new Size(195, 15);
            this.lblMsg1.TabIndex = 1;
            this.lblMsg1.Text = "Aguarde a gravação das viagens.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Trafego.Properties.Resources.Gif_Carregando_030_Baixe_Renders;
            this.pictureBox1.Location = new Point(218, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(189, 44);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "data_operacional";
            estiloData2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloData2.Format = "d";
            estiloData2.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = estiloData2;
            this.dataGridViewTextBoxColumn2.HeaderText = "Data";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 90;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "tipo";
            this.dataGridViewTextBoxColumn3.HeaderText = "Tipo";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "dia";
            this.dataGridViewTextBoxColumn4.HeaderText = "Dia";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 120;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "id_tipo";
            this.dataGridViewTextBoxColumn5.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "dia";
            this.dataGridViewTextBoxColumn6.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // ColumnID
            // 
            this.ColumnID.DataPropertyName = "id";
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Visible = false;
            // 
            // ColumnData
            // 
            this.ColumnData.DataPropertyName = "data";
            estiloData.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloData.Format = "d";
            estiloData.NullValue = null;
            this.ColumnData.DefaultCellStyle = estiloData;
            this.ColumnData.HeaderText = "Data";
            this.ColumnData.Name = "ColumnData";
            this.ColumnData.ReadOnly = true;
            this.ColumnData.Width = 90;
            // 
            // ColumnTipoDesc
            // 
            this.ColumnTipoDesc.DataPropertyName = "tipo";
            this.ColumnTipoDesc.HeaderText = "Tipo";
            this.ColumnTipoDesc.Name = "ColumnTipoDesc";
            this.ColumnTipoDesc.ReadOnly = true;
            this.ColumnTipoDesc.Width = 160;
            // 
            // ColumnDiaDesc
            // 
            this.ColumnDiaDesc.DataPropertyName = "dia_extenso";
            this.ColumnDiaDesc.HeaderText = "Dia";
            this.ColumnDiaDesc.Name = "ColumnDiaDesc";
            this.ColumnDiaDesc.ReadOnly = true;
            this.ColumnDiaDesc.Width = 150;
            // 
            // ColumnTipo
            // 
            this.ColumnTipo.DataPropertyName = "id_tipo";
            this.ColumnTipo.HeaderText = "Column1";
            this.ColumnTipo.Name = "ColumnTipo";
            this.ColumnTipo.ReadOnly = true;
            this.ColumnTipo.Visible = false;
            // 
            // ColumnDia
            // 
            this.ColumnDia.DataPropertyName = "dia";
            this.ColumnDia.HeaderText = "Column1";
            this.ColumnDia.Name = "ColumnDia";
            this.ColumnDia.ReadOnly = true;
            this.ColumnDia.Visible = false;
            // 
            // FrmSimuladosDias
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(947, 415);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMaquina);
            this.Controls.Add(this.txtObservacao);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSimuladosDias";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Simular Escalas de Viagens.";
            this.Load += new EventHandler(this.FrmSimuladosDias_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gboxTipo.ResumeLayout(false);
            this.gboxTipo.PerformLayout();
            this.gboxDiaSemana.ResumeLayout(false);
            this.gboxDiaSemana.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
