/*
 * Keeps the list of tipos per empresa in a single form. The grid shows the records from
 * Tipos.listar, entering a row loads that record into the text box, combo and check box above it,
 * and Gravar writes those inputs back as an insert or an update. The field id links the two
 * halves: a grid row sets it to that record's key, and Novo and every grid refresh reset it to 0.
 * Gravar and Excluir read id to choose between insert and update, or to find the row to delete.
 * When Perfil.somenteConsultar is true, the buttons are disabled on load, and Gravar and Excluir
 * also check it themselves.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmTipos : Form
    {
        private GroupBox gboxTipo;
        private Label label1;
        private Label label2;
        private TextBox txtTipo;
        private ComboBox cmbEmpresa;
        private CheckBox chkAtivo;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnTipo;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private DataGridViewCheckBoxColumn ColumnAtivo;
        /// <summary>
        /// 0 sends Gravar to insert and makes Excluir ask for a selection; any other value is the
        /// key of the loaded record.
        /// </summary>
        private int id = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmTipos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Display and value members are set before DataSource, so the combo shows nome and its
        /// SelectedValue is the id that btnGravar_Click converts to the empresa key.
        /// </summary>
        private void FrmTipos_Load(object sender, EventArgs e)
        {
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";
            cmbEmpresa.DataSource = new Empresas().listar("");
            atualizarGrid();
            // With a read-only profile, browsing the grid still loads rows into the inputs; only
            // the three buttons are blocked.
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnExcluir.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the four designer columns appear, matched by
        /// DataPropertyName to the projection's id, tipo, empresaDescricao and ativo. The old
        /// binding is dropped and its rows cleared before the new list is bound.
        /// </summary>
        private void atualizarGrid()
        {
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            // ativo as a bool, which the check box column shows.
            dataGridView1.DataSource = new Tipos().listar().Select(t => new { t.id, t.tipo, t.empresaDescricao, ativo = t.ativo == 1 }).ToList();
            // No row is chosen after a refresh, so choosing any row loads it.
            dataGridView1.CurrentCell = null;
            // The reset runs last, after CurrentCell is cleared, so a refresh never leaves id
            // pointing at a record; a later save or delete needs a fresh row choice.
            btnNovo_Click(null, null);
        }

        /// <summary>
        /// Cells[0] is the hidden ColumnID, so the key comes from the row and the full record is
        /// reloaded with carregar. If carregar returns null, id still holds the row key while the
        /// inputs keep their previous text.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            Tipos tipo = new Tipos().carregar(id);
            if (tipo != null)
            {
                txtTipo.Text = tipo.tipo.Trim();
                cmbEmpresa.SelectedValue = tipo.empresa;
                chkAtivo.Checked = tipo.ativo == 1;
            }
        }

        /// <summary>
        /// Also called from atualizarGrid with null arguments, which the body never reads. The
        /// company combo is left on its current selection, so a new type starts under the last
        /// company shown.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            id = 0;
            txtTipo.Text = "";
            chkAtivo.Checked = false;
            txtTipo.Focus();
        }

        /// <summary>
        /// The checks run in order: license, non-empty tipo, the active-per-company rule, then
        /// insert or update chosen by id. An inactive tipo skips verificarAtivo, so a company can
        /// have any number of inactive types.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtTipo.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar TIPO, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Tipos tipo = new Tipos();
            tipo.id = id;
            tipo.tipo = txtTipo.Text.Trim();
            // Convert.ToInt32 turns a null SelectedValue (no company selected) into 0.
            tipo.empresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            tipo.ativo = chkAtivo.Checked ? 1 : 0;
            // One active type per company: another active type of the company blocks this one.
            if (tipo.ativo == 1 && tipo.verificarAtivo(tipo))
            {
                MessageBox.Show("Empresa já possui TIPO ativo, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (id == 0)
            {
                // The id is not serial: getId gives MAX+1, or 0 after showing an error.
                tipo.id = tipo.getId();
                // The && short-circuits, so insert runs only when getId produced a key. On either
                // failure the inputs stay as typed and no success message appears.
                if (tipo.id == 0 || !tipo.insert(tipo))
                {
                    return;
                }
            }
            else
            {
                tipo.atualizar(tipo);
            }
            MessageBox.Show("OK! Tipo gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The refresh ends in btnNovo_Click, so after a save the form is ready for a new
            // entry.
            atualizarGrid();
        }

        /// <summary>
        /// The confirmation defaults to No (Button2), and delete runs only after Yes. The grid is
        /// refreshed only when delete reports success.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (id == 0)
            {
                MessageBox.Show("Necessário selecionar TIPO, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // delete refuses a type in use in itinerários, escalas or movimento and says so.
            else if (MessageBox.Show("Confirma exclusão do tipo " + txtTipo.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                && new Tipos().delete(id))
            {
                MessageBox.Show("OK! Tipo excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// gboxTipo is docked at the top with the inputs and buttons, and the read-only, full-row
        /// grid fills the rest. ColumnID must stay the first column, because
        /// dataGridView1_CellEnter reads the key from Cells[0].
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxTipo = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtTipo = new TextBox();
            this.cmbEmpresa = new ComboBox();
            this.chkAtivo = new CheckBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnTipo = new DataGridViewTextBoxColumn();
            this.ColumnEmpresa = new DataGridViewTextBoxColumn();
            this.ColumnAtivo = new DataGridViewCheckBoxColumn();
            this.gboxTipo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxTipo
            // 
            this.gboxTipo.Controls.Add(this.label1);
            this.gboxTipo.Controls.Add(this.label2);
            this.gboxTipo.Controls.Add(this.txtTipo);
            this.gboxTipo.Controls.Add(this.cmbEmpresa);
            this.gboxTipo.Controls.Add(this.chkAtivo);
            this.gboxTipo.Controls.Add(this.btnNovo);
            this.gboxTipo.Controls.Add(this.btnGravar);
            this.gboxTipo.Controls.Add(this.btnExcluir);
            this.gboxTipo.Dock = DockStyle.Top;
            this.gboxTipo.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxTipo.ForeColor = Color.Maroon;
            this.gboxTipo.Name = "gboxTipo";
            this.gboxTipo.Size = new Size(784, 100);
            this.gboxTipo.Text = "Tipo";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F);
            this.label1.ForeColor = Color.FromArgb(0, 64, 128);
            this.label1.Location = new Point(12, 30);
            this.label1.Text = "Tipo.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F);
            this.label2.ForeColor = Color.FromArgb(0, 64, 128);
            this.label2.Location = new Point(252, 30);
            this.label2.Text = "Empresa.";
            // 
            // txtTipo
            // 
            this.txtTipo.Font = new Font("Arial", 9F);
            this.txtTipo.Location = new Point(15, 48);
            this.txtTipo.MaxLength = 100;
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.Size = new Size(230, 21);
            this.txtTipo.TabIndex = 0;
            // 
            // cmbEmpresa
            // 
            this.cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEmpresa.Font = new Font("Arial", 9F);
            this.cmbEmpresa.Location = new Point(255, 48);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new Size(200, 23);
            this.cmbEmpresa.TabIndex = 1;
            // 
            // chkAtivo
            // 
            this.chkAtivo.AutoSize = true;
            this.chkAtivo.Font = new Font("Arial", 9F);
            this.chkAtivo.ForeColor = Color.FromArgb(0, 64, 128);
            this.chkAtivo.Location = new Point(465, 50);
            this.chkAtivo.Name = "chkAtivo";
            this.chkAtivo.TabIndex = 2;
            this.chkAtivo.Text = "Ativo.";
            // 
            // btnNovo
            // 
            this.btnNovo.Font = new Font("Arial", 9F);
            this.btnNovo.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnNovo.Location = new Point(530, 44);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new Size(75, 28);
            this.btnNovo.TabIndex = 3;
            this.btnNovo.Text = "Novo";
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Font = new Font("Arial", 9F);
            this.btnGravar.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnGravar.Location = new Point(610, 44);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 4;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Font = new Font("Arial", 9F);
            this.btnExcluir.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnExcluir.Location = new Point(690, 44);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new Size(75, 28);
            this.btnExcluir.TabIndex = 5;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnTipo, this.ColumnEmpresa, this.ColumnAtivo });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // ColumnID
            // 
            this.ColumnID.DataPropertyName = "id";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.Visible = false;
            // 
            // ColumnTipo
            // 
            this.ColumnTipo.DataPropertyName = "tipo";
            this.ColumnTipo.HeaderText = "Tipo";
            this.ColumnTipo.Name = "ColumnTipo";
            this.ColumnTipo.Width = 300;
            // 
            // ColumnEmpresa
            // 
            this.ColumnEmpresa.DataPropertyName = "empresaDescricao";
            this.ColumnEmpresa.HeaderText = "Empresa";
            this.ColumnEmpresa.Name = "ColumnEmpresa";
            this.ColumnEmpresa.Width = 250;
            // 
            // ColumnAtivo
            // 
            this.ColumnAtivo.DataPropertyName = "ativo";
            this.ColumnAtivo.HeaderText = "Ativo";
            this.ColumnAtivo.Name = "ColumnAtivo";
            this.ColumnAtivo.Width = 60;
            // 
            // FrmTipos
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 411);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxTipo);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmTipos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Itinerários - Tipos.";
            this.Load += new EventHandler(this.FrmTipos_Load);
            this.gboxTipo.ResumeLayout(false);
            this.gboxTipo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
