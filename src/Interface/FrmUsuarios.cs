/*
 * Edits application users and their permission flags. A grid on the left lists the users, entering
 * a row loads one into the data and permission boxes on the right, and Gravar writes them back
 * through Usuarios.incluir or atualizar. The public constructor gives the full editor, limited to
 * one company's users when idEmpresa is above 0. The protected constructor with somenteEmpresa
 * true hides pnlInternos, locks the company inputs and saves every user under idEmpresa. The field
 * id is set only through preencher, and the inputs start disabled until Novo or a grid row enables
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmUsuarios : Form
    {
        private GroupBox groupBox1;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnCancelar;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnNome;
        private DataGridViewTextBoxColumn ColumnSetor;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private DataGridViewImageColumn ColumnDelete;
        private GroupBox gboxDados;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtNome;
        private TextBox txtSenha;
        private TextBox txtSetor;
        private CheckBox chkEmpresas;
        private ComboBox cmbEmpresa;
        private GroupBox gboxPermissoes;
        private CheckBox chkFiscal;
        private CheckBox chkOcorrencias;
        private CheckBox chkWebOperadora;
        private CheckBox chkWebControlador;
        private Panel pnlInternos;
        private CheckBox chkGerente;
        private CheckBox chkUsuarios;
        private CheckBox chkConexaoBD;
        private CheckBox chkMovimento;
        private CheckBox chkFiscalGerente;
        private CheckBox chkControladorCentral;
        private CheckBox chkControladorVila;
        private CheckBox chkConfereMovimento;
        private CheckBox chkConfereOperacional;
        private CheckBox chkConfereFinanceiro;
        private CheckBox chkWebTriar1;
        private CheckBox chkWebTriar2;
        private CheckBox chkWebTriar3;
        private IContainer components = null;
        // Company filter (0: all users).
        private int idEmpresa;
        // FrmUsuariosEmpresas: only the users of idEmpresa, and only the rights above pnlInternos.
        private bool somenteEmpresa;
        // Row being edited (0: new user).
        private int id;

        /// <summary>
        /// idEmpresa is first read in FrmUsuarios_Load, so storing it after InitializeComponent is
        /// enough.
        /// </summary>
        public FrmUsuarios(int idEmpresa)
        {
            InitializeComponent();
            this.idEmpresa = idEmpresa;
        }

        /// <summary>
        /// Chains to the public constructor, so InitializeComponent and idEmpresa are done before
        /// somenteEmpresa is set, and both values are in place before Load runs.
        /// </summary>
        protected FrmUsuarios(int idEmpresa, bool somenteEmpresa) : this(idEmpresa)
        {
            this.somenteEmpresa = somenteEmpresa;
        }

        /// <summary>
        /// The mode check comes first, so company mode without a company closes before any data
        /// loads. The combo is filled before limpar, because preencher selects idEmpresa by value
        /// and needs the list bound.
        /// </summary>
        private void FrmUsuarios_Load(object sender, EventArgs e)
        {
            if (somenteEmpresa)
            {
                if (idEmpresa == 0)
                {
                    MessageBox.Show("Necessário identificar Empresa/Usuário.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                    return;
                }
                // Hiding the panel hides its thirteen rights. In this mode btnGravar_Click also
                // overrides the company check box and combo with idEmpresa.
                pnlInternos.Visible = false;
                chkEmpresas.Enabled = false;
                cmbEmpresa.Enabled = false;
            }
            cmbEmpresa.DataSource = new Empresas().listar("");
            cmbEmpresa.DisplayMember = "nome";
            cmbEmpresa.ValueMember = "id";
            atualizarGrid();
            limpar();
            habilitar(false);
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void atualizarGrid()
        {
            // Example: idEmpresa 5 gives " where a.empresas_tipo = 5"; idEmpresa 0 or less adds no
            // where clause.
            string condicao = idEmpresa > 0 ? " where a.empresas_tipo = " + idEmpresa : "";
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = new Usuarios().listar(condicao);
            // No row is current, so a click on any row loads it.
            dataGridView1.CurrentCell = null;
        }

        /// <summary>
        /// Toggles both input boxes and the Gravar and Cancelar buttons together; Novo and the grid
        /// are left as they are.
        /// </summary>
        private void habilitar(bool sim)
        {
            gboxDados.Enabled = sim;
            gboxPermissoes.Enabled = sim;
            btnGravar.Enabled = sim;
            btnCancelar.Enabled = sim;
        }

        /// <summary>
        /// Fields not set here keep the values of a new Usuarios, including id and every permission
        /// flag. In company mode chkEmpresas starts checked and the combo preselects idEmpresa.
        /// </summary>
        private void limpar()
        {
            preencher(new Usuarios { nome = "", senha = "", setor = "", empresas = somenteEmpresa ? 1 : 0, empresas_tipo = idEmpresa });
        }

        /// <summary>
        /// This is the only place that copies a Usuarios into the form, including the edit key id.
        /// Each flag is an int, and only 1 checks its box. The combo is cleared to -1 first, so a
        /// user with empresas_tipo 0 or less keeps no stale selection from the previous row.
        /// </summary>
        private void preencher(Usuarios u)
        {
            id = u.id;
            txtNome.Text = u.nome;
            txtSenha.Text = u.senha;
            txtSetor.Text = u.setor;
            chkEmpresas.Checked = u.empresas == 1;
            cmbEmpresa.SelectedIndex = -1;
            if (u.empresas_tipo > 0)
            {
                cmbEmpresa.SelectedValue = u.empresas_tipo;
            }
            chkFiscal.Checked = u.fiscal == 1;
            chkOcorrencias.Checked = u.ocorrencias == 1;
            chkWebOperadora.Checked = u.web_operadora == 1;
            chkWebControlador.Checked = u.web_controlador == 1;
            chkGerente.Checked = u.gerente == 1;
            chkUsuarios.Checked = u.usuarios == 1;
            chkConexaoBD.Checked = u.conexaoBD == 1;
            chkMovimento.Checked = u.movimento == 1;
            chkFiscalGerente.Checked = u.fiscal_gerente == 1;
            chkControladorCentral.Checked = u.controlador_central == 1;
            chkControladorVila.Checked = u.controlador_vila == 1;
            chkConfereMovimento.Checked = u.confere_movimento == 1;
            chkConfereOperacional.Checked = u.confere_operacional == 1;
            chkConfereFinanceiro.Checked = u.confere_financeiro == 1;
            chkWebTriar1.Checked = u.web_triar1 == 1;
            chkWebTriar2.Checked = u.web_triar2 == 1;
            chkWebTriar3.Checked = u.web_triar3 == 1;
        }

        /// <summary>
        /// limpar resets id from a new Usuarios, so the next Gravar takes the incluir path.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            limpar();
            habilitar(true);
            txtNome.Focus();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            limpar();
            habilitar(false);
        }

        /// <summary>
        /// The checks run in order: license, name and password, company choice when chkEmpresas is
        /// checked, then a confirmation that defaults to No. Only after all of them is the record
        /// built from the inputs.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtNome.Text.Trim() == "" || txtSenha.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar NOME e SENHA do usuário, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (chkEmpresas.Checked && cmbEmpresa.SelectedValue == null)
            {
                MessageBox.Show("Necessário selecionar EMPRESA do usuário, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("Confirma gravação do usuário " + txtNome.Text.Trim() + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return;
            }
            Usuarios u = new Usuarios();
            u.id = id;
            u.nome = txtNome.Text.Trim();
            u.senha = txtSenha.Text.Trim();
            u.setor = txtSetor.Text.Trim();
            u.empresas = chkEmpresas.Checked ? 1 : 0;
            // Example: box checked with company 3 selected gives empresas 1 and empresas_tipo 3;
            // box unchecked gives 0 and 0, whatever the combo shows.
            u.empresas_tipo = chkEmpresas.Checked ? Convert.ToInt32(cmbEmpresa.SelectedValue) : 0;
            // In company mode the user is always saved under idEmpresa, whatever the disabled
            // inputs hold.
            if (somenteEmpresa)
            {
                u.empresas = 1;
                u.empresas_tipo = idEmpresa;
            }
            u.fiscal = chkFiscal.Checked ? 1 : 0;
            u.ocorrencias = chkOcorrencias.Checked ? 1 : 0;
            u.web_operadora = chkWebOperadora.Checked ? 1 : 0;
            u.web_controlador = chkWebControlador.Checked ? 1 : 0;
            // Hidden on FrmUsuariosEmpresas, where they keep the values loaded (0 for a new user).
            u.gerente = chkGerente.Checked ? 1 : 0;
            u.usuarios = chkUsuarios.Checked ? 1 : 0;
            u.conexaoBD = chkConexaoBD.Checked ? 1 : 0;
            u.movimento = chkMovimento.Checked ? 1 : 0;
            u.fiscal_gerente = chkFiscalGerente.Checked ? 1 : 0;
            u.controlador_central = chkControladorCentral.Checked ? 1 : 0;
            u.controlador_vila = chkControladorVila.Checked ? 1 : 0;
            u.confere_movimento = chkConfereMovimento.Checked ? 1 : 0;
            u.confere_operacional = chkConfereOperacional.Checked ? 1 : 0;
            u.confere_financeiro = chkConfereFinanceiro.Checked ? 1 : 0;
            u.web_triar1 = chkWebTriar1.Checked ? 1 : 0;
            u.web_triar2 = chkWebTriar2.Checked ? 1 : 0;
            u.web_triar3 = chkWebTriar3.Checked ? 1 : 0;
            // id 0 inserts and any other id updates the loaded user. On failure nothing is reset,
            // so the inputs stay for another try.
            if (id == 0 ? u.incluir(u) : u.atualizar(u))
            {
                MessageBox.Show("OK! Usuário gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                atualizarGrid();
                limpar();
                habilitar(false);
            }
        }

        /// <summary>
        /// The key comes from the hidden first column, and the user is reloaded from Usuarios
        /// rather than from the grid's data. Editing is enabled unless the profile is read-only,
        /// and a null result leaves the form unchanged.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int wid = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            Usuarios u = new Usuarios().carregar(" where a.id = " + wid);
            if (u != null)
            {
                preencher(u);
                habilitar(Perfil.somenteConsultar == false);
            }
        }

        /// <summary>
        /// Negative indexes come from header clicks and are ignored. Only the image column deletes,
        /// and the prompt's name is taken from the clicked row's Cells[1], not from txtNome. After
        /// a delete the form is cleared and disabled, so no removed user stays loaded.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (dataGridView1.Columns[e.ColumnIndex].Name == "ColumnDelete")
            {
                if (Perfil.somenteConsultar == true)
                {
                    MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int wid = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                string wnome = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
                if (DialogResult.Yes == MessageBox.Show("Confirma exclusão do usuário " + wnome + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    && new Usuarios().excluir(wid))
                {
                    MessageBox.Show("OK! Usuário excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    atualizarGrid();
                    limpar();
                    habilitar(false);
                }
            }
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
        /// Column order matters: the handlers read the key from Cells[0] and the name from
        /// Cells[1], and CellClick finds the delete column by its Name, "ColumnDelete". pnlInternos
        /// sits inside gboxPermissoes, so hiding it in company mode removes only the internal
        /// rights, while the four boxes above it stay.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnCancelar = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnNome = new DataGridViewTextBoxColumn();
            this.ColumnSetor = new DataGridViewTextBoxColumn();
            this.ColumnEmpresa = new DataGridViewTextBoxColumn();
            this.ColumnDelete = new DataGridViewImageColumn();
            this.gboxDados = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtNome = new TextBox();
            this.txtSenha = new TextBox();
            this.txtSetor = new TextBox();
            this.chkEmpresas = new CheckBox();
            this.cmbEmpresa = new ComboBox();
            this.gboxPermissoes = new GroupBox();
            this.chkFiscal = new CheckBox();
            this.chkOcorrencias = new CheckBox();
            this.chkWebOperadora = new CheckBox();
            this.chkWebControlador = new CheckBox();
            this.pnlInternos = new Panel();
            this.chkGerente = new CheckBox();
            this.chkUsuarios = new CheckBox();
            this.chkConexaoBD = new CheckBox();
            this.chkMovimento = new CheckBox();
            this.chkFiscalGerente = new CheckBox();
            this.chkControladorCentral = new CheckBox();
            this.chkControladorVila = new CheckBox();
            this.chkConfereMovimento = new CheckBox();
            this.chkConfereOperacional = new CheckBox();
            this.chkConfereFinanceiro = new CheckBox();
            this.chkWebTriar1 = new CheckBox();
            this.chkWebTriar2 = new CheckBox();
            this.chkWebTriar3 = new CheckBox();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.gboxDados.SuspendLayout();
            this.gboxPermissoes.SuspendLayout();
            this.pnlInternos.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnNovo);
            this.groupBox1.Controls.Add(this.btnGravar);
            this.groupBox1.Controls.Add(this.btnCancelar);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Font = new Font("Georgia", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.Maroon;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(960, 90);
            this.groupBox1.Text = "Usuários.";
            // 
            // btnNovo
            // 
            this.btnNovo.Cursor = Cursors.Hand;
            this.btnNovo.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNovo.ForeColor = Color.FromArgb(0, 64, 128);
            this.btnNovo.Image = Trafego.Properties.Resources.doc_add;
            this.btnNovo.Location = new Point(700, 26);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new Size(80, 58);
            this.btnNovo.TabIndex = 0;
            this.btnNovo.Text = "Novo";
            this.btnNovo.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Cursor = Cursors.Hand;
            this.btnGravar.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGravar.ForeColor = Color.FromArgb(0, 64, 128);
            this.btnGravar.Image = Trafego.Properties.Resources.save;
            this.btnGravar.Location = new Point(786, 26);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(80, 58);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = Color.FromArgb(0, 64, 128);
            this.btnCancelar.Image = Trafego.Properties.Resources.undo;
            this.btnCancelar.Location = new Point(872, 26);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(80, 58);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnNome,
            this.ColumnSetor,
            this.ColumnEmpresa,
            this.ColumnDelete});
            this.dataGridView1.Cursor = Cursors.Hand;
            this.dataGridView1.Dock = DockStyle.Left;
            this.dataGridView1.Location = new Point(0, 90);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(460, 450);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // ColumnID
            // 
            this.ColumnID.DataPropertyName = "id";
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Visible = false;
            // 
            // ColumnNome
            // 
            this.ColumnNome.DataPropertyName = "nome";
            this.ColumnNome.HeaderText = "Nome";
            this.ColumnNome.Name = "ColumnNome";
            this.ColumnNome.ReadOnly = true;
            this.ColumnNome.Width = 150;
            // 
            // ColumnSetor
            // 
            this.ColumnSetor.DataPropertyName = "setor";
            this.ColumnSetor.HeaderText = "Setor";
            this.ColumnSetor.Name = "ColumnSetor";
            this.ColumnSetor.ReadOnly = true;
            this.ColumnSetor.Width = 100;
            // 
            // ColumnEmpresa
            // 
            this.ColumnEmpresa.DataPropertyName = "empresas_nome";
            this.ColumnEmpresa.HeaderText = "Empresa";
            this.ColumnEmpresa.Name = "ColumnEmpresa";
            this.ColumnEmpresa.ReadOnly = true;
            this.ColumnEmpresa.Width = 110;
            // 
            // ColumnDelete
            // 
            this.ColumnDelete.HeaderText = "Excluir";
            this.ColumnDelete.Image = Trafego.Properties.Resources._excluir;
            this.ColumnDelete.Name = "ColumnDelete";
            this.ColumnDelete.ReadOnly = true;
            this.ColumnDelete.Width = 50;
            // 
            // gboxDados
            // 
            this.gboxDados.Controls.Add(this.label1);
            this.gboxDados.Controls.Add(this.label2);
            this.gboxDados.Controls.Add(this.label3);
            this.gboxDados.Controls.Add(this.txtNome);
            this.gboxDados.Controls.Add(this.txtSenha);
            this.gboxDados.Controls.Add(this.txtSetor);
            this.gboxDados.Controls.Add(this.chkEmpresas);
            this.gboxDados.Controls.Add(this.cmbEmpresa);
            this.gboxDados.Location = new Point(468, 94);
            this.gboxDados.Name = "gboxDados";
            this.gboxDados.Size = new Size(484, 150);
            this.gboxDados.Text = "Usuário.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Text = "Nome.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 56);
            this.label2.Name = "label2";
            this.label2.Text = "Senha.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 86);
            this.label3.Name = "label3";
            this.label3.Text = "Setor.";
            // 
            // txtNome
            // 
            this.txtNome.Location = new Point(80, 22);
            this.txtNome.MaxLength = 100;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new Size(390, 23);
            this.txtNome.TabIndex = 0;
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new Point(80, 52);
            this.txtSenha.MaxLength = 100;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new Size(180, 23);
            this.txtSenha.TabIndex = 1;
            // 
            // txtSetor
            // 
            this.txtSetor.Location = new Point(80, 82);
            this.txtSetor.MaxLength = 100;
            this.txtSetor.Name = "txtSetor";
            this.txtSetor.Size = new Size(390, 23);
            this.txtSetor.TabIndex = 2;
            // 
            // chkEmpresas
            // 
            this.chkEmpresas.AutoSize = true;
            this.chkEmpresas.Location = new Point(15, 116);
            this.chkEmpresas.Name = "chkEmpresas";
            this.chkEmpresas.TabIndex = 3;
            this.chkEmpresas.Text = "Usuário de Empresa.";
            // 
            // cmbEmpresa
            // 
            this.cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEmpresa.Location = new Point(180, 112);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new Size(290, 23);
            this.cmbEmpresa.TabIndex = 4;
            // 
            // gboxPermissoes
            // 
            this.gboxPermissoes.Controls.Add(this.chkFiscal);
            this.gboxPermissoes.Controls.Add(this.chkOcorrencias);
            this.gboxPermissoes.Controls.Add(this.chkWebOperadora);
            this.gboxPermissoes.Controls.Add(this.chkWebControlador);
            this.gboxPermissoes.Controls.Add(this.pnlInternos);
            this.gboxPermissoes.Location = new Point(468, 250);
            this.gboxPermissoes.Name = "gboxPermissoes";
            this.gboxPermissoes.Size = new Size(484, 282);
            this.gboxPermissoes.Text = "Permissões.";
            // 
            // chkFiscal
            // 
            this.chkFiscal.AutoSize = true;
            this.chkFiscal.Location = new Point(15, 24);
            this.chkFiscal.Name = "chkFiscal";
            this.chkFiscal.Text = "Fiscal.";
            // 
            // chkOcorrencias
            // 
            this.chkOcorrencias.AutoSize = true;
            this.chkOcorrencias.Location = new Point(250, 24);
            this.chkOcorrencias.Name = "chkOcorrencias";
            this.chkOcorrencias.Text = "Ocorrências.";
            // 
            // chkWebOperadora
            // 
            this.chkWebOperadora.AutoSize = true;
            this.chkWebOperadora.Location = new Point(15, 50);
            this.chkWebOperadora.Name = "chkWebOperadora";
            this.chkWebOperadora.Text = "Web Operadora.";
            // 
            // chkWebControlador
            // 
            this.chkWebControlador.AutoSize = true;
            this.chkWebControlador.Location = new Point(250, 50);
            this.chkWebControlador.Name = "chkWebControlador";
            this.chkWebControlador.Text = "Web Controlador.";
            // 
            // pnlInternos
            // 
            this.pnlInternos.Controls.Add(this.chkGerente);
            this.pnlInternos.Controls.Add(this.chkUsuarios);
            this.pnlInternos.Controls.Add(this.chkConexaoBD);
            this.pnlInternos.Controls.Add(this.chkMovimento);
            this.pnlInternos.Controls.Add(this.chkFiscalGerente);
            this.pnlInternos.Controls.Add(this.chkControladorCentral);
            this.pnlInternos.Controls.Add(this.chkControladorVila);
            this.pnlInternos.Controls.Add(this.chkConfereMovimento);
            this.pnlInternos.Controls.Add(this.chkConfereOperacional);
            this.pnlInternos.Controls.Add(this.chkConfereFinanceiro);
            this.pnlInternos.Controls.Add(this.chkWebTriar1);
            this.pnlInternos.Controls.Add(this.chkWebTriar2);
            this.pnlInternos.Controls.Add(this.chkWebTriar3);
            this.pnlInternos.Location = new Point(5, 74);
            this.pnlInternos.Name = "pnlInternos";
            this.pnlInternos.Size = new Size(474, 200);
            // 
            // chkGerente
            // 
            this.chkGerente.AutoSize = true;
            this.chkGerente.Location = new Point(10, 4);
            this.chkGerente.Name = "chkGerente";
            this.chkGerente.Text = "Gerente.";
            // 
            // chkUsuarios
            // 
            this.chkUsuarios.AutoSize = true;
            this.chkUsuarios.Location = new Point(10, 30);
            this.chkUsuarios.Name = "chkUsuarios";
            this.chkUsuarios.Text = "Cadastro de Usuários.";
            // 
            // chkConexaoBD
            // 
            this.chkConexaoBD.AutoSize = true;
            this.chkConexaoBD.Location = new Point(10, 56);
            this.chkConexaoBD.Name = "chkConexaoBD";
            this.chkConexaoBD.Text = "Conexão Banco de Dados.";
            // 
            // chkMovimento
            // 
            this.chkMovimento.AutoSize = true;
            this.chkMovimento.Location = new Point(10, 82);
            this.chkMovimento.Name = "chkMovimento";
            this.chkMovimento.Text = "Movimento.";
            // 
            // chkFiscalGerente
            // 
            this.chkFiscalGerente.AutoSize = true;
            this.chkFiscalGerente.Location = new Point(10, 108);
            this.chkFiscalGerente.Name = "chkFiscalGerente";
            this.chkFiscalGerente.Text = "Fiscal Gerente.";
            // 
            // chkControladorCentral
            // 
            this.chkControladorCentral.AutoSize = true;
            this.chkControladorCentral.Location = new Point(10, 134);
            this.chkControladorCentral.Name = "chkControladorCentral";
            this.chkControladorCentral.Text = "Controlador Central.";
            // 
            // chkControladorVila
            // 
            this.chkControladorVila.AutoSize = true;
            this.chkControladorVila.Location = new Point(10, 160);
            this.chkControladorVila.Name = "chkControladorVila";
            this.chkControladorVila.Text = "Controlador Vila.";
            // 
            // chkConfereMovimento
            // 
            this.chkConfereMovimento.AutoSize = true;
            this.chkConfereMovimento.Location = new Point(245, 4);
            this.chkConfereMovimento.Name = "chkConfereMovimento";
            this.chkConfereMovimento.Text = "Confere Movimento.";
            // 
            // chkConfereOperacional
            // 
            this.chkConfereOperacional.AutoSize = true;
            this.chkConfereOperacional.Location = new Point(245, 30);
            this.chkConfereOperacional.Name = "chkConfereOperacional";
            this.chkConfereOperacional.Text = "Confere Operacional.";
            // 
            // chkConfereFinanceiro
            // 
            this.chkConfereFinanceiro.AutoSize = true;
            this.chkConfereFinanceiro.Location = new Point(245, 56);
            this.chkConfereFinanceiro.Name = "chkConfereFinanceiro";
            this.chkConfereFinanceiro.Text = "Confere Financeiro.";
            // 
            // chkWebTriar1
            // 
            this.chkWebTriar1.AutoSize = true;
            this.chkWebTriar1.Location = new Point(245, 82);
            this.chkWebTriar1.Name = "chkWebTriar1";
            this.chkWebTriar1.Text = "Web Triar 1.";
            // 
            // chkWebTriar2
            // 
            this.chkWebTriar2.AutoSize = true;
            this.chkWebTriar2.Location = new Point(245, 108);
            this.chkWebTriar2.Name = "chkWebTriar2";
            this.chkWebTriar2.Text = "Web Triar 2.";
            // 
            // chkWebTriar3
            // 
            this.chkWebTriar3.AutoSize = true;
            this.chkWebTriar3.Location = new Point(245, 134);
            this.chkWebTriar3.Name = "chkWebTriar3";
            this.chkWebTriar3.Text = "Web Triar 3.";
            // 
            // FrmUsuarios
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(960, 540);
            this.Controls.Add(this.gboxPermissoes);
            this.Controls.Add(this.gboxDados);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmUsuarios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cadastro de usuários.";
            this.Load += new EventHandler(this.FrmUsuarios_Load);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.gboxDados.ResumeLayout(false);
            this.gboxDados.PerformLayout();
            this.gboxPermissoes.ResumeLayout(false);
            this.gboxPermissoes.PerformLayout();
            this.pnlInternos.ResumeLayout(false);
            this.pnlInternos.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
