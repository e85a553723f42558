/*
 * Drives the cost sheet screen FrmPlanilhasCusto end to end against the database. Each test first
 * wipes the sheet's tables and reseeds two companies through Limpar, then opens the screen through
 * Abrir, which picks company, month and year and clicks the period button. Buttons are pressed
 * with PerformClick inside Tela.Responder, and the list of texts it returns is compared with the
 * expected messages. Results are then checked on the screen's controls and with Banco.Valor
 * queries. The last test sets the static Perfil.somenteConsultar flag and turns it off again in
 * finally, so the other tests run with it off.
 */
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    public class PlanilhaCustoTests
    {
        /// <summary>
        /// Every section table of a sheet; Limpar clears them all, and the first test expects
        /// exactly one row in each of them for a newly created sheet.
        /// </summary>
        static readonly string[] secoes = { "plcusto_1_1", "plcusto_1_2", "plcusto_1_3", "plcusto_passageiros", "plcusto_2_1",
            "plcusto_2_1a", "plcusto_2_1b", "plcusto_2_1c", "plcusto_2_2", "plcusto_4", "plcusto_anexo1", "plcusto_anexo234",
            "plcusto_anexo5", "plcusto_anexo67", "plcusto_anexo8", "plcusto_anexo10_ats", "plcusto_anexo10a", "plcusto_anexo10b",
            "plcusto_anexo10c" };

        /// <summary>
        /// Clears the section tables together with the sheet, its lines, its fleet composition, the
        /// companies and the trip records, then inserts two companies. The tests later select
        /// companies 1 and 2, so these two inserts are expected to receive those ids in this order.
        /// </summary>
        static void Limpar()
        {
            Banco.Limpar(secoes.Concat(new[] { "plcusto", "plcusto_linhas", "plcusto_composicao_frota", "empresas", "acompanha" }).ToArray());
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO CENTRAL'), ('TRANSPORTES NORTE')");
        }

        /// <summary>
        /// Shorthand used throughout for Tela.Campo, fetching the control of type T with the given
        /// name from the form.
        /// </summary>
        static T C<T>(Form form, string nome) { return Tela.Campo<T>(form, nome); }

        /// <summary>Shows the screen, picks company, month and year, and selects the period.</summary>
        static FrmPlanilhasCusto Abrir(int empresa, string mes, string ano, out System.Collections.Generic.List<string> mensagens)
        {
            FrmPlanilhasCusto form = new FrmPlanilhasCusto();
            // The form is shown before its combos are set, so its Load handling has already run
            // when the values are assigned.
            form.Show();
            // SelectedValue takes the company id, while month and year below are matched by item
            // text such as "FEVEREIRO" and "2024".
            C<ComboBox>(form, "comboEmpresas").SelectedValue = empresa;
            C<ComboBox>(form, "comboMes").SelectedItem = mes;
            C<ComboBox>(form, "comboAno").SelectedItem = ano;
            // Only the period click's messages are returned through mensagens; the form stays open
            // and is handed back for the caller to dispose.
            mensagens = Tela.Responder(() => C<Button>(form, "btnSelecionarPeriodo").PerformClick());
            return form;
        }

        [Fact]
        public void EscolherEmpresaEMesCriaAPlanilhaEUmaLinhaEmCadaSecao()
        {
            Limpar();
            System.Collections.Generic.List<string> mensagens;
            using (FrmPlanilhasCusto form = Abrir(2, "FEVEREIRO", "2024", out mensagens))
            {
                // A period with no sheet yields two messages: one announcing its creation and one
                // saying it is loaded.
                Assert.Equal(new[] { "Planilha não existente, será criada agora.", "Planilha Carregada." }, mensagens);
                // February 2024 has 29 days, so the calculation range ends on 29/02/2024.
                Assert.Equal("01/02/2024 à 29/02/2024", C<Label>(form, "lblDatasCalculo").Text);
                Assert.True(C<TabControl>(form, "tabControl1").Enabled);

                // Selecting the same period again opens the sheet that exists.
                Assert.Equal(new[] { "Planilha Carregada." }, Tela.Responder(() => C<Button>(form, "btnSelecionarPeriodo").PerformClick()));
            }
            // Count, company, month and year are joined into one string: "1|2|2|2024" means a
            // single sheet for company 2, month 2, year 2024, so selecting the period twice did
            // not create a second sheet.
            Assert.Equal("1|2|2|2024", Banco.Valor("select count(*) || '|' || max(id_empresa) || '|' || max(mes) || '|' || max(ano) from public.plcusto"));
            // The query assumes the created sheet has id 1. Prefixing the section name makes a
            // failing assertion name the section that has no row or several.
            foreach (string secao in secoes)
                Assert.Equal(secao + " 1", secao + " " + Banco.Valor("select count(*) from public." + secao + " where id_plcusto = 1"));
        }

        [Fact]
        public void CalcularMovimentoGravaOsKmsDeCadaLinhaDoMes()
        {
            Limpar();
            // Company 1 in March 2026: line 101 runs 3 trips on each weekday (2 to 6), 2 on
            // Saturday 7 and 1 on Sunday 8; line 202 runs 2 trips on each weekday. Idle trips,
            // special services, another company and another month stay out of the lines.
            Banco.Executar(@"insert into public.acompanha (data, id_empresa, dia, id_itinerario_nome, itinerario, complemento, kms, ocioso)
                select d::date, 1, 2, 101, 'LINHA 101', 'VIA CENTRO', 12.5, 0 from generate_series('2026-03-02'::date, '2026-03-06'::date, '1 day') d, generate_series(1, 3)
                union all select d::date, 1, 2, 202, 'LINHA 202', '', 20, 0 from generate_series('2026-03-02'::date, '2026-03-06'::date, '1 day') d, generate_series(1, 2)
                union all values ('2026-03-07'::date, 1, 7, 101, 'LINHA 101', 'VIA CENTRO', 12.5, 0), ('2026-03-07', 1, 7, 101, 'LINHA 101', 'VIA CENTRO', 12.5, 0),
                ('2026-03-08', 1, 8, 101, 'LINHA 101', 'VIA CENTRO', 12.5, 0), ('2026-03-02', 1, 2, 0, 'RECOLHIMENTO', '', 5, 1),
                ('2026-03-03', 1, 2, 0, 'SERVIÇOS ESPECIAIS', '', 40, 0), ('2026-03-02', 2, 2, 303, 'LINHA 303', '', 30, 0),
                ('2026-04-01', 1, 2, 101, 'LINHA 101', 'VIA CENTRO', 12.5, 0)");
            System.Collections.Generic.List<string> mensagens;
            // Opening March for company 1 creates the sheet before the movement is calculated on
            // it.
            using (FrmPlanilhasCusto form = Abrir(1, "MARÇO", "2026", out mensagens))
            {
                Assert.Equal(new[] { "OK! Informações calculadas com sucesso." },
                    Tela.Responder(() => C<Button>(form, "btnCalcularMovimento").PerformClick()));

                Assert.Equal(2, C<DataGridView>(form, "p1_1_GridLinhas").Rows.Count);
                // 387,50 km on weekdays (77,50 a day), 25 on Saturday, 12,50 on Sunday, plus 5% idle.
                Assert.Equal("446,25", C<TextBox>(form, "pA1_txtKmsConsolidada").Text);
            }
            Assert.Equal("LINHA 101|VIA CENTRO|5 1 1|3 2 1|12.5|9.375|196.875 26.25 13.125;LINHA 202||5 0 0|2 0 0|20|10|210 0 0",
                Banco.Valor(@"select string_agg(concat_ws('|', linha, complemento, dias_operacao2 || ' ' || dias_operacao7 || ' ' || dias_operacao8,
                    viagens_dia2 || ' ' || viagens_dia7 || ' ' || viagens_dia8, kms_programados2, kms_ociosos2,
                    kms_programados_mensal2 || ' ' || kms_programados_mensal7 || ' ' || kms_programados_mensal8), ';' order by linha)
                    from public.plcusto_linhas where id_plcusto = 1"));

            // April has weekday trips only: the day types without trips count nothing, with no error.
            using (FrmPlanilhasCusto form = Abrir(1, "ABRIL", "2026", out mensagens))
            {
                Assert.Equal(new[] { "OK! Informações calculadas com sucesso." },
                    Tela.Responder(() => C<Button>(form, "btnCalcularMovimento").PerformClick()));
                // The day-code 8 total, a day type with no April trips, shows zero with two
                // decimals.
                Assert.Equal("0,00", C<TextBox>(form, "pA1_txtKmsTotal8").Text);
            }
        }

        [Fact]
        public void CalcularPreencheOsIndicadoresEOCustoDosPneus()
        {
            Limpar();
            System.Collections.Generic.List<string> mensagens;
            using (FrmPlanilhasCusto form = Abrir(1, "MARÇO", "2026", out mensagens))
            {
                // Fields are typed in the screen's own format, with a dot for thousands and a
                // comma for decimals.
                C<TextBox>(form, "p13_txt1313").Text = "120.000";
                C<TextBox>(form, "p13_txt1314").Text = "90.000";
                C<TextBox>(form, "p13_txt1315").Text = "48.000,00";
                C<TextBox>(form, "p13_txt1321").Text = "12";
                C<TextBox>(form, "p13_txt1322b").Text = "10";
                C<TextBox>(form, "pA5_txt_pneu_qtdade").Text = "6";
                C<TextBox>(form, "pA5_txt_pneu_novo_custo").Text = "2.000,00";
                C<TextBox>(form, "pA5_txt_recapagem_qtdade").Text = "2";
                C<TextBox>(form, "pA5_txt_recapagem_custo").Text = "600,00";
                C<TextBox>(form, "pA5_txt_pneu_rodagem_util").Text = "120.000";
                C<TextBox>(form, "pA8_txt_deprec_valor").Text = "1.234,56";

                Assert.Equal(new[] { "OK! Planilha calculada com sucesso!" }, Tela.Responder(() => C<Button>(form, "btnCalcular").PerformClick()));

                // The first two values agree with 120.000 and 90.000 divided by 48.000,00 (2,50,
                // and 1,875 shown as 1,88); the last field keeps four decimals.
                Assert.Equal(new[] { "2,50", "1,88", "83,33", "2", "16,67", "4.800,0000" },
                    new[] { "p13_txt1316", "p13_txt1317", "p13_txt1322a", "p13_txt1323b", "p13_txt1323a", "p13_txt1324" }.Select(n => C<TextBox>(form, n).Text));
                // 6 tyres x (2.000,00 + 2 x 600,00) over 120.000 km.
                Assert.Equal("0,16", C<TextBox>(form, "pA5_txt_pneu_rodagem_custo").Text);
                // No formula gives the depreciation value: the one typed in stays.
                Assert.Equal("1.234,56", C<TextBox>(form, "pA8_txt_deprec_valor").Text);
            }
        }

        [Fact]
        public void GravarGuardaAsSecoesEAPlanilhaReabertaMostraOsValores()
        {
            Limpar();
            System.Collections.Generic.List<string> mensagens;
            using (FrmPlanilhasCusto form = Abrir(1, "MARÇO", "2026", out mensagens))
            {
                // One value for each kind of field: a radio button, plain numbers, a
                // thousands-separated count, a decimal, text and a six-decimal factor, each read
                // again after reopening.
                C<RadioButton>(form, "p1_1_rbtdetalhado").Checked = true;
                C<TextBox>(form, "p12_capacidade").Text = "80";
                C<TextBox>(form, "p13_txt1311").Text = "4,50";
                C<TextBox>(form, "txtPassageirosTranspComum").Text = "1.500";
                C<TextBox>(form, "p21c_txt3124").Text = "7,25";
                C<TextBox>(form, "pA5_txt_pneu_tipo").Text = "RADIAL";
                C<TextBox>(form, "pA10c_txtFUF").Text = "0,123456";

                // Every section is stored; a failing one would add its own error message.
                Assert.Equal(new[] { "OK! Planilha gravada com sucesso!" }, Tela.Responder(() => C<Button>(form, "btnGravar").PerformClick()));
            }
            // Reopening the same period loads the stored sheet instead of creating one, so only
            // the loaded message appears.
            using (FrmPlanilhasCusto form = Abrir(1, "MARÇO", "2026", out mensagens))
            {
                Assert.Equal(new[] { "Planilha Carregada." }, mensagens);
                Assert.True(C<RadioButton>(form, "p1_1_rbtdetalhado").Checked);
                // Each value comes back as typed, except "7,25", which the reopened field shows as
                // "07,25".
                Assert.Equal(new[] { "80", "4,50", "1.500", "07,25", "RADIAL", "0,123456" },
                    new[] { "p12_capacidade", "p13_txt1311", "txtPassageirosTranspComum", "p21c_txt3124", "pA5_txt_pneu_tipo", "pA10c_txtFUF" }
                    .Select(n => C<TextBox>(form, n).Text));
            }
        }

        [Fact]
        public void LicencaExpiradaDeixaConsultarMasNaoCalcularOMovimentoNemGravar()
        {
            Limpar();
            // Perfil.somenteConsultar is static state read by the screens, so it is switched off
            // again in finally even when an assertion fails.
            Perfil.somenteConsultar = true;
            try
            {
                using (FrmPlanilhasCusto form = new FrmPlanilhasCusto())
                {
                    // The expiry message is raised while the form is being shown, so Show itself
                    // runs inside Tela.Responder.
                    Assert.Equal(new[] { "Licença expirou, entre em contato com o Administrador." }, Tela.Responder(() => form.Show()));
                    Assert.False(C<Button>(form, "btnGravar").Enabled);
                    Assert.False(C<Button>(form, "btnCalcularMovimento").Enabled);
                    // Selecting a period stays enabled, so a sheet can still be opened for
                    // reading.
                    Assert.True(C<Button>(form, "btnSelecionarPeriodo").Enabled);
                }
            }
            finally
            {
                Perfil.somenteConsultar = false;
            }
        }
    }
}
