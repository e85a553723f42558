/*
 * Lists today's departures in order of departure time in a read-only grid, leaving out rows marked
 * ocioso. Both the load event and Atualizar call atualizarGrid, which takes the date from
 * Escalas.dataAtual, shows it in the heading and rebinds the grid. The CellFormatting handler
 * turns the departure flag column into text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// Today's departures for the public, read only: line, time, car and whether it has left.
    /// </summary>
    public class FrmAcompanhamentoPublico : Form
    {
        private Label lblData;
        private Button btnAtualizar;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnHoraSaida;
        private DataGridViewTextBoxColumn ColumnItinerario;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnPartiu;
        private System.ComponentModel.IContainer components = null;

        public FrmAcompanhamentoPublico()
        {
            InitializeComponent();
        }

        private void FrmAcompanhamentoPublico_Load(object sender, EventArgs e)
        {
            atualizarGrid();
        }

        private void atualizarGrid()
        {
            Escalas esc = new Escalas();
            DateTime hoje = esc.dataAtual();
            lblData.Text = "Partidas de " + hoje.ToShortDateString();

            Acompanhamento ac = new Acompanhamento();
            dataGridView1.AutoGenerateColumns = false;
            // DataSource is cleared before Rows.Clear because the rows of a bound DataGridView
            // can't be cleared directly; the new table is bound afterwards.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            // The filter uses the date from dataAtual rather than the local clock, converted by
            // Validacoes.dataBD from its short-date text.
            dataGridView1.DataSource = ac.listarTableAcompanhaPublico(" order by a.hora_saida", " where a.data = '" + Validacoes.dataBD(hoje.ToShortDateString()) + "' and a.ocioso <> 1");
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            atualizarGrid();
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only Situação cells that hold a real value are rewritten: 1 shows "PARTIU" and any
            // other number shows blank, while null and DBNull cells keep the default display.
            if (e.ColumnIndex == ColumnPartiu.Index && e.Value != null && e.Value != DBNull.Value)
            {
                e.Value = Convert.ToInt32(e.Value) == 1 ? "PARTIU" : "";
                // Tells the grid that the replaced value needs no further formatting.
                e.FormattingApplied = true;
            }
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
            lblData = new Label();
            btnAtualizar = new Button();
            dataGridView1 = new DataGridView();
            ColumnHoraSaida = new DataGridViewTextBoxColumn();
            ColumnItinerario = new DataGridViewTextBoxColumn();
            ColumnCarro = new DataGridViewTextBoxColumn();
            ColumnPartiu = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();

            lblData.Font = new Font("Arial", 14F, FontStyle.Bold);
            lblData.Location = new Point(12, 12);
            lblData.Name = "lblData";
            lblData.Size = new Size(500, 28);
            btnAtualizar.Location = new Point(580, 10);
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new Size(100, 30);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Click += new EventHandler(btnAtualizar_Click);
            ColumnHoraSaida.DataPropertyName = "hora_saida";
            ColumnHoraSaida.HeaderText = "Horário";
            ColumnHoraSaida.Name = "ColumnHoraSaida";
            ColumnHoraSaida.Width = 90;
            ColumnItinerario.DataPropertyName = "itinerario";
            ColumnItinerario.HeaderText = "Linha";
            ColumnItinerario.Name = "ColumnItinerario";
            ColumnItinerario.Width = 340;
            ColumnCarro.DataPropertyName = "carro";
            ColumnCarro.HeaderText = "Carro";
            ColumnCarro.Name = "ColumnCarro";
            ColumnCarro.Width = 90;
            ColumnPartiu.DataPropertyName = "click_saida_terminal";
            ColumnPartiu.HeaderText = "Situação";
            ColumnPartiu.Name = "ColumnPartiu";
            ColumnPartiu.Width = 120;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { ColumnHoraSaida, ColumnItinerario, ColumnCarro, ColumnPartiu });
            dataGridView1.DefaultCellStyle.Font = new Font("Arial", 12F);
            dataGridView1.Location = new Point(12, 48);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 26;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(668, 560);
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(692, 620);
            Controls.Add(lblData);
            Controls.Add(btnAtualizar);
            Controls.Add(dataGridView1);
            Font = new Font("Arial", 9F);
            ForeColor = Color.FromArgb(0, 64, 128);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmAcompanhamentoPublico";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Acompanhamento Público.";
            Load += new EventHandler(FrmAcompanhamentoPublico_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
