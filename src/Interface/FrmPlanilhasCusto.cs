/*
 * Opens a monthly cost sheet for a chosen company and fills the form's tabs from it. The Load
 * handler fills the company combo, styles the line grid headers and turns off calculation and
 * saving for a read-only profile. Choosing a period builds the first-day and last-day strings of
 * the selected month, then looks up the sheet for that company, month and year. If none exists, it
 * creates one first. carregarTelaPlanilha then stores the sheet id in idPlanilha and calls each
 * section loader in a fixed order. Each loader reads its own record by that id, creates the record
 * if it is missing, and writes the values into text boxes using pt-BR number formatting.
 */
using Trafego.Entidades;
using Trafego.Negocio;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Drawing;
using System.Resources;

using System.Globalization;

namespace Trafego.Interface
{
    public partial class FrmPlanilhasCusto : Form
    {
        /// <summary>
        /// Id of the sheet on screen. Every carregarPlanilha_* method reads it, so
        /// carregarTelaPlanilha must set it before any of them runs. It stays 0 until a sheet is
        /// loaded.
        /// </summary>
        int idPlanilha = 0;
        /// <summary>
        /// First day of the chosen month as "01/MM/yyyy", set by the period button. For MARÇO 2023
        /// this is "01/03/2023".
        /// </summary>
        string wdata1 = "";
        /// <summary>
        /// Last day of the chosen month, taken from DateTime.DaysInMonth. For FEVEREIRO 2024 this
        /// is "29/02/2024" because 2024 is a leap year.
        /// </summary>
        string wdata2 = "";
        string dataInicial = "";
        string dataFinal = "";

        List<plCusto_GridFrota> listaFrota = new List<plCusto_GridFrota>();

