/*
 * Edits schedules and their trips on two linked levels and can recompute schedule totals from the
 * trips. The filter bar picks a type in cmbTipo and a day code from one of four radio buttons.
 * carregarEscalas then lists that type and day in the left grid and refills the itinerary combo
 * for the type. Entering a schedule row loads it into the middle panel and lists its trips in the
 * lower grid, and entering a trip row loads the trip panel. idEscala and idViagem hold the loaded
 * ids and choose between insert and update. Each clear or reload resets them, so the
 * clear-then-bind order in carregarEscalas and carregarViagens matters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// The schedules (escalas) of a type and day code and the trips of the chosen schedule: the
    /// templates that FrmMovimentoGerar copies into an operating day.
    /// </summary>
    public class FrmEscalas : Form
    {
        private GroupBox gboxFiltro;
        private Label label1;
        private ComboBox cmbTipo;
        private RadioButton rbtDia2;
        private RadioButton rbtDia7;
        private RadioButton rbtDia8;
        private RadioButton rbtDia9;
        private Button btnCarregar;
        private Button btnAtualizarEscalas;
        private Button btnImprimir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnId;
        private DataGridViewTextBoxColumn ColumnEscala;
        private DataGridViewTextBoxColumn ColumnServico;
        private DataGridViewTextBoxColumn ColumnInicio;
        private DataGridViewTextBoxColumn ColumnFim;
        private DataGridViewTextBoxColumn ColumnKms;
        private GroupBox gboxEscala;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox txtEscala;
        private TextBox txtServico;
        private TextBox txtGrupo;
        private TextBox txtInformeInicial;
        private TextBox txtInformeFinal;
        private TextBox txtObservacao;
        private CheckBox chkDia2;
        private CheckBox chkDia3;
        private CheckBox chkDia4;
        private CheckBox chkDia5;
        private CheckBox chkDia6;
        private CheckBox chkAdaptado;
        private CheckBox chkViagemEspecial;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private GroupBox gboxViagens;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn ColumnViagemId;
        private DataGridViewTextBoxColumn ColumnItinerario;
        private DataGridViewTextBoxColumn ColumnComplemento;
        private DataGridViewTextBoxColumn ColumnSaida;
        private DataGridViewTextBoxColumn ColumnBairro;
        private DataGridViewTextBoxColumn ColumnVolta;
        private DataGridViewTextBoxColumn ColumnAcerto;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnMotorista;
        private DataGridViewTextBoxColumn ColumnDesativada;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private ComboBox cmbItinerario;
        private TextBox txtSaida;
        private TextBox txtBairro;
        private TextBox txtVolta;
        private TextBox txtAcerto;
        private TextBox txtAviso;
        private CheckBox chkDesativada;
        private Button btnViagemNova;
        private Button btnViagemGravar;
        private Button btnViagemExcluir;
        private IContainer components = null;

        // 0 while a new schedule or trip is being typed.
        private int idEscala = 0;
        private int idViagem = 0;

        public FrmEscalas()
        {
            InitializeComponent();
        }

        private void FrmEscalas_Load(object sender, EventArgs e)
        {
            Tipos tipos = new Tipos();
            // Both members are set before DataSource so that the binding uses them from the start.
            // When Perfil.usuarioEmpresas is set, the list is narrowed by
            // Perfil.usuarioEmpresasTipo.
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
            if (Perfil.usuarioEmpresas)
            {
                cmbTipo.DataSource = tipos.listarAtivo(Perfil.usuarioEmpresasTipo);
            }
            else
            {
                cmbTipo.DataSource = tipos.listarTodosAtivos();
            }
            carregarEscalas();
            // Carregar and Imprimir stay enabled, so a read-only user can still browse and print.
            // The save and delete handlers also check the flag through licencaExpirada.
            if (Perfil.somenteConsultar)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnExcluir.Enabled = false;
                btnViagemNova.Enabled = false;
                btnViagemGravar.Enabled = false;
                btnViagemExcluir.Enabled = false;
                btnAtualizarEscalas.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns a null SelectedValue into 0, which is what an empty type list
        /// gives.
        /// </summary>
        private int tipo()
        {
            return Convert.ToInt32(cmbTipo.SelectedValue);
        }

        /// <summary>
        /// rbtDia2 is checked in the designer, and radio buttons in one group uncheck each other,
        /// so First finds a match.
        /// </summary>
        private RadioButton radioDia()
        {
            return new[] { rbtDia2, rbtDia7, rbtDia8, rbtDia9 }.First(r => r.Checked);
        }

        /// <summary>
        /// The day code is the text after the six characters of "rbtDia" in the control's name:
        /// "rbtDia7" gives 7 and "rbtDia2" gives 2. Renaming these buttons changes the codes.
        /// </summary>
        private int dia()
        {
            return int.Parse(radioDia().Name.Substring(6));
        }

        /// <summary>
        /// Shows the licence message when the user is read-only and returns the flag, so callers
        /// only need to return when it is true.
        /// </summary>
        private bool licencaExpirada()
        {
            if (Perfil.somenteConsultar)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return Perfil.somenteConsultar;
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            carregarEscalas();
        }

        /// <summary>
        /// limparEscala runs first, so idEscala is 0 and the trip grid is empty before the new list
        /// arrives.
        /// </summary>
        private void carregarEscalas()
        {
            limparEscala();
            Itinerarios itinerarios = new Itinerarios();
            cmbItinerario.ValueMember = "id";
            cmbItinerario.DisplayMember = "descricao";
            // Each itinerary is shown as its trimmed name and complement joined by " - ". For
            // example, name "Centro " and complement "A" give "Centro - A", with the id as value.
            cmbItinerario.DataSource = itinerarios.listar(tipo(), "").Select(i => new { i.id, descricao = i.nome.Trim() + " - " + i.complemento.Trim() }).ToList();

            Escalas escalas = new Escalas();
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            // The order and the filter are passed as text. With Sábados checked, the filter is "
            // and e.dia = 7". Today's date is passed as well.
            dataGridView1.DataSource = escalas.listarDT(tipo(), " e.escala", " and e.dia = " + dia(), DateTime.Today);
        }

        /// <summary>
        /// Column 1 is made current because column 0 is hidden and a hidden cell cannot become the
        /// current cell. Setting it raises CellEnter, which loads the schedule. If no row holds the
        /// id, nothing changes.
        /// </summary>
        private void selecionarEscala(int id)
        {
            foreach (DataGridViewRow linha in dataGridView1.Rows)
            {
                if (Convert.ToInt32(linha.Cells[0].Value) == id)
                {
                    dataGridView1.CurrentCell = linha.Cells[1];
                }
            }
        }

        /// <summary>
        /// Returns the schedule panel, the trip grid and, through limparViagem, the trip panel to
        /// the empty state.
        /// </summary>
        private void limparEscala()
        {
            idEscala = 0;
            txtEscala.Text = "";
            txtServico.Text = "";
            txtGrupo.Text = "";
            txtInformeInicial.Text = "";
            txtInformeFinal.Text = "";
            txtObservacao.Text = "";
            foreach (CheckBox chk in new[] { chkDia2, chkDia3, chkDia4, chkDia5, chkDia6, chkAdaptado, chkViagemEspecial })
            {
                chk.Checked = false;
            }
            gboxViagens.Text = "Viagens.";
            // The trip grid is unbound before Rows.Clear, which a bound grid refuses.
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            limparViagem();
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // CellEnter fires for every cell entered, so moving across one row would reload it
            // each time. The id check stops that and keeps any edits typed into the panel.
            int id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            if (id == idEscala)
            {
                return;
            }
            // Stored flags equal to 1 tick their boxes, and any other value leaves them clear.
            Escalas escala = new Escalas().carregar(id);
            idEscala = id;
            txtEscala.Text = escala.escala;
            txtServico.Text = escala.servico.ToString();
            txtGrupo.Text = escala.grupo;
            txtInformeInicial.Text = escala.informe_inicial;
            txtInformeFinal.Text = escala.informe_final;
            txtObservacao.Text = escala.observacao;
            chkDia2.Checked = escala.dia2 == 1;
            chkDia3.Checked = escala.dia3 == 1;
            chkDia4.Checked = escala.dia4 == 1;
            chkDia5.Checked = escala.dia5 == 1;
            chkDia6.Checked = escala.dia6 == 1;
            chkAdaptado.Checked = escala.adaptado == 1;
            chkViagemEspecial.Checked = escala.viagem_especial == 1;
            gboxViagens.Text = "Viagens da escala " + escala.escala.Trim() + ".";
            // Listing the trips also clears the trip panel.
            carregarViagens();
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // Leaving no current cell lets a click on the same row load it again.
            dataGridView1.CurrentCell = null;
            limparEscala();
            txtEscala.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (licencaExpirada())
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(txtEscala.Text))
            {
                MessageBox.Show("Necessário informar a ESCALA.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Escalas escala;
            string nomeAnterior = "";
            // An existing schedule is read again so that the fields this panel does not show (car,
            // driver, hours, dates) keep their stored values. A new one takes its type and day
            // from the filter bar, blanks for those text fields and today's date.
            if (idEscala > 0)
            {
                escala = new Escalas().carregar(idEscala);
                nomeAnterior = escala.escala.Trim();
            }
            else
            {
                escala = new Escalas();
                escala.id_tipo = tipo();
                escala.dia = dia();
                escala.carro = "";
                escala.motorista = "";
                escala.hora_inicial = "";
                escala.hora_final = "";
                escala.horasTotal = "";
                escala.horasIntervalo = "";
                escala.horasTrabalho = "";
                escala.dataInicio = DateTime.Today;
                escala.obsDataInicial = DateTime.Today;
                escala.obsDataFinal = DateTime.Today;
            }
            escala.escala = txtEscala.Text.Trim();
            escala.servico = Validacoes.valorInt(txtServico.Text);
            escala.grupo = txtGrupo.Text;
            escala.informe_inicial = txtInformeInicial.Text;
            escala.informe_final = txtInformeFinal.Text;
            escala.observacao = txtObservacao.Text;
            escala.dia2 = chkDia2.Checked ? 1 : 0;
            escala.dia3 = chkDia3.Checked ? 1 : 0;
            escala.dia4 = chkDia4.Checked ? 1 : 0;
            escala.dia5 = chkDia5.Checked ? 1 : 0;
            escala.dia6 = chkDia6.Checked ? 1 : 0;
            escala.adaptado = chkAdaptado.Checked ? 1 : 0;
            escala.viagem_especial = chkViagemEspecial.Checked ? 1 : 0;

            // verificarEscala counts every schedule of the name, this one included, so it is asked
            // only when the name is new.
            if (!escala.escala.Equals(nomeAnterior) && escala.verificarEscala(escala))
            {
                MessageBox.Show("Escala " + escala.escala + " já cadastrada neste tipo e dia, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only a service above 0 is checked for reuse, so several schedules may share 0.
            if (escala.servico > 0 && escala.verificarServico(escala))
            {
                MessageBox.Show("Serviço " + escala.servico + " já utilizado em outra escala, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            bool gravou;
            if (idEscala > 0)
            {
                gravou = escala.atualizar(escala);
            }
            else
            {
                // A new schedule takes its id from getId. If that id is not above 0, nothing is
                // inserted, gravou is false and no message appears.
                escala.id = escala.getId();
                gravou = escala.id > 0 && escala.incluir(escala);
            }
            if (gravou)
            {
                MessageBox.Show("OK! Escala gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // carregarEscalas clears idEscala, so the saved schedule is chosen again by
                // escala.id. That raises CellEnter and reloads the panel and its trips.
                carregarEscalas();
                selecionarEscala(escala.id);
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            // With no schedule loaded, the button does nothing and shows no message.
            if (licencaExpirada() || idEscala == 0)
            {
                return;
            }
            if (DialogResult.Yes == MessageBox.Show("Confirma exclusão da escala " + txtEscala.Text.Trim() + " e de suas viagens?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // Trips are removed before the schedule. Because of the &&, the schedule is kept
                // when the trip removal returns false.
                if (new EscalasViagens().excluirViagensEscala(idEscala) && new Escalas().excluir(idEscala))
                {
                    MessageBox.Show("OK! Escala excluída com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    carregarEscalas();
                }
            }
        }

        private void carregarViagens()
        {
            limparViagem();
            EscalasViagens viagens = new EscalasViagens();
            dataGridView2.AutoGenerateColumns = false;
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            // Lists the trips of the loaded schedule in order of departure time. The trip panel
            // was cleared just before.
            dataGridView2.DataSource = viagens.listarTable(" where e.id_escala = " + idEscala, " order by e.hora_saida");
        }

        private void limparViagem()
        {
            idViagem = 0;
            // Index -1 leaves SelectedValue null, which btnViagemGravar rejects until an itinerary
            // is picked.
            cmbItinerario.SelectedIndex = -1;
            txtSaida.Text = "";
            txtBairro.Text = "";
            txtVolta.Text = "";
            txtAcerto.Text = "";
            txtAviso.Text = "";
            // The notice is kept by trip id, so a trip being typed has none yet.
            txtAviso.ReadOnly = true;
            chkDesativada.Checked = false;
        }

        /// <summary>
        /// Unlike the schedule grid, there is no id guard here: each cell entered, even in the same
        /// row, reads the trip again and overwrites the trip panel.
        /// </summary>
        private void dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            EscalasViagens viagem = new EscalasViagens();
            viagem = viagem.carregar(Convert.ToInt32(dataGridView2.Rows[e.RowIndex].Cells[0].Value));
            idViagem = viagem.id;
            // Setting SelectedValue picks the itinerary with that id among those listed for the
            // current type.
            cmbItinerario.SelectedValue = viagem.id_itinerario;
            txtSaida.Text = viagem.hora_saida;
            txtBairro.Text = viagem.hora_bairro;
            txtVolta.Text = viagem.hora_volta;
            txtAcerto.Text = viagem.hora_acerto;
            chkDesativada.Checked = viagem.desativada == 1;
            txtAviso.Text = viagem.carregarAviso(idViagem);
            txtAviso.ReadOnly = false;
        }

        private void btnViagemNova_Click(object sender, EventArgs e)
        {
            limparViagem();
            cmbItinerario.Focus();
        }

        private void btnViagemGravar_Click(object sender, EventArgs e)
        {
            if (licencaExpirada())
            {
                return;
            }
            if (idEscala == 0)
            {
                MessageBox.Show("Necessário selecionar uma ESCALA.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (cmbItinerario.SelectedValue == null)
            {
                MessageBox.Show("Necessário selecionar o ITINERÁRIO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only the length of Saída and Volta is tested: "07:30" passes and "7:30" does not.
            // Bairro and Acerto may stay empty.
            if (txtSaida.Text.Trim().Length != 5 || txtVolta.Text.Trim().Length != 5)
            {
                MessageBox.Show("Necessário informar SAÍDA e VOLTA (HH:MM).", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // An existing trip is read again so that its other stored fields, such as car and
            // driver, are kept.
            EscalasViagens viagem = idViagem > 0 ? new EscalasViagens().carregar(idViagem) : new EscalasViagens();
            viagem.id_escala = idEscala;
            viagem.id_itinerario = Convert.ToInt32(cmbItinerario.SelectedValue);
            viagem.hora_saida = txtSaida.Text.Trim();
            viagem.hora_bairro = txtBairro.Text.Trim();
            viagem.hora_volta = txtVolta.Text.Trim();
            viagem.hora_acerto = txtAcerto.Text.Trim();
            viagem.desativada = chkDesativada.Checked ? 1 : 0;
            bool gravou;
            if (idViagem > 0)
            {
                // The three writes run in order and stop at the first false. The notice is saved
                // only on this path, since a new trip has no id yet and its notice box is
                // read-only.
                gravou = viagem.atualizar(viagem) && viagem.atualizarDesativada(viagem) && viagem.atualizarAvisoViagem(idViagem, txtAviso.Text);
            }
            else
            {
                // A new trip starts with the car and driver of its schedule.
                Escalas escala = new Escalas().carregar(idEscala);
                viagem.carro = escala.carro;
                viagem.motorista = escala.motorista;
                viagem.id_motorista = escala.id_motorista;
                gravou = viagem.incluir(viagem);
            }
            if (gravou)
            {
                MessageBox.Show("OK! Viagem gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                carregarViagens();
            }
        }

        private void btnViagemExcluir_Click(object sender, EventArgs e)
        {
            if (licencaExpirada() || idViagem == 0)
            {
                return;
            }
            if (DialogResult.Yes == MessageBox.Show("Confirma exclusão da viagem " + txtSaida.Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                if (new EscalasViagens().excluir(idViagem))
                {
                    MessageBox.Show("OK! Viagem excluída com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    carregarViagens();
                }
            }
        }

        /// <summary>
        /// Stores in each schedule of the type and day the kms of its active trips, their first
        /// and last time and the hours worked (FrmMovimentoGerar refuses a day whose schedule kms
        /// differ from their trips' kms).
        /// </summary>
        private void btnAtualizarEscalas_Click(object sender, EventArgs e)
        {
            if (licencaExpirada())
            {
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("Confirma atualização das escalas de " + cmbTipo.Text + " - " + radioDia().Text + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return;
            }
            Escalas escalas = new Escalas();
            EscalasViagens viagens = new EscalasViagens();
            int total = 0;
            // Each schedule of the filtered type and day is recomputed from its active trips, read
            // in order of departure.
            foreach (Escalas item in escalas.listar(tipo(), " e.escala", " and e.dia = " + dia(), ""))
            {
                string inicio = "";
                string fim = "";
                string saidaIntervalo = "";
                string voltaIntervalo = "";
                foreach (EscalasViagens viagem in viagens.listar(" where e.id_escala = " + item.id + " and e.desativada = 0", " order by e.hora_saida"))
                {
                    // Example: active trips leaving at 06:00 (acerto 08:10), an INTERVALO trip
                    // from 08:10 (volta 09:10) and a trip at 09:10 (acerto 12:00) give inicio
                    // 06:00, fim 12:00 and an interval from 08:10 to 09:10.
                    if (inicio == "")
                    {
                        inicio = viagem.hora_saida;
                    }
                    // This is an exact, case-sensitive match. With several such trips the last one
                    // wins, and with none both interval times stay empty.
                    if (viagem.witinerario.Equals("INTERVALO"))
                    {
                        saidaIntervalo = viagem.hora_saida;
                        voltaIntervalo = viagem.hora_volta;
                    }
                    fim = viagem.hora_acerto;
                }
                // The schedule is read again so that the update keeps its other stored fields.
                // Only the three hour fields are changed on it, while kms and the first and last
                // times go through atualizarKms.
                Escalas escala = escalas.carregar(item.id);
                escala.horasTotal = Validacoes.HorasDiferenca(inicio, fim);
                escala.horasIntervalo = Validacoes.HorasDiferenca(saidaIntervalo, voltaIntervalo);
                escala.horasTrabalho = Validacoes.HorasDiminuir(escala.horasTotal, escala.horasIntervalo);
                double kms = viagens.KmsSomados(" where e.id_escala = " + item.id + " and e.desativada = 0");
                string filtro = " and e.id_escala = " + item.id;
                // A schedule counts in total only when both writes return true, and atualizarKms
                // is skipped when atualizar fails.
                if (escalas.atualizar(escala) && escalas.atualizarKms(item.id, kms, viagens.HoraInicial(item.id_tipo, item.dia, filtro), viagens.HoraFinal(item.id_tipo, item.dia, filtro)))
                {
                    total++;
                }
            }
            MessageBox.Show("OK! " + total + " escalas atualizadas com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // carregarEscalas clears idEscala, so the id is kept here and the same schedule is
            // chosen again afterwards.
            int id = idEscala;
            carregarEscalas();
            selecionarEscala(id);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            string titulo = "Escalas de Viagens: " + cmbTipo.Text + " - " + radioDia().Text;
            // The print is ordered by starting time (" e.hora_inicial") instead of by schedule
            // name as in the grid, and takes today's date as text. ShowDialog waits until the
            // print window closes.
            FrmEscalasImpressao2 imprimir = new FrmEscalasImpressao2(tipo(), " e.hora_inicial", " and e.dia = " + dia(), titulo, DateTime.Today.ToShortDateString());
            imprimir.ShowDialog();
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
        /// A width of 0 or less hides the column. The id columns use 0, so their values sit in
        /// Cells[0] without being shown.
        /// </summary>
        private static DataGridViewTextBoxColumn coluna(string nome, string propriedade, string titulo, int largura)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = nome;
            col.DataPropertyName = propriedade;
            col.HeaderText = titulo;
            col.ReadOnly = true;
            if (largura > 0)
            {
                col.Width = largura;
            }
            else
            {
                col.Visible = false;
            }
            return col;
        }

        /// <summary>
        /// Shared settings for both grids: read-only, no row adding or deleting, and one whole row
        /// chosen at a time.
        /// </summary>
        private static void grade(DataGridView grid)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.BackgroundColor = SystemColors.ControlLight;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.RowHeadersWidth = 25;
            grid.RowTemplate.Height = 20;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
        }

        /// <summary>
        /// Sets name, text, position and size of a control in one call. Grids and combos are given
        /// an empty text.
        /// </summary>
        private static void texto(Control controle, string nome, string valor, int x, int y, int largura, int altura)
        {
            controle.Name = nome;
            controle.Text = valor;
            controle.Location = new Point(x, y);
            controle.Size = new Size(largura, altura);
        }

        /// <summary>
        /// Each id column is added first to its grid because the handlers read the id from
        /// Cells[0]. The DataPropertyName values must match the names in the bound rows. rbtDia2
        /// starts checked, which radioDia and dia rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxFiltro = new GroupBox();
            this.label1 = new Label();
            this.cmbTipo = new ComboBox();
            this.rbtDia2 = new RadioButton();
            this.rbtDia7 = new RadioButton();
            this.rbtDia8 = new RadioButton();
            this.rbtDia9 = new RadioButton();
            this.btnCarregar = new Button();
            this.btnAtualizarEscalas = new Button();
            this.btnImprimir = new Button();
            this.dataGridView1 = new DataGridView();
            this.ColumnId = coluna("ColumnId", "id", "ID", 0);
            this.ColumnEscala = coluna("ColumnEscala", "escala", "Escala", 90);
            this.ColumnServico = coluna("ColumnServico", "servico", "Serviço", 60);
            this.ColumnInicio = coluna("ColumnInicio", "hora_inicial", "Início", 60);
            this.ColumnFim = coluna("ColumnFim", "hora_final", "Fim", 60);
            this.ColumnKms = coluna("ColumnKms", "kms", "Kms", 70);
            this.gboxEscala = new GroupBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtEscala = new TextBox();
            this.txtServico = new TextBox();
            this.txtGrupo = new TextBox();
            this.txtInformeInicial = new TextBox();
            this.txtInformeFinal = new TextBox();
            this.txtObservacao = new TextBox();
            this.chkDia2 = new CheckBox();
            this.chkDia3 = new CheckBox();
            this.chkDia4 = new CheckBox();
            this.chkDia5 = new CheckBox();
            this.chkDia6 = new CheckBox();
            this.chkAdaptado = new CheckBox();
            this.chkViagemEspecial = new CheckBox();
            this.btnNovo = new Button();
            this.btnGravar = new Button();
            this.btnExcluir = new Button();
            this.gboxViagens = new GroupBox();
            this.dataGridView2 = new DataGridView();
            this.ColumnViagemId = coluna("ColumnViagemId", "id", "ID", 0);
            this.ColumnItinerario = coluna("ColumnItinerario", "itinerario", "Itinerário", 150);
            this.ColumnComplemento = coluna("ColumnComplemento", "complemento", "Complemento", 120);
            this.ColumnSaida = coluna("ColumnSaida", "hora_saida", "Saída", 50);
            this.ColumnBairro = coluna("ColumnBairro", "hora_bairro", "Bairro", 50);
            this.ColumnVolta = coluna("ColumnVolta", "hora_volta", "Volta", 50);
            this.ColumnAcerto = coluna("ColumnAcerto", "hora_acerto", "Acerto", 50);
            this.ColumnCarro = coluna("ColumnCarro", "carro", "Carro", 60);
            this.ColumnMotorista = coluna("ColumnMotorista", "motorista", "Motorista", 110);
            this.ColumnDesativada = coluna("ColumnDesativada", "desativada", "Desat.", 45);
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.cmbItinerario = new ComboBox();
            this.txtSaida = new TextBox();
            this.txtBairro = new TextBox();
            this.txtVolta = new TextBox();
            this.txtAcerto = new TextBox();
            this.txtAviso = new TextBox();
            this.chkDesativada = new CheckBox();
            this.btnViagemNova = new Button();
            this.btnViagemGravar = new Button();
            this.btnViagemExcluir = new Button();
            this.gboxFiltro.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.gboxEscala.SuspendLayout();
            this.gboxViagens.SuspendLayout();
            ((ISupportInitialize)this.dataGridView2).BeginInit();
            this.SuspendLayout();
            // 
            // gboxFiltro
            // 
            this.gboxFiltro.Controls.AddRange(new Control[] { this.label1, this.cmbTipo, this.rbtDia2, this.rbtDia7, this.rbtDia8, this.rbtDia9, this.btnCarregar, this.btnAtualizarEscalas, this.btnImprimir });
            this.gboxFiltro.Dock = DockStyle.Top;
            texto(this.gboxFiltro, "gboxFiltro", "Tipo e dia das escalas.", 0, 0, 1184, 62);
            texto(this.label1, "label1", "Tipo:", 10, 27, 40, 15);
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.cmbTipo, "cmbTipo", "", 50, 24, 230, 23);
            texto(this.rbtDia2, "rbtDia2", "Segunda à Sexta-Feira", 295, 25, 160, 20);
            this.rbtDia2.Checked = true;
            texto(this.rbtDia7, "rbtDia7", "Sábados", 460, 25, 80, 20);
            texto(this.rbtDia8, "rbtDia8", "Domingos e Feriados", 545, 25, 150, 20);
            texto(this.rbtDia9, "rbtDia9", "Recessos", 700, 25, 85, 20);
            texto(this.btnCarregar, "btnCarregar", "Carregar", 795, 20, 100, 30);
            this.btnCarregar.Click += new EventHandler(this.btnCarregar_Click);
            texto(this.btnAtualizarEscalas, "btnAtualizarEscalas", "Atualizar Escalas", 905, 20, 140, 30);
            this.btnAtualizarEscalas.Click += new EventHandler(this.btnAtualizarEscalas_Click);
            texto(this.btnImprimir, "btnImprimir", "Imprimir", 1055, 20, 100, 30);
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // dataGridView1
            // 
            grade(this.dataGridView1);
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ColumnId, this.ColumnEscala, this.ColumnServico, this.ColumnInicio, this.ColumnFim, this.ColumnKms });
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            texto(this.dataGridView1, "dataGridView1", "", 5, 68, 380, 590);
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // gboxEscala
            // 
            this.gboxEscala.Controls.AddRange(new Control[] { this.label2, this.txtEscala, this.label3, this.txtServico, this.label4, this.txtGrupo, this.chkDia2, this.chkDia3, this.chkDia4, this.chkDia5, this.chkDia6, this.chkAdaptado, this.chkViagemEspecial, this.label5, this.txtInformeInicial, this.label6, this.txtInformeFinal, this.label7, this.txtObservacao, this.btnNovo, this.btnGravar, this.btnExcluir });
            texto(this.gboxEscala, "gboxEscala", "Escala.", 390, 65, 790, 190);
            texto(this.label2, "label2", "Escala:", 10, 25, 60, 15);
            texto(this.txtEscala, "txtEscala", "", 90, 22, 120, 23);
            texto(this.label3, "label3", "Serviço:", 225, 25, 60, 15);
            texto(this.txtServico, "txtServico", "", 290, 22, 70, 23);
            texto(this.label4, "label4", "Grupo:", 375, 25, 50, 15);
            texto(this.txtGrupo, "txtGrupo", "", 430, 22, 200, 23);
            texto(this.chkDia2, "chkDia2", "Seg", 90, 52, 50, 20);
            texto(this.chkDia3, "chkDia3", "Ter", 145, 52, 50, 20);
            texto(this.chkDia4, "chkDia4", "Qua", 200, 52, 50, 20);
            texto(this.chkDia5, "chkDia5", "Qui", 255, 52, 50, 20);
            texto(this.chkDia6, "chkDia6", "Sex", 310, 52, 50, 20);
            texto(this.chkAdaptado, "chkAdaptado", "Adaptado", 375, 52, 90, 20);
            texto(this.chkViagemEspecial, "chkViagemEspecial", "Viagem especial", 470, 52, 130, 20);
            texto(this.label5, "label5", "Informe inicial:", 10, 82, 95, 15);
            texto(this.txtInformeInicial, "txtInformeInicial", "", 105, 79, 235, 23);
            texto(this.label6, "label6", "Informe final:", 350, 82, 85, 15);
            texto(this.txtInformeFinal, "txtInformeFinal", "", 435, 79, 245, 23);
            texto(this.label7, "label7", "Observação:", 10, 112, 80, 15);
            this.txtObservacao.Multiline = true;
            texto(this.txtObservacao, "txtObservacao", "", 90, 109, 590, 70);
            texto(this.btnNovo, "btnNovo", "Nova", 695, 20, 85, 30);
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            texto(this.btnGravar, "btnGravar", "Gravar", 695, 60, 85, 30);
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            texto(this.btnExcluir, "btnExcluir", "Excluir", 695, 100, 85, 30);
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // gboxViagens
            // 
            this.gboxViagens.Controls.AddRange(new Control[] { this.label8, this.cmbItinerario, this.label9, this.txtSaida, this.label10, this.txtBairro, this.label11, this.txtVolta, this.label12, this.txtAcerto, this.chkDesativada, this.label13, this.txtAviso, this.btnViagemNova, this.btnViagemGravar, this.btnViagemExcluir, this.dataGridView2 });
            this.gboxViagens.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            texto(this.gboxViagens, "gboxViagens", "Viagens.", 390, 260, 790, 400);
            texto(this.label8, "label8", "Itinerário:", 10, 25, 70, 15);
            this.cmbItinerario.DropDownStyle = ComboBoxStyle.DropDownList;
            texto(this.cmbItinerario, "cmbItinerario", "", 80, 22, 300, 23);
            texto(this.label9, "label9", "Saída:", 390, 25, 45, 15);
            texto(this.txtSaida, "txtSaida", "", 435, 22, 50, 23);
            texto(this.label10, "label10", "Bairro:", 490, 25, 45, 15);
            texto(this.txtBairro, "txtBairro", "", 535, 22, 50, 23);
            texto(this.label11, "label11", "Volta:", 590, 25, 40, 15);
            texto(this.txtVolta, "txtVolta", "", 630, 22, 50, 23);
            texto(this.label12, "label12", "Acerto:", 390, 55, 45, 15);
            texto(this.txtAcerto, "txtAcerto", "", 435, 52, 50, 23);
            texto(this.chkDesativada, "chkDesativada", "Desativada", 500, 53, 100, 20);
            texto(this.label13, "label13", "Aviso:", 10, 55, 70, 15);
            texto(this.txtAviso, "txtAviso", "", 80, 52, 300, 23);
            texto(this.btnViagemNova, "btnViagemNova", "Nova", 695, 15, 85, 28);
            this.btnViagemNova.Click += new EventHandler(this.btnViagemNova_Click);
            texto(this.btnViagemGravar, "btnViagemGravar", "Gravar", 695, 47, 85, 28);
            this.btnViagemGravar.Click += new EventHandler(this.btnViagemGravar_Click);
            texto(this.btnViagemExcluir, "btnViagemExcluir", "Excluir", 695, 79, 85, 28);
            this.btnViagemExcluir.Click += new EventHandler(this.btnViagemExcluir_Click);
            grade(this.dataGridView2);
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] { this.ColumnViagemId, this.ColumnItinerario, this.ColumnComplemento, this.ColumnSaida, this.ColumnBairro, this.ColumnVolta, this.ColumnAcerto, this.ColumnCarro, this.ColumnMotorista, this.ColumnDesativada });
            this.dataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            texto(this.dataGridView2, "dataGridView2", "", 10, 112, 770, 280);
            this.dataGridView2.CellEnter += new DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            // 
            // FrmEscalas
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1184, 664);
            this.Controls.Add(this.gboxViagens);
            this.Controls.Add(this.gboxEscala);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gboxFiltro);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmEscalas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Escalas de Viagens/Itinerários.";
            this.Load += new EventHandler(this.FrmEscalas_Load);
            this.gboxFiltro.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.gboxEscala.ResumeLayout(false);
            this.gboxEscala.PerformLayout();
            this.gboxViagens.ResumeLayout(false);
            this.gboxViagens.PerformLayout();
            ((ISupportInitialize)this.dataGridView2).EndInit();
            this.ResumeLayout(false);
        }
    }
}
