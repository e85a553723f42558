/*
 * Fills, calculates and stores the cost sheet (planilha) selected by idPlanilha through the form's
 * text boxes and grids. The carregar methods read each annex row of the planilha, creating it
 * first when none exists, and format its figures into boxes; the calcular methods read boxes,
 * derive figures and write them back to boxes without storing anything; gravarPlanilha reads every
 * box back into its loaded row and calls atualizar. calcularMovimento is the one step that queries
 * trip data for the chosen period and company, replaces the stored line rows and rebuilds the line
 * grid. idPlanilha, idEmpresa, kmsOciososPadrao and the period dates are form fields shared by
 * these methods, so a planilha must be selected before the buttons do their work.
 */
using Trafego.Negocio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Trafego.Interface
{
    public partial class FrmPlanilhasCusto : Form
    {
        #region Funções_de_Carga_Plan_Anexo
        /// <summary>
        /// Loads the Anexo 2, 3 and 4 row of the open planilha and shows its six minimum and
        /// maximum figures; every box is assigned, so nothing from a previously opened planilha
        /// stays on screen.
        /// </summary>
        private void carregarPlanilha_Anexo234()
        {
            Entidades.plCusto_Anexo234 anexo = new Entidades.plCusto_Anexo234();

            // The instance built above only serves to call carregar; the row used from here on is
            // the one it returns for idPlanilha.
            anexo = anexo.carregar(idPlanilha);
            // An id of 0 marks that this planilha has no stored row for the annex yet:
            // criarPlanilha inserts one and the second carregar reads it back, so the boxes below
            // are always filled from a stored row.
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            // Each range keeps its own precision on screen, 4 decimals for fuel consumption, 6 for
            // the coefficient and 3 for Arla; gravarPlanilha parses these same boxes back, so
            // showing fewer decimals here would drop them on the next save.
            pA2_txtConsumo_combustivel_minimo.Text = Validacoes.txtDouble(anexo.a2_consumo_combustivel_minimo, 4);
            pA2_txtConsumo_combustivel_maximo.Text = Validacoes.txtDouble(anexo.a2_consumo_combustivel_maximo, 4);
            pA3_txtCoeficiente_minimo.Text = Validacoes.txtDouble(anexo.a3_coeficiente_minimo, 6);
            pA3_txtCoeficiente_maximo.Text = Validacoes.txtDouble(anexo.a3_coeficiente_maximo, 6);
            pA4_txtConsumo_arla_minimo.Text = Validacoes.txtDouble(anexo.a4_consumo_arla_minimo, 3);
            pA4_txtConsumo_arla_maximo.Text = Validacoes.txtDouble(anexo.a4_consumo_arla_maximo, 3);
        }
        /// <summary>
        /// Loads the Anexo 5 tyre row: counts go through txtInt, costs and the retread quantity
        /// through txtDouble, and the two text fields are trimmed.
        /// </summary>
        private void carregarPlanilha_Anexo5()
        {
            Entidades.plCusto_Anexo5 anexo = new Entidades.plCusto_Anexo5();

            anexo = anexo.carregar(idPlanilha);
            // Same create-then-reload rule as the other annex loaders: a row with id 0 is created
            // for this planilha and read again.
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA5_txt_recapagem_minimo.Text = Validacoes.txtInt(anexo.recapagem_minimo);
            pA5_txt_recapagem_maximo.Text = Validacoes.txtInt(anexo.recapagem_maximo);
            pA5_txt_pneu_vida_minimo.Text = Validacoes.txtInt(anexo.pneu_vida_minimo);
            pA5_txt_pneu_vida_maximo.Text = Validacoes.txtInt(anexo.pneu_vida_maximo);
            // Only these two text fields are trimmed on load; gravarPlanilha writes the box text
            // back as it stands.
            pA5_txt_pneu_dimensao.Text = (anexo.pneu_dimensao.Trim());
            pA5_txt_pneu_tipo.Text = (anexo.pneu_tipo.Trim());
            pA5_txt_pneu_qtdade.Text = Validacoes.txtInt(anexo.pneu_qtdade);
            // The retread quantity can be fractional and is shown with 6 decimals;
            // calcularPlanilhaAnexo5 reads it back from this box into the cost per km.
            pA5_txt_recapagem_qtdade.Text = Validacoes.txtDouble(anexo.recapagem_qtdade, 6);
            pA5_txt_recapagem_custo.Text = Validacoes.txtDouble(anexo.recapagem_custo, 2);
            pA5_txt_pneu_novo_custo.Text = Validacoes.txtDouble(anexo.pneu_novo_custo, 2);
            pA5_txt_pneu_rodagem_util.Text = Validacoes.txtInt(anexo.pneu_rodagem_util);
            // This is the stored cost per km; it changes only when calcularPlanilhaAnexo5 runs and
            // then when the sheet is saved.
            pA5_txt_pneu_rodagem_custo.Text = Validacoes.txtDouble(anexo.pneu_rodagem_custo, 2);
        }
        /// <summary>
        /// Loads the single row that holds both Anexo 6, the part consumption per band, and Anexo
        /// 7, the environmental cost range, and splits it across the two tabs' boxes.
        /// </summary>
        private void carregarPlanilha_Anexo67()
        {
            Entidades.plCusto_Anexo67 anexo = new Entidades.plCusto_Anexo67();

            anexo = anexo.carregar(idPlanilha);
            // A missing row (id 0) is created and reloaded before any box is filled.
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA6_txt_consumo_pecas_02.Text = Validacoes.txtDouble(anexo.consumo_pecas_02, 2);
            pA6_txt_consumo_pecas_34.Text = Validacoes.txtDouble(anexo.consumo_pecas_34, 2);
            pA6_txt_consumo_pecas_56.Text = Validacoes.txtDouble(anexo.consumo_pecas_56, 2);
            pA6_txt_consumo_pecas_78.Text = Validacoes.txtDouble(anexo.consumo_pecas_78, 2);
            pA6_txt_consumo_pecas_910.Text = Validacoes.txtDouble(anexo.consumo_pecas_910, 2);
            pA6_txt_consumo_pecas_10.Text = Validacoes.txtDouble(anexo.consumo_pecas_10, 2);
            // The Anexo 7 range uses 4 decimals while the Anexo 6 bands above use 2.
            pA7_txt_custo_ambiental_minimo.Text = Validacoes.txtDouble(anexo.custo_ambiental_minimo, 4);
            pA7_txt_custo_ambiental_maximo.Text = Validacoes.txtDouble(anexo.custo_ambiental_maximo, 4);
        }
        /// <summary>
        /// Loads the Anexo 8 depreciation row: vehicle class, useful life, residual value, the
        /// eleven age-band factors and the depreciation value.
        /// </summary>
        private void carregarPlanilha_Anexo8()
        {
            Entidades.plCusto_Anexo8 anexo = new Entidades.plCusto_Anexo8();

            anexo = anexo.carregar(idPlanilha);
            // A missing row (id 0) is created and reloaded, so the factors shown are those of the
            // new row.
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA8_txt_deprec_classe_veiculo.Text = anexo.deprec_classe_veiculo.Trim();
            pA8_txt_deprec_vida_util.Text = Validacoes.txtInt(anexo.deprec_vida_util);
            pA8_txt_deprec_valor_residual.Text = Validacoes.txtDouble(anexo.deprec_valor_residual, 2);
            // Factors are shown with the same 9 decimals that calcularPlanilhaAnexo8 rounds to
            // when it derives them.
            pA8_txt_deprec_fator0_1.Text = Validacoes.txtDouble(anexo.deprec_fator0_1, 9);
            pA8_txt_deprec_fator1_2.Text = Validacoes.txtDouble(anexo.deprec_fator1_2, 9);
            pA8_txt_deprec_fator2_3.Text = Validacoes.txtDouble(anexo.deprec_fator2_3, 9);
            pA8_txt_deprec_fator3_4.Text = Validacoes.txtDouble(anexo.deprec_fator3_4, 9);
            pA8_txt_deprec_fator4_5.Text = Validacoes.txtDouble(anexo.deprec_fator4_5, 9);
            pA8_txt_deprec_fator5_6.Text = Validacoes.txtDouble(anexo.deprec_fator5_6, 9);
            pA8_txt_deprec_fator6_7.Text = Validacoes.txtDouble(anexo.deprec_fator6_7, 9);
            pA8_txt_deprec_fator7_8.Text = Validacoes.txtDouble(anexo.deprec_fator7_8, 9);
            pA8_txt_deprec_fator8_9.Text = Validacoes.txtDouble(anexo.deprec_fator8_9, 9);
            pA8_txt_deprec_fator9_10.Text = Validacoes.txtDouble(anexo.deprec_fator9_10, 9);
            pA8_txt_deprec_fator10_11.Text = Validacoes.txtDouble(anexo.deprec_fator10_11, 9);
            pA8_txt_deprec_valor.Text = Validacoes.txtDouble(anexo.deprec_valor, 2);
        }
        /// <summary>
        /// Loads the three ATS averages, each shown with 9 decimals.
        /// </summary>
        private void carregarPlanilha_Anexo10ATS()
        {
            Entidades.plCusto_Anexo10ATS anexo = new Entidades.plCusto_Anexo10ATS();

            anexo = anexo.carregar(idPlanilha);
            // A missing row (id 0) is created and reloaded before the averages are shown.
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA10d_txtMediaATSMotorista.Text = Validacoes.txtDouble(anexo.media_ats_motorista, 9);
            pA10e_txtMediaATSTrafego.Text = Validacoes.txtDouble(anexo.media_ats_trafego, 9);
            pA10f_txtMediaATSCobradores.Text = Validacoes.txtDouble(anexo.media_ats_cobrador, 9);

        }
        /// <summary>
        /// Loads the fut and fuf figures of Anexo 10a with 6 decimals; 10b and 10c below follow the
        /// same shape, each with its own row and boxes.
        /// </summary>
        private void carregarPlanilha_Anexo10a()
        {
            Entidades.plCusto_Anexo10a anexo = new Entidades.plCusto_Anexo10a();

            anexo = anexo.carregar(idPlanilha);
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA10a_txtFUT.Text = Validacoes.txtDouble(anexo.fut, 6);
            pA10a_txtFUF.Text = Validacoes.txtDouble(anexo.fuf, 6);
        }
        /// <summary>
        /// Same as the 10a loader, against the Anexo 10b row and boxes.
        /// </summary>
        private void carregarPlanilha_Anexo10b()
        {
            Entidades.plCusto_Anexo10b anexo = new Entidades.plCusto_Anexo10b();

            anexo = anexo.carregar(idPlanilha);
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA10b_txtFUT.Text = Validacoes.txtDouble(anexo.fut, 6);
            pA10b_txtFUF.Text = Validacoes.txtDouble(anexo.fuf, 6);

        }
        /// <summary>
        /// Same as the 10a loader, against the Anexo 10c row and boxes.
        /// </summary>
        private void carregarPlanilha_Anexo10c()
        {
            Entidades.plCusto_Anexo10c anexo = new Entidades.plCusto_Anexo10c();

            anexo = anexo.carregar(idPlanilha);
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA10c_txtFUT.Text = Validacoes.txtDouble(anexo.fut, 6);
            pA10c_txtFUF.Text = Validacoes.txtDouble(anexo.fuf, 6);
        }
        #endregion

        #region Calcular_Planilhas
        /// <summary>
        /// Runs every section calculation in one pass. Each one reads and writes only the boxes of
        /// its own section, so none uses another's result and the order can change; none of them
        /// stores anything, which is left to gravarPlanilha.
        /// </summary>
        private void calcularGeral()
        {
            calcularPlanilhaAnexo8();
            calcularPlanilha21b();
            calcularPlanilha21a();
            calcularPlanilha13();
            calcularPlanilhaAnexo5();
        }
        /// <summary>
        /// Computes the depreciation factors from the useful life and residual value typed in the
        /// form and writes them back to the text boxes; the depreciation value is kept. Nothing is
        /// saved here.
        /// </summary>
        private void calcularPlanilhaAnexo8()
        {
            bool erro = false;

            int vidaUtil = 0;
            double valorResidual = 0;
            // Both inputs come from the boxes, not from the stored row, so unsaved edits count;
            // the formula uses 1 - valorResidual, so the residual value is read as a fraction, 0.2
            // meaning 20%.
            vidaUtil = Validacoes.valorInt(pA8_txt_deprec_vida_util.Text);
            valorResidual = Validacoes.valorDouble(pA8_txt_deprec_valor_residual.Text);
            if (erro)
            {
                MessageBox.Show("ERRO! Anexo 8, Valor inválido em VIDA UTIL ou VALOR RESIDUAL, verifique.", "Informação",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double idade1 = 0, idade2 = 0, idade3 = 0, idade4 = 0, idade5 = 0, idade6 = 0;
            // No formula gives the depreciation value: the one typed in or loaded is written back
            // as it is.
            double idade7 = 0, idade8 = 0, idade9 = 0, idade10 = 0, idade11 = 0, deprec_valor = Validacoes.valorDouble(pA8_txt_deprec_valor.Text);
            // i to s are the age-band numbers 1 to 11; band n covers ages n-1 to n and goes to the
            // fator(n-1)_(n) box.
            int i = 1, j = 2, k = 3, l = 4, m = 5, n = 6, o = 7, p = 8, q = 9, r = 10, s = 11;
            // Band n gets (1 - residual) × (vidaUtil - n + 1) / 55 / 12, rounded to 9 decimals.
            // With vidaUtil 10 and residual 0.2: band 1 gives 0.8 × 10 / 660 = 0.012121212, band
            // 10 gives 0.8 × 1 / 660 = 0.001212121 and band 11 gives 0.
            idade1 = Math.Round(((1 - valorResidual) * (vidaUtil - i + 1)) / 55 / 12, 9);
            idade2 = Math.Round(((1 - valorResidual) * (vidaUtil - j + 1)) / 55 / 12, 9);
            idade3 = Math.Round(((1 - valorResidual) * (vidaUtil - k + 1)) / 55 / 12, 9);
            idade4 = Math.Round(((1 - valorResidual) * (vidaUtil - l + 1)) / 55 / 12, 9);
            idade5 = Math.Round(((1 - valorResidual) * (vidaUtil - m + 1)) / 55 / 12, 9);
            idade6 = Math.Round(((1 - valorResidual) * (vidaUtil - n + 1)) / 55 / 12, 9);
            idade7 = Math.Round(((1 - valorResidual) * (vidaUtil - o + 1)) / 55 / 12, 9);
            idade8 = Math.Round(((1 - valorResidual) * (vidaUtil - p + 1)) / 55 / 12, 9);
            idade9 = Math.Round(((1 - valorResidual) * (vidaUtil - q + 1)) / 55 / 12, 9);
            idade10 = Math.Round(((1 - valorResidual) * (vidaUtil - r + 1)) / 55 / 12, 9);
            // Bands past the useful life are written as computed: with vidaUtil 8, band 10 gives
            // 0.8 × (8 - 10 + 1) / 660 = -0.001212121.
            idade11 = Math.Round(((1 - valorResidual) * (vidaUtil - s + 1)) / 55 / 12, 9);
            pA8_txt_deprec_fator0_1.Text = Validacoes.txtDouble(idade1, 9);
            pA8_txt_deprec_fator1_2.Text = Validacoes.txtDouble(idade2, 9);
            pA8_txt_deprec_fator2_3.Text = Validacoes.txtDouble(idade3, 9);
            pA8_txt_deprec_fator3_4.Text = Validacoes.txtDouble(idade4, 9);
            pA8_txt_deprec_fator4_5.Text = Validacoes.txtDouble(idade5, 9);
            pA8_txt_deprec_fator5_6.Text = Validacoes.txtDouble(idade6, 9);
            pA8_txt_deprec_fator6_7.Text = Validacoes.txtDouble(idade7, 9);
            pA8_txt_deprec_fator7_8.Text = Validacoes.txtDouble(idade8, 9);
            pA8_txt_deprec_fator8_9.Text = Validacoes.txtDouble(idade9, 9);
            pA8_txt_deprec_fator9_10.Text = Validacoes.txtDouble(idade10, 9);
            pA8_txt_deprec_fator10_11.Text = Validacoes.txtDouble(idade11, 9);
            pA8_txt_deprec_valor.Text = Validacoes.txtDouble(deprec_valor, 2);
        }

        /// <summary>
        /// 1.3: IPK = PT / KP and IPKe = PE / KP; the reserve fleet is the total less the operating
        /// fleet, each share given as a percentage of the total; the monthly average distance is KP
        /// per operating vehicle. The other figures of the section are typed in. A zero divisor
        /// leaves its figure at 0.
        /// </summary>
        private void calcularPlanilha13()
        {
            // PT and PE are whole counts while KP is a double, so pt / kp below is a floating
            // division, not an integer one.
            int pt = Validacoes.valorInt(p13_txt1313.Text);
            int pe = Validacoes.valorInt(p13_txt1314.Text);
            double kp = Validacoes.valorDouble(p13_txt1315.Text);
            int frotaTotal = Validacoes.valorInt(p13_txt1321.Text);
            int frotaOperante = Validacoes.valorInt(p13_txt1322b.Text);
            // The reserve is derived, not typed: a total of 50 and 45 operating give 5, and an
            // operating figure above the total gives a negative reserve and percentage.
            int frotaReserva = frotaTotal - frotaOperante;
            double ipk = 0, ipke = 0, operantePercentual = 0, reservaPercentual = 0, percursoMedio = 0;
            // With PT 30000, PE 24000 and KP 60000, IPK is 0.5 and IPKe 0.4.
            if (kp != 0)
            {
                ipk = pt / kp;
                ipke = pe / kp;
            }
            if (frotaTotal != 0)
            {
                // The 100.0 literal makes the division of the two ints a floating one: 45
                // operating of 50 gives 90 and the 5 in reserve give 10.
                operantePercentual = frotaOperante * 100.0 / frotaTotal;
                reservaPercentual = frotaReserva * 100.0 / frotaTotal;
            }
            if (frotaOperante != 0)
            {
                // 60000 km over 45 operating vehicles gives 1333.3333 at the 4 decimals shown.
                percursoMedio = kp / frotaOperante;
            }
            p13_txt1316.Text = Validacoes.txtDouble(ipk, 2);
            p13_txt1317.Text = Validacoes.txtDouble(ipke, 2);
            p13_txt1322a.Text = Validacoes.txtDouble(operantePercentual, 2);
            p13_txt1323a.Text = Validacoes.txtDouble(reservaPercentual, 2);
            // The reserve count is written back to its box so gravarPlanilha stores it with the
            // rest of section 1.3.
            p13_txt1323b.Text = Validacoes.txtInt(frotaReserva);
            p13_txt1324.Text = Validacoes.txtDouble(percursoMedio, 4);
        }
        /// <summary>
        /// 2.1.a: the total consumption of each class is its consumption times its average km, and
        /// the fleet's is the sum of both classes.
        /// </summary>
        private void calcularPlanilha21a()
        {
            double consumoManual = Validacoes.valorDouble(p21a_txtConsumoManual.Text);
            double consumoAutomatico = Validacoes.valorDouble(p21a_txtConsumoAutomatico.Text);
            double kmsManual = Validacoes.valorDouble(p21a_txtKmsManual.Text);
            double kmsAutomatico = Validacoes.valorDouble(p21a_txtKmsAutomatico.Text);
            // A manual consumption of 2.5 over an average of 5000 km gives a class total of 12500.
            double totalManual = consumoManual * kmsManual;
            double totalAutomatico = consumoAutomatico * kmsAutomatico;
            p21a_txtConsumoManualTotal.Text = Validacoes.txtDouble(totalManual, 2);
            p21a_txtConsumoAutomaticoTotal.Text = Validacoes.txtDouble(totalAutomatico, 2);
            // The fleet total is summed from the unrounded class totals, so it can differ by 0.01
            // from the sum of the two boxes shown.
            p21a_txtConsumoFrotaTotal.Text = Validacoes.txtDouble(totalManual + totalAutomatico, 2);
        }
        /// <summary>
        /// 2.1.b: VEC is the sum of the two classes' nominators over the sum of their
        /// denominators (0 while both denominators are 0). The values, nominators and denominators
        /// are typed in.
        /// </summary>
        private void calcularPlanilha21b()
        {
            double nominadorManual = Validacoes.valorDouble(p21b_txtNominadorVECManual.Text);
            double nominadorAutomatico = Validacoes.valorDouble(p21b_txtNominadorVECAutomatico.Text);
            int denominadorManual = Validacoes.valorInt(p21b_txtDenominadorVECManual.Text);
            int denominadorAutomatico = Validacoes.valorInt(p21b_txtDenominadorVECAutomatico.Text);
            double vec = 0;
            // The test is on the summed denominators, so one class at 0 still yields a VEC when
            // the other is not 0.
            if (denominadorManual + denominadorAutomatico != 0)
            {
                // The int sum is promoted because the nominators are doubles: 1,200,000 and
                // 800,000 over denominators 3 and 2 give 2,000,000 / 5 = 400,000.
                vec = (nominadorManual + nominadorAutomatico) / (denominadorManual + denominadorAutomatico);
            }
            p21b_txtVEC.Text = Validacoes.txtDouble(vec, 2);
        }
        /// <summary>
        /// Anexo 5: the tyre cost per km is the tyres of a vehicle times the cost of a new tyre and
        /// of its retreads, over the useful distance (0 while that distance is 0).
        /// </summary>
        private void calcularPlanilhaAnexo5()
        {
            int pneuQtdade = Validacoes.valorInt(pA5_txt_pneu_qtdade.Text);
            double pneuNovoCusto = Validacoes.valorDouble(pA5_txt_pneu_novo_custo.Text);
            double recapagemQtdade = Validacoes.valorDouble(pA5_txt_recapagem_qtdade.Text);
            double recapagemCusto = Validacoes.valorDouble(pA5_txt_recapagem_custo.Text);
            int rodagemUtil = Validacoes.valorInt(pA5_txt_pneu_rodagem_util.Text);
            double rodagemCusto = 0;
            if (rodagemUtil != 0)
            {
                // Six tyres, a new tyre at 2000 and 1.5 retreads at 500 give 6 × (2000 + 750) =
                // 16500; over a useful distance of 100000 that is 0.165 before it is formatted
                // with 2 decimals.
                rodagemCusto = pneuQtdade * (pneuNovoCusto + recapagemQtdade * recapagemCusto) / rodagemUtil;
            }
            pA5_txt_pneu_rodagem_custo.Text = Validacoes.txtDouble(rodagemCusto, 2);
        }

        #endregion

        #region Carregar_Grids

        /// <summary>
        /// Shows the line rows stored for the open planilha, as calcularMovimento last saved them,
        /// ordered by line and complement.
        /// </summary>
        private void carregarMovimento()
        {
            string where, order;

            where = " where id_plcusto=" + idPlanilha;
            order = " order by linha, complemento";
            Entidades.plCusto_GridLinhas plCusto = new Entidades.plCusto_GridLinhas();
            List<Entidades.plCusto_GridLinhas> lista = new List<Entidades.plCusto_GridLinhas>();
            lista = plCusto.listarGravados(where, order);
            int qtdade = 0;
            qtdade = lista.Count();
            // With AutoGenerateColumns off only the grid's designed columns appear, each bound to
            // its own property.
            p1_1_GridLinhas.AutoGenerateColumns = false;
            p1_1_GridLinhas.Enabled = true;
            // DataSource is cleared before Rows.Clear because a bound DataGridView does not allow
            // its rows to be cleared; binding the new list afterwards replaces the whole content.
            p1_1_GridLinhas.DataSource = null;
            p1_1_GridLinhas.Rows.Clear();
            p1_1_GridLinhas.DataSource = lista;
        }
        /// <summary>
        /// Loads the stored fleet rows of the planilha, ordered by vehicle class and age, into the
        /// listaFrota field and shows that list in the p1_2 fleet grid and in the Anexo 8
        /// depreciation grid.
        /// </summary>
        private void carregarFrota()
        {
            string where, order;

            where = " where id_plcusto=" + idPlanilha;
            order = " order by classe_veiculo_descricao, idade";
            Entidades.plCusto_GridFrota plCustoFrota = new Entidades.plCusto_GridFrota();

            listaFrota = plCustoFrota.listarGravados(where, order);

            p1_2_GridFrota.AutoGenerateColumns = false;
            p1_2_GridFrota.Enabled = true;
            p1_2_GridFrota.DataSource = null;
            p1_2_GridFrota.Rows.Clear();
            p1_2_GridFrota.DataSource = listaFrota;

            // Both grids are bound to the same list instance, so they show the same objects in the
            // same order.
            pA8_GridDepreciacao.AutoGenerateColumns = false;
            pA8_GridDepreciacao.Enabled = true;
            pA8_GridDepreciacao.DataSource = null;
            pA8_GridDepreciacao.Rows.Clear();
            pA8_GridDepreciacao.DataSource = listaFrota;
        }
        #endregion

        #region Calcular_Movimento

        /// <summary>
        /// Rebuilds the km programme of the chosen period: deletes the planilha's stored line rows,
        /// derives the Anexo 1 day counts and km per day type, then for each line works out trips,
        /// km and idle km, saves the row and finally reloads the grid from what was saved.
        /// Everything runs on the UI thread, so the progress panel is repainted by hand.
        /// </summary>
        private void calcularMovimento()
        {
            // The grid is unbound before its rows are cleared and stays empty until
            // carregarMovimento rebinds it at the end.
            p1_1_GridLinhas.DataSource = null;
            p1_1_GridLinhas.Rows.Clear();
            panelMsgs.Visible = true;
            lblMsg1.Text = "Aguarde o carregamento das informações.";
            lblMsg2.Text = "PLANILHA 1.1 KM Programada.";
            lblMsg3.Text = "RECUPERANDO INFORMAÇÕES...";
            // Refresh paints the panel now; the loop below keeps the UI thread busy, so without it
            // the messages would show only after the method returns.
            this.Refresh();
            // dataInicial and dataFinal are form fields, so the period picked here stays set for
            // other methods after the run.
            dataInicial = Validacoes.dataBD(wdata1);
            dataFinal = Validacoes.dataBD(wdata2);
            string where, order;
            double qtdade = 0, contador = 0, porcConcluido = 0;
            where = " where data>='" + dataInicial + "' and data<='" + dataFinal + "' and id_empresa=" + idEmpresa;
            where += " and ocioso=0 and itinerario<>'SERVIÇOS ESPECIAIS'";
            // Only rows with ocioso = 0 and an itinerary other than 'SERVIÇOS ESPECIAIS' qualify
            // for the line list.
            order = " order by itinerario, complemento";
            Entidades.plCusto_GridLinhas Lregra = new Entidades.plCusto_GridLinhas();
            // The old rows are deleted first; if that fails nothing is computed, the panel is
            // hidden and the method returns.
            if (!Lregra.excluir(idPlanilha))
            {
                MessageBox.Show("ERRO na exclusão de dados antigos, verifique...", "Informação",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                panelMsgs.Visible = false;
                return;
            }
            
            List<Entidades.plCusto_GridLinhas> lista = new List<Entidades.plCusto_GridLinhas>();
            lista = Lregra.listar(where, order);
            // qtdade is a double so the progress percentage below divides without integer
            // truncation.
            qtdade = lista.Count();

            string where2 = "";
            // Unlike the line filter, the day-type filter keeps idle trips and every itinerary.
            where2 = " where data>='" + dataInicial + "' and data<='" + dataFinal + "' and id_empresa=" + idEmpresa;
            List<Entidades.plCusto_GridLinhas> listaDias = new List<Entidades.plCusto_GridLinhas>();
            listaDias = Lregra.diasTipos(where2);
            int diasTotal2 = 0, diasTotal7 = 0, diasTotal8 = 0;
            // Each row from diasTipos adds one to the counter of its day type and rows of any
            // other dia value are ignored; 22 rows with dia 2 make diasTotal2 22, the multiplier
            // of that type's km below.
            foreach (Entidades.plCusto_GridLinhas item in listaDias)
            {
                if (item.dia == 2)
                { diasTotal2++; }
                if (item.dia == 7)
                { diasTotal7++; }
                if (item.dia == 8)
                { diasTotal8++; }
            }
            string where3 = "";
            where3 = " where data>='" + dataInicial + "' and data<='" + dataFinal + "' and id_empresa=" + idEmpresa;
            string dataBase2 = "", dataBase7 = "", dataBase8 = "", dataBanco2 = "", dataBanco7 = "", dataBanco8 = "";
            // The first date of each day type in the period stands for every day of that type: its
            // km are read once and multiplied by the day count.
            dataBase2 = Lregra.dataPrimeira(where3 + " and dia=2");
            dataBase7 = Lregra.dataPrimeira(where3 + " and dia=7");
            dataBase8 = Lregra.dataPrimeira(where3 + " and dia=8");
            // A day type with no trips in the period gets the same placeholder date as the lines
            // below, so its km come out as zero.
            if (dataBase2.Trim().Length < 5) { dataBase2 = "1999-01-01"; }
            if (dataBase7.Trim().Length < 5) { dataBase7 = "1999-01-01"; }
            if (dataBase8.Trim().Length < 5) { dataBase8 = "1999-01-01"; }
            // The found dates and the placeholder go through dataBD, the same conversion applied
            // to the period bounds above.
            dataBanco2 = Validacoes.dataBD(dataBase2);
            dataBanco7 = Validacoes.dataBD(dataBase7);
            dataBanco8 = Validacoes.dataBD(dataBase8);
            string where4 = "";
            // These km totals filter only by company, idle flag and date, so the itinerary left
            // out of the line list still counts here.
            where4 = " where id_empresa=" + idEmpresa + " and ocioso=0";
            double kmsTotal2 = 0, kmsTotal7 = 0, kmsTotal8 = 0;
            double kmsDiaTotal2 = 0, kmsDiaTotal7 = 0, kmsDiaTotal8 = 0;
            kmsDiaTotal2 = Lregra.kmsTotal(where4 + " and data='" + dataBanco2 + "'");
            kmsDiaTotal7 = Lregra.kmsTotal(where4 + " and data='" + dataBanco7 + "'");
            kmsDiaTotal8 = Lregra.kmsTotal(where4 + " and data='" + dataBanco8 + "'");
            // 3000 km on the first type-2 date times 22 days gives 66,000; with 4 × 2000 for type
            // 7 and 4 × 1000 for type 8 the programme totals 78,000.
            kmsTotal2 = kmsDiaTotal2 * diasTotal2;
            kmsTotal7 = kmsDiaTotal7 * diasTotal7;
            kmsTotal8 = kmsDiaTotal8 * diasTotal8;
            double kmsProgramaDiario = 0, kmsProgramaMensal = 0, kmsOciosa = 0, kmsConsolidada = 0;
            kmsProgramaDiario = kmsTotal2 + kmsTotal7 + kmsTotal8;
            // The monthly figure equals the programme total, since it is divided by 1.
            kmsProgramaMensal = kmsProgramaDiario / 1;
            // Idle km are a fixed share of the programme set by kmsOciososPadrao: 78,000 km at
            // 0.05 give 3,900 idle km and 81,900 consolidated km.
            kmsOciosa = kmsProgramaMensal * kmsOciososPadrao;
            kmsConsolidada = kmsProgramaMensal + kmsOciosa;
            // The Anexo 1 boxes are only filled here; gravarPlanilha is what stores them.
            pA1_lblPeriodo.Text = comboMes.Text + "/" + comboAno.Text;
            pA1_txtDias2.Text = diasTotal2.ToString();
            pA1_txtDias7.Text = diasTotal7.ToString();
            pA1_txtDias8.Text = diasTotal8.ToString();
            pA1_txtKmsDia2.Text = Validacoes.txtDouble(kmsDiaTotal2, 2);
            pA1_txtKmsDia7.Text = Validacoes.txtDouble(kmsDiaTotal7, 2);
            pA1_txtKmsDia8.Text = Validacoes.txtDouble(kmsDiaTotal8, 2);
            pA1_txtKmsTotal2.Text = Validacoes.txtDouble(kmsTotal2, 2);
            pA1_txtKmsTotal7.Text = Validacoes.txtDouble(kmsTotal7, 2);
            pA1_txtKmsTotal8.Text = Validacoes.txtDouble(kmsTotal8, 2);
            pA1_txtKmsPrograma.Text = Validacoes.txtDouble(kmsProgramaDiario, 2);
            pA1_txtKmsMedia.Text = Validacoes.txtDouble(kmsProgramaMensal, 2);
            pA1_txtKmsOciosa.Text = Validacoes.txtDouble(kmsOciosa, 2);
            pA1_txtKmsConsolidada.Text = Validacoes.txtDouble(kmsConsolidada, 2);
            // The line loop runs only when listar returned a list; otherwise an error is shown and
            // the grid is not reloaded.
            if (lista != null)
            {
                // Each line is queried on its own: the filter matches the trimmed itinerary and
                // complement of the entry, with single quotes doubled so a name holding an
                // apostrophe stays inside its SQL literal.
                foreach (Entidades.plCusto_GridLinhas item in lista)
                {
                    where = " where id_empresa=" + idEmpresa;
                    where = where + " and trim(itinerario)='" + item.linha.Trim().Replace("'", "''") + "' and trim(complemento)='" + item.complemento.Trim().Replace("'", "''") + "'";
                    where = where + " and data>='" + dataInicial + "' and data<='" + dataFinal + "'";
                    // diasOperacao gives, per day type, the figure that multiplies the line's
                    // one-day trips and km below.
                    item.diasOperacao2 = Lregra.diasOperacao(where + " and dia=2");
                    item.diasOperacao7 = Lregra.diasOperacao(where + " and dia=7");
                    item.diasOperacao8 = Lregra.diasOperacao(where + " and dia=8");
                    // As for the fleet totals, the line's first date of each type is its sample
                    // day; a type the line never ran on falls back to the placeholder date.
                    dataBase2 = Lregra.dataPrimeira(where + " and dia=2");
                    dataBase7 = Lregra.dataPrimeira(where + " and dia=7");
                    dataBase8 = Lregra.dataPrimeira(where + " and dia=8");
                    if ((dataBase2.Trim().Length < 5) || (dataBase2 == null)) { dataBase2 = "1999-01-01"; }
                    if ((dataBase7.Trim().Length < 5) || (dataBase7 == null)) { dataBase7 = "1999-01-01"; }
                    if ((dataBase8.Trim().Length < 5) || (dataBase8 == null)) { dataBase8 = "1999-01-01"; }
                    dataBanco2 = Validacoes.dataBD(dataBase2);
                    dataBanco7 = Validacoes.dataBD(dataBase7);
                    dataBanco8 = Validacoes.dataBD(dataBase8);
                    // número de viagens
                    item.viagensDia2 = Lregra.nViagens(where + " and data='" + dataBanco2 + "'");
                    item.viagensDia7 = Lregra.nViagens(where + " and data='" + dataBanco7 + "'");
                    item.viagensDia8 = Lregra.nViagens(where + " and data='" + dataBanco8 + "'");
                    // Kms programados
                    item.kmsProgramados2 = Lregra.kmsViagem(where + " and data='" + dataBanco2 + "'");
                    item.kmsProgramados7 = Lregra.kmsViagem(where + " and data='" + dataBanco7 + "'");
                    item.kmsProgramados8 = Lregra.kmsViagem(where + " and data='" + dataBanco8 + "'");
                    // kms ociosos
                    item.kmsOciosos2 = item.diasOperacao2 * item.viagensDia2 * item.kmsProgramados2 * kmsOciososPadrao;
                    item.kmsOciosos7 = item.diasOperacao7 * item.viagensDia7 * item.kmsProgramados7 * kmsOciososPadrao;
                    item.kmsOciosos8 = item.diasOperacao8 * item.viagensDia8 * item.kmsProgramados8 * kmsOciososPadrao;
                    // kms programados mensal
                    item.kmsProgramadosMensal2 = (item.diasOperacao2 * item.viagensDia2 * item.kmsProgramados2) + item.kmsOciosos2;
                    item.kmsProgramadosMensal7 = (item.diasOperacao7 * item.viagensDia7 * item.kmsProgramados7) + item.kmsOciosos7;
                    item.kmsProgramadosMensal8 = (item.diasOperacao8 * item.viagensDia8 * item.kmsProgramados8) + item.kmsOciosos8;
                    
                    // The row is tagged with the planilha before saving; carregarMovimento later
                    // filters on that key.
                    item.idPlCusto = idPlanilha;
                    Entidades.plCusto_GridLinhas Lregra2 = new Entidades.plCusto_GridLinhas();
                    Lregra2.gravar(item);
                    contador++;
                    // contador and qtdade are doubles, so 3 of 12 gives 25.00%; with ints the
                    // division would truncate to 0.
                    porcConcluido = (contador / qtdade) * 100;
                    lblMsg3.Text = "Andamento: " + contador.ToString() + " de " + qtdade.ToString() + " registros - " + porcConcluido.ToString("####0.00") + "%";
                    this.Refresh();
                }
                panelMsgs.Visible = false;
                // The grid is rebuilt from the stored rows rather than from lista, so it shows
                // what was saved, in linha and complemento order.
                carregarMovimento();
            }
            else
            {
                MessageBox.Show("ERRO na leitura de dados, verifique...", "Informação",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            MessageBox.Show("OK! Informações calculadas com sucesso.", "Informação",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Botoes_e_Gravar

        /// <summary>
        /// Runs the km programme only for a profile that is not read-only; the check comes first
        /// because calcularMovimento deletes and rewrites stored rows.
        /// </summary>
        private void btnCalcularMovimento_Click(object sender, EventArgs e)
        {
            if (Entidades.Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            calcularMovimento();
        }

        /// <summary>
        /// Runs the section calculations for a selected planilha; they only change boxes, so no
        /// read-only check is made and nothing is stored until Gravar.
        /// </summary>
        private void btnCalcular_Click(object sender, EventArgs e)
        {
            if (idPlanilha == 0)
            {
                MessageBox.Show("Necessário Selecionar Empresa, Mês e Ano.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            calcularGeral();
            MessageBox.Show("OK! Planilha calculada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Saves the sheet only for a writable profile and a selected planilha, then reports
        /// whether every section was updated.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Entidades.Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (idPlanilha == 0)
            {
                MessageBox.Show("Necessário Selecionar Empresa, Mês e Ano.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A false result means at least one section's atualizar reported failure; the other
            // sections have still been written.
            if (gravarPlanilha())
            {
                MessageBox.Show("OK! Planilha gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("ERRO! Planilha não foi gravada por completo, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores every section of the open planilha from its boxes: each row is loaded, the
        /// figures on screen replace its fields, and atualizar writes it back. The line grid is
        /// stored by calcularMovimento and the fleet grids are only shown.
        /// </summary>
        private bool gravarPlanilha()
        {
            // gravou starts true and each section ANDs in its result with &=, which, unlike &&,
            // still runs every later atualizar after a failure; the method returns false if any
            // section failed.
            bool gravou = true;

            // Each section is loaded before its fields are set, so fields with no box on the form
            // keep their stored values when the row is written back.
            Entidades.plCusto_1_1 pl11 = new Entidades.plCusto_1_1().carregar(idPlanilha);
            pl11.periodo_meses = Validacoes.valorInt(p1_1_txtMeses.Text);
            // If neither radio button is checked, the loaded tipo_dados_informado is kept.
            if (p1_1_rbtconsolidadomensal.Checked) { pl11.tipo_dados_informado = 1; }
            if (p1_1_rbtdetalhado.Checked) { pl11.tipo_dados_informado = 2; }
            pl11.kms_media_mensal = Validacoes.valorDouble(p1_1_lblKmsProgramados.Text);
            gravou &= pl11.atualizar(pl11);

            Entidades.plCusto_1_2 pl12 = new Entidades.plCusto_1_2().carregar(idPlanilha);
            // These three are stored as the box text, with no numeric parsing.
            pl12.onibus_convenc_capacidade = p12_capacidade.Text;
            pl12.onibus_convenc_pbtminimo = p12_PBTMinimo.Text;
            pl12.onibus_convenc_comprimento = p12_comprimentoMaximo.Text;
            pl12.onibus_convenc_manual = Validacoes.valorInt(p12_txtFrotaConvencionalManual.Text);
            pl12.onibus_convenc_automatico = Validacoes.valorInt(p12_txtFrotaConvencionalAutomatica.Text);
            gravou &= pl12.atualizar(pl12);

            Entidades.plCusto_1_3 pl13 = new Entidades.plCusto_1_3().carregar(idPlanilha);
            pl13.tpu = Validacoes.valorDouble(p13_txt1311.Text);
            pl13.rt = Validacoes.valorDouble(p13_txt1312.Text);
            pl13.pt = Validacoes.valorInt(p13_txt1313.Text);
            pl13.pe = Validacoes.valorInt(p13_txt1314.Text);
            pl13.kp = Validacoes.valorDouble(p13_txt1315.Text);
            // Derived figures such as IPK and the percentages are read from their boxes, so they
            // hold what calcularPlanilha13 last wrote or what was loaded; saving does not
            // recalculate.
            pl13.ipk = Validacoes.valorDouble(p13_txt1316.Text);
            pl13.ipke = Validacoes.valorDouble(p13_txt1317.Text);
            pl13.frota_total = Validacoes.valorInt(p13_txt1321.Text);
            pl13.frota_operante_percentual = Validacoes.valorDouble(p13_txt1322a.Text);
            pl13.frota_operante = Validacoes.valorInt(p13_txt1322b.Text);
            pl13.frota_reserva_percentual = Validacoes.valorDouble(p13_txt1323a.Text);
            pl13.frota_reserva = Validacoes.valorInt(p13_txt1323b.Text);
            pl13.percurso_medio_mensal = Validacoes.valorDouble(p13_txt1324.Text);
            pl13.periodo_analise = Validacoes.valorInt(p13_txt1331.Text);
            pl13.passageiros_dia = Validacoes.valorInt(p13_txt1332.Text);
            pl13.passageiros_veiculo = Validacoes.valorInt(p13_txt1341.Text);
            gravou &= pl13.atualizar(pl13);

            Entidades.plCusto_Passageiros passageiros = new Entidades.plCusto_Passageiros().carregar(idPlanilha);
            passageiros.passag_comum = Validacoes.valorInt(txtPassageirosTranspComum.Text);
            passageiros.passag_vale = Validacoes.valorInt(txtPassageirosTranspValeTransporte.Text);
            passageiros.passag_estudante = Validacoes.valorInt(txtPassageirosTranspEstudante.Text);
            passageiros.passag_gratuidade = Validacoes.valorInt(txtPassageirosTranspGratuidade.Text);
            passageiros.passag_outros = Validacoes.valorInt(txtPassageirosTranspOutros.Text);
            passageiros.passag_total = Validacoes.valorInt(txtPassageirosTranspTotal.Text);
            passageiros.tarifa = Validacoes.valorDouble(txtPassageirosTarifa.Text);
            passageiros.media_mensal_passageiros = Validacoes.valorInt(txtPassageirosMediaPagantes.Text);
            passageiros.media_mensal_receita = Validacoes.valorDouble(txtPassageirosReceitaMedia.Text);
            gravou &= passageiros.atualizar(passageiros);

            Entidades.plCusto_2_1 pl21 = new Entidades.plCusto_2_1().carregar(idPlanilha);
            pl21.custo_variavel = Validacoes.valorDouble(p21_txtCustoVariavel.Text);
            pl21.cmb = Validacoes.valorDouble(p21_txtCombustivel.Text);
            pl21.clb = Validacoes.valorDouble(p21_txtLubrificantes.Text);
            pl21.car = Validacoes.valorDouble(p21_txtArla.Text);
            pl21.crd = Validacoes.valorDouble(p21_txtRodagem.Text);
            pl21.cpa = Validacoes.valorDouble(p21_txtPecasAcessorios.Text);
            pl21.cab = Validacoes.valorDouble(p21_txtCustosAmbientais.Text);
            gravou &= pl21.atualizar(pl21);

            Entidades.plCusto_2_1a pl21a = new Entidades.plCusto_2_1a().carregar(idPlanilha);
            pl21a.consumo_convencional_semar_manual = Validacoes.valorDouble(p21a_txtConsumoManual.Text);
            pl21a.consumo_convencional_semar_automatico = Validacoes.valorDouble(p21a_txtConsumoAutomatico.Text);
            pl21a.mediakms_convencional_semar_manual = Validacoes.valorDouble(p21a_txtKmsManual.Text);
            pl21a.mediakms_convencional_semar_automatico = Validacoes.valorDouble(p21a_txtKmsAutomatico.Text);
            // The class and fleet totals are saved as shown, so they match the inputs above only
            // if Calcular ran after those changed.
            pl21a.consumototal_convencional_semar_manual = Validacoes.valorDouble(p21a_txtConsumoManualTotal.Text);
            pl21a.consumototal_convencional_semar_automatico = Validacoes.valorDouble(p21a_txtConsumoAutomaticoTotal.Text);
            pl21a.consumo_total = Validacoes.valorDouble(p21a_txtConsumoFrotaTotal.Text);
            gravou &= pl21a.atualizar(pl21a);

            Entidades.plCusto_2_1b pl21b = new Entidades.plCusto_2_1b().carregar(idPlanilha);
            pl21b.convencional_chassi_valor = Validacoes.valorDouble(p21b_txtValorChassi.Text);
            pl21b.convencional_carroceria_valor = Validacoes.valorDouble(p21b_txtValorCarroceria.Text);
            pl21b.valor_novo_manual = Validacoes.valorDouble(p21b_txtValorNovoManual.Text);
            pl21b.valor_novo_automatico = Validacoes.valorDouble(p21b_txtValorNovoAutomatico.Text);
            pl21b.nominador_vec_manual = Validacoes.valorDouble(p21b_txtNominadorVECManual.Text);
            pl21b.nominador_vec_automatico = Validacoes.valorDouble(p21b_txtNominadorVECAutomatico.Text);
            pl21b.denominador_vec_manual = Validacoes.valorInt(p21b_txtDenominadorVECManual.Text);
            pl21b.denominador_vec_automatico = Validacoes.valorInt(p21b_txtDenominadorVECAutomatico.Text);
            pl21b.valor_classe_manual = Validacoes.valorDouble(p21b_txtValorClasseManual.Text);
            pl21b.valor_classe_automatico = Validacoes.valorDouble(p21b_txtValorClasseAutomatico.Text);
            // VEC is likewise taken from its box and not recomputed from the nominators and
            // denominators saved above.
            pl21b.vec = Validacoes.valorDouble(p21b_txtVEC.Text);
            pl21b.vec_basico = Validacoes.valorDouble(p21b_txtVECBasico.Text);
            gravou &= pl21b.atualizar(pl21b);

            Entidades.plCusto_2_1c pl21c = new Entidades.plCusto_2_1c().carregar(idPlanilha);
            // Section 2.1.c is a flat list of figures, one per box, none of them derived in this
            // file.
            pl21c.item311 = Validacoes.valorDouble(p21c_txt311.Text);
            pl21c.item321 = Validacoes.valorDouble(p21c_txt321.Text);
            pl21c.item331 = Validacoes.valorDouble(p21c_txt331.Text);
            pl21c.item332 = Validacoes.valorDouble(p21c_txt332.Text);
            pl21c.item341 = Validacoes.valorDouble(p21c_txt341.Text);
            pl21c.item342 = Validacoes.valorDouble(p21c_txt342.Text);
            pl21c.item351 = Validacoes.valorDouble(p21c_txt351.Text);
            pl21c.item361 = Validacoes.valorDouble(p21c_txt361.Text);
            pl21c.item371 = Validacoes.valorDouble(p21c_txt371.Text);
            pl21c.item372 = Validacoes.valorDouble(p21c_txt372.Text);
            pl21c.item373 = Validacoes.valorDouble(p21c_txt373.Text);
            pl21c.item374 = Validacoes.valorDouble(p21c_txt374.Text);
            pl21c.item375 = Validacoes.valorDouble(p21c_txt375.Text);
            pl21c.item376 = Validacoes.valorDouble(p21c_txt376.Text);
            pl21c.item377 = Validacoes.valorDouble(p21c_txt377.Text);
            pl21c.item378 = Validacoes.valorDouble(p21c_txt378.Text);
            pl21c.item379 = Validacoes.valorDouble(p21c_txt379.Text);
            pl21c.item3710 = Validacoes.valorDouble(p21c_txt3710.Text);
            pl21c.item3711 = Validacoes.valorDouble(p21c_txt3711.Text);
            pl21c.item3712 = Validacoes.valorDouble(p21c_txt3712.Text);
            pl21c.item3713 = Validacoes.valorDouble(p21c_txt3713.Text);
            pl21c.item3714 = Validacoes.valorDouble(p21c_txt3714.Text);
            pl21c.item391 = Validacoes.valorDouble(p21c_txt391.Text);
            pl21c.item392 = Validacoes.valorDouble(p21c_txt392.Text);
            pl21c.item393 = Validacoes.valorDouble(p21c_txt393.Text);
            pl21c.item3101 = Validacoes.valorDouble(p21c_txt3101.Text);
            pl21c.item3102 = Validacoes.valorDouble(p21c_txt3102.Text);
            pl21c.item3103 = Validacoes.valorDouble(p21c_txt3103.Text);
            pl21c.item3104 = Validacoes.valorDouble(p21c_txt3104.Text);
            pl21c.item3111 = Validacoes.valorDouble(p21c_txt3111.Text);
            pl21c.item3121 = Validacoes.valorDouble(p21c_txt3121.Text);
            pl21c.item3122 = Validacoes.valorDouble(p21c_txt3122.Text);
            pl21c.item3123 = Validacoes.valorDouble(p21c_txt3123.Text);
            pl21c.item3124 = Validacoes.valorDouble(p21c_txt3124.Text);
            gravou &= pl21c.atualizar(pl21c);

            Entidades.plCusto_2_2 pl22 = new Entidades.plCusto_2_2().carregar(idPlanilha);
            pl22.custo_fixo = Validacoes.valorDouble(p22_txtCustoFixo.Text);
            pl22.item221 = Validacoes.valorDouble(p22_txt221.Text);
            pl22.item2211 = Validacoes.valorDouble(p22_txt2211.Text);
            pl22.item222 = Validacoes.valorDouble(p22_txt222.Text);
            pl22.item2221 = Validacoes.valorDouble(p22_txt2221.Text);
            pl22.item223 = Validacoes.valorDouble(p22_txt223.Text);
            pl22.item2231 = Validacoes.valorDouble(p22_txt2231.Text);
            pl22.item2232 = Validacoes.valorDouble(p22_txt2232.Text);
            pl22.item225 = Validacoes.valorDouble(p22_txt225.Text);
            pl22.item226 = Validacoes.valorDouble(p22_txt226.Text);
            pl22.item227 = Validacoes.valorDouble(p22_txt227.Text);
            pl22.item228 = Validacoes.valorDouble(p22_txt228.Text);
            gravou &= pl22.atualizar(pl22);

            Entidades.plCusto_4 pl4 = new Entidades.plCusto_4().carregar(idPlanilha);
            pl4.ct = Validacoes.valorDouble(p4_txtCT.Text);
            pl4.item41 = Validacoes.valorDouble(p4_txt41.Text);
            pl4.item42 = Validacoes.valorDouble(p4_txt42.Text);
            pl4.item43 = Validacoes.valorDouble(p4_txt43.Text);
            pl4.item44 = Validacoes.valorDouble(p4_txt44.Text);
            gravou &= pl4.atualizar(pl4);

            // The Anexo 1 figures come from the boxes calcularMovimento fills; saving before a
            // movement run stores whatever those boxes held.
            Entidades.plCusto_Anexo1 anexo1 = new Entidades.plCusto_Anexo1().carregar(idPlanilha);
            anexo1.qtdade2 = Validacoes.valorInt(pA1_txtDias2.Text);
            anexo1.qtdade7 = Validacoes.valorInt(pA1_txtDias7.Text);
            anexo1.qtdade8 = Validacoes.valorInt(pA1_txtDias8.Text);
            anexo1.kms_dia2 = Validacoes.valorDouble(pA1_txtKmsDia2.Text);
            anexo1.kms_dia7 = Validacoes.valorDouble(pA1_txtKmsDia7.Text);
            anexo1.kms_dia8 = Validacoes.valorDouble(pA1_txtKmsDia8.Text);
            anexo1.kms_total2 = Validacoes.valorDouble(pA1_txtKmsTotal2.Text);
            anexo1.kms_total7 = Validacoes.valorDouble(pA1_txtKmsTotal7.Text);
            anexo1.kms_total8 = Validacoes.valorDouble(pA1_txtKmsTotal8.Text);
            anexo1.kms_programada_total = Validacoes.valorDouble(pA1_txtKmsPrograma.Text);
            anexo1.kms_programada_media = Validacoes.valorDouble(pA1_txtKmsMedia.Text);
            anexo1.kms_ociosa_mensal = Validacoes.valorDouble(pA1_txtKmsOciosa.Text);
            anexo1.kms_consolidada = Validacoes.valorDouble(pA1_txtKmsConsolidada.Text);
            gravou &= anexo1.atualizar(anexo1);

            Entidades.plCusto_Anexo234 anexo234 = new Entidades.plCusto_Anexo234().carregar(idPlanilha);
            anexo234.a2_consumo_combustivel_minimo = Validacoes.valorDouble(pA2_txtConsumo_combustivel_minimo.Text);
            anexo234.a2_consumo_combustivel_maximo = Validacoes.valorDouble(pA2_txtConsumo_combustivel_maximo.Text);
            anexo234.a3_coeficiente_minimo = Validacoes.valorDouble(pA3_txtCoeficiente_minimo.Text);
            anexo234.a3_coeficiente_maximo = Validacoes.valorDouble(pA3_txtCoeficiente_maximo.Text);
            anexo234.a4_consumo_arla_minimo = Validacoes.valorDouble(pA4_txtConsumo_arla_minimo.Text);
            anexo234.a4_consumo_arla_maximo = Validacoes.valorDouble(pA4_txtConsumo_arla_maximo.Text);
            gravou &= anexo234.atualizar(anexo234);

            Entidades.plCusto_Anexo5 anexo5 = new Entidades.plCusto_Anexo5().carregar(idPlanilha);
            anexo5.recapagem_minimo = Validacoes.valorInt(pA5_txt_recapagem_minimo.Text);
            anexo5.recapagem_maximo = Validacoes.valorInt(pA5_txt_recapagem_maximo.Text);
            anexo5.pneu_vida_minimo = Validacoes.valorInt(pA5_txt_pneu_vida_minimo.Text);
            anexo5.pneu_vida_maximo = Validacoes.valorInt(pA5_txt_pneu_vida_maximo.Text);
            anexo5.pneu_dimensao = pA5_txt_pneu_dimensao.Text;
            anexo5.pneu_tipo = pA5_txt_pneu_tipo.Text;
            anexo5.pneu_qtdade = Validacoes.valorInt(pA5_txt_pneu_qtdade.Text);
            anexo5.recapagem_qtdade = Validacoes.valorDouble(pA5_txt_recapagem_qtdade.Text);
            anexo5.recapagem_custo = Validacoes.valorDouble(pA5_txt_recapagem_custo.Text);
            anexo5.pneu_novo_custo = Validacoes.valorDouble(pA5_txt_pneu_novo_custo.Text);
            anexo5.pneu_rodagem_util = Validacoes.valorInt(pA5_txt_pneu_rodagem_util.Text);
            // The cost per km is stored as shown; calcularPlanilhaAnexo5 refreshes it only when
            // Calcular runs.
            anexo5.pneu_rodagem_custo = Validacoes.valorDouble(pA5_txt_pneu_rodagem_custo.Text);
            gravou &= anexo5.atualizar(anexo5);

            Entidades.plCusto_Anexo67 anexo67 = new Entidades.plCusto_Anexo67().carregar(idPlanilha);
            anexo67.consumo_pecas_02 = Validacoes.valorDouble(pA6_txt_consumo_pecas_02.Text);
            anexo67.consumo_pecas_34 = Validacoes.valorDouble(pA6_txt_consumo_pecas_34.Text);
            anexo67.consumo_pecas_56 = Validacoes.valorDouble(pA6_txt_consumo_pecas_56.Text);
            anexo67.consumo_pecas_78 = Validacoes.valorDouble(pA6_txt_consumo_pecas_78.Text);
            anexo67.consumo_pecas_910 = Validacoes.valorDouble(pA6_txt_consumo_pecas_910.Text);
            anexo67.consumo_pecas_10 = Validacoes.valorDouble(pA6_txt_consumo_pecas_10.Text);
            anexo67.custo_ambiental_minimo = Validacoes.valorDouble(pA7_txt_custo_ambiental_minimo.Text);
            anexo67.custo_ambiental_maximo = Validacoes.valorDouble(pA7_txt_custo_ambiental_maximo.Text);
            gravou &= anexo67.atualizar(anexo67);

            Entidades.plCusto_Anexo8 anexo8 = new Entidades.plCusto_Anexo8().carregar(idPlanilha);
            anexo8.deprec_classe_veiculo = pA8_txt_deprec_classe_veiculo.Text;
            anexo8.deprec_vida_util = Validacoes.valorInt(pA8_txt_deprec_vida_util.Text);
            anexo8.deprec_valor_residual = Validacoes.valorDouble(pA8_txt_deprec_valor_residual.Text);
            // The factors saved are the box values, which are 9-decimal results when they came
            // from calcularPlanilhaAnexo8.
            anexo8.deprec_fator0_1 = Validacoes.valorDouble(pA8_txt_deprec_fator0_1.Text);
            anexo8.deprec_fator1_2 = Validacoes.valorDouble(pA8_txt_deprec_fator1_2.Text);
            anexo8.deprec_fator2_3 = Validacoes.valorDouble(pA8_txt_deprec_fator2_3.Text);
            anexo8.deprec_fator3_4 = Validacoes.valorDouble(pA8_txt_deprec_fator3_4.Text);
            anexo8.deprec_fator4_5 = Validacoes.valorDouble(pA8_txt_deprec_fator4_5.Text);
            anexo8.deprec_fator5_6 = Validacoes.valorDouble(pA8_txt_deprec_fator5_6.Text);
            anexo8.deprec_fator6_7 = Validacoes.valorDouble(pA8_txt_deprec_fator6_7.Text);
            anexo8.deprec_fator7_8 = Validacoes.valorDouble(pA8_txt_deprec_fator7_8.Text);
            anexo8.deprec_fator8_9 = Validacoes.valorDouble(pA8_txt_deprec_fator8_9.Text);
            anexo8.deprec_fator9_10 = Validacoes.valorDouble(pA8_txt_deprec_fator9_10.Text);
            anexo8.deprec_fator10_11 = Validacoes.valorDouble(pA8_txt_deprec_fator10_11.Text);
            anexo8.deprec_valor = Validacoes.valorDouble(pA8_txt_deprec_valor.Text);
            gravou &= anexo8.atualizar(anexo8);

            Entidades.plCusto_Anexo10ATS anexo10ATS = new Entidades.plCusto_Anexo10ATS().carregar(idPlanilha);
            // The ATS and Anexo 10 rows have no calculation here: their typed values are saved as
            // parsed.
            anexo10ATS.media_ats_motorista = Validacoes.valorDouble(pA10d_txtMediaATSMotorista.Text);
            anexo10ATS.media_ats_trafego = Validacoes.valorDouble(pA10e_txtMediaATSTrafego.Text);
            anexo10ATS.media_ats_cobrador = Validacoes.valorDouble(pA10f_txtMediaATSCobradores.Text);
            gravou &= anexo10ATS.atualizar(anexo10ATS);

            Entidades.plCusto_Anexo10a anexo10a = new Entidades.plCusto_Anexo10a().carregar(idPlanilha);
            anexo10a.fut = Validacoes.valorDouble(pA10a_txtFUT.Text);
            anexo10a.fuf = Validacoes.valorDouble(pA10a_txtFUF.Text);
            gravou &= anexo10a.atualizar(anexo10a);

            Entidades.plCusto_Anexo10b anexo10b = new Entidades.plCusto_Anexo10b().carregar(idPlanilha);
            anexo10b.fut = Validacoes.valorDouble(pA10b_txtFUT.Text);
            anexo10b.fuf = Validacoes.valorDouble(pA10b_txtFUF.Text);
            gravou &= anexo10b.atualizar(anexo10b);

            Entidades.plCusto_Anexo10c anexo10c = new Entidades.plCusto_Anexo10c().carregar(idPlanilha);
            anexo10c.fut = Validacoes.valorDouble(pA10c_txtFUT.Text);
            anexo10c.fuf = Validacoes.valorDouble(pA10c_txtFUF.Text);
            gravou &= anexo10c.atualizar(anexo10c);

            // The result is true only when every section's atualizar returned true.
            return gravou;
        }

        #endregion
    }
}
