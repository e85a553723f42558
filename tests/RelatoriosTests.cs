/*
 * Exercises the schedule, movement, fleet-per-hour, substitution and sheet report screens against
 * a seeded database. Most tests start from Escalas, which rebuilds a small fleet and schedule set;
 * the expected kilometres, departures and hours are worked out from that data. Other tests seed
 * their own tables with Banco.Executar. Screens are driven by setting combos and date pickers and
 * clicking buttons through Clicar, which also requires that no message appears. Modal report
 * windows opened by a click are read through Modal, Relatorio and Linhas and then closed. Tests
 * that switch on Perfil.somenteConsultar or Perfil.usuarioConfereFinanceiro reset them in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    public class RelatoriosTests
    {
        /// <summary>
        /// Type 3 of company 1 (the ids differ on purpose), with weekday schedules E01 (car 101:
        /// 06:00-07:00 A, 07:10-08:00 B, a break 08:05-09:00, 09:00-10:00 A, an idle return
        /// 10:10-10:30) and E02 (car 102: 06:30-07:30 B, 08:00-09:00 A), a disabled trip, a
        /// Saturday schedule and another type's schedule.
        /// </summary>
        static void Escalas()
        {
            // Clears every table the fixture fills, so the counts below are exact; ids are given
            // explicitly so schedules and trips can refer to them.
            Banco.Limpar("empresas", "tipos", "carros", "funcoes", "funcionarios", "itinerarios", "escalas", "escalas_viagens");
            Banco.Executar("insert into public.empresas (id, nome) values (1, 'VIACAO TESTE')");
            // Type 4 belongs to company 2, so its schedule X01 and car 501 fall outside every
            // company 1 result.
            Banco.Executar("insert into public.tipos (id, tipo, ativo, empresa) values (3, 'URBANAS', 1, 1), (4, 'OUTRAS', 1, 2)");
            // Company 1 has four active cars that are not turnstiles (101 to 104); 900 is a
            // CATRACA and 105 is inactive, which is why the fleet shown later is 4.
            Banco.Executar("insert into public.carros (carro, categoria, empresa, inativo) values ('101','CONVENCIONAL',1,0), ('102','CONVENCIONAL',1,0), ('103','MICRO',1,0), ('104','CONVENCIONAL',1,0), ('900','CATRACA',1,0), ('105','CONVENCIONAL',1,1)");
            Banco.Executar("insert into public.funcoes (id, funcao) values (1, 'MOTORISTA')");
            Banco.Executar("insert into public.funcionarios (id, id_funcao, nome) values (1, 1, 'JOAO SILVA'), (2, 1, 'MARIA SOUZA')");
            // Only LINHA 10 and LINHA 20 have planilha_utilizacao 1. INTERVALO has 0 km and no
            // platform; RECOLHE is idle, with 3 km and no platform.
            Banco.Executar("insert into public.itinerarios (id, id_tipo, nome, plataforma, kms_total, planilha_utilizacao, ocioso) values (1, 3, 'LINHA 10', 'A', 12.5, 1, 0), (2, 3, 'LINHA 20', 'B', 8, 1, 0), (3, 3, 'INTERVALO', '', 0, 0, 0), (4, 3, 'RECOLHE', '', 3, 0, 1)");
            // Schedule kilometres match the trips: E01 36 = 12,5 + 8 + 0 + 12,5 + 3, and E02 20,5
            // = 8 + 12,5, leaving out its disabled trip.
            Banco.Executar("insert into public.escalas (id, id_tipo, dia, escala, carro, id_motorista, kms) values (1, 3, 2, 'E01', '101', 1, 36), (2, 3, 2, 'E02', '102', 2, 20.5), (3, 3, 7, 'S01', '103', 1, 12.5), (4, 4, 2, 'X01', '501', 0, 100)");
            // Each tuple is schedule id, itinerary id, car, departure, return, settle time and the
            // disabled flag; only E02's 11:00 trip is disabled.
            Banco.Executar("insert into public.escalas_viagens (id_escala, id_itinerario, carro, hora_saida, hora_volta, hora_acerto, desativada) values "
                + "(1, 1, '101', '06:00', '07:00', '07:10', 0), (1, 2, '101', '07:10', '08:00', '08:05', 0), (1, 3, '101', '08:05', '09:00', '09:00', 0), "
                + "(1, 1, '101', '09:00', '10:00', '10:10', 0), (1, 4, '101', '10:10', '10:30', '10:30', 0), "
                + "(2, 2, '102', '06:30', '07:30', '07:35', 0), (2, 1, '102', '08:00', '09:00', '09:05', 0), (2, 1, '102', '11:00', '12:00', '12:05', 1), "
                + "(3, 1, '103', '07:00', '08:00', '08:05', 0), (4, 1, '501', '05:00', '23:00', '23:00', 0)");
        }

        /// <summary>Runs acao and hands each modal window it opens to ver before closing it.</summary>
        static void Modal(Action acao, Action<Form> ver)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, which keeps running
            // while a modal dialog is open. The handler can therefore reach a dialog that acao is
            // blocked on.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The modal forms are copied with ToList because closing one changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // ver reads the dialog before Close; closing ends the dialog and lets acao
                    // return.
                    ver(f);
                    f.Close();
                }
            };
            timer.Start();
            // The timer is stopped and disposed in finally, so it cannot close forms in later
            // tests, even when acao throws.
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        static DataGridView Relatorio(Form f)
        {
            // Single throws unless reportViewer1 holds exactly one grid, so a missing or
            // duplicated report grid fails the test.
            return Tela.Campo<Control>(f, "reportViewer1").Controls.OfType<DataGridView>().Single();
        }

        static string[] Linhas(DataGridView grid)
        {
            // Each row becomes its visible cells' displayed texts joined by " | ". Hidden columns
            // stay out, and decimals and dates are compared as formatted on screen.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => c.FormattedValue))).ToArray();
        }

        /// <summary>Clicks the button; a message box (an error, an empty period) fails the test.</summary>
        static void Clicar(Form form, string botao)
        {
            // Assert.Empty fails the test if the click produced any message.
            Assert.Empty(Tela.Responder(() => Tela.Campo<Button>(form, botao).PerformClick()));
        }

        static void Selecionar(Form form, string combo, int id)
        {
            // Chooses the combo item whose value is the given id, not the item at that position.
            Tela.Campo<ComboBox>(form, combo).SelectedValue = id;
        }

        [Fact]
        public void KmsProgramadosSomamAsEscalasEAsViagensAtivasDoTipoEDia()
        {
            Escalas();
            using (var form = new FrmEscalasRelatorios2())
            {
                form.Show();
                Selecionar(form, "cmbTipo", 3);
                Clicar(form, "btnKms");

                // Both figures are 36 + 20,5 = 56,50: the weekday schedules of type 3, without the
                // Saturday S01, type 4's X01 or the disabled trip.
                Assert.Equal("56,50", Tela.Campo<TextBox>(form, "txtKmsEscalas").Text);
                Assert.Equal("56,50", Tela.Campo<TextBox>(form, "txtKmsViagens").Text);
            }
        }

        [Fact]
        public void ImprimeAsEscalasDoDiaEODiaOperacionalDaData()
        {
            Escalas();
            Banco.Limpar("movimento", "acompanha");
            // Movement and tracking rows exist for 2 and 3 March; the report for 2 March must pick
            // only the first, car 101 at 06:00.
            Banco.Executar("insert into public.movimento (id_tipo, id_escala, escala, data, hora_inicio) values (3, 1, 'E01', '2026-03-02', '06:00'), (3, 1, 'E01', '2026-03-03', '06:00')");
            Banco.Executar("insert into public.acompanha (data, id_tipo, id_empresa, id_escala, escala, carro, hora_saida, hora_volta) values ('2026-03-02', 3, 1, 1, 'E01', '101', '06:00', '07:00'), ('2026-03-03', 3, 1, 1, 'E01', '103', '06:00', '07:00')");
            var escalas = new List<string>();
            var viagens = new List<string>();
            string titulo = "";
            using (var form = new FrmEscalasRelatorios2())
            {
                form.Show();
                Selecionar(form, "cmbTipo", 3);
                // 2 March 2026 is a Monday, so the weekday schedules are the ones listed.
                Tela.Campo<DateTimePicker>(form, "txtData").Value = new DateTime(2026, 3, 2);
                // Each button opens a modal report, whose grid cells Modal's callback reads by
                // column name while the window is still open.
                Modal(() => Tela.Campo<Button>(form, "btnEscalas").PerformClick(), f => escalas.AddRange(Relatorio(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["escala"].Value.ToString())));
                Modal(() => Tela.Campo<Button>(form, "btnDiaOperacional").PerformClick(), f =>
                {
                    viagens.AddRange(Relatorio(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["carro"].Value + " " + r.Cells["hora_saida"].Value));
                    titulo = Tela.Campo<Control>(f, "reportViewer1").Controls.OfType<Label>().Single().Text;
                });
            }

            // S01 (a Saturday schedule) and X01 (another type) are not listed.
            Assert.Equal(new[] { "E01", "E02" }, escalas);
            Assert.Equal(new[] { "101 06:00" }, viagens);
            // Contains leaves the rest of the title free.
            Assert.Contains("URBANAS - Data: 02/03/2026", titulo);
        }

        [Fact]
        public void MovimentoDoPeriodoMostraAsEscalasOsDiasEOsTotais()
        {
            Escalas();
            Banco.Limpar("movimento", "planilha");
            // Two rows lie outside the filter, one in April and one of type 4; their 999 values
            // would show up in any total that included them.
            Banco.Executar("insert into public.movimento (id_tipo, id_escala, escala, data, carro, kms, passageiros, kms_programados) values "
                + "(3, 1, 'E01', '2026-03-02', '101', 120, 300, 36), (3, 2, 'E02', '2026-03-02', '102', 80, 200, 20.5), (3, 1, 'E01', '2026-03-03', '101', 110, 250, 36), "
                + "(3, 1, 'E01', '2026-04-01', '101', 999, 999, 36), (4, 4, 'X01', '2026-03-02', '501', 999, 999, 100)");
            // The planilha total of 40 appears in the per-day view for 2 March only.
            Banco.Executar("insert into public.planilha (tipo, data, total) values (3, '2026-03-02', 40)");
            using (var form = new FrmEscalasRelatorios3(0))
            {
                form.Show();
                Selecionar(form, "cmbTipo", 3);
                Tela.Campo<DateTimePicker>(form, "txtDataInicial").Value = new DateTime(2026, 3, 1);
                Tela.Campo<DateTimePicker>(form, "txtDataFinal").Value = new DateTime(2026, 3, 31);
                DataGridView grid = Tela.Campo<DataGridView>(form, "dataGridView1");

                Clicar(form, "btnMovimento");
                // The car's category comes from the type's company, and the last column holds the
                // schedule's kilometres on the previous days.
                Assert.Equal(new[] {
                    "02/03/2026 | E01 | 101 | CONVENCIONAL | 120 | 36,00 | 300 | 0 / 0 / 0 / 0 / 0",
                    "02/03/2026 | E02 | 102 | CONVENCIONAL | 80 | 20,50 | 200 | 0 / 0 / 0 / 0 / 0",
                    "03/03/2026 | E01 | 101 | CONVENCIONAL | 110 | 36,00 | 250 | 120 / 0 / 0 / 0 / 0" }, Linhas(grid));
                // 310 = 120 + 80 + 110 and 750 = 300 + 200 + 250, over the three March rows of
                // type 3.
                Assert.Equal("310", Tela.Campo<TextBox>(form, "txtTotalKms").Text);
                Assert.Equal("750", Tela.Campo<TextBox>(form, "txtTotalPassageiros").Text);

                // Switching to per-day grouping fills the same grid again.
                Tela.Campo<RadioButton>(form, "rbtDias").Checked = true;
                Clicar(form, "btnMovimento");
                // 2 March sums E01 and E02: 120 + 80 = 200 km, 36 + 20,5 = 56,50 scheduled, 300 +
                // 200 = 500 passengers, plus the planilha total 40. 3 March has no planilha row
                // and shows 0.
                Assert.Equal(new[] { "02/03/2026 | 200 | 56,50 | 500 | 40", "03/03/2026 | 110 | 36,00 | 250 | 0" }, Linhas(grid));
            }
        }

        [Fact]
        public void MovimentoResumidoTomaACategoriaDosCarrosDaEmpresaDoTipo()
        {
            Escalas();
            Banco.Limpar("movimento");
            // Car 501 is registered only under company 2, the company of type 4.
            Banco.Executar("insert into public.carros (carro, categoria, empresa, inativo) values ('501', 'ARTICULADO', 2, 0)");
            Banco.Executar("insert into public.movimento (id_tipo, id_escala, escala, data, carro, kms, passageiros) values (4, 4, 'X01', '2026-03-02', '501', 90, 70)");
            // Single requires exactly one summary row for the type 4 movement.
            Movimento resumo = new Movimento().listarHistoricoResumido(" where m.id_tipo = 4", 2).Single();
            Assert.Equal("ARTICULADO | 90 | 70", resumo.carroTipo + " | " + resumo.kms + " | " + resumo.passageiros);
        }

        [Fact]
        public void KmsDosDiasAnterioresEmQualquerCulturaDaMaquina()
        {
            Escalas();
            Banco.Limpar("movimento");
            // Two runs of E01 in December, on the 4th and the 15th.
            Banco.Executar("insert into public.movimento (id_tipo, id_escala, escala, data, carro, kms) values (3, 1, 'E01', '2026-12-04', '101', 120), (3, 1, 'E01', '2026-12-15', '101', 110)");
            List<Movimento> lista = null;
            // The listing runs inside Tela.MesPrimeiro and must raise no message; lista is
            // assigned inside the lambdas and read after they return.
            Tela.MesPrimeiro(() => Assert.Empty(Tela.Responder(() => lista = new Movimento().listarHistorico(" order by m.data", " where m.id_tipo = 3", 1))));
            // The first row has no earlier run and gets 0; the second gets 120, the kilometres of
            // 4 December.
            Assert.Equal(new[] { 0d, 120d }, lista.Select(m => m.historico_kms01));
        }

        [Fact]
        public void PlanilhaOperacionalAbreAsPlanilhasDoTipoNoPeriodo()
        {
            Escalas();
            Banco.Limpar("planilha");
            // Only the two March rows of type 3 are expected; the April row and the type 4 row are
            // left out.
            Banco.Executar("insert into public.planilha (tipo, data, kms) values (3, '2026-03-02', 200), (3, '2026-03-03', 110), (3, '2026-04-01', 90), (4, '2026-03-02', 70)");
            string[] linhas = null;
            using (var form = new FrmEscalasRelatorios3(1))
            {
                form.Show();
                Tela.Campo<DateTimePicker>(form, "txtDataInicial").Value = new DateTime(2026, 3, 1);
                Tela.Campo<DateTimePicker>(form, "txtDataFinal").Value = new DateTime(2026, 3, 31);
                // The first 16 characters keep the date and the next column, as in "02/03/2026 |
                // 200".
                Modal(() => Tela.Campo<Button>(form, "btnPlanilha").PerformClick(), f => linhas = Linhas(Tela.Campo<DataGridView>(f, "dataGridView1")).Select(l => l.Substring(0, 16)).ToArray());
            }

            Assert.Equal(new[] { "02/03/2026 | 200", "03/03/2026 | 110" }, linhas);
        }

        [Fact]
        public void CarroCompletoMostraSuasViagensKmsEHorasEMotoristasSeusNomes()
        {
            Escalas();
            using (var form = new FrmEscalasRelatorios4())
            {
                form.Show();
                Selecionar(form, "cmbTipo", 3);
                // The complete listing adds trip counts, kilometres and times for each car.
                Tela.Campo<CheckBox>(form, "chkCompleto").Checked = true;
                Clicar(form, "btnListar");
                DataGridView grid = Tela.Campo<DataGridView>(form, "dataGridView1");

                // 101: five trips, 3 idle km, from 06:00 to 10:30 with a 55-minute break.
                Assert.Equal(new[] { "101", "102" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
                // 33,00 = 12,5 + 8 + 0 + 12,5 over the non-idle trips, plus 3,00 idle, gives
                // 36,00. From 06:00 to 10:30 is 04:30, and 04:30 minus the 00:55 break is 03:35.
                Assert.Equal("101 | 5 | 33,00 | 3,00 | 36,00 | 06:00 | 10:30 | 04:30 | 00:55 | 03:35", Linhas(grid)[0]);

                // JOAO also drives car 104 on weekdays: he is still listed once.
                Banco.Executar("insert into public.escalas (id, id_tipo, dia, escala, carro, id_motorista) values (5, 3, 2, 'E05', '104', 1)");
                Tela.Campo<CheckBox>(form, "chkCompleto").Checked = false;
                Tela.Campo<RadioButton>(form, "rbtMotoristas").Checked = true;
                // Schedule E05 is inserted while the form is open, before this click.
                Clicar(form, "btnListar");
                Assert.Equal(new[] { "1 | JOAO SILVA", "2 | MARIA SOUZA" }, Linhas(grid));
            }
        }

        [Fact]
        public void PlataformaMostraSuasPartidasESuaParticipacaoNoDia()
        {
            Escalas();
            using (var form = new FrmEscalasRelatorios5())
            {
                form.Show();
                Selecionar(form, "cmbTipo", 3);
                Clicar(form, "btnCalcular");

                // Seven active departures: three from A, two from B, two from no platform.
                Assert.Equal(new[] { " | 2 | 28,57", "A | 3 | 42,86", "B | 2 | 28,57" }, Linhas(Tela.Campo<DataGridView>(form, "dataGridView1")));
                // Shares are taken over the 7 departures: 3/7 = 42,86% and 2/7 = 28,57%; the empty
                // platform sorts first.
                Assert.Equal("Total de partidas: 7", Tela.Campo<Label>(form, "lblTotal").Text);
            }
        }

        [Fact]
        public void SubstituicaoDoPeriodoEMotivoEListadaComSuaEmpresa()
        {
            // Seeds its own tables and does not use Escalas.
            Banco.Limpar("empresas", "substituicao", "substituicao_motivo");
            Banco.Executar("insert into public.empresas (id, nome) values (1, 'VIACAO TESTE'), (2, 'OUTRA')");
            Banco.Executar("insert into public.substituicao_motivo (id, descricao) values (1, 'QUEBRA'), (2, 'ACIDENTE')");
            Banco.Executar("insert into public.substituicao (data, hora, carro_atual, carro_novo, id_motivo, id_empresa, motorista_atual, motorista_novo, observacao) values "
                + "('2026-03-02', '08:15', '101', '103', 1, 1, 'JOAO', 'JOAO', 'PNEU'), ('2026-03-03', '09:00', '102', '104', 2, 1, 'MARIA', 'MARIA', 'BATIDA'), "
                + "('2026-04-02', '08:00', '101', '104', 1, 1, 'JOAO', 'JOAO', 'FORA'), ('2026-03-02', '10:00', '201', '202', 1, 2, 'PEDRO', 'PEDRO', 'OUTRA')");
            using (var form = new FrmSubstituicaoRelatorio())
            {
                form.Show();
                Tela.Campo<DateTimePicker>(form, "txtDataInicial").Value = new DateTime(2026, 3, 1);
                Tela.Campo<DateTimePicker>(form, "txtDataFinal").Value = new DateTime(2026, 3, 31);
                Selecionar(form, "cmbEmpresa", 1);
                Selecionar(form, "cmbMotivo", 1);
                Clicar(form, "btnListar");

                // Of the four substitutions, the April one is outside the period, company 2's row
                // is filtered out and the 09:00 one has motive 2, which leaves a single row.
                Assert.Equal(new[] { "02/03/2026 | 08:15 | VIACAO TESTE | 101 | 103 | QUEBRA | JOAO | JOAO | PNEU" }, Linhas(Tela.Campo<DataGridView>(form, "dataGridView1")));
            }
        }

        [Fact]
        public void FrotaVigenteContaCarrosPorHoraEGravaOPicoNaEmpresa()
        {
            Escalas();
            using (var form = new FrmFrotaHoras())
            {
                form.Show();
                Selecionar(form, "cmbTipo", 3);
                Clicar(form, "btnCalcular");

                // Only LINHA 10 and 20 count for the sheet; the fleet is the company's 4 active
                // cars, turnstiles left out.
                Assert.Equal(new[] { "06:00 às 06:59 | 2 | 50,00", "07:00 às 07:59 | 2 | 50,00", "08:00 às 08:59 | 1 | 25,00", "09:00 às 09:59 | 1 | 25,00", "10:00 às 10:59 | 0 | 0,00" },
                    Linhas(Tela.Campo<DataGridView>(form, "dataGridView1")));
                // Percentages above are taken over this fleet: 2 of 4 cars is 50,00 and 1 is
                // 25,00.
                Assert.Equal("4", Tela.Campo<TextBox>(form, "txtFrota").Text);

                // Typed with a decimal comma; it is stored as 1.5.
                Tela.Campo<TextBox>(form, "txtItemRE").Text = "1,5";
                // DialogResult.Yes answers the confirmation asked before saving; only the last
                // message is checked.
                List<string> textos = Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick(), DialogResult.Yes);
                Assert.Equal("OK! Planilha gravada com sucesso!", textos.Last());
            }
            // frota_operacional holds 2, the highest hourly count in the table above.
            Assert.Equal("2 1.5", Banco.Valor("select frota_operacional || ' ' || item_re from public.empresas where id = 1"));
        }

        [Fact]
        public void FrotaVigenteNaoGravaComLicencaExpirada()
        {
            Escalas();
            Perfil.somenteConsultar = true;
            try
            {
                using (var form = new FrmFrotaHoras())
                {
                    // The expiry message appears while the form is being shown.
                    List<string> textos = Tela.Responder(() => form.Show());
                    Assert.Equal(new[] { "Licença expirou, entre em contato com o Administrador." }, textos);
                    Assert.False(Tela.Campo<Button>(form, "btnGravar").Enabled);
                }
            }
            finally
            {
                Perfil.somenteConsultar = false;
            }
        }

        [Fact]
        public void FrotaHistoricaContaCarrosPorHoraEmCadaDiaDoPeriodo()
        {
            Escalas();
            Banco.Limpar("acompanha");
            // Car 104 has one row with planilha_utilizacao 0 and one disabled row; company 2 has
            // car 501.
            Banco.Executar("insert into public.acompanha (data, id_empresa, escala, carro, hora_saida, hora_volta, hora_acerto, planilha_utilizacao, desativada) values "
                + "('2026-03-02', 1, 'E01', '101', '06:00', '07:00', '07:10', 1, 0), ('2026-03-02', 1, 'E02', '102', '06:30', '07:30', '07:35', 1, 0), "
                + "('2026-03-02', 1, 'E01', '103', '07:10', '08:00', '08:05', 1, 0), ('2026-03-02', 1, 'E01', '104', '07:20', '07:50', '07:55', 0, 0), "
                + "('2026-03-02', 1, 'E02', '104', '07:20', '07:50', '07:55', 1, 1), ('2026-03-03', 1, 'E01', '101', '06:00', '07:00', '07:10', 1, 0), "
                + "('2026-03-02', 2, 'X01', '501', '06:00', '07:00', '07:10', 1, 0)");
            using (var form = new FrmFrotaHorasAcompanha())
            {
                form.Show();
                Selecionar(form, "cmbEmpresa", 1);
                Tela.Campo<DateTimePicker>(form, "txtDataInicial").Value = new DateTime(2026, 3, 1);
                Tela.Campo<DateTimePicker>(form, "txtDataFinal").Value = new DateTime(2026, 3, 31);
                Clicar(form, "btnCalcular");

                // Each day runs from its first departure to its last trip's end (08:05 on the 2nd);
                // car 104 ran only a trip left out of the sheet and a disabled one.
                Assert.Equal(new[] { "02/03/2026 | 06:00 às 06:59 | 2 | 50,00", "02/03/2026 | 07:00 às 07:59 | 2 | 50,00", "02/03/2026 | 08:00 às 08:59 | 0 | 0,00",
                    "03/03/2026 | 06:00 às 06:59 | 1 | 25,00", "03/03/2026 | 07:00 às 07:59 | 0 | 0,00" },
                    Linhas(Tela.Campo<DataGridView>(form, "dataGridView1")));
                // 2 is the highest count on any hour of any day; the percentages again divide by
                // company 1's 4 active cars.
                Assert.Equal("2", Tela.Campo<TextBox>(form, "txtFrotaOperacional").Text);
            }
        }

        [Fact]
        public void PlanilhaSoMarcaFaturadoParaQuemTemODireito()
        {
            Banco.Limpar("planilha");
            // The row is already checked for movement and operations, which leaves only the
            // financial mark.
            Banco.Executar("insert into public.planilha (tipo, data, kms, confere_movimento, confere_operacional) values (3, '2026-03-02', 200, 1, 1)");
            Perfil.usuario = "ANA";
            try
            {
                // The same screen is opened first without the right and then with it; only the
                // second pass clicks the box.
                foreach (bool direito in new[] { false, true })
                {
                    Perfil.usuarioConfereFinanceiro = direito;
                    using (var form = new FrmMovimentoPlanilha(3, "2026-03-01", "2026-03-31", "URBANAS"))
                    {
                        form.Show();
                        DataGridView grid = Tela.Campo<DataGridView>(form, "dataGridView1");
                        // Selecting a cell of the first row makes that sheet the current one for
                        // the checkbox.
                        grid.CurrentCell = grid.Rows[0].Cells[2];
                        CheckBox faturado = Tela.Campo<CheckBox>(form, "chkConfereFinanceiro");

                        Assert.Equal(direito, faturado.Enabled);
                        if (direito)
                        {
                            // OnClick is protected, so it is invoked through reflection; the call
                            // dispatches to the CheckBox override and raises the click handling.
                            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(faturado, new object[] { EventArgs.Empty });
                        }
                    }
                }
            }
            finally
            {
                // Reset in finally so later screens do not inherit the right.
                Perfil.usuarioConfereFinanceiro = false;
            }
            // The mark was saved once, by the pass that had the right, under the user name set in
            // Perfil.usuario.
            Assert.Equal(1, Banco.Valor("select confere_financeiro from public.planilha"));
            Assert.StartsWith("MARCADO - ANA em ", (string)Banco.Valor("select confere_financeiro_usuario from public.planilha"));
        }

        [Fact]
        public void ImpressaoDaPlanilhaMostraAsPlanilhasDoPeriodo()
        {
            Banco.Limpar("planilha");
            // The April row must stay out of the March period the form is opened with.
            Banco.Executar("insert into public.planilha (tipo, data, kms) values (3, '2026-03-02', 200), (3, '2026-03-03', 110), (3, '2026-04-01', 90)");
            var kms = new List<string>();
            string titulo = "";
            using (var form = new FrmMovimentoPlanilha(3, "2026-03-01", "2026-03-31", "URBANAS"))
            {
                form.Show();
                // button1 opens a modal report window, read through Modal before it closes.
                Modal(() => Tela.Campo<Button>(form, "button1").PerformClick(), f =>
                {
                    kms.AddRange(Relatorio(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["kms_rodados"].Value.ToString()));
                    titulo = Tela.Campo<Control>(f, "reportViewer1").Controls.OfType<Label>().Single().Text;
                });
            }

            Assert.Equal(new[] { "200", "110" }, kms);
            // The title joins the type name passed to the constructor with both period dates.
            Assert.Equal("titulo: URBANAS - Período: 01/03/2026 à 31/03/2026", titulo);
        }
    }
}
