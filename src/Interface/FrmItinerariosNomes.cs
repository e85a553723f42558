/*
 * Edits the itinerary names: a grid lists every name with its company, and entering a row loads
 * that record into the fields above. The id field links the two halves: 0 means the fields hold a
 * new record, any other value is the record being edited, and Gravar inserts or updates according
 * to it. After each successful save or delete the grid is rebuilt and the fields are reset to a
 * new record. A read-only profile disables the buttons on load, and Gravar and Excluir check it
 * again before writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmItinerariosNomes : Form
    {
        private GroupBox gboxNome;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private TextBox txtNome;
        private ComboBox cmbEmpresa;
        private NumericUpDown nudIdDataprom;
        private CheckBox chkExibir;
        private TextBox txtMapaUrl;
        private CheckBox chkMostrarAvisos;
        private DateTimePicker dtInicial;
        private DateTimePicker dtFinal;
        private TextBox txtHorariosEmergencia;
        private TextBox txtTrajetoIda;
        private TextBox txtTrajetoVolta;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnNome;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        /// <summary>
        /// Key of the record shown in the fields; dataGridView1_CellEnter sets it and btnNovo_Click
        /// resets it to 0.
        /// </summary>
        private int id = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmItinerariosNomes()
        {
            InitializeComponent();
        }

        private void FrmItinerariosNomes_Load(object sender, EventArgs e)
        {
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";
            // The value and display members come before DataSource so the company combo shows
            // names and yields ids from its first binding.
            cmbEmpresa.DataSource = new Empresas().listar("");
            atualizarGrid();
            // The license check runs after the grid load, so the names can still be browsed in
            // read-only mode.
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
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = new ItinerariosNomes().listar("", " order by a.nome");
            // No row is chosen after a refresh, so choosing any row loads it.
            dataGridView1.CurrentCell = null;
            // This resets id to 0, so a Gravar right after a refresh inserts a new record rather
            // than updating one.
            btnNovo_Click(null, null);
        }

        /// <summary>
        /// A date never written reads as DateTime.MinValue, which a DateTimePicker refuses.
        /// </summary>
        private DateTime data(DateTime valor)
        {
            // Any value before the picker's minimum, such as DateTime.MinValue, becomes today so
            // that setting Value does not throw.
            return valor < DateTimePicker.MinimumDateTime ? DateTime.Today : valor;
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cells[0] is the hidden ColumnID column bound to id. CellEnter fires for each cell
            // entered, so moving along one row reloads the same record.
            id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            ItinerariosNomes nome = new ItinerariosNomes().carregar(id);
            if (nome != null)
            {
                txtNome.Text = nome.nome.Trim();
                cmbEmpresa.SelectedValue = nome.id_empresa;
                nudIdDataprom.Value = nome.id_dataprom;
                chkExibir.Checked = nome.exibir == 1;
                txtMapaUrl.Text = nome.mapaUrl.Trim();
                chkMostrarAvisos.Checked = nome.mostrarAvisos == 1;
                dtInicial.Value = data(nome.dataInicial);
                dtFinal.Value = data(nome.dataFinal);
                txtHorariosEmergencia.Text = nome.horarios_emergencia;
                txtTrajetoIda.Text = nome.trajeto_ida;
                txtTrajetoVolta.Text = nome.trajeto_volta;
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            id = 0;
            txtNome.Text = "";
            // Every field except cmbEmpresa is cleared, so the next new name defaults to the
            // company last shown.
            nudIdDataprom.Value = 0;
            chkExibir.Checked = false;
            txtMapaUrl.Text = "";
            chkMostrarAvisos.Checked = false;
            dtInicial.Value = DateTime.Today;
            dtFinal.Value = DateTime.Today;
            txtHorariosEmergencia.Text = "";
            txtTrajetoIda.Text = "";
            txtTrajetoVolta.Text = "";
            txtNome.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Blank or spaces-only names are refused before anything is built or checked.
            if (txtNome.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar NOME do itinerário, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ItinerariosNomes nome = new ItinerariosNomes();
            nome.id = id;
            nome.nome = txtNome.Text.Trim();
            nome.id_empresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            // The picker's maximum of 999999999 keeps this cast within the range of an int.
            nome.id_dataprom = (int)nudIdDataprom.Value;
            nome.exibir = chkExibir.Checked ? 1 : 0;
            nome.mapaUrl = txtMapaUrl.Text.Trim();
            nome.mostrarAvisos = chkMostrarAvisos.Checked ? 1 : 0;
            // Only the date part is stored, so the picker's time of day is dropped.
            nome.dataInicial = dtInicial.Value.Date;
            nome.dataFinal = dtFinal.Value.Date;
            nome.horarios_emergencia = txtHorariosEmergencia.Text;
            nome.trajeto_ida = txtTrajetoIda.Text;
            nome.trajeto_volta = txtTrajetoVolta.Text;
            // The same name may not repeat within a company.
            if (id == 0 ? nome.verificarNomeNovo(nome.nome, nome.id_empresa) : nome.verificarNomeExistente(nome.nome, id, nome.id_empresa))
            {
                MessageBox.Show("Nome de itinerário já existente para a empresa, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // On the update path the three writes run in order, and && stops at the first that
            // returns false, so a failed atualizar skips both the trajetos and the itinerary
            // names.
            bool gravado;
            if (id == 0)
            {
                gravado = nome.incluir(nome);
            }
            else
            {
                // atualizar leaves out the trajetos, and the itineraries keep a copy of the name.
                gravado = nome.atualizar(nome) && nome.atualizarTrajetos(id, nome.trajeto_ida, nome.trajeto_volta)
                    && new Itinerarios().atualizarNomes(id, nome.nome);
            }
            // When a write returns false, no message is shown here and the fields keep their
            // values for another try.
            if (gravado)
            {
                MessageBox.Show("OK! Nome de itinerário gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            // An id of 0 means no row has been loaded since the last reset, so there is nothing to
            // delete. Otherwise the confirmation defaults to No, and because && short-circuits,
            // excluir runs only after the user answers Yes.
            if (id == 0)
            {
                MessageBox.Show("Necessário selecionar NOME do itinerário, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // excluir refuses a name in use in the itineraries and says so.
            else if (MessageBox.Show("Confirma exclusão do nome de itinerário " + txtNome.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                && new ItinerariosNomes().excluir(id))
            {
                MessageBox.Show("OK! Nome de itinerário excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// txtNome's MaxLength of 100 and nudIdDataprom's Maximum bound what btnGravar_Click can
        /// read from them. ColumnID is hidden but stays Cells[0] for dataGridView1_CellEnter.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxNome = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.txtNome = new TextBox();
            this.cmbEmpresa = new ComboBox();
            this.nudIdDataprom = new NumericUpDown();
            this.chkExibir = new CheckBox();
            this.txtMapaUrl = new TextBox();
            this.chkMostrarAvisos = new CheckBox();
            this.dtInicial = new DateTimePicker();
            this.dtFinal = new DateTimePicker();
            this.txtHorariosEmergencia = new TextBox();
            this.txtTrajetoIda = new TextBox();
            this.txtTrajetoVolta = new TextBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnNome = new DataGridViewTextBoxColumn();
            this.ColumnEmpresa = new DataGridViewTextBoxColumn();
            this.gboxNome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudIdDataprom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxNome
            // 
            this.gboxNome.Controls.Add(this.label1);
            this.gboxNome.Controls.Add(this.label2);
            this.gboxNome.Controls.Add(this.label3);
            this.gboxNome.Controls.Add(this.label4);
            this.gboxNome.Controls.Add(this.label5);
            this.gboxNome.Controls.Add(this.label6);
            this.gboxNome.Controls.Add(this.label7);
            this.gboxNome.Controls.Add(this.label8);
            this.gboxNome.Controls.Add(this.label9);
            this.gboxNome.Controls.Add(this.txtNome);
            this.gboxNome.Controls.Add(this.cmbEmpresa);
            this.gboxNome.Controls.Add(this.nudIdDataprom);
            this.gboxNome.Controls.Add(this.chkExibir);
            this.gboxNome.Controls.Add(this.txtMapaUrl);
            this.gboxNome.Controls.Add(this.chkMostrarAvisos);
            this.gboxNome.Controls.Add(this.dtInicial);
            this.gboxNome.Controls.Add(this.dtFinal);
            this.gboxNome.Controls.Add(this.txtHorariosEmergencia);
            this.gboxNome.Controls.Add(this.txtTrajetoIda);
            this.gboxNome.Controls.Add(this.txtTrajetoVolta);
            this.gboxNome.Controls.Add(this.btnNovo);
            this.gboxNome.Controls.Add(this.btnGravar);
            this.gboxNome.Controls.Add(this.btnExcluir);
            this.gboxNome.Dock = DockStyle.Top;
            this.gboxNome.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxNome.ForeColor = Color.Maroon;
            this.gboxNome.Name = "gboxNome";
            this.gboxNome.Size = new Size(884, 275);
            this.gboxNome.Text = "Nome do Itinerário";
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
            this.label2.Text = "Empresa.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F);
            this.label3.ForeColor = Color.FromArgb(0, 64, 128);
            this.label3.Location = new Point(532, 30);
            this.label3.Text = "Id Dataprom.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9F);
            this.label4.ForeColor = Color.FromArgb(0, 64, 128);
            this.label4.Location = new Point(12, 76);
            this.label4.Text = "Mapa (URL).";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 9F);
            this.label5.ForeColor = Color.FromArgb(0, 64, 128);
            this.label5.Location = new Point(562, 76);
            this.label5.Text = "Avisos de.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 9F);
            this.label6.ForeColor = Color.FromArgb(0, 64, 128);
            this.label6.Location = new Point(682, 76);
            this.label6.Text = "Até.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial", 9F);
            this.label7.ForeColor = Color.FromArgb(0, 64, 128);
            this.label7.Location = new Point(12, 122);
            this.label7.Text = "Horários de emergência.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Arial", 9F);
            this.label8.ForeColor = Color.FromArgb(0, 64, 128);
            this.label8.Location = new Point(302, 122);
            this.label8.Text = "Trajeto ida.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Arial", 9F);
            this.label9.ForeColor = Color.FromArgb(0, 64, 128);
            this.label9.Location = new Point(592, 122);
            this.label9.Text = "Trajeto volta.";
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
            // cmbEmpresa
            // 
            this.cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEmpresa.Font = new Font("Arial", 9F);
            this.cmbEmpresa.Location = new Point(325, 48);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new Size(200, 23);
            this.cmbEmpresa.TabIndex = 1;
            // 
            // nudIdDataprom
            // 
            this.nudIdDataprom.Font = new Font("Arial", 9F);
            this.nudIdDataprom.Location = new Point(535, 48);
            this.nudIdDataprom.Maximum = 999999999;
            this.nudIdDataprom.Name = "nudIdDataprom";
            this.nudIdDataprom.Size = new Size(100, 21);
            this.nudIdDataprom.TabIndex = 2;
            // 
            // chkExibir
            // 
            this.chkExibir.AutoSize = true;
            this.chkExibir.Font = new Font("Arial", 9F);
            this.chkExibir.ForeColor = Color.FromArgb(0, 64, 128);
            this.chkExibir.Location = new Point(650, 50);
            this.chkExibir.Name = "chkExibir";
            this.chkExibir.TabIndex = 3;
            this.chkExibir.Text = "Exibir no site.";
            // 
            // txtMapaUrl
            // 
            this.txtMapaUrl.Font = new Font("Arial", 9F);
            this.txtMapaUrl.Location = new Point(15, 94);
            this.txtMapaUrl.Name = "txtMapaUrl";
            this.txtMapaUrl.Size = new Size(410, 21);
            this.txtMapaUrl.TabIndex = 4;
            // 
            // chkMostrarAvisos
            // 
            this.chkMostrarAvisos.AutoSize = true;
            this.chkMostrarAvisos.Font = new Font("Arial", 9F);
            this.chkMostrarAvisos.ForeColor = Color.FromArgb(0, 64, 128);
            this.chkMostrarAvisos.Location = new Point(435, 96);
            this.chkMostrarAvisos.Name = "chkMostrarAvisos";
            this.chkMostrarAvisos.TabIndex = 5;
            this.chkMostrarAvisos.Text = "Mostrar avisos.";
            // 
            // dtInicial
            // 
            this.dtInicial.Font = new Font("Arial", 9F);
            this.dtInicial.Format = DateTimePickerFormat.Short;
            this.dtInicial.Location = new Point(565, 94);
            this.dtInicial.Name = "dtInicial";
            this.dtInicial.Size = new Size(110, 21);
            this.dtInicial.TabIndex = 6;
            // 
            // dtFinal
            // 
            this.dtFinal.Font = new Font("Arial", 9F);
            this.dtFinal.Format = DateTimePickerFormat.Short;
            this.dtFinal.Location = new Point(685, 94);
            this.dtFinal.Name = "dtFinal";
            this.dtFinal.Size = new Size(110, 21);
            this.dtFinal.TabIndex = 7;
            // 
            // txtHorariosEmergencia
            // 
            this.txtHorariosEmergencia.Font = new Font("Arial", 9F);
            this.txtHorariosEmergencia.Location = new Point(15, 140);
            this.txtHorariosEmergencia.Multiline = true;
            this.txtHorariosEmergencia.Name = "txtHorariosEmergencia";
            this.txtHorariosEmergencia.ScrollBars = ScrollBars.Vertical;
            this.txtHorariosEmergencia.Size = new Size(280, 85);
            this.txtHorariosEmergencia.TabIndex = 8;
            // 
            // txtTrajetoIda
            // 
            this.txtTrajetoIda.Font = new Font("Arial", 9F);
            this.txtTrajetoIda.Location = new Point(305, 140);
            this.txtTrajetoIda.Multiline = true;
            this.txtTrajetoIda.Name = "txtTrajetoIda";
            this.txtTrajetoIda.ScrollBars = ScrollBars.Vertical;
            this.txtTrajetoIda.Size = new Size(280, 85);
            this.txtTrajetoIda.TabIndex = 9;
            // 
            // txtTrajetoVolta
            // 
            this.txtTrajetoVolta.Font = new Font("Arial", 9F);
            this.txtTrajetoVolta.Location = new Point(595, 140);
            this.txtTrajetoVolta.Multiline = true;
            this.txtTrajetoVolta.Name = "txtTrajetoVolta";
            this.txtTrajetoVolta.ScrollBars = ScrollBars.Vertical;
            this.txtTrajetoVolta.Size = new Size(280, 85);
            this.txtTrajetoVolta.TabIndex = 10;
            // 
            // btnNovo
            // 
            this.btnNovo.Font = new Font("Arial", 9F);
            this.btnNovo.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnNovo.Location = new Point(640, 236);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new Size(75, 28);
            this.btnNovo.TabIndex = 11;
            this.btnNovo.Text = "Novo";
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Font = new Font("Arial", 9F);
            this.btnGravar.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnGravar.Location = new Point(720, 236);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 12;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Font = new Font("Arial", 9F);
            this.btnExcluir.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnExcluir.Location = new Point(800, 236);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new Size(75, 28);
            this.btnExcluir.TabIndex = 13;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnNome, this.ColumnEmpresa });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 14;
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
            this.ColumnNome.Width = 350;
            // 
            // ColumnEmpresa
            // 
            this.ColumnEmpresa.DataPropertyName = "nome_empresa";
            this.ColumnEmpresa.HeaderText = "Empresa";
            this.ColumnEmpresa.Name = "ColumnEmpresa";
            this.ColumnEmpresa.Width = 250;
            // 
            // FrmItinerariosNomes
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(884, 561);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxNome);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmItinerariosNomes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Itinerários - Nomes.";
            this.Load += new EventHandler(this.FrmItinerariosNomes_Load);
            this.gboxNome.ResumeLayout(false);
            this.gboxNome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudIdDataprom).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
