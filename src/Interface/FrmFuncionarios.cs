/*
 * A staff register form that lists one company's employees in a grid and edits the chosen one in a
 * group box. Load fills the company and function lists and then the grid, and a company change
 * reloads the grid. Selecting a row reloads that employee by id into the fields and sets
 * idFuncionario, which decides whether saving inserts or updates and whether delete may run.
 * carregarGrid ends in limpar, which sets idFuncionario back to 0, so after a save or a successful
 * delete the form is ready for a new record. When Perfil.somenteConsultar is set, the buttons are
 * disabled and the save and delete handlers stop early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmFuncionarios : Form
    {
        private ComboBox cmbEmpresa;
        private DataGridView dgvFuncionarios;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNome;
        private DataGridViewTextBoxColumn colNomeEscala;
        private DataGridViewTextBoxColumn colMatricula;
        private DataGridViewTextBoxColumn colFuncao;
        private DataGridViewTextBoxColumn colInativo;
        private GroupBox gboxFuncionario;
        private TextBox txtNome;
        private TextBox txtNomeEscala;
        private TextBox txtMatricula;
        private ComboBox cmbFuncao;
        private DateTimePicker dtpAdmissao;
        private TextBox txtTrabalho;
        private TextBox txtCpf;
        private TextBox txtEmail;
        private TextBox txtSenha;
        private CheckBox chkInativo;
        private DateTimePicker dtpInativo;
        private Label lblLog;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private System.ComponentModel.IContainer components = null;

        // 0: the company is chosen here; otherwise the form is locked to that company.
        private int idEmpresaForm;
        /// <summary>
        /// Id of the employee loaded into the fields, or 0 for a new record. Only the grid
        /// selection handler sets it to a non-zero value.
        /// </summary>
        private int idFuncionario;

        public FrmFuncionarios(int idEmpresa)
        {
            InitializeComponent();
            idEmpresaForm = idEmpresa;
        }

        private void FrmFuncionarios_Load(object sender, EventArgs e)
        {
            string condicao = "";
            if (idEmpresaForm > 0)
            {
                // With a company given, the list holds that one company, so the locked combo still
                // shows and selects it.
                condicao = " where id=" + idEmpresaForm;
            }
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";
            cmbEmpresa.DataSource = new Empresas().listar(condicao);
            cmbEmpresa.Enabled = idEmpresaForm == 0;
            cmbFuncao.ValueMember = "id";
            cmbFuncao.DisplayMember = "funcao";
            cmbFuncao.DataSource = new Funcoes().listar("", " order by funcao");
            carregarGrid();
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnExcluir.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private int empresa()
        {
            // With no company listed, SelectedValue is null and this yields 0, which
            // btnGravar_Click rejects.
            return cmbEmpresa.SelectedValue == null ? 0 : Convert.ToInt32(cmbEmpresa.SelectedValue);
        }

        private void cmbEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            carregarGrid();
        }

        private void carregarGrid()
        {
            dgvFuncionarios.DataSource = new Funcionarios().listarTable(" where a.empresa = " + empresa(), " order by a.nome");
            // Binding can leave a row selected and loaded through the selection handler. Clearing
            // the selection and then calling limpar leaves no employee loaded and idFuncionario at
            // 0.
            dgvFuncionarios.ClearSelection();
            limpar();
        }

        private void limpar()
        {
            idFuncionario = 0;
            foreach (Control c in gboxFuncionario.Controls)
            {
                // Only text boxes are cleared here, so the caption labels that campo adds stay.
                // The log label, combo, pickers and check box are reset one by one below.
                if (c is TextBox) c.Text = "";
            }
            // Picks the first function, or none (-1) when the list is empty.
            cmbFuncao.SelectedIndex = cmbFuncao.Items.Count > 0 ? 0 : -1;
            dtpAdmissao.Value = DateTime.Today;
            chkInativo.Checked = false;
            dtpInativo.Value = DateTime.Today;
            lblLog.Text = "";
            txtNome.Focus();
        }

        private void dgvFuncionarios_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvFuncionarios.SelectedRows.Count == 0) return;
            // The hidden id column is read by name. The full record is then loaded by id because
            // the grid shows only a few of its fields.
            Funcionarios funcionario = new Funcionarios().carregar(Convert.ToInt32(dgvFuncionarios.SelectedRows[0].Cells[colId.Name].Value));
            // An id that no longer loads leaves the fields and idFuncionario as they were.
            if (funcionario == null || funcionario.id == 0) return;
            idFuncionario = funcionario.id;
            txtNome.Text = funcionario.nome.Trim();
            txtNomeEscala.Text = funcionario.nomeEscala.Trim();
            txtMatricula.Text = funcionario.matricula.Trim();
            cmbFuncao.SelectedValue = funcionario.id_funcao;
            // A DateTimePicker throws if given a value below MinDate, so older dates show today
            // instead. For example, the DateTime.MinValue stored for an active employee comes back
            // as today.
            dtpAdmissao.Value = funcionario.admissao < dtpAdmissao.MinDate ? DateTime.Today : funcionario.admissao;
            txtTrabalho.Text = funcionario.trabalho.Trim();
            txtCpf.Text = funcionario.cpf.Trim();
            txtEmail.Text = funcionario.email.Trim();
            txtSenha.Text = funcionario.senha.Trim();
            // inativo is stored as 1 or 0.
            chkInativo.Checked = funcionario.inativo == 1;
            dtpInativo.Value = funcionario.inativo_data < dtpInativo.MinDate ? DateTime.Today : funcionario.inativo_data;
            lblLog.Text = funcionario.log;
        }

        private void chkInativo_CheckedChanged(object sender, EventArgs e)
        {
            // The date can only be edited while the box is checked. limpar unchecks it, which
            // disables the picker again.
            dtpInativo.Enabled = chkInativo.Checked;
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            dgvFuncionarios.ClearSelection();
            limpar();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (empresa() == 0 || cmbFuncao.SelectedValue == null)
            {
                MessageBox.Show("Necessário selecionar EMPRESA e FUNÇÃO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (txtNome.Text.Trim() == "" || txtNomeEscala.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar NOME e NOME NA ESCALA.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Supplies the date and time stamped into the log line below.
            Sistema sistema = new Sistema().carregar();
            Funcionarios funcionario = new Funcionarios();
            funcionario.id = idFuncionario;
            funcionario.empresa = empresa();
            funcionario.id_funcao = Convert.ToInt32(cmbFuncao.SelectedValue);
            funcionario.nome = txtNome.Text.Trim();
            funcionario.nomeEscala = txtNomeEscala.Text.Trim();
            funcionario.matricula = txtMatricula.Text.Trim();
            funcionario.admissao = dtpAdmissao.Value.Date;
            funcionario.trabalho = txtTrabalho.Text.Trim();
            funcionario.cpf = txtCpf.Text.Trim();
            funcionario.email = txtEmail.Text.Trim();
            funcionario.senha = txtSenha.Text.Trim();
            funcionario.inativo = chkInativo.Checked ? 1 : 0;
            // The inactivity date is kept only when checked. Otherwise DateTime.MinValue is
            // stored, which the selection handler shows as today.
            funcionario.inativo_data = chkInativo.Checked ? dtpInativo.Value.Date : DateTime.MinValue;
            // Records who saved the record, from which machine and when. It is shown in lblLog
            // when the record is selected again.
            funcionario.log = "EM: " + sistema.data.ToShortDateString() + " às " + sistema.hora + " - Usuário: " + Perfil.usuario + " - Computador: " + Environment.MachineName;
            if (idFuncionario == 0)
            {
                funcionario.incluir(funcionario);
            }
            else
            {
                funcionario.atualizar(funcionario);
            }
            MessageBox.Show("OK! Funcionário " + funcionario.nome + " gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The reload also resets the fields, so a second click on Gravar does not update the
            // same record unless it is selected again.
            carregarGrid();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Nothing is selected after a load, a Novo or a save, so delete needs a row chosen
            // first.
            if (idFuncionario == 0)
            {
                MessageBox.Show("Necessário selecionar um FUNCIONÁRIO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Button2 makes "No" the default, so pressing Enter does not delete.
            if (DialogResult.Yes == MessageBox.Show("Confirma exclusão de " + txtNome.Text.Trim() + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // excluir refuses, with its own message, a driver used in the trips.
                if (new Funcionarios().excluir(idFuncionario))
                {
                    MessageBox.Show("OK! Funcionário excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    carregarGrid();
                }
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

        // A caption above a field of the staff group.
        private void campo(Control controle, string rotulo, int x, int y, int largura)
        {
            // The caption sits at (x, y) and the control 18 pixels below it. For example, txtNome
            // at (15, 22) gets its caption at y 22 and its box at y 40, width 350.
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = rotulo;
            controle.Location = new Point(x, y + 18);
            controle.Width = largura;
            gboxFuncionario.Controls.Add(label);
            gboxFuncionario.Controls.Add(controle);
        }

        /// <summary>
        /// Builds every control in code. AutoGenerateColumns is false, so the grid shows only these
        /// six bound columns. colId stays hidden but is read by the selection handler.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblEmpresa = new Label();
            cmbEmpresa = new ComboBox();
            dgvFuncionarios = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colNome = new DataGridViewTextBoxColumn();
            colNomeEscala = new DataGridViewTextBoxColumn();
            colMatricula = new DataGridViewTextBoxColumn();
            colFuncao = new DataGridViewTextBoxColumn();
            colInativo = new DataGridViewTextBoxColumn();
            gboxFuncionario = new GroupBox();
            txtNome = new TextBox();
            txtNomeEscala = new TextBox();
            txtMatricula = new TextBox();
            cmbFuncao = new ComboBox();
            dtpAdmissao = new DateTimePicker();
            txtTrabalho = new TextBox();
            txtCpf = new TextBox();
            txtEmail = new TextBox();
            txtSenha = new TextBox();
            chkInativo = new CheckBox();
            dtpInativo = new DateTimePicker();
            lblLog = new Label();
            btnNovo = new Button();
            btnGravar = new Button();
            btnExcluir = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvFuncionarios).BeginInit();
            gboxFuncionario.SuspendLayout();
            SuspendLayout();
            lblEmpresa.AutoSize = true;
            lblEmpresa.Location = new Point(12, 15);
            lblEmpresa.Text = "Empresa:";
            cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpresa.Location = new Point(75, 11);
            cmbEmpresa.Name = "cmbEmpresa";
            cmbEmpresa.Size = new Size(300, 23);
            cmbEmpresa.SelectedIndexChanged += new EventHandler(cmbEmpresa_SelectedIndexChanged);
            dgvFuncionarios.AllowUserToAddRows = false;
            dgvFuncionarios.AllowUserToDeleteRows = false;
            dgvFuncionarios.AutoGenerateColumns = false;
            dgvFuncionarios.BackgroundColor = Color.White;
            dgvFuncionarios.Columns.AddRange(new DataGridViewColumn[] { colId, colNome, colNomeEscala, colMatricula, colFuncao, colInativo });
            dgvFuncionarios.Location = new Point(12, 45);
            dgvFuncionarios.MultiSelect = false;
            dgvFuncionarios.Name = "dgvFuncionarios";
            dgvFuncionarios.ReadOnly = true;
            dgvFuncionarios.RowHeadersVisible = false;
            dgvFuncionarios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvFuncionarios.Size = new Size(520, 415);
            dgvFuncionarios.SelectionChanged += new EventHandler(dgvFuncionarios_SelectionChanged);
            colId.DataPropertyName = "id";
            colId.Name = "colId";
            colId.Visible = false;
            colNome.DataPropertyName = "nome";
            colNome.HeaderText = "Nome";
            colNome.Name = "colNome";
            colNome.Width = 170;
            colNomeEscala.DataPropertyName = "nome_escala";
            colNomeEscala.HeaderText = "Nome na escala";
            colNomeEscala.Name = "colNomeEscala";
            colNomeEscala.Width = 110;
            colMatricula.DataPropertyName = "matricula";
            colMatricula.HeaderText = "Matrícula";
            colMatricula.Name = "colMatricula";
            colMatricula.Width = 70;
            colFuncao.DataPropertyName = "funcao";
            colFuncao.HeaderText = "Função";
            colFuncao.Name = "colFuncao";
            colFuncao.Width = 100;
            colInativo.DataPropertyName = "inativo";
            colInativo.HeaderText = "Inativo";
            colInativo.Name = "colInativo";
            colInativo.Width = 50;
            gboxFuncionario.Location = new Point(545, 40);
            gboxFuncionario.Name = "gboxFuncionario";
            gboxFuncionario.Size = new Size(380, 420);
            gboxFuncionario.Text = "Dados do funcionário.";
            txtNome.CharacterCasing = CharacterCasing.Upper;
            txtNome.MaxLength = 100;
            txtNome.Name = "txtNome";
            campo(txtNome, "Nome", 15, 22, 350);
            txtNomeEscala.CharacterCasing = CharacterCasing.Upper;
            txtNomeEscala.MaxLength = 100;
            txtNomeEscala.Name = "txtNomeEscala";
            campo(txtNomeEscala, "Nome na escala", 15, 70, 200);
            txtMatricula.MaxLength = 30;
            txtMatricula.Name = "txtMatricula";
            campo(txtMatricula, "Matrícula", 230, 70, 135);
            cmbFuncao.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFuncao.Name = "cmbFuncao";
            campo(cmbFuncao, "Função", 15, 118, 200);
            dtpAdmissao.Format = DateTimePickerFormat.Short;
            dtpAdmissao.Name = "dtpAdmissao";
            campo(dtpAdmissao, "Admissão", 230, 118, 135);
            txtTrabalho.MaxLength = 100;
            txtTrabalho.Name = "txtTrabalho";
            campo(txtTrabalho, "Trabalho", 15, 166, 200);
            txtCpf.MaxLength = 20;
            txtCpf.Name = "txtCpf";
            campo(txtCpf, "CPF", 230, 166, 135);
            txtEmail.MaxLength = 150;
            txtEmail.Name = "txtEmail";
            campo(txtEmail, "E-mail", 15, 214, 200);
            txtSenha.MaxLength = 100;
            txtSenha.Name = "txtSenha";
            txtSenha.PasswordChar = '*';
            campo(txtSenha, "Senha", 230, 214, 135);
            chkInativo.AutoSize = true;
            chkInativo.Location = new Point(15, 282);
            chkInativo.Name = "chkInativo";
            chkInativo.Text = "Inativo desde";
            chkInativo.CheckedChanged += new EventHandler(chkInativo_CheckedChanged);
            dtpInativo.Enabled = false;
            dtpInativo.Format = DateTimePickerFormat.Short;
            dtpInativo.Location = new Point(130, 280);
            dtpInativo.Name = "dtpInativo";
            dtpInativo.Size = new Size(120, 23);
            lblLog.Location = new Point(15, 320);
            lblLog.Name = "lblLog";
            lblLog.Size = new Size(350, 90);
            gboxFuncionario.Controls.Add(chkInativo);
            gboxFuncionario.Controls.Add(dtpInativo);
            gboxFuncionario.Controls.Add(lblLog);
            btnNovo.Location = new Point(575, 470);
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new Size(110, 28);
            btnNovo.Text = "Novo";
            btnNovo.Click += new EventHandler(btnNovo_Click);
            btnGravar.Location = new Point(695, 470);
            btnGravar.Name = "btnGravar";
            btnGravar.Size = new Size(110, 28);
            btnGravar.Text = "Gravar";
            btnGravar.Click += new EventHandler(btnGravar_Click);
            btnExcluir.Location = new Point(815, 470);
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new Size(110, 28);
            btnExcluir.Text = "Excluir";
            btnExcluir.Click += new EventHandler(btnExcluir_Click);
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(940, 510);
            Controls.Add(lblEmpresa);
            Controls.Add(cmbEmpresa);
            Controls.Add(dgvFuncionarios);
            Controls.Add(gboxFuncionario);
            Controls.Add(btnNovo);
            Controls.Add(btnGravar);
            Controls.Add(btnExcluir);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.FromArgb(0, 64, 128);
            Name = "FrmFuncionarios";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cadastro de Funcionários.";
            Load += new EventHandler(FrmFuncionarios_Load);
            ((System.ComponentModel.ISupportInitialize)dgvFuncionarios).EndInit();
            gboxFuncionario.ResumeLayout(false);
            gboxFuncionario.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
