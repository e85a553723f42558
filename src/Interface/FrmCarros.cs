/*
 * Keeps the list of cars for each company. A grid lists the cars of the selected company, and the
 * group box beside it edits one car. Load fills the company combo, which then fills the grid;
 * selecting a row loads that Carro by id into the fields and sets idCarro and carroCarregado.
 * Those two values decide whether Gravar inserts or updates and which car Excluir checks and
 * deletes. Every grid reload ends in limpar, which resets both values and returns the form to
 * new-car mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    public class FrmCarros : Form
    {
        private ComboBox cmbEmpresa;
        private DataGridView dgvCarros;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colCarro;
        private DataGridViewTextBoxColumn colPlaca;
        private DataGridViewTextBoxColumn colAno;
        private DataGridViewTextBoxColumn colCategoria;
        private DataGridViewTextBoxColumn colInativo;
        private GroupBox gboxCarro;
        private TextBox txtCarro;
        private TextBox txtPlaca;
        private TextBox txtAno;
        private TextBox txtCategoria;
        private TextBox txtCor;
        private DateTimePicker dtpInicio;
        private DateTimePicker dtpFinal;
        private TextBox txtChassisFabricante;
        private TextBox txtChassisModelo;
        private TextBox txtCarroceriaModelo;
        private TextBox txtAssentos;
        private TextBox txtEmPe;
        private TextBox txtChassisValor;
        private TextBox txtCarroceriaValor;
        private TextBox txtPneusValor;
        private CheckBox chkInativo;
        private CheckBox chkReserva;
        private CheckBox chkDps;
        private CheckBox chkPlataforma;
        private CheckBox chkAcessibilidade;
        private CheckBox chkTransmissao;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private System.ComponentModel.IContainer components = null;

        // 0: the company is chosen here; otherwise the form is locked to that company.
        private int idEmpresaForm;
        /// <summary>
        /// Is 0 when the fields describe a new car; otherwise it holds the selected car's id, used
        /// for the update, the delete and the duplicate check.
        /// </summary>
        private int idCarro;
        /// <summary>
        /// Holds the trimmed car number as loaded; Excluir uses it rather than txtCarro.Text, so
        /// unsaved edits to the number do not change which car is checked for use or named in the
        /// messages.
        /// </summary>
        private string carroCarregado = "";

        public FrmCarros(int idEmpresa)
        {
            InitializeComponent();
            idEmpresaForm = idEmpresa;
        }

        private void FrmCarros_Load(object sender, EventArgs e)
        {
            // carregarEmpresas ends by calling carregarGrid, so the grid is filled before this
            // check.
            carregarEmpresas();
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnExcluir.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void carregarEmpresas()
        {
            string condicao = "";
            if (idEmpresaForm > 0)
            {
                // For company 7, the filter text becomes " where id=7".
                condicao = " where id=" + idEmpresaForm;
            }
            // The members are set before DataSource so the binding uses id and nome from the
            // start; assigning DataSource may raise SelectedIndexChanged, which reloads the grid.
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";
            cmbEmpresa.DataSource = new Empresas().listar(condicao);
            // The combo can be changed only when no company was given to the constructor.
            cmbEmpresa.Enabled = idEmpresaForm == 0;
            carregarGrid();
        }

        private int empresa()
        {
            // A null SelectedValue, from an empty list or no selection, gives 0; Gravar rejects
            // that value, while listarGrid still receives it.
            return cmbEmpresa.SelectedValue == null ? 0 : Convert.ToInt32(cmbEmpresa.SelectedValue);
        }

        private void cmbEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            carregarGrid();
        }

        private void carregarGrid()
        {
            // The arguments are the company id, the ordering text " order by a.carro" and an empty
            // third text.
            dgvCarros.DataSource = new Carro().listarGrid(empresa(), " order by a.carro", "");
            // Binding can select and load the first row, so the selection is cleared and limpar
            // then blanks the fields that the row may have filled.
            dgvCarros.ClearSelection();
            limpar();
        }

        private void limpar()
        {
            idCarro = 0;
            carroCarregado = "";
            // Only direct children of the group are reset: text boxes are emptied and check boxes
            // cleared. Labels added by campo and the two date pickers are left alone, so the
            // pickers are set explicitly below.
            foreach (Control c in gboxCarro.Controls)
            {
                if (c is TextBox) c.Text = "";
                if (c is CheckBox) ((CheckBox)c).Checked = false;
            }
            dtpInicio.Value = DateTime.Today;
            // 01/01/2100 is the code's "no end date" (Carro.atualizarDataFinal).
            dtpFinal.Value = new DateTime(2100, 1, 1);
            txtCarro.Focus();
        }

        private DateTime data(DateTime valor, DateTime padrao)
        {
            // Any value below dtpInicio.MinDate, such as an unset DateTime.MinValue, gives the
            // default instead: today for the start date and 01/01/2100 for the end date.
            return valor < dtpInicio.MinDate ? padrao : valor;
        }

        private void dgvCarros_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged also fires when the selection is cleared; returning here keeps the
            // fields as limpar left them.
            if (dgvCarros.SelectedRows.Count == 0) return;
            // The id is read from the hidden colId cell by its column name.
            Carro carro = new Carro().carregar(Convert.ToInt32(dgvCarros.SelectedRows[0].Cells[colId.Name].Value));
            // A null result or an id of 0 leaves the fields, idCarro and carroCarregado unchanged.
            if (carro == null || carro.id == 0) return;
            idCarro = carro.id;
            carroCarregado = carro.carro.Trim();
            txtCarro.Text = carro.carro.Trim();
            txtPlaca.Text = carro.placa.Trim();
            txtAno.Text = carro.ano.ToString();
            txtCategoria.Text = carro.categoria.Trim();
            txtCor.Text = carro.cor.Trim();
            dtpInicio.Value = data(carro.data_inicio, DateTime.Today);
            dtpFinal.Value = data(carro.data_final, new DateTime(2100, 1, 1));
            txtChassisFabricante.Text = carro.chassis_fabricante.Trim();
            txtChassisModelo.Text = carro.chassis_modelo.Trim();
            txtCarroceriaModelo.Text = carro.carroceria_modelo.Trim();
            txtAssentos.Text = carro.carroceria_assentos.ToString();
            txtEmPe.Text = carro.pessoasEmPe.ToString();
            // The amounts are formatted with two decimal places.
            txtChassisValor.Text = Validacoes.txtDouble(carro.chassis_valor, 2);
            txtCarroceriaValor.Text = Validacoes.txtDouble(carro.carroceria_valor, 2);
            txtPneusValor.Text = Validacoes.txtDouble(carro.pneus_valor, 2);
            // The flags are stored as integers, and only exactly 1 checks a box.
            chkInativo.Checked = carro.inativo == 1;
            chkReserva.Checked = carro.reserva == 1;
            chkDps.Checked = carro.dps == 1;
            chkPlataforma.Checked = carro.plataforma_elevada == 1;
            chkAcessibilidade.Checked = carro.acessibilidade == 1;
            chkTransmissao.Checked = carro.transmissao_automatica == 1;
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // The grid's highlight is cleared first; limpar then sets idCarro to 0, so the next
            // Gravar inserts.
            dgvCarros.ClearSelection();
            limpar();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Validation runs in this order: company, then car number, then duplicate number, and
            // each failure stops the save.
            if (empresa() == 0)
            {
                MessageBox.Show("Necessário selecionar a EMPRESA.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (txtCarro.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar o número do CARRO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Carro carro = new Carro();
            // carroExistente receives the current idCarro (0 for a new car) together with the
            // company and the trimmed number.
            if (carro.carroExistente(empresa(), idCarro, txtCarro.Text.Trim()))
            {
                MessageBox.Show("ERRO! Carro " + txtCarro.Text.Trim() + " já cadastrado nesta empresa.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            carro.id = idCarro;
            carro.empresa = empresa();
            carro.carro = txtCarro.Text.Trim();
            carro.placa = txtPlaca.Text.Trim();
            carro.ano = Validacoes.valorInt(txtAno.Text);
            carro.categoria = txtCategoria.Text.Trim();
            carro.cor = txtCor.Text.Trim();
            // .Date drops the time part, so both stored dates fall at midnight.
            carro.data_inicio = dtpInicio.Value.Date;
            carro.data_final = dtpFinal.Value.Date;
            carro.chassis_fabricante = txtChassisFabricante.Text.Trim();
            carro.chassis_modelo = txtChassisModelo.Text.Trim();
            carro.carroceria_modelo = txtCarroceriaModelo.Text.Trim();
            carro.carroceria_assentos = Validacoes.valorInt(txtAssentos.Text);
            carro.pessoasEmPe = Validacoes.valorInt(txtEmPe.Text);
            carro.chassis_valor = Validacoes.valorDouble(txtChassisValor.Text);
            carro.carroceria_valor = Validacoes.valorDouble(txtCarroceriaValor.Text);
            carro.pneus_valor = Validacoes.valorDouble(txtPneusValor.Text);
            carro.inativo = chkInativo.Checked ? 1 : 0;
            carro.reserva = chkReserva.Checked ? 1 : 0;
            carro.dps = chkDps.Checked ? 1 : 0;
            carro.plataforma_elevada = chkPlataforma.Checked ? 1 : 0;
            carro.acessibilidade = chkAcessibilidade.Checked ? 1 : 0;
            carro.transmissao_automatica = chkTransmissao.Checked ? 1 : 0;
            // An idCarro of 0 calls incluir and any other value calls atualizar. On false, no
            // message is shown here and the fields are kept.
            bool gravado = idCarro == 0 ? carro.incluir(carro) : carro.atualizar(carro);
            if (gravado)
            {
                MessageBox.Show("OK! Carro " + carro.carro + " gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The reload ends in limpar, so after a save nothing is selected and the form is
                // back in new-car mode.
                carregarGrid();
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (idCarro == 0)
            {
                MessageBox.Show("Necessário selecionar um CARRO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Carro carro = new Carro();
            // The use check goes by car number, not id; a car that is in use is refused before any
            // confirmation is asked.
            if (carro.usoEscalas(carroCarregado))
            {
                MessageBox.Show("ERRO! Carro " + carroCarregado + " em uso nas Escalas, não pode ser excluído.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (DialogResult.Yes == MessageBox.Show("Confirma exclusão do carro " + carroCarregado + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // The delete goes by id; the grid reloads only when excluir returns true.
                if (carro.excluir(idCarro))
                {
                    MessageBox.Show("OK! Carro excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    carregarGrid();
                }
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

        // A caption above a field of the car group.
        private void campo(Control controle, string rotulo, int x, int y, int largura)
        {
            // The caption goes at (x, y) and the control 17 pixels below it, at the given width;
            // for example, campo(txtCarro, "Carro", 15, 22, 90) puts the caption at 15,22 and the
            // box at 15,39, 90 pixels wide.
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = rotulo;
            controle.Location = new Point(x, y + 17);
            controle.Width = largura;
            gboxCarro.Controls.Add(label);
            gboxCarro.Controls.Add(controle);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the six declared columns appear, each bound
        /// through DataPropertyName; colId is hidden but read on selection. The fields are laid out
        /// in rows 48 pixels apart (22, 70, 118 and so on) through campo, and the check boxes are
        /// added directly to the group.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblEmpresa = new Label();
            cmbEmpresa = new ComboBox();
            dgvCarros = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colCarro = new DataGridViewTextBoxColumn();
            colPlaca = new DataGridViewTextBoxColumn();
            colAno = new DataGridViewTextBoxColumn();
            colCategoria = new DataGridViewTextBoxColumn();
            colInativo = new DataGridViewTextBoxColumn();
            gboxCarro = new GroupBox();
            txtCarro = new TextBox();
            txtPlaca = new TextBox();
            txtAno = new TextBox();
            txtCategoria = new TextBox();
            txtCor = new TextBox();
            dtpInicio = new DateTimePicker();
            dtpFinal = new DateTimePicker();
            txtChassisFabricante = new TextBox();
            txtChassisModelo = new TextBox();
            txtCarroceriaModelo = new TextBox();
            txtAssentos = new TextBox();
            txtEmPe = new TextBox();
            txtChassisValor = new TextBox();
            txtCarroceriaValor = new TextBox();
            txtPneusValor = new TextBox();
            chkInativo = new CheckBox();
            chkReserva = new CheckBox();
            chkDps = new CheckBox();
            chkPlataforma = new CheckBox();
            chkAcessibilidade = new CheckBox();
            chkTransmissao = new CheckBox();
            btnNovo = new Button();
            btnGravar = new Button();
            btnExcluir = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvCarros).BeginInit();
            gboxCarro.SuspendLayout();
            SuspendLayout();
            lblEmpresa.AutoSize = true;
            lblEmpresa.Location = new Point(12, 15);
            lblEmpresa.Text = "Empresa:";
            cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpresa.Location = new Point(75, 11);
            cmbEmpresa.Name = "cmbEmpresa";
            cmbEmpresa.Size = new Size(300, 23);
            cmbEmpresa.SelectedIndexChanged += new EventHandler(cmbEmpresa_SelectedIndexChanged);
            dgvCarros.AllowUserToAddRows = false;
            dgvCarros.AllowUserToDeleteRows = false;
            dgvCarros.AutoGenerateColumns = false;
            dgvCarros.BackgroundColor = Color.White;
            dgvCarros.Columns.AddRange(new DataGridViewColumn[] { colId, colCarro, colPlaca, colAno, colCategoria, colInativo });
            dgvCarros.Location = new Point(12, 45);
            dgvCarros.MultiSelect = false;
            dgvCarros.Name = "dgvCarros";
            dgvCarros.ReadOnly = true;
            dgvCarros.RowHeadersVisible = false;
            dgvCarros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCarros.Size = new Size(390, 445);
            dgvCarros.SelectionChanged += new EventHandler(dgvCarros_SelectionChanged);
            colId.DataPropertyName = "id";
            colId.Name = "colId";
            colId.Visible = false;
            colCarro.DataPropertyName = "carro";
            colCarro.HeaderText = "Carro";
            colCarro.Name = "colCarro";
            colCarro.Width = 70;
            colPlaca.DataPropertyName = "placa";
            colPlaca.HeaderText = "Placa";
            colPlaca.Name = "colPlaca";
            colPlaca.Width = 80;
            colAno.DataPropertyName = "ano";
            colAno.HeaderText = "Ano";
            colAno.Name = "colAno";
            colAno.Width = 50;
            colCategoria.DataPropertyName = "categoria";
            colCategoria.HeaderText = "Categoria";
            colCategoria.Name = "colCategoria";
            colCategoria.Width = 120;
            colInativo.DataPropertyName = "inativo";
            colInativo.HeaderText = "Inativo";
            colInativo.Name = "colInativo";
            colInativo.Width = 50;
            gboxCarro.Location = new Point(415, 40);
            gboxCarro.Name = "gboxCarro";
            gboxCarro.Size = new Size(470, 450);
            gboxCarro.Text = "Dados do carro.";
            txtCarro.MaxLength = 20;
            txtCarro.Name = "txtCarro";
            campo(txtCarro, "Carro", 15, 22, 90);
            txtPlaca.CharacterCasing = CharacterCasing.Upper;
            txtPlaca.MaxLength = 20;
            txtPlaca.Name = "txtPlaca";
            campo(txtPlaca, "Placa", 120, 22, 100);
            txtAno.MaxLength = 4;
            txtAno.Name = "txtAno";
            campo(txtAno, "Ano", 235, 22, 60);
            txtCategoria.CharacterCasing = CharacterCasing.Upper;
            txtCategoria.MaxLength = 50;
            txtCategoria.Name = "txtCategoria";
            campo(txtCategoria, "Categoria", 15, 70, 205);
            txtCor.MaxLength = 50;
            txtCor.Name = "txtCor";
            campo(txtCor, "Cor", 235, 70, 215);
            dtpInicio.Format = DateTimePickerFormat.Short;
            dtpInicio.Name = "dtpInicio";
            campo(dtpInicio, "Data início", 15, 118, 110);
            dtpFinal.Format = DateTimePickerFormat.Short;
            dtpFinal.Name = "dtpFinal";
            campo(dtpFinal, "Data final", 140, 118, 110);
            txtChassisFabricante.MaxLength = 100;
            txtChassisFabricante.Name = "txtChassisFabricante";
            campo(txtChassisFabricante, "Chassis fabricante", 15, 166, 205);
            txtChassisModelo.MaxLength = 100;
            txtChassisModelo.Name = "txtChassisModelo";
            campo(txtChassisModelo, "Chassis modelo", 235, 166, 215);
            txtCarroceriaModelo.MaxLength = 100;
            txtCarroceriaModelo.Name = "txtCarroceriaModelo";
            campo(txtCarroceriaModelo, "Carroceria modelo", 15, 214, 205);
            txtAssentos.Name = "txtAssentos";
            campo(txtAssentos, "Assentos", 235, 214, 90);
            txtEmPe.Name = "txtEmPe";
            campo(txtEmPe, "Pessoas em pé", 340, 214, 110);
            txtChassisValor.Name = "txtChassisValor";
            campo(txtChassisValor, "Valor chassis", 15, 262, 130);
            txtCarroceriaValor.Name = "txtCarroceriaValor";
            campo(txtCarroceriaValor, "Valor carroceria", 160, 262, 130);
            txtPneusValor.Name = "txtPneusValor";
            campo(txtPneusValor, "Valor pneus", 305, 262, 130);
            chkInativo.AutoSize = true;
            chkInativo.Location = new Point(15, 320);
            chkInativo.Name = "chkInativo";
            chkInativo.Text = "Inativo";
            chkReserva.AutoSize = true;
            chkReserva.Location = new Point(160, 320);
            chkReserva.Name = "chkReserva";
            chkReserva.Text = "Reserva";
            chkDps.AutoSize = true;
            chkDps.Location = new Point(305, 320);
            chkDps.Name = "chkDps";
            chkDps.Text = "DPS";
            chkPlataforma.AutoSize = true;
            chkPlataforma.Location = new Point(15, 350);
            chkPlataforma.Name = "chkPlataforma";
            chkPlataforma.Text = "Plataforma elevada";
            chkAcessibilidade.AutoSize = true;
            chkAcessibilidade.Location = new Point(160, 350);
            chkAcessibilidade.Name = "chkAcessibilidade";
            chkAcessibilidade.Text = "Acessibilidade";
            chkTransmissao.AutoSize = true;
            chkTransmissao.Location = new Point(305, 350);
            chkTransmissao.Name = "chkTransmissao";
            chkTransmissao.Text = "Transmissão automática";
            gboxCarro.Controls.Add(chkInativo);
            gboxCarro.Controls.Add(chkReserva);
            gboxCarro.Controls.Add(chkDps);
            gboxCarro.Controls.Add(chkPlataforma);
            gboxCarro.Controls.Add(chkAcessibilidade);
            gboxCarro.Controls.Add(chkTransmissao);
            btnNovo.Location = new Point(515, 500);
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new Size(110, 28);
            btnNovo.Text = "Novo";
            btnNovo.Click += new EventHandler(btnNovo_Click);
            btnGravar.Location = new Point(640, 500);
            btnGravar.Name = "btnGravar";
            btnGravar.Size = new Size(110, 28);
            btnGravar.Text = "Gravar";
            btnGravar.Click += new EventHandler(btnGravar_Click);
            btnExcluir.Location = new Point(765, 500);
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new Size(110, 28);
            btnExcluir.Text = "Excluir";
            btnExcluir.Click += new EventHandler(btnExcluir_Click);
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(900, 540);
            Controls.Add(lblEmpresa);
            Controls.Add(cmbEmpresa);
            Controls.Add(dgvCarros);
            Controls.Add(gboxCarro);
            Controls.Add(btnNovo);
            Controls.Add(btnGravar);
            Controls.Add(btnExcluir);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.FromArgb(0, 64, 128);
            Name = "FrmCarros";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cadastro de Carros.";
            Load += new EventHandler(FrmCarros_Load);
            ((System.ComponentModel.ISupportInitialize)dgvCarros).EndInit();
            gboxCarro.ResumeLayout(false);
            gboxCarro.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
