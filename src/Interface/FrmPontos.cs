/*
 * Runs a Windows Forms screen for keeping map points. Each point has an address, a latitude, a
 * longitude and a list of characteristics. Loading fills the type list and then shows every saved
 * point twice: as a green marker on one overlay and as a row in the grid. Selecting a row loads
 * that point into the fields and sets idPonto. That field decides whether a map click moves the
 * point or places a new one, and whether saving inserts or updates. Every write handler first
 * calls licencaExpirada, so the read-only profile blocks writes even where a button stays
 * reachable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    public class FrmPontos : Form
    {
        private DataGridView dgvPontos;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colEndereco;
        private GMapControl mapa;
        private GroupBox gboxPonto;
        private TextBox txtId;
        private TextBox txtEndereco;
        private TextBox txtLatitude;
        private TextBox txtLongitude;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private GroupBox gboxCaracteristicas;
        private ComboBox cmbTipo;
        private Button btnAdicionar;
        private Button btnRemover;
        private DataGridView dgvCaracteristicas;
        private DataGridViewTextBoxColumn colCaracteristicaId;
        private DataGridViewTextBoxColumn colCaracteristica;
        private GroupBox gboxProximos;
        private NumericUpDown nudMetros;
        private ListBox lstProximos;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Id of the point being edited, where 0 means no point is selected and the form is in
        /// new-point mode. mapa_MouseClick, btnGravar, btnExcluir and btnAdicionar all branch or
        /// guard on it.
        /// </summary>
        private int idPonto;
        /// <summary>
        /// Date sent when saving. limpar sets today's date for a new point, while a selected point
        /// keeps its stored date, so an update writes back the same date.
        /// </summary>
        private DateTime dataPonto;
        /// <summary>
        /// Holds the saved points as green markers, each with its id as tooltip; carregarPontos
        /// rebuilds it.
        /// </summary>
        private GMapOverlay overlayPontos = new GMapOverlay("pontos");
        /// <summary>
        /// Holds at most one red marker for a clicked location that has not been saved yet.
        /// </summary>
        private GMapOverlay overlayClique = new GMapOverlay("clique");

        public FrmPontos()
        {
            InitializeComponent();
            // The overlays are added after InitializeComponent, because mapa does not exist before
            // that call.
            mapa.Overlays.Add(overlayPontos);
            mapa.Overlays.Add(overlayClique);
        }

        private void FrmPontos_Load(object sender, EventArgs e)
        {
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "nome";
            cmbTipo.DataSource = new PontosTipos().listar("", " order by nome");
            carregarPontos();
            // Fits the view around the green markers, which is why it runs after carregarPontos
            // has filled them.
            mapa.ZoomAndCenterMarkers(overlayPontos.Id);
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnExcluir.Enabled = false;
                btnAdicionar.Enabled = false;
                btnRemover.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns true in read-only mode and shows the notice first, so callers only need to
        /// return on true.
        /// </summary>
        private bool licencaExpirada()
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return Perfil.somenteConsultar;
        }

        /// <summary>
        /// Reloads all points from storage after every successful write. A null list counts as
        /// empty for the markers.
        /// </summary>
        private void carregarPontos()
        {
            List<Pontos> pontos = new Pontos().listar("", " order by id");
            overlayPontos.Markers.Clear();
            overlayClique.Markers.Clear();
            foreach (Pontos ponto in pontos ?? new List<Pontos>())
            {
                GMarkerGoogle marcador = new GMarkerGoogle(new PointLatLng(ponto.lat, ponto.lon), GMarkerGoogleType.green);
                marcador.ToolTipText = ponto.id.ToString();
                overlayPontos.Markers.Add(marcador);
            }
            dgvPontos.DataSource = pontos;
            // Binding can select a row and load that point. ClearSelection and limpar afterwards
            // leave the form in new-point mode with idPonto 0.
            dgvPontos.ClearSelection();
            limpar();
            mapa.Refresh();
        }

        /// <summary>
        /// Resets the form to new-point state but leaves the red click marker in place.
        /// </summary>
        private void limpar()
        {
            idPonto = 0;
            dataPonto = DateTime.Today;
            txtId.Text = "";
            txtEndereco.Text = "";
            txtLatitude.Text = "";
            txtLongitude.Text = "";
            dgvCaracteristicas.DataSource = null;
        }

        private void dgvPontos_SelectionChanged(object sender, EventArgs e)
        {
            // An empty selection, as after ClearSelection, keeps the current fields instead of
            // clearing them.
            if (dgvPontos.SelectedRows.Count == 0) return;
            Pontos ponto = new Pontos().carregar(Convert.ToInt32(dgvPontos.SelectedRows[0].Cells[colId.Name].Value));
            // An unknown id leaves the previous point's state untouched.
            if (ponto == null || ponto.id == 0) return;
            idPonto = ponto.id;
            dataPonto = ponto.data;
            txtId.Text = ponto.id.ToString();
            txtEndereco.Text = ponto.endereco.Trim();
            // Shows six decimals, for example -23.5 becomes "-23.500000".
            txtLatitude.Text = ponto.lat.ToString("0.000000");
            txtLongitude.Text = ponto.lon.ToString("0.000000");
            mapa.Position = new PointLatLng(ponto.lat, ponto.lon);
            carregarCaracteristicas();
        }

        private void carregarCaracteristicas()
        {
            dgvCaracteristicas.DataSource = new PontosCaracteristicas().listarTable(" where p.id_ponto=" + idPonto, " order by t.nome");
        }

        // A click moves the selected stop there; with none selected it places the new one.
        // Either way the stops near the point are listed.
        private void mapa_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Turns the clicked pixel into a latitude/longitude.
            PointLatLng ponto = mapa.FromLocalToLatLng(e.X, e.Y);
            // Runs before any branch, so the nearby list updates even in read-only mode or when
            // the move is declined.
            listarProximos(ponto);
            if (idPonto > 0)
            {
                // The licence check runs first, so no confirmation appears in read-only mode. The
                // default button is No.
                if (!licencaExpirada() && DialogResult.Yes == MessageBox.Show("Confirma mudar o ponto " + idPonto + " para este local?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    if (new Pontos().atualizarLatLon(idPonto, ponto.Lat, ponto.Lng))
                    {
                        carregarPontos();
                    }
                }
                // Ends here even when the move is declined, so a click never fills new-point
                // fields while a point is selected.
                return;
            }
            // New-point case: the fields are filled and the red marker moves here. Nothing is
            // stored until Gravar.
            txtLatitude.Text = ponto.Lat.ToString("0.000000");
            txtLongitude.Text = ponto.Lng.ToString("0.000000");
            overlayClique.Markers.Clear();
            overlayClique.Markers.Add(new GMarkerGoogle(ponto, GMarkerGoogleType.red));
            mapa.Refresh();
            // The geocoding service may be out of reach; the stop is then saved without its street.
            try
            {
                Endereco endereco = new Endereco().enderecoLatLong(ponto.Lat, ponto.Lng);
                // Without a street name the address box keeps whatever text it had.
                if (endereco.rua != "")
                {
                    txtEndereco.Text = endereco.rua + ", " + endereco.numero;
                }
            }
            catch (Exception)
            {
            }
        }

        private void listarProximos(PointLatLng ponto)
        {
            lstProximos.Items.Clear();
            // Radius in metres from nudMetros. The coordinates use invariant culture so the
            // decimal mark is always '.', e.g. -23.55 never becomes "-23,55".
            List<Pontos> proximos = new Pontos().listarDistancia((int)nudMetros.Value, ponto.Lat.ToString(CultureInfo.InvariantCulture), ponto.Lng.ToString(CultureInfo.InvariantCulture));
            foreach (Pontos p in proximos ?? new List<Pontos>())
            {
                // For id 12, address "Rua A" and 84.6 metres, the entry reads "12 - Rua A (85 m)",
                // since the "0" format rounds.
                lstProximos.Items.Add(p.id + " - " + p.endereco.Trim() + " (" + p.metros.ToString("0") + " m)");
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // After this the next map click places a new point instead of moving one.
            dgvPontos.ClearSelection();
            limpar();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (licencaExpirada()) return;
            double lat = Validacoes.valorDouble(txtLatitude.Text);
            double lon = Validacoes.valorDouble(txtLongitude.Text);
            // A latitude or longitude of exactly 0 counts as not set.
            if (lat == 0 || lon == 0)
            {
                MessageBox.Show("Necessário marcar o ponto no mapa ou informar LATITUDE e LONGITUDE.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Pontos ponto = new Pontos();
            ponto.data = dataPonto;
            ponto.endereco = txtEndereco.Text.Trim();
            ponto.lat = lat;
            ponto.lon = lon;
            bool gravado;
            if (idPonto == 0)
            {
                // A new point gets its id from getNumero before it is inserted.
                ponto.id = ponto.getNumero();
                gravado = ponto.incluir(ponto);
            }
            else
            {
                // An update keeps the selected id and its original date.
                ponto.id = idPonto;
                gravado = ponto.atualizar(ponto);
            }
            // On failure nothing is shown here and the form keeps its current values.
            if (gravado)
            {
                MessageBox.Show("OK! Ponto " + ponto.id + " gravado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                carregarPontos();
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (licencaExpirada()) return;
            if (idPonto == 0)
            {
                MessageBox.Show("Necessário selecionar um PONTO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (DialogResult.Yes == MessageBox.Show("Confirma exclusão do ponto " + idPonto + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // The next new stop may take this id again (getNumero), so its characteristics go too.
                PontosCaracteristicas caracteristicas = new PontosCaracteristicas();
                foreach (PontosCaracteristicas c in caracteristicas.listar(" where p.id_ponto=" + idPonto, "") ?? new List<PontosCaracteristicas>())
                {
                    caracteristicas.excluir(c.id);
                }
                if (new Pontos().excluir(idPonto))
                {
                    MessageBox.Show("OK! Ponto excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    carregarPontos();
                }
            }
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            if (licencaExpirada()) return;
            // Both a selected point and a chosen type are required.
            if (idPonto == 0 || cmbTipo.SelectedValue == null)
            {
                MessageBox.Show("Necessário selecionar um PONTO e a CARACTERÍSTICA.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            PontosCaracteristicas caracteristica = new PontosCaracteristicas();
            caracteristica.id_ponto = idPonto;
            // SelectedValue is the type id because ValueMember was set to "id" on load.
            caracteristica.id_tipo = Convert.ToInt32(cmbTipo.SelectedValue);
            if (caracteristica.incluir(caracteristica))
            {
                carregarCaracteristicas();
            }
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            if (licencaExpirada()) return;
            // Without a selected row nothing happens. The id comes from the hidden
            // colCaracteristicaId column.
            if (dgvCaracteristicas.SelectedRows.Count == 0) return;
            if (new PontosCaracteristicas().excluir(Convert.ToInt32(dgvCaracteristicas.SelectedRows[0].Cells[colCaracteristicaId.Name].Value)))
            {
                carregarCaracteristicas();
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
        /// Puts the caption at (x, y) and the control 18 pixels below it at the given width, e.g.
        /// the latitude caption sits at (10, 66) and its box at (10, 84).
        /// </summary>
        private void campo(Control grupo, Control controle, string rotulo, int x, int y, int largura)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = rotulo;
            controle.Location = new Point(x, y + 18);
            controle.Width = largura;
            grupo.Controls.Add(label);
            grupo.Controls.Add(controle);
        }

        /// <summary>
        /// Builds the layout and wires the grid, map, button and Load events. Both grids have
        /// AutoGenerateColumns off, so only columns bound by DataPropertyName appear. nudMetros
        /// runs from 10 to 5000 in steps of 50, starting at 100.
        /// </summary>
        private void InitializeComponent()
        {
            dgvPontos = new DataGridView();
            colId = new DataGridViewTextBoxColumn();
            colEndereco = new DataGridViewTextBoxColumn();
            mapa = new GMapControl();
            gboxPonto = new GroupBox();
            txtId = new TextBox();
            txtEndereco = new TextBox();
            txtLatitude = new TextBox();
            txtLongitude = new TextBox();
            btnNovo = new Button();
            btnGravar = new Button();
            btnExcluir = new Button();
            gboxCaracteristicas = new GroupBox();
            cmbTipo = new ComboBox();
            btnAdicionar = new Button();
            btnRemover = new Button();
            dgvCaracteristicas = new DataGridView();
            colCaracteristicaId = new DataGridViewTextBoxColumn();
            colCaracteristica = new DataGridViewTextBoxColumn();
            gboxProximos = new GroupBox();
            nudMetros = new NumericUpDown();
            lstProximos = new ListBox();
            ((System.ComponentModel.ISupportInitialize)dgvPontos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvCaracteristicas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudMetros).BeginInit();
            gboxPonto.SuspendLayout();
            gboxCaracteristicas.SuspendLayout();
            gboxProximos.SuspendLayout();
            SuspendLayout();
            dgvPontos.AllowUserToAddRows = false;
            dgvPontos.AllowUserToDeleteRows = false;
            dgvPontos.AutoGenerateColumns = false;
            dgvPontos.BackgroundColor = Color.White;
            dgvPontos.Columns.AddRange(new DataGridViewColumn[] { colId, colEndereco });
            dgvPontos.Location = new Point(12, 12);
            dgvPontos.MultiSelect = false;
            dgvPontos.Name = "dgvPontos";
            dgvPontos.ReadOnly = true;
            dgvPontos.RowHeadersVisible = false;
            dgvPontos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPontos.Size = new Size(330, 300);
            dgvPontos.SelectionChanged += new EventHandler(dgvPontos_SelectionChanged);
            colId.DataPropertyName = "id";
            colId.HeaderText = "Ponto";
            colId.Name = "colId";
            colId.Width = 50;
            colEndereco.DataPropertyName = "endereco";
            colEndereco.HeaderText = "Endereço";
            colEndereco.Name = "colEndereco";
            colEndereco.Width = 260;
            mapa.Location = new Point(355, 12);
            mapa.Name = "mapa";
            mapa.Size = new Size(620, 590);
            mapa.MouseClick += new MouseEventHandler(mapa_MouseClick);
            gboxPonto.Location = new Point(12, 318);
            gboxPonto.Name = "gboxPonto";
            gboxPonto.Size = new Size(330, 150);
            gboxPonto.Text = "Ponto (clique no mapa para localizar).";
            txtId.Name = "txtId";
            txtId.ReadOnly = true;
            campo(gboxPonto, txtId, "Ponto", 10, 20, 60);
            txtEndereco.MaxLength = 255;
            txtEndereco.Name = "txtEndereco";
            campo(gboxPonto, txtEndereco, "Endereço", 80, 20, 240);
            txtLatitude.Name = "txtLatitude";
            campo(gboxPonto, txtLatitude, "Latitude", 10, 66, 100);
            txtLongitude.Name = "txtLongitude";
            campo(gboxPonto, txtLongitude, "Longitude", 120, 66, 100);
            btnNovo.Location = new Point(10, 115);
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new Size(95, 26);
            btnNovo.Text = "Novo";
            btnNovo.Click += new EventHandler(btnNovo_Click);
            btnGravar.Location = new Point(117, 115);
            btnGravar.Name = "btnGravar";
            btnGravar.Size = new Size(95, 26);
            btnGravar.Text = "Gravar";
            btnGravar.Click += new EventHandler(btnGravar_Click);
            btnExcluir.Location = new Point(224, 115);
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new Size(95, 26);
            btnExcluir.Text = "Excluir";
            btnExcluir.Click += new EventHandler(btnExcluir_Click);
            gboxPonto.Controls.Add(btnNovo);
            gboxPonto.Controls.Add(btnGravar);
            gboxPonto.Controls.Add(btnExcluir);
            gboxCaracteristicas.Location = new Point(12, 472);
            gboxCaracteristicas.Name = "gboxCaracteristicas";
            gboxCaracteristicas.Size = new Size(330, 130);
            gboxCaracteristicas.Text = "Características do ponto.";
            cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipo.Location = new Point(10, 20);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new Size(150, 23);
            btnAdicionar.Location = new Point(166, 19);
            btnAdicionar.Name = "btnAdicionar";
            btnAdicionar.Size = new Size(75, 25);
            btnAdicionar.Text = "Adicionar";
            btnAdicionar.Click += new EventHandler(btnAdicionar_Click);
            btnRemover.Location = new Point(245, 19);
            btnRemover.Name = "btnRemover";
            btnRemover.Size = new Size(75, 25);
            btnRemover.Text = "Remover";
            btnRemover.Click += new EventHandler(btnRemover_Click);
            dgvCaracteristicas.AllowUserToAddRows = false;
            dgvCaracteristicas.AllowUserToDeleteRows = false;
            dgvCaracteristicas.AutoGenerateColumns = false;
            dgvCaracteristicas.BackgroundColor = Color.White;
            dgvCaracteristicas.ColumnHeadersVisible = false;
            dgvCaracteristicas.Columns.AddRange(new DataGridViewColumn[] { colCaracteristicaId, colCaracteristica });
            dgvCaracteristicas.Location = new Point(10, 50);
            dgvCaracteristicas.MultiSelect = false;
            dgvCaracteristicas.Name = "dgvCaracteristicas";
            dgvCaracteristicas.ReadOnly = true;
            dgvCaracteristicas.RowHeadersVisible = false;
            dgvCaracteristicas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCaracteristicas.Size = new Size(310, 72);
            colCaracteristicaId.DataPropertyName = "id";
            colCaracteristicaId.Name = "colCaracteristicaId";
            colCaracteristicaId.Visible = false;
            colCaracteristica.DataPropertyName = "nome";
            colCaracteristica.Name = "colCaracteristica";
            colCaracteristica.Width = 290;
            gboxCaracteristicas.Controls.Add(cmbTipo);
            gboxCaracteristicas.Controls.Add(btnAdicionar);
            gboxCaracteristicas.Controls.Add(btnRemover);
            gboxCaracteristicas.Controls.Add(dgvCaracteristicas);
            gboxProximos.Location = new Point(12, 608);
            gboxProximos.Name = "gboxProximos";
            gboxProximos.Size = new Size(963, 95);
            gboxProximos.Text = "Pontos próximos ao local clicado (metros).";
            nudMetros.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            nudMetros.Location = new Point(10, 22);
            nudMetros.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            nudMetros.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            nudMetros.Name = "nudMetros";
            nudMetros.Size = new Size(70, 23);
            nudMetros.Value = new decimal(new int[] { 100, 0, 0, 0 });
            lstProximos.Location = new Point(90, 20);
            lstProximos.Name = "lstProximos";
            lstProximos.Size = new Size(860, 64);
            gboxProximos.Controls.Add(nudMetros);
            gboxProximos.Controls.Add(lstProximos);
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(990, 715);
            Controls.Add(dgvPontos);
            Controls.Add(mapa);
            Controls.Add(gboxPonto);
            Controls.Add(gboxCaracteristicas);
            Controls.Add(gboxProximos);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.FromArgb(0, 64, 128);
            Name = "FrmPontos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cadastro/Localização Pontos.";
            Load += new EventHandler(FrmPontos_Load);
            ((System.ComponentModel.ISupportInitialize)dgvPontos).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvCaracteristicas).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudMetros).EndInit();
            gboxPonto.ResumeLayout(false);
            gboxPonto.PerformLayout();
            gboxCaracteristicas.ResumeLayout(false);
            gboxCaracteristicas.PerformLayout();
            gboxProximos.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
