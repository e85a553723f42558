/*
 * Tests the escala screens, the simulated-day feature and the spreadsheet against a seeded
 * database. Dados seeds a company, a tipo, three itineraries (one an interval of 0 km), a
 * function, one employee and two cars. Escala adds one escala with two trips, with or without a
 * driver. Tests drive forms through their named controls and answer dialogs with Tela.Responder,
 * or with Janelas where a form opens further modal windows or a save dialog. They then check both
 * the grids and the stored rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    public class EscalasTests
    {
        static void Dados()
        {
            // The inserted rows become the only ones, and the tests refer to the company, tipo,
            // function and employee as id 1 throughout.
            Banco.Limpar("empresas", "tipos", "itinerarios", "funcoes", "funcionarios", "carros", "escalas", "escalas_viagens", "simulados", "simulados_dias");
            Banco.Executar("insert into public.empresas (nome) values ('VALRALOR');"
                + "insert into public.tipos (id, tipo, ativo, empresa) values (1, 'LINHAS URBANAS', 1, 1);"
                + "insert into public.itinerarios (id, id_tipo, nome, complemento, local_saida, kms_total) values"
                + " (1, 1, 'LINHA 10', 'CENTRO', 'TERMINAL CENTRAL', 12.5), (2, 1, 'INTERVALO', '', 'TERMINAL CENTRAL', 0), (3, 1, 'LINHA 20', 'VILA', 'BAIRRO', 20.25);"
                + "insert into public.funcoes (funcao, trafego) values ('MOTORISTA ARTICULADO', 1);"
                + "insert into public.funcionarios (id_funcao, nome, nome_escala, empresa) values (1, 'JOAO DA SILVA', 'JOAO', 1);"
                + "insert into public.carros (carro, categoria, empresa) values ('101', 'ARTICULADO', 1), ('102', 'CONVENCIONAL', 1)");
        }

        // The schedule E01 (driver JOAO, car 101) with a trip at 06:00-07:00 and another at 07:40-09:00.
        static void Escala(string motorista)
        {
            // An empty driver name stores driver id 0, and any other name stores id 1, the seeded
            // employee.
            int id = motorista == "" ? 0 : 1;
            // horas_total and horas_trabalho are both 03:10, from 06:00 to the last hora_acerto at
            // 09:10. The gap from 07:10 to 07:40 has no trip of its own.
            Banco.Executar("insert into public.escalas (id, id_tipo, dia, escala, carro, motorista, id_motorista, horas_total, horas_trabalho, hora_inicial, dia3)"
                + " values (1, 1, 2, 'E01', '101', '" + motorista + "', " + id + ", '03:10', '03:10', '06:00', 1);"
                + "insert into public.escalas_viagens (id_escala, id_itinerario, carro, motorista, id_motorista, hora_saida, hora_volta, hora_acerto) values"
                + " (1, 1, '101', '" + motorista + "', " + id + ", '06:00', '07:00', '07:10'), (1, 3, '101', '" + motorista + "', " + id + ", '07:40', '09:00', '09:10')");
        }

        static T Campo<T>(Form form, string nome)
        {
            return Tela.Campo<T>(form, nome);
        }

        /// <summary>
        /// Runs acao while answering its modal windows: a save dialog gets arquivo and is saved,
        /// a FrmSimulados is handed to aoAbrir (once), any other one is closed with Yes.
        /// </summary>
        static List<string> Janelas(Action acao, string arquivo = null, Action<Form> aoAbrir = null)
        {
            var textos = new List<string>();
            // A WinForms timer ticks on the UI thread, and modal dialogs keep pumping messages.
            // Each tick therefore runs while acao is blocked inside a ShowDialog or a message box.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The open modal forms are copied with ToList because closing them changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Save dialogs are matched by type name. Their empty combo is filled with
                    // arquivo and Save is clicked.
                    if (f.GetType().Name == "DialogForm")
                    {
                        f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = arquivo;
                        f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    }
                    else if (f is FrmSimulados)
                    {
                        if (aoAbrir != null)
                        {
                            // aoAbrir is cleared before the call, so later ticks, which keep
                            // firing while the callback runs its own dialogs, leave this
                            // FrmSimulados alone. It is closed once the callback returns.
                            Action<Form> a = aoAbrir;
                            aoAbrir = null;
                            a(f);
                            f.Close();
                        }
                    }
                    else
                    {
                        // Message boxes keep their text in the private field msgbox_text, which is
                        // read by reflection; any other modal form contributes its title.
                        FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        textos.Add(campo != null ? (string)campo.GetValue(f) : f.Text);
                        // Setting DialogResult before Close makes the waiting ShowDialog return
                        // Yes.
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                }
            };
            timer.Start();
            // The timer is stopped and disposed even when acao throws, so it cannot answer dialogs
            // raised by later code.
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
            return textos;
        }

        [Fact]
        public void EscalaComDuasViagensGravadaERecalculadaEmAtualizarEscalas()
        {
            Dados();
            using (var form = new FrmEscalas())
            {
                form.Show();
                Campo<TextBox>(form, "txtEscala").Text = "E01";
                Campo<TextBox>(form, "txtServico").Text = "7";
                // With chkDia3 checked, the stored row must hold dia3 1 and dia4 0.
                Campo<CheckBox>(form, "chkDia3").Checked = true;
                Assert.Equal(new[] { "OK! Escala gravada com sucesso!" }, Tela.Responder(() => Campo<Button>(form, "btnGravar").PerformClick()));
                // Trip 2 uses the 0 km interval itinerary to fill 07:10 to 07:40 between the two
                // line trips.
                foreach (var viagem in new[] { new[] { "1", "06:00", "07:00", "07:10" }, new[] { "2", "07:10", "07:40", "07:40" }, new[] { "3", "07:40", "09:00", "09:10" } })
                {
                    Campo<Button>(form, "btnViagemNova").PerformClick();
                    // The itinerary is picked by its id through SelectedValue.
                    Campo<ComboBox>(form, "cmbItinerario").SelectedValue = int.Parse(viagem[0]);
                    Campo<TextBox>(form, "txtSaida").Text = viagem[1];
                    Campo<TextBox>(form, "txtVolta").Text = viagem[2];
                    Campo<TextBox>(form, "txtAcerto").Text = viagem[3];
                    Assert.Equal(new[] { "OK! Viagem gravada com sucesso!" }, Tela.Responder(() => Campo<Button>(form, "btnViagemGravar").PerformClick()));
                }
                Assert.Equal(3, Campo<DataGridView>(form, "dataGridView2").RowCount);
                Assert.Equal("E01|7|1|0", string.Join("|", Banco.Valor("select escala || '|' || servico || '|' || dia3 || '|' || dia4 from public.escalas where id = 1 and id_tipo = 1 and dia = 2")));

                // Atualizar escalas asks for confirmation, answered Yes, and only the last
                // message, which carries the count, is checked.
                var mensagens = Tela.Responder(() => Campo<Button>(form, "btnAtualizarEscalas").PerformClick(), DialogResult.Yes);
                Assert.Equal("OK! 1 escalas atualizadas com sucesso!", mensagens.Last());
                // The expected kms are 12.5 + 0 + 20.25 = 32.75, with start 06:00 and end 09:00
                // from the first departure and the last return. The total 03:10 runs to the last
                // hora_acerto, 09:10. The interval 00:30 is the 07:10 to 07:40 trip, which leaves
                // 03:10 - 00:30 = 02:40 of work.
                Assert.Equal("32.75|06:00|09:00|03:10|00:30|02:40", Banco.Valor("select kms || '|' || hora_inicial || '|' || hora_final || '|' || horas_total || '|' || horas_intervalo || '|' || horas_trabalho from public.escalas"));
            }
        }

        [Fact]
        public void EscalaDeNomeOuServicoRepetidoNaoEGravada()
        {
            Dados();
            // The existing escala E01 has service 7 on tipo 1, dia 2.
            Banco.Executar("insert into public.escalas (id, id_tipo, dia, escala, servico) values (1, 1, 2, 'E01', 7)");
            using (var form = new FrmEscalas())
            {
                form.Show();
                // btnNovo starts a new record, so Gravar tries an insert.
                Campo<Button>(form, "btnNovo").PerformClick();
                Campo<TextBox>(form, "txtEscala").Text = "E01";
                Campo<TextBox>(form, "txtServico").Text = "8";
                // The same name in the same tipo and day is refused even with a different service.
                Assert.Equal(new[] { "Escala E01 já cadastrada neste tipo e dia, verifique..." }, Tela.Responder(() => Campo<Button>(form, "btnGravar").PerformClick()));
                Campo<TextBox>(form, "txtEscala").Text = "E02";
                Campo<TextBox>(form, "txtServico").Text = "7";
                // A new name with the already used service 7 is refused too, and the count stays
                // at the one seeded row.
                Assert.Equal(new[] { "Serviço 7 já utilizado em outra escala, verifique..." }, Tela.Responder(() => Campo<Button>(form, "btnGravar").PerformClick()));
                Assert.Equal(1L, Banco.Valor("select count(*) from public.escalas"));

                // The schedule itself keeps its name and service when saved again.
                Campo<DataGridView>(form, "dataGridView1").CurrentCell = Campo<DataGridView>(form, "dataGridView1").Rows[0].Cells[1];
                // Once the existing row is selected, saving it with its own name and service
                // passes both checks, and only the group changes.
                Campo<TextBox>(form, "txtGrupo").Text = "NORTE";
                Assert.Equal(new[] { "OK! Escala gravada com sucesso!" }, Tela.Responder(() => Campo<Button>(form, "btnGravar").PerformClick()));
                Assert.Equal("E01|7|NORTE", Banco.Valor("select escala || '|' || servico || '|' || grupo from public.escalas"));
            }
        }

        [Fact]
        public void LicencaExpiradaNaoDeixaGravarEscalas()
        {
            Dados();
            // The static read-only flag makes the form warn when it is shown; the finally block
            // clears it again.
            Perfil.somenteConsultar = true;
            try
            {
                using (var form = new FrmEscalas())
                {
                    Assert.Equal(new[] { "Licença expirou, entre em contato com o Administrador." }, Tela.Responder(() => form.Show()));
                    // Both buttons that write are expected to be disabled.
                    Assert.False(Campo<Button>(form, "btnGravar").Enabled);
                    Assert.False(Campo<Button>(form, "btnAtualizarEscalas").Enabled);
                }
            }
            finally
            {
                Perfil.somenteConsultar = false;
            }
        }

        [Fact]
        public void ViagemSemMotoristaEErroAteOMotoristaSerDefinidoNaEmpresa()
        {
            Dados();
            Escala("");
            // Constructed with 1, the error list shows both driverless trips of E01, with the
            // escala name in column 2.
            using (var erros = new FrmEscalasViagensErros(1))
            {
                erros.Show();
                Assert.Equal(2, Campo<DataGridView>(erros, "dataGridView1").RowCount);
                Assert.Equal("E01", Campo<DataGridView>(erros, "dataGridView1").Rows[0].Cells[2].Value);
            }

            using (var form = new FrmEscalasEmpresas(1))
            {
                form.Show();
                DataGridView viagens = Campo<DataGridView>(form, "dataGridView2");
                Assert.Equal(2, viagens.RowCount);
                // Only the first trip is marked in ColumnGravar, so the save reports a single
                // trip.
                viagens.Rows[0].Cells["ColumnGravar"].Value = true;
                // Index 0 picks the only employee, and the radio button chooses to save the
                // driver.
                Campo<ComboBox>(form, "comboMotorista").SelectedIndex = 0;
                Campo<RadioButton>(form, "rbtGravarMotorista").Checked = true;
                Assert.Equal(new[] { "OK! Dados de MOTORISTA atualizados com sucesso. (1 Viagens)" }, Tela.Responder(() => Campo<Button>(form, "btnSalvar").PerformClick()));
            }
            // The escala row is expected to get the driver name and id 1 while keeping car 101.
            Assert.Equal("JOAO|1|101", Banco.Valor("select motorista || '|' || id_motorista || '|' || carro from public.escalas"));
            using (var erros = new FrmEscalasViagensErros(0))
            {
                erros.Show();
                // Constructed with 0, the list still shows the unmarked 07:40 trip, with its
                // departure in column 5.
                Assert.Equal("07:40", Campo<DataGridView>(erros, "dataGridView1").Rows.Cast<DataGridViewRow>().Single().Cells[5].Value);
            }
        }

        [Fact]
        public void DiaSimuladoCriadoECarroDeUmaViagemTrocado()
        {
            Dados();
            Escala("JOAO");
            using (var dias = new FrmSimuladosDias())
            {
                dias.Show();
                Campo<DateTimePicker>(dias, "txtData").Value = new DateTime(2026, 12, 15);
                Campo<RadioButton>(dias, "rbtDia2").Checked = true;
                Campo<TextBox>(dias, "txtObservacaoEdit").Text = "Frota reduzida";
                // Creating the day asks for confirmation, answered Yes. Two simulated trips are
                // then expected, one per escala trip, with the car type taken from car 101's
                // category.
                var mensagens = Tela.Responder(() => Campo<Button>(dias, "btnNovo").PerformClick(), DialogResult.Yes);
                Assert.Equal("OK! Dia Simulado criado com sucesso!", mensagens.Last());
                Assert.Equal("2|ARTICULADO", Banco.Valor("select count(*) || '|' || max(carro_tipo) from public.simulados where data = '2026-12-15' and dia = 2"));

                string titulo = null;
                // The grid's double-click handler is private, so it is invoked by reflection with
                // a null sender. It opens FrmSimulados modally, and Janelas hands that form to
                // aoAbrir.
                Janelas(() => dias.GetType().GetMethod("dataGridView1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dias, new object[] { null, EventArgs.Empty }),
                    aoAbrir: simulados =>
                    {
                        titulo = simulados.Text;
                        DataGridView grid = Campo<DataGridView>(simulados, "dataGridView1");
                        // Row 1 is the 07:40 trip, as the final query shows by its car becoming
                        // 102.
                        grid.CurrentCell = grid.Rows[1].Cells[1];
                        Campo<ComboBox>(simulados, "cmbCarro").Text = "102";
                        // The nested Janelas answers the save message raised inside FrmSimulados.
                        Assert.Equal(new[] { "OK! Viagem simulada atualizada com sucesso!" }, Janelas(() => Campo<Button>(simulados, "btnGravar").PerformClick()));
                        // The fleet count becomes 2 once the two trips use different cars.
                        Assert.Equal("Frota: 2 carros", Campo<Label>(simulados, "lblFrota").Text);
                    });
                // The window title joins the tipo, the day name and the date.
                Assert.Equal("LINHAS URBANAS - Segunda à Sexta-Feira - 15/12/2026", titulo);
            }
            Assert.Equal("07:40 102|06:00 101", Banco.Valor("select string_agg(hora_saida || ' ' || carro, '|' order by hora_saida desc) from public.simulados"));
            // Changing the simulated car leaves the real trips on car 101.
            Assert.Equal("101|101", Banco.Valor("select string_agg(carro, '|') from public.escalas_viagens"));
        }

        [Fact]
        public void CarrosDasEscalasDoTipoEDiaListados()
        {
            Dados();
            Escala("JOAO");
            List<Escalas> carros = null;
            // The listing shows no message, and car 101, used by the escala and both trips,
            // appears only once.
            Assert.Empty(Tela.Responder(() => carros = new Escalas().listarCarrosEscala(1, 2)));
            Assert.Equal(new[] { "101" }, carros.Select(e => e.carro));
        }

        [Fact]
        public void DiaSimuladoExistenteEncontradoEmQualquerCulturaDaMaquina()
        {
            Banco.Limpar("simulados_dias");
            Banco.Executar("insert into public.simulados_dias (id_tipo, dia, data) values (1, 2, '2026-12-05')");
            // Tela.MesPrimeiro wraps the lookup, so the stored date must be found whatever culture
            // the machine uses.
            Tela.MesPrimeiro(() => Assert.True(new SimuladosDias().verificarDia(new DateTime(2026, 12, 5), 1, 2)));
        }

        [Fact]
        public void PlanilhaDasViagensDoMotoristaSalvaEmXls()
        {
            Dados();
            Escala("JOAO");
            // A unique temporary name keeps runs from colliding; the file is deleted at the end.
            string arquivo = Path.Combine(Path.GetTempPath(), "marcha" + Guid.NewGuid().ToString("N") + ".xls");
            using (var form = new FrmEscalasPlanilha())
            {
                form.Show();
                Assert.Equal(new[] { "OK! Viagens carregadas com sucesso..." }, Tela.Responder(() => Campo<Button>(form, "btnGerar").PerformClick()));
                DataGridView grid = Campo<DataGridView>(form, "dataGridView1");
                DataGridViewRow linha = grid.Rows.Cast<DataGridViewRow>().Single();
                // There is one row per driver: the escala name with -A, the kms 32.75 written with
                // a comma, and the hours 03:10.
                Assert.Equal(new object[] { "JOAO-A", "32,75", "03:10" }, new[] { linha.Cells[0].Value, linha.Cells[1].Value, linha.Cells[4].Value });
                // Trip labels sit in time columns. The 06:00 trip's label is expected in column
                // 06:50, column 07:20 is empty, and the 07:40 trip sits in column 07:40.
                Assert.Equal("LINHA 10 - 06:00hs - (1) - C2", linha.Cells["06:50"].Value);
                Assert.Null(linha.Cells["07:20"].Value);
                Assert.Equal("LINHA 20 - 07:40hs - (2) - B1", linha.Cells["07:40"].Value);

                // Cancelling the save dialog saves nothing and shows no error.
                Assert.Equal(new[] { "Exportar para Excel" }, Tela.Responder(() => Campo<Button>(form, "btnExcel").PerformClick(), DialogResult.Cancel));
                // The second export goes through Janelas, which types the path into the save
                // dialog and clicks Save. The success message then includes that path.
                var mensagens = Janelas(() => Campo<Button>(form, "btnExcel").PerformClick(), arquivo);
                Assert.Contains("Arquivo Excel criado com sucesso! (" + arquivo + ")", mensagens);
            }
            // The workbook is read back with NPOI's HSSF reader for .xls files. Row 1 holds the
            // tipo and day, and row 4 holds the first driver with two leading spaces.
            using (var xls = new HSSFWorkbook(File.OpenRead(arquivo)))
            {
                var planilha = xls.GetSheetAt(0);
                Assert.Equal("Linhas: LINHAS URBANAS - Segunda à Sexta-Feira", planilha.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("  JOAO-A", planilha.GetRow(4).GetCell(0).StringCellValue);
                Assert.Equal("  LINHA 10 - 06:00hs", planilha.GetRow(4).GetCell(5 + 36).StringCellValue);
            }
            File.Delete(arquivo);
        }

        [Fact]
        public void DisponiveisSaoOsMotoristasSemViagemNaHoraDaViagemEscolhida()
        {
            Dados();
            Escala("JOAO");
            // MARIA's trip 07:15-07:36 falls in the later part of the 10-minute columns 07:10 and 07:30.
            Banco.Executar("insert into public.funcionarios (id_funcao, nome, nome_escala, empresa) values (1, 'MARIA SOUZA', 'MARIA', 1);"
                + "insert into public.escalas (id, id_tipo, dia, escala, carro, motorista, id_motorista, horas_total, horas_trabalho, hora_inicial, dia3)"
                + " values (2, 1, 2, 'E02', '102', 'MARIA', 2, '00:21', '00:21', '07:15', 1);"
                + "insert into public.escalas_viagens (id_escala, id_itinerario, carro, motorista, id_motorista, hora_saida, hora_volta, hora_acerto)"
                + " values (2, 1, '102', 'MARIA', 2, '07:15', '07:36', '07:36')");
            using (var form = new FrmEscalasPlanilha())
            {
                form.Show();
                Tela.Responder(() => Campo<Button>(form, "btnGerar").PerformClick());
                // Transferir with no trip cell selected is refused.
                Assert.Equal(new[] { "Necessário selecionar uma VIAGEM." }, Tela.Responder(() => Campo<Button>(form, "btnTransferir").PerformClick()));

                DataGridView grid = Campo<DataGridView>(form, "dataGridView1");
                // The current cell is the second driver's 07:10 column, inside her trip. The first
                // driver is free between his 07:10 acerto and his 07:40 departure, so he is
                // expected in the available list.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "MARIA-A").Cells["07:10"];
                Assert.Equal(new[] { "OK! Carros disponiveis: , JOAO-A" }, Tela.Responder(() => Campo<Button>(form, "btnTransferir").PerformClick()));
            }
        }
    }
}
