/*
 * Lists the operating days generated for the company passed to the constructor, newest first, and
 * shows the two history texts of the row the user enters. The substitution button opens
 * FrmAcompanhamentoEscalas modally for the selected day's date. Once that dialog closes, it puts
 * an audit entry at the top of the operator history, saves it and reloads both text boxes.
 * idMovimento links the selection to the button: it stays 0 until a row is entered. While
 * Perfil.somenteConsultar is true, the button is disabled on load and its handler does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    /// <summary>
    /// The operating days generated for one company's types, with both histories. A chosen day
    /// opens FrmAcompanhamentoEscalas to change its cars and drivers, and the operator history
    /// gets the audit line.
    /// </summary>
    public class FrmAcompanhamentoSubstituicoes : Form
    {
        private Label label1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnId;
        private DataGridViewTextBoxColumn ColumnData;
        private DataGridViewTextBoxColumn ColumnTipo;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private Label label2;
        private TextBox txtVALRALOR;
        private Label label3;
        private TextBox txtOperadora;
        private Button btnSubstituir;

        /// <summary>
        /// The company whose days are listed; it is also passed on to FrmAcompanhamentoEscalas.
        /// </summary>
        private int idEmpresaForm = 0;
        /// <summary>
        /// Id of the day last loaded by carregarHistorico; 0 means no day has been chosen yet.
        /// </summary>
        private int idMovimento = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmAcompanhamentoSubstituicoes(int idEmpresa)
        {
            idEmpresaForm = idEmpresa;
            InitializeComponent();
        }

        private void FrmAcompanhamentoSubstituicoes_Load(object sender, EventArgs e)
        {
            atualizarGrid();
            if (Perfil.somenteConsultar == true)
            {
                btnSubstituir.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void atualizarGrid()
        {
            MovimentoGerados gerados = new MovimentoGerados();
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = gerados.listarTable(" order by m.data_operacional desc", " where t.empresa = " + idEmpresaForm);
        }

        private void carregarHistorico(int id)
        {
            MovimentoGerados gerados = new MovimentoGerados();
            gerados = gerados.carregar(id);
            // Takes the id of the loaded record, not the argument, so a lookup that returns
            // another record changes the selection.
            idMovimento = gerados.id;
            txtVALRALOR.Text = gerados.valralor_historico;
            txtOperadora.Text = gerados.operadora_historico;
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cells[0] is the hidden Id column, so entering any cell of a row loads that row's
            // histories.
            carregarHistorico(Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value));
        }

        private void btnSubstituir_Click(object sender, EventArgs e)
        {
            // The check is repeated here as well as on load; while it holds, nothing is opened and
            // no history is written.
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (idMovimento == 0)
            {
                MessageBox.Show("Necessário selecionar DIA OPERACIONAL, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            MovimentoGerados gerados = new MovimentoGerados();
            // The day is reloaded from the database, so the audit entry goes above the stored
            // history rather than the text shown in the box.
            gerados = gerados.carregar(idMovimento);
            string data = gerados.data_operacional.ToShortDateString();

            FrmAcompanhamentoEscalas substituir = new FrmAcompanhamentoEscalas(idEmpresaForm, data);
            // ShowDialog blocks until the substitution dialog closes; the audit entry is written
            // afterwards, whatever was done in the dialog.
            substituir.ShowDialog();

            Sistema sistema = new Sistema();
            sistema = sistema.carregar();
            string strMsg = "EM: " + sistema.data.ToShortDateString() + " às " + sistema.hora + " - Usuário: " + Perfil.usuario + " - Computador: " + Environment.MachineName;
            strMsg = strMsg + Environment.NewLine + "SUBSTITUIÇÕES Carros/Motoristas no Dia Operacional <" + data + " - " + gerados.tipoDescricao.Trim() + ">";
            strMsg = strMsg + Environment.NewLine + "-----------------------------------------------------";
            // The new entry goes above older ones, so the history reads newest first: the date,
            // user and machine line, then the SUBSTITUIÇÕES line, then the dashed separator, then
            // the previous text.
            gerados.operadora_historico = strMsg + Environment.NewLine + gerados.operadora_historico;
            gerados.atualizarOperadora(gerados, " where id = " + gerados.id);

            // Reloads the saved record so both boxes show what was stored.
            carregarHistorico(gerados.id);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            dataGridView1 = new DataGridView();
            ColumnId = new DataGridViewTextBoxColumn();
            ColumnData = new DataGridViewTextBoxColumn();
            ColumnTipo = new DataGridViewTextBoxColumn();
            ColumnEmpresa = new DataGridViewTextBoxColumn();
            label2 = new Label();
            txtVALRALOR = new TextBox();
            label3 = new Label();
            txtOperadora = new TextBox();
            btnSubstituir = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();

            label1.Font = new Font("Arial", 9F, FontStyle.Bold);
            label1.Location = new Point(12, 12);
            label1.Size = new Size(300, 18);
            label1.Text = "Dias Operacionais Gerados.";
            ColumnId.DataPropertyName = "id";
            ColumnId.HeaderText = "Id";
            ColumnId.Name = "ColumnId";
            ColumnId.Visible = false;
            ColumnData.DataPropertyName = "data_operacional";
            ColumnData.DefaultCellStyle.Format = "d";
            ColumnData.HeaderText = "Data";
            ColumnData.Name = "ColumnData";
            ColumnData.Width = 90;
            ColumnTipo.DataPropertyName = "tipo";
            ColumnTipo.HeaderText = "Tipo";
            ColumnTipo.Name = "ColumnTipo";
            ColumnTipo.Width = 170;
            ColumnEmpresa.DataPropertyName = "nomeempresa";
            ColumnEmpresa.HeaderText = "Empresa";
            ColumnEmpresa.Name = "ColumnEmpresa";
            ColumnEmpresa.Width = 130;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { ColumnId, ColumnData, ColumnTipo, ColumnEmpresa });
            dataGridView1.Location = new Point(12, 32);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(410, 470);
            dataGridView1.CellEnter += new DataGridViewCellEventHandler(dataGridView1_CellEnter);
            label2.Font = new Font("Arial", 9F, FontStyle.Bold);
            label2.Location = new Point(435, 12);
            label2.Size = new Size(300, 18);
            label2.Text = "Histórico RENTELIN.";
            txtVALRALOR.BackColor = Color.WhiteSmoke;
            txtVALRALOR.Location = new Point(435, 32);
            txtVALRALOR.Multiline = true;
            txtVALRALOR.Name = "txtVALRALOR";
            txtVALRALOR.ReadOnly = true;
            txtVALRALOR.ScrollBars = ScrollBars.Vertical;
            txtVALRALOR.Size = new Size(440, 210);
            label3.Font = new Font("Arial", 9F, FontStyle.Bold);
            label3.Location = new Point(435, 250);
            label3.Size = new Size(300, 18);
            label3.Text = "Histórico Operadora.";
            txtOperadora.BackColor = Color.WhiteSmoke;
            txtOperadora.Location = new Point(435, 270);
            txtOperadora.Multiline = true;
            txtOperadora.Name = "txtOperadora";
            txtOperadora.ReadOnly = true;
            txtOperadora.ScrollBars = ScrollBars.Vertical;
            txtOperadora.Size = new Size(440, 190);
            btnSubstituir.Location = new Point(435, 470);
            btnSubstituir.Name = "btnSubstituir";
            btnSubstituir.Size = new Size(250, 32);
            btnSubstituir.Text = "Substituir Motoristas/Carros do Dia";
            btnSubstituir.Click += new EventHandler(btnSubstituir_Click);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(890, 515);
            Controls.Add(label1);
            Controls.Add(dataGridView1);
            Controls.Add(label2);
            Controls.Add(txtVALRALOR);
            Controls.Add(label3);
            Controls.Add(txtOperadora);
            Controls.Add(btnSubstituir);
            Font = new Font("Arial", 9F);
            ForeColor = Color.FromArgb(0, 64, 128);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            Name = "FrmAcompanhamentoSubstituicoes";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Dias Gerados Operadora - Substituir Motoristas/Carros.";
            Load += new EventHandler(FrmAcompanhamentoSubstituicoes_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
