/*
 * Maintains the list of job functions: a grid of all functions ordered by name under an edit panel
 * docked at the top. Entering a grid cell loads that function by id into the fields and sets id.
 * Novo clears the fields and sets id to 0. Saving inserts when id is 0 and updates otherwise, then
 * reloads the grid on success. atualizarGrid ends by calling btnNovo_Click, so every refresh
 * leaves the form on a new, empty function. A read-only profile disables the buttons and stops
 * save and delete.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmFuncoes : Form
    {
        private GroupBox gboxFuncao;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtFuncao;
        private CheckBox chkTrafego;
        private NumericUpDown nudSalario;
        private NumericUpDown nudGratificacao;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnFuncao;
        private DataGridViewCheckBoxColumn ColumnTrafego;
        private DataGridViewTextBoxColumn ColumnSalario;
        private DataGridViewTextBoxColumn ColumnGratificacao;
        /// <summary>
        /// Id of the function in the fields, or 0 for a new one.
        /// </summary>
        private int id = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmFuncoes()
        {
            InitializeComponent();
        }

        private void FrmFuncoes_Load(object sender, EventArgs e)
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
            // The DataSource is unbound before Rows.Clear because clearing the rows of a bound
            // grid throws.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            // trafego as a bool, which the check box column shows.
            dataGridView1.DataSource = new Funcoes().listar("", " order by funcao").Select(f => new { f.id, f.funcao, trafego = f.trafego == 1, f.salario, f.gratificacao }).ToList();
            // No row is chosen after a refresh, so choosing any row loads it.
            dataGridView1.CurrentCell = null;
            btnNovo_Click(null, null);
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cells[0] is the hidden ColumnID. CellEnter fires for each cell entered, so moving
            // across columns of the same row reloads the same record.
            id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            Funcoes funcao = new Funcoes().carregar(id);
            if (funcao != null)
            {
                txtFuncao.Text = funcao.funcao.Trim();
                chkTrafego.Checked = funcao.trafego == 1;
                // NumericUpDown throws for values outside its range, which is 0 to 9999999 as set
                // in InitializeComponent.
                nudSalario.Value = (decimal)funcao.salario;
                nudGratificacao.Value = (decimal)funcao.gratificacao;
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            id = 0;
            txtFuncao.Text = "";
            chkTrafego.Checked = false;
            nudSalario.Value = 0;
            nudGratificacao.Value = 0;
            txtFuncao.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtFuncao.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar FUNÇÃO, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Funcoes funcao = new Funcoes();
            funcao.id = id;
            funcao.funcao = txtFuncao.Text.Trim();
            funcao.trafego = chkTrafego.Checked ? 1 : 0;
            funcao.salario = (double)nudSalario.Value;
            funcao.gratificacao = (double)nudGratificacao.Value;
            // incluir and atualizar return whether they succeeded. On false nothing is shown here
            // and the fields are kept for another try.
            if (id == 0 ? funcao.incluir(funcao) : funcao.atualizar(funcao))
            {
                MessageBox.Show("OK! Função gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            if (id == 0)
            {
                MessageBox.Show("Necessário selecionar FUNÇÃO, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show("Confirma exclusão da função " + txtFuncao.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                && new Funcoes().excluir(id))
            {
                MessageBox.Show("OK! Função excluída com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// estiloValor is shared by both money columns and formats them with N2 for the current
        /// culture; in an English culture 1234.5 shows as "1,234.50". The grid is added before the
        /// group box, so the group docks at the top first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloValor = new DataGridViewCellStyle();
            this.gboxFuncao = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtFuncao = new TextBox();
            this.chkTrafego = new CheckBox();
            this.nudSalario = new NumericUpDown();
            this.nudGratificacao = new NumericUpDown();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnFuncao = new DataGridViewTextBoxColumn();
            this.ColumnTrafego = new DataGridViewCheckBoxColumn();
            this.ColumnSalario = new DataGridViewTextBoxColumn();
            this.ColumnGratificacao = new DataGridViewTextBoxColumn();
            this.gboxFuncao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudSalario).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudGratificacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxFuncao
            // 
            this.gboxFuncao.Controls.Add(this.label1);
            this.gboxFuncao.Controls.Add(this.label2);
            this.gboxFuncao.Controls.Add(this.label3);
            this.gboxFuncao.Controls.Add(this.txtFuncao);
            this.gboxFuncao.Controls.Add(this.chkTrafego);
            this.gboxFuncao.Controls.Add(this.nudSalario);
            this.gboxFuncao.Controls.Add(this.nudGratificacao);
            this.gboxFuncao.Controls.Add(this.btnNovo);
            this.gboxFuncao.Controls.Add(this.btnGravar);
            this.gboxFuncao.Controls.Add(this.btnExcluir);
            this.gboxFuncao.Dock = DockStyle.Top;
            this.gboxFuncao.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxFuncao.ForeColor = Color.Maroon;
            this.gboxFuncao.Name = "gboxFuncao";
            this.gboxFuncao.Size = new Size(784, 130);
            this.gboxFuncao.Text = "Função";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F);
            this.label1.ForeColor = Color.FromArgb(0, 64, 128);
            this.label1.Location = new Point(12, 30);
            this.label1.Text = "Função.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F);
            this.label2.ForeColor = Color.FromArgb(0, 64, 128);
            this.label2.Location = new Point(12, 76);
            this.label2.Text = "Salário.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F);
            this.label3.ForeColor = Color.FromArgb(0, 64, 128);
            this.label3.Location = new Point(162, 76);
            this.label3.Text = "Gratificação.";
            // 
            // txtFuncao
            // 
            this.txtFuncao.Font = new Font("Arial", 9F);
            this.txtFuncao.Location = new Point(15, 48);
            this.txtFuncao.MaxLength = 100;
            this.txtFuncao.Name = "txtFuncao";
            this.txtFuncao.Size = new Size(300, 21);
            this.txtFuncao.TabIndex = 0;
            // 
            // chkTrafego
            // 
            this.chkTrafego.AutoSize = true;
            this.chkTrafego.Font = new Font("Arial", 9F);
            this.chkTrafego.ForeColor = Color.FromArgb(0, 64, 128);
            this.chkTrafego.Location = new Point(325, 50);
            this.chkTrafego.Name = "chkTrafego";
            this.chkTrafego.TabIndex = 1;
            this.chkTrafego.Text = "Tráfego (motoristas e cobradores).";
            // 
            // nudSalario
            // 
            this.nudSalario.DecimalPlaces = 2;
            this.nudSalario.Font = new Font("Arial", 9F);
            this.nudSalario.Location = new Point(15, 94);
            this.nudSalario.Maximum = 9999999;
            this.nudSalario.Name = "nudSalario";
            this.nudSalario.Size = new Size(140, 21);
            this.nudSalario.TabIndex = 2;
            this.nudSalario.TextAlign = HorizontalAlignment.Right;
            this.nudSalario.ThousandsSeparator = true;
            // 
            // nudGratificacao
            // 
            this.nudGratificacao.DecimalPlaces = 2;
            this.nudGratificacao.Font = new Font("Arial", 9F);
            this.nudGratificacao.Location = new Point(165, 94);
            this.nudGratificacao.Maximum = 9999999;
            this.nudGratificacao.Name = "nudGratificacao";
            this.nudGratificacao.Size = new Size(140, 21);
            this.nudGratificacao.TabIndex = 3;
            this.nudGratificacao.TextAlign = HorizontalAlignment.Right;
            this.nudGratificacao.ThousandsSeparator = true;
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
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnFuncao, this.ColumnTrafego, this.ColumnSalario, this.ColumnGratificacao });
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
            // ColumnFuncao
            // 
            this.ColumnFuncao.DataPropertyName = "funcao";
            this.ColumnFuncao.HeaderText = "Função";
            this.ColumnFuncao.Name = "ColumnFuncao";
            this.ColumnFuncao.Width = 300;
            // 
            // ColumnTrafego
            // 
            this.ColumnTrafego.DataPropertyName = "trafego";
            this.ColumnTrafego.HeaderText = "Tráfego";
            this.ColumnTrafego.Name = "ColumnTrafego";
            this.ColumnTrafego.Width = 70;
            // 
            // ColumnSalario
            // 
            estiloValor.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloValor.Format = "N2";
            this.ColumnSalario.DataPropertyName = "salario";
            this.ColumnSalario.DefaultCellStyle = estiloValor;
            this.ColumnSalario.HeaderText = "Salário";
            this.ColumnSalario.Name = "ColumnSalario";
            this.ColumnSalario.Width = 130;
            // 
            // ColumnGratificacao
            // 
            this.ColumnGratificacao.DataPropertyName = "gratificacao";
            this.ColumnGratificacao.DefaultCellStyle = estiloValor;
            this.ColumnGratificacao.HeaderText = "Gratificação";
            this.ColumnGratificacao.Name = "ColumnGratificacao";
            this.ColumnGratificacao.Width = 130;
            // 
            // FrmFuncoes
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 411);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxFuncao);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmFuncoes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Funções.";
            this.Load += new EventHandler(this.FrmFuncoes_Load);
            this.gboxFuncao.ResumeLayout(false);
            this.gboxFuncao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudSalario).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudGratificacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
