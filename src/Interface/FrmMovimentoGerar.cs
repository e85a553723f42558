/*
 * Builds an operational day for one type and date, writing the schedules and trips into the
 * movement, monitoring and spreadsheet tables and logging the outcome as history text. The run
 * starts at btnNovo, which unlocks the inputs. btnGravar calls iniciar, which checks the inputs
 * and asks for confirmation. It then calls gerarDiaOperacional, which loads the schedules and
 * checks kilometre totals. Next, gravarMovimento writes one Movimento per schedule and collects
 * its trips into listaMovimentoViagens, which gravarAcompanhamento then turns into Acompanhamento
 * rows. The fields dia, diaViagem, diaExtenso, condicaoDiaSemana, totalEscalas and that list carry
 * state between these steps, so their order matters. The grid lists generated days, shows their
 * history and deletes future ones, and a separate BackgroundWorker drives the bottom progress
 * panel.
 */
namespace Trafego.Interface
{
    using GMap.NET;
    using GMap.NET.MapProviders;
    using GMap.NET.WindowsForms;
    using GMap.NET.WindowsForms.Markers;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Trafego.Entidades;
    using Trafego.Negocio;
    using Trafego.Properties;

    public partial class FrmMovimentoGerar : Form
    {
        private GroupBox gboxTipo;
        private ComboBox cmbTipo;
        private DateTimePicker txtData;
        private Label label1;
        private GroupBox gboxDiaSemana;
        private RadioButton rbtDia8;
        private RadioButton rbtDia7;
        private RadioButton rbtDia2;
        private Button btnGravar;
        private Button btnNovo;
        private Button btnCancelar;
        private Panel panel1;
        private Label lblMsg2;
        private Label lblMsg1;
        private Label lblMsg3;
        private DataGridView dataGridView1;
        private TextBox txtVALRALOR;
        private TextBox txtOperadora;
        private Label label2;
        private Label label3;
        private CheckBox chkBloquearDiasAnteriores;
        private TextBox txtDesbloquear;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private Label label4;
        /// <summary>
        /// Code of the schedule set chosen by radio button (2, 7, 8 or 9), set in
        /// gerarDiaOperacional and also read by gravarAcompanhamento; 0 means nothing chosen yet,
        /// and it keeps its last value between runs.
        /// </summary>
        private int dia = 0;
        /// <summary>
        /// Count of Movimento rows read back after gravarMovimento writes them; the success history
        /// message reports it as the number of schedules.
        /// </summary>
        private int totalEscalas = 0;
        /// <summary>
        /// Label of the chosen schedule set, stored in each Acompanhamento's horario_dia and quoted
        /// in the history message.
        /// </summary>
        private string diaViagem = "0";
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnData;
        private DataGridViewTextBoxColumn ColumnIdTipo;
        private DataGridViewTextBoxColumn ColumnTipo;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private DataGridViewImageColumn ColumnDelete;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Button btnEscalasErros;
        private Label lblMsg4;
        /// <summary>
        /// Portuguese (pt-BR) weekday name of the selected date, refreshed by alterarDia and
        /// iniciar and shown in the confirmation prompt.
        /// </summary>
        private string diaExtenso = "";
        private RadioButton rbtDia9;
        private Panel panel2;
        private Label label5;
        /// <summary>
        /// SQL fragment that limits schedules to those flagged for the date's weekday; rebuilt on
        /// every gerarDiaOperacional run and reused by both kilometre queries.
        /// </summary>
        private string condicaoDiaSemana = "";
        /// <summary>
        /// Trips collected by gravarMovimento for each schedule it writes and consumed by
        /// gravarAcompanhamento, so gravarMovimento must run first; it is cleared at the start of
        /// each gravarMovimento.
        /// </summary>
        private List<EscalasViagens> listaMovimentoViagens = new List<EscalasViagens>();
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Button btnCancelarProcesso;
        private Button btnIniciar;
        private Panel panelProgresso;
        private Label labelStatus2;
        private Label labelStatus1;
        private ProgressBar progressBar1;
        private ProgressBar progressBar2;
        private Label lblMsg5;

