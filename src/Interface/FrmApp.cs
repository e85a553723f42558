/*
 * Builds the passenger app feed and shows it as indented JSON in two read-only text boxes, rebuilt
 * on load and on Atualizar. gerar first groups each active car's last GPS fix by the itinerary id
 * it reports, then loads those itineraries. It then walks the line names marked for display in
 * name order. For each name it adds one AppLinha per itinerary that has cars, or a single empty
 * entry when none has. Last, it reads the public notice and puts its text in the banner only while
 * today lies within the notice's start and end dates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Trafego.Entidades;

namespace Trafego.Interface
{
    /// <summary>
    /// The passengers' app feed read from the database and shown as JSON: the lines shown to the
    /// public, each direction with the cars whose last GPS fix is on it, and the public notice.
    /// </summary>
    public class FrmApp : Form
    {
        private Button btnAtualizar;
        private TextBox txtLinhas;
        private TextBox txtBanner;
        private System.ComponentModel.IContainer components = null;

        public FrmApp()
        {
            InitializeComponent();
        }

        private void FrmApp_Load(object sender, EventArgs e)
        {
            gerar();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            gerar();
        }

        private void gerar()
        {
            // The cars of every company by the itinerary their GPS reports.
            Dictionary<int, List<veiculos>> veiculosItinerario = new Dictionary<int, List<veiculos>>();
            Carro carros = new Carro();
            foreach (Carro carro in carros.listar("a.inativo<>1") ?? new List<Carro>())
            {
                Carro gps = carros.carregarGPS(carro.empresa, carro.carro);
                // A car with no GPS record, or whose fix reports itinerary 0, is left out of every
                // line.
                if (gps == null || gps.gpsIdItinerario == 0) continue;
                if (!veiculosItinerario.ContainsKey(gps.gpsIdItinerario))
                {
                    veiculosItinerario[gps.gpsIdItinerario] = new List<veiculos>();
                }
                veiculos veiculo = new veiculos();
                veiculo.carro = gps.carro.Trim();
                veiculo.latitude = gps.gpsLatitude.Trim();
                veiculo.longitude = gps.gpsLongitude.Trim();
                veiculo.data = gps.gpsData;
                veiculo.idViagem = gps.gpsIdViagem;
                veiculosItinerario[gps.gpsIdItinerario].Add(veiculo);
            }
            // Only itineraries that have cars are loaded. One whose load gives null or id 0 is
            // dropped, and its cars go with it.
            List<Itinerarios> itinerarios = veiculosItinerario.Keys.Select(id => new Itinerarios().carregar(id)).Where(i => i != null && i.id > 0).ToList();

            // A line has one entry per direction (itinerary) with cars on it, or one empty entry.
            List<AppLinha> linhas = new List<AppLinha>();
            foreach (ItinerariosNomes nome in new ItinerariosNomes().listar(" where a.exibir=1", " order by a.nome") ?? new List<ItinerariosNomes>())
            {
                // Directions come in itinerary id order; for example, itineraries 12 and 15 of the
                // same name give two entries, with 12 first.
                List<Itinerarios> sentidos = itinerarios.Where(i => i.id_nome == nome.id).OrderBy(i => i.id).ToList();
                foreach (Itinerarios itinerario in sentidos)
                {
                    // The dictionary lookup can't miss here, because itinerarios was built from
                    // that dictionary's keys.
                    linhas.Add(linha(nome, itinerario.id, itinerario.local_saida.Trim() + " x " + itinerario.local_chegada.Trim(), veiculosItinerario[itinerario.id]));
                }
                if (sentidos.Count == 0)
                {
                    // A line with no cars still appears, with idSentido 0, an empty direction name
                    // and an empty car list.
                    linhas.Add(linha(nome, 0, "", new List<veiculos>()));
                }
            }

            // The public notice, within its display period.
            AvisoSite aviso = new AvisoSite().carregarAviso();
            Banner banner = new Banner();
            banner.id = 1;
            // Both bounds are inclusive: a notice running from the 1st to the 5th shows on the 1st
            // and on the 5th. Outside that period, or with no notice, the message is empty.
            banner.mensagem = aviso != null && DateTime.Today >= aviso.dataInicial && DateTime.Today <= aviso.dataFinal ? aviso.aviso : "";

            txtLinhas.Text = JsonConvert.SerializeObject(linhas, Formatting.Indented);
            txtBanner.Text = JsonConvert.SerializeObject(banner, Formatting.Indented);
        }

        private AppLinha linha(ItinerariosNomes nome, int idSentido, string nomeSentido, List<veiculos> veiculos)
        {
            AppLinha linha = new AppLinha();
            linha.idLinha = nome.id;
            // codigo carries the name's id_dataprom as text, while idLinha carries its own id.
            linha.codigo = nome.id_dataprom.ToString();
            linha.nome = nome.nome.Trim();
            linha.idSentido = idSentido;
            linha.nomeSentido = nomeSentido;
            linha.AppVeiculos = veiculos;
            return linha;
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
            Label lblLinhas = new Label();
            Label lblBanner = new Label();
            btnAtualizar = new Button();
            txtLinhas = new TextBox();
            txtBanner = new TextBox();
            SuspendLayout();
            lblLinhas.AutoSize = true;
            lblLinhas.Location = new Point(12, 15);
            lblLinhas.Text = "Linhas e carros (JSON):";
            btnAtualizar.Location = new Point(668, 9);
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new Size(100, 27);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Click += new EventHandler(btnAtualizar_Click);
            txtLinhas.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtLinhas.Location = new Point(12, 42);
            txtLinhas.Multiline = true;
            txtLinhas.Name = "txtLinhas";
            txtLinhas.ReadOnly = true;
            txtLinhas.ScrollBars = ScrollBars.Both;
            txtLinhas.Size = new Size(756, 400);
            txtLinhas.WordWrap = false;
            lblBanner.AutoSize = true;
            lblBanner.Location = new Point(12, 452);
            lblBanner.Text = "Aviso (JSON):";
            txtBanner.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtBanner.Location = new Point(12, 472);
            txtBanner.Multiline = true;
            txtBanner.Name = "txtBanner";
            txtBanner.ReadOnly = true;
            txtBanner.ScrollBars = ScrollBars.Both;
            txtBanner.Size = new Size(756, 80);
            txtBanner.WordWrap = false;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(780, 565);
            Controls.Add(lblLinhas);
            Controls.Add(btnAtualizar);
            Controls.Add(txtLinhas);
            Controls.Add(lblBanner);
            Controls.Add(txtBanner);
            Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.FromArgb(0, 64, 128);
            Name = "FrmApp";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "App - Carros e Linhas (JSON).";
            Load += new EventHandler(FrmApp_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
