/*
 * Builds the schedule sheet form in code: a filter box, a read-only trip detail box, the grid and
 * a hidden wait panel, each placed through the texto helper. On load the type list is filled. On
 * Gerar the chosen type, day code and slot length are stored in tipo, dia and intervalo1, and the
 * grid's columns are rebuilt from scratch. GridAgendaCriarHoraInicial is then called to fill the
 * rows, so those fields are already set when it runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    /// <summary>
    /// The schedule sheet ("Gráfico de Marcha"): one row per driver and one column per time slot
    /// of the day, filled by GridAgendaCriarHoraInicial and exported by excel3.
    /// </summary>
    public partial class FrmEscalasPlanilha : Form
    {
        private GroupBox gboxFiltro;
        private Label label1;
        private ComboBox cmbTipo;
        private GroupBox gboxDia;
        private RadioButton rbtDia2;
        private RadioButton rbtDia7;
        private RadioButton rbtDia8;
        private GroupBox gboxIntervalo;
        private RadioButton rbtIntervalo5;
        private RadioButton rbtIntervalo10;
        private CheckBox chkOcultarIntervalos;
        private Button btnGerar;
        private Button btnExcel;
        private Button btnTransferir;
        private GroupBox gboxViagem;
        private TextBox txtViagemLinha;
        private TextBox txtViagemComplemento;
        private TextBox txtViagemEscala;
        private TextBox txtViagemSaida;
        private TextBox txtViagemChegada;
        private TextBox txtViagemKms;
        private CheckBox chkViagemOcioso;
        private CheckBox chkViagemExcluir;
        private CheckBox chkViagemOcultarMarcha;
        private DataGridView dataGridView1;
        private Panel panel1;
        private Label lblStatus;
        private PictureBox pictureBox1;
        private IContainer components = null;

        /// <summary>
        /// Type id and day code (2, 7 or 8) of the last Gerar; both stay 0 until the first click.
        /// </summary>
        private int tipo = 0;
        private int dia = 0;
        // Slot length less one minute, the end of a slot counted from its start.
        private string intervalo1 = "00:09";

        public FrmEscalasPlanilha()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Users flagged in Perfil.usuarioEmpresas see only the active types of their own group;
        /// everyone else sees every active type.
        /// </summary>
        private void FrmEscalasPlanilha_Load(object sender, EventArgs e)
        {
            Tipos tipos = new Tipos();
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
            if (Perfil.usuarioEmpresas)
            {
                cmbTipo.DataSource = tipos.listarAtivo(Perfil.usuarioEmpresasTipo);
            }
            else
            {
                cmbTipo.DataSource = tipos.listarTodosAtivos();
            }
        }

        /// <summary>
        /// Rebuilds the columns (name, kms, worked, break and total hours, then one column per slot
        /// named "HH:MM") and fills the rows.
        /// </summary>
        private void btnGerar_Click(object sender, EventArgs e)
        {
            // With an empty type list SelectedValue is null, so nothing is rebuilt and the
            // previous grid stays.
            if (cmbTipo.SelectedValue == null)
            {
                MessageBox.Show("Necessário selecionar o TIPO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            tipo = Convert.ToInt32(cmbTipo.SelectedValue);
            dia = rbtDia2.Checked ? 2 : (rbtDia7.Checked ? 7 : 8);
            int minutos = rbtIntervalo5.Checked ? 5 : 10;
            // One digit is appended, so this holds only for slots of up to ten minutes: 10 gives
            // "00:09" and 5 gives "00:04".
            intervalo1 = "00:0" + (minutos - 1);

            // Both rows and columns are emptied, so a change of slot length never leaves old slot
            // columns behind.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            foreach (string titulo in new[] { "Motorista", "Kms", "Hs Trabalho", "Hs Intervalo", "Hs Total" })
            {
                // Column names drop the spaces, so "Hs Trabalho" is reached as "HsTrabalho"; the
                // five fixed columns take indexes 0 to 4.
                dataGridView1.Columns.Add(titulo.Replace(" ", ""), titulo);
            }
            dataGridView1.Columns[0].Width = 130;
            dataGridView1.Columns[0].Frozen = true;
            // Adds one column per slot from 00:00 to the last slot before midnight: 144 columns at
            // 10 minutes, 288 at 5. Minute 135 becomes "02:15".
            for (int minuto = 0; minuto < 24 * 60; minuto += minutos)
            {
                string hora = (minuto / 60).ToString("00") + ":" + (minuto % 60).ToString("00");
                dataGridView1.Columns.Add(hora, hora);
            }
            foreach (DataGridViewColumn coluna in dataGridView1.Columns)
            {
                coluna.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (coluna.Index > 0)
                {
                    // Index 0 keeps its width of 130 and stays frozen while scrolling; the four
                    // totals get 60 and every slot column gets 45.
                    coluna.Width = coluna.Index > 4 ? 45 : 60;
                }
            }
            GridAgendaCriarHoraInicial();
        }

        /// <summary>False for a file that does not exist yet, true when another program holds it.</summary>
        private bool IsFileLocked(FileInfo f)
        {
            if (!f.Exists)
            {
                return false;
            }
            try
            {
                using (f.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void texto(Control controle, string nome, string valor, int x, int y, int largura, int altura)
        {
            controle.Name = nome;
            controle.Text = valor;
            controle.Location = new Point(x, y);
            controle.Size = new Size(largura, altura);
        }

        /// <summary>
        /// The wait panel is added before the grid and the filter box, so it sits on top of them.
        /// The filter box, added last, docks to the top first, and the grid fills what is left. The
        /// trip boxes are read-only and their check boxes have AutoCheck off, so they only display
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxFiltro = new GroupBox();
            this.label1 = new Label();
            this.cmbTipo = new ComboBox();
            this.gboxDia = new GroupBox();
            this.rbtDia2 = new RadioButton();
            this.rbtDia7 = new RadioButton();
            this.rbtDia8 = new RadioButton();
            this.gboxIntervalo = new GroupBox();
            this.rbtIntervalo5 = new RadioButton();
            this.rbtIntervalo10 = new RadioButton();
            this.chkOcultarIntervalos = new CheckBox();
            this.btnGerar = new Button();
            this.btnExcel = new Button();
            this.btnTransferir = new Button();
            this.gboxViagem = new GroupBox();
            this.txtViagemLinha = new TextBox();
            this.txtViagemComplemento = new TextBox();
            this.txtViagemEscala = new TextBox();
            this.txtViagemSaida = new TextBox();
            this.txtViagemChegada = new TextBox();
            this.txtViagemKms = new TextBox();
            this.chkViagemOcioso = new CheckBox();
            this.chkViagemExcluir = new CheckBox();
            this.chkViagemOcultarMarcha = new CheckBox();
            this.dataGridView1 = new DataGridView();
            this.panel1 = new Panel();
            this.lblStatus = new Label();
            this.pictureBox1 = new PictureBox();
            this.gboxFiltro.SuspendLayout();
            this.gboxDia.SuspendLayout();
            this.gboxIntervalo.SuspendLayout();
            this.gboxViagem.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxFiltro
            // 
            this.gboxFiltro.Controls.AddRange(new Control[] { this.label1, this.cmbTipo, this.gboxDia, this.gboxIntervalo, this.chkOcultarIntervalos, this.btnGerar, this.btnExcel, this.btnTransferir, this.gboxViagem });
            this.gboxFiltro.Dock = DockStyle.Top;
            texto(this.gboxFiltro, "gboxFiltro", "Gráfico de Marcha.", 0, 0, 1200, 130);
            texto(this.label1, "label1", "Tipo:", 10, 27, 40, 15);
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.cmbTipo, "cmbTipo", "", 50, 24, 230, 23);
            this.gboxDia.Controls.AddRange(new Control[] { this.rbtDia2, this.rbtDia7, this.rbtDia8 });
            texto(this.gboxDia, "gboxDia", "Dia:", 10, 55, 270, 65);
            texto(this.rbtDia2, "rbtDia2", "Segunda à Sexta-Feira", 10, 18, 160, 20);
            this.rbtDia2.Checked = true;
            texto(this.rbtDia7, "rbtDia7", "Sábados", 175, 18, 85, 20);
            texto(this.rbtDia8, "rbtDia8", "Domingos e Feriados", 10, 40, 160, 20);
            this.gboxIntervalo.Controls.AddRange(new Control[] { this.rbtIntervalo5, this.rbtIntervalo10 });
            texto(this.gboxIntervalo, "gboxIntervalo", "Colunas de:", 290, 15, 120, 65);
            texto(this.rbtIntervalo5, "rbtIntervalo5", "5 minutos", 10, 18, 100, 20);
            texto(this.rbtIntervalo10, "rbtIntervalo10", "10 minutos", 10, 40, 100, 20);
            this.rbtIntervalo10.Checked = true;
            texto(this.chkOcultarIntervalos, "chkOcultarIntervalos", "Ocultar intervalos", 290, 90, 140, 20);
            texto(this.btnGerar, "btnGerar", "Gerar", 440, 20, 100, 30);
            this.btnGerar.Click += new EventHandler(this.btnGerar_Click);
            texto(this.btnExcel, "btnExcel", "Excel", 440, 55, 100, 30);
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            texto(this.btnTransferir, "btnTransferir", "Disponíveis", 440, 90, 100, 30);
            this.btnTransferir.Click += new EventHandler(this.btnTransferir_Click);
            // 
            // gboxViagem
            // 
            this.gboxViagem.Controls.AddRange(new Control[] { this.txtViagemLinha, this.txtViagemComplemento, this.txtViagemEscala, this.txtViagemSaida, this.txtViagemChegada, this.txtViagemKms, this.chkViagemOcioso, this.chkViagemExcluir, this.chkViagemOcultarMarcha });
            texto(this.gboxViagem, "gboxViagem", "Viagem (Linha, Complemento, Escala, Saída, Chegada, Kms).", 555, 15, 635, 105);
            foreach (TextBox txt in new[] { this.txtViagemLinha, this.txtViagemComplemento, this.txtViagemEscala, this.txtViagemSaida, this.txtViagemChegada, this.txtViagemKms })
            {
                txt.ReadOnly = true;
            }
            texto(this.txtViagemLinha, "txtViagemLinha", "", 10, 22, 200, 23);
            texto(this.txtViagemComplemento, "txtViagemComplemento", "", 215, 22, 200, 23);
            texto(this.txtViagemEscala, "txtViagemEscala", "", 420, 22, 90, 23);
            texto(this.txtViagemSaida, "txtViagemSaida", "", 10, 50, 60, 23);
            texto(this.txtViagemChegada, "txtViagemChegada", "", 75, 50, 60, 23);
            texto(this.txtViagemKms, "txtViagemKms", "", 140, 50, 70, 23);
            foreach (CheckBox chk in new[] { this.chkViagemOcioso, this.chkViagemExcluir, this.chkViagemOcultarMarcha })
            {
                chk.AutoCheck = false;
            }
            texto(this.chkViagemOcioso, "chkViagemOcioso", "Ocioso", 10, 78, 80, 20);
            texto(this.chkViagemExcluir, "chkViagemExcluir", "Excluir", 95, 78, 80, 20);
            texto(this.chkViagemOcultarMarcha, "chkViagemOcultarMarcha", "Ocultar na marcha", 180, 78, 150, 20);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.DefaultCellStyle.Font = new Font("Arial", 7F);
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.pictureBox1);
            texto(this.panel1, "panel1", "", 290, 250, 626, 89);
            this.panel1.Visible = false;
            this.lblStatus.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            texto(this.lblStatus, "lblStatus", "Aguarde...", 5, 10, 614, 15);
            this.pictureBox1.Image = Trafego.Properties.Resources.Gif_Carregando_030_Baixe_Renders;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            texto(this.pictureBox1, "pictureBox1", "", 218, 35, 189, 44);
            // 
            // FrmEscalasPlanilha
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1200, 650);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxFiltro);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmEscalasPlanilha";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Planilhas Escalas de Viagens.";
            this.Load += new EventHandler(this.FrmEscalasPlanilha_Load);
            this.gboxFiltro.ResumeLayout(false);
            this.gboxDia.ResumeLayout(false);
            this.gboxIntervalo.ResumeLayout(false);
            this.gboxViagem.ResumeLayout(false);
            this.gboxViagem.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