        /// <summary>
        /// Only builds the controls; data loading waits for the Load event wired in
        /// InitializeComponent.
        /// </summary>
        public FrmMovimentoGerar()
        {
            this.InitializeComponent();
        }
        private void FrmMovimentoGerar_Load(object sender, EventArgs e)
        {
            // Types load first so cmbTipo already has a data source when atualizarGrid reads its
            // selected value.
            this.listarTipos();
            this.atualizarGrid();
            // Consult-only profiles get the creation buttons disabled and a licence warning;
            // iniciar repeats this check in case the form is reached another way.
            if (Perfil.somenteConsultar == true)
            {
                btnCancelar.Enabled = false;
                btnGravar.Enabled = false;
                btnNovo.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            txtData.Focus();
        }
        /// <summary>
        /// Fills the type combo: users tied to companies see only the active entries for their
        /// assigned type, everyone else sees all active types.
        /// </summary>
        private void listarTipos()
        {
            Tipos escala = new Tipos();

            if (Perfil.usuarioEmpresas == true)
            {
                this.cmbTipo.DataSource = escala.listarAtivo(Perfil.usuarioEmpresasTipo);
            }
            else
            {
                this.cmbTipo.DataSource = escala.listarTodosAtivos();
            }
            // ValueMember id makes SelectedValue the numeric type id used in every query on this
            // form, while Text gives the description used in messages.
            this.cmbTipo.ValueMember = "id";
            this.cmbTipo.DisplayMember = "tipo";
        }
        /// <summary>
        /// Reloads the grid with every generated day, newest date first and then by type name,
        /// adding rows by hand instead of binding.
        /// </summary>
        private void atualizarGrid()
        {
            int wtipo = Convert.ToInt32(this.cmbTipo.SelectedValue);
            string wdata = Validacoes.dataBD(txtData.Text);

            string wordenacao = " order by m.data_operacional desc, t.tipo";
            string wcondicoes = "";

            List<MovimentoGerados> listaGeral = new List<MovimentoGerados>();
            MovimentoGerados objGeral = new MovimentoGerados();
            // The condition string is empty, so the list is not limited to the selected type or
            // date.
            listaGeral = objGeral.listar(wordenacao, wcondicoes);

            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Enabled = true;
            // DataSource must be null before Rows.Add, because WinForms refuses to add rows by
            // hand to a bound grid.
            this.dataGridView1.DataSource = null;

            this.dataGridView1.Rows.Clear();

            foreach (var grid in listaGeral)
            {
                // Values go in column order (ID, Data, IdTipo, Tipo, Empresa), and the image
                // column takes its default delete icon; CellEnter and CellClick read cells 0 to 3
                // by position, so this order must stay.
                dataGridView1.Rows.Add(grid.id, grid.data_operacional, grid.id_tipo, grid.tipoDescricao, grid.wempresa);
            }
        }
        /// <summary>
        /// Bound variant of the grid load, limited to the selected type and ordered by date
        /// descending.
        /// </summary>
        private void atualizarGridTable()
        {
            int wtipo = Convert.ToInt32(this.cmbTipo.SelectedValue);
            string wdata = Validacoes.dataBD(txtData.Text);

            string wordenacao = " order by m.data_operacional desc";
            string wcondicoes = " where m.id_tipo = " + wtipo;

            MovimentoGerados objGeral = new MovimentoGerados();

            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Enabled = true;
            this.dataGridView1.DataSource = null;

            this.dataGridView1.Rows.Clear();
            // Binding relies on the columns' DataPropertyName values (id, data_operacional,
            // id_tipo, tipo); ColumnEmpresa has none, so in this mode it stays empty.
            this.dataGridView1.DataSource = objGeral.listarTable(wordenacao, wcondicoes);
        }
        /// <summary>
        /// Enters creation mode: unlocks type, date and day choice and the Gravar/Cancelar buttons,
        /// and disables Novo so only one set-up is open at a time.
        /// </summary>
        private void btnNovaConsulta_Click(object sender, EventArgs e)
        {
            btnNovo.Enabled = false;
            gboxTipo.Enabled = true;
            gboxDiaSemana.Enabled = true;

            btnCancelar.Enabled = true;
            btnGravar.Enabled = true;

            txtData.Focus();
        }
        /// <summary>
        /// Leaves creation mode by restoring the button and group states that btnNovaConsulta_Click
        /// changed.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            btnNovo.Enabled = true;
            gboxTipo.Enabled = false;
            gboxDiaSemana.Enabled = false;

            btnCancelar.Enabled = false;
            btnGravar.Enabled = false;
        }
        private void btnGravar_Click(object sender, EventArgs e)
        {
            this.iniciar();
        }
        /// <summary>
        /// Checks the request, then asks for confirmation and starts the generation, and finally
        /// returns the screen to its idle state.
        /// </summary>
        private void iniciar()
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                Escalas esc = new Escalas();
                // The chosen date is compared with the system date from Escalas.dataAtual; while
                // the lock box is checked, a date equal to or before it is rejected and only later
                // days pass.
                DateTime vencdtitem = DateTime.Parse(txtData.Text);
                DateTime vencdtwhere = esc.dataAtual();

