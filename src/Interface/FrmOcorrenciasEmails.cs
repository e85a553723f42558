/*
 * Keeps a list of contact e-mails, each tied to one of four companies and carrying a name and a
 * role. On load the form selects the first company and fills the grid through atualizarGrid, which
 * also clears the edit fields. Entering a grid cell loads that record by id into the fields. The
 * shared id field picks the save path: zero inserts and any other value updates. Deleting needs a
 * nonzero id, and when Perfil.somenteConsultar is true saving and deleting are blocked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmOcorrenciasEmails : Form
    {
        private GroupBox gboxEmail;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox cmbEmpresa;
        private TextBox txtNome;
        private TextBox txtFuncao;
        private TextBox txtEmail;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private DataGridViewTextBoxColumn ColumnNome;
        private DataGridViewTextBoxColumn ColumnFuncao;
        private DataGridViewTextBoxColumn ColumnEmail;
        /// <summary>
        /// Id of the record shown in the fields, where 0 means a new entry. CellEnter sets it and
        /// btnNovo_Click resets it.
        /// </summary>
        private int id = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmOcorrenciasEmails()
        {
            InitializeComponent();
        }

        private void FrmOcorrenciasEmails_Load(object sender, EventArgs e)
        {
            // Starting at index 0 means a save without choosing a company stores company code 1.
            cmbEmpresa.SelectedIndex = 0;
            atualizarGrid();
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnExcluir.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void atualizarGrid()
        {
            dataGridView1.AutoGenerateColumns = false;
            // The grid is unbound first because a data-bound DataGridView rejects Rows.Clear.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            // The order clause passed to listar sorts the rows by company, then by name.
            dataGridView1.DataSource = new OcorrenciasEmails().listar(" order by empresa, nome", "");
            // No row is chosen after a refresh, so choosing any row loads it.
            dataGridView1.CurrentCell = null;
            // Reuses the Novo handler with null arguments to reset id and clear the fields, so
            // each save or delete leaves the form ready for a new entry.
            btnNovo_Click(null, null);
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cells[0] is the hidden ColumnID bound to "id". The event fires for every cell
            // entered, so moving across columns of one row reloads the same record.
            id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            OcorrenciasEmails email = new OcorrenciasEmails().carregar(id);
            if (email != null)
            {
                // The company codes 1 to 4 are the positions of the list, plus one.
                cmbEmpresa.SelectedIndex = email.empresa - 1;
                txtNome.Text = email.nome.Trim();
                txtFuncao.Text = email.funcao.Trim();
                txtEmail.Text = email.email.Trim();
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            id = 0;
            txtNome.Text = "";
            txtFuncao.Text = "";
            txtEmail.Text = "";
            txtNome.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtEmail.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar E-MAIL, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            OcorrenciasEmails email = new OcorrenciasEmails();
            email.id = id;
            // Reverses the mapping in CellEnter, so the third list entry (index 2) is stored as
            // code 3.
            email.empresa = cmbEmpresa.SelectedIndex + 1;
            email.nome = txtNome.Text.Trim();
            email.funcao = txtFuncao.Text.Trim();
            email.email = txtEmail.Text.Trim();
            // When incluir or atualizar returns false, no message is shown and the typed values
            // stay in place.
            if (id == 0 ? email.incluir(email) : email.atualizar(email))
            {
                MessageBox.Show("OK! E-mail gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                atualizarGrid();
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Through the short-circuit &&, excluir runs only after the user answers Yes. The
            // default button is Button2, which is No.
            if (id == 0)
            {
                MessageBox.Show("Necessário selecionar E-MAIL, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show("Confirma exclusão do e-mail " + txtEmail.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                && new OcorrenciasEmails().excluir(id))
            {
                MessageBox.Show("OK! E-mail excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                atualizarGrid();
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
        /// Cells[0] in CellEnter depends on ColumnID being the first grid column. The grid is added
        /// before the Top-docked group box so that its Fill docking takes only the space left below
        /// the box.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxEmail = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.cmbEmpresa = new ComboBox();
            this.txtNome = new TextBox();
            this.txtFuncao = new TextBox();
            this.txtEmail = new TextBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnEmpresa = new DataGridViewTextBoxColumn();
            this.ColumnNome = new DataGridViewTextBoxColumn();
            this.ColumnFuncao = new DataGridViewTextBoxColumn();
            this.ColumnEmail = new DataGridViewTextBoxColumn();
            this.gboxEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxEmail
            // 
            this.gboxEmail.Controls.Add(this.label1);
            this.gboxEmail.Controls.Add(this.label2);
            this.gboxEmail.Controls.Add(this.label3);
            this.gboxEmail.Controls.Add(this.label4);
            this.gboxEmail.Controls.Add(this.cmbEmpresa);
            this.gboxEmail.Controls.Add(this.txtNome);
            this.gboxEmail.Controls.Add(this.txtFuncao);
            this.gboxEmail.Controls.Add(this.txtEmail);
            this.gboxEmail.Controls.Add(this.btnNovo);
            this.gboxEmail.Controls.Add(this.btnGravar);
            this.gboxEmail.Controls.Add(this.btnExcluir);
            this.gboxEmail.Dock = DockStyle.Top;
            this.gboxEmail.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxEmail.ForeColor = Color.Maroon;
            this.gboxEmail.Name = "gboxEmail";
            this.gboxEmail.Size = new Size(784, 130);
            this.gboxEmail.Text = "E-mail para Ocorrências";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F);
            this.label1.ForeColor = Color.FromArgb(0, 64, 128);
            this.label1.Location = new Point(12, 30);
            this.label1.Text = "Empresa.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F);
            this.label2.ForeColor = Color.FromArgb(0, 64, 128);
            this.label2.Location = new Point(322, 30);
            this.label2.Text = "Nome.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F);
            this.label3.ForeColor = Color.FromArgb(0, 64, 128);
            this.label3.Location = new Point(12, 76);
            this.label3.Text = "Função.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9F);
            this.label4.ForeColor = Color.FromArgb(0, 64, 128);
            this.label4.Location = new Point(322, 76);
            this.label4.Text = "E-mail.";
            // 
            // cmbEmpresa
            // 
            this.cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEmpresa.Font = new Font("Arial", 9F);
            this.cmbEmpresa.Items.AddRange(new object[] { "VALRALOR", "SOLMENIX", "ZENRETRO", "SUPORTE" });
            this.cmbEmpresa.Location = new Point(15, 48);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new Size(200, 23);
            this.cmbEmpresa.TabIndex = 0;
            // 
            // txtNome
            // 
            this.txtNome.Font = new Font("Arial", 9F);
            this.txtNome.Location = new Point(325, 48);
            this.txtNome.MaxLength = 100;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new Size(250, 21);
            this.txtNome.TabIndex = 1;
            // 
            // txtFuncao
            // 
            this.txtFuncao.Font = new Font("Arial", 9F);
            this.txtFuncao.Location = new Point(15, 94);
            this.txtFuncao.MaxLength = 100;
            this.txtFuncao.Name = "txtFuncao";
            this.txtFuncao.Size = new Size(300, 21);
            this.txtFuncao.TabIndex = 2;
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new Font("Arial", 9F);
            this.txtEmail.Location = new Point(325, 94);
            this.txtEmail.MaxLength = 150;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(195, 21);
            this.txtEmail.TabIndex = 3;
            // 
            // btnNovo
            // 
            this.btnNovo.Font = new Font("Arial", 9F);
            this.btnNovo.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnNovo.Location = new Point(530, 90);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new Size(75, 28);
            this.btnNovo.TabIndex = 4;
            this.btnNovo.Text = "Novo";
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Font = new Font("Arial", 9F);
            this.btnGravar.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnGravar.Location = new Point(610, 90);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 5;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Font = new Font("Arial", 9F);
            this.btnExcluir.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnExcluir.Location = new Point(690, 90);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new Size(75, 28);
            this.btnExcluir.TabIndex = 6;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnEmpresa, this.ColumnNome, this.ColumnFuncao, this.ColumnEmail });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // ColumnID
            // 
            this.ColumnID.DataPropertyName = "id";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.Visible = false;
            // 
            // ColumnEmpresa
            // 
            this.ColumnEmpresa.DataPropertyName = "nomeEmpresa";
            this.ColumnEmpresa.HeaderText = "Empresa";
            this.ColumnEmpresa.Name = "ColumnEmpresa";
            this.ColumnEmpresa.Width = 120;
            // 
            // ColumnNome
            // 
            this.ColumnNome.DataPropertyName = "nome";
            this.ColumnNome.HeaderText = "Nome";
            this.ColumnNome.Name = "ColumnNome";
            this.ColumnNome.Width = 200;
            // 
            // ColumnFuncao
            // 
            this.ColumnFuncao.DataPropertyName = "funcao";
            this.ColumnFuncao.HeaderText = "Função";
            this.ColumnFuncao.Name = "ColumnFuncao";
            this.ColumnFuncao.Width = 180;
            // 
            // ColumnEmail
            // 
            this.ColumnEmail.DataPropertyName = "email";
            this.ColumnEmail.HeaderText = "E-mail";
            this.ColumnEmail.Name = "ColumnEmail";
            this.ColumnEmail.Width = 230;
            // 
            // FrmOcorrenciasEmails
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 411);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxEmail);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmOcorrenciasEmails";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Emails Ocorrências.";
            this.Load += new EventHandler(this.FrmOcorrenciasEmails_Load);
            this.gboxEmail.ResumeLayout(false);
            this.gboxEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
