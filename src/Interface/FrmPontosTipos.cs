/*
 * Keeps a grid of characteristic records, each with a name and a description, together with two
 * text boxes for editing the selected one. The id field links the handlers: a grid row entered
 * through CellEnter sets id and fills both boxes, while Novo and every refresh set it back to 0.
 * On that basis Gravar either inserts or updates through PontosTipos, and Excluir deletes only a
 * selected record after confirmation. Each successful write rebinds the grid ordered by nome. When
 * Perfil.somenteConsultar is true, the buttons are disabled on load and saving and deleting are
 * refused with a message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmPontosTipos : Form
    {
        private GroupBox gboxCaracteristica;
        private Label label1;
        private Label label2;
        private TextBox txtNome;
        private TextBox txtDescricao;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnNome;
        private DataGridViewTextBoxColumn ColumnDescricao;
        /// <summary>
        /// Zero marks a new, unsaved record. A nonzero value is the id of the row last entered and
        /// selects atualizar over incluir when saving, and it is required for deleting.
        /// </summary>
        private int id = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmPontosTipos()
        {
            InitializeComponent();
        }

        private void FrmPontosTipos_Load(object sender, EventArgs e)
        {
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
            // The data source is dropped before Rows.Clear, which a bound grid would reject.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = new PontosTipos().listar("", " order by nome");
            // No row is chosen after a refresh, so choosing any row loads it.
            dataGridView1.CurrentCell = null;
            // Binding can fire CellEnter for the first row and set id. This reset clears both
            // boxes and id, so the next save inserts.
            btnNovo_Click(null, null);
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cells[0] is the hidden id column. Both text fields are then reloaded from carregar,
            // so they show the stored values trimmed rather than the grid's cell text.
            id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            PontosTipos tipo = new PontosTipos().carregar(id);
            if (tipo != null)
            {
                txtNome.Text = tipo.nome.Trim();
                txtDescricao.Text = tipo.descricao.Trim();
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            id = 0;
            txtNome.Text = "";
            txtDescricao.Text = "";
            txtNome.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only the name is required. The description may be left empty and is saved as the
            // trimmed text, possibly an empty string.
            if (txtNome.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar NOME da característica, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            PontosTipos tipo = new PontosTipos();
            tipo.id = id;
            tipo.nome = txtNome.Text.Trim();
            tipo.descricao = txtDescricao.Text.Trim();
            // If id is 0 the record is passed to incluir, otherwise to atualizar. The grid
            // refreshes only on a true result, so a failed save keeps the entered values.
            if (id == 0 ? tipo.incluir(tipo) : tipo.atualizar(tipo))
            {
                MessageBox.Show("OK! Característica gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            // The No button is the default in the confirmation. Because of the short-circuit &&,
            // excluir runs only after Yes, and the form refreshes only if it reports success.
            if (id == 0)
            {
                MessageBox.Show("Necessário selecionar CARACTERÍSTICA, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show("Confirma exclusão da característica " + txtNome.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                && new PontosTipos().excluir(id))
            {
                MessageBox.Show("OK! Característica excluída com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// The grid binds three designer columns, with the hidden id first, because CellEnter reads
        /// index 0. The name box allows 100 characters and the description box 255. The grid is
        /// added before the Top-docked group box so that it fills the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxCaracteristica = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtNome = new TextBox();
            this.txtDescricao = new TextBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnNome = new DataGridViewTextBoxColumn();
            this.ColumnDescricao = new DataGridViewTextBoxColumn();
            this.gboxCaracteristica.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxCaracteristica
            // 
            this.gboxCaracteristica.Controls.Add(this.label1);
            this.gboxCaracteristica.Controls.Add(this.label2);
            this.gboxCaracteristica.Controls.Add(this.txtNome);
            this.gboxCaracteristica.Controls.Add(this.txtDescricao);
            this.gboxCaracteristica.Controls.Add(this.btnNovo);
            this.gboxCaracteristica.Controls.Add(this.btnGravar);
            this.gboxCaracteristica.Controls.Add(this.btnExcluir);
            this.gboxCaracteristica.Dock = DockStyle.Top;
            this.gboxCaracteristica.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxCaracteristica.ForeColor = Color.Maroon;
            this.gboxCaracteristica.Name = "gboxCaracteristica";
            this.gboxCaracteristica.Size = new Size(784, 130);
            this.gboxCaracteristica.Text = "Característica";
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
            this.label2.Location = new Point(12, 76);
            this.label2.Text = "Descrição.";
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
            // txtDescricao
            // 
            this.txtDescricao.Font = new Font("Arial", 9F);
            this.txtDescricao.Location = new Point(15, 94);
            this.txtDescricao.MaxLength = 255;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new Size(500, 21);
            this.txtDescricao.TabIndex = 1;
            // 
            // btnNovo
            // 
            this.btnNovo.Font = new Font("Arial", 9F);
            this.btnNovo.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnNovo.Location = new Point(530, 90);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new Size(75, 28);
            this.btnNovo.TabIndex = 2;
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
            this.btnGravar.TabIndex = 3;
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
            this.btnExcluir.TabIndex = 4;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnNome, this.ColumnDescricao });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 5;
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
            // ColumnDescricao
            // 
            this.ColumnDescricao.DataPropertyName = "descricao";
            this.ColumnDescricao.HeaderText = "Descrição";
            this.ColumnDescricao.Name = "ColumnDescricao";
            this.ColumnDescricao.Width = 480;
            // 
            // FrmPontosTipos
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 411);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxCaracteristica);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmPontosTipos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Caracteristicas Pontos.";
            this.Load += new EventHandler(this.FrmPontosTipos_Load);
            this.gboxCaracteristica.ResumeLayout(false);
            this.gboxCaracteristica.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
