/*
 * A Windows Forms window that assigns a car, a driver or both to the trips of one schedule and to
 * the schedule itself. Loading fills the company list and then calls carregarEmpresa, which fills
 * the types, cars and drivers before listing schedules for the chosen type and day. Entering a row
 * of the schedule grid sets idEscala and lists that schedule's trips. The save button writes the
 * combo choices to each marked trip and then to the schedule. idEscala is the state these steps
 * share: it goes back to 0 whenever the schedule list is reloaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    /// <summary>
    /// Sets the car and/or the driver of a company's schedule and of its marked trips: the
    /// template-level twin of FrmAcompanhamentoEscalas. 0 lets the user pick any company.
    /// </summary>
    public class FrmEscalasEmpresas : Form
    {
        private GroupBox gboxFiltro;
        private Label label1;
        private Label label2;
        private ComboBox comboEmpresas;
        private ComboBox cmbTipo;
        private RadioButton rbtDia2;
        private RadioButton rbtDia7;
        private RadioButton rbtDia8;
        private RadioButton rbtDia9;
        private Button btnCarregar;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnId;
        private DataGridViewTextBoxColumn ColumnEscala;
        private DataGridViewTextBoxColumn ColumnInicio;
        private DataGridViewTextBoxColumn ColumnCarroEscala;
        private DataGridViewTextBoxColumn ColumnMotoristaEscala;
        private GroupBox gboxAtualizar;
        private Label lblEscala;
        private Label label3;
        private Label label4;
        private ComboBox comboCarro;
        private ComboBox comboMotorista;
        private GroupBox groupBox1;
        private RadioButton rbtGravarCarro;
        private RadioButton rbtGravarMotorista;
        private RadioButton rbtGravarCarroMotorista;
        private CheckBox chkMarcar;
        private Button btnSalvar;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn ColumnViagemId;
        private DataGridViewTextBoxColumn ColumnItinerario;
        private DataGridViewTextBoxColumn ColumnSaida;
        private DataGridViewTextBoxColumn ColumnVolta;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnMotorista;
        private DataGridViewCheckBoxColumn ColumnGravar;
        private IContainer components = null;

        /// <summary>
        /// When above zero, the company list is limited to this id and the combo is locked.
        /// </summary>
        private int idEmpresa = 0;
        /// <summary>
        /// Id of the schedule whose trips are shown; 0 means none is selected, and btnSalvar
        /// refuses to save in that case.
        /// </summary>
        private int idEscala = 0;

        public FrmEscalasEmpresas(int idEmpresa)
        {
            this.idEmpresa = idEmpresa;
            InitializeComponent();
        }

        private void FrmEscalasEmpresas_Load(object sender, EventArgs e)
        {
            comboEmpresas.ValueMember = "id";
            comboEmpresas.DisplayMember = "nome";
            // For idEmpresa 5 the filter is " where id=5", so the combo holds that single company;
            // 0 passes an empty filter.
            comboEmpresas.DataSource = new Empresas().listar(idEmpresa > 0 ? " where id=" + idEmpresa : "");
            comboEmpresas.Enabled = idEmpresa == 0;
            // Called directly because SelectionChangeCommitted fires only on user changes, not
            // when DataSource is assigned.
            carregarEmpresa();
            if (Perfil.somenteConsultar)
            {
                btnSalvar.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private int empresa()
        {
            // SelectedValue is null when the list is empty, and Convert.ToInt32 then yields 0.
            return Convert.ToInt32(comboEmpresas.SelectedValue);
        }

        private void comboEmpresas_SelectionChangeCommitted(object sender, EventArgs e)
        {
            carregarEmpresa();
        }

        /// <summary>The company's active types, cars and drivers, then its schedules.</summary>
        private void carregarEmpresa()
        {
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
            cmbTipo.DataSource = new Tipos().listarAtivo(empresa());
            // DataSource is cleared first because Items.Clear throws while a data source is bound.
            comboCarro.DataSource = null;
            comboCarro.Items.Clear();
            comboCarro.DisplayMember = "carro";
            // No ValueMember is set, so saving uses the car's display text (comboCarro.Text) as
            // its value.
            comboCarro.DataSource = new Carro().listarGrid(empresa(), " order by carro", " and inativo<>1");
            comboMotorista.DataSource = null;
            comboMotorista.Items.Clear();
            comboMotorista.ValueMember = "id";
            comboMotorista.DisplayMember = "nomeEscala";
            comboMotorista.DataSource = new Funcionarios().listar(" where a.empresa = " + empresa() + " and a.inativo <> 1 and b.trafego = 1", " order by a.nome_escala");
            // Schedules are listed for whichever type the freshly bound cmbTipo selects first.
            carregarEscalas();
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            carregarEscalas();
        }

        private void carregarEscalas()
        {
            // The schedule list is reset here so that a stale selection cannot be saved against a
            // different type or day.
            idEscala = 0;
            lblEscala.Text = "Escala:";
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            // The day code comes from the checked radio's name: "rbtDia7".Substring(6) gives 7.
            // rbtDia2 starts checked, so First finds a match. Renaming these controls would break
            // the parse.
            int dia = int.Parse(new[] { rbtDia2, rbtDia7, rbtDia8, rbtDia9 }.First(r => r.Checked).Name.Substring(6));
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = new Escalas().listarDT(Convert.ToInt32(cmbTipo.SelectedValue), " e.escala", " and e.dia = " + dia, DateTime.Today);
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 0 is the hidden ColumnId. Moving between cells of the same row fires CellEnter
            // again, and the early return keeps the trips and their marks from being reloaded.
            int id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            if (id == idEscala)
            {
                return;
            }
            idEscala = id;
            Escalas escala = new Escalas().carregar(id);
            lblEscala.Text = "Escala: " + escala.escala;
            // Setting Text on these drop-down lists preselects the item whose display text matches
            // the schedule's current car and driver.
            comboCarro.Text = escala.carro;
            comboMotorista.Text = escala.motorista;
            carregarViagens();
        }

        private void carregarViagens()
        {
            dataGridView2.AutoGenerateColumns = false;
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            dataGridView2.DataSource = new EscalasViagens().listarTable(" where e.id_escala = " + idEscala, " order by e.hora_saida");
            // If chkMarcar was already unchecked, CheckedChanged does not fire, so marcarViagens
            // is called explicitly to clear every mark.
            chkMarcar.Checked = false;
            marcarViagens();
        }

        private void marcarViagens()
        {
            foreach (DataGridViewRow linha in dataGridView2.Rows)
            {
                // ColumnGravar has no DataPropertyName, so marks live only in the grid and are
                // lost whenever it is rebound.
                linha.Cells[ColumnGravar.Index].Value = chkMarcar.Checked;
            }
        }

        private void chkMarcar_CheckedChanged(object sender, EventArgs e)
        {
            marcarViagens();
        }

        // A clicked check box stays in edit until the cell is left; committing it at once keeps
        // the mark in the cell's value for btnSalvar.
        private void dataGridView2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView2.IsCurrentCellDirty)
            {
                dataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Checks run in order: license, schedule, save option, then combo selection. Trips are
        /// written first, and the schedule is written only if at least one trip was marked.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (idEscala == 0)
            {
                MessageBox.Show("Necessário selecionar uma ESCALA.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!rbtGravarCarro.Checked && !rbtGravarMotorista.Checked && !rbtGravarCarroMotorista.Checked)
            {
                MessageBox.Show("Necessário selecionar OPÇÕES DE ATUALIZAÇÃO = (CARRO), (MOTORISTA) ou (CARRO E MOTORISTA).", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Carro gives (true, false), Motorista gives (false, true), and Carro e Motorista
            // gives (true, true). The check above ensures that one of the three is set.
            bool gravarCarro = !rbtGravarMotorista.Checked;
            bool gravarMotorista = !rbtGravarCarro.Checked;
            if ((gravarCarro && comboCarro.SelectedItem == null) || (gravarMotorista && comboMotorista.SelectedItem == null))
            {
                MessageBox.Show("ERRO! Selecione o carro e/ou o motorista a gravar...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int marcados = 0;
            foreach (DataGridViewRow linha in dataGridView2.Rows)
            {
                // An unset check cell holds null, which Convert.ToBoolean turns into false, so
                // such a row is skipped.
                if (!Convert.ToBoolean(linha.Cells[ColumnGravar.Index].Value))
                {
                    continue;
                }
                EscalasViagens viagem = new EscalasViagens();
                viagem.id = Convert.ToInt32(linha.Cells[0].Value);
                // When only the driver is saved, the trip keeps the car shown in its own grid
                // cell.
                viagem.carro = gravarCarro ? comboCarro.Text : Convert.ToString(linha.Cells[ColumnCarro.Index].Value);
                if (gravarMotorista)
                {
                    viagem.motorista = comboMotorista.Text;
                    viagem.id_motorista = Convert.ToInt32(comboMotorista.SelectedValue);
                    // The car and driver are written together. The else branch writes only the car
                    // and leaves the driver untouched.
                    viagem.atualizarCarroMotorista(viagem);
                }
                else
                {
                    viagem.atualizarCarro(viagem.id, viagem.carro);
                }
                marcados++;
            }
            // With no marked trips, nothing is written, including the schedule.
            if (marcados == 0)
            {
                MessageBox.Show("AVISO! Nenhuma viagem foi selecionada para atualização.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The schedule is reloaded and written with the same branching as the trips. In the
            // driver-only case, escala.carro keeps its stored value.
            Escalas escala = new Escalas().carregar(idEscala);
            if (gravarCarro)
            {
                escala.carro = comboCarro.Text;
            }
            if (gravarMotorista)
            {
                escala.motorista = comboMotorista.Text;
                escala.id_motorista = Convert.ToInt32(comboMotorista.SelectedValue);
                escala.atualizarCarroMotorista(escala);
            }
            else
            {
                escala.atualizarCarro(escala.id, escala.carro);
            }

            // The visible schedule row is updated in place instead of being re-queried, so the
            // list keeps its position. CurrentRow is the row whose CellEnter set idEscala.
            dataGridView1.CurrentRow.Cells[ColumnCarroEscala.Index].Value = escala.carro;
            dataGridView1.CurrentRow.Cells[ColumnMotoristaEscala.Index].Value = escala.motorista;
            string campos = gravarCarro ? (gravarMotorista ? "CARRO E MOTORISTA" : "CARRO") : "MOTORISTA";
            // Rebinding shows the new values and clears all marks.
            carregarViagens();
            MessageBox.Show("OK! Dados de " + campos + " atualizados com sucesso. (" + marcados + " Viagens)", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Clearing the options forces a fresh choice before the next save.
            rbtGravarCarro.Checked = false;
            rbtGravarMotorista.Checked = false;
            rbtGravarCarroMotorista.Checked = false;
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
        /// Builds a read-only bound text column. A width of 0 or less hides it, which is used for
        /// the id columns read as Cells[0].
        /// </summary>
        private static DataGridViewTextBoxColumn coluna(string nome, string propriedade, string titulo, int largura)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = nome;
            col.DataPropertyName = propriedade;
            col.HeaderText = titulo;
            col.ReadOnly = true;
            if (largura > 0)
            {
                col.Width = largura;
            }
            else
            {
                col.Visible = false;
            }
            return col;
        }

        /// <summary>
        /// Settings shared by both grids. With no new-row placeholder, foreach over Rows sees only
        /// data rows.
        /// </summary>
        private static void grade(DataGridView grid)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.BackgroundColor = SystemColors.ControlLight;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.RowHeadersWidth = 25;
            grid.RowTemplate.Height = 20;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
        }

        /// <summary>
        /// Sets a control's name, caption and bounds in one call.
        /// </summary>
        private static void texto(Control controle, string nome, string valor, int x, int y, int largura, int altura)
        {
            controle.Name = nome;
            controle.Text = valor;
            controle.Location = new Point(x, y);
            controle.Size = new Size(largura, altura);
        }

        /// <summary>
        /// The id columns are added first, which is why handlers read ids from Cells[0].
        /// dataGridView2 is not read-only, but every text column is, so only ColumnGravar can be
        /// edited.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxFiltro = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.comboEmpresas = new ComboBox();
            this.cmbTipo = new ComboBox();
            this.rbtDia2 = new RadioButton();
            this.rbtDia7 = new RadioButton();
            this.rbtDia8 = new RadioButton();
            this.rbtDia9 = new RadioButton();
            this.btnCarregar = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnId = coluna("ColumnId", "id", "ID", 0);
            this.ColumnEscala = coluna("ColumnEscala", "escala", "Escala", 90);
            this.ColumnInicio = coluna("ColumnInicio", "hora_inicial", "Início", 55);
            this.ColumnCarroEscala = coluna("ColumnCarroEscala", "carro", "Carro", 60);
            this.ColumnMotoristaEscala = coluna("ColumnMotoristaEscala", "motorista", "Motorista", 140);
            this.gboxAtualizar = new GroupBox();
            this.lblEscala = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.comboCarro = new ComboBox();
            this.comboMotorista = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.rbtGravarCarro = new RadioButton();
            this.rbtGravarMotorista = new RadioButton();
            this.rbtGravarCarroMotorista = new RadioButton();
            this.chkMarcar = new CheckBox();
            this.btnSalvar = new Button();
            this.dataGridView2 = new DataGridView();
            this.ColumnViagemId = coluna("ColumnViagemId", "id", "ID", 0);
            this.ColumnItinerario = coluna("ColumnItinerario", "itinerario", "Itinerário", 170);
            this.ColumnSaida = coluna("ColumnSaida", "hora_saida", "Saída", 55);
            this.ColumnVolta = coluna("ColumnVolta", "hora_volta", "Volta", 55);
            this.ColumnCarro = coluna("ColumnCarro", "carro", "Carro", 60);
            this.ColumnMotorista = coluna("ColumnMotorista", "motorista", "Motorista", 150);
            this.ColumnGravar = new DataGridViewCheckBoxColumn();
            this.gboxFiltro.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.gboxAtualizar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView2).BeginInit();
            this.SuspendLayout();
            // 
            // gboxFiltro
            // 
            this.gboxFiltro.Controls.AddRange(new Control[] { this.label1, this.comboEmpresas, this.label2, this.cmbTipo, this.rbtDia2, this.rbtDia7, this.rbtDia8, this.rbtDia9, this.btnCarregar });
            this.gboxFiltro.Dock = DockStyle.Top;
            texto(this.gboxFiltro, "gboxFiltro", "Carregar escalas.", 0, 0, 1000, 85);
            texto(this.label1, "label1", "Empresa:", 10, 25, 60, 15);
            this.comboEmpresas.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.comboEmpresas, "comboEmpresas", "", 75, 22, 230, 23);
            this.comboEmpresas.SelectionChangeCommitted += new EventHandler(this.comboEmpresas_SelectionChangeCommitted);
            texto(this.label2, "label2", "Tipo:", 320, 25, 40, 15);
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.cmbTipo, "cmbTipo", "", 365, 22, 230, 23);
            texto(this.rbtDia2, "rbtDia2", "Segunda à Sexta-Feira", 75, 55, 160, 20);
            this.rbtDia2.Checked = true;
            texto(this.rbtDia7, "rbtDia7", "Sábados", 240, 55, 80, 20);
            texto(this.rbtDia8, "rbtDia8", "Domingos e Feriados", 325, 55, 150, 20);
            texto(this.rbtDia9, "rbtDia9", "Recessos", 480, 55, 85, 20);
            texto(this.btnCarregar, "btnCarregar", "Carregar Escalas", 610, 22, 130, 53);
            this.btnCarregar.Click += new EventHandler(this.btnCarregar_Click);
            // 
            // dataGridView1
            // 
            grade(this.dataGridView1);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnId, this.ColumnEscala, this.ColumnInicio, this.ColumnCarroEscala, this.ColumnMotoristaEscala });
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            texto(this.dataGridView1, "dataGridView1", "", 5, 90, 380, 500);
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // gboxAtualizar
            // 
            this.gboxAtualizar.Controls.AddRange(new Control[] { this.lblEscala, this.label3, this.comboCarro, this.label4, this.comboMotorista, this.groupBox1, this.chkMarcar, this.btnSalvar, this.dataGridView2 });
            this.gboxAtualizar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            texto(this.gboxAtualizar, "gboxAtualizar", "Relacionar carro e motorista.", 390, 90, 605, 500);
            this.lblEscala.Font = new Font("Arial", 9F, FontStyle.Bold);
            texto(this.lblEscala, "lblEscala", "Escala:", 10, 22, 250, 15);
            texto(this.label3, "label3", "Carro:", 10, 48, 70, 15);
            this.comboCarro.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.comboCarro, "comboCarro", "", 80, 45, 120, 23);
            texto(this.label4, "label4", "Motorista:", 10, 78, 70, 15);
            this.comboMotorista.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.comboMotorista, "comboMotorista", "", 80, 75, 220, 23);
            this.groupBox1.Controls.AddRange(new Control[] { this.rbtGravarCarro, this.rbtGravarMotorista, this.rbtGravarCarroMotorista });
            texto(this.groupBox1, "groupBox1", "Gravar:", 315, 15, 160, 90);
            texto(this.rbtGravarCarro, "rbtGravarCarro", "Carro", 10, 20, 140, 20);
            texto(this.rbtGravarMotorista, "rbtGravarMotorista", "Motorista", 10, 42, 140, 20);
            texto(this.rbtGravarCarroMotorista, "rbtGravarCarroMotorista", "Carro e Motorista", 10, 64, 140, 20);
            texto(this.btnSalvar, "btnSalvar", "Gravar", 485, 20, 110, 85);
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            texto(this.chkMarcar, "chkMarcar", "Marcar/Desmarcar todos", 10, 108, 200, 20);
            this.chkMarcar.CheckedChanged += new EventHandler(this.chkMarcar_CheckedChanged);
            // 
            // dataGridView2
            // 
            grade(this.dataGridView2);
            this.ColumnGravar.Name = "ColumnGravar";
            this.ColumnGravar.HeaderText = "Gravar";
            this.ColumnGravar.Width = 55;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] { this.ColumnViagemId, this.ColumnItinerario, this.ColumnSaida, this.ColumnVolta, this.ColumnCarro, this.ColumnMotorista, this.ColumnGravar });
            this.dataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            texto(this.dataGridView2, "dataGridView2", "", 10, 132, 585, 360);
            this.dataGridView2.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridView2_CurrentCellDirtyStateChanged);
            // 
            // FrmEscalasEmpresas
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 596);
            this.Controls.Add(this.gboxAtualizar);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxFiltro);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmEscalasEmpresas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Escalas - Relacionar Motoristas/Carros.";
            this.Load += new EventHandler(this.FrmEscalasEmpresas_Load);
            this.gboxFiltro.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.gboxAtualizar.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView2).EndInit();
            this.ResumeLayout(false);
        }
    }
}
