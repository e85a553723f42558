/*
 * Keeps a grid of bairro records next to a single text box used to edit one of them. The id field
 * carries state between the handlers: entering a grid row loads that record and sets id, while
 * Novo and every grid refresh reset it to 0. Gravar inserts when id is 0 and updates otherwise,
 * and Excluir needs a nonzero id. After a successful save or delete the grid is rebound from
 * PontosBairros.listar. When Perfil.somenteConsultar is true, the buttons are disabled on load and
 * the save and delete handlers refuse to act.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmPontosBairros : Form
    {
        private GroupBox gboxBairro;
        private Label label1;
        private TextBox txtBairro;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnBairro;
        /// <summary>
        /// Zero means the text box holds a new record. Any other value is the id of the grid row
        /// last entered; it makes btnGravar_Click update instead of insert and lets
        /// btnExcluir_Click delete.
        /// </summary>
        private int id = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmPontosBairros()
        {
            InitializeComponent();
        }

        private void FrmPontosBairros_Load(object sender, EventArgs e)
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
            // Unbinding comes first because Rows.Clear throws on a grid that still has a data
            // source.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = new PontosBairros().listar("", " order by bairro");
            // No row is chosen after a refresh, so choosing any row loads it.
            dataGridView1.CurrentCell = null;
            // Binding may raise CellEnter and leave id set to the first row. Resetting here
            // returns the form to new-record mode, so a save right after a refresh inserts.
            btnNovo_Click(null, null);
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the hidden ColumnID bound to id. The record is then read again through
            // carregar rather than taken from the grid text. For example, entering a row whose id
            // is 7 sets id to 7 and fills the text box from record 7.
            id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            PontosBairros bairro = new PontosBairros().carregar(id);
            if (bairro != null)
            {
                txtBairro.Text = bairro.bairro.Trim();
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            id = 0;
            txtBairro.Text = "";
            txtBairro.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtBairro.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar BAIRRO, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            PontosBairros bairro = new PontosBairros();
            bairro.id = id;
            bairro.bairro = txtBairro.Text.Trim();
            // With id 0 the record goes to incluir, otherwise to atualizar. Only a true result
            // refreshes the grid, so on a false result the typed text and id stay in place for
            // another try.
            if (id == 0 ? bairro.incluir(bairro) : bairro.atualizar(bairro))
            {
                MessageBox.Show("OK! Bairro gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            // The confirmation defaults to No (Button2), and the short-circuit && calls excluir
            // only after Yes. The refresh follows only when excluir returns true.
            if (id == 0)
            {
                MessageBox.Show("Necessário selecionar BAIRRO, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show("Confirma exclusão do bairro " + txtBairro.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                && new PontosBairros().excluir(id))
            {
                MessageBox.Show("OK! Bairro excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// The grid is added before the group box, so the Top-docked box claims its strip first and
        /// the Fill-docked grid takes the rest. The grid is read-only and rejects user adds and
        /// deletes, so changes go only through the text box and the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxBairro = new GroupBox();
            this.label1 = new Label();
            this.txtBairro = new TextBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnBairro = new DataGridViewTextBoxColumn();
            this.gboxBairro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxBairro
            // 
            this.gboxBairro.Controls.Add(this.label1);
            this.gboxBairro.Controls.Add(this.txtBairro);
            this.gboxBairro.Controls.Add(this.btnNovo);
            this.gboxBairro.Controls.Add(this.btnGravar);
            this.gboxBairro.Controls.Add(this.btnExcluir);
            this.gboxBairro.Dock = DockStyle.Top;
            this.gboxBairro.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxBairro.ForeColor = Color.Maroon;
            this.gboxBairro.Name = "gboxBairro";
            this.gboxBairro.Size = new Size(584, 100);
            this.gboxBairro.Text = "Bairro";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F);
            this.label1.ForeColor = Color.FromArgb(0, 64, 128);
            this.label1.Location = new Point(12, 30);
            this.label1.Text = "Bairro.";
            // 
            // txtBairro
            // 
            this.txtBairro.Font = new Font("Arial", 9F);
            this.txtBairro.Location = new Point(15, 48);
            this.txtBairro.MaxLength = 100;
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Size = new Size(300, 21);
            this.txtBairro.TabIndex = 0;
            // 
            // btnNovo
            // 
            this.btnNovo.Font = new Font("Arial", 9F);
            this.btnNovo.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnNovo.Location = new Point(330, 44);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new Size(75, 28);
            this.btnNovo.TabIndex = 1;
            this.btnNovo.Text = "Novo";
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Font = new Font("Arial", 9F);
            this.btnGravar.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnGravar.Location = new Point(410, 44);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 2;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Font = new Font("Arial", 9F);
            this.btnExcluir.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnExcluir.Location = new Point(490, 44);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new Size(75, 28);
            this.btnExcluir.TabIndex = 3;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnBairro });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // ColumnID
            // 
            this.ColumnID.DataPropertyName = "id";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.Visible = false;
            // 
            // ColumnBairro
            // 
            this.ColumnBairro.DataPropertyName = "bairro";
            this.ColumnBairro.HeaderText = "Bairro";
            this.ColumnBairro.Name = "ColumnBairro";
            this.ColumnBairro.Width = 400;
            // 
            // FrmPontosBairros
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 411);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxBairro);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmPontosBairros";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Bairros Pontos.";
            this.Load += new EventHandler(this.FrmPontosBairros_Load);
            this.gboxBairro.ResumeLayout(false);
            this.gboxBairro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