        /// <summary>
        /// Company chosen when the period was confirmed. It is 0 when the combo has no selection or
        /// its value is not an integer, and that 0 is still used in the sheet lookup.
        /// </summary>
        int idEmpresa = 0;
        double kmsOciososPadrao = 0.05;
        public FrmPlanilhasCusto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the company combo before the grid styling and the profile check. The period button
        /// reads the combo's SelectedValue, so it needs this binding in place.
        /// </summary>
        private void FrmPlanilhasCusto_Load(object sender, EventArgs e)
        {
            carregarEmpresas();
            GridColor();
            // A read-only profile can open and look at a sheet but not calculate the lines or
            // save; both handlers repeat this check.
            if (Perfil.somenteConsultar == true)
            {
                btnCalcularMovimento.Enabled = false;
                btnGravar.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets EnableHeadersVisualStyles to false first; otherwise WinForms ignores the header
        /// BackColor values below. Columns 0 to 12 get green headers and columns 13 to 18 get dark
        /// blue, RGB(0, 64, 128). The grid must have at least 19 columns, or indexing a column
        /// throws.
        /// </summary>
        void GridColor()
        {
            p1_1_GridLinhas.EnableHeadersVisualStyles = false;
            p1_1_GridLinhas.Columns[0].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[1].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[2].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[3].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[4].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[5].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[6].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[7].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[8].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[9].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[10].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[11].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[12].HeaderCell.Style.BackColor = Color.Green;
            p1_1_GridLinhas.Columns[13].HeaderCell.Style.BackColor = Color.FromArgb(00, 64,128);
            p1_1_GridLinhas.Columns[14].HeaderCell.Style.BackColor = Color.FromArgb(00, 64, 128);
            p1_1_GridLinhas.Columns[15].HeaderCell.Style.BackColor = Color.FromArgb(00, 64, 128);
            p1_1_GridLinhas.Columns[16].HeaderCell.Style.BackColor = Color.FromArgb(00, 64, 128);
            p1_1_GridLinhas.Columns[17].HeaderCell.Style.BackColor = Color.FromArgb(00, 64, 128);
            p1_1_GridLinhas.Columns[18].HeaderCell.Style.BackColor = Color.FromArgb(00, 64, 128);
        }

        /// <summary>
        /// Binds the company list returned by listar("") to the combo. The "id" member becomes
        /// SelectedValue, which the period button parses as the company id, and "nome" is the text
        /// shown.
        /// </summary>
        void carregarEmpresas()
        {
            Empresas empresas = new Empresas();
            comboEmpresas.DataSource = empresas.listar("");
            comboEmpresas.ValueMember = "id";
            comboEmpresas.DisplayMember = "nome";
        }

        /// <summary>
        /// Turns the month and year chosen in the combos into a period, then opens the matching
        /// sheet, creating it when it does not exist yet. Each combo read is wrapped in try/catch,
        /// so a missing selection becomes an empty month or a year of 0 instead of an exception.
        /// </summary>
        private void btnSelecionarPeriodo_Click(object sender, EventArgs e)
        {
            try
            {
                // A null SelectedValue or non-numeric text lands in the catch and leaves idEmpresa
                // at 0. The method still goes on to look up a sheet for company 0.
                idEmpresa = int.Parse(comboEmpresas.SelectedValue.ToString());
            }
            catch { idEmpresa = 0; }
            
            string wdia = "01";
            string wmes = "";
            int wano = 0;
            string wnomeMes = "";

            try
            {
                // With no month selected, SelectedItem is null and ToString throws. The empty
                // catch leaves wnomeMes as "", which the check below rejects.
                wnomeMes = comboMes.SelectedItem.ToString();
            }
            catch { }

            try
            {
                // A year that fails to parse is treated the same as no year, through the wano == 0
                // check below.
                wano = int.Parse(comboAno.SelectedItem.ToString());
            }
            catch { wano = 0; }

            // Both parts are required. On failure the label shows "ERRO" and nothing is loaded, so
            // wdata1, wdata2 and the current sheet stay as they were.
            if (wano == 0 || wnomeMes.Equals(""))
            {
                MessageBox.Show("Necessário Selecionar Mês e Ano.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblDatasCalculo.Text = "ERRO";
            }
            else
            {
                // Month names must match the combo items exactly, in upper case with the cedilla
                // in MARÇO. Any other text maps to "0", and DaysInMonth then throws for month 0,
                // which nothing here catches.
                switch (wnomeMes)
                {
                    case "JANEIRO":
                        wmes = "01";
                        break;
                    case "FEVEREIRO":
                        wmes = "02";
                        break;
                    case "MARÇO":
                        wmes = "03";
                        break;
                    case "ABRIL":
                        wmes = "04";
                        break;
                    case "MAIO":
                        wmes = "05";
                        break;
                    case "JUNHO":
                        wmes = "06";
                        break;
                    case "JULHO":
                        wmes = "07";
                        break;
                    case "AGOSTO":
                        wmes = "08";
                        break;
                    case "SETEMBRO":
                        wmes = "09";
                        break;
                    case "OUTUBRO":
                        wmes = "10";
                        break;
                    case "NOVEMBRO":
                        wmes = "11";
                        break;
                    case "DEZEMBRO":
                        wmes = "12";
                        break;
                    default:
                        wmes = "0";
                        break;
                }

                // The two-digit text is parsed back to an integer. For example, "09" becomes 9,
                // which is the value used in the sheet lookup and stored on a new sheet.
                int mes = int.Parse(wmes);
                int dia = DateTime.DaysInMonth(wano, int.Parse(wmes));

                // Strings are day/month/year with a zero-padded month. For JULHO 2022, wdata1 is
                // "01/07/2022", wdata2 is "31/07/2022", and the label reads "01/07/2022 à
                // 31/07/2022".
                wdata1 = wdia + "/" + wmes + "/" + wano.ToString();
                wdata2 = dia.ToString() + "/" + wmes + "/" + wano.ToString();
                lblDatasCalculo.Text = wdata1 + " à " + wdata2;

                plCusto elPlCusto = new plCusto();
                // Looks up the sheet by the key (company, month, year). An id of 0 on the result
                // means no sheet exists for that key yet.
                elPlCusto = elPlCusto.carregarCondicao(idEmpresa, mes, wano);

                if (elPlCusto.id == 0 || elPlCusto == null)
                {
                    // Writes the key onto the returned object and inserts it. The reload that
                    // follows fetches the row again so the object carries the id assigned on
                    // insert, which carregarTelaPlanilha then reads.
                    MessageBox.Show("Planilha não existente, será criada agora.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    elPlCusto.idEmpresa = idEmpresa;
                    elPlCusto.mes = mes;
                    elPlCusto.ano = wano;
                    elPlCusto.incluir(elPlCusto);
                    elPlCusto = elPlCusto.carregarCondicao(idEmpresa, mes, wano);
                    carregarTelaPlanilha(elPlCusto);
                }
                else
                {
                    carregarTelaPlanilha(elPlCusto);
                }
            }
        }

        /// <summary>
        /// Shows the sheet id in txtId and parses it back into idPlanilha. If parsing fails, the
        /// method returns before any loader runs and the tab control is left as it was. The loaders
        /// run in a fixed order: section 1.1, then 1.2 and 1.3, then the passenger section, then
        /// 2.1 with its sub-sections a, b and c, then 2.2, section 4 and the annexes. Each loader
        /// creates its own record for this id if it is missing.
        /// </summary>
        void carregarTelaPlanilha(plCusto planilhaCusto)
        {
            txtId.Text = planilhaCusto.id.ToString();
            try
            {
                idPlanilha = int.Parse(txtId.Text);
            }
            catch
            {
                MessageBox.Show("ERRO! No carregamento da Planilha, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            carregarPlanilha_1_1();
            carregarPlanilha_1_2();
            carregarPlanilha_1_3();

            carregarPlanilha_Passageiros();
            
            carregarPlanilha_2_1();
            carregarPlanilha_2_1a();
            carregarPlanilha_2_1b();
            carregarPlanilha_2_1c();
            carregarPlanilha_2_2();

            carregarPlanilha_4();

            carregarPlanilha_Anexo1();
            carregarPlanilha_Anexo234();
            carregarPlanilha_Anexo5();
            carregarPlanilha_Anexo67();
            carregarPlanilha_Anexo8();
            carregarPlanilha_Anexo10ATS();
            carregarPlanilha_Anexo10a();
            carregarPlanilha_Anexo10b();
            carregarPlanilha_Anexo10c();


            // The tabs are enabled only after every loader has returned. The success message
            // therefore appears only once the whole sheet has been filled.
            tabControl1.Enabled = true;
            MessageBox.Show("Planilha Carregada.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //================ PLANILHA 1.1 --------------------
        void carregarPlanilha_1_1()
        {
            plCusto_1_1 elPl = new plCusto_1_1();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.id_plcusto = idPlanilha;
                elPl.incluir(elPl);
                elPl = elPl.carregar(idPlanilha);
            }

            // Both radio buttons are cleared first so a choice from a previously opened sheet does
            // not carry over. A tipo_dados_informado of 1 selects consolidated monthly, 2 selects
            // detailed, and any other value leaves both cleared.
            p1_1_rbtconsolidadomensal.Checked = false;
            p1_1_rbtdetalhado.Checked = false;

            if (elPl.tipo_dados_informado == 1)
            {
                p1_1_rbtconsolidadomensal.Checked = true;
            }

            if (elPl.tipo_dados_informado == 2)
            {
                p1_1_rbtdetalhado.Checked = true;
            }

            p1_1_txtMeses.Text = elPl.periodo_meses.ToString();
            // The custom format "0,0.00" under pt-BR uses a dot for thousands, a comma for
            // decimals and at least two integer digits. So 12345.678 shows as "12.345,68" and 5
            // shows as "05,00".
            p1_1_lblKmsProgramados.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_media_mensal);

            // carregarMovimento is called only after the section 1.1 fields have been written.
            carregarMovimento();
        }

        //===================== PLANILHA 2.1.a ---------------------

        void carregarPlanilha_2_1a()
        {
            plCusto_2_1a elPl = new plCusto_2_1a();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }
            // Manual and automatic values are shown side by side: per-vehicle consumption, average
            // kilometres and total consumption, followed by the fleet total. All use two decimals
            // in pt-BR.
            p21a_txtConsumoManual.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.consumo_convencional_semar_manual);
            p21a_txtConsumoAutomatico.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.consumo_convencional_semar_automatico);
            p21a_txtKmsManual.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.mediakms_convencional_semar_manual);
            p21a_txtKmsAutomatico.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.mediakms_convencional_semar_automatico);
            p21a_txtConsumoManualTotal.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.consumototal_convencional_semar_manual);
            p21a_txtConsumoAutomaticoTotal.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.consumototal_convencional_semar_automatico);
            p21a_txtConsumoFrotaTotal.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.consumo_total);
        }

        //================ PLANILHA 2.1.b ---------------------

        void carregarPlanilha_2_1b()
        {
            plCusto_2_1b elPl = new plCusto_2_1b();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }

            p21b_txtValorChassi.Text = Validacoes.txtDouble(elPl.convencional_chassi_valor, 2);
            p21b_txtValorCarroceria.Text = Validacoes.txtDouble(elPl.convencional_carroceria_valor, 2);

            p21b_txtValorNovoManual.Text = Validacoes.txtDouble(elPl.valor_novo_manual, 2);
            p21b_txtValorNovoAutomatico.Text = Validacoes.txtDouble(elPl.valor_novo_automatico, 2);

            p21b_txtNominadorVECManual.Text = Validacoes.txtDouble(elPl.nominador_vec_manual, 2);
            p21b_txtNominadorVECAutomatico.Text = Validacoes.txtDouble(elPl.nominador_vec_automatico, 2);

            // The two denominators go through txtInt, while every other field in this section goes
            // through txtDouble with 2 as the second argument.
            p21b_txtDenominadorVECManual.Text = Validacoes.txtInt(elPl.denominador_vec_manual);
            p21b_txtDenominadorVECAutomatico.Text = Validacoes.txtInt(elPl.denominador_vec_automatico);

            p21b_txtValorClasseManual.Text = Validacoes.txtDouble(elPl.valor_classe_manual, 2);
            p21b_txtValorClasseAutomatico.Text = Validacoes.txtDouble(elPl.valor_classe_automatico, 2);

            p21b_txtVEC.Text = Validacoes.txtDouble(elPl.vec, 2);
            p21b_txtVECBasico.Text = Validacoes.txtDouble(elPl.vec_basico, 2);
        }

        //================ PLANILHA 2.1.C ---------------------
        void carregarPlanilha_2_1c()
        {
            plCusto_2_1c elPl = new plCusto_2_1c();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }
            // The number of decimals changes from item to item: two, four or five. With
            // "0,0.00000", 0.123456 shows as "00,12346" because the pattern forces two integer
            // digits. Change a format only together with the item it belongs to.
            p21c_txt311.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item311);
            p21c_txt321.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00000}", elPl.item321);
            p21c_txt331.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item331);
            p21c_txt332.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item332);
            p21c_txt341.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item341);
            p21c_txt342.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item342);
            p21c_txt351.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00000}", elPl.item351);
            p21c_txt361.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item361);
            p21c_txt371.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item371);
            p21c_txt372.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item372);
            p21c_txt373.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item373);
            p21c_txt374.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item374);
            p21c_txt375.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item375);
            p21c_txt376.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item376);
            p21c_txt377.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item377);
            p21c_txt378.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item378);
            p21c_txt379.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item379);
            p21c_txt3710.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item3710);
            p21c_txt3711.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item3711);
            p21c_txt3712.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.0000}", elPl.item3712);
            p21c_txt3713.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3713);
            p21c_txt3714.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3714);
            p21c_txt391.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item391);
            p21c_txt392.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item392);
            p21c_txt393.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item393);
            p21c_txt3101.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3101);
            p21c_txt3102.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3102);
            p21c_txt3103.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3103);
            p21c_txt3104.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3104);
            p21c_txt3111.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3111);
            p21c_txt3121.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3121);
            p21c_txt3122.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3122);
            p21c_txt3123.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3123);
            p21c_txt3124.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item3124);
        }

        //================ PLANILHA 2.2 ---------------------
        void carregarPlanilha_2_2()
        {
            plCusto_2_2 elPl = new plCusto_2_2();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }
            p22_txtCustoFixo.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.custo_fixo);
            p22_txt221.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item221);
            p22_txt2211.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item2211);
            p22_txt222.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item222);
            p22_txt2221.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item2221);
            p22_txt223.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item223);
            p22_txt2231.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item2231);
            p22_txt2232.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item2232);

            // The fields shown jump from item 2232 to item 225; these four text boxes are filled
            // the same way as those above.
            p22_txt225.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item225);
            p22_txt226.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item226);
            p22_txt227.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item227);
            p22_txt228.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item228);
        }

        //================ PLANILHA 4 ---------------------
        void carregarPlanilha_4()
        {
            plCusto_4 elPl = new plCusto_4();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }
            p4_txtCT.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.ct);
            p4_txt41.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item41);
            p4_txt42.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item42);
            p4_txt43.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item43);
            p4_txt44.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.item44);
        }

        //================ PLANILHA 1.2 --------------------
        void carregarPlanilha_1_2()
        {
            plCusto_1_2 elPl = new plCusto_1_2();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.incluirPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }

            // Capacity, minimum PBT and maximum length are copied to the boxes as stored, with no
            // number formatting. Only the manual and automatic fleet counts go through ToString.
            p12_capacidade.Text = elPl.onibus_convenc_capacidade;
            p12_PBTMinimo.Text = elPl.onibus_convenc_pbtminimo;
            p12_comprimentoMaximo.Text = elPl.onibus_convenc_comprimento;
            p12_txtFrotaConvencionalManual.Text = elPl.onibus_convenc_manual.ToString();
            p12_txtFrotaConvencionalAutomatica.Text = elPl.onibus_convenc_automatico.ToString();

            // carregarFrota is called after the section 1.2 fields are filled, within the same
            // call.
            carregarFrota();

        }

        //================ PLANILHA 1.3 --------------------
        void carregarPlanilha_1_3()
        {
            plCusto_1_3 elPl = new plCusto_1_3();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl==null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }

            p13_txt1311.Text = Validacoes.txtDouble(elPl.tpu,2);
            p13_txt1312.Text = Validacoes.txtDouble(elPl.rt,2);
            p13_txt1313.Text = Validacoes.txtInt(elPl.pt);
            p13_txt1314.Text = Validacoes.txtInt(elPl.pe);
            p13_txt1315.Text = Validacoes.txtDouble(elPl.kp,2);
            p13_txt1316.Text = Validacoes.txtDouble(elPl.ipk,2);
            p13_txt1317.Text = Validacoes.txtDouble(elPl.ipke,2);

            p13_txt1321.Text = Validacoes.txtInt(elPl.frota_total);
            p13_txt1322a.Text = Validacoes.txtDouble(elPl.frota_operante_percentual,2);
            p13_txt1322b.Text = Validacoes.txtInt(elPl.frota_operante);
            p13_txt1323a.Text = Validacoes.txtDouble(elPl.frota_reserva_percentual,2);
            p13_txt1323b.Text = Validacoes.txtInt(elPl.frota_reserva);

            // This is the only field in the section shown with four decimals.
            p13_txt1324.Text = Validacoes.txtDouble(elPl.percurso_medio_mensal,4);            
            p13_txt1331.Text = Validacoes.txtInt(elPl.periodo_analise);
            p13_txt1332.Text = Validacoes.txtInt(elPl.passageiros_dia);
            p13_txt1341.Text = Validacoes.txtInt(elPl.passageiros_veiculo);

        }

        //===================== PLANILHA PASSAGEIROS ----------------
        void carregarPlanilha_Passageiros()
        {
            plCusto_Passageiros elPl = new plCusto_Passageiros();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }

            txtPassageirosTranspComum.Text = Validacoes.txtInt(elPl.passag_comum);
            txtPassageirosTranspValeTransporte.Text = Validacoes.txtInt(elPl.passag_vale);
            txtPassageirosTranspEstudante.Text = Validacoes.txtInt(elPl.passag_estudante);
            txtPassageirosTranspGratuidade.Text = Validacoes.txtInt(elPl.passag_gratuidade);
            txtPassageirosTranspOutros.Text = Validacoes.txtInt(elPl.passag_outros);
            txtPassageirosTranspTotal.Text = Validacoes.txtInt(elPl.passag_total);
            txtPassageirosTarifa.Text = Validacoes.txtDouble(elPl.tarifa, 2);
            txtPassageirosMediaPagantes.Text = Validacoes.txtInt(elPl.media_mensal_passageiros);
            txtPassageirosReceitaMedia.Text = Validacoes.txtDouble(elPl.media_mensal_receita, 2);
        }

        //===================== PLANILHA 2.1 ---------------------
        void carregarPlanilha_2_1()
        {
            plCusto_2_1 elPl = new plCusto_2_1();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }

            p21_txtCustoVariavel.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.custo_variavel);
            p21_txtCombustivel.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.cmb);
            p21_txtLubrificantes.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.clb);
            p21_txtArla.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.car);
            p21_txtRodagem.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.crd);
            p21_txtPecasAcessorios.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.cpa);
            p21_txtCustosAmbientais.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.cab);
        }
        //===================== ANEXO 1 --------------------
        void carregarPlanilha_Anexo1()
        {
            plCusto_Anexo1 elPl = new plCusto_Anexo1();
            elPl = elPl.carregar(idPlanilha);
            if (elPl.id == 0 || elPl == null)
            {
                elPl.criarPlanilha(idPlanilha);
                elPl = elPl.carregar(idPlanilha);
            }

            // "0,0" rounds to a whole number and shows at least two digits. So 7 shows as "07" and
            // 1234 shows as "1.234" in pt-BR.
            pA1_txtDias2.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0}", elPl.qtdade2);
            pA1_txtDias7.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0}", elPl.qtdade7);
            pA1_txtDias8.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0}", elPl.qtdade8);

            // Kilometre values use "0,0.00". For example, 850.5 shows as "850,50".
            pA1_txtKmsDia2.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_dia2);
            pA1_txtKmsDia7.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_dia7);
            pA1_txtKmsDia8.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_dia8);

            pA1_txtKmsTotal2.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_total2);
            pA1_txtKmsTotal7.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_total7);
            pA1_txtKmsTotal8.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_total8);

            pA1_txtKmsPrograma.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_programada_total);
            pA1_txtKmsMedia.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_programada_media);
            pA1_txtKmsOciosa.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_ociosa_mensal);
            pA1_txtKmsConsolidada.Text = String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:0,0.00}", elPl.kms_consolidada);
        }

    }
}
