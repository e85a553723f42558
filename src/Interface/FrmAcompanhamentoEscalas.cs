/*
 * Form for replacing the car and driver on one date's schedules. It lists a company's schedules
 * for that date in the left grid. Entering a row loads that schedule's trips into the right grid
 * and fills the car and driver combos. The user ticks trips, picks car, driver or both, and the
 * save handler writes them to each ticked trip through Acompanhamento. idEscalaRelaciona is set
 * when a schedule row is entered and reused to reload the trips after saving. On Load, the company
 * combo and the date picker must be filled before carregarEscalas runs, because it reads both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;
using System.Globalization;

namespace Trafego.Interface
{
	/// <summary>
	/// Both grids are read by column index, not by name, so the designer column order below is part
	/// of the logic.
	/// </summary>
	public class FrmAcompanhamentoEscalas : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gboxCarregarEscalas;
		private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ComboBox comboEmpresas;
        private System.Windows.Forms.DateTimePicker txtDataGrid2;
        private System.Windows.Forms.Button btnCarregarEscalasRelacao;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnRelacionaLocEscala;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRelacionaEscalaLocalizar;
		private System.Windows.Forms.GroupBox gboxAtualizarEscala;
        private System.Windows.Forms.TextBox txtRelacionaEscalaId;
        private System.Windows.Forms.DataGridView dataGridView3;
		private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtRelacionaIdTipo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtGravarCarroMotorista;
        private System.Windows.Forms.RadioButton rbtGravarMotorista;
        private System.Windows.Forms.RadioButton rbtGravarCarro;
		private System.Windows.Forms.ComboBox comboMotoristasRelacaoNovo;
		private System.Windows.Forms.TextBox txtRelacionaEscala;
		private System.Windows.Forms.Button btnRelacionaSalvar;
        private System.Windows.Forms.ComboBox comboCarroRelacao;
		private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDataRelaciona;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkRelacionaMarcar;
		private System.Windows.Forms.Label lblrelacionaEscala;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Label lblDiaSemana;
        private Label lblDiaSemana2;
        /// <summary>
        /// Left grid columns in order: 0 id_escala (hidden), 1 data, 2 escala, 3 tipo, 4 empresa, 5
        /// id_empresa (hidden), 6 id_tipo (hidden); CellEnter reads cells 0 and 2, and the search
        /// reads cell 2.
        /// </summary>
        private DataGridViewTextBoxColumn ColumnGrid2_Id;
        private DataGridViewTextBoxColumn ColumnGrid2_Dia;
        private DataGridViewTextBoxColumn ColumnGrid2_Escala;
        private DataGridViewTextBoxColumn ColumnTipo;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private DataGridViewTextBoxColumn Column_id_empresa;
        private DataGridViewTextBoxColumn ColumnIdTipo2;
        /// <summary>
        /// Right grid columns in order: 0 acompanhamento id (hidden), 1 id_escalas_viagens
        /// (hidden), 2 itinerario, 3 hora_saida, 4 carro, 5 motorista, 6 Gravar; carregarViagens
        /// reads cells 4 and 5, and the save reads cells 0, 1 and 6.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column_id_escala_viagem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn ColumnHora_Saida;
        private DataGridViewTextBoxColumn ColumnCarroViagem;
        private DataGridViewTextBoxColumn ColumnMotoristaViagem;
        /// <summary>
        /// Gravar has no DataPropertyName, so its values exist only in the grid and are lost
        /// whenever the trips are reloaded.
        /// </summary>
        private DataGridViewCheckBoxColumn ColumnViagemGravar;
        private Panel panel4;
        private Button btnRelacionaImprimirEscala;
        private Button btnRelacionaMotorista;
        private Button btnRelacionaCarros;

        /// <summary>
        /// Zero means no company was given and every company is listed; a positive value restricts
        /// the company combo and is passed to the car and driver registration forms.
        /// </summary>
        private int idEmpresaForm = 0;
        /// <summary>
        /// Holds the date already converted by Validacoes.dataBD; Load parses it with
        /// DateTime.Parse, so it must be a string the current culture can parse, or Load throws.
        /// </summary>
        private String dataForm = "";
        /// <summary>
        /// Set when a schedule row is entered; after a successful save it tells carregarViagens
        /// which schedule to reload.
        /// </summary>
        private int idEscalaRelaciona = 0;
        /// <summary>
        /// First taken from the loaded schedule record, then overwritten from the driver combo's
        /// SelectedValue on every save.
        /// </summary>
        private int idMotorista = 0;
        private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// The date is only stored here; nothing is shown or queried until the Load event.
		/// </summary>
		public FrmAcompanhamentoEscalas(int id_empresa, String data)
		{
            // Identificacao da empresa atraves da tela que foi selecionado
            idEmpresaForm = id_empresa;
            dataForm = data;
            dataForm = Validacoes.dataBD(dataForm);
            InitializeComponent();
		}
		
		/// <summary>
		/// Fills both weekday labels, sizes the window, fills the company combo, sets the date
		/// picker and then loads the schedules; carregarEscalas needs both a selected company and
		/// the picker date, so those two steps must come first.
		/// </summary>
		void FrmAcompanhamentoEscalas_Load(object sender, System.EventArgs e)
		{
            DateTime dateValue;
            dateValue = DateTime.Parse(dataForm);
            // For example, a Monday gives "(SEGUNDA-FEIRA)", because the pt-BR culture is fixed
            // regardless of the machine's culture.
            lblDiaSemana.Text = "(" + dateValue.ToString("dddd", new CultureInfo("pt-BR")).ToUpper() + ")";
            lblDiaSemana2.Text = "(" + dateValue.ToString("dddd", new CultureInfo("pt-BR")).ToUpper() + ")";

            // Ajuste da tela
            ajustarTela();
            //carregar empresas
            carregarEmpresas();
            //carregar data)
            txtDataGrid2.Value = dateValue;
            //carregar grid2
            carregarEscalas();
		}

        // Ajustar tela
        private void ajustarTela()
        {
            // posicao do form
            int larguraForm = Screen.PrimaryScreen.Bounds.Width;
            int alturaForm = Screen.PrimaryScreen.Bounds.Height;
            // The height follows the primary screen, for example 900 px on a 1080 px screen; the
            // form is centred and then moved so its top sits at y = 50.
            this.Height = alturaForm - 180;
            CenterToScreen();
            this.Location = new Point(this.Location.X, 50);
        }

        // Carregar Empresas
        private void carregarEmpresas()
        {
            // condicao
            String condicao = "";

            // Se na tela que chamou o form tem uma empresa selecionada
            if (idEmpresaForm > 0)
            {
                // For example, company 3 gives " where id=3"; with no company the condition stays
                // empty and Empresas.listar is called without a filter.
                condicao = " where id=" + idEmpresaForm.ToString();
            }

            Empresas empresa = new Empresas();
            // carregarEscalas later parses SelectedValue as an int, so the "id" member must be
            // numeric.
            comboEmpresas.DataSource = empresa.listar(condicao);
            comboEmpresas.ValueMember = "id";
            comboEmpresas.DisplayMember = "nome";
        }

        // Carregar Escalas
        void btnCarregarEscalasRelacao_Click(object sender, System.EventArgs e)
        {
            // Carrega grid com escalas
            carregarEscalas();
        }

        // Carregar grid com as escalas
        private void carregarEscalas()
        {
            // id empresa
            int widEmpresa = int.Parse(comboEmpresas.SelectedValue.ToString());

            // Carrega grid com escalas
            carregarGrid2(Validacoes.dataBD(txtDataGrid2.Text), widEmpresa);

            // Carregar combo carros
            carregarCarrosRelacao(widEmpresa);

            // Combo Motoristas
            carregarMotoristasRelacao(widEmpresa);
        }

        // Carregar combo carros
        private void carregarCarrosRelacao(int id_empresa)
        {
            // Cria instancia
            Carro carros = new Carro();

            // Definir filtro
            String condicao = " order by carro";
            // The sort and the inactive filter are passed as two separate fragments; listarGrid
            // receives the company id on its own.
            String condicao2 = " and inativo<>1";

            // DataSource is cleared first because a bound ComboBox does not allow its Items to be
            // changed.
            comboCarroRelacao.DataSource = null;
            comboCarroRelacao.Items.Clear();
            comboCarroRelacao.DataSource = carros.listarGrid(id_empresa, condicao, condicao2);
            // No ValueMember is set, so a car is known only by its text, and that text is what the
            // save writes.
            comboCarroRelacao.DisplayMember = "carro";
        }

        // Carregar combo motoristas
        private void carregarMotoristasRelacao(int id_empresa)
        {
            List<Funcionarios> list = new List<Funcionarios>();
            Funcionarios funcnov = new Funcionarios();
            // Lists only active drivers of this company whose joined record has trafego = 1; the
            // company id is concatenated into the SQL text.
            String condicao = " where a.empresa = " + id_empresa + " and a.inativo <> 1 and b.trafego = 1";
            String condicao2 = " order by a.nome_escala";

            comboMotoristasRelacaoNovo.DataSource = null;
            comboMotoristasRelacaoNovo.Items.Clear();
            comboMotoristasRelacaoNovo.DataSource = funcnov.listar(condicao, condicao2);
            // The save reads the driver id from "id"; the nomeEscala text is what the save writes
            // into the trip's motorista field and what carregarViagens matches against the grid.
            comboMotoristasRelacaoNovo.ValueMember = "id";
            comboMotoristasRelacaoNovo.DisplayMember = "nomeEscala";
            comboMotoristasRelacaoNovo.Refresh();
        }

        // Carrega Grid
        private void carregarGrid2(String dataGrid2, int widEmpresa)
        {
            // Atribuir a data para o txtbox rotina de atualizacao
            txtDataRelaciona.Text = txtDataGrid2.Text;

            // HABILITAR GRID
            dataGridView2.Enabled = true;

            // LIMPAR GRIG ANTES DE TRABALHAR COM ELE
            dataGridView2.DataSource = null;
            // Clears any previous binding and rows before the left grid is rebound; the same
            // clearing is repeated before the bind below.
            dataGridView2.Rows.Clear();

            // Condicao
            String condicao = " where a.data = '" + Validacoes.dataBD(dataGrid2) + "' and a.id_empresa=" + widEmpresa;

            // nome do grid
            dataGridView2.AutoGenerateColumns = false;

            // HABILITAR GRID
            dataGridView2.Enabled = true;

            // LIMPAR GRIG ANTES DE TRABALHAR COM ELE
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();

            Acompanhamento escalas = new Acompanhamento();
            // With AutoGenerateColumns off, only the designer columns appear, and each one is
            // filled through its DataPropertyName.
            dataGridView2.DataSource = escalas.listarEscalasTable(condicao);
        }

        // Localizar escala
        void btnRelacionaLocEscala_Click(object sender, System.EventArgs e)
        {
            // Variaveis
            String strDescricao2 = "";
            // The search box is forced to upper case and holds at most 5 characters; the match is
            // exact after trimming both sides, so "A12" finds a cell holding " A12 ".
            String strDescricao = txtRelacionaEscalaLocalizar.Text.Trim();
            String valorCampo = "";
            Int32 registroLocalizar = -1;
            bool localizado = false;

            // Iteracao das linhas do grid
            foreach (DataGridViewRow linha in dataGridView2.Rows)
            {
                // Valor que sera comparado
                valorCampo = linha.Cells[2].Value.ToString().Trim();

                // Se os valores coincidirem
                if (linha.Cells[2].Value.ToString().Trim().Equals(strDescricao))
                {
                    registroLocalizar = linha.Index;
                    // Changing CurrentCell raises CellEnter, which loads this schedule and its
                    // trips; break keeps the first match.
                    dataGridView2.CurrentCell = dataGridView2.Rows[registroLocalizar].Cells[2];
                    this.Refresh();
                    localizado = true;
                    break;
                }
            }
            this.Refresh();

            // Se nao localizou a escala
            if (!localizado)
            {
                // strDescricao2 is never filled, so the message reads like "(A12 - )".
                MessageBox.Show("ERRO, Escala (" + strDescricao + " - " + strDescricao2 + ") não localizada...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // After a hit, focus moves to the car combo, the next field the user normally
                // changes.
                comboCarroRelacao.Focus();
            }
        }

        // Mudanca de registro do grid2
        void dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Identificar o registro selecionado, ira identificar qual o codigo da escala selecionada
            idEscalaRelaciona = Convert.ToInt32(dataGridView2.Rows[e.RowIndex].Cells[0].Value);

            // Carrega os dados da escala
            Escalas esc = new Escalas();
            // The record fills the hidden id and tipo textboxes and the escala textbox, which the
            // print handler reads back.
            esc = esc.carregar(idEscalaRelaciona);

            // colocar dados nas caixas de texto
            txtRelacionaEscalaId.Text = idEscalaRelaciona.ToString();
            txtRelacionaEscala.Text = esc.escala;
            txtRelacionaIdTipo.Text = esc.id_tipo.ToString();

            try
            {
                // With a DropDownList, text that matches no item leaves the selection empty; the
                // catch only clears the text if the assignment throws.
                comboCarroRelacao.Text = esc.carro;
            }
            catch
            {
                comboCarroRelacao.Text = "";
            }

            try
            {
                // A null nome_motorista makes Trim throw, and the catch then leaves the driver
                // combo empty.
                comboMotoristasRelacaoNovo.Text = esc.nome_motorista.Trim();
            }
            catch
            {
                comboMotoristasRelacaoNovo.Text = "";
            }
            // This value is replaced by the combo's SelectedValue on save.
            idMotorista = esc.id_motorista;

            // atualizar label
            lblrelacionaEscala.Text = "Escala: " + dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString();

            // Carregar viagens
            carregarViagens(idEscalaRelaciona);

            // Atualiza marcacao grid
            chkRelacionaMarcar.Checked = false;
            // Setting Checked to false raises CheckedChanged only if it was true, so marcarViagens
            // is called directly to make sure every Gravar cell ends up false.
            marcarViagens();
        }

        // Carregar viagens
        private void carregarViagens(int id)
        {
            //nome do grid
            dataGridView3.AutoGenerateColumns = false;

            // HABILITAR GRID
            dataGridView3.Enabled = true;

            // LIMPAR GRIG ANTES DE TRABALHAR COM ELE
            dataGridView3.DataSource = null;
            // The old binding and rows are removed before the right grid is rebound.
            dataGridView3.Rows.Clear();

            //montar string de pesquisa no banco de dados
            // Condicao
            String condicao = " where id_escala = " + id + " and data = '" + Validacoes.dataBD(txtDataGrid2.Text) + "'";
            Acompanhamento escalavia = new Acompanhamento();
            // The filter uses the schedule id and the date picker, so changing the picker without
            // reloading mixes dates.
            dataGridView3.DataSource = escalavia.listarEscalasViagensTable(condicao);

            // Carregar combo motorista e carro de acordo com arquivo de acompanhamento
            if (dataGridView3.RowCount > 0)
            {
                // The first trip's car and driver override the values just taken from the schedule
                // record, so the combos show what the trip records currently hold.
                String carro_rel = dataGridView3.Rows[0].Cells[4].Value.ToString();
                String motor_rel = dataGridView3.Rows[0].Cells[5].Value.ToString();
                try
                {
                    comboCarroRelacao.Text = carro_rel;
                }
                catch
                {
                    comboCarroRelacao.Text = "";
                }

                try
                {
                    comboMotoristasRelacaoNovo.Text = motor_rel;
                }
                catch
                {
                    comboMotoristasRelacaoNovo.Text = "";
                }
            }

            // Atualiza marcacao grid
            chkRelacionaMarcar.Checked = false;
            marcarViagens();
        }

        // Marcar Viagens
        private void marcarViagens()
        {
            // Copies the checkbox state into column 6 of every row; for example, with 5 trips and
            // the box checked, all 5 Gravar cells become true.
            bool marcar = false;
            if (chkRelacionaMarcar.Checked)
            {
                marcar = true;
            }
            else
            {
                marcar = false;
            }

            // Atualizar
            for (int ff = 0; ff < dataGridView3.RowCount; ff++)
            {
                // atualizar grid
                dataGridView3.Rows[ff].Cells[6].Value = marcar;
            }
        }

        // Troca checkbox marcar / desmarcar todos
        void chkRelacionaMarcar_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each toggle of the checkbox overwrites any marks set by hand on individual rows.
            marcarViagens();
        }

        // Gravar dados
        void btnRelacionaSalvar_Click(object sender, System.EventArgs e)
        {
            // Testar se foi selecionada uma opcao de gravacao
            if ((!rbtGravarCarro.Checked) && (!rbtGravarMotorista.Checked) && (!rbtGravarCarroMotorista.Checked))
            {
                // The three radio buttons share one group box, so at most one is checked and only
                // one update branch below runs.
                MessageBox.Show("Necessário selecionar OPÇÕES DE ATUALIZAÇÃO = (CARRO), (MOTORISTA) ou (CARRO E MOTORISTA).", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Se nao estiverem todos os campos preenchidos
            if ((String.IsNullOrWhiteSpace(comboMotoristasRelacaoNovo.Text)) || (String.IsNullOrWhiteSpace(comboCarroRelacao.Text)))
            {
                // Both combos must hold a value even when only the car or only the driver will be
                // written.
                MessageBox.Show("ERRO! Carro e Motorista devem ser preenchidos para gravação...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Identificar id do motorista selecionado, se falso sai da rotina
            idMotorista = int.Parse(comboMotoristasRelacaoNovo.SelectedValue.ToString());
            // SelectedValue comes from the driver combo's "id" member; an id of 0 is rejected.
            if (idMotorista == 0)
            {
                MessageBox.Show("Motorista selecionado é inválido, selecione novamente...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Varaivel que identifica se ha viagens marcadas para gravacao
            int qtdMarcados = 0;

            int id_viagem = 0;
            int id_sequencia = 0;

            // Descricao dos campos gravados
            String camposGravados = "";

            // Atualizar tabela ACOMPANHAMENTO
            for (int ff = 0; ff < dataGridView3.RowCount; ff++)
            {
                // Coletar o id_escala_viagem          
                id_sequencia = int.Parse(dataGridView3.Rows[ff].Cells[1].Value.ToString());

                // Coletar o id do acompanhamento DO GRID
                id_viagem = int.Parse(dataGridView3.Rows[ff].Cells[0].Value.ToString());

                // Se a viagem estiver marcada para gravacao
                if ((dataGridView3.Rows[ff].Cells[6].Value.ToString().Trim() == "1") || (dataGridView3.Rows[ff].Cells[6].Value.ToString().Trim() == "True"))
                {
                    // Contar viagens para gravar
                    qtdMarcados++;

                    // atualizar acompanhamento 
                    Acompanhamento at_a = new Acompanhamento();
                    // A row counts as ticked when its Gravar cell reads "1" or "True", covering
                    // numeric and boolean values; each ticked row gets its own Acompanhamento
                    // keyed by the id in column 0.
                    at_a.id = id_viagem;

                    // Car, driver id and driver name are set every time; the update method chosen
                    // by the radio button decides which of them are written.
                    at_a.carro = comboCarroRelacao.Text;
                    at_a.id_motorista = idMotorista;
                    at_a.motorista = comboMotoristasRelacaoNovo.Text;

                    // Se for para gravar carro e motorista
                    if (rbtGravarCarroMotorista.Checked)
                    {
                        camposGravados = "CARRO E MOTORISTA";

                        // atualizar acompanhamento
                        if (!at_a.atualizar_motorista_carro(at_a))
                        {
                            // A failed update only shows a message; the loop goes on, and that row
                            // has already been counted in qtdMarcados.
                            MessageBox.Show("ERRO na gravação de dados nos acompanhamentos, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Se for para gravar carro
                    if (rbtGravarCarro.Checked)
                    {
                        camposGravados = "CARRO";

                        // atualizar acompanhamento
                        if (!at_a.atualizar_carro(at_a))
                        {
                            MessageBox.Show("ERRO na gravação de dados nos acompanhamentos, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Se for para gravar somente o motorista
                    if (rbtGravarMotorista.Checked)
                    {
                        camposGravados = "MOTORISTA";

                        // atualizar acompanhamento
                        if (!at_a.atualizarMotorista(at_a))
                        {
                            MessageBox.Show("ERRO na gravação de dados nos acompanhamentos, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            // Se nao houver viagens marcadas para gravacao
            if (qtdMarcados == 0)
            {
                // Nothing was written, so the radio choice and the trip grid are left as they are.
                MessageBox.Show("AVISO! Nenhuma viagem foi selecionada para atualização.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Atualizar grid3
                carregarViagens(idEscalaRelaciona);

                // The trips were reloaded just before this, which clears every tick; the count is
                // the number of ticked rows, for example "(3 Viagens)".
                MessageBox.Show("OK! Dados de " + camposGravados + " atualizadas com sucesso em ACOMPANHAMENTO. (" + qtdMarcados.ToString().Trim() + " Viagens)", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // desmarcar opcoes de gravacao
                rbtGravarCarro.Checked = false;
                // Clearing the options forces a new choice before the next save.
                rbtGravarMotorista.Checked = false;
                rbtGravarCarroMotorista.Checked = false;

                // Preparar para localizar uma nova escala
                txtRelacionaEscalaLocalizar.Text = "";
                // Focus returns to the search box so the next schedule can be looked up by its
                // code.
                txtRelacionaEscalaLocalizar.Focus();
            }
        }

        // Clicou em algum registro do grid

        void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Se clicou no checkbox, vai para o proximo registro automaticamente
            if (dataGridView3.Columns[e.ColumnIndex].Name == "ColumnViagemGravar")
            {
                // Ir para o registro abaixo ou acima caso o que esta clicando seja o ultimo
                try
                {
                    // After a click on the Gravar checkbox the current cell moves down one row; on
                    // the last row the index is out of range, and the catch moves up one row
                    // instead.
                    dataGridView3.CurrentCell = dataGridView3.Rows[(e.RowIndex + 1)].Cells[e.ColumnIndex];
                }
                catch
                {
                    // With a single row, index 0, the current cell stays where it is.
                    if (e.RowIndex > 0)
                    {
                        dataGridView3.CurrentCell = dataGridView3.Rows[(e.RowIndex - 1)].Cells[e.ColumnIndex];
                    }
                }
            }
        }

        // Atualizar linha do grid
        void dataGridView3_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Se nao for valor nulo
            if ((e.Value != null) && (e.ColumnIndex == 6))
            {
                // Only column 6 is checked, but the style is applied to the whole row, so a ticked
                // trip shows as a green row with white text.
                DataGridViewRow grids = dataGridView3.Rows[e.RowIndex];
                if (e.Value.ToString().Trim().Equals("True"))
                {
                    grids.DefaultCellStyle.BackColor = Color.Green;
                    grids.DefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    grids.DefaultCellStyle.BackColor = Color.White;
                    grids.DefaultCellStyle.ForeColor = Color.RoyalBlue;
                }
            }
        }

        // Imprimir escala
        void btnRelacionaImprimirEscala_Click(object sender, System.EventArgs e)
        {
            // condicao
            String condicao = "";
            // ordenacao
            String ordem = " e.hora_inicial";

            // data da escala
            DateTime dataEscal = DateTime.Parse(txtDataRelaciona.Text);

            // carrega a escala
            List<Escalas> list = new List<Escalas>();
            Escalas escala = new Escalas();
            // The schedule is reloaded from the hidden id so its tipoDescricao can go into the
            // report header.
            escala = escala.carregar(int.Parse(txtRelacionaEscalaId.Text));

            // Tipo de passageiro
            int id_tipo_passag = 0;

            // identificar o identificador do tipo de passageiro
            try
            {
                // If the hidden tipo text is not a number, the type falls back to 0.
                id_tipo_passag = int.Parse(txtRelacionaIdTipo.Text);
            }
            catch
            {
                id_tipo_passag = 0;
            }

            // Montar condicao
            condicao = " where id_tipo = " + id_tipo_passag + " and data = '" + Validacoes.dataBD(txtDataRelaciona.Text) + "' and trim(escala) = '" + txtRelacionaEscala.Text.Trim().Replace("'", "''") + "'";
            // The condition above matches type, date and trimmed escala text, with single quotes
            // doubled in the escala text; the header shows the type description and the date.
            String cabecalho = "Tipo: " + escala.tipoDescricao + " - Data: " + txtDataRelaciona.Text;

            // Carregar form de impressao
            FrmEscalasImpressao imprimirEscala = new FrmEscalasImpressao(id_tipo_passag, ordem, condicao, cabecalho, txtDataRelaciona.Text);
            // ShowDialog blocks until the print form is closed.
            imprimirEscala.ShowDialog();
        }
        
        // Cadastro de motoristas
        void btnRelacionaMotorista_Click(object sender, System.EventArgs e)
        {
            // Cadastro de motoristas, passar o parametro, ID empresa
            FrmFuncionarios novo = new FrmFuncionarios(this.idEmpresaForm);
            // Modal; the driver combo is not reloaded afterwards, so new drivers appear only after
            // Carregar Escalas.
            novo.ShowDialog();
        }

        // Cadastro de carros
        void btnRelacionaCarros_Click(object sender, System.EventArgs e)
        {
            // Cadastro de carros, passar o parametro, ID empresa
            FrmCarros novo = new FrmCarros(this.idEmpresaForm);
            // Modal; the car combo is not reloaded afterwards, so new cars appear only after
            // Carregar Escalas.
            novo.ShowDialog();
        }

		#region Designer generated code
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcompanhamentoEscalas));
            this.gboxCarregarEscalas = new System.Windows.Forms.GroupBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.ColumnGrid2_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGrid2_Dia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGrid2_Escala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_id_empresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIdTipo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblDiaSemana = new System.Windows.Forms.Label();
            this.comboEmpresas = new System.Windows.Forms.ComboBox();
            this.txtDataGrid2 = new System.Windows.Forms.DateTimePicker();
            this.btnCarregarEscalasRelacao = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnRelacionaLocEscala = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRelacionaEscalaLocalizar = new System.Windows.Forms.TextBox();
            this.gboxAtualizarEscala = new System.Windows.Forms.GroupBox();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_id_escala_viagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHora_Saida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCarroViagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMotoristaViagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnViagemGravar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblDiaSemana2 = new System.Windows.Forms.Label();
            this.txtRelacionaEscalaId = new System.Windows.Forms.TextBox();
            this.txtRelacionaIdTipo = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtGravarCarroMotorista = new System.Windows.Forms.RadioButton();
            this.rbtGravarMotorista = new System.Windows.Forms.RadioButton();
            this.rbtGravarCarro = new System.Windows.Forms.RadioButton();
            this.comboMotoristasRelacaoNovo = new System.Windows.Forms.ComboBox();
            this.txtRelacionaEscala = new System.Windows.Forms.TextBox();
            this.btnRelacionaSalvar = new System.Windows.Forms.Button();
            this.comboCarroRelacao = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDataRelaciona = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkRelacionaMarcar = new System.Windows.Forms.CheckBox();
            this.lblrelacionaEscala = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnRelacionaImprimirEscala = new System.Windows.Forms.Button();
            this.btnRelacionaMotorista = new System.Windows.Forms.Button();
            this.btnRelacionaCarros = new System.Windows.Forms.Button();
            this.gboxCarregarEscalas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel6.SuspendLayout();
            this.gboxAtualizarEscala.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxCarregarEscalas
            // 
            this.gboxCarregarEscalas.Controls.Add(this.dataGridView2);
            this.gboxCarregarEscalas.Controls.Add(this.panel6);
            this.gboxCarregarEscalas.Dock = System.Windows.Forms.DockStyle.Left;
            this.gboxCarregarEscalas.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gboxCarregarEscalas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.gboxCarregarEscalas.Location = new System.Drawing.Point(0, 0);
            this.gboxCarregarEscalas.Name = "gboxCarregarEscalas";
            this.gboxCarregarEscalas.Size = new System.Drawing.Size(465, 566);
            this.gboxCarregarEscalas.TabIndex = 83;
            this.gboxCarregarEscalas.TabStop = false;
            this.gboxCarregarEscalas.Text = "Carregar Escalas de Viagens - Relacionar Carros e Motoristas.";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedVertical;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnGrid2_Id,
            this.ColumnGrid2_Dia,
            this.ColumnGrid2_Escala,
            this.ColumnTipo,
            this.ColumnEmpresa,
            this.Column_id_empresa,
            this.ColumnIdTipo2});
            this.dataGridView2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView2.Location = new System.Drawing.Point(3, 140);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView2.RowTemplate.Height = 17;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(459, 423);
            this.dataGridView2.TabIndex = 70;
            this.dataGridView2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            // 
            // ColumnGrid2_Id
            // 
            this.ColumnGrid2_Id.DataPropertyName = "id_escala";
            this.ColumnGrid2_Id.HeaderText = "ID";
            this.ColumnGrid2_Id.Name = "ColumnGrid2_Id";
            this.ColumnGrid2_Id.ReadOnly = true;
            this.ColumnGrid2_Id.Visible = false;
            // 
            // ColumnGrid2_Dia
            // 
            this.ColumnGrid2_Dia.DataPropertyName = "data";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Green;
            this.ColumnGrid2_Dia.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnGrid2_Dia.HeaderText = "Data";
            this.ColumnGrid2_Dia.Name = "ColumnGrid2_Dia";
            this.ColumnGrid2_Dia.ReadOnly = true;
            this.ColumnGrid2_Dia.Width = 80;
            // 
            // ColumnGrid2_Escala
            // 
            this.ColumnGrid2_Escala.DataPropertyName = "escala";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Green;
            this.ColumnGrid2_Escala.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnGrid2_Escala.HeaderText = "Escala";
            this.ColumnGrid2_Escala.Name = "ColumnGrid2_Escala";
            this.ColumnGrid2_Escala.ReadOnly = true;
            this.ColumnGrid2_Escala.Width = 80;
            // 
            // ColumnTipo
            // 
            this.ColumnTipo.DataPropertyName = "tipoDescricao";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Green;
            this.ColumnTipo.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnTipo.HeaderText = "Tipo";
            this.ColumnTipo.Name = "ColumnTipo";
            this.ColumnTipo.ReadOnly = true;
            this.ColumnTipo.Width = 120;
            // 
            // ColumnEmpresa
            // 
            this.ColumnEmpresa.DataPropertyName = "empresaDescricao";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Green;
            this.ColumnEmpresa.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnEmpresa.HeaderText = "Empresa";
            this.ColumnEmpresa.Name = "ColumnEmpresa";
            this.ColumnEmpresa.ReadOnly = true;
            this.ColumnEmpresa.Width = 110;
            // 
            // Column_id_empresa
            // 
            this.Column_id_empresa.DataPropertyName = "id_empresa";
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Green;
            this.Column_id_empresa.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_id_empresa.HeaderText = "IdEmpresa";
            this.Column_id_empresa.Name = "Column_id_empresa";
            this.Column_id_empresa.ReadOnly = true;
            this.Column_id_empresa.Visible = false;
            // 
            // ColumnIdTipo2
            // 
            this.ColumnIdTipo2.DataPropertyName = "id_tipo";
            this.ColumnIdTipo2.HeaderText = "IdTipo";
            this.ColumnIdTipo2.Name = "ColumnIdTipo2";
            this.ColumnIdTipo2.ReadOnly = true;
            this.ColumnIdTipo2.Visible = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Controls.Add(this.lblDiaSemana);
            this.panel6.Controls.Add(this.comboEmpresas);
            this.panel6.Controls.Add(this.txtDataGrid2);
            this.panel6.Controls.Add(this.btnCarregarEscalasRelacao);
            this.panel6.Controls.Add(this.label12);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.btnRelacionaLocEscala);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.txtRelacionaEscalaLocalizar);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 17);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(459, 123);
            this.panel6.TabIndex = 85;
            // 
            // lblDiaSemana
            // 
            this.lblDiaSemana.AutoSize = true;
            this.lblDiaSemana.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDiaSemana.Location = new System.Drawing.Point(11, 47);
            this.lblDiaSemana.Name = "lblDiaSemana";
            this.lblDiaSemana.Size = new System.Drawing.Size(10, 15);
            this.lblDiaSemana.TabIndex = 89;
            this.lblDiaSemana.Text = ".";
            // 
            // comboEmpresas
            // 
            this.comboEmpresas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEmpresas.Font = new System.Drawing.Font("Arial", 9F);
            this.comboEmpresas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.comboEmpresas.FormattingEnabled = true;
            this.comboEmpresas.Location = new System.Drawing.Point(139, 26);
            this.comboEmpresas.Name = "comboEmpresas";
            this.comboEmpresas.Size = new System.Drawing.Size(150, 23);
            this.comboEmpresas.TabIndex = 85;
            // 
            // txtDataGrid2
            // 
            this.txtDataGrid2.Enabled = false;
            this.txtDataGrid2.Font = new System.Drawing.Font("Arial", 9F);
            this.txtDataGrid2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataGrid2.Location = new System.Drawing.Point(13, 26);
            this.txtDataGrid2.Name = "txtDataGrid2";
            this.txtDataGrid2.Size = new System.Drawing.Size(116, 21);
            this.txtDataGrid2.TabIndex = 84;
            // 
            // btnCarregarEscalasRelacao
            // 
            this.btnCarregarEscalasRelacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCarregarEscalasRelacao.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCarregarEscalasRelacao.Image = global::Trafego.Properties.Resources.doc_edit;
            this.btnCarregarEscalasRelacao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCarregarEscalasRelacao.Location = new System.Drawing.Point(299, 10);
            this.btnCarregarEscalasRelacao.Name = "btnCarregarEscalasRelacao";
            this.btnCarregarEscalasRelacao.Size = new System.Drawing.Size(150, 40);
            this.btnCarregarEscalasRelacao.TabIndex = 88;
            this.btnCarregarEscalasRelacao.Text = "Carregar Escalas";
            this.btnCarregarEscalasRelacao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCarregarEscalasRelacao.UseVisualStyleBackColor = true;
            this.btnCarregarEscalasRelacao.Click += new System.EventHandler(this.btnCarregarEscalasRelacao_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F);
            this.label12.Location = new System.Drawing.Point(9, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 15);
            this.label12.TabIndex = 87;
            this.label12.Text = "Data Escalas.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9F);
            this.label17.Location = new System.Drawing.Point(139, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 15);
            this.label17.TabIndex = 86;
            this.label17.Text = "Empresa.";
            // 
            // btnRelacionaLocEscala
            // 
            this.btnRelacionaLocEscala.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRelacionaLocEscala.Font = new System.Drawing.Font("Arial", 9F);
            this.btnRelacionaLocEscala.Image = global::Trafego.Properties.Resources.browse;
            this.btnRelacionaLocEscala.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRelacionaLocEscala.Location = new System.Drawing.Point(139, 77);
            this.btnRelacionaLocEscala.Name = "btnRelacionaLocEscala";
            this.btnRelacionaLocEscala.Size = new System.Drawing.Size(150, 40);
            this.btnRelacionaLocEscala.TabIndex = 4;
            this.btnRelacionaLocEscala.Text = "Localizar Escala";
            this.btnRelacionaLocEscala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelacionaLocEscala.UseVisualStyleBackColor = true;
            this.btnRelacionaLocEscala.Click += new System.EventHandler(this.btnRelacionaLocEscala_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label2.Location = new System.Drawing.Point(11, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 15);
            this.label2.TabIndex = 46;
            this.label2.Text = "Localizar Escala:";
            // 
            // txtRelacionaEscalaLocalizar
            // 
            this.txtRelacionaEscalaLocalizar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRelacionaEscalaLocalizar.Font = new System.Drawing.Font("Arial", 9F);
            this.txtRelacionaEscalaLocalizar.Location = new System.Drawing.Point(13, 95);
            this.txtRelacionaEscalaLocalizar.MaxLength = 5;
            this.txtRelacionaEscalaLocalizar.Name = "txtRelacionaEscalaLocalizar";
            this.txtRelacionaEscalaLocalizar.Size = new System.Drawing.Size(116, 21);
            this.txtRelacionaEscalaLocalizar.TabIndex = 3;
            // 
            // gboxAtualizarEscala
            // 
            this.gboxAtualizarEscala.Controls.Add(this.dataGridView3);
            this.gboxAtualizarEscala.Controls.Add(this.panel5);
            this.gboxAtualizarEscala.Dock = System.Windows.Forms.DockStyle.Right;
            this.gboxAtualizarEscala.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gboxAtualizarEscala.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.gboxAtualizarEscala.Location = new System.Drawing.Point(513, 0);
            this.gboxAtualizarEscala.Name = "gboxAtualizarEscala";
            this.gboxAtualizarEscala.Size = new System.Drawing.Size(571, 566);
            this.gboxAtualizarEscala.TabIndex = 82;
            this.gboxAtualizarEscala.TabStop = false;
            this.gboxAtualizarEscala.Text = "Atualizar Carro / Motorista da Escala.";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToOrderColumns = true;
            this.dataGridView3.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView3.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedVertical;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.Column_id_escala_viagem,
            this.dataGridViewTextBoxColumn4,
            this.ColumnHora_Saida,
            this.ColumnCarroViagem,
            this.ColumnMotoristaViagem,
            this.ColumnViagemGravar});
            this.dataGridView3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView3.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView3.Location = new System.Drawing.Point(3, 140);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView3.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.dataGridView3.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView3.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView3.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.dataGridView3.RowTemplate.Height = 17;
            this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView3.Size = new System.Drawing.Size(565, 423);
            this.dataGridView3.TabIndex = 57;
            this.dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellContentClick);
            this.dataGridView3.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView3_CellFormatting);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "id";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "d";
            dataGridViewCellStyle8.NullValue = null;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn3.HeaderText = "Id";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // Column_id_escala_viagem
            // 
            this.Column_id_escala_viagem.DataPropertyName = "id_escalas_viagens";
            this.Column_id_escala_viagem.HeaderText = "Escala_viagem";
            this.Column_id_escala_viagem.Name = "Column_id_escala_viagem";
            this.Column_id_escala_viagem.ReadOnly = true;
            this.Column_id_escala_viagem.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "itinerario";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn4.HeaderText = "Itinerário";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 180;
            // 
            // ColumnHora_Saida
            // 
            this.ColumnHora_Saida.DataPropertyName = "hora_saida";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnHora_Saida.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnHora_Saida.HeaderText = "Saida";
            this.ColumnHora_Saida.Name = "ColumnHora_Saida";
            this.ColumnHora_Saida.ReadOnly = true;
            this.ColumnHora_Saida.Width = 60;
            // 
            // ColumnCarroViagem
            // 
            this.ColumnCarroViagem.DataPropertyName = "carro";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnCarroViagem.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnCarroViagem.HeaderText = "Carro";
            this.ColumnCarroViagem.Name = "ColumnCarroViagem";
            this.ColumnCarroViagem.ReadOnly = true;
            this.ColumnCarroViagem.Width = 60;
            // 
            // ColumnMotoristaViagem
            // 
            this.ColumnMotoristaViagem.DataPropertyName = "motorista";
            this.ColumnMotoristaViagem.HeaderText = "Motorista";
            this.ColumnMotoristaViagem.Name = "ColumnMotoristaViagem";
            this.ColumnMotoristaViagem.ReadOnly = true;
            this.ColumnMotoristaViagem.Width = 140;
            // 
            // ColumnViagemGravar
            // 
            this.ColumnViagemGravar.HeaderText = "Gravar";
            this.ColumnViagemGravar.Name = "ColumnViagemGravar";
            this.ColumnViagemGravar.Width = 60;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.Controls.Add(this.lblDiaSemana2);
            this.panel5.Controls.Add(this.txtRelacionaEscalaId);
            this.panel5.Controls.Add(this.txtRelacionaIdTipo);
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Controls.Add(this.comboMotoristasRelacaoNovo);
            this.panel5.Controls.Add(this.txtRelacionaEscala);
            this.panel5.Controls.Add(this.btnRelacionaSalvar);
            this.panel5.Controls.Add(this.comboCarroRelacao);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.txtDataRelaciona);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.lblrelacionaEscala);
            this.panel5.Controls.Add(this.chkRelacionaMarcar);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 17);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(565, 123);
            this.panel5.TabIndex = 81;
            // 
            // lblDiaSemana2
            // 
            this.lblDiaSemana2.AutoSize = true;
            this.lblDiaSemana2.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDiaSemana2.Location = new System.Drawing.Point(8, 88);
            this.lblDiaSemana2.Name = "lblDiaSemana2";
            this.lblDiaSemana2.Size = new System.Drawing.Size(10, 15);
            this.lblDiaSemana2.TabIndex = 90;
            this.lblDiaSemana2.Text = ".";
            // 
            // txtRelacionaEscalaId
            // 
            this.txtRelacionaEscalaId.Enabled = false;
            this.txtRelacionaEscalaId.Font = new System.Drawing.Font("Arial", 9F);
            this.txtRelacionaEscalaId.Location = new System.Drawing.Point(424, 21);
            this.txtRelacionaEscalaId.Name = "txtRelacionaEscalaId";
            this.txtRelacionaEscalaId.Size = new System.Drawing.Size(62, 21);
            this.txtRelacionaEscalaId.TabIndex = 73;
            this.txtRelacionaEscalaId.Visible = false;
            // 
            // txtRelacionaIdTipo
            // 
            this.txtRelacionaIdTipo.Enabled = false;
            this.txtRelacionaIdTipo.Font = new System.Drawing.Font("Arial", 9F);
            this.txtRelacionaIdTipo.Location = new System.Drawing.Point(492, 21);
            this.txtRelacionaIdTipo.Name = "txtRelacionaIdTipo";
            this.txtRelacionaIdTipo.Size = new System.Drawing.Size(62, 21);
            this.txtRelacionaIdTipo.TabIndex = 82;
            this.txtRelacionaIdTipo.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rbtGravarCarroMotorista);
            this.groupBox1.Controls.Add(this.rbtGravarMotorista);
            this.groupBox1.Controls.Add(this.rbtGravarCarro);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.groupBox1.Location = new System.Drawing.Point(115, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 38);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Opções de Atualização, gravar campos:";
            // 
            // rbtGravarCarroMotorista
            // 
            this.rbtGravarCarroMotorista.AutoSize = true;
            this.rbtGravarCarroMotorista.Font = new System.Drawing.Font("Arial", 9F);
            this.rbtGravarCarroMotorista.Location = new System.Drawing.Point(151, 15);
            this.rbtGravarCarroMotorista.Name = "rbtGravarCarroMotorista";
            this.rbtGravarCarroMotorista.Size = new System.Drawing.Size(122, 19);
            this.rbtGravarCarroMotorista.TabIndex = 2;
            this.rbtGravarCarroMotorista.TabStop = true;
            this.rbtGravarCarroMotorista.Text = "Carro e Motorista.";
            this.rbtGravarCarroMotorista.UseVisualStyleBackColor = true;
            // 
            // rbtGravarMotorista
            // 
            this.rbtGravarMotorista.AutoSize = true;
            this.rbtGravarMotorista.Font = new System.Drawing.Font("Arial", 9F);
            this.rbtGravarMotorista.Location = new System.Drawing.Point(69, 15);
            this.rbtGravarMotorista.Name = "rbtGravarMotorista";
            this.rbtGravarMotorista.Size = new System.Drawing.Size(78, 19);
            this.rbtGravarMotorista.TabIndex = 1;
            this.rbtGravarMotorista.TabStop = true;
            this.rbtGravarMotorista.Text = "Motorista.";
            this.rbtGravarMotorista.UseVisualStyleBackColor = true;
            // 
            // rbtGravarCarro
            // 
            this.rbtGravarCarro.AutoSize = true;
            this.rbtGravarCarro.Font = new System.Drawing.Font("Arial", 9F);
            this.rbtGravarCarro.Location = new System.Drawing.Point(9, 15);
            this.rbtGravarCarro.Name = "rbtGravarCarro";
            this.rbtGravarCarro.Size = new System.Drawing.Size(59, 19);
            this.rbtGravarCarro.TabIndex = 0;
            this.rbtGravarCarro.TabStop = true;
            this.rbtGravarCarro.Text = "Carro.";
            this.rbtGravarCarro.UseVisualStyleBackColor = true;
            // 
            // comboMotoristasRelacaoNovo
            // 
            this.comboMotoristasRelacaoNovo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMotoristasRelacaoNovo.Font = new System.Drawing.Font("Arial", 9F);
            this.comboMotoristasRelacaoNovo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.comboMotoristasRelacaoNovo.FormattingEnabled = true;
            this.comboMotoristasRelacaoNovo.Location = new System.Drawing.Point(206, 21);
            this.comboMotoristasRelacaoNovo.Name = "comboMotoristasRelacaoNovo";
            this.comboMotoristasRelacaoNovo.Size = new System.Drawing.Size(189, 23);
            this.comboMotoristasRelacaoNovo.TabIndex = 2;
            // 
            // txtRelacionaEscala
            // 
            this.txtRelacionaEscala.Enabled = false;
            this.txtRelacionaEscala.Font = new System.Drawing.Font("Arial", 9F);
            this.txtRelacionaEscala.Location = new System.Drawing.Point(10, 21);
            this.txtRelacionaEscala.Name = "txtRelacionaEscala";
            this.txtRelacionaEscala.Size = new System.Drawing.Size(87, 21);
            this.txtRelacionaEscala.TabIndex = 0;
            // 
            // btnRelacionaSalvar
            // 
            this.btnRelacionaSalvar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRelacionaSalvar.Font = new System.Drawing.Font("Arial", 9F);
            this.btnRelacionaSalvar.Image = global::Trafego.Properties.Resources.save;
            this.btnRelacionaSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRelacionaSalvar.Location = new System.Drawing.Point(404, 51);
            this.btnRelacionaSalvar.Name = "btnRelacionaSalvar";
            this.btnRelacionaSalvar.Size = new System.Drawing.Size(150, 40);
            this.btnRelacionaSalvar.TabIndex = 3;
            this.btnRelacionaSalvar.Text = "Gravar dados";
            this.btnRelacionaSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelacionaSalvar.UseVisualStyleBackColor = true;
            this.btnRelacionaSalvar.Click += new System.EventHandler(this.btnRelacionaSalvar_Click);
            // 
            // comboCarroRelacao
            // 
            this.comboCarroRelacao.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboCarroRelacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboCarroRelacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCarroRelacao.Font = new System.Drawing.Font("Arial", 9F);
            this.comboCarroRelacao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.comboCarroRelacao.FormattingEnabled = true;
            this.comboCarroRelacao.Location = new System.Drawing.Point(115, 21);
            this.comboCarroRelacao.Name = "comboCarroRelacao";
            this.comboCarroRelacao.Size = new System.Drawing.Size(73, 23);
            this.comboCarroRelacao.Sorted = true;
            this.comboCarroRelacao.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label5.Location = new System.Drawing.Point(208, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 15);
            this.label5.TabIndex = 65;
            this.label5.Text = "Motorista.";
            // 
            // txtDataRelaciona
            // 
            this.txtDataRelaciona.Enabled = false;
            this.txtDataRelaciona.Font = new System.Drawing.Font("Arial", 9F);
            this.txtDataRelaciona.Location = new System.Drawing.Point(10, 67);
            this.txtDataRelaciona.Name = "txtDataRelaciona";
            this.txtDataRelaciona.Size = new System.Drawing.Size(87, 21);
            this.txtDataRelaciona.TabIndex = 79;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label4.Location = new System.Drawing.Point(115, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 15);
            this.label4.TabIndex = 64;
            this.label4.Text = "Carro.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label1.Location = new System.Drawing.Point(8, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 15);
            this.label1.TabIndex = 80;
            this.label1.Text = "Data.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label3.Location = new System.Drawing.Point(8, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 63;
            this.label3.Text = "Escala.";
            // 
            // chkRelacionaMarcar
            // 
            this.chkRelacionaMarcar.AutoSize = true;
            this.chkRelacionaMarcar.BackColor = System.Drawing.Color.Transparent;
            this.chkRelacionaMarcar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRelacionaMarcar.Checked = true;
            this.chkRelacionaMarcar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRelacionaMarcar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRelacionaMarcar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRelacionaMarcar.Location = new System.Drawing.Point(339, 103);
            this.chkRelacionaMarcar.Name = "chkRelacionaMarcar";
            this.chkRelacionaMarcar.Size = new System.Drawing.Size(180, 19);
            this.chkRelacionaMarcar.TabIndex = 74;
            this.chkRelacionaMarcar.Text = "Marcar / Desmarcar Todos.";
            this.chkRelacionaMarcar.UseVisualStyleBackColor = false;
            this.chkRelacionaMarcar.CheckedChanged += new System.EventHandler(this.chkRelacionaMarcar_CheckedChanged);
            // 
            // lblrelacionaEscala
            // 
            this.lblrelacionaEscala.AutoSize = true;
            this.lblrelacionaEscala.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblrelacionaEscala.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.lblrelacionaEscala.Location = new System.Drawing.Point(8, 103);
            this.lblrelacionaEscala.Name = "lblrelacionaEscala";
            this.lblrelacionaEscala.Size = new System.Drawing.Size(48, 15);
            this.lblrelacionaEscala.TabIndex = 78;
            this.lblrelacionaEscala.Text = "Escala:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Trafego.Properties.Resources._178;
            this.pictureBox3.Location = new System.Drawing.Point(462, 280);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(52, 48);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 81;
            this.pictureBox3.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnRelacionaImprimirEscala);
            this.panel4.Controls.Add(this.btnRelacionaMotorista);
            this.panel4.Controls.Add(this.btnRelacionaCarros);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 566);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1084, 50);
            this.panel4.TabIndex = 84;
            // 
            // btnRelacionaImprimirEscala
            // 
            this.btnRelacionaImprimirEscala.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRelacionaImprimirEscala.Image = global::Trafego.Properties.Resources.impressora;
            this.btnRelacionaImprimirEscala.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRelacionaImprimirEscala.Location = new System.Drawing.Point(574, 4);
            this.btnRelacionaImprimirEscala.Name = "btnRelacionaImprimirEscala";
            this.btnRelacionaImprimirEscala.Size = new System.Drawing.Size(150, 40);
            this.btnRelacionaImprimirEscala.TabIndex = 75;
            this.btnRelacionaImprimirEscala.Text = "Imprimir Escala";
            this.btnRelacionaImprimirEscala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelacionaImprimirEscala.UseVisualStyleBackColor = true;
            this.btnRelacionaImprimirEscala.Click += new System.EventHandler(this.btnRelacionaImprimirEscala_Click);
            // 
            // btnRelacionaMotorista
            // 
            this.btnRelacionaMotorista.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRelacionaMotorista.Image = global::Trafego.Properties.Resources._59;
            this.btnRelacionaMotorista.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRelacionaMotorista.Location = new System.Drawing.Point(734, 4);
            this.btnRelacionaMotorista.Name = "btnRelacionaMotorista";
            this.btnRelacionaMotorista.Size = new System.Drawing.Size(150, 40);
            this.btnRelacionaMotorista.TabIndex = 76;
            this.btnRelacionaMotorista.Text = "Cadastro Motoristas";
            this.btnRelacionaMotorista.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelacionaMotorista.UseVisualStyleBackColor = true;
            this.btnRelacionaMotorista.Click += new System.EventHandler(this.btnRelacionaMotorista_Click);
            // 
            // btnRelacionaCarros
            // 
            this.btnRelacionaCarros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRelacionaCarros.Image = global::Trafego.Properties.Resources.onibus_escolar2;
            this.btnRelacionaCarros.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRelacionaCarros.Location = new System.Drawing.Point(894, 4);
            this.btnRelacionaCarros.Name = "btnRelacionaCarros";
            this.btnRelacionaCarros.Size = new System.Drawing.Size(150, 40);
            this.btnRelacionaCarros.TabIndex = 77;
            this.btnRelacionaCarros.Text = "Cadastro Carros";
            this.btnRelacionaCarros.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelacionaCarros.UseVisualStyleBackColor = true;
            this.btnRelacionaCarros.Click += new System.EventHandler(this.btnRelacionaCarros_Click);
            // 
            // FrmAcompanhamentoEscalas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1084, 616);
            this.Controls.Add(this.gboxCarregarEscalas);
            this.Controls.Add(this.gboxAtualizarEscala);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAcompanhamentoEscalas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Substituições Carros e Motoristas";
            this.Load += new System.EventHandler(this.FrmAcompanhamentoEscalas_Load);
            this.gboxCarregarEscalas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.gboxAtualizarEscala.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
