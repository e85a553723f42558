/*
 * Lists the trips that listarErros returns for each active type, one row per trip. It loads when
 * the form opens and again on each Atualizar click. The company id passed to the constructor
 * selects that company's active types; any value of 0 or less selects the active types of every
 * company. The grid is cleared first, so a refresh replaces the rows, and the label then counts
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    /// <summary>
    /// The active trips without a driver of every active type of a company (0: every company).
    /// Read only; the drivers are set on FrmEscalasEmpresas.
    /// </summary>
    public class FrmEscalasViagensErros : Form
    {
        private Panel panel1;
        private Label lblTotal;
        private Button btnAtualizar;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnTipo;
        private DataGridViewTextBoxColumn ColumnDia;
        private DataGridViewTextBoxColumn ColumnEscala;
        private DataGridViewTextBoxColumn ColumnItinerario;
        private DataGridViewTextBoxColumn ColumnComplemento;
        private DataGridViewTextBoxColumn ColumnSaida;
        private DataGridViewTextBoxColumn ColumnVolta;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnLocalSaida;
        private IContainer components = null;

        /// <summary>
        /// Set once in the constructor and read on every load.
        /// </summary>
        private int idEmpresa = 0;

        public FrmEscalasViagensErros(int idEmpresa)
        {
            this.idEmpresa = idEmpresa;
            InitializeComponent();
        }

        private void FrmEscalasViagensErros_Load(object sender, EventArgs e)
        {
            carregarErros();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            carregarErros();
        }

        private void carregarErros()
        {
            Tipos tipos = new Tipos();
            List<Tipos> lista = idEmpresa > 0 ? tipos.listarAtivo(idEmpresa) : tipos.listarTodosAtivos();
            EscalasViagens viagens = new EscalasViagens();
            dataGridView1.Rows.Clear();
            foreach (Tipos tipo in lista)
            {
                // There is one listarErros call per type, so a type with no such trips adds no
                // rows.
                foreach (EscalasViagens viagem in viagens.listarErros(tipo.id))
                {
                    // The columns are unbound and filled by position, so this order must match the
                    // AddRange order in InitializeComponent.
                    dataGridView1.Rows.Add(tipo.tipo, viagem.wdia_extenso, viagem.wescala, viagem.witinerario, viagem.wcomplemento, viagem.hora_saida, viagem.hora_volta, viagem.carro, viagem.wlocal_saida);
                }
            }
            // AllowUserToAddRows is false, so RowCount has no extra new-row line and equals the
            // number of trips added.
            lblTotal.Text = dataGridView1.RowCount + " viagens sem motorista.";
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
        /// Builds a plain unbound column with a name, header and width only; the grid itself is set
        /// read-only.
        /// </summary>
        private static DataGridViewTextBoxColumn coluna(string nome, string titulo, int largura)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = nome;
            col.HeaderText = titulo;
            col.Width = largura;
            return col;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblTotal = new Label();
            this.btnAtualizar = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnTipo = coluna("ColumnTipo", "Tipo", 140);
            this.ColumnDia = coluna("ColumnDia", "Dia", 140);
            this.ColumnEscala = coluna("ColumnEscala", "Escala", 80);
            this.ColumnItinerario = coluna("ColumnItinerario", "Itinerário", 160);
            this.ColumnComplemento = coluna("ColumnComplemento", "Complemento", 120);
            this.ColumnSaida = coluna("ColumnSaida", "Saída", 55);
            this.ColumnVolta = coluna("ColumnVolta", "Volta", 55);
            this.ColumnCarro = coluna("ColumnCarro", "Carro", 60);
            this.ColumnLocalSaida = coluna("ColumnLocalSaida", "Local de saída", 140);
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.btnAtualizar);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(984, 45);
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.lblTotal.Location = new Point(10, 15);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(400, 15);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Location = new Point(870, 8);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new Size(100, 30);
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.Click += new EventHandler(this.btnAtualizar_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnTipo, this.ColumnDia, this.ColumnEscala, this.ColumnItinerario, this.ColumnComplemento, this.ColumnSaida, this.ColumnVolta, this.ColumnCarro, this.ColumnLocalSaida });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // FrmEscalasViagensErros
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(984, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmEscalasViagensErros";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Escalas - Erros sem motoristas.";
            this.Load += new EventHandler(this.FrmEscalasViagensErros_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
