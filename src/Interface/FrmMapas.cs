/*
 * Edits the versions of an itinerary's map route, and the points of each direction, on a GMap.NET
 * control. Choosing a type reloads the itinerary list, which reloads the version grid, which
 * clears the form. Selecting a grid row loads that version and sets idVersao, the field every
 * point and version action reads. Once a version is selected, left clicks add a coordinate to the
 * checked direction, and undo or clear remove coordinates. After each change, desenhar redraws
 * both directions from the stored points and writes the new distance into that direction's km box.
 * Gravar then stores km, times and street lists, and Ativar marks one version as the active one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    public class FrmMapas : Form
    {
        private ComboBox cmbTipo;
        private ComboBox cmbItinerario;
        private DataGridView dgvVersoes;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colVersao;
        private DataGridViewTextBoxColumn colKmsTotal;
        private DataGridViewTextBoxColumn colAtivo;
        private GroupBox gboxVersao;
        private TextBox txtVersao;
        private TextBox txtKmsIda;
        private TextBox txtKmsVolta;
        private TextBox txtTempoIda;
        private TextBox txtTempoVolta;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnAtivar;
        private Button btnExcluir;
        private GroupBox gboxTrajeto;
        private RadioButton rbtIda;
        private RadioButton rbtVolta;
        private Button btnDesfazer;
        private Button btnLimpar;
        private GMapControl mapa;
        private System.ComponentModel.IContainer components = null;

        // The two values of mapas_coordenadas.sentido.
        private const string IDA = "IDA";
        private const string VOLTA = "VOLTA";
        /// <summary>
        /// Id of the version loaded from the grid, or 0 when none is loaded (after limpar or Nova
        /// versão). It decides whether Gravar inserts or updates, and versaoSelecionada uses it to
        /// gate the point actions.
        /// </summary>
        private int idVersao;
        /// <summary>
        /// Holds the bus stop markers, filled once in Load. overlayRota is emptied and refilled by
        /// each desenhar. ZoomAndCenterMarkers finds both overlays by their Id.
        /// </summary>
        private GMapOverlay overlayPontos = new GMapOverlay("pontos");
        private GMapOverlay overlayRota = new GMapOverlay("rota");

        public FrmMapas()
        {
            InitializeComponent();
            // The overlays are added after InitializeComponent, because mapa only exists once that
            // has run.
            mapa.Overlays.Add(overlayPontos);
            mapa.Overlays.Add(overlayRota);
        }

        private void FrmMapas_Load(object sender, EventArgs e)
        {
            Tipos tipos = new Tipos();
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
            // Users tied to companies see only the types of their company, through listarEmpresa.
            cmbTipo.DataSource = Perfil.usuarioEmpresas ? tipos.listarEmpresa(Perfil.usuarioEmpresasTipo) : tipos.listar();
            // The bus stops, to find one's way on the blank map.
            foreach (Pontos ponto in new Pontos().listar("", "") ?? new List<Pontos>())
            {
                overlayPontos.Markers.Add(new GMarkerGoogle(new PointLatLng(ponto.lat, ponto.lon), GMarkerGoogleType.green));
            }
            // Loads the itineraries of the type now selected. With no types, SelectedValue is null
            // and tipo 0 is used.
            carregarItinerarios();
            // In read-only mode every editing button is disabled. The map itself has no button, so
            // mapa_MouseClick relies on licencaExpirada instead.
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnAtivar.Enabled = false;
                btnExcluir.Enabled = false;
                btnDesfazer.Enabled = false;
                btnLimpar.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shows the licence message and returns true in read-only mode. Each editing handler
        /// returns at once on true.
        /// </summary>
        private bool licencaExpirada()
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return Perfil.somenteConsultar;
        }

        private void carregarItinerarios()
        {
            // A null selection (an empty type list) becomes 0.
            int tipo = cmbTipo.SelectedValue == null ? 0 : Convert.ToInt32(cmbTipo.SelectedValue);
            List<Itinerarios> lista = new Itinerarios().listarPorEmpresa(" where i.id_tipo=" + tipo) ?? new List<Itinerarios>();
            cmbItinerario.ValueMember = "id";
            cmbItinerario.DisplayMember = "descricao";
            // The text shown for each itinerary joins nome, complemento and the two places. For
            // example, nome "L10", complemento "A", saida "Centro" and chegada "Bairro" give "L10
            // A (Centro x Bairro)". None of the four fields may be null, because Trim is called on
            // each.
            cmbItinerario.DataSource = lista.Select(i => new { i.id, descricao = i.nome.Trim() + " " + i.complemento.Trim() + " (" + i.local_saida.Trim() + " x " + i.local_chegada.Trim() + ")" }).ToList();
            carregarVersoes();
        }

        /// <summary>
        /// Returns the selected itinerary id, or 0 when none is selected. Gravar refuses to save on
        /// 0.
        /// </summary>
        private int itinerario()
        {
            return cmbItinerario.SelectedValue == null ? 0 : Convert.ToInt32(cmbItinerario.SelectedValue);
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            carregarItinerarios();
        }

        private void cmbItinerario_SelectedIndexChanged(object sender, EventArgs e)
        {
            carregarVersoes();
        }

        // Newest version first, so after a new one is saved it is the first row.
        private void carregarVersoes()
        {
            dgvVersoes.DataSource = new MapasVersoes().listarDT(" order by a.id desc", " where a.id_itinerario=" + itinerario());
            // Clearing the selection raises SelectionChanged, which returns at once with no rows
            // selected. limpar then resets idVersao, so the previous itinerary's version cannot
            // stay loaded.
            dgvVersoes.ClearSelection();
            limpar();
        }

        private void limpar()
        {
            // The reset comes first so that desenhar, seeing 0, draws empty routes. Only TextBoxes
            // in gboxVersao are cleared; the buttons there are left alone.
            idVersao = 0;
            foreach (Control c in gboxVersao.Controls)
            {
                if (c is TextBox) c.Text = "";
            }
            desenhar();
            // When the route overlay gives no zoom (for example it is empty after limpar), the
            // view falls back to the bus stops.
            if (!mapa.ZoomAndCenterMarkers(overlayRota.Id)) mapa.ZoomAndCenterMarkers(overlayPontos.Id);
        }

        private void dgvVersoes_SelectionChanged(object sender, EventArgs e)
        {
            // No row is selected after ClearSelection, so the form is left as limpar set it.
            if (dgvVersoes.SelectedRows.Count == 0) return;
            // Reads the version from the database by the hidden colId cell, so the form shows
            // stored values rather than the grid's text. If nothing is found, the form stays as it
            // was.
            MapasVersoes versao = new MapasVersoes().carregar(Convert.ToInt32(dgvVersoes.SelectedRows[0].Cells[colId.Name].Value));
            if (versao == null || versao.id == 0) return;
            idVersao = versao.id;
            txtVersao.Text = versao.versao.Trim();
            txtKmsIda.Text = Validacoes.txtDouble(versao.kmsIda, 2);
            txtKmsVolta.Text = Validacoes.txtDouble(versao.kmsVolta, 2);
            txtTempoIda.Text = versao.tempo_ida.Trim();
            txtTempoVolta.Text = versao.tempo_volta.Trim();
            desenhar();
            if (!mapa.ZoomAndCenterMarkers(overlayRota.Id)) mapa.ZoomAndCenterMarkers(overlayPontos.Id);
        }

        private string sentido()
        {
            // rbtIda starts checked, so clicks go to IDA until Volta is chosen.
            return rbtIda.Checked ? IDA : VOLTA;
        }

        // Draws both directions of the version and returns the km of each.
        private Dictionary<string, double> desenhar()
        {
            Dictionary<string, double> kms = new Dictionary<string, double>();
            // Both collections are emptied before the loop, so the overlay ends up holding only
            // this version's two routes and their point markers.
            overlayRota.Routes.Clear();
            overlayRota.Markers.Clear();
            foreach (string s in new[] { IDA, VOLTA })
            {
                // No query is made when no version is loaded. The points are joined in the order
                // listar returns them.
                List<MapasCoordenadas> pontos = idVersao == 0 ? new List<MapasCoordenadas>() : new MapasCoordenadas().listar(idVersao, s) ?? new List<MapasCoordenadas>();
                GMapRoute rota = new GMapRoute(pontos.Select(p => new PointLatLng(p.latitude, p.longitude)), s);
                rota.Stroke = new Pen(s == IDA ? Color.Blue : Color.Red, 3);
                overlayRota.Routes.Add(rota);
                foreach (PointLatLng p in rota.Points)
                {
                    overlayRota.Markers.Add(new GMarkerGoogle(p, s == IDA ? GMarkerGoogleType.blue : GMarkerGoogleType.red));
                }
                // Stored rounded to two places; for example, a route distance of 12.3456 is stored
                // as 12.35.
                kms[s] = Math.Round(rota.Distance, 2);
            }
            mapa.Refresh();
            return kms;
        }

        // After the points of the direction changed: redraw and take its km from the route.
        private void trajetoAlterado()
        {
            Dictionary<string, double> kms = desenhar();
            // Only the checked direction's km box is overwritten, so the other keeps what the user
            // typed. Neither box is saved until Gravar.
            if (rbtIda.Checked)
            {
                txtKmsIda.Text = Validacoes.txtDouble(kms[IDA], 2);
            }
            else
            {
                txtKmsVolta.Text = Validacoes.txtDouble(kms[VOLTA], 2);
            }
        }

        private bool versaoSelecionada()
        {
            if (idVersao == 0)
            {
                MessageBox.Show("Necessário selecionar uma VERSÃO do mapa.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return idVersao > 0;
        }

        private void mapa_MouseClick(object sender, MouseEventArgs e)
        {
            // Short-circuit order: with an expired licence only its message is shown, and
            // versaoSelecionada is not reached.
            if (e.Button != MouseButtons.Left || licencaExpirada() || !versaoSelecionada()) return;
            // Converts the clicked pixel into map latitude and longitude.
            PointLatLng ponto = mapa.FromLocalToLatLng(e.X, e.Y);
            MapasCoordenadas coordenada = new MapasCoordenadas();
            coordenada.idVersao = idVersao;
            coordenada.sentido = sentido();
            coordenada.latitude = ponto.Lat;
            coordenada.longitude = ponto.Lng;
            // Set to empty first, so a failed lookup saves empty strings rather than nulls.
            coordenada.rua = "";
            coordenada.numero = "";
            coordenada.bairro = "";
            // The geocoding service may be out of reach; the point is then saved without its street.
            try
            {
                Endereco endereco = new Endereco().enderecoLatLong(ponto.Lat, ponto.Lng);
                coordenada.rua = endereco.rua;
                coordenada.numero = endereco.numero;
                coordenada.bairro = endereco.bairro;
            }
            catch (Exception)
            {
            }
            // The map and km box are updated only when incluir reports success.
            if (coordenada.incluir(coordenada))
            {
                trajetoAlterado();
            }
        }

        private void btnDesfazer_Click(object sender, EventArgs e)
        {
            if (licencaExpirada() || !versaoSelecionada()) return;
            // Removes points of the checked direction through MapasCoordenadas.excluir. The redraw
            // and km update run only on success.
            if (new MapasCoordenadas().excluir(idVersao, sentido()))
            {
                trajetoAlterado();
            }
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            if (licencaExpirada() || !versaoSelecionada()) return;
            // Button2 (No) is the default, so pressing Enter does not erase the direction.
            if (DialogResult.Yes == MessageBox.Show("Confirma apagar todo o trajeto de " + sentido() + " desta versão?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                if (new MapasCoordenadas().excluirTrajeto(idVersao, sentido()))
                {
                    trajetoAlterado();
                }
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // Leaves idVersao at 0 so the next Gravar inserts. Points can only be added after the
            // new version is saved and selected.
            dgvVersoes.ClearSelection();
            limpar();
            txtVersao.Focus();
        }

        // A new version is stored inactive with its name; a selected one gets its name, km, times
        // and the streets of its points.
        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (licencaExpirada()) return;
            if (itinerario() == 0 || txtVersao.Text.Trim() == "")
            {
                MessageBox.Show("Necessário selecionar o ITINERÁRIO e informar a VERSÃO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MapasVersoes versao = new MapasVersoes();
            versao.id = idVersao;
            versao.idItineraio = itinerario();
            versao.versao = txtVersao.Text.Trim();
            versao.kmsIda = Validacoes.valorDouble(txtKmsIda.Text);
            versao.kmsVolta = Validacoes.valorDouble(txtKmsVolta.Text);
            // The total is the sum of the two boxes, parsed by valorDouble; for example, 12.35 +
            // 11.8 = 24.15.
            versao.kmsTotal = versao.kmsIda + versao.kmsVolta;
            versao.tempo_ida = txtTempoIda.Text.Trim();
            versao.tempo_volta = txtTempoVolta.Text.Trim();
            versao.tempo_total = Validacoes.HorasSomar(versao.tempo_ida, versao.tempo_volta);
            int linha = 0;
            if (idVersao == 0)
            {
                // A new version starts inactive; only btnAtivar sets ativo to 1.
                versao.ativo = 0;
                if (!versao.incluir(versao)) return;
            }
            else
            {
                MapasCoordenadas coordenadas = new MapasCoordenadas();
                // Stores km and times, then writes the street lists of both directions read from
                // the stored points. The second call runs only if the first succeeds, and either
                // failure returns with no message or reload.
                if (!versao.atualizarKms(versao) || !versao.atualizarTrajetos(idVersao, coordenadas.listarRuas(idVersao, IDA), coordenadas.listarRuas(idVersao, VOLTA))) return;
                // Keeps the row of the updated version. An insert keeps 0, and because
                // carregarVersoes sorts by id descending, row 0 holds the new version.
                linha = dgvVersoes.SelectedRows[0].Index;
            }
            MessageBox.Show("OK! Versão " + versao.versao + " gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            carregarVersoes();
            // Selecting the row raises SelectionChanged, which reloads the version and sets
            // idVersao again after carregarVersoes cleared it.
            if (dgvVersoes.Rows.Count > linha) dgvVersoes.Rows[linha].Selected = true;
        }

        // Only one version per itinerary is active: the reports join on ativo = 1.
        private void btnAtivar_Click(object sender, EventArgs e)
        {
            if (licencaExpirada() || !versaoSelecionada()) return;
            // Reloads from the database to get idItineraio, which desativarTodos needs.
            MapasVersoes versao = new MapasVersoes().carregar(idVersao);
            if (versao == null) return;
            versao.ativo = 1;
            // All versions of the itinerary are deactivated first, then this one is set to 1. If
            // the first call fails, the activation is skipped.
            if (versao.desativarTodos(versao.idItineraio) && versao.atualizarAtivo(versao))
            {
                MessageBox.Show("OK! Versão " + versao.versao.Trim() + " ativada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                carregarVersoes();
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (licencaExpirada() || !versaoSelecionada()) return;
            if (DialogResult.Yes == MessageBox.Show("Confirma exclusão da versão " + txtVersao.Text.Trim() + " e de todos os seus pontos?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // The coordinates are deleted before the version. The version is deleted only if
                // that succeeds.
                if (new MapasCoordenadas().excluirVersao(idVersao) && new MapasVersoes().excluir(idVersao))
                {
                    MessageBox.Show("OK! Versão excluída com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    carregarVersoes();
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

        /// <summary>
        /// Places a label at (x, y) and the control 18 px below it, both in gboxVersao. For
        /// example, txtVersao gets its label at (10, 20) and its box at (10, 38), 280 wide.
        /// </summary>
        private void campo(Control controle, string rotulo, int x, int y, int largura)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = rotulo;
            controle.Location = new Point(x, y + 18);
            controle.Width = largura;
            gboxVersao.Controls.Add(label);
            gboxVersao.Controls.Add(controle);
        }

        /// <summary>
        /// Builds the layout and wires every handler, Load included. The version grid binds only
        /// its four columns by DataPropertyName because AutoGenerateColumns is off, and colId stays
        /// hidden but is read by SelectionChanged.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblTipo = new Label();
            Label lblItinerario = new Label();
            cmbTipo = new ComboBox();
            cmbItinerario = new ComboBox();
            dgvVersoes = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colVersao = new DataGridViewTextBoxColumn();
            colKmsTotal = new DataGridViewTextBoxColumn();
            colAtivo = new DataGridViewTextBoxColumn();
            gboxVersao = new GroupBox();
            txtVersao = new TextBox();
            txtKmsIda = new TextBox();
            txtKmsVolta = new TextBox();
            txtTempoIda = new TextBox();
            txtTempoVolta = new TextBox();
            btnNovo = new Button();
            btnGravar = new Button();
            btnAtivar = new Button();
            btnExcluir = new Button();
            gboxTrajeto = new GroupBox();
            rbtIda = new RadioButton();
            rbtVolta = new RadioButton();
            btnDesfazer = new Button();
            btnLimpar = new Button();
            mapa = new GMapControl();
            ((System.ComponentModel.ISupportInitialize)dgvVersoes).BeginInit();
            gboxVersao.SuspendLayout();
            gboxTrajeto.SuspendLayout();
            SuspendLayout();
            lblTipo.AutoSize = true;
            lblTipo.Location = new Point(12, 15);
            lblTipo.Text = "Tipo:";
            cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipo.Location = new Point(55, 11);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new Size(250, 23);
            cmbTipo.SelectedIndexChanged += new EventHandler(cmbTipo_SelectedIndexChanged);
            lblItinerario.AutoSize = true;
            lblItinerario.Location = new Point(320, 15);
            lblItinerario.Text = "Itinerário:";
            cmbItinerario.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbItinerario.Location = new Point(390, 11);
            cmbItinerario.Name = "cmbItinerario";
            cmbItinerario.Size = new Size(585, 23);
            cmbItinerario.SelectedIndexChanged += new EventHandler(cmbItinerario_SelectedIndexChanged);
            dgvVersoes.AllowUserToAddRows = false;
            dgvVersoes.AllowUserToDeleteRows = false;
            dgvVersoes.AutoGenerateColumns = false;
            dgvVersoes.BackgroundColor = Color.White;
            dgvVersoes.Columns.AddRange(new DataGridViewColumn[] { colId, colVersao, colKmsTotal, colAtivo });
            dgvVersoes.Location = new Point(12, 45);
            dgvVersoes.MultiSelect = false;
            dgvVersoes.Name = "dgvVersoes";
            dgvVersoes.ReadOnly = true;
            dgvVersoes.RowHeadersVisible = false;
            dgvVersoes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVersoes.Size = new Size(300, 180);
            dgvVersoes.SelectionChanged += new EventHandler(dgvVersoes_SelectionChanged);
            colId.DataPropertyName = "id";
            colId.Name = "colId";
            colId.Visible = false;
            colVersao.DataPropertyName = "versao";
            colVersao.HeaderText = "Versão";
            colVersao.Name = "colVersao";
            colVersao.Width = 150;
            colKmsTotal.DataPropertyName = "kms_total";
            colKmsTotal.HeaderText = "Kms total";
            colKmsTotal.Name = "colKmsTotal";
            colKmsTotal.Width = 80;
            colAtivo.DataPropertyName = "ativo";
            colAtivo.HeaderText = "Ativa";
            colAtivo.Name = "colAtivo";
            colAtivo.Width = 50;
            gboxVersao.Location = new Point(12, 232);
            gboxVersao.Name = "gboxVersao";
            gboxVersao.Size = new Size(300, 225);
            gboxVersao.Text = "Versão do mapa.";
            txtVersao.MaxLength = 50;
            txtVersao.Name = "txtVersao";
            campo(txtVersao, "Versão", 10, 20, 280);
            txtKmsIda.Name = "txtKmsIda";
            campo(txtKmsIda, "Kms ida", 10, 66, 130);
            txtKmsVolta.Name = "txtKmsVolta";
            campo(txtKmsVolta, "Kms volta", 160, 66, 130);
            txtTempoIda.MaxLength = 20;
            txtTempoIda.Name = "txtTempoIda";
            campo(txtTempoIda, "Tempo ida (hh:mm)", 10, 112, 130);
            txtTempoVolta.MaxLength = 20;
            txtTempoVolta.Name = "txtTempoVolta";
            campo(txtTempoVolta, "Tempo volta (hh:mm)", 160, 112, 130);
            btnNovo.Location = new Point(10, 160);
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new Size(135, 26);
            btnNovo.Text = "Nova versão";
            btnNovo.Click += new EventHandler(btnNovo_Click);
            btnGravar.Location = new Point(155, 160);
            btnGravar.Name = "btnGravar";
            btnGravar.Size = new Size(135, 26);
            btnGravar.Text = "Gravar";
            btnGravar.Click += new EventHandler(btnGravar_Click);
            btnAtivar.Location = new Point(10, 192);
            btnAtivar.Name = "btnAtivar";
            btnAtivar.Size = new Size(135, 26);
            btnAtivar.Text = "Ativar versão";
            btnAtivar.Click += new EventHandler(btnAtivar_Click);
            btnExcluir.Location = new Point(155, 192);
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new Size(135, 26);
            btnExcluir.Text = "Excluir versão";
            btnExcluir.Click += new EventHandler(btnExcluir_Click);
            gboxVersao.Controls.Add(btnNovo);
            gboxVersao.Controls.Add(btnGravar);
            gboxVersao.Controls.Add(btnAtivar);
            gboxVersao.Controls.Add(btnExcluir);
            gboxTrajeto.Location = new Point(12, 465);
            gboxTrajeto.Name = "gboxTrajeto";
            gboxTrajeto.Size = new Size(300, 100);
            gboxTrajeto.Text = "Trajeto (clique no mapa para marcar).";
            rbtIda.AutoSize = true;
            rbtIda.Checked = true;
            rbtIda.Location = new Point(10, 25);
            rbtIda.Name = "rbtIda";
            rbtIda.Text = "Ida";
            rbtVolta.AutoSize = true;
            rbtVolta.Location = new Point(160, 25);
            rbtVolta.Name = "rbtVolta";
            rbtVolta.Text = "Volta";
            btnDesfazer.Location = new Point(10, 60);
            btnDesfazer.Name = "btnDesfazer";
            btnDesfazer.Size = new Size(135, 26);
            btnDesfazer.Text = "Desfazer último";
            btnDesfazer.Click += new EventHandler(btnDesfazer_Click);
            btnLimpar.Location = new Point(155, 60);
            btnLimpar.Name = "btnLimpar";
            btnLimpar.Size = new Size(135, 26);
            btnLimpar.Text = "Limpar sentido";
            btnLimpar.Click += new EventHandler(btnLimpar_Click);
            gboxTrajeto.Controls.Add(rbtIda);
            gboxTrajeto.Controls.Add(rbtVolta);
            gboxTrajeto.Controls.Add(btnDesfazer);
            gboxTrajeto.Controls.Add(btnLimpar);
            mapa.Location = new Point(325, 45);
            mapa.Name = "mapa";
            mapa.Size = new Size(650, 520);
            mapa.MouseClick += new MouseEventHandler(mapa_MouseClick);
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(990, 578);
            Controls.Add(lblTipo);
            Controls.Add(cmbTipo);
            Controls.Add(lblItinerario);
            Controls.Add(cmbItinerario);
            Controls.Add(dgvVersoes);
            Controls.Add(gboxVersao);
            Controls.Add(gboxTrajeto);
            Controls.Add(mapa);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.FromArgb(0, 64, 128);
            Name = "FrmMapas";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Mapas Itinerários.";
            Load += new EventHandler(FrmMapas_Load);
            ((System.ComponentModel.ISupportInitialize)dgvVersoes).EndInit();
            gboxVersao.ResumeLayout(false);
            gboxVersao.PerformLayout();
            gboxTrajeto.ResumeLayout(false);
            gboxTrajeto.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
