/*
 * Lets controllers follow the trips of one operating date: the date, company, type and schedule
 * filters build one where clause on public.acompanha that fills the grid and the totals line.
 * Entering a grid row loads that trip into viagem, which the departure, arrival, car-check and
 * substitution buttons change and write back before reloading the grid and reselecting the same
 * trip by id. A substitution first writes the new car and/or driver, then a Substituicao record
 * and the trip's kms. The constructor's company id decides whether the company filter is open, and
 * idEmpresaCombos keeps the substitution combos filled for the current trip's company.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// The controllers' board: the trips of one generated operating date, their departure and
    /// arrival marks, the car check and the substitution of car and/or driver with its reason.
    /// </summary>
    public class FrmAcompanhamento : Form
    {
        private Label label1;
        private DateTimePicker txtData;
        private Label label2;
        private ComboBox cmbEmpresa;
        private Label label3;
        private ComboBox cmbTipo;
        private Label label4;
        private ComboBox cmbEscala;
        private Button btnCarregar;
        private Button btnImprimir;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnId;
        private DataGridViewTextBoxColumn ColumnHoraSaida;
        private DataGridViewTextBoxColumn ColumnEscala;
        private DataGridViewTextBoxColumn ColumnItinerario;
        private DataGridViewTextBoxColumn ColumnComplemento;
        private DataGridViewTextBoxColumn ColumnLocalSaida;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnMotorista;
        private DataGridViewTextBoxColumn ColumnCarroConfere;
        private DataGridViewTextBoxColumn ColumnSaida;
        private DataGridViewTextBoxColumn ColumnChegada;
        private DataGridViewTextBoxColumn ColumnHoraChegada;
        private DataGridViewTextBoxColumn ColumnKms;
        private DataGridViewTextBoxColumn ColumnTipo;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private Label lblTotais;
        private GroupBox gboxViagem;
        private Label lblViagem;
        private Button btnSaida;
        private Button btnChegada;
        private Label label5;
        private TextBox txtCarroConfere;
        private Button btnConfere;
        private GroupBox gboxSubstituicao;
        private RadioButton rbtCarro;
        private RadioButton rbtMotorista;
        private RadioButton rbtCarroMotorista;
        private Label label6;
        private ComboBox cmbCarroNovo;
        private Label label7;
        private ComboBox cmbMotoristaNovo;
        private Label label8;
        private ComboBox cmbMotivo;
        private Label label9;
        private TextBox txtKms;
        private Label label10;
        private TextBox txtKmsSubstituicao;
        private Label label11;
        private TextBox txtObservacao;
        private Button btnSubstituir;

        /// <summary>0: every company, with the company filter open.</summary>
        private int idEmpresaForm = 0;
        /// <summary>The company whose cars and drivers fill the substitution combos.</summary>
        private int idEmpresaCombos = -1;
        /// <summary>
        /// The trip last entered in the grid; carregarViagens sets it to null, so the action
        /// buttons refuse to run until a row is entered again.
        /// </summary>
        private Acompanhamento viagem = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 0 opens every company; a positive id locks the form to that company's rows.
        /// </summary>
        public FrmAcompanhamento(int idEmpresa)
        {
            // Stored before InitializeComponent; it is read later by the Load handler, which fills
            // the combos.
            idEmpresaForm = idEmpresa;
            InitializeComponent();
        }

        private void FrmAcompanhamento_Load(object sender, EventArgs e)
        {
            // Companies are bound first because carregarEscalas and the filters read
            // cmbEmpresa.SelectedValue.
            carregarEmpresas();
            carregarTipos();
            SubstituicaoMotivo motivos = new SubstituicaoMotivo();
            cmbMotivo.DataSource = motivos.listar();
            cmbMotivo.ValueMember = "id";
            cmbMotivo.DisplayMember = "descricao";
            // -1 leaves no reason chosen, so btnSubstituir insists on one.
            cmbMotivo.SelectedIndex = -1;

            Escalas esc = new Escalas();
            // The starting date comes from Escalas.dataAtual rather than from the picker's
            // default.
            txtData.Value = esc.dataAtual();
            carregarEscalas();

            // The buttons are disabled here, and viagemSelecionada checks the same flag again
            // before any write.
            if (Perfil.somenteConsultar == true)
            {
                btnSaida.Enabled = false;
                btnChegada.Enabled = false;
                btnConfere.Enabled = false;
                btnSubstituir.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Today's trips show at once when the day was generated; otherwise Carregar says so.
            if (new Acompanhamento().verificarDia(Validacoes.dataBD(txtData.Text)))
            {
                carregarViagens();
            }
        }

        private void carregarEmpresas()
        {
            Empresas empresas = new Empresas();
            // A company login gets only its own row; staff get all companies, with "TODAS" id 0 on
            // top, whose value 0 means no company filter in the conditions below.
            List<Empresas> lista = empresas.listar(idEmpresaForm > 0 ? " where id=" + idEmpresaForm : "");
            if (idEmpresaForm == 0)
            {
                lista.Insert(0, new Empresas { id = 0, nome = "TODAS" });
            }
            cmbEmpresa.DataSource = lista;
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";
            // Only the staff view (idEmpresaForm 0) can change company.
            cmbEmpresa.Enabled = idEmpresaForm == 0;
        }

        private void carregarTipos()
        {
            Tipos tipos = new Tipos();
            List<Tipos> lista;
            if (idEmpresaForm > 0)
            {
                lista = tipos.listarAtivo(idEmpresaForm);
            }
            else if (Perfil.usuarioEmpresas == true)
            {
                lista = tipos.listarAtivo(Perfil.usuarioEmpresasTipo);
            }
            else
            {
                lista = tipos.listarTodosAtivos();
            }
            lista.Insert(0, new Tipos { id = 0, tipo = "TODOS" });
            cmbTipo.DataSource = lista;
            cmbTipo.ValueMember = "id";
            cmbTipo.DisplayMember = "tipo";
        }

        // The schedules of the date (and company), keeping the one chosen when it is still there.
        private void carregarEscalas()
        {
            // Read before Items.Clear, which drops the selection. Example: with "A12" chosen, a
            // reload keeps "A12" if the new date has it, otherwise it falls back to index 0,
            // "TODAS".
            string escolhida = cmbEscala.Text;
            int empresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            string condicao = " where data = '" + Validacoes.dataBD(txtData.Text) + "'" + (empresa > 0 ? " and id_empresa = " + empresa : "");

            Acompanhamento ac = new Acompanhamento();
            cmbEscala.Items.Clear();
            cmbEscala.Items.Add("TODAS");
            foreach (Acompanhamento item in ac.listarEscalas(" order by escala", condicao))
            {
                // Trimmed so that FindStringExact here and the trim(escala) filter in
                // condicaoViagens compare like values.
                cmbEscala.Items.Add(item.escala.Trim());
            }
            int indice = cmbEscala.FindStringExact(escolhida);
            cmbEscala.SelectedIndex = indice < 0 ? 0 : indice;
        }

        // The filters as a condition on public.acompanha (its columns need no alias in listarTable).
        private string condicaoViagens()
        {
            // 0 in either combo means "all". Example: company 2, type 0 and schedule "A12" give "
            // where data = '<date>' and id_empresa = 2 and trim(escala) = 'A12'".
            int empresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            int tipo = Convert.ToInt32(cmbTipo.SelectedValue);
            string condicao = " where data = '" + Validacoes.dataBD(txtData.Text) + "'";
            if (empresa > 0)
            {
                condicao += " and id_empresa = " + empresa;
            }
            if (tipo > 0)
            {
                condicao += " and id_tipo = " + tipo;
            }
            if (cmbEscala.SelectedIndex > 0)
            {
                // Index 0 is "TODAS"; a single quote is doubled so a schedule name that contains
                // one stays inside the literal.
                condicao += " and trim(escala) = '" + cmbEscala.Text.Replace("'", "''") + "'";
            }
            return condicao;
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            carregarViagens();
        }

        private void carregarViagens()
        {
            string data = Validacoes.dataBD(txtData.Text);
            Acompanhamento ac = new Acompanhamento();

            // The grid, the trip and the labels are cleared before the day check, so a date that
            // was not generated leaves an empty board with no trip for the buttons to write to.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            viagem = null;
            lblViagem.Text = "";
            lblTotais.Text = "";

            if (!ac.verificarDia(data))
            {
                MessageBox.Show("Dia Operacional (" + txtData.Text + ") não foi gerado, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Schedules are refreshed before the condition is built because condicaoViagens reads
            // cmbEscala; a schedule absent on the new date drops back to "TODAS".
            carregarEscalas();
            string condicao = condicaoViagens();
            // The grid, totalRegistros and KmsSomados all use the same condition, so the totals
            // match the rows shown.
            dataGridView1.DataSource = ac.listarTable(" order by a.hora_saida, a.escala", condicao);

            int empresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            lblTotais.Text = "Viagens: " + ac.totalRegistros(condicao) + " - Kms: " + Validacoes.txtDouble(ac.KmsSomados(condicao), 2);
            // Start and end hours are shown only when one company is chosen, since they need a
            // company id.
            if (empresa > 0)
            {
                lblTotais.Text += " - Início: " + ac.HoraInicial(empresa, data) + " - Final: " + ac.HoraFinal(empresa, data);
            }
        }

        // Reloads the grid and goes back to the trip that was being worked on.
        private void recarregar(int id)
        {
            // Reloading clears viagem; setting CurrentCell fires CellEnter, which loads the trip
            // again from the database. Cell 1 is used because column 0 (id) is hidden, and a
            // hidden cell can't be made current.
            carregarViagens();
            foreach (DataGridViewRow linha in dataGridView1.Rows)
            {
                if (Convert.ToInt32(linha.Cells[0].Value) == id)
                {
                    dataGridView1.CurrentCell = linha.Cells[1];
                    break;
                }
            }
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cells[0] is the hidden id column, per the column order set in InitializeComponent.
            int id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            // CellEnter fires on every cell move inside a row; skipping the same id keeps the kms
            // and check text the user typed from being overwritten.
            if (viagem != null && viagem.id == id)
            {
                return;
            }
            Acompanhamento ac = new Acompanhamento();
            viagem = ac.carregar(id);

            lblViagem.Text = "Escala: " + viagem.escala.Trim() + " - " + viagem.itinerario.Trim() + " " + viagem.complemento.Trim() + " - Saída: " + viagem.hora_saida + " - Carro: " + viagem.carro.Trim() + " - Motorista: " + viagem.motorista.Trim();
            txtCarroConfere.Text = viagem.carro_confere.Trim();
            txtKms.Text = Validacoes.txtDouble(viagem.kms, 2);
            txtKmsSubstituicao.Text = Validacoes.txtDouble(viagem.substituicao_kms, 2);

            // idEmpresaCombos starts at -1, so the first trip always fills the combos; after that
            // they are refilled only when the trip's company changes.
            if (idEmpresaCombos != viagem.id_empresa)
            {
                idEmpresaCombos = viagem.id_empresa;
                Carro carros = new Carro();
                // No ValueMember is set here: the new car is read from cmbCarroNovo.Text in
                // btnSubstituir.
                cmbCarroNovo.DataSource = carros.listarGrid(idEmpresaCombos, " order by carro", " and inativo<>1");
                cmbCarroNovo.DisplayMember = "carro";
                Funcionarios funcionarios = new Funcionarios();
                cmbMotoristaNovo.DataSource = funcionarios.listar(" where a.empresa = " + idEmpresaCombos + " and a.inativo <> 1 and b.trafego = 1", " order by a.nome_escala");
                cmbMotoristaNovo.ValueMember = "id";
                cmbMotoristaNovo.DisplayMember = "nomeEscala";
            }
            // FindStringExact gives -1 when the trip's car or driver is not in the list (for
            // example an inactive one), leaving the combo with nothing selected.
            cmbCarroNovo.SelectedIndex = cmbCarroNovo.FindStringExact(viagem.carro.Trim());
            cmbMotoristaNovo.SelectedIndex = cmbMotoristaNovo.FindStringExact(viagem.motorista.Trim());
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null || e.Value == DBNull.Value)
            {
                return;
            }
            if (e.ColumnIndex == ColumnSaida.Index || e.ColumnIndex == ColumnChegada.Index)
            {
                // 1 shows "SIM", any other value shows blank. A mark colours the whole row and an
                // unmarked value never resets the colour, so a row keeps its colour until the grid
                // is reloaded.
                bool marcado = Convert.ToInt32(e.Value) == 1;
                e.Value = marcado ? "SIM" : "";
                e.FormattingApplied = true;
                if (marcado)
                {
                    dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.ColumnIndex == ColumnChegada.Index ? Color.Silver : Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Shared gate for the four write buttons: the license flag first, then a loaded trip with
        /// a non-zero id.
        /// </summary>
        private bool viagemSelecionada()
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (viagem == null || viagem.id == 0)
            {
                MessageBox.Show("Necessário selecionar VIAGEM, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        private void btnSaida_Click(object sender, EventArgs e)
        {
            if (!viagemSelecionada())
            {
                return;
            }
            // A toggle: 0 becomes 1 and 1 becomes 0, so a second click on the same trip clears the
            // departure mark.
            viagem.click_saida_terminal = viagem.click_saida_terminal == 1 ? 0 : 1;
            Acompanhamento ac = new Acompanhamento();
            ac.atualizar_viagem(viagem);
            recarregar(viagem.id);
        }

        private void btnChegada_Click(object sender, EventArgs e)
        {
            if (!viagemSelecionada())
            {
                return;
            }
            viagem.click_chegada_terminal = viagem.click_chegada_terminal == 1 ? 0 : 1;
            // Marking arrival stamps the hour from Sistema into hora_saida_terminal (the grid's
            // "Hora" column); unmarking clears it.
            viagem.hora_saida_terminal = viagem.click_chegada_terminal == 1 ? new Sistema().carregar().hora : "";
            Acompanhamento ac = new Acompanhamento();
            ac.atualizar_chegada(viagem);
            recarregar(viagem.id);
        }

        private void btnConfere_Click(object sender, EventArgs e)
        {
            if (!viagemSelecionada())
            {
                return;
            }
            // The trimmed box text is stored as it is, so an empty box writes an empty check.
            viagem.carro_confere = txtCarroConfere.Text.Trim();
            Acompanhamento ac = new Acompanhamento();
            ac.atualizar_carroConfere(viagem);
            recarregar(viagem.id);
        }

        private void btnSubstituir_Click(object sender, EventArgs e)
        {
            if (!viagemSelecionada())
            {
                return;
            }
            // The three radios share one group box, so at most one is checked.
            if (!rbtCarro.Checked && !rbtMotorista.Checked && !rbtCarroMotorista.Checked)
            {
                MessageBox.Show("Necessário selecionar OPÇÕES DE SUBSTITUIÇÃO = (CARRO), (MOTORISTA) ou (CARRO E MOTORISTA).", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // A car is required unless the substitution is driver-only; the next check requires a
            // driver unless it is car-only.
            if (!rbtMotorista.Checked && cmbCarroNovo.SelectedIndex < 0)
            {
                MessageBox.Show("Necessário selecionar CARRO, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!rbtCarro.Checked && cmbMotoristaNovo.SelectedIndex < 0)
            {
                MessageBox.Show("Necessário selecionar MOTORISTA, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (cmbMotivo.SelectedIndex < 0)
            {
                MessageBox.Show("Necessário selecionar MOTIVO da substituição, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // novo carries only the id and the new car and driver; the side that does not change
            // is copied from viagem. Example: for driver-only, carro stays viagem.carro, so the
            // confirmation shows "CARRO: X > X".
            Acompanhamento novo = new Acompanhamento();
            novo.id = viagem.id;
            novo.carro = rbtMotorista.Checked ? viagem.carro : cmbCarroNovo.Text;
            novo.id_motorista = rbtCarro.Checked ? viagem.id_motorista : Convert.ToInt32(cmbMotoristaNovo.SelectedValue);
            novo.motorista = rbtCarro.Checked ? viagem.motorista : cmbMotoristaNovo.Text;

            // Button2 (No) is the default, so pressing Enter cancels.
            if (DialogResult.Yes != MessageBox.Show("Confirma substituição na viagem " + viagem.hora_saida + " (Escala " + viagem.escala.Trim() + ")?" + Environment.NewLine +
                "CARRO: " + viagem.carro.Trim() + " > " + novo.carro.Trim() + Environment.NewLine + "MOTORISTA: " + viagem.motorista.Trim() + " > " + novo.motorista.Trim(),
                "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            bool gravado;
            if (rbtCarro.Checked)
            {
                gravado = novo.atualizar_carro(novo);
            }
            else if (rbtMotorista.Checked)
            {
                gravado = novo.atualizarMotorista(novo);
            }
            else
            {
                gravado = novo.atualizar_motorista_carro(novo);
            }

            // The log row and the kms are written only after the trip update succeeds, and &&
            // skips the kms update when the log insert fails; a failure after the trip update
            // still ends in the error message.
            if (gravado)
            {
                Substituicao substituicao = new Substituicao();
                substituicao.data = viagem.data;
                substituicao.hora = new Sistema().carregar().hora;
                // The current values come from viagem, which still holds the trip as it was before
                // the update.
                substituicao.carroAtual = viagem.carro;
                substituicao.carronovo = novo.carro;
                substituicao.id_motivo = Convert.ToInt32(cmbMotivo.SelectedValue);
                substituicao.id_empresa = viagem.id_empresa;
                substituicao.motoristaAtual = viagem.motorista;
                substituicao.motoristaNovo = novo.motorista;
                substituicao.observacao = txtObservacao.Text;
                gravado = substituicao.incluir(substituicao)
                    && novo.atualizarSubstituicaoKms(viagem.id, Validacoes.valorDouble(txtKms.Text), Validacoes.valorDouble(txtKmsSubstituicao.Text));
            }

            if (gravado)
            {
                MessageBox.Show("OK! Substituição gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Only the radios and the note are cleared; the car, driver, reason and kms
                // selections stay.
                rbtCarro.Checked = false;
                rbtMotorista.Checked = false;
                rbtCarroMotorista.Checked = false;
                txtObservacao.Text = "";
                // The id is copied before viagem is cleared, because recarregar needs it to find
                // the row again.
                int id = viagem.id;
                viagem = null;
                recarregar(id);
            }
            else
            {
                MessageBox.Show("ERRO! Substituição não gravada, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The print lists public.movimento, which has no company column: a company is reached
            // through its types.
            int empresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            // A chosen type takes precedence over the company. Example: type 0 and company 3 give
            // " and id_tipo in (select id from public.tipos where empresa = 3)".
            int tipo = Convert.ToInt32(cmbTipo.SelectedValue);
            string condicao = " where data = '" + Validacoes.dataBD(txtData.Text) + "'";
            if (tipo > 0)
            {
                condicao += " and id_tipo = " + tipo;
            }
            else if (empresa > 0)
            {
                condicao += " and id_tipo in (select id from public.tipos where empresa = " + empresa + ")";
            }
            if (cmbEscala.SelectedIndex > 0)
            {
                condicao += " and trim(escala) = '" + cmbEscala.Text.Replace("'", "''") + "'";
            }
            string cabecalho = "Tipo: " + cmbTipo.Text + " - Empresa: " + cmbEmpresa.Text + " - Data: " + txtData.Text;

            // The ordering text " e.hora_inicial" and the type id go to the print form separately
            // from the condition.
            FrmEscalasImpressao imprimir = new FrmEscalasImpressao(tipo, " e.hora_inicial", condicao, cabecalho, txtData.Text);
            imprimir.ShowDialog();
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
        /// Builds a read-only bound column; with AutoGenerateColumns off, DataPropertyName must
        /// match a column name in the table that listarTable returns, or the column stays empty.
        /// </summary>
        private DataGridViewTextBoxColumn coluna(string nome, string propriedade, string titulo, int largura)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = nome;
            c.DataPropertyName = propriedade;
            c.HeaderText = titulo;
            c.Width = largura;
            c.ReadOnly = true;
            return c;
        }

        /// <summary>
        /// The order in Columns.AddRange sets the cell indexes: ColumnId comes first, at index 0,
        /// which CellEnter and recarregar read.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            txtData = new DateTimePicker();
            label2 = new Label();
            cmbEmpresa = new ComboBox();
            label3 = new Label();
            cmbTipo = new ComboBox();
            label4 = new Label();
            cmbEscala = new ComboBox();
            btnCarregar = new Button();
            btnImprimir = new Button();
            dataGridView1 = new DataGridView();
            ColumnId = coluna("ColumnId", "id", "Id", 40);
            ColumnHoraSaida = coluna("ColumnHoraSaida", "hora_saida", "Saída", 55);
            ColumnEscala = coluna("ColumnEscala", "escala", "Escala", 60);
            ColumnItinerario = coluna("ColumnItinerario", "itinerario", "Itinerário", 170);
            ColumnComplemento = coluna("ColumnComplemento", "complemento", "Complemento", 110);
            ColumnLocalSaida = coluna("ColumnLocalSaida", "local_saida", "Local Saída", 110);
            ColumnCarro = coluna("ColumnCarro", "carro", "Carro", 60);
            ColumnMotorista = coluna("ColumnMotorista", "motorista", "Motorista", 130);
            ColumnCarroConfere = coluna("ColumnCarroConfere", "carro_confere", "Confere", 60);
            ColumnSaida = coluna("ColumnSaida", "click_saida_terminal", "Saiu", 45);
            ColumnChegada = coluna("ColumnChegada", "click_chegada_terminal", "Chegou", 50);
            ColumnHoraChegada = coluna("ColumnHoraChegada", "hora_saida_terminal", "Hora", 50);
            ColumnKms = coluna("ColumnKms", "kms", "Kms", 60);
            ColumnTipo = coluna("ColumnTipo", "tipodescricao", "Tipo", 110);
            ColumnEmpresa = coluna("ColumnEmpresa", "empresadescricao", "Empresa", 110);
            lblTotais = new Label();
            gboxViagem = new GroupBox();
            lblViagem = new Label();
            btnSaida = new Button();
            btnChegada = new Button();
            label5 = new Label();
            txtCarroConfere = new TextBox();
            btnConfere = new Button();
            gboxSubstituicao = new GroupBox();
            rbtCarro = new RadioButton();
            rbtMotorista = new RadioButton();
            rbtCarroMotorista = new RadioButton();
            label6 = new Label();
            cmbCarroNovo = new ComboBox();
            label7 = new Label();
            cmbMotoristaNovo = new ComboBox();
            label8 = new Label();
            cmbMotivo = new ComboBox();
            label9 = new Label();
            txtKms = new TextBox();
            label10 = new Label();
            txtKmsSubstituicao = new TextBox();
            label11 = new Label();
            txtObservacao = new TextBox();
            btnSubstituir = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            gboxViagem.SuspendLayout();
            gboxSubstituicao.SuspendLayout();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(12, 18);
            label1.Text = "Data Operacional:";
            txtData.Format = DateTimePickerFormat.Short;
            txtData.Location = new Point(125, 14);
            txtData.Name = "txtData";
            txtData.Size = new Size(105, 21);
            label2.AutoSize = true;
            label2.Location = new Point(245, 18);
            label2.Text = "Empresa:";
            cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpresa.Location = new Point(305, 14);
            cmbEmpresa.Name = "cmbEmpresa";
            cmbEmpresa.Size = new Size(170, 23);
            label3.AutoSize = true;
            label3.Location = new Point(490, 18);
            label3.Text = "Tipo:";
            cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipo.Location = new Point(527, 14);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new Size(190, 23);
            label4.AutoSize = true;
            label4.Location = new Point(732, 18);
            label4.Text = "Escala:";
            cmbEscala.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEscala.Location = new Point(782, 14);
            cmbEscala.Name = "cmbEscala";
            cmbEscala.Size = new Size(100, 23);
            btnCarregar.Location = new Point(900, 11);
            btnCarregar.Name = "btnCarregar";
            btnCarregar.Size = new Size(130, 28);
            btnCarregar.Text = "Carregar Viagens";
            btnCarregar.Click += new EventHandler(btnCarregar_Click);
            btnImprimir.Location = new Point(1040, 11);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new Size(100, 28);
            btnImprimir.Text = "Imprimir";
            btnImprimir.Click += new EventHandler(btnImprimir_Click);

            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { ColumnId, ColumnHoraSaida, ColumnEscala, ColumnItinerario, ColumnComplemento, ColumnLocalSaida, ColumnCarro, ColumnMotorista, ColumnCarroConfere, ColumnSaida, ColumnChegada, ColumnHoraChegada, ColumnKms, ColumnTipo, ColumnEmpresa });
            ColumnId.Visible = false;
            dataGridView1.Location = new Point(12, 48);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(1160, 420);
            dataGridView1.CellEnter += new DataGridViewCellEventHandler(dataGridView1_CellEnter);
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            lblTotais.Location = new Point(12, 474);
            lblTotais.Name = "lblTotais";
            lblTotais.Size = new Size(1160, 20);

            gboxViagem.Controls.Add(lblViagem);
            gboxViagem.Controls.Add(btnSaida);
            gboxViagem.Controls.Add(btnChegada);
            gboxViagem.Controls.Add(label5);
            gboxViagem.Controls.Add(txtCarroConfere);
            gboxViagem.Controls.Add(btnConfere);
            gboxViagem.Location = new Point(12, 498);
            gboxViagem.Size = new Size(1160, 85);
            gboxViagem.Text = "Viagem selecionada.";
            lblViagem.Location = new Point(10, 20);
            lblViagem.Name = "lblViagem";
            lblViagem.Size = new Size(1140, 20);
            lblViagem.Font = new Font("Arial", 9F, FontStyle.Bold);
            btnSaida.Location = new Point(10, 46);
            btnSaida.Name = "btnSaida";
            btnSaida.Size = new Size(150, 28);
            btnSaida.Text = "Saída do Terminal";
            btnSaida.Click += new EventHandler(btnSaida_Click);
            btnChegada.Location = new Point(170, 46);
            btnChegada.Name = "btnChegada";
            btnChegada.Size = new Size(150, 28);
            btnChegada.Text = "Chegada no Terminal";
            btnChegada.Click += new EventHandler(btnChegada_Click);
            label5.AutoSize = true;
            label5.Location = new Point(360, 53);
            label5.Text = "Carro confere:";
            txtCarroConfere.Location = new Point(450, 49);
            txtCarroConfere.MaxLength = 20;
            txtCarroConfere.Name = "txtCarroConfere";
            txtCarroConfere.Size = new Size(80, 21);
            btnConfere.Location = new Point(540, 46);
            btnConfere.Name = "btnConfere";
            btnConfere.Size = new Size(130, 28);
            btnConfere.Text = "Gravar Confere";
            btnConfere.Click += new EventHandler(btnConfere_Click);

            gboxSubstituicao.Controls.Add(rbtCarro);
            gboxSubstituicao.Controls.Add(rbtMotorista);
            gboxSubstituicao.Controls.Add(rbtCarroMotorista);
            gboxSubstituicao.Controls.Add(label6);
            gboxSubstituicao.Controls.Add(cmbCarroNovo);
            gboxSubstituicao.Controls.Add(label7);
            gboxSubstituicao.Controls.Add(cmbMotoristaNovo);
            gboxSubstituicao.Controls.Add(label8);
            gboxSubstituicao.Controls.Add(cmbMotivo);
            gboxSubstituicao.Controls.Add(label9);
            gboxSubstituicao.Controls.Add(txtKms);
            gboxSubstituicao.Controls.Add(label10);
            gboxSubstituicao.Controls.Add(txtKmsSubstituicao);
            gboxSubstituicao.Controls.Add(label11);
            gboxSubstituicao.Controls.Add(txtObservacao);
            gboxSubstituicao.Controls.Add(btnSubstituir);
            gboxSubstituicao.Location = new Point(12, 590);
            gboxSubstituicao.Size = new Size(1160, 110);
            gboxSubstituicao.Text = "Substituição.";
            rbtCarro.Location = new Point(10, 22);
            rbtCarro.Size = new Size(65, 20);
            rbtCarro.Name = "rbtCarro";
            rbtCarro.Text = "Carro";
            rbtMotorista.Location = new Point(80, 22);
            rbtMotorista.Size = new Size(85, 20);
            rbtMotorista.Name = "rbtMotorista";
            rbtMotorista.Text = "Motorista";
            rbtCarroMotorista.Location = new Point(170, 22);
            rbtCarroMotorista.Size = new Size(130, 20);
            rbtCarroMotorista.Name = "rbtCarroMotorista";
            rbtCarroMotorista.Text = "Carro e Motorista";
            label6.AutoSize = true;
            label6.Location = new Point(310, 25);
            label6.Text = "Carro:";
            cmbCarroNovo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCarroNovo.Location = new Point(355, 21);
            cmbCarroNovo.Name = "cmbCarroNovo";
            cmbCarroNovo.Size = new Size(90, 23);
            label7.AutoSize = true;
            label7.Location = new Point(460, 25);
            label7.Text = "Motorista:";
            cmbMotoristaNovo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMotoristaNovo.Location = new Point(530, 21);
            cmbMotoristaNovo.Name = "cmbMotoristaNovo";
            cmbMotoristaNovo.Size = new Size(200, 23);
            label8.AutoSize = true;
            label8.Location = new Point(745, 25);
            label8.Text = "Motivo:";
            cmbMotivo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMotivo.Location = new Point(800, 21);
            cmbMotivo.Name = "cmbMotivo";
            cmbMotivo.Size = new Size(250, 23);
            label9.AutoSize = true;
            label9.Location = new Point(10, 62);
            label9.Text = "Kms Viagem:";
            txtKms.Location = new Point(95, 58);
            txtKms.Name = "txtKms";
            txtKms.Size = new Size(70, 21);
            label10.AutoSize = true;
            label10.Location = new Point(180, 62);
            label10.Text = "Kms Substituição:";
            txtKmsSubstituicao.Location = new Point(290, 58);
            txtKmsSubstituicao.Name = "txtKmsSubstituicao";
            txtKmsSubstituicao.Size = new Size(70, 21);
            label11.AutoSize = true;
            label11.Location = new Point(375, 62);
            label11.Text = "Observação:";
            txtObservacao.Location = new Point(460, 58);
            txtObservacao.Name = "txtObservacao";
            txtObservacao.Size = new Size(530, 21);
            btnSubstituir.Location = new Point(1000, 55);
            btnSubstituir.Name = "btnSubstituir";
            btnSubstituir.Size = new Size(150, 28);
            btnSubstituir.Text = "Gravar Substituição";
            btnSubstituir.Click += new EventHandler(btnSubstituir_Click);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(1184, 712);
            Controls.Add(label1);
            Controls.Add(txtData);
            Controls.Add(label2);
            Controls.Add(cmbEmpresa);
            Controls.Add(label3);
            Controls.Add(cmbTipo);
            Controls.Add(label4);
            Controls.Add(cmbEscala);
            Controls.Add(btnCarregar);
            Controls.Add(btnImprimir);
            Controls.Add(dataGridView1);
            Controls.Add(lblTotais);
            Controls.Add(gboxViagem);
            Controls.Add(gboxSubstituicao);
            Font = new Font("Arial", 9F);
            ForeColor = Color.FromArgb(0, 64, 128);
            MaximizeBox = false;
            Name = "FrmAcompanhamento";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Acompanhamento Diário de Viagens.";
            Load += new EventHandler(FrmAcompanhamento_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            gboxViagem.ResumeLayout(false);
            gboxSubstituicao.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
