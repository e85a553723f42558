/*
 * Shows a company's active cars as red markers on a GMap.NET map and as car and last-fix rows in a
 * grid beside it. On load the company combo is filled, then carregarCarros rebuilds the markers
 * and rows together from each car's last GPS record, and the map is fitted to them. Atualizar
 * repeats the reload and the fit. Every reload clears and refills the single overlayCarros, which
 * the constructor attaches to the map.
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

namespace Trafego.Interface
{
    /// <summary>
    /// The active cars of a company on the map, each at its last GPS position.
    /// </summary>
    public class FrmAcompanhamentoMapas : Form
    {
        private ComboBox cmbEmpresa;
        private Button btnAtualizar;
        private DataGridView dgvCarros;
        private DataGridViewTextBoxColumn colCarro;
        private DataGridViewTextBoxColumn colData;
        private GMapControl mapa;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The overlay can only be added to mapa after InitializeComponent has created the control,
        /// which is why the constructor does it second.
        /// </summary>
        private GMapOverlay overlayCarros = new GMapOverlay("carros");

        public FrmAcompanhamentoMapas()
        {
            InitializeComponent();
            mapa.Overlays.Add(overlayCarros);
        }

        private void FrmAcompanhamentoMapas_Load(object sender, EventArgs e)
        {
            // A company login sees only its own cars.
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";
            // DataSource is set after ValueMember and DisplayMember, so SelectedValue is already a
            // company id when carregarCarros reads it.
            cmbEmpresa.DataSource = new Empresas().listar(Global.idEmpresa > 0 ? " where id=" + Global.idEmpresa : "");
            cmbEmpresa.Enabled = Global.idEmpresa == 0;
            carregarCarros();
            // Runs after carregarCarros so the view fits the markers that were just added.
            mapa.ZoomAndCenterMarkers(overlayCarros.Id);
        }

        private void carregarCarros()
        {
            // With nothing selected, for example an empty company list, idEmpresa falls back to 0
            // for both queries.
            int idEmpresa = cmbEmpresa.SelectedValue == null ? 0 : Convert.ToInt32(cmbEmpresa.SelectedValue);
            overlayCarros.Markers.Clear();
            dgvCarros.Rows.Clear();
            Carro carros = new Carro();
            // A null result from listarGrid counts as no cars, which leaves the grid and the
            // overlay empty.
            foreach (Carro carro in carros.listarGrid(idEmpresa, " order by carro", " and inativo<>1") ?? new List<Carro>())
            {
                Carro gps = carros.carregarGPS(idEmpresa, carro.carro);
                double lat, lon;
                // A car with no GPS record, or with coordinates that don't parse with a dot
                // decimal such as "-23.55", is skipped and appears in neither the map nor the
                // grid.
                if (gps == null
                    || !double.TryParse(gps.gpsLatitude, NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                    || !double.TryParse(gps.gpsLongitude, NumberStyles.Float, CultureInfo.InvariantCulture, out lon)) continue;
                GMarkerGoogle marcador = new GMarkerGoogle(new PointLatLng(lat, lon), GMarkerGoogleType.red);
                // The tooltip shows only day, month and time, while the grid row below also shows
                // the year.
                marcador.ToolTipText = carro.carro + " - " + gps.gpsData.ToString("dd/MM HH:mm");
                overlayCarros.Markers.Add(marcador);
                dgvCarros.Rows.Add(carro.carro, gps.gpsData.ToString("dd/MM/yyyy HH:mm"));
            }
            mapa.Refresh();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            carregarCarros();
            mapa.ZoomAndCenterMarkers(overlayCarros.Id);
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
            Label lblEmpresa = new Label();
            cmbEmpresa = new ComboBox();
            btnAtualizar = new Button();
            dgvCarros = new DataGridView();
            colCarro = new DataGridViewTextBoxColumn();
            colData = new DataGridViewTextBoxColumn();
            mapa = new GMapControl();
            ((System.ComponentModel.ISupportInitialize)dgvCarros).BeginInit();
            SuspendLayout();
            lblEmpresa.AutoSize = true;
            lblEmpresa.Location = new Point(12, 15);
            lblEmpresa.Text = "Empresa:";
            cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpresa.Location = new Point(75, 11);
            cmbEmpresa.Name = "cmbEmpresa";
            cmbEmpresa.Size = new Size(300, 23);
            btnAtualizar.Location = new Point(385, 9);
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new Size(100, 27);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Click += new EventHandler(btnAtualizar_Click);
            dgvCarros.AllowUserToAddRows = false;
            dgvCarros.AllowUserToDeleteRows = false;
            dgvCarros.BackgroundColor = Color.White;
            dgvCarros.Columns.AddRange(new DataGridViewColumn[] { colCarro, colData });
            dgvCarros.Location = new Point(12, 45);
            dgvCarros.Name = "dgvCarros";
            dgvCarros.ReadOnly = true;
            dgvCarros.RowHeadersVisible = false;
            dgvCarros.Size = new Size(220, 520);
            colCarro.HeaderText = "Carro";
            colCarro.Name = "colCarro";
            colCarro.Width = 70;
            colData.HeaderText = "Última posição";
            colData.Name = "colData";
            colData.Width = 130;
            mapa.Location = new Point(245, 45);
            mapa.Name = "mapa";
            mapa.Size = new Size(730, 520);
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(990, 578);
            Controls.Add(lblEmpresa);
            Controls.Add(cmbEmpresa);
            Controls.Add(btnAtualizar);
            Controls.Add(dgvCarros);
            Controls.Add(mapa);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.FromArgb(0, 64, 128);
            Name = "FrmAcompanhamentoMapas";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Mapa dos Carros.";
            Load += new EventHandler(FrmAcompanhamentoMapas_Load);
            ((System.ComponentModel.ISupportInitialize)dgvCarros).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
