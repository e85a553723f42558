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
        /// Fills the fuel, coefficient and ARLA fields from the stored annex. The number after each
        /// value is the count of decimal places shown.
        /// </summary>
        private void carregarPlanilha_Anexo234()
        {
            Entidades.plCusto_Anexo234 anexo = new Entidades.plCusto_Anexo234();

            // When no saved row exists for this sheet, a default one is created and then read
            // back, so the fields below always load from a stored row.
            anexo = anexo.carregar(idPlanilha);
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA2_txtConsumo_combustivel_minimo.Text = Validacoes.txtDouble(anexo.a2_consumo_combustivel_minimo, 4);
            pA2_txtConsumo_combustivel_maximo.Text = Validacoes.txtDouble(anexo.a2_consumo_combustivel_maximo, 4);
            pA3_txtCoeficiente_minimo.Text = Validacoes.txtDouble(anexo.a3_coeficiente_minimo, 6);
            pA3_txtCoeficiente_maximo.Text = Validacoes.txtDouble(anexo.a3_coeficiente_maximo, 6);
            pA4_txtConsumo_arla_minimo.Text = Validacoes.txtDouble(anexo.a4_consumo_arla_minimo, 3);
            pA4_txtConsumo_arla_maximo.Text = Validacoes.txtDouble(anexo.a4_consumo_arla_maximo, 3);
        }
        /// <summary>
        /// Fills the tyre and retread fields. Counts are shown as integers and costs with 2
        /// decimals.
        /// </summary>
        private void carregarPlanilha_Anexo5()
        {
            Entidades.plCusto_Anexo5 anexo = new Entidades.plCusto_Anexo5();

            anexo = anexo.carregar(idPlanilha);
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA5_txt_recapagem_minimo.Text = Validacoes.txtInt(anexo.recapagem_minimo);
            pA5_txt_recapagem_maximo.Text = Validacoes.txtInt(anexo.recapagem_maximo);
            pA5_txt_pneu_vida_minimo.Text = Validacoes.txtInt(anexo.pneu_vida_minimo);
            pA5_txt_pneu_vida_maximo.Text = Validacoes.txtInt(anexo.pneu_vida_maximo);
            pA5_txt_pneu_dimensao.Text = (anexo.pneu_dimensao.Trim());
            pA5_txt_pneu_tipo.Text = (anexo.pneu_tipo.Trim());
            pA5_txt_pneu_qtdade.Text = Validacoes.txtInt(anexo.pneu_qtdade);
            pA5_txt_recapagem_qtdade.Text = Validacoes.txtDouble(anexo.recapagem_qtdade, 6);
            pA5_txt_recapagem_custo.Text = Validacoes.txtDouble(anexo.recapagem_custo, 2);
            pA5_txt_pneu_novo_custo.Text = Validacoes.txtDouble(anexo.pneu_novo_custo, 2);
            pA5_txt_pneu_rodagem_util.Text = Validacoes.txtInt(anexo.pneu_rodagem_util);
            pA5_txt_pneu_rodagem_custo.Text = Validacoes.txtDouble(anexo.pneu_rodagem_custo, 2);
        }
        /// <summary>
        /// Fills the parts consumption bands and the environmental cost range.
        /// </summary>
        private void carregarPlanilha_Anexo67()
        {
            Entidades.plCusto_Anexo67 anexo = new Entidades.plCusto_Anexo67();

            anexo = anexo.carregar(idPlanilha);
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
            pA7_txt_custo_ambiental_minimo.Text = Validacoes.txtDouble(anexo.custo_ambiental_minimo, 4);
            pA7_txt_custo_ambiental_maximo.Text = Validacoes.txtDouble(anexo.custo_ambiental_maximo, 4);
        }
        /// <summary>
        /// Fills the stored depreciation parameters and factors. The factors are shown with 9
        /// decimals to match the rounding in calcularPlanilhaAnexo8.
        /// </summary>
        private void carregarPlanilha_Anexo8()
        {
            Entidades.plCusto_Anexo8 anexo = new Entidades.plCusto_Anexo8();

            anexo = anexo.carregar(idPlanilha);
            if ((anexo.id == 0) || (anexo == null))
            {
                anexo.criarPlanilha(idPlanilha);
                anexo = anexo.carregar(idPlanilha);
            }
            pA8_txt_deprec_classe_veiculo.Text = anexo.deprec_classe_veiculo.Trim();
            pA8_txt_deprec_vida_util.Text = Validacoes.txtInt(anexo.deprec_vida_util);
            pA8_txt_deprec_valor_residual.Text = Validacoes.txtDouble(anexo.deprec_valor_residual, 2);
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
        /// Fills the ATS averages for drivers, traffic staff and conductors with 9 decimals.
        /// </summary>
        private void carregarPlanilha_Anexo10ATS()
        {
            Entidades.plCusto_Anexo10ATS anexo = new Entidades.plCusto_Anexo10ATS();

            anexo = anexo.carregar(idPlanilha);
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
        /// Each of the 10a, 10b and 10c annexes stores its own FUT and FUF pair, shown with 6
        /// decimals.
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
        /// Runs the sheet calculations in this fixed order. calcularPlanilhaAnexo8 rewrites the
        /// depreciation text boxes before the others run.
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
        /// form and writes them back to the text boxes. Nothing is saved here.
        /// </summary>
        private void calcularPlanilhaAnexo8()
        {
            bool erro = false;

            int vidaUtil = 0;
            double valorResidual = 0;
            vidaUtil = Validacoes.valorInt(pA8_txt_deprec_vida_util.Text);
            valorResidual = Validacoes.valorDouble(pA8_txt_deprec_valor_residual.Text);
            if (erro)
            {
                MessageBox.Show("ERRO! Anexo 8, Valor inválido em VIDA UTIL ou VALOR RESIDUAL, verifique.", "Informação",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double idade1 = 0, idade2 = 0, idade3 = 0, idade4 = 0, idade5 = 0, idade6 = 0;
            double idade7 = 0, idade8 = 0, idade9 = 0, idade10 = 0, idade11 = 0, deprec_valor = 0;
            // The offsets 1 to 11 are the age bands. Band n uses (vidaUtil - n + 1) remaining
            // years.
            int i = 1, j = 2, k = 3, l = 4, m = 5, n = 6, o = 7, p = 8, q = 9, r = 10, s = 11;
            // Each factor is (1 - residual) * (remaining years) / 55 / 12, rounded to 9 places.
            // The remaining years count down by one per age band, from vidaUtil at age 0–1 down to
            // vidaUtil - 10 at age 10–11. For example, vidaUtil 10 and residual 0.2 give 0.8 * 10
            // / 55 / 12 = 0.012121212 for the first band and exactly 0 for the last. When vidaUtil
            // is below 11, the later bands come out zero or negative.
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

        #endregion

        #region Carregar_Grids

        /// <summary>
        /// Reloads the saved line rows for this sheet, ordered by line and complement, into the
        /// lines grid.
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
            p1_1_GridLinhas.AutoGenerateColumns = false;
            p1_1_GridLinhas.Enabled = true;
            // DataSource is reset to null first so the rebinding picks up the new list and
            // Rows.Clear is allowed on an unbound grid.
            p1_1_GridLinhas.DataSource = null;
            p1_1_GridLinhas.Rows.Clear();
            p1_1_GridLinhas.DataSource = lista;
        }
        /// <summary>
        /// Reloads the saved fleet rows for this sheet, ordered by vehicle class and age.
        /// </summary>
        private void carregarFrota()
        {
            string where, order;

            where = " where id_plcusto=" + idPlanilha;
            order = " order by classe_veiculo_descricao, idade";
            Entidades.plCusto_GridFrota plCustoFrota = new Entidades.plCusto_GridFrota();

            // The same listaFrota instance feeds both the fleet grid and the depreciation grid, so
            // both show the same objects.
            listaFrota = plCustoFrota.listarGravados(where, order);

            p1_2_GridFrota.AutoGenerateColumns = false;
            p1_2_GridFrota.Enabled = true;
            p1_2_GridFrota.DataSource = null;
            p1_2_GridFrota.Rows.Clear();
            p1_2_GridFrota.DataSource = listaFrota;

            pA8_GridDepreciacao.AutoGenerateColumns = false;
            pA8_GridDepreciacao.Enabled = true;
            pA8_GridDepreciacao.DataSource = null;
            pA8_GridDepreciacao.Rows.Clear();
            pA8_GridDepreciacao.DataSource = listaFrota;
        }
        #endregion

        #region Calcular_Movimento

        /// <summary>
        /// Rebuilds the programmed and idle km per line for the selected period and company. Every
        /// line row is saved one at a time, and progress is shown during the loop.
        /// </summary>
        private void calcularMovimento()
        {
            // DataSource is cleared before Rows.Clear because a data-bound DataGridView throws
            // when its rows are cleared directly.
            p1_1_GridLinhas.DataSource = null;
            p1_1_GridLinhas.Rows.Clear();
            panelMsgs.Visible = true;
            lblMsg1.Text = "Aguarde o carregamento das informações.";
            lblMsg2.Text = "PLANILHA 1.1 KM Programada.";
            lblMsg3.Text = "RECUPERANDO INFORMAÇÕES...";
            // The work runs on the UI thread. Refresh repaints the message panel before the
            // blocking queries start, otherwise the text would not appear until the end.
            this.Refresh();
            dataInicial = Validacoes.dataBD(wdata1);
            dataFinal = Validacoes.dataBD(wdata2);
            string where, order;
            double qtdade = 0, contador = 0, porcConcluido = 0;
            where = " where data>='" + dataInicial + "' and data<='" + dataFinal + "' and id_empresa=" + idEmpresa;
            where += " and ocioso=0 and itinerario<>'SERVIÇOS ESPECIAIS'";
            order = " order by itinerario, complemento";
            Entidades.plCusto_GridLinhas Lregra = new Entidades.plCusto_GridLinhas();
            // Earlier rows for this sheet are deleted before recalculating, so saving each line
            // below does not add a second set next to the old one. If the delete fails, the method
            // stops before any row is written.
            if (!Lregra.excluir(idPlanilha))
            {
                MessageBox.Show("ERRO na exclusão de dados antigos, verifique...", "Informação",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                panelMsgs.Visible = false;
                return;
            }
            
            List<Entidades.plCusto_GridLinhas> lista = new List<Entidades.plCusto_GridLinhas>();
            lista = Lregra.listar(where, order);
            qtdade = lista.Count();

            string where2 = "";
            // The day-type count uses all trips in the period, including idle ones, unlike the
            // line list above.
            where2 = " where data>='" + dataInicial + "' and data<='" + dataFinal + "' and id_empresa=" + idEmpresa;
            List<Entidades.plCusto_GridLinhas> listaDias = new List<Entidades.plCusto_GridLinhas>();
            listaDias = Lregra.diasTipos(where2);
            // Only day codes 2, 7 and 8 are counted. Rows with any other code are left out of
            // every total.
            int diasTotal2 = 0, diasTotal7 = 0, diasTotal8 = 0;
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
            // The reference date for each day type is the first date of that type within the
            // period. The totals below depend on it.
            dataBase2 = Lregra.dataPrimeira(where3 + " and dia=2");
            dataBase7 = Lregra.dataPrimeira(where3 + " and dia=7");
            dataBase8 = Lregra.dataPrimeira(where3 + " and dia=8");
            dataBanco2 = Validacoes.dataBD(dataBase2);
            dataBanco7 = Validacoes.dataBD(dataBase7);
            dataBanco8 = Validacoes.dataBD(dataBase8);
            string where4 = "";
            where4 = " where id_empresa=" + idEmpresa + " and ocioso=0";
            double kmsTotal2 = 0, kmsTotal7 = 0, kmsTotal8 = 0;
            double kmsDiaTotal2 = 0, kmsDiaTotal7 = 0, kmsDiaTotal8 = 0;
            // The km total is filtered only by company, non-idle rows and the exact reference
            // date, not by the period range. The reference date already comes from inside the
            // period.
            kmsDiaTotal2 = Lregra.kmsTotal(where4 + " and data='" + dataBanco2 + "'");
            kmsDiaTotal7 = Lregra.kmsTotal(where4 + " and data='" + dataBanco7 + "'");
            kmsDiaTotal8 = Lregra.kmsTotal(where4 + " and data='" + dataBanco8 + "'");
            // The day-type total takes the km of one reference day and multiplies it by the number
            // of days of that type. For example, 12,000 km on the first type-2 date over 22 type-2
            // days gives 264,000 km. This assumes every day of a type runs the same schedule as
            // its first date.
            kmsTotal2 = kmsDiaTotal2 * diasTotal2;
            kmsTotal7 = kmsDiaTotal7 * diasTotal7;
            kmsTotal8 = kmsDiaTotal8 * diasTotal8;
            double kmsProgramaDiario = 0, kmsProgramaMensal = 0, kmsOciosa = 0, kmsConsolidada = 0;
            kmsProgramaDiario = kmsTotal2 + kmsTotal7 + kmsTotal8;
            kmsProgramaMensal = kmsProgramaDiario / 1;
            // Idle km for the whole sheet uses the same kmsOciososPadrao factor as the per-line
            // idle km below. Changing the factor changes both.
            kmsOciosa = kmsProgramaMensal * kmsOciososPadrao;
            kmsConsolidada = kmsProgramaMensal + kmsOciosa;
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
            if (lista != null)
            {
                foreach (Entidades.plCusto_GridLinhas item in lista)
                {
                    where = " where id_empresa=" + idEmpresa;
                    where = where + " and trim(itinerario)='" + item.linha.Trim().Replace("'", "''") + "' and trim(complemento)='" + item.complemento.Trim().Replace("'", "''") + "'";
                    where = where + " and data>='" + dataInicial + "' and data<='" + dataFinal + "'";
                    item.diasOperacao2 = Lregra.diasOperacao(where + " and dia=2");
                    item.diasOperacao7 = Lregra.diasOperacao(where + " and dia=7");
                    item.diasOperacao8 = Lregra.diasOperacao(where + " and dia=8");
                    dataBase2 = Lregra.dataPrimeira(where + " and dia=2");
                    dataBase7 = Lregra.dataPrimeira(where + " and dia=7");
                    dataBase8 = Lregra.dataPrimeira(where + " and dia=8");
                    // A line with no trips on a day type gets a fixed placeholder date. It lies
                    // outside any later period, so combined with the period filter it selects no
                    // rows, and that line's trips and km for the type come out as zero.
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
                    
                    // Each line row is tagged with the current sheet before saving, so the later
                    // reload by id_plcusto finds it.
                    item.idPlCusto = idPlanilha;
                    Entidades.plCusto_GridLinhas Lregra2 = new Entidades.plCusto_GridLinhas();
                    Lregra2.gravar(item);
                    contador++;
                    // qtdade and contador are double, so the percentage is not cut by integer
                    // division. For example, 3 of 8 gives 37.50%.
                    porcConcluido = (contador / qtdade) * 100;
                    lblMsg3.Text = "Andamento: " + contador.ToString() + " de " + qtdade.ToString() + " registros - " + porcConcluido.ToString("####0.00") + "%";
                    // The repaint after each saved line keeps the progress label current while the
                    // loop holds the UI thread.
                    this.Refresh();
                }
                // The panel is hidden before the grid is reloaded from the saved rows, so the grid
                // shows what was written and not the in-memory list.
                panelMsgs.Visible = false;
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
    }
}
