/*
 * Lets the user pick a tipo, lists the groups of that tipo, and shows the escalas of the chosen
 * group. Each selection feeds the next: the tipo combo loads the group list, and the group list
 * loads the grid with escala, kms, start and end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    /// <summary>
    /// The groups are the grupo values of the escalas of a type; there is no table of groups, so
    /// this screen only shows them.
    /// </summary>
    public class FrmGrupos : Form
    {
        private GroupBox gboxTipo;
        private ComboBox cmbTipo;
        private ListBox lstGrupos;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnEscala;
        private DataGridViewTextBoxColumn ColumnKms;
        private DataGridViewTextBoxColumn ColumnInicio;
        private DataGridViewTextBoxColumn ColumnFim;
        private System.ComponentModel.IContainer components = null;

        public FrmGrupos()
        {
            InitializeComponent();
        }

        private void FrmGrupos_Load(object sender, EventArgs e)
        {
            // The value and display members are set before DataSource because binding the combo
            // selects its first tipo and fires cmbTipo_SelectedIndexChanged. That handler already
            // needs SelectedValue to be the id, and the group list must already know to show
            // carro.
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
            // listarGrupos gives each group in the carro field.
            lstGrupos.DisplayMember = "carro";
            cmbTipo.DataSource = new Tipos().listar();
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstGrupos.DataSource = new Carro().listarGrupos("id_tipo = " + Convert.ToInt32(cmbTipo.SelectedValue));
        }

        private void lstGrupos_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridView1.AutoGenerateColumns = false;
            // The grid is cleared first, so a selection with no item leaves it empty; with
            // AutoGenerateColumns off, only the four designed columns appear.
            dataGridView1.DataSource = null;
            if (lstGrupos.SelectedItem != null)
            {
                // The name is trimmed to match trim(a.grupo), and its quotes are doubled so the
                // text fits inside the quoted SQL literal; for example, A'B becomes A''B.
                string grupo = lstGrupos.GetItemText(lstGrupos.SelectedItem).Trim().Replace("'", "''");
                dataGridView1.DataSource = new Escalas().listarEscalasGrupos(" order by a.escala", " where a.id_tipo = " + Convert.ToInt32(cmbTipo.SelectedValue) + " and trim(a.grupo) = '" + grupo + "'");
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

        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloCentro = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloKms = new DataGridViewCellStyle();
            this.gboxTipo = new GroupBox();
            this.cmbTipo = new ComboBox();
            this.lstGrupos = new ListBox();
            this.dataGridView1 = new DataGridView();
            this.ColumnEscala = new DataGridViewTextBoxColumn();
            this.ColumnKms = new DataGridViewTextBoxColumn();
            this.ColumnInicio = new DataGridViewTextBoxColumn();
            this.ColumnFim = new DataGridViewTextBoxColumn();
            this.gboxTipo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxTipo
            // 
            this.gboxTipo.Controls.Add(this.cmbTipo);
            this.gboxTipo.Dock = DockStyle.Top;
            this.gboxTipo.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxTipo.ForeColor = Color.Maroon;
            this.gboxTipo.Name = "gboxTipo";
            this.gboxTipo.Size = new Size(684, 70);
            this.gboxTipo.Text = "Tipo";
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTipo.Font = new Font("Arial", 9F);
            this.cmbTipo.Location = new Point(15, 32);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new Size(300, 23);
            this.cmbTipo.TabIndex = 0;
            this.cmbTipo.SelectedIndexChanged += new EventHandler(this.cmbTipo_SelectedIndexChanged);
            // 
            // lstGrupos
            // 
            this.lstGrupos.Dock = DockStyle.Left;
            this.lstGrupos.Font = new Font("Arial", 9F);
            this.lstGrupos.IntegralHeight = false;
            this.lstGrupos.Name = "lstGrupos";
            this.lstGrupos.Size = new Size(200, 341);
            this.lstGrupos.TabIndex = 1;
            this.lstGrupos.SelectedIndexChanged += new EventHandler(this.lstGrupos_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnEscala, this.ColumnKms, this.ColumnInicio, this.ColumnFim });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 2;
            // 
            // ColumnEscala
            // 
            this.ColumnEscala.DataPropertyName = "escala";
            this.ColumnEscala.HeaderText = "Escala";
            this.ColumnEscala.Name = "ColumnEscala";
            this.ColumnEscala.Width = 120;
            // 
            // ColumnKms
            // 
            estiloKms.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloKms.Format = "N2";
            this.ColumnKms.DataPropertyName = "kms";
            this.ColumnKms.DefaultCellStyle = estiloKms;
            this.ColumnKms.HeaderText = "Kms";
            this.ColumnKms.Name = "ColumnKms";
            this.ColumnKms.Width = 90;
            // 
            // ColumnInicio
            // 
            estiloCentro.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnInicio.DataPropertyName = "inicio";
            this.ColumnInicio.DefaultCellStyle = estiloCentro;
            this.ColumnInicio.HeaderText = "Início";
            this.ColumnInicio.Name = "ColumnInicio";
            this.ColumnInicio.Width = 90;
            // 
            // ColumnFim
            // 
            this.ColumnFim.DataPropertyName = "fim";
            this.ColumnFim.DefaultCellStyle = estiloCentro;
            this.ColumnFim.HeaderText = "Fim";
            this.ColumnFim.Name = "ColumnFim";
            this.ColumnFim.Width = 90;
            // 
            // FrmGrupos
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(684, 411);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lstGrupos);
            this.Controls.Add(this.gboxTipo);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmGrupos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Itinerários - Grupos.";
            this.Load += new EventHandler(this.FrmGrupos_Load);
            this.gboxTipo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
