/*
 * Lists the movement rows of a chosen type and date in dataGridView1 and edits one row at a time.
 * Entering a row loads it from the database into the text boxes, and fills dataGridView2 with the
 * same escala's earlier days. Gravar writes the edited fields back with a user and machine stamp,
 * recomputes the day's planilha totals, reloads the list and returns the cursor to the same row.
 * The lower box shows the day's planilha, and lets users with the matching profile flag toggle its
 * two conferido marks. The fields movimento and idPlanilha keep the row and sheet in hand between
 * events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// The movement rows of one type and date (one per schedule), edited before they are sent on,
    /// with the day's operating sheet and its "conferido" marks.
    /// </summary>
    public class FrmMovimento : Form
    {
        private Label label1;
        private ComboBox cmbTipo;
        private Label label2;
        private DateTimePicker txtData;
        private Button btnCarregar;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnId;
        private DataGridViewTextBoxColumn ColumnEscala;
        private DataGridViewTextBoxColumn ColumnHoraInicio;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnSubstituicao;
        private DataGridViewTextBoxColumn ColumnHodometroInicial;
        private DataGridViewTextBoxColumn ColumnHodometroFinal;
        private DataGridViewTextBoxColumn ColumnKms;
        private DataGridViewTextBoxColumn ColumnCatracaInicial;
        private DataGridViewTextBoxColumn ColumnCatracaFinal;
        private DataGridViewTextBoxColumn ColumnPassageiros;
        private DataGridViewTextBoxColumn ColumnBoletim;
        private DataGridViewTextBoxColumn ColumnKmsProgramados;
        private Label lblTotais;
        private GroupBox gboxMovimento;
        private Label label3;
        private TextBox txtEscala;
        private Label label4;
        private TextBox txtCarro;
        private CheckBox chkSubstituicao;
        private Label label5;
        private TextBox txtHoraInicio;
        private Label label6;
        private TextBox txtHodometroInicial;
        private Label label7;
        private TextBox txtHodometroFinal;
        private Label label8;
        private TextBox txtKms;
        private Label label9;
        private TextBox txtCatracaInicial;
        private Label label10;
        private TextBox txtCatracaFinal;
        private Label label11;
        private TextBox txtPassageiros;
        private Label label12;
        private TextBox txtBoletim;
        private Button btnBoletim;
        private Label label13;
        private TextBox txtObservacao;
        private Button btnGravar;
        private Label label14;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn ColumnDiaData;
        private DataGridViewTextBoxColumn ColumnDiaKms;
        private GroupBox gboxPlanilha;
        private Label lblPlanilha;
        private CheckBox chkConfereMovimento;
        private TextBox txtConfereMovimentoUsuario;
        private CheckBox chkConfereOperacional;
        private TextBox txtConfereOperacionalUsuario;

        /// <summary>
        /// The row loaded for editing. It is null until a row is entered and again after each
        /// carregarMovimento, and Gravar refuses while it is null or has id 0.
        /// </summary>
        private Movimento movimento = null;
        /// <summary>
        /// Id of the day's planilha, or 0 when none exists. The conferido checkboxes are enabled
        /// only when it is above 0.
        /// </summary>
        private int idPlanilha = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmMovimento()
        {
            InitializeComponent();
        }

        private void FrmMovimento_Load(object sender, EventArgs e)
        {
            Tipos tipos = new Tipos();
            if (Perfil.usuarioEmpresas == true)
            {
                // Users tied to companies get only their company's active types.
                cmbTipo.DataSource = tipos.listarAtivo(Perfil.usuarioEmpresasTipo);
            }
            else
            {
                cmbTipo.DataSource = tipos.listarTodosAtivos();
            }
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";

            Escalas esc = new Escalas();
            // The initial date comes from Escalas.dataAtual, not from the picker's default.
            txtData.Value = esc.dataAtual();

            if (Perfil.somenteConsultar == true)
            {
                // The conferido checkboxes are not touched here; carregarPlanilha keeps them
                // disabled in read-only mode.
                btnGravar.Enabled = false;
                btnBoletim.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A single clause for type and date, shared by the list, the totals and the planilha
        /// update at Gravar, so all three cover the same rows.
        /// </summary>
        private string condicaoDia()
        {
            return " where id_tipo = " + Convert.ToInt32(cmbTipo.SelectedValue) + " and data = '" + Validacoes.dataBD(txtData.Text) + "'";
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            carregarMovimento();
        }

        private void carregarMovimento()
        {
            int tipo = Convert.ToInt32(cmbTipo.SelectedValue);
            string condicao = condicaoDia();
            Movimento mov = new Movimento();

            // Clearing the row forces CellEnter to reload the row even when it lands on the same
            // id after a reload.
            movimento = null;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = mov.listarTable(" order by hora_inicio, escala", condicao);

            // The escala count uses its own date clause with tipo passed separately. The km and
            // passenger totals use condicao.
            lblTotais.Text = "Escalas: " + mov.verificarRegistrosDia(tipo, " and data = '" + Validacoes.dataBD(txtData.Text) + "'")
                + " - Kms: " + Validacoes.txtInt(mov.totalKms(condicao))
                + " - Passageiros: " + Validacoes.txtInt(mov.totalPassageiros(condicao));
            carregarPlanilha();
        }

        private void carregarPlanilha()
        {
            PlanilhaOperacional planilha = new PlanilhaOperacional();
            // carregar must return an object, with id 0 when no sheet exists, because its fields
            // are read without a null check.
            planilha = planilha.carregar(" where tipo = " + Convert.ToInt32(cmbTipo.SelectedValue) + " and data = '" + Validacoes.dataBD(txtData.Text) + "'");
            idPlanilha = planilha.id;

            lblPlanilha.Text = idPlanilha == 0 ? "Planilha Operacional do dia não localizada."
                : "Kms Programados: " + Validacoes.txtDouble(planilha.kms_programado, 2) + " - Kms Rodados: " + Validacoes.txtInt(planilha.kms_rodados) + " - Passageiros: " + Validacoes.txtInt(planilha.passageiros);
            chkConfereMovimento.Checked = planilha.confere_movimento == 1;
            chkConfereOperacional.Checked = planilha.confere_operacional == 1;
            txtConfereMovimentoUsuario.Text = planilha.confere_movimento_usuario;
            txtConfereOperacionalUsuario.Text = planilha.confere_operacional_usuario;
            // Each mark is editable only with a sheet, the matching profile flag and outside
            // read-only mode.
            chkConfereMovimento.Enabled = idPlanilha > 0 && Perfil.usuarioConfereMovimento && !Perfil.somenteConsultar;
            chkConfereOperacional.Enabled = idPlanilha > 0 && Perfil.usuarioConfereOperacional && !Perfil.somenteConsultar;
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // CellEnter fires for each cell entered. Cells[0] is the hidden id column, and an
            // unchanged id means the user only moved across the same row.
            int id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            if (movimento != null && movimento.id == id)
            {
                return;
            }
            Movimento mov = new Movimento();
            // The form shows the stored row, not the grid text.
            movimento = mov.carregar(id);

            txtEscala.Text = movimento.escala.Trim();
            txtCarro.Text = movimento.carro.Trim();
            chkSubstituicao.Checked = movimento.substituicao == 1;
            txtHoraInicio.Text = movimento.hora_inicio.Trim();
            txtHodometroInicial.Text = movimento.hodometro_inicial.ToString();
            txtHodometroFinal.Text = movimento.hodometro_final.ToString();
            txtKms.Text = movimento.kms.ToString();
            txtCatracaInicial.Text = movimento.catraca_inicial.ToString();
            txtCatracaFinal.Text = movimento.catraca_final.ToString();
            txtPassageiros.Text = movimento.passageiros.ToString();
            txtBoletim.Text = movimento.boletim.ToString();
            txtObservacao.Text = movimento.observacao;

            dataGridView2.AutoGenerateColumns = false;
            dataGridView2.DataSource = null;
            // The earlier days are listed by the row's date and id_escala.
            dataGridView2.DataSource = mov.listarDiasAnteriores(movimento.data, movimento.id_escala);
        }

        private void btnBoletim_Click(object sender, EventArgs e)
        {
            Movimento mov = new Movimento();
            // The number only goes into the box. It is stored when Gravar calls atualizarBoletim.
            txtBoletim.Text = mov.getBoletim().ToString();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (movimento == null || movimento.id == 0)
            {
                MessageBox.Show("Necessário selecionar ESCALA, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Sistema sistema = new Sistema();
            // Supplies the date and hour used in the maquina stamp, instead of the local clock.
            sistema = sistema.carregar();
            // escala is not copied back, because txtEscala is read-only.
            movimento.carro = txtCarro.Text.Trim();
            movimento.substituicao = chkSubstituicao.Checked ? 1 : 0;
            movimento.hora_inicio = txtHoraInicio.Text.Trim();
            movimento.hodometro_inicial = Validacoes.valorInt(txtHodometroInicial.Text);
            movimento.hodometro_final = Validacoes.valorInt(txtHodometroFinal.Text);
            // Kms and passageiros are stored as typed; they are not computed from the odometer or
            // turnstile readings.
            movimento.kms = Validacoes.valorInt(txtKms.Text);
            movimento.catraca_inicial = Validacoes.valorInt(txtCatracaInicial.Text);
            movimento.catraca_final = Validacoes.valorInt(txtCatracaFinal.Text);
            movimento.passageiros = Validacoes.valorInt(txtPassageiros.Text);
            movimento.boletim = Validacoes.valorInt(txtBoletim.Text);
            movimento.observacao = txtObservacao.Text;
            movimento.maquina = "EM: " + sistema.data.ToShortDateString() + " às " + sistema.hora + " - Usuário: " + Perfil.usuario + " - Computador: " + Environment.MachineName;

            // atualizarBoletim runs only after atualizarMovimento succeeds. On any failure the
            // planilha is left unchanged.
            if (!(movimento.atualizarMovimento(movimento) && movimento.atualizarBoletim(movimento.id, movimento.boletim)))
            {
                MessageBox.Show("ERRO! Movimento não atualizado, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The day's sheet follows the movement's totals.
            PlanilhaOperacional planilha = new PlanilhaOperacional();
            // The sheet is found by the movement's own id_tipo and the form date.
            planilha = planilha.carregar(" where tipo = " + movimento.id_tipo + " and data = '" + Validacoes.dataBD(txtData.Text) + "'");
            // With no sheet for the day, the new totals are not stored anywhere.
            if (planilha.id > 0)
            {
                string condicao = condicaoDia();
                planilha.kms_rodados = movimento.totalKms(condicao);
                planilha.passageiros = movimento.totalPassageiros(condicao);
                planilha.atualizarMovimento(planilha);
            }

            MessageBox.Show("OK! Movimento da escala " + movimento.escala.Trim() + " atualizado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The id is kept before carregarMovimento sets movimento to null.
            int id = movimento.id;
            carregarMovimento();
            foreach (DataGridViewRow linha in dataGridView1.Rows)
            {
                if (Convert.ToInt32(linha.Cells[0].Value) == id)
                {
                    // Column 1 is used because the hidden id column cannot be the current cell.
                    // Setting it raises CellEnter, which reloads the row because movimento is
                    // null.
                    dataGridView1.CurrentCell = linha.Cells[1];
                    break;
                }
            }
        }

        // The mark and its text ("MARCADO - user em now") are written together, as on FrmMovimentoPlanilha.
        private string marcarConferido(CheckBox chk, TextBox txtUsuario)
        {
            // DateTime.Now here is the local clock, unlike the Sistema time used in Gravar's
            // stamp. The same text is shown in the box and returned for storage.
            txtUsuario.Text = (chk.Checked ? "MARCADO - " : "DESMARCADO - ") + Perfil.usuario.Trim() + " em " + DateTime.Now;
            return txtUsuario.Text;
        }

        /// <summary>
        /// Handled on Click rather than CheckedChanged, so carregarPlanilha setting Checked writes
        /// nothing. By Click, Checked already holds the new state.
        /// </summary>
        private void chkConfereMovimento_Click(object sender, EventArgs e)
        {
            PlanilhaOperacional planilha = new PlanilhaOperacional();
            planilha.atualizarConfereMovimento(idPlanilha, chkConfereMovimento.Checked ? 1 : 0, marcarConferido(chkConfereMovimento, txtConfereMovimentoUsuario));
        }

        private void chkConfereOperacional_Click(object sender, EventArgs e)
        {
            PlanilhaOperacional planilha = new PlanilhaOperacional();
            planilha.atualizarConfereOperacional(idPlanilha, chkConfereOperacional.Checked ? 1 : 0, marcarConferido(chkConfereOperacional, txtConfereOperacionalUsuario));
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
        /// Builds one bound text column; for example, ("ColumnKms", "kms", "Kms", 55) binds the kms
        /// field under the header Kms, 55 wide.
        /// </summary>
        private DataGridViewTextBoxColumn coluna(string nome, string propriedade, string titulo, int largura)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = nome;
            c.DataPropertyName = propriedade;
            c.HeaderText = titulo;
            c.Width = largura;
            return c;
        }

        /// <summary>
        /// Puts the label 4 px lower than the box, which sits 95 px to the right in gboxMovimento.
        /// For example, label3 goes at (10, 26) and txtEscala at (105, 22), 80 wide.
        /// </summary>
        private void campo(Label label, string texto, TextBox txt, string nome, int x, int y, int largura)
        {
            label.AutoSize = true;
            label.Location = new Point(x, y + 4);
            label.Text = texto;
            txt.Location = new Point(x + 95, y);
            txt.Name = nome;
            txt.Size = new Size(largura, 21);
            gboxMovimento.Controls.Add(label);
            gboxMovimento.Controls.Add(txt);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. Both grids bind only their own columns,
        /// ColumnId is hidden, and the conferido checkboxes start disabled until carregarPlanilha
        /// enables them.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            cmbTipo = new ComboBox();
            label2 = new Label();
            txtData = new DateTimePicker();
            btnCarregar = new Button();
            dataGridView1 = new DataGridView();
            ColumnId = coluna("ColumnId", "id", "Id", 40);
            ColumnEscala = coluna("ColumnEscala", "escala", "Escala", 70);
            ColumnHoraInicio = coluna("ColumnHoraInicio", "hora_inicio", "Início", 55);
            ColumnCarro = coluna("ColumnCarro", "carro", "Carro", 60);
            ColumnSubstituicao = coluna("ColumnSubstituicao", "substituicao", "Subst.", 50);
            ColumnHodometroInicial = coluna("ColumnHodometroInicial", "hodometro_inicial", "Hod. Inicial", 80);
            ColumnHodometroFinal = coluna("ColumnHodometroFinal", "hodometro_final", "Hod. Final", 80);
            ColumnKms = coluna("ColumnKms", "kms", "Kms", 55);
            ColumnCatracaInicial = coluna("ColumnCatracaInicial", "catraca_inicial", "Cat. Inicial", 80);
            ColumnCatracaFinal = coluna("ColumnCatracaFinal", "catraca_final", "Cat. Final", 80);
            ColumnPassageiros = coluna("ColumnPassageiros", "passageiros", "Passageiros", 80);
            ColumnBoletim = coluna("ColumnBoletim", "boletim", "Boletim", 60);
            ColumnKmsProgramados = coluna("ColumnKmsProgramados", "kms_programados", "Kms Prog.", 70);
            lblTotais = new Label();
            gboxMovimento = new GroupBox();
            label3 = new Label();
            txtEscala = new TextBox();
            label4 = new Label();
            txtCarro = new TextBox();
            chkSubstituicao = new CheckBox();
            label5 = new Label();
            txtHoraInicio = new TextBox();
            label6 = new Label();
            txtHodometroInicial = new TextBox();
            label7 = new Label();
            txtHodometroFinal = new TextBox();
            label8 = new Label();
            txtKms = new TextBox();
            label9 = new Label();
            txtCatracaInicial = new TextBox();
            label10 = new Label();
            txtCatracaFinal = new TextBox();
            label11 = new Label();
            txtPassageiros = new TextBox();
            label12 = new Label();
            txtBoletim = new TextBox();
            btnBoletim = new Button();
            label13 = new Label();
            txtObservacao = new TextBox();
            btnGravar = new Button();
            label14 = new Label();
            dataGridView2 = new DataGridView();
            ColumnDiaData = coluna("ColumnDiaData", "data", "Data", 90);
            ColumnDiaKms = coluna("ColumnDiaKms", "kms", "Kms", 60);
            gboxPlanilha = new GroupBox();
            lblPlanilha = new Label();
            chkConfereMovimento = new CheckBox();
            txtConfereMovimentoUsuario = new TextBox();
            chkConfereOperacional = new CheckBox();
            txtConfereOperacionalUsuario = new TextBox();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            gboxMovimento.SuspendLayout();
            gboxPlanilha.SuspendLayout();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(12, 18);
            label1.Text = "Tipo:";
            cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipo.Location = new Point(50, 14);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new Size(220, 23);
            label2.AutoSize = true;
            label2.Location = new Point(285, 18);
            label2.Text = "Data:";
            txtData.Format = DateTimePickerFormat.Short;
            txtData.Location = new Point(325, 14);
            txtData.Name = "txtData";
            txtData.Size = new Size(105, 21);
            btnCarregar.Location = new Point(445, 11);
            btnCarregar.Name = "btnCarregar";
            btnCarregar.Size = new Size(150, 28);
            btnCarregar.Text = "Carregar Movimento";
            btnCarregar.Click += new EventHandler(btnCarregar_Click);

            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { ColumnId, ColumnEscala, ColumnHoraInicio, ColumnCarro, ColumnSubstituicao, ColumnHodometroInicial, ColumnHodometroFinal, ColumnKms, ColumnCatracaInicial, ColumnCatracaFinal, ColumnPassageiros, ColumnBoletim, ColumnKmsProgramados });
            ColumnId.Visible = false;
            dataGridView1.Location = new Point(12, 48);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(900, 360);
            dataGridView1.CellEnter += new DataGridViewCellEventHandler(dataGridView1_CellEnter);
            lblTotais.Location = new Point(12, 414);
            lblTotais.Name = "lblTotais";
            lblTotais.Size = new Size(900, 20);

            gboxMovimento.Location = new Point(12, 438);
            gboxMovimento.Size = new Size(900, 150);
            gboxMovimento.Text = "Movimento da escala.";
            campo(label3, "Escala:", txtEscala, "txtEscala", 10, 22, 80);
            txtEscala.ReadOnly = true;
            campo(label4, "Carro:", txtCarro, "txtCarro", 220, 22, 80);
            txtCarro.MaxLength = 20;
            chkSubstituicao.Location = new Point(410, 22);
            chkSubstituicao.Name = "chkSubstituicao";
            chkSubstituicao.Size = new Size(110, 22);
            chkSubstituicao.Text = "Substituição";
            gboxMovimento.Controls.Add(chkSubstituicao);
            campo(label5, "Hora Início:", txtHoraInicio, "txtHoraInicio", 540, 22, 60);
            txtHoraInicio.MaxLength = 10;
            campo(label6, "Hod. Inicial:", txtHodometroInicial, "txtHodometroInicial", 10, 52, 80);
            campo(label7, "Hod. Final:", txtHodometroFinal, "txtHodometroFinal", 220, 52, 80);
            campo(label8, "Kms:", txtKms, "txtKms", 430, 52, 60);
            campo(label9, "Cat. Inicial:", txtCatracaInicial, "txtCatracaInicial", 10, 82, 80);
            campo(label10, "Cat. Final:", txtCatracaFinal, "txtCatracaFinal", 220, 82, 80);
            campo(label11, "Passageiros:", txtPassageiros, "txtPassageiros", 430, 82, 60);
            campo(label12, "Boletim:", txtBoletim, "txtBoletim", 620, 82, 60);
            btnBoletim.Location = new Point(785, 79);
            btnBoletim.Name = "btnBoletim";
            btnBoletim.Size = new Size(100, 27);
            btnBoletim.Text = "Novo Boletim";
            btnBoletim.Click += new EventHandler(btnBoletim_Click);
            gboxMovimento.Controls.Add(btnBoletim);
            campo(label13, "Observação:", txtObservacao, "txtObservacao", 10, 114, 570);
            btnGravar.Location = new Point(735, 111);
            btnGravar.Name = "btnGravar";
            btnGravar.Size = new Size(150, 28);
            btnGravar.Text = "Gravar Movimento";
            btnGravar.Click += new EventHandler(btnGravar_Click);
            gboxMovimento.Controls.Add(btnGravar);

            label14.Font = new Font("Arial", 9F, FontStyle.Bold);
            label14.Location = new Point(925, 48);
            label14.Size = new Size(180, 18);
            label14.Text = "Últimos dias da escala.";
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.AllowUserToDeleteRows = false;
            dataGridView2.AutoGenerateColumns = false;
            dataGridView2.BackgroundColor = Color.White;
            dataGridView2.Columns.AddRange(new DataGridViewColumn[] { ColumnDiaData, ColumnDiaKms });
            ColumnDiaData.DefaultCellStyle.Format = "d";
            dataGridView2.Location = new Point(925, 68);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.ReadOnly = true;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.Size = new Size(180, 160);

            gboxPlanilha.Controls.Add(lblPlanilha);
            gboxPlanilha.Controls.Add(chkConfereMovimento);
            gboxPlanilha.Controls.Add(txtConfereMovimentoUsuario);
            gboxPlanilha.Controls.Add(chkConfereOperacional);
            gboxPlanilha.Controls.Add(txtConfereOperacionalUsuario);
            gboxPlanilha.Location = new Point(12, 594);
            gboxPlanilha.Size = new Size(900, 105);
            gboxPlanilha.Text = "Planilha Operacional do dia.";
            lblPlanilha.Location = new Point(10, 20);
            lblPlanilha.Name = "lblPlanilha";
            lblPlanilha.Size = new Size(880, 18);
            chkConfereMovimento.Enabled = false;
            chkConfereMovimento.Location = new Point(10, 44);
            chkConfereMovimento.Name = "chkConfereMovimento";
            chkConfereMovimento.Size = new Size(200, 22);
            chkConfereMovimento.Text = "Movimento conferido.";
            chkConfereMovimento.Click += new EventHandler(chkConfereMovimento_Click);
            txtConfereMovimentoUsuario.Location = new Point(215, 44);
            txtConfereMovimentoUsuario.Name = "txtConfereMovimentoUsuario";
            txtConfereMovimentoUsuario.ReadOnly = true;
            txtConfereMovimentoUsuario.Size = new Size(400, 21);
            chkConfereOperacional.Enabled = false;
            chkConfereOperacional.Location = new Point(10, 72);
            chkConfereOperacional.Name = "chkConfereOperacional";
            chkConfereOperacional.Size = new Size(200, 22);
            chkConfereOperacional.Text = "Operacional conferido.";
            chkConfereOperacional.Click += new EventHandler(chkConfereOperacional_Click);
            txtConfereOperacionalUsuario.Location = new Point(215, 72);
            txtConfereOperacionalUsuario.Name = "txtConfereOperacionalUsuario";
            txtConfereOperacionalUsuario.ReadOnly = true;
            txtConfereOperacionalUsuario.Size = new Size(400, 21);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(1118, 710);
            Controls.Add(label1);
            Controls.Add(cmbTipo);
            Controls.Add(label2);
            Controls.Add(txtData);
            Controls.Add(btnCarregar);
            Controls.Add(dataGridView1);
            Controls.Add(lblTotais);
            Controls.Add(gboxMovimento);
            Controls.Add(label14);
            Controls.Add(dataGridView2);
            Controls.Add(gboxPlanilha);
            Font = new Font("Arial", 9F);
            ForeColor = Color.FromArgb(0, 64, 128);
            MaximizeBox = false;
            Name = "FrmMovimento";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Movimento Operacional - Manutenção de Dados.";
            Load += new EventHandler(FrmMovimento_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            gboxMovimento.ResumeLayout(false);
            gboxMovimento.PerformLayout();
            gboxPlanilha.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
