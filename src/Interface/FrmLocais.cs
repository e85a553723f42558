/*
 * Maintains the list of departure and arrival places offered to itineraries. Entering a grid row
 * copies its id and name into the fields and into localAtual. Gravar inserts when id is 0 or
 * updates otherwise, and when the name changed it rewrites that name inside existing itineraries.
 * Excluir deletes after confirmation. Each successful change reloads the grid, which runs the Novo
 * reset so that id returns to 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmLocais : Form
    {
        private GroupBox gboxLocal;
        private Label label1;
        private TextBox txtLocal;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnLocal;
        /// <summary>
        /// 0 marks a new place. It is set from the hidden id column when a row is entered.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// The name as it was loaded, kept apart from txtLocal so that Gravar can detect a rename
        /// and pass the old name to the itinerary updates.
        /// </summary>
        private string localAtual = "";
        private System.ComponentModel.IContainer components = null;

        public FrmLocais()
        {
            InitializeComponent();
        }

        private void FrmLocais_Load(object sender, EventArgs e)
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

        /// <summary>
        /// Detaches the source before clearing the rows, because a bound grid's rows cannot be
        /// cleared directly. It then binds a fresh list and resets the fields.
        /// </summary>
        private void atualizarGrid()
        {
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = new ItinerariosLocais().listar();
            // No row is chosen after a refresh, so choosing any row loads it.
            dataGridView1.CurrentCell = null;
            btnNovo_Click(null, null);
        }

        /// <summary>
        /// Column 0 is the hidden id column and column 1 is the name; both are read straight from
        /// the bound row.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            // There is no carregar: the row holds the whole record.
            localAtual = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
            txtLocal.Text = localAtual;
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            id = 0;
            localAtual = "";
            txtLocal.Text = "";
            txtLocal.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtLocal.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar LOCAL, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ItinerariosLocais local = new ItinerariosLocais();
            local.id = id;
            local.local = txtLocal.Text.Trim();
            // id chooses insert or update in a single expression. The rename below runs only when
            // that save succeeded and only for an existing place.
            if (id == 0 ? local.insert(local) : local.atualizar(local))
            {
                // The itineraries keep the name itself, not the id, so a rename is carried over.
                if (id != 0 && localAtual != local.local)
                {
                    // Example: renaming Centro to Terminal Centro passes both names to two
                    // updates, one for departure places and one for arrival places.
                    Itinerarios itinerarios = new Itinerarios();
                    itinerarios.atualizarLocalSaida(localAtual, local.local);
                    itinerarios.atualizarLocalChegada(localAtual, local.local);
                }
                MessageBox.Show("OK! Local gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            // Because of the &&, delete runs only after the user answers Yes, and No is the
            // default button.
            if (id == 0)
            {
                MessageBox.Show("Necessário selecionar LOCAL, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show("Confirma exclusão do local " + txtLocal.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                && new ItinerariosLocais().delete(id))
            {
                MessageBox.Show("OK! Local excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// The grid is added to Controls before gboxLocal, so the Top-docked group box claims its
        /// strip first and the Fill grid takes the rest. The id column stays hidden, but CellEnter
        /// still reads it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxLocal = new GroupBox();
            this.label1 = new Label();
            this.txtLocal = new TextBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnLocal = new DataGridViewTextBoxColumn();
            this.gboxLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // gboxLocal
            // 
            this.gboxLocal.Controls.Add(this.label1);
            this.gboxLocal.Controls.Add(this.txtLocal);
            this.gboxLocal.Controls.Add(this.btnNovo);
            this.gboxLocal.Controls.Add(this.btnGravar);
            this.gboxLocal.Controls.Add(this.btnExcluir);
            this.gboxLocal.Dock = DockStyle.Top;
            this.gboxLocal.Font = new Font("Georgia", 14.25F, FontStyle.Italic);
            this.gboxLocal.ForeColor = Color.Maroon;
            this.gboxLocal.Name = "gboxLocal";
            this.gboxLocal.Size = new Size(584, 100);
            this.gboxLocal.Text = "Local de Saída/Chegada";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F);
            this.label1.ForeColor = Color.FromArgb(0, 64, 128);
            this.label1.Location = new Point(12, 30);
            this.label1.Text = "Local.";
            // 
            // txtLocal
            // 
            this.txtLocal.Font = new Font("Arial", 9F);
            this.txtLocal.Location = new Point(15, 48);
            this.txtLocal.MaxLength = 100;
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Size = new Size(300, 21);
            this.txtLocal.TabIndex = 0;
            // 
            // btnNovo
            // 
            this.btnNovo.Font = new Font("Arial", 9F);
            this.btnNovo.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnNovo.Location = new Point(330, 44);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new Size(75, 28);
            this.btnNovo.TabIndex = 1;
            this.btnNovo.Text = "Novo";
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Font = new Font("Arial", 9F);
            this.btnGravar.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnGravar.Location = new Point(410, 44);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 2;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Font = new Font("Arial", 9F);
            this.btnExcluir.ForeColor = Color.FromArgb(192, 64, 0);
            this.btnExcluir.Location = new Point(490, 44);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new Size(75, 28);
            this.btnExcluir.TabIndex = 3;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnLocal });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // ColumnID
            // 
            this.ColumnID.DataPropertyName = "id";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.Visible = false;
            // 
            // ColumnLocal
            // 
            this.ColumnLocal.DataPropertyName = "local";
            this.ColumnLocal.HeaderText = "Local";
            this.ColumnLocal.Name = "ColumnLocal";
            this.ColumnLocal.Width = 400;
            // 
            // FrmLocais
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 411);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxLocal);
            this.Font = new Font("Arial", 9F);
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmLocais";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Itinerários - Locais de Saída/Chegada.";
            this.Load += new EventHandler(this.FrmLocais_Load);
            this.gboxLocal.ResumeLayout(false);
            this.gboxLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
