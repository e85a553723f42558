/*
 * Lists the programmed trips of one type for a day code, optionally narrowed to the weekday of a
 * chosen date, along with the trip count, first and last times and summed kms. The type list is
 * filled on load and carregar runs right away; after that, only Carregar reloads. Picking a date
 * only moves the day radio buttons and ticks chkData. carregar builds SQL filter fragments as text
 * and hands them to EscalasViagens for the grid and the totals.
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
    /// The programmed trips of a type for a day code, or for a date (its day code and, Monday to
    /// Friday, only the schedules that run on its weekday). Read only.
    /// </summary>
    public class FrmEscalasProgramacao : Form
    {
        private GroupBox gboxFiltro;
        private Label label1;
        private ComboBox cmbTipo;
        private RadioButton rbtDia2;
        private RadioButton rbtDia7;
        private RadioButton rbtDia8;
        private RadioButton rbtDia9;
        private CheckBox chkData;
        private DateTimePicker txtData;
        private Button btnCarregar;
        private Label lblViagens;
        private Label lblInicio;
        private Label lblFinal;
        private Label lblKms;
        private DataGridView dataGridView1;
        private IContainer components = null;

        /// <summary>
        /// When above 0, the type list is limited to this group, ahead of the user profile.
        /// </summary>
        private int idEmpresa = 0;

        public FrmEscalasProgramacao(int idEmpresa)
        {
            this.idEmpresa = idEmpresa;
            InitializeComponent();
        }

        private void FrmEscalasProgramacao_Load(object sender, EventArgs e)
        {
            Tipos tipos = new Tipos();
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
            if (idEmpresa > 0)
            {
                cmbTipo.DataSource = tipos.listarAtivo(idEmpresa);
            }
            else if (Perfil.usuarioEmpresas)
            {
                cmbTipo.DataSource = tipos.listarAtivo(Perfil.usuarioEmpresasTipo);
            }
            else
            {
                cmbTipo.DataSource = tipos.listarTodosAtivos();
            }
            carregar();
        }

        // Sunday → 8, Saturday → 7, any other day → 2, as FrmMovimentoGerar does.
        private void txtData_ValueChanged(object sender, EventArgs e)
        {
            // Choosing a Monday-to-Friday date moves a Recessos choice back to code 2, and nothing
            // is reloaded until Carregar is clicked.
            DayOfWeek diaSemana = txtData.Value.DayOfWeek;
            rbtDia8.Checked = diaSemana == DayOfWeek.Sunday;
            rbtDia7.Checked = diaSemana == DayOfWeek.Saturday;
            rbtDia2.Checked = diaSemana != DayOfWeek.Sunday && diaSemana != DayOfWeek.Saturday;
            chkData.Checked = true;
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            carregar();
        }

        private void carregar()
        {
            // Convert.ToInt32 turns a null selection into 0.
            int tipo = Convert.ToInt32(cmbTipo.SelectedValue);
            // The day code is the digit after "rbtDia", so rbtDia9 gives 9. One button is always
            // checked, because all four share the filter box and rbtDia2 starts checked.
            int dia = int.Parse(new[] { rbtDia2, rbtDia7, rbtDia8, rbtDia9 }.First(r => r.Checked).Name.Substring(6));
            // Shifts DayOfWeek to 1 = Sunday through 7 = Saturday, matching the suffix of the
            // c.dia2 to c.dia6 columns.
            int diaSemana = (int)txtData.Value.DayOfWeek + 1;
            string filtroDia = "";
            // Applies only to day codes 2 and 9 with a Monday-to-Friday date: a Wednesday gives 4
            // and " and c.dia4 = 1".
            if (chkData.Checked && (dia == 2 || dia == 9) && diaSemana >= 2 && diaSemana <= 6)
            {
                filtroDia = " and c.dia" + diaSemana + " = 1";
            }
            string filtro = " where c.id_tipo = " + tipo + " and c.dia = " + dia + filtroDia + " and e.desativada = 0";

            EscalasViagens viagens = new EscalasViagens();
            dataGridView1.AutoGenerateColumns = false;
            // The binding is dropped before Rows.Clear, which a bound grid refuses. With
            // AutoGenerateColumns off, only the twelve columns bound by DataPropertyName are
            // shown.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = viagens.listarTable(filtro, " order by c.escala, e.hora_saida");
            // The trip count gets only type and day code, the start and final times get the
            // weekday filter, and the kms get the whole filter.
            lblViagens.Text = "Viagens: " + viagens.ViagensQtdade(tipo, dia);
            lblInicio.Text = "Início: " + viagens.HoraInicial(tipo, dia, filtroDia + " and e.desativada = 0");
            lblFinal.Text = "Final: " + viagens.HoraFinal(tipo, dia, filtroDia + " and e.desativada = 0");
            lblKms.Text = "Kms: " + viagens.KmsSomados(filtro).ToString("N2");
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

        private void InitializeComponent()
        {
            this.gboxFiltro = new GroupBox();
            this.label1 = new Label();
            this.cmbTipo = new ComboBox();
            this.rbtDia2 = new RadioButton();
            this.rbtDia7 = new RadioButton();
            this.rbtDia8 = new RadioButton();
            this.rbtDia9 = new RadioButton();
            this.chkData = new CheckBox();
            this.txtData = new DateTimePicker();
            this.btnCarregar = new Button();
            this.lblViagens = new Label();
            this.lblInicio = new Label();
            this.lblFinal = new Label();
            this.lblKms = new Label();
            this.dataGridView1 = new DataGridView();
            this.gboxFiltro.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxFiltro
            // 
            this.gboxFiltro.Controls.AddRange(new Control[] { this.label1, this.cmbTipo, this.rbtDia2, this.rbtDia7, this.rbtDia8, this.rbtDia9, this.chkData, this.txtData, this.btnCarregar, this.lblViagens, this.lblInicio, this.lblFinal, this.lblKms });
            this.gboxFiltro.Dock = DockStyle.Top;
            texto(this.gboxFiltro, "gboxFiltro", "Programação de Viagens.", 0, 0, 1100, 110);
            texto(this.label1, "label1", "Tipo:", 10, 27, 40, 15);
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.cmbTipo, "cmbTipo", "", 50, 24, 230, 23);
            texto(this.rbtDia2, "rbtDia2", "Segunda à Sexta-Feira", 295, 25, 160, 20);
            this.rbtDia2.Checked = true;
            texto(this.rbtDia7, "rbtDia7", "Sábados", 460, 25, 80, 20);
            texto(this.rbtDia8, "rbtDia8", "Domingos e Feriados", 545, 25, 150, 20);
            texto(this.rbtDia9, "rbtDia9", "Recessos", 700, 25, 85, 20);
            texto(this.chkData, "chkData", "Pela data:", 295, 55, 90, 20);
            this.txtData.Format = DateTimePickerFormat.Short;
            texto(this.txtData, "txtData", "", 390, 53, 110, 23);
            this.txtData.ValueChanged += new EventHandler(this.txtData_ValueChanged);
            texto(this.btnCarregar, "btnCarregar", "Carregar", 800, 22, 110, 55);
            this.btnCarregar.Click += new EventHandler(this.btnCarregar_Click);
            this.lblViagens.Font = new Font("Arial", 9F, FontStyle.Bold);
            texto(this.lblViagens, "lblViagens", "Viagens:", 10, 85, 150, 15);
            this.lblInicio.Font = new Font("Arial", 9F, FontStyle.Bold);
            texto(this.lblInicio, "lblInicio", "Início:", 170, 85, 120, 15);
            this.lblFinal.Font = new Font("Arial", 9F, FontStyle.Bold);
            texto(this.lblFinal, "lblFinal", "Final:", 300, 85, 120, 15);
            this.lblKms.Font = new Font("Arial", 9F, FontStyle.Bold);
            texto(this.lblKms, "lblKms", "Kms:", 430, 85, 200, 15);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            foreach (string[] col in new[] {
                new[] { "escala", "Escala", "80" }, new[] { "servico", "Serviço", "55" }, new[] { "grupo", "Grupo", "90" },
                new[] { "itinerario", "Itinerário", "160" }, new[] { "complemento", "Complemento", "120" },
                new[] { "hora_saida", "Saída", "50" }, new[] { "hora_volta", "Volta", "50" }, new[] { "hora_acerto", "Acerto", "50" },
                new[] { "carro", "Carro", "60" }, new[] { "motorista", "Motorista", "130" },
                new[] { "local_saida", "Local de saída", "130" }, new[] { "plataforma", "Plataforma", "70" } })
            {
                DataGridViewTextBoxColumn coluna = new DataGridViewTextBoxColumn();
                coluna.Name = "Column" + col[0];
                coluna.DataPropertyName = col[0];
                coluna.HeaderText = col[1];
                coluna.Width = int.Parse(col[2]);
                this.dataGridView1.Columns.Add(coluna);
            }
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // FrmEscalasProgramacao
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1100, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxFiltro);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmEscalasProgramacao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Programação de Viagens.";
            this.Load += new EventHandler(this.FrmEscalasProgramacao_Load);
            this.gboxFiltro.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