                if (DateTime.Compare(vencdtitem, vencdtwhere) <= 0 && chkBloquearDiasAnteriores.Checked == true)
                {
                    MessageBox.Show("Data Operacional (" + vencdtitem.ToShortDateString() + ") deve ser maior que Data do Sistema (" + vencdtwhere.ToShortDateString() + "), verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                diaExtenso = vencdtitem.ToString("dddd", new CultureInfo("pt-BR"));

                // The string "0" marks "no radio selected"; the text here is only for the prompt,
                // because gerarDiaOperacional works out dia and diaViagem again on its own.
                string wdia = "0";

                if (rbtDia8.Checked == true)
                {
                    wdia = "Domingos e Feriados";
                }
                else if (rbtDia2.Checked == true)
                {
                    wdia = "Segunda à Sexta-Feira";
                }
                else if (rbtDia7.Checked == true)
                {
                    wdia = "Sabados";
                }
                else if (rbtDia9.Checked == true)
                {
                    wdia = "Recessos";
                }

                if (wdia.Equals("0"))
                {
                    MessageBox.Show("Necessário selecionar dia dos horários, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int wtipo = Convert.ToInt32(this.cmbTipo.SelectedValue);

                EscalasViagens escalasErros = new EscalasViagens();
                List<EscalasViagens> listaErros = new List<EscalasViagens>();
                // Trips without drivers only produce a warning; generation is still offered
                // afterwards.
                listaErros = escalasErros.listarErros(wtipo);

                if (listaErros.Count > 0)
                {
                    MessageBox.Show("Escalas de Viagens de " + this.cmbTipo.Text + " sem motoristas selecionados, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


                // Button2 (No) is the default, so pressing Enter on the prompt does not start the
                // generation.
                if (DialogResult.Yes == MessageBox.Show("Confirma criação do DIA OPERACIONAL: " + this.cmbTipo.Text + " - " + txtData.Text.ToUpper() + " (" + diaExtenso.ToUpper() + ") com horários de " + wdia.ToUpper() + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    this.gerarDiaOperacional();
                }

                // Runs whether the user answered Yes or No, putting the screen back in the state
                // btnCancelar_Click leaves.
                btnNovo.Enabled = true;
                gboxTipo.Enabled = false;
                gboxDiaSemana.Enabled = false;

                btnCancelar.Enabled = false;
                btnGravar.Enabled = false;

                // Re-checking and disabling the lock box means an unlock by password covers a
                // single attempt only.
                this.chkBloquearDiasAnteriores.Checked = true;
                this.chkBloquearDiasAnteriores.Enabled = false;
            }
        }

        /// <summary>
        /// Criar o DIA OPERACIONAL, selecionado.
        /// </summary>
        private void gerarDiaOperacional()
        {
            // Carries out the generation: it selects the schedules, checks kilometres, writes
            // movement and monitoring, saves the spreadsheet row and logs history; each check that
            // fails hides the progress panel and returns before anything is written.
            int wtipo = Convert.ToInt32(this.cmbTipo.SelectedValue);
            string wdata = Validacoes.dataBD(this.txtData.Text);

            DateTime wdt = DateTime.Parse(this.txtData.Text);
            // DayOfWeek plus one gives Sunday=1 through Saturday=7, matching the dia2 to dia6
            // column suffixes; for example, a Wednesday (DayOfWeek 3) becomes 4 and later yields "
            // and dia4 = 1".
            int wdia_semana = ((int)wdt.DayOfWeek) + 1;




            string wtipoDescricao = this.cmbTipo.Text;

            // Same radio-to-code mapping as in iniciar, but here it also stores the numeric code
            // in dia for the later writes.
            if (rbtDia8.Checked == true)
            {
                dia = 8;
                diaViagem = "Domingos e Feriados";
            }
            else if(rbtDia2.Checked == true)
            {
                dia = 2;
                diaViagem = "Segunda à Sexta-Feira";
            }
            else if (rbtDia7.Checked == true)
            {
                dia = 7;
                diaViagem = "Sabados";
            }
            else if (rbtDia9.Checked == true)
            {
                dia = 9;
                diaViagem = "Recessos";
            }

            if (dia == 0)
            {
                MessageBox.Show("Necessário selecionar dia dos horários, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // All work runs on the UI thread with no message pumping, so each label and the
                // bar are repainted explicitly with Refresh.
                panel1.Visible = true;
                lblMsg1.Text = "Aguarde a gravação das viagens do dia " + txtData.Text + " (" + this.cmbTipo.Text + ")";
                lblMsg2.Text = "RECUPERANDO ESCALAS DE VIAGENS, aguarde...";
                lblMsg3.Text = "RECUPERANDO VIAGENS CADASTRADAS, aguarde...";
                progressBar2.Value = 0;

                lblMsg1.Refresh();
                lblMsg2.Refresh();
                lblMsg3.Refresh();
                progressBar2.Refresh();

                //RECUPERA AS ESCALAS DO DIA OPERACIONAL, LISTA ECERTOS///////////////  
                Escalas obj = new Escalas();
                List<Escalas> lista = new List<Escalas>();

                // For example, with Domingos e Feriados this starts as " and e.dia = 8".
                string wcondicoes = " and e.dia = " + dia;
                condicaoDiaSemana = "";
                // The weekday filter applies only to Monday to Friday dates with set 2 or 9; for
                // example, a Friday date with Recessos gives wdia_semana 6 and " and dia6 = 1",
                // while Saturday or Sunday dates and sets 7 and 8 get no weekday filter.
                if (wdia_semana >= 2 && wdia_semana <= 6)
                {
                    if (dia == 2 || dia == 9)
                    {  //INDICA QUE SERÁ IDENTIFICADO DIA DA SEMANA.
                        switch (wdia_semana)
                        {
                            case 2:
                                condicaoDiaSemana = " and dia2 = 1";
                                break;
                            case 3:
                                condicaoDiaSemana = " and dia3 = 1";
                                break;
                            case 4:
                                condicaoDiaSemana = " and dia4 = 1";
                                break;
                            case 5:
                                condicaoDiaSemana = " and dia5 = 1";
                                break;
                            case 6:
                                condicaoDiaSemana = " and dia6 = 1";
                                break;
                            default:
                                condicaoDiaSemana = "";
                                break;
                        }
                    }
                }

                wcondicoes = wcondicoes + condicaoDiaSemana;

                string wordenacao = "t.tipo, e.dia, e.hora_inicial";
                if (lista != null)
                {
                    lista.Clear();
                }

                // Loads the schedules for the type, the date and the built conditions, ordered by
                // type, day and start hour.
                lista = obj.listar(wtipo, wordenacao, wcondicoes, wdata);

                // With no schedules the method stops before any deletion, so existing data for
                // that date stays untouched.
                if (lista.Count() == 0)
                {
                    panel1.Visible = false;
                    MessageBox.Show("Nenhum registro selecionado, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //FIM RECUPERA AS ESCALAS DO DIA OPERACIONAL, LISTA ECERTOS///////////////         

                //COMPARAÇÃO ENTRE O KMS ORIGINAL DAS ESCALAS E O KMS COM ALTERAÇÕES////
                string wondicoes = " where id_tipo=" + wtipo + " and dia=" + dia + condicaoDiaSemana;
                double wkms_operacional = obj.KmsSomados(wondicoes);

                EscalasViagens objv = new EscalasViagens();

                string wondicoesv = " where c.id_tipo = " + wtipo + " and c.dia = " + dia + " and e.desativada = 0" + condicaoDiaSemana;
                double wkms_operacionalv = objv.KmsSomados(wondicoesv);

                if (wkms_operacional != wkms_operacionalv)
                {
                    panel1.Visible = false;
                    MessageBox.Show("Diferença entre KMS ESCALAS e KMS VIAGENS, Aconselhavel rodar ATUALIZAÇÃO das Escalas...." + Environment.NewLine +
                                    "KMS ESCALAS: " + wkms_operacional.ToString() + Environment.NewLine +
                                    "KMS VIAGENS: " + wkms_operacionalv.ToString(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // FIM COMPARAÇÃO ENTRE O KMS ORIGINAL DAS ESCALAS E O KMS COM ALTERAÇÕES////

                string wtexto = txtData.Text + " - " + diaExtenso;

                // Monitoring is written only after movement succeeded; otherwise IsAcompanhamento
                // stays false and the error branch below deletes both tables for this date.
                bool IsMovimento = gravarMovimento(lista);
                bool IsAcompanhamento = false;
                if (IsMovimento == true)
                {
                    IsAcompanhamento = gravarAcompanhamento();
                }

                //MOVIMENTO ACOMPANHAMENTO E PLANILHAOPERACIONAL.
                Trafego.Entidades.Sistema objSistema = new Trafego.Entidades.Sistema();
                // The system record supplies the date and hour stamped on the history message.
                objSistema = objSistema.carregar();

                String strMsg = "";
                String strMsgRetorno = "";
                string wdataAtual = Validacoes.dataBD(this.txtData.Text);

                // Success path: builds the history text, computes the kilometre totals and then
                // saves the spreadsheet row.
                if (IsAcompanhamento == true)
                {
                    strMsgRetorno = "OK! Dia Operacional (" + txtData.Text + "-" + this.cmbTipo.Text + ") criado com sucesso.";
                    strMsg = "EM: " + objSistema.data.ToShortDateString() + " às " + objSistema.hora + "hs - Usuário: " + Perfil.usuario + " - Computador: " + Environment.MachineName.ToString();
                    strMsg = strMsg + Environment.NewLine + strMsgRetorno;

                    //GRAVAR Planilha Operacional
                    Acompanhamento acomp = new Acompanhamento();
                    string wcondicao = " where data = '" + wdataAtual + "' and id_tipo=" + wtipo;

                    // Useful kilometres leave out trips flagged ocioso=1; total minus useful gives
                    // the idle distance, so 1,200.00 programmed and 1,050.00 useful record 150.00
                    // in both idle fields.
                    string wcondicaoUteis = " where data = '" + wdataAtual + "' and id_tipo=" + wtipo + " and ocioso<>1";
                    double wkmsProgramado = acomp.KmsSomados(wcondicao);
                    double wkmsuteis = acomp.KmsSomados(wcondicaoUteis);

                    // The format "{0:0,0.00}" prints thousands separators and two decimals in the
                    // current culture.
                    strMsg = strMsg + Environment.NewLine + "Horários de " + diaViagem + " - " + totalEscalas.ToString() + " Escalas - Kms Programados: " + string.Format("{0:0,0.00}", wkmsProgramado)+ ", Uteis: " + string.Format("{0:0,0.00}", wkmsuteis);
                    strMsg = strMsg + Environment.NewLine + "-----------------------------------------------------";

                    MessageBox.Show("OK! Dia Operacional (" + txtData.Text + "-" + this.cmbTipo.Text + ") criado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.panel1.Visible = false;
                    

                    //verifica se ja foi grvado plnailha operacional, senão será gravado
                    PlanilhaOperacional objp = new PlanilhaOperacional();
                    string wcondicaop = " where tipo=" + wtipo + " and data='" + wdataAtual + "'";
                    // Loads any existing spreadsheet row for this type and date; the object is
                    // then filled with zeros except for type, date and the kilometre figures.
                    objp = objp.carregar(wcondicaop);

                    objp.tipo = wtipo;
                    objp.data = DateTime.Parse(wdataAtual);
                    objp.custo_km = 0;
                    objp.kms_rodados = 0;
                    objp.kms_programado = wkmsProgramado;
                    objp.kms_especial = 0;
                    objp.kms_ociosos_total = wkmsProgramado - wkmsuteis;
                    objp.kms_ociosos_desconto = wkmsProgramado - wkmsuteis;
                    objp.kms_uteis = wkmsuteis;
                    objp.kms_pagos = 0;
                    objp.tarifa = 0;
                    objp.passageiros = 0;
                    objp.cartao = 0;
                    objp.idoso = 0;
                    objp.escolar = 0;
                    objp.isento = 0;
                    objp.roubo = 0;
                    objp.vales_total = 0;
                    objp.confere_movimento = 0;
                    objp.confere_operacional = 0;
                    objp.confere_financeiro = 0;
                    // An id of 0 from carregar means no row exists yet, so a new one is inserted;
                    // otherwise the found row goes through atualizarMovimento.
                    if (objp.id == 0)
                    {
                        objp.incluir(objp);
                    }
                    else
                    {
                        objp.atualizarMovimento(objp);
                    }
                    //FIM grava Planilha Operacional
                }
                else
                {
                    // Failure path: records an error message and deletes Movimento and
                    // Acompanhamento rows for this type and date, so no partial day is kept.
                    strMsgRetorno = "ERRO! Na criação do Dia Operacional (" + txtData.Text + "-" + this.cmbTipo.Text + ")";
                    strMsg = "EM: " + objSistema.data.ToShortDateString() + " às " + objSistema.hora + " - Usuário: " + Perfil.usuario + " - Computador: " + Environment.MachineName.ToString();
                    strMsg = strMsg + Environment.NewLine + strMsgRetorno;
                    strMsg = strMsg + Environment.NewLine + "-----------------------------------------------------";

                    MessageBox.Show("ERRO! Na criação do Dia Operacional, REINICIE O PROCESSO DE CRIAÇÃO!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    //exclui Movimento e Acompanhamento, se error.
                    Movimento mov = new Movimento();
                    wtipo = Convert.ToInt32(this.cmbTipo.SelectedValue);
                    string wwhere = " and data = '" + wdataAtual + "'";
                    mov.excluirViagens(wtipo, wwhere);

                    Acompanhamento acom = new Acompanhamento();
                    acom.excluir(wtipo, Validacoes.dataBD(this.txtData.Text));
                }

                // verifica se será atualizado Historico, ou incluir
                string wcondicao12 = " order by data_operacional desc";
                // Both the success and failure paths reach this point, so every attempt that got
                // past the checks leaves a history entry.
                string wcondicaoData = " where id_tipo = " + wtipo + " and data_operacional = '" + wdataAtual + "'";
                MovimentoGerados objAtua = new MovimentoGerados();
                List<MovimentoGerados> listaAtua = new List<MovimentoGerados>();
                listaAtua = objAtua.listar(wcondicao12, wcondicaoData);
                int wcont = listaAtua.Count();

                // With no history row for this type and date one is created, with the operator
                // history empty.
                if (wcont == 0)
                {
                    objAtua.id_tipo = wtipo;
                    objAtua.data_operacional = DateTime.Parse(wdataAtual);
                    objAtua.valralor_historico = strMsg;
                    objAtua.operadora_historico = "";

                    objAtua.incluir(objAtua);

                }
                else
                {
                    // With an existing row the new message goes in front of the old text, so the
                    // newest entry reads first.
                    int id = objAtua.carregarData(wcondicaoData);
                    objAtua = objAtua.carregar(id);

                    String strMsgVALRALOR = objAtua.valralor_historico;
                    objAtua.valralor_historico = strMsg + Environment.NewLine + strMsgVALRALOR;

                    objAtua.atualizarVALRALOR(objAtua, wcondicaoData);
                }
                atualizarGrid();
                //FIM MOVIMENTO ACOMPANHAMENTO E PLANILHAOPERACIONAL..
            }
        }

        /// <summary>
        /// Gravar movimeto na tabela de viagens demandado e excluídas.
        /// </summary>
        private bool gravarMovimento(List<Escalas> listaEscala)
        {
            // Clearing first keeps trips from an earlier run out of this generation.
            listaMovimentoViagens.Clear();

            bool retorno = false;

            this.panel1.Visible = true;
            // Counters are doubles so the percentage is not integer division; 3 of 8 schedules
            // gives 37.5.
            double total = listaEscala.Count();
            double aux = 0;
            double aux2 = 0;
            double aux3 = 0;
            double percent = 0;

            Movimento wmovimento = new Movimento();
            int wtipo = Convert.ToInt32(this.cmbTipo.SelectedValue);
            string wdata = Validacoes.dataBD(txtData.Text);
            string wcondicao = " and data = '" + wdata + "'";
            lblMsg2.Text = "EXCLUINDO ARQUIVO MOVIMENTO, aguarde...";
            lblMsg4.Text = "";

            this.Refresh();
            // Existing movement for the type and date is deleted before writing, so regenerating a
            // day replaces it; if that deletion fails, nothing is written.
            if (wmovimento.excluirViagens(wtipo, wcondicao) == false)
            {
                panel1.Visible = false;
                MessageBox.Show("ERRO na exclusão <MOVIMENTO>, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return retorno;
            }

            foreach (var itemm in listaEscala)
            {
                Movimento objm = new Movimento();
                objm.id_tipo = itemm.id_tipo;

                objm.data = DateTime.Parse(txtData.Text);
                objm.id_escala = itemm.id;
                objm.escala = itemm.escala;
                objm.carro = itemm.carro;
                objm.catraca_inicial = 0;
                objm.catraca_final = 0;
                objm.passageiros = 0;
                objm.hodometro_inicial = 0;
                objm.hodometro_final = 0;
                objm.kms = 0;
                objm.substituicao = 0;
                objm.viagem_especial = itemm.viagem_especial;
                objm.kms_programados = itemm.kms;
                objm.boletim = 0;
                objm.hora_inicio = itemm.hora_inicial;
                objm.informe_inicial = itemm.informe_inicial;
                objm.informe_final = itemm.informe_final;
                objm.carroTipo = "";
                objm.maquina = "";
                objm.observacao = itemm.observacao;
                objm.wescalaDescricao = "";

                // Recess schedules (dia 9) are stored with dia 2, the weekday code.
                if(itemm.dia == 9)
                {
                    objm.dia = 2;
                }
                else
                {
                    objm.dia = itemm.dia;
                }

                aux = aux + 1;

                // GRAVA MOVIMENTO /////
                for (int i = 0; i < 51;)
                {
                    if (objm.incluir(objm))
                    {
                        List<EscalasViagens> listaMov = new List<EscalasViagens>();
                        EscalasViagens objMov = new EscalasViagens();
                        string wcondicao12 = " where e.id_escala = " + itemm.id + " and e.desativada <> 1";
                        string wordenacao12 = " order by e.hora_saida";
                        listaMov = objMov.listar(wcondicao12, wordenacao12);

                        listaMovimentoViagens.AddRange(listaMov);

                        aux2 = aux2 + 1;
                        break;
                    }
                    else
                    {
                        i = i + 1;
                        // The counter only grows on failure, so the 49th failed insert of one
                        // schedule ends the run with false; rows already written stay until the
                        // caller's error branch or the next run deletes them.
                        if (i == 49)
                        {
                            MessageBox.Show("ERRO! Na inclusão na tabela MOVIMENTO, REINICIE O PROCESSO DE CRIAÇÃO!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            panel1.Visible = false;
                            return retorno;
                        }
                    }
                }

                // For example, 5 of 20 schedules gives 25, shown with two decimals and truncated
                // to an int for the 0 to 100 bar.
                percent = (aux / total) * 100;

                lblMsg2.Text = "ESCALAS DE VIAGENS > Lendo (" + itemm.escala.Trim() + ") " + aux.ToString() + " de " + total.ToString() + " escalas - Gravadas (" + aux2.ToString().Trim() + ") - Atualizadas(" + aux3.ToString().Trim() + ")";
                lblMsg5.Text = percent.ToString("####0.00") + "% Concluído.";

                this.progressBar2.Value = (int)percent;
                this.panel1.Visible = true;

                this.lblMsg1.Refresh();
                this.lblMsg2.Refresh();
                this.lblMsg3.Refresh();
                this.lblMsg4.Refresh();
                this.lblMsg5.Refresh();
                this.progressBar2.Refresh();
            }

            this.progressBar2.Value = 100;
            this.panel1.Visible = true;
            wcondicao = " where id_tipo=" + wtipo + " and data = '" + wdata + "'";
            // The rows are counted again from the database and must equal the schedule count; on a
            // mismatch the movement for the date is deleted and false is returned.
            totalEscalas = wmovimento.registros(wcondicao);

            if (listaEscala.Count == totalEscalas)
            {
                retorno = true;
            }
            else
            {
                retorno = false;
                MessageBox.Show("ERRO! Ocorreu algum erro na criação do arquivo MOVIMENTO, REINICIE O PROCESSO DE CRIAÇÃO!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                wcondicao = " and data = '" + wdata + "'";
                lblMsg2.Text = "Excluindo arquivo MOVIMENTO, aguarde...";

                if (wmovimento.excluirViagens(wtipo, wcondicao) == false)
                {
                    MessageBox.Show("ERRO na exclusão <MOVIMENTO>, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            this.panel1.Visible = false;
            return retorno;
        }

        /// <summary>
        /// Grava viagens.
        /// </summary>
        private bool gravarAcompanhamento()
        {
            int wtipo = Convert.ToInt32(cmbTipo.SelectedValue);
            // Company id derived from the type, stored on every row written below.
            int wempresa = Validacoes.tipoEmpresa(wtipo);

            bool retorno = false;

            string wdataAtual = Validacoes.dataBD(txtData.Text);

            Acompanhamento acomp = new Acompanhamento();

            // Monitoring rows for the type and date are removed first, so rows from a previous
            // generation are not counted in the check at the end.
            if (acomp.excluir(wtipo, wdataAtual) == false)
            {
                MessageBox.Show("ERRO na exclusão <ACOMPANHAMENTO>, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return retorno;
            }

            panel1.Visible = true;
            // Reference kilometres for the final check, rounded to two decimals like the database
            // sum it is compared with.
            double kmsOriginais = Math.Round(listaMovimentoViagens.Sum(item => item.wkms_total), 2);
            double totalAcompanhamentos = listaMovimentoViagens.Count();
            double percent = 0;

            double contGeral = 0;
            double contAcomp = 0;
            double contAcompJaExistente = 0;
            double contAcompDuplicadas = 0;
            int tentativa = 0;
            bool isGravado = false;
            int contErros = 0;

            this.progressBar2.Value = 0;
            this.Refresh();

            // Each trip's schedule, route, times, driver and flags are copied, while the run-time
            // tracking fields start at zero or empty.
            foreach (var dataGRV in listaMovimentoViagens)
            {
                Acompanhamento acomp2 = new Acompanhamento();

                acomp2.data = DateTime.Parse(Validacoes.dataBD(txtData.Text));
                acomp2.carro = dataGRV.carro;
                acomp2.hora_chegada_terminal = "";
                acomp2.hora_saida_terminal = "";
                acomp2.click_chegada_terminal = 0;
                acomp2.click_saida_terminal = 0;
                acomp2.motorista = dataGRV.motorista;
                acomp2.escala = dataGRV.wescala;
                acomp2.trajeto_ida = dataGRV.wtrajeto_ida;
                acomp2.trajeto_volta = dataGRV.wtrajeto_volta;
                acomp2.id_itinerario = dataGRV.id_itinerario;
                acomp2.id_itinerario_nome = dataGRV.wid_nome;
                acomp2.itinerario = dataGRV.witinerario;
                acomp2.complemento = dataGRV.wcomplemento;
                acomp2.hora_saida = dataGRV.hora_saida;
                acomp2.hora_volta = dataGRV.hora_volta;
                acomp2.hora_acerto = dataGRV.hora_acerto;
                acomp2.terminal = dataGRV.wterminal;
                // kms and kms_original both start from the trip total, so the stored sum can be
                // compared with kmsOriginais.
                acomp2.kms = dataGRV.wkms_total;
                acomp2.kms_original = dataGRV.wkms_total;
                acomp2.adaptado = dataGRV.wadaptado;
                acomp2.id_escalas_viagens = dataGRV.id;
                acomp2.plataforma = dataGRV.wplataforma;
                acomp2.excluirViagem = dataGRV.excluirViagem;
                acomp2.cancelado = 0;
                acomp2.ocioso = dataGRV.ocioso;
                acomp2.hora_escala = dataGRV.hora_escala;
                acomp2.horario_dia = diaViagem;
                acomp2.carro_confere = "0";
                acomp2.id_escala = dataGRV.id_escala;
                acomp2.excluir_catraca = dataGRV.excluirCatraca;
                acomp2.local_saida = dataGRV.wlocal_saida;
                acomp2.local_chegada = dataGRV.wlocal_chegada;

                acomp2.substituicao = 0;
                acomp2.substituicao_id = 0;
                acomp2.substituicao_kms = 0;
                acomp2.maquina = "";
                acomp2.observ_fiscal = "";
                acomp2.id_tipo = wtipo;
                acomp2.id_empresa = wempresa;

                acomp2.id_motorista = dataGRV.id_motorista;
                acomp2.avisoViagem = dataGRV.avisoViagem;
                acomp2.servico = dataGRV.wservico;
                acomp2.substituicaoMotivo = "";
                acomp2.MotoristaLog = "";
                acomp2.desativada = dataGRV.desativada;
                acomp2.planilhaUtilizacao = dataGRV.planilhaUtilizacao;
                acomp2.ocultarMarcha = dataGRV.ocultarMarcha;

                
                // The day comes from the form's dia field, not from the trip, with the same 9-to-2
                // mapping used for Movimento.
                if (dia == 9)
                {
                    acomp2.dia = 2;
                }
                else
                {
                    acomp2.dia = dia;
                }

                //GRAVAÇÃO VIAGEM
                lblMsg4.Text = "(Gravando Viagem Escala: " + acomp2.escala.Trim() + " - Itinerário: " + acomp2.itinerario.Trim() + " - Saída: " + acomp2.hora_saida + ")";
                lblMsg4.Refresh();

                tentativa = 0;
                isGravado = false;
                // An insert is retried up to 90000 failed attempts; success ends the loop by
                // pushing tentativa past the bound, and contErros adds up failures across all
                // trips.
                while(tentativa < 90000)
                {
                    if (acomp2.incluir(acomp2) == true)
                    {
                        contAcomp = contAcomp + 1;
                        isGravado = true;
                        tentativa = 999999999;
                    }
                    else
                    {
                        contErros = contErros + 1;
                        tentativa = tentativa + 1;
                    }
                }

                //FIM GRAVAÇÃO VIAGEM

                //SEGUENCIA GRAVAÇÃO
                if (isGravado == true)
                {
                    contGeral = contGeral + 1;
                    percent = (contGeral / totalAcompanhamentos) * 100;

                    panel1.Visible = true;
                    lblMsg3.Text = "VIAGENS CADASTRADAS > Lendo " + contGeral.ToString() + " de " + totalAcompanhamentos.ToString() + " viagens.";
                    lblMsg3.Text = lblMsg3.Text + " - Viagens já existentes: " + contAcompJaExistente.ToString() + " - Viagens Gravadas: " + contAcomp.ToString() + " - Viagens Duplicadas: " + contAcompDuplicadas.ToString();
                    lblMsg5.Text = percent.ToString("####0.00") + "% Concluído.";
                    this.progressBar2.Value = (int)percent;

                    this.lblMsg1.Refresh();
                    this.lblMsg2.Refresh();
                    this.lblMsg3.Refresh();
                    this.lblMsg4.Refresh();
                    this.lblMsg5.Refresh();
                    this.progressBar2.Refresh();
                }else{
                    MessageBox.Show("ERRO na gravação da viagems, reinicia processo.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
                //FIM SEGUENCIA GRAVAÇÃO
            }

            this.progressBar2.Value = 100;
            this.Refresh();
            this.panel1.Visible = false;
            //VERIFICAÇAÕ
            Acompanhamento wacomp = new Acompanhamento();
            string wcondicoes = " where data = '" + wdataAtual + "' and id_tipo = " + wtipo;

            // Both counts come from the stored rows for this date and type, so any missing or
            // extra row makes the result false.
            int totalWacomp = wacomp.totalRegistros(wcondicoes);
            double kmsWacomp = Math.Round(wacomp.KmsSomados(wcondicoes), 2);

            if ((int)totalAcompanhamentos == totalWacomp)
            {
                retorno = true;
            }
            else
            {
                retorno = false;
            }

            // Kilometre sums are compared exactly after rounding both to two decimals; a mismatch
            // shows both totals and forces false even when the counts agreed.
            if (kmsWacomp == kmsOriginais)
            {
                // Matching kilometres keep the result of the count check above.
            }
            else
            {
                MessageBox.Show("ERRO nos Kms Gerados:" + Environment.NewLine + "Escalas: " + kmsOriginais.ToString() + Environment.NewLine + "Acompanhamento: " + kmsWacomp.ToString() + ", verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                retorno = false;
            }
            //FIM VERIFICAÇÃO

            return retorno;
        }
        private void txtData_ValueChanged(object sender, EventArgs e)
        {
            alterarDia();
        }
        /// <summary>
        /// Sets the default schedule set from the weekday: Sunday picks Domingos e Feriados,
        /// Saturday picks Sábados and any other day Segunda à Sexta; Recessos is never chosen
        /// automatically.
        /// </summary>
        private void alterarDia()
        {
            DateTime wdataSelecionada = DateTime.Parse(txtData.Text);
            int wdia_semana = (int)wdataSelecionada.DayOfWeek;
            diaExtenso = wdataSelecionada.ToString("dddd", new CultureInfo("pt-BR"));
            if (wdia_semana == 0)
            {
                this.rbtDia8.Checked = true;
            }
            else if (wdia_semana == 6)
            {
                this.rbtDia7.Checked = true;
            }
            else
            {
                this.rbtDia2.Checked = true;
            }
        }

        /// <summary>
        /// Carregar mais informações que estão no DB.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 0 holds the hidden id; the two history texts of that generated day are loaded
            // into the read-only boxes.
            int wid = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            MovimentoGerados objMovimento = new MovimentoGerados();
            objMovimento = objMovimento.carregar(wid);

            this.txtVALRALOR.Text = objMovimento.valralor_historico;
            this.txtOperadora.Text = objMovimento.operadora_historico;
        }
        /// <summary>
        /// Input of four characters or more is compared with a fixed literal; a match only enables
        /// the lock check box, so the user can then uncheck it and generate past days.
        /// </summary>
        private void txtDesbloquear_Validated(object sender, EventArgs e)
        {
            string wsenha = txtDesbloquear.Text.Trim();
            if (wsenha.Length > 3)
            {
                if (wsenha.Equals("<UNLOCK_PASSWORD>"))
                {
                    MessageBox.Show("Senha de liberação aceita.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.chkBloquearDiasAnteriores.Enabled = true;
                }
                else
                {
                    MessageBox.Show("Senha de liberação incorreta.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The box is cleared whether or not the input matched, so the entry never stays on
            // screen.
            txtDesbloquear.Text = "";
        }

        /// <summary>
        /// Excluir algum DIA OPERACIONAL.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (dataGridView1.Columns[e.ColumnIndex].Name == "ColumnDelete")
            {
                int wid = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                // Keeps the first ten characters of the printed cell value, which is the date part
                // when it prints as day/month/year followed by a time.
                string wdataBD = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Substring(0, 10);
                int wtipo = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[2].Value);
                string wtipoDescricao = dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString();

                Escalas obj = new Escalas();
                DateTime vencdtitem = DateTime.Parse(wdataBD);
                DateTime vencdtwhere = obj.dataAtual();

                // Only days after the system date can be deleted; the current day and earlier are
                // refused.
                if (DateTime.Compare(vencdtitem, vencdtwhere) <= 0)
                {
                    MessageBox.Show("Somente Dias Operacionais futuros podem ser excluídos, depois de " + vencdtwhere.ToShortDateString() + ".", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (MessageBox.Show("Confirma exclusão do Dia Operacional?" + Environment.NewLine +
                    "DATA: " + wdataBD + " - TIPO: " + wtipoDescricao, "Confirmação.",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string wdata = Validacoes.dataBD(wdataBD);
                    bool Isdeletado = false;

                    //EXCLUI MOVIMENTO
                    Movimento objm = new Movimento();
                    string wwhere = " and data = '" + wdata + "'";
                    // Monitoring is deleted only after movement was deleted, and history is
                    // written only if both succeeded.
                    if (objm.excluirViagens(wtipo, wwhere))
                    {
                        Acompanhamento ac = new Acompanhamento();
                        if (ac.excluir(wtipo, wdata))
                        {
                            Isdeletado = true;
                        }
                        else
                        {
                            MessageBox.Show("ERRO na exclusão <ACOMPANHAMENTO>, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);                            
                        }
                    }
                    else
                    {
                        MessageBox.Show("ERRO na exclusão <MOVIMENTO>, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (Isdeletado == true)
                    {
                        //grava mensagem no historico
                        Trafego.Entidades.Sistema objSistema = new Trafego.Entidades.Sistema();
                        objSistema = objSistema.carregar();

                        String strMsgRetorno = "EXCLUIU Dia Operacional <" + wdataBD + " - " + wtipoDescricao.Trim() + ">";
                        String strMsg = "EM: " + objSistema.data.ToShortDateString() + " às " + objSistema.hora + " - Usuário: " + Perfil.usuario + " - Computador: " + Environment.MachineName.ToString();
                        strMsg = strMsg + Environment.NewLine + strMsgRetorno;
                        strMsg = strMsg + Environment.NewLine + "-----------------------------------------------------";
                       
                        // The MovimentoGerados row itself is kept with the deletion note added in
                        // front of its history, so the day still appears in the grid.
                        string wcondicao = " where id = " + wid;
                        MovimentoGerados objAtua = new MovimentoGerados();

                        objAtua = objAtua.carregar(wid);

                        String strMsgVALRALOR = objAtua.valralor_historico;
                        objAtua.valralor_historico = strMsg + Environment.NewLine + strMsgVALRALOR;

                        objAtua.atualizarVALRALOR(objAtua, wcondicao);
                        atualizarGrid();

                        MessageBox.Show("Dia Operacional excluído com sucesso, verifique informações no histórico do dia.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        /// <summary>
        /// Shades each row by the parity of its date's day of month: day 14 gives silver, day 15
        /// white, so consecutive dates alternate.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int cont = 0;
            if (e.Value != null &&
                e.ColumnIndex == 1)
            {
                String wvenc = e.Value.ToString();

                DateTime dtitem = DateTime.Parse(wvenc);

                int wresto = dtitem.Day;


                cont = wresto % 2;

                if (cont == 0)
                {
                    // Setting the row's DefaultCellStyle colours the whole row, not just the date
                    // cell being formatted.
                    DataGridViewRow r = dataGridView1.Rows[e.RowIndex];
                    r.DefaultCellStyle.BackColor = Color.Silver;
                    r.DefaultCellStyle.ForeColor = Color.Black;
                }
                else
                {
                    DataGridViewRow r = dataGridView1.Rows[e.RowIndex];
                    r.DefaultCellStyle.BackColor = Color.White;
                    r.DefaultCellStyle.ForeColor = Color.Black;
                }

            }
        }

        private void btnEscalasErros_Click(object sender, EventArgs e)
        {
            // Opens the list of trips without drivers as a modal dialog, with argument 0.
            FrmEscalasViagensErros frm = new FrmEscalasViagensErros(0);
            frm.ShowDialog();
        }

        /// <summary>
        /// Worker-thread step: sleeps p milliseconds eleven times (i from 0 to 10) and posts label
        /// updates through BeginInvoke, since controls may only be touched on the UI thread.
        /// </summary>
        private void TarefaLonga(int p)
        {
            for (Int32 i = 0; i <= 10; i++)
            {
                System.Threading.Thread.Sleep(p);
                this.labelStatus2.BeginInvoke((Action)(() => { this.labelStatus2.Text = "Tarefa 1/2: " + i.ToString() + " comcluída"; }));
            }
        }

        private void txtDesbloquear_TextChanged(object sender, EventArgs e)
        {

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each of the 100 passes calls TarefaLonga(20), about 11 × 20 = 220 ms, so a full run
            // takes roughly 22 seconds; progress i is reported after each pass.
            for (Int32 i = 0; i < 100; i++)
            {
                this.TarefaLonga(20);//Chama o método que será executado em segundo plano, passando o tempo de execução (int)
                this.backgroundWorker1.ReportProgress(i);//Este método avisa o BackGroundWorker para indicar o progresso

                // Cancellation is only checked between passes, so a cancel request takes effect
                // after the current pass.
                if (this.backgroundWorker1.CancellationPending == true)//Verifica se foi Cancelado
                {
                    e.Cancel = true;//Cancela a execução da Thread
                    this.backgroundWorker1.ReportProgress(0); //Reporta o valor 0 ao progress
                    return;//Interrompe a execução do método
                }
            }

            this.backgroundWorker1.ReportProgress(100); //Fim
        }

        /// <summary>
        /// Raised on the UI thread, so the bar and label can be set directly; values stay within
        /// the bar's 0 to 100 range.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
            this.labelStatus1.Text = e.ProgressPercentage.ToString() + "%";
        }

        /// <summary>
        /// Sets the status text from the outcome (cancelled, failed or finished) and re-enables the
        /// start button in every case.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.labelStatus2.Text = "Operação Cancelada pelo Usuário!";
                this.btnCancelarProcesso.Enabled = true;
                this.labelStatus1.Text = string.Empty;
            }
            else if (e.Error != null)
            {
                this.labelStatus2.Text = "Aconteceu um erro durante a execução do processo!";
            }
            else
            {
                this.labelStatus2.Text = "Tarefa Concluida com sucesso!";
            }

            this.btnIniciar.Enabled = true;
        }

        private void btnIniciar_Click(object sender, EventArgs e)
        {
            this.panelProgresso.Visible = true;
            // Disabling the button prevents a second RunWorkerAsync while busy, which
            // BackgroundWorker would reject with an exception.
            this.btnIniciar.Enabled = false;
            this.progressBar1.Style = ProgressBarStyle.Blocks;
            this.progressBar1.Value = 0;
            this.backgroundWorker1.RunWorkerAsync(); //Inicia a execução em segundo plano
        }

        private void btnCancelar2_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; DoWork stops at its next check, and
            // RunWorkerCompleted re-enables this button after a cancellation.
            if (this.backgroundWorker1.IsBusy) //Verifica se o job ainda está rodando
            {
                this.backgroundWorker1.CancelAsync(); //Solicita o cancelamento
            }

            this.btnCancelarProcesso.Enabled = false;
            this.labelStatus1.Text = "Cancelando...";
        }
    }
}
