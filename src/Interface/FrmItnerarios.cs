/*
 * Maintains itineraries for one type at a time. Choosing a type in cmbTipo reloads the grid from
 * listarPorEmpresa, and selecting a grid row reloads that record through carregar and fills the
 * group-box fields. Gravar builds an Itinerarios from the fields and inserts it when idItinerario
 * is 0, or updates it otherwise. Excluir refuses itineraries still used in trip schedules. A
 * successful save or delete reloads the grid, which clears the fields and resets idItinerario to
 * 0. A consult-only profile disables the three buttons, and Gravar and Excluir check it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    public class FrmItnerarios : Form
    {
        private ComboBox cmbTipo;
        private DataGridView dgvItinerarios;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNome;
        private DataGridViewTextBoxColumn colComplemento;
        private DataGridViewTextBoxColumn colSaida;
        private DataGridViewTextBoxColumn colChegada;
        private DataGridViewTextBoxColumn colKmsIda;
        private DataGridViewTextBoxColumn colKmsVolta;
        private DataGridViewTextBoxColumn colKmsTotal;
        private DataGridViewTextBoxColumn colKmsMapa;
        private DataGridViewTextBoxColumn colDiferenca;
        private DataGridViewTextBoxColumn colPlataforma;
        private GroupBox gboxItinerario;
        private ComboBox cmbNome;
        private TextBox txtComplemento;
        private TextBox txtGrupo;
        private ComboBox cmbSaida;
        private ComboBox cmbChegada;
        private ComboBox cmbPlataforma;
        private TextBox txtKmsIda;
        private TextBox txtKmsVolta;
        private TextBox txtKmsTotal;
        private CheckBox chkTerminal;
        private CheckBox chkExcluirSite;
        private CheckBox chkExcluirCatraca;
        private CheckBox chkOcioso;
        private CheckBox chkPlanilha;
        private CheckBox chkOcultarMarcha;
        private TextBox txtTrajetoIda;
        private TextBox txtTrajetoVolta;
        private TextBox txtMapaLink;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Id of the record shown in the fields. 0 means the fields describe a new itinerary:
        /// Gravar uses it to choose between incluir and atualizar, and Excluir uses it to see that
        /// nothing is selected.
        /// </summary>
        private int idItinerario;

        public FrmItnerarios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the lookups before the explicit carregarGrid. cmbNome is keyed on id, while saída,
        /// chegada and plataforma bind only display text, because the itinerary stores those as
        /// plain text. cmbSaida and cmbChegada get separate lists, so each keeps its own position.
        /// </summary>
        private void FrmItnerarios_Load(object sender, EventArgs e)
        {
            Tipos tipos = new Tipos();
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
            // Company users see only their company's types.
            cmbTipo.DataSource = Perfil.usuarioEmpresas ? tipos.listarEmpresa(Perfil.usuarioEmpresasTipo) : tipos.listar();
            cmbNome.ValueMember = "id";
            cmbNome.DisplayMember = "nome";
            cmbNome.DataSource = new ItinerariosNomes().listar("", " order by a.nome");
            cmbSaida.DisplayMember = "local";
            cmbSaida.DataSource = new ItinerariosLocais().listar();
            cmbChegada.DisplayMember = "local";
            cmbChegada.DataSource = new ItinerariosLocais().listar();
            cmbPlataforma.DisplayMember = "plataforma";
            cmbPlataforma.DataSource = new EscalasViagens().listarPlataformas();
            carregarGrid();
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnExcluir.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the selected type id, or 0 when the combo has no selection. Gravar treats 0 as
        /// no type, and carregarGrid then filters on id_tipo=0.
        /// </summary>
        private int tipo()
        {
            return cmbTipo.SelectedValue == null ? 0 : Convert.ToInt32(cmbTipo.SelectedValue);
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            carregarGrid();
        }

        /// <summary>
        /// Reloads the itineraries of the current type and fills the computed kms_diferenca column
        /// before binding. Example: kms_Total 42.5 with kms_TotalMapa 40 gives 2.5, and 38 with
        /// 40.25 gives -2.25. A kms_TotalMapa of 0 gives 0 rather than the whole programmed
        /// distance.
        /// </summary>
        private void carregarGrid()
        {
            List<Itinerarios> lista = new Itinerarios().listarPorEmpresa(" where i.id_tipo=" + tipo());
            if (lista != null)
            {
                // Programmed km against the km of the active map version, when there is one.
                foreach (Itinerarios i in lista)
                {
                    i.kms_diferenca = i.kms_TotalMapa == 0 ? 0 : Math.Round(i.kms_Total - i.kms_TotalMapa, 2);
                }
            }
            // Binding may select a first row and fill the fields through the selection handler.
            // Clearing the selection and then calling limpar, in that order, leaves the panel
            // empty with idItinerario at 0.
            dgvItinerarios.DataSource = lista;
            dgvItinerarios.ClearSelection();
            limpar();
        }

        /// <summary>
        /// Returns the form to new-record mode. The loop reaches only direct children of
        /// gboxItinerario, which holds every text box and check box through campo or Controls.Add.
        /// cmbNome is a drop-down list, so it is cleared by index. The other combos accept free
        /// text, so they are cleared by Text.
        /// </summary>
        private void limpar()
        {
            idItinerario = 0;
            foreach (Control c in gboxItinerario.Controls)
            {
                if (c is TextBox) c.Text = "";
                if (c is CheckBox) ((CheckBox)c).Checked = false;
            }
            cmbNome.SelectedIndex = -1;
            cmbSaida.Text = "";
            cmbChegada.Text = "";
            cmbPlataforma.Text = "";
        }

        /// <summary>
        /// Reads the id from the colId cell and reloads the full record, including fields the grid
        /// does not show, such as grupo, the trajetos, the flags and mapa_link. A null record or id
        /// 0 returns without touching the fields.
        /// </summary>
        private void dgvItinerarios_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvItinerarios.SelectedRows.Count == 0) return;
            Itinerarios itinerario = new Itinerarios().carregar(Convert.ToInt32(dgvItinerarios.SelectedRows[0].Cells[colId.Name].Value));
            if (itinerario == null || itinerario.id == 0) return;
            idItinerario = itinerario.id;
            // Setting SelectedValue picks the name entry whose id matches id_nome.
            cmbNome.SelectedValue = itinerario.id_nome;
            txtComplemento.Text = itinerario.complemento.Trim();
            txtGrupo.Text = itinerario.grupo.Trim();
            cmbSaida.Text = itinerario.local_saida.Trim();
            cmbChegada.Text = itinerario.local_chegada.Trim();
            cmbPlataforma.Text = itinerario.plataforma.Trim();
            txtKmsIda.Text = Validacoes.txtDouble(itinerario.kms_Ida, 2);
            txtKmsVolta.Text = Validacoes.txtDouble(itinerario.kms_Volta, 2);
            txtKmsTotal.Text = Validacoes.txtDouble(itinerario.kms_Total, 2);
            // Each flag is stored as an int and shows as checked only when it equals 1.
            chkTerminal.Checked = itinerario.terminal == 1;
            chkExcluirSite.Checked = itinerario.excluir_site == 1;
            chkExcluirCatraca.Checked = itinerario.excluir_catraca == 1;
            chkOcioso.Checked = itinerario.ocioso == 1;
            chkPlanilha.Checked = itinerario.planilhaUtilizacao == 1;
            chkOcultarMarcha.Checked = itinerario.ocultarMarcha == 1;
            // The multi-line trajeto texts are copied as stored, without the Trim applied to the
            // other text fields.
            txtTrajetoIda.Text = itinerario.trajeto_ida;
            txtTrajetoVolta.Text = itinerario.trajeto_volta;
            txtMapaLink.Text = itinerario.mapa_link.Trim();
        }

        /// <summary>
        /// Shared Leave handler of both km boxes; it keeps the read-only total in step while the
        /// user types. Example: ida 12.5 and volta 10 show 22.5, formatted through txtDouble with
        /// 2.
        /// </summary>
        private void txtKms_Leave(object sender, EventArgs e)
        {
            txtKmsTotal.Text = Validacoes.txtDouble(Validacoes.valorDouble(txtKmsIda.Text) + Validacoes.valorDouble(txtKmsVolta.Text), 2);
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            dgvItinerarios.ClearSelection();
            limpar();
        }

        /// <summary>
        /// Validates the form, copies every field into a new Itinerarios and saves it. The type
        /// comes from the current cmbTipo selection, so the record belongs to the grid being shown.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (tipo() == 0 || cmbNome.SelectedValue == null)
            {
                MessageBox.Show("Necessário selecionar TIPO e NOME do itinerário.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Itinerarios itinerario = new Itinerarios();
            itinerario.id = idItinerario;
            itinerario.id_Tipo = tipo();
            itinerario.id_nome = Convert.ToInt32(cmbNome.SelectedValue);
            itinerario.nome = cmbNome.Text.Trim();
            itinerario.complemento = txtComplemento.Text.Trim();
            itinerario.grupo = txtGrupo.Text.Trim();
            itinerario.local_saida = cmbSaida.Text.Trim();
            itinerario.local_chegada = cmbChegada.Text.Trim();
            itinerario.plataforma = cmbPlataforma.Text.Trim();
            itinerario.kms_Ida = Validacoes.valorDouble(txtKmsIda.Text);
            itinerario.kms_Volta = Validacoes.valorDouble(txtKmsVolta.Text);
            // The total is recomputed here rather than read from txtKmsTotal, so it equals ida
            // plus volta even if no Leave event ran.
            itinerario.kms_Total = itinerario.kms_Ida + itinerario.kms_Volta;
            itinerario.terminal = chkTerminal.Checked ? 1 : 0;
            itinerario.excluir_site = chkExcluirSite.Checked ? 1 : 0;
            itinerario.excluir_catraca = chkExcluirCatraca.Checked ? 1 : 0;
            itinerario.ocioso = chkOcioso.Checked ? 1 : 0;
            itinerario.planilhaUtilizacao = chkPlanilha.Checked ? 1 : 0;
            itinerario.ocultarMarcha = chkOcultarMarcha.Checked ? 1 : 0;
            itinerario.trajeto_ida = txtTrajetoIda.Text.Trim();
            itinerario.trajeto_volta = txtTrajetoVolta.Text.Trim();
            itinerario.mapa_link = txtMapaLink.Text.Trim();
            bool gravado;
            if (idItinerario == 0)
            {
                // A new record gets its id from getId first. An id of 0 or less counts as not
                // saved, and incluir is not called.
                itinerario.id = itinerario.getId();
                gravado = itinerario.id > 0 && itinerario.incluir(itinerario);
            }
            else
            {
                gravado = itinerario.atualizar(itinerario);
            }
            // After a successful save, the grid reload also clears the fields and returns the form
            // to new-record mode.
            if (gravado)
            {
                MessageBox.Show("OK! Itinerário " + itinerario.nome + " gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                carregarGrid();
            }
        }

        /// <summary>
        /// Deletion is refused while verificarUso reports uses in the trip schedules. Otherwise the
        /// user is asked to confirm, with No as the default button, before excluir is called.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (idItinerario == 0)
            {
                MessageBox.Show("Necessário selecionar um ITINERÁRIO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Itinerarios itinerario = new Itinerarios();
            int uso = itinerario.verificarUso(idItinerario);
            if (uso > 0)
            {
                MessageBox.Show("ERRO! Itinerário em uso nas Escalas de Viagens, não pode ser excluído.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (DialogResult.Yes == MessageBox.Show("Confirma exclusão do itinerário " + cmbNome.Text.Trim() + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                if (itinerario.excluir(idItinerario))
                {
                    MessageBox.Show("OK! Itinerário excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        // A caption above a field of the itinerary group.
        private void campo(Control controle, string rotulo, int x, int y, int largura)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = rotulo;
            // The control sits 18 pixels below its caption. For example, campo(cmbNome, "Nome",
            // 15, 22, 280) puts the label at (15, 22) and the combo at (15, 40), 280 wide. Both go
            // into gboxItinerario, which is how limpar finds the text boxes.
            controle.Location = new Point(x, y + 18);
            controle.Width = largura;
            gboxItinerario.Controls.Add(label);
            gboxItinerario.Controls.Add(controle);
        }

        /// <summary>
        /// Sets up a grid column in place and returns it, so the column list can be built inline.
        /// DataPropertyName must match an Itinerarios property, since AutoGenerateColumns is off.
        /// The Name becomes "col" plus the property, for example "colid" for colId, and
        /// SelectionChanged looks cells up by that name.
        /// </summary>
        private DataGridViewTextBoxColumn coluna(DataGridViewTextBoxColumn coluna, string propriedade, string titulo, int largura)
        {
            coluna.DataPropertyName = propriedade;
            coluna.HeaderText = titulo;
            coluna.Name = "col" + propriedade;
            coluna.Width = largura;
            return coluna;
        }

        /// <summary>
        /// Builds the form in code and wires the Load, selection, Leave and Click handlers. Only
        /// cmbTipo and cmbNome are drop-down lists; saída, chegada and plataforma accept typed
        /// text. The grid is read-only, single-select and full-row, so SelectedRows[0] is the row
        /// the user chose.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblTipo = new Label();
            cmbTipo = new ComboBox();
            dgvItinerarios = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colNome = new DataGridViewTextBoxColumn();
            colComplemento = new DataGridViewTextBoxColumn();
            colSaida = new DataGridViewTextBoxColumn();
            colChegada = new DataGridViewTextBoxColumn();
            colKmsIda = new DataGridViewTextBoxColumn();
            colKmsVolta = new DataGridViewTextBoxColumn();
            colKmsTotal = new DataGridViewTextBoxColumn();
            colKmsMapa = new DataGridViewTextBoxColumn();
            colDiferenca = new DataGridViewTextBoxColumn();
            colPlataforma = new DataGridViewTextBoxColumn();
            gboxItinerario = new GroupBox();
            cmbNome = new ComboBox();
            txtComplemento = new TextBox();
            txtGrupo = new TextBox();
            cmbSaida = new ComboBox();
            cmbChegada = new ComboBox();
            cmbPlataforma = new ComboBox();
            txtKmsIda = new TextBox();
            txtKmsVolta = new TextBox();
            txtKmsTotal = new TextBox();
            chkTerminal = new CheckBox();
            chkExcluirSite = new CheckBox();
            chkExcluirCatraca = new CheckBox();
            chkOcioso = new CheckBox();
            chkPlanilha = new CheckBox();
            chkOcultarMarcha = new CheckBox();
            txtTrajetoIda = new TextBox();
            txtTrajetoVolta = new TextBox();
            txtMapaLink = new TextBox();
            btnNovo = new Button();
            btnGravar = new Button();
            btnExcluir = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvItinerarios).BeginInit();
            gboxItinerario.SuspendLayout();
            SuspendLayout();
            lblTipo.AutoSize = true;
            lblTipo.Location = new Point(12, 15);
            lblTipo.Text = "Tipo:";
            cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipo.Location = new Point(55, 11);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new Size(300, 23);
            cmbTipo.SelectedIndexChanged += new EventHandler(cmbTipo_SelectedIndexChanged);
            dgvItinerarios.AllowUserToAddRows = false;
            dgvItinerarios.AllowUserToDeleteRows = false;
            dgvItinerarios.AutoGenerateColumns = false;
            dgvItinerarios.BackgroundColor = Color.White;
            dgvItinerarios.Columns.AddRange(new DataGridViewColumn[] {
                coluna(colId, "id", "Id", 40), coluna(colNome, "nome", "Nome", 200), coluna(colComplemento, "complemento", "Complemento", 130),
                coluna(colSaida, "local_saida", "Saída", 130), coluna(colChegada, "local_chegada", "Chegada", 130),
                coluna(colKmsIda, "kms_Ida", "Kms ida", 60), coluna(colKmsVolta, "kms_Volta", "Kms volta", 60), coluna(colKmsTotal, "kms_Total", "Kms total", 60),
                coluna(colKmsMapa, "kms_TotalMapa", "Kms mapa", 60), coluna(colDiferenca, "kms_diferenca", "Diferença", 65), coluna(colPlataforma, "plataforma", "Plataforma", 70) });
            dgvItinerarios.Location = new Point(12, 45);
            dgvItinerarios.MultiSelect = false;
            dgvItinerarios.Name = "dgvItinerarios";
            dgvItinerarios.ReadOnly = true;
            dgvItinerarios.RowHeadersVisible = false;
            dgvItinerarios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvItinerarios.Size = new Size(976, 250);
            dgvItinerarios.SelectionChanged += new EventHandler(dgvItinerarios_SelectionChanged);
            gboxItinerario.Location = new Point(12, 305);
            gboxItinerario.Name = "gboxItinerario";
            gboxItinerario.Size = new Size(976, 270);
            gboxItinerario.Text = "Dados do itinerário.";
            cmbNome.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbNome.Name = "cmbNome";
            campo(cmbNome, "Nome", 15, 22, 280);
            txtComplemento.MaxLength = 100;
            txtComplemento.Name = "txtComplemento";
            campo(txtComplemento, "Complemento", 310, 22, 200);
            txtGrupo.MaxLength = 100;
            txtGrupo.Name = "txtGrupo";
            campo(txtGrupo, "Grupo", 525, 22, 150);
            cmbPlataforma.Name = "cmbPlataforma";
            campo(cmbPlataforma, "Plataforma", 690, 22, 100);
            cmbSaida.Name = "cmbSaida";
            campo(cmbSaida, "Local de saída", 15, 70, 280);
            cmbChegada.Name = "cmbChegada";
            campo(cmbChegada, "Local de chegada", 310, 70, 280);
            txtKmsIda.Name = "txtKmsIda";
            txtKmsIda.Leave += new EventHandler(txtKms_Leave);
            campo(txtKmsIda, "Kms ida", 605, 70, 80);
            txtKmsVolta.Name = "txtKmsVolta";
            txtKmsVolta.Leave += new EventHandler(txtKms_Leave);
            campo(txtKmsVolta, "Kms volta", 700, 70, 80);
            txtKmsTotal.Name = "txtKmsTotal";
            txtKmsTotal.ReadOnly = true;
            campo(txtKmsTotal, "Kms total", 795, 70, 80);
            txtTrajetoIda.Multiline = true;
            txtTrajetoIda.Name = "txtTrajetoIda";
            txtTrajetoIda.Height = 60;
            txtTrajetoIda.ScrollBars = ScrollBars.Vertical;
            campo(txtTrajetoIda, "Trajeto ida", 15, 118, 380);
            txtTrajetoVolta.Multiline = true;
            txtTrajetoVolta.Name = "txtTrajetoVolta";
            txtTrajetoVolta.Height = 60;
            txtTrajetoVolta.ScrollBars = ScrollBars.Vertical;
            campo(txtTrajetoVolta, "Trajeto volta", 410, 118, 380);
            txtMapaLink.Name = "txtMapaLink";
            campo(txtMapaLink, "Link do mapa", 15, 205, 580);
            chkTerminal.AutoSize = true;
            chkTerminal.Location = new Point(810, 125);
            chkTerminal.Name = "chkTerminal";
            chkTerminal.Text = "Terminal";
            chkExcluirSite.AutoSize = true;
            chkExcluirSite.Location = new Point(810, 148);
            chkExcluirSite.Name = "chkExcluirSite";
            chkExcluirSite.Text = "Excluir do site";
            chkExcluirCatraca.AutoSize = true;
            chkExcluirCatraca.Location = new Point(810, 171);
            chkExcluirCatraca.Name = "chkExcluirCatraca";
            chkExcluirCatraca.Text = "Excluir da catraca";
            chkOcioso.AutoSize = true;
            chkOcioso.Location = new Point(810, 194);
            chkOcioso.Name = "chkOcioso";
            chkOcioso.Text = "Ocioso";
            chkPlanilha.AutoSize = true;
            chkPlanilha.Location = new Point(810, 217);
            chkPlanilha.Name = "chkPlanilha";
            chkPlanilha.Text = "Planilha de utilização";
            chkOcultarMarcha.AutoSize = true;
            chkOcultarMarcha.Location = new Point(810, 240);
            chkOcultarMarcha.Name = "chkOcultarMarcha";
            chkOcultarMarcha.Text = "Ocultar marcha";
            gboxItinerario.Controls.Add(chkTerminal);
            gboxItinerario.Controls.Add(chkExcluirSite);
            gboxItinerario.Controls.Add(chkExcluirCatraca);
            gboxItinerario.Controls.Add(chkOcioso);
            gboxItinerario.Controls.Add(chkPlanilha);
            gboxItinerario.Controls.Add(chkOcultarMarcha);
            btnNovo.Location = new Point(638, 585);
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new Size(110, 28);
            btnNovo.Text = "Novo";
            btnNovo.Click += new EventHandler(btnNovo_Click);
            btnGravar.Location = new Point(758, 585);
            btnGravar.Name = "btnGravar";
            btnGravar.Size = new Size(110, 28);
            btnGravar.Text = "Gravar";
            btnGravar.Click += new EventHandler(btnGravar_Click);
            btnExcluir.Location = new Point(878, 585);
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new Size(110, 28);
            btnExcluir.Text = "Excluir";
            btnExcluir.Click += new EventHandler(btnExcluir_Click);
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1000, 625);
            Controls.Add(lblTipo);
            Controls.Add(cmbTipo);
            Controls.Add(dgvItinerarios);
            Controls.Add(gboxItinerario);
            Controls.Add(btnNovo);
            Controls.Add(btnGravar);
            Controls.Add(btnExcluir);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.FromArgb(0, 64, 128);
            Name = "FrmItnerarios";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Itinerários.";
            Load += new EventHandler(FrmItnerarios_Load);
            ((System.ComponentModel.ISupportInitialize)dgvItinerarios).EndInit();
            gboxItinerario.ResumeLayout(false);
            gboxItinerario.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
