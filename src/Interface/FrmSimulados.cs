/*
 * Shows the simulated trips of one type, day and date, with their totals and the cars in use, and
 * lets a trip's car and driver be changed. Load calls carregar. It fills the summary labels, the
 * fleet grid, both combo boxes and the trip grid from Simulados, Carro and Funcionarios, all
 * filtered by idTipo, dia and data. Entering a trip row reloads that trip into the editor and sets
 * idSimulado. Gravar reloads the same trip, applies the combo values, saves it with atualizar and
 * calls carregar again. The list carros is filled in carregar and read back in btnGravar_Click to
 * find a typed car's category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// A simulated day (the copy that FrmSimuladosDias made of a type's trips): which car and
    /// driver runs each trip, the cars it needs and its first and last departure. Changes here
    /// leave the schedules untouched.
    /// </summary>
    public class FrmSimulados : Form
    {
        private GroupBox gboxResumo;
        private Label lblViagens;
        private Label lblInicio;
        private Label lblFinal;
        private Label lblFrota;
        private DataGridView dataGridView1;
        private GroupBox gboxViagem;
        private Label lblViagem;
        private Label label1;
        private Label label2;
        private ComboBox cmbCarro;
        private ComboBox cmbMotorista;
        private Button btnGravar;
        private DataGridView dataGridView2;
        private IContainer components = null;

        /// <summary>
        /// Type, day and date that every query of the form filters on; data holds the value already
        /// converted by Validacoes.dataBD.
        /// </summary>
        private int idTipo = 0;
        private int dia = 0;
        private string data = "";
        /// <summary>
        /// Id of the trip in the editor; 0 means none is chosen, and btnGravar_Click refuses to
        /// save then.
        /// </summary>
        private int idSimulado = 0;
        /// <summary>
        /// Cars of the day with a non-blank name, ordered by first departure; it is both the fleet
        /// grid's content and cmbCarro's data source.
        /// </summary>
        private List<Carro> carros = new List<Carro>();

        /// <summary>
        /// The data string must have at least 10 characters, or Substring throws before the form is
        /// built.
        /// </summary>
        public FrmSimulados(int idTipo, string data, int dia, string tipoDescricao, string diaDescricao)
        {
            this.idTipo = idTipo;
            this.dia = dia;
            // The grid cell of the caller holds the date with its time ("20/06/2025 00:00:00").
            this.data = Validacoes.dataBD(data.Substring(0, 10));
            InitializeComponent();
            // Here data is the parameter, which hides the field, so the title shows the caller's
            // date text rather than the converted one.
            this.Text = tipoDescricao + " - " + diaDescricao + " - " + data.Substring(0, 10);
        }

        private void FrmSimulados_Load(object sender, EventArgs e)
        {
            // The grids are filled before the licence check, so a read-only user still sees the
            // day.
            carregar();
            if (Perfil.somenteConsultar)
            {
                btnGravar.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void carregar()
        {
            // Every reload clears the editor, so after a save a trip must be entered again before
            // the next one.
            idSimulado = 0;
            lblViagem.Text = "";
            Simulados simulados = new Simulados();
            lblViagens.Text = "Viagens: " + simulados.ViagensQtdade(idTipo, dia, data);
            lblInicio.Text = "Primeira saída: " + simulados.HoraInicial(idTipo, dia, data);
            lblFinal.Text = "Última saída: " + simulados.HoraFinal(idTipo, dia, data);

            // The order text is passed on to listarSimulados, and entries whose car is blank are
            // dropped, so the fleet count covers only named cars.
            carros = new Carro().listarSimulados(idTipo, dia, data, " order by hora_inicial").Where(c => c.carro.Trim() != "").ToList();
            lblFrota.Text = "Frota: " + carros.Count + " carros";
            dataGridView2.Rows.Clear();
            foreach (Carro carro in carros)
            {
                dataGridView2.Rows.Add(carro.carro, carro.categoria, carro.hora_inicio);
            }
            // The data source is cleared before the display member changes and the new list is
            // bound.
            cmbCarro.DataSource = null;
            cmbCarro.DisplayMember = "carro";
            cmbCarro.DataSource = carros;
            cmbMotorista.DataSource = null;
            cmbMotorista.ValueMember = "id";
            cmbMotorista.DisplayMember = "nomeEscala";
            // Entries with id 0 or below are left out of the driver list.
            cmbMotorista.DataSource = new Funcionarios().listarSimulados(idTipo, dia, data, " order by f.nome_escala").Where(f => f.id > 0).ToList();

            dataGridView1.Rows.Clear();
            // The filter and the order are built as SQL text; the date is quoted as returned by
            // Validacoes.dataBD, and trips come ordered by departure time.
            foreach (Simulados s in simulados.listar(" where s.id_tipo = " + idTipo + " and s.dia = " + dia + " and s.data = '" + data + "'", " order by s.hora_saida"))
            {
                // A row added from values is entered before they are set, so it is filled first.
                DataGridViewRow linha = new DataGridViewRow();
                // Values follow the column order set by grade in InitializeComponent; the id goes
                // into the hidden first column, which CellEnter reads.
                linha.CreateCells(dataGridView1, s.id, s.escala, s.linha, s.complemento, s.local_saida, s.hora_saida, s.hora_chegada, s.carro, s.carro_tipo, s.motorista);
                dataGridView1.Rows.Add(linha);
            }
        }

        /// <summary>
        /// Each cell entry reloads the trip from the database by the id in the hidden column 0, not
        /// from the grid's text.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            Simulados simulado = new Simulados().carregar(Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value));
            idSimulado = simulado.id;
            lblViagem.Text = simulado.escala.Trim() + " - " + simulado.linha.Trim() + " - " + simulado.hora_saida;
            // cmbCarro accepts typed text, so a car that is not in carros still shows here.
            cmbCarro.Text = simulado.carro.Trim();
            cmbMotorista.SelectedValue = simulado.motorista_id;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (idSimulado == 0)
            {
                MessageBox.Show("Necessário selecionar uma VIAGEM.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The trip is reloaded, so every field that the editor does not touch is saved as
            // stored.
            Simulados simulado = new Simulados().carregar(idSimulado);
            // A car typed in that the day does not use yet keeps the trip's category.
            simulado.carro = cmbCarro.Text.Trim();
            // The list side is trimmed so it matches simulado.carro, which was trimmed just above.
            Carro carro = carros.FirstOrDefault(c => c.carro.Trim() == simulado.carro);
            if (carro != null)
            {
                simulado.carro_tipo = carro.categoria;
            }
            // With no driver selected, the stored driver name and id are kept.
            if (cmbMotorista.SelectedItem != null)
            {
                simulado.motorista = cmbMotorista.Text;
                simulado.motorista_id = Convert.ToInt32(cmbMotorista.SelectedValue);
            }
            // When atualizar returns false, no message is shown and the grids are not reloaded.
            if (simulado.atualizar(simulado))
            {
                MessageBox.Show("OK! Viagem simulada atualizada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                carregar();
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
        /// Sets name, text, position and size in one call; x, y, largura and altura are in pixels
        /// relative to the parent.
        /// </summary>
        private static void texto(Control controle, string nome, string valor, int x, int y, int largura, int altura)
        {
            controle.Name = nome;
            controle.Text = valor;
            controle.Location = new Point(x, y);
            controle.Size = new Size(largura, altura);
        }

        /// <summary>
        /// Makes the grid read-only with single full-row selection and adds one text column per
        /// "Header:width" entry. "ID:0" gives a hidden column named ColumnID, and "Escala:70" gives
        /// a visible column 70 wide. An entry without a colon throws at partes[1].
        /// </summary>
        private static void grade(DataGridView grid, string[] colunas)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.BackgroundColor = SystemColors.ControlLight;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.RowHeadersWidth = 25;
            grid.RowTemplate.Height = 20;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            foreach (string coluna in colunas)
            {
                string[] partes = coluna.Split(':');
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "Column" + partes[0];
                col.HeaderText = partes[0];
                col.Visible = partes[1] != "0";
                if (col.Visible)
                {
                    col.Width = int.Parse(partes[1]);
                }
                grid.Columns.Add(col);
            }
        }

        /// <summary>
        /// The trip grid's column order here must match the order of values passed to CreateCells
        /// in carregar.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxResumo = new GroupBox();
            this.lblViagens = new Label();
            this.lblInicio = new Label();
            this.lblFinal = new Label();
            this.lblFrota = new Label();
            this.dataGridView1 = new DataGridView();
            this.gboxViagem = new GroupBox();
            this.lblViagem = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmbCarro = new ComboBox();
            this.cmbMotorista = new ComboBox();
            this.btnGravar = new Button();
            this.dataGridView2 = new DataGridView();
            this.gboxResumo.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.gboxViagem.SuspendLayout();
            ((ISupportInitialize)this.dataGridView2).BeginInit();
            this.SuspendLayout();
            // 
            // gboxResumo
            // 
            this.gboxResumo.Controls.AddRange(new Control[] { this.lblViagens, this.lblInicio, this.lblFinal, this.lblFrota });
            this.gboxResumo.Dock = DockStyle.Top;
            this.gboxResumo.Font = new Font("Arial", 9F, FontStyle.Bold);
            texto(this.gboxResumo, "gboxResumo", "Simulação de Escalas de Viagens.", 0, 0, 1150, 50);
            texto(this.lblViagens, "lblViagens", "Viagens:", 10, 22, 150, 15);
            texto(this.lblInicio, "lblInicio", "Primeira saída:", 170, 22, 180, 15);
            texto(this.lblFinal, "lblFinal", "Última saída:", 360, 22, 180, 15);
            texto(this.lblFrota, "lblFrota", "Frota:", 550, 22, 200, 15);
            // 
            // dataGridView1
            // 
            grade(this.dataGridView1, new[] { "ID:0", "Escala:70", "Linha:150", "Complemento:110", "Local de saída:120", "Saída:50", "Chegada:55", "Carro:60", "Categoria:80", "Motorista:120" });
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            texto(this.dataGridView1, "dataGridView1", "", 5, 55, 850, 540);
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // gboxViagem
            // 
            this.gboxViagem.Controls.AddRange(new Control[] { this.lblViagem, this.label1, this.cmbCarro, this.label2, this.cmbMotorista, this.btnGravar });
            texto(this.gboxViagem, "gboxViagem", "Viagem.", 860, 55, 285, 170);
            texto(this.lblViagem, "lblViagem", "", 10, 22, 265, 30);
            texto(this.label1, "label1", "Carro:", 10, 60, 65, 15);
            texto(this.cmbCarro, "cmbCarro", "", 80, 57, 120, 23);
            texto(this.label2, "label2", "Motorista:", 10, 92, 65, 15);
            this.cmbMotorista.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.cmbMotorista, "cmbMotorista", "", 80, 89, 195, 23);
            texto(this.btnGravar, "btnGravar", "Gravar", 175, 125, 100, 35);
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // dataGridView2
            // 
            grade(this.dataGridView2, new[] { "Carro:70", "Categoria:90", "Início:55" });
            this.dataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            texto(this.dataGridView2, "dataGridView2", "", 860, 230, 285, 365);
            // 
            // FrmSimulados
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1150, 600);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.gboxViagem);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxResumo);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmSimulados";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FrmSimulados_Load);
            this.gboxResumo.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.gboxViagem.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView2).EndInit();
            this.ResumeLayout(false);
        }
    }
}
