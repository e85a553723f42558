/*
 * Maintains the company register in one window: a read-only grid lists the companies and an edit
 * panel above it shows the chosen one. Entering a grid cell reads that row's hidden id into the id
 * field and loads the record into the text boxes, while Novo sets id back to 0 and empties them.
 * Gravar inserts when id is 0 and updates otherwise, and Excluir deletes the chosen id after a
 * confirmation. On success both refresh the grid, which also returns the panel to its empty state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmEmpresas : Form
    {
        private GroupBox gboxEmpresa;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtNome;
        private TextBox txtContato;
        private TextBox txtEmail;
        private TextBox txtCelular;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnNome;
        private DataGridViewTextBoxColumn ColumnContato;
        private DataGridViewTextBoxColumn ColumnEmail;
        private DataGridViewTextBoxColumn ColumnCelular;
        /// <summary>
        /// Id of the company shown in the panel. 0 means none is loaded, so Gravar inserts and
        /// Excluir asks for a selection.
        /// </summary>
        private int id = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmEmpresas()
        {
            InitializeComponent();
        }

        private void FrmEmpresas_Load(object sender, EventArgs e)
        {
            atualizarGrid();
            // The check runs after the grid is filled, so a read-only user still sees the list and
            // only the three editing buttons are turned off.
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
            // Only the five designer columns appear, each matched to the listed items by its
            // DataPropertyName.
            dataGridView1.AutoGenerateColumns = false;
            // The grid is unbound first because a bound DataGridView throws on Rows.Clear.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = new Empresas().listar("");
            // No row is chosen after a refresh, so choosing any row loads it.
            dataGridView1.CurrentCell = null;
            // Reuses the Novo handler, which ignores its arguments, so every refresh sets id to 0
            // and empties the panel, including the refreshes after a save or delete.
            btnNovo_Click(null, null);
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 0 is the hidden ColumnID, bound to id. CellEnter fires for any cell of the row,
            // and each one loads the same record.
            id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            Empresas empresa = new Empresas().carregar(id);
            if (empresa != null)
            {
                txtNome.Text = empresa.nome.Trim();
                txtContato.Text = empresa.contato.Trim();
                txtEmail.Text = empresa.email.Trim();
                txtCelular.Text = empresa.celular.Trim();
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            id = 0;
            txtNome.Text = "";
            txtContato.Text = "";
            txtEmail.Text = "";
            txtCelular.Text = "";
            txtNome.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // The flag is checked again on each click, not only through the buttons disabled at
            // load.
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only the name is required, and a name of spaces counts as empty. Contact, e-mail and
            // mobile may stay blank.
            if (txtNome.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar NOME da empresa, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Empresas empresa = new Empresas();
            empresa.id = id;
            empresa.nome = txtNome.Text.Trim();
            empresa.contato = txtContato.Text.Trim();
            empresa.email = txtEmail.Text.Trim();
            empresa.celular = txtCelular.Text.Trim();
            // Example: after entering a row with id 12, Gravar updates company 12; after Novo, id
            // is 0 and a new company is inserted. When the call returns false, nothing is shown
            // here and the panel keeps its text.
            if (id == 0 ? empresa.incluir(empresa) : empresa.atualizar(empresa))
            {
                MessageBox.Show("OK! Empresa gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            // id stays 0 until a grid row is entered, so a delete needs a grid choice first.
            if (id == 0)
            {
                MessageBox.Show("Necessário selecionar EMPRESA, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // excluir refuses a company in use in tipos, carros or motoristas and says so.
            else if (MessageBox.Show("Confirma exclusão da empresa " + txtNome.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                && new Empresas().excluir(id))
            {
                MessageBox.Show("OK! Empresa excluída com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// ColumnID must stay first among the grid columns because the handlers read the id from
        /// Cells[0]. The group box is added to the form after the grid so that it takes the top
        /// strip and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxEmpresa = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtNome = new TextBox();
            this.txtContato = new TextBox();
            this.txtEmail = new TextBox();
            this.txtCelular = new TextBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnNome = new DataGridViewTextBoxColumn();
            this.ColumnContato = new DataGridViewTextBoxColumn();
            this.ColumnEmail = new DataGridViewTextBoxColumn();
            this.ColumnCelular = new DataGridViewTextBoxColumn();
            this.gboxEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxEmpresa
            // 
            this.gboxEmpresa.Controls.Add(this.label1);
            this.gboxEmpresa.Controls.Add(this.label2);
            this.gboxEmpresa.Controls.Add(this.label3);
            this.gboxEmpresa.Controls.Add(this.label4);
            this.gboxEmpresa.Controls.Add(this.txtNome);
            this.gboxEmpresa.Controls.Add(this.txtContato);
            this.gboxEmpresa.Controls.Add(this.txtEmail);
            this.gboxEmpresa.Controls.Add(this.txtCelular);
            this.gboxEmpresa.Controls.Add(this.btnNovo);
            this.gboxEmpresa.Controls.Add(this.btnGravar);
            this.gboxEmpresa.Controls.Add(this.btnExcluir);
            this.gboxEmpresa.Dock = DockStyle.Top;
            this.gboxEmpresa.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxEmpresa.ForeColor = Color.Maroon;
            this.gboxEmpresa.Name = "gboxEmpresa";
            this.gboxEmpresa.Size = new Size(784, 130);
            this.gboxEmpresa.Text = "Empresa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F);
            this.label1.ForeColor = Color.FromArgb(0, 64, 128);
            this.label1.Location = new Point(12, 30);
            this.label1.Text = "Nome.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F);
            this.label2.ForeColor = Color.FromArgb(0, 64, 128);
            this.label2.Location = new Point(322, 30);
            this.label2.Text = "Contato.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F);
            this.label3.ForeColor = Color.FromArgb(0, 64, 128);
            this.label3.Location = new Point(12, 76);
            this.label3.Text = "E-mail.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9F);
            this.label4.ForeColor = Color.FromArgb(0, 64, 128);
            this.label4.Location = new Point(322, 76);
            this.label4.Text = "Celular.";
            // 
            // txtNome
            // 
            this.txtNome.Font = new Font("Arial", 9F);
            this.txtNome.Location = new Point(15, 48);
            this.txtNome.MaxLength = 100;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new Size(300, 21);
            this.txtNome.TabIndex = 0;
            // 
            // txtContato
            // 
            this.txtContato.Font = new Font("Arial", 9F);
            this.txtContato.Location = new Point(325, 48);
            this.txtContato.MaxLength = 100;
            this.txtContato.Name = "txtContato";
            this.txtContato.Size = new Size(250, 21);
            this.txtContato.TabIndex = 1;
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new Font("Arial", 9F);
            this.txtEmail.Location = new Point(15, 94);
            this.txtEmail.MaxLength = 150;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(300, 21);
            this.txtEmail.TabIndex = 2;
            // 
            // txtCelular
            // 
            this.txtCelular.Font = new Font("Arial", 9F);
            this.txtCelular.Location = new Point(325, 94);
            this.txtCelular.MaxLength = 30;
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.Size = new Size(150, 21);
            this.txtCelular.TabIndex = 3;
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
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnNome, this.ColumnContato, this.ColumnEmail, this.ColumnCelular });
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
            // ColumnNome
            // 
            this.ColumnNome.DataPropertyName = "nome";
            this.ColumnNome.HeaderText = "Nome";
            this.ColumnNome.Name = "ColumnNome";
            this.ColumnNome.Width = 230;
            // 
            // ColumnContato
            // 
            this.ColumnContato.DataPropertyName = "contato";
            this.ColumnContato.HeaderText = "Contato";
            this.ColumnContato.Name = "ColumnContato";
            this.ColumnContato.Width = 180;
            // 
            // ColumnEmail
            // 
            this.ColumnEmail.DataPropertyName = "email";
            this.ColumnEmail.HeaderText = "E-mail";
            this.ColumnEmail.Name = "ColumnEmail";
            this.ColumnEmail.Width = 200;
            // 
            // ColumnCelular
            // 
            this.ColumnCelular.DataPropertyName = "celular";
            this.ColumnCelular.HeaderText = "Celular";
            this.ColumnCelular.Name = "ColumnCelular";
            this.ColumnCelular.Width = 120;
            // 
            // FrmEmpresas
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 411);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxEmpresa);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmEmpresas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Empresas.";
            this.Load += new EventHandler(this.FrmEmpresas_Load);
            this.gboxEmpresa.ResumeLayout(false);
            this.gboxEmpresa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
