/*
 * Checks the operating day from start to finish: generating it from the schedules, following its
 * trips, substituting cars and drivers, editing the day's movement and recording occurrences.
 * Cadastro resets the shared tables together with any extra ones a test names. It also seeds one
 * company, type, two cars, two drivers and a reason, and sets the static Perfil user. Viagens adds
 * two trips of one schedule on the fixed day Dia. Each test then drives a form through Tela and
 * reads the rows it changed back as concatenated SQL strings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    /// <summary>The operating day: following it, substitutions, movement and occurrences.</summary>
    public class OperacaoTests
    {
        /// <summary>
        /// This must match the day written into the SQL of Viagens and of the movement seeds.
        /// </summary>
        static readonly DateTime Dia = new DateTime(2026, 3, 3);

        /// <summary>One company with a type, two cars, one driver and one substitution reason.</summary>
        static void Cadastro(params string[] outras)
        {
            // The extra table names are added to the base set, so each test clears only what it
            // touches.
            Banco.Limpar(new[] { "empresas", "tipos", "carros", "funcoes", "funcionarios", "substituicao_motivo" }.Concat(outras).ToArray());
            Perfil.somenteConsultar = false;
            // The user name and id end up in the records and in the audit history the tests check.
            Perfil.usuario = "FISCAL";
            Perfil.idUsuario = 1;
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO TESTE')");
            Banco.Executar("insert into public.tipos (id, tipo, ativo, empresa) values (1, 'LINHAS TESTE', 1, 1)");
            // The cars are 101 and 102. The drivers follow with JOAO as id 1 and PEDRO as id 2,
            // and QUEBRA becomes reason id 1.
            Banco.Executar("insert into public.carros (carro, empresa) values ('101', 1), ('102', 1)");
            Banco.Executar("insert into public.funcoes (funcao, trafego) values ('MOTORISTA', 1)");
            Banco.Executar("insert into public.funcionarios (id_funcao, nome, nome_escala, empresa) values (1, 'JOAO DA SILVA', 'JOAO', 1), (1, 'PEDRO SOUZA', 'PEDRO', 1)");
            Banco.Executar("insert into public.substituicao_motivo (descricao) values ('QUEBRA')");
        }

        static void Viagens()
        {
            // Both trips belong to schedule E01 with car 101 and JOAO. They get ids 1 and 2 in
            // this order, with 12.5 and 10 km.
            Banco.Executar("insert into public.acompanha (data, id_tipo, id_empresa, id_escala, escala, itinerario, hora_saida, carro, motorista, id_motorista, kms) values"
                + " ('2026-03-03', 1, 1, 1, 'E01', 'CENTRO', '06:00', '101', 'JOAO', 1, 12.5), ('2026-03-03', 1, 1, 1, 'E01', 'BAIRRO', '07:00', '101', 'JOAO', 1, 10)");
        }

        [Fact]
        public void DiaGeradoDasEscalasCriaAsViagensEOMovimento()
        {
            Cadastro("itinerarios", "escalas", "escalas_viagens", "acompanha", "movimento", "planilha", "movimento_gerados");
            // Steps to the first Monday at least two days ahead. From a Saturday the start is
            // already Monday; from a Sunday it lands on a Tuesday and moves six days on.
            DateTime segunda = DateTime.Today.AddDays(2);
            while (segunda.DayOfWeek != DayOfWeek.Monday)
                segunda = segunda.AddDays(1);
            Banco.Executar("insert into public.itinerarios (id, id_tipo, nome, local_saida, kms_total) values (1, 1, 'CENTRO', 'TERMINAL', 12.5), (2, 1, 'BAIRRO', 'TERMINAL', 10)");
            // E02 does not run on Mondays.
            Banco.Executar("insert into public.escalas (id, id_tipo, dia, escala, carro, motorista, id_motorista, hora_inicial, kms, dia2) values (1, 1, 2, 'E01', '101', 'JOAO', 1, '05:50', 22.5, 1), (2, 1, 2, 'E02', '102', 'PEDRO', 2, '06:50', 10, 0)");
            Banco.Executar("insert into public.escalas_viagens (id_escala, id_itinerario, carro, motorista, id_motorista, hora_saida) values (1, 1, '101', 'JOAO', 1, '06:00'), (1, 2, '101', 'JOAO', 1, '07:00'), (2, 2, '102', 'PEDRO', 2, '07:00')");

            using (var form = new FrmMovimentoGerar())
            {
                form.Show();
                Tela.Campo<Button>(form, "btnNovo").PerformClick();
                Tela.Campo<DateTimePicker>(form, "txtData").Value = segunda;
                // Yes answers every confirmation, and only the last message is checked.
                var mensagens = Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick(), DialogResult.Yes);
                Assert.Equal("OK! Dia Operacional (" + segunda.ToShortDateString() + "-LINHAS TESTE) criado com sucesso!", mensagens.Last());
            }
            string data = segunda.ToString("yyyy-MM-dd");
            // Only E01's two trips are copied, in departure order, with each itinerary's kms_total
            // and the company id.
            Assert.Equal("E01 06:00 101 JOAO 12.50 1|E01 07:00 101 JOAO 10.00 1", Banco.Valor("select string_agg(escala || ' ' || hora_saida || ' ' || carro || ' ' || motorista || ' ' || kms || ' ' || id_empresa, '|' order by hora_saida) from public.acompanha where data = '" + data + "'"));
            // One movement row per schedule that runs, carrying the schedule's 22.5 km.
            Assert.Equal("E01 101 22.50", Banco.Valor("select string_agg(escala || ' ' || carro || ' ' || kms_programados, '|') from public.movimento where data = '" + data + "'"));
            // The day sheet is programmed with 22.5 km because E02 is left out on Mondays.
            Assert.Equal(22.5m, Banco.Valor("select kms_programado from public.planilha where tipo = 1 and data = '" + data + "'"));
            Assert.Contains("criado com sucesso.", (string)Banco.Valor("select valralor_historico from public.movimento_gerados"));
        }

        [Fact]
        public void AcompanhamentoRecusaDiaNaoGeradoEGravaSaidaESubstituicao()
        {
            Cadastro("acompanha", "substituicao");
            using (var form = new FrmAcompanhamento(0))
            {
                form.Show();
                DataGridView grid = Tela.Campo<DataGridView>(form, "dataGridView1");
                Tela.Campo<DateTimePicker>(form, "txtData").Value = Dia;
                // Clicking load before any trips exist for the day gives this warning and leaves
                // the grid empty.
                var recusa = Tela.Responder(() => Tela.Campo<Button>(form, "btnCarregar").PerformClick());
                Assert.Equal(new[] { "Dia Operacional (03/03/2026) não foi gerado, verifique..." }, recusa);
                Assert.Equal(0, grid.Rows.Count);

                Viagens();
                // Loading again after seeding is expected to raise no message.
                Tela.Campo<Button>(form, "btnCarregar").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                // Row 0 is trip id 1, the one the departure click marks.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Tela.Campo<Button>(form, "btnSaida").PerformClick();
                // The expected value is a plain int, so the column must come back as an int and
                // not as a long.
                Assert.Equal(1, Banco.Valor("select click_saida_terminal from public.acompanha where id = 1"));

                Tela.Campo<RadioButton>(form, "rbtCarro").Checked = true;
                ComboBox carros = Tela.Campo<ComboBox>(form, "cmbCarroNovo");
                // Selects car 102 by its exact text, whatever the order of the combo items.
                carros.SelectedIndex = carros.FindStringExact("102");
                Tela.Campo<ComboBox>(form, "cmbMotivo").SelectedIndex = 0;
                Tela.Campo<TextBox>(form, "txtObservacao").Text = "PNEU FURADO";
                var mensagens = Tela.Responder(() => Tela.Campo<Button>(form, "btnSubstituir").PerformClick(), DialogResult.Yes);

                Assert.Equal("OK! Substituição gravada com sucesso!", mensagens.Last());
                Assert.Equal("102", Banco.Valor("select carro from public.acompanha where id = 1"));
                // Only the selected trip changes car. Trip 2 keeps car 101.
                Assert.Equal("101", Banco.Valor("select carro from public.acompanha where id = 2"));
                // The record keeps the driver as JOAO on both sides, because only the car was
                // substituted.
                Assert.Equal("2026-03-03|101|102|1|1|JOAO|JOAO|PNEU FURADO", Banco.Valor("select data || '|' || carro_atual || '|' || carro_novo || '|' || id_motivo || '|' || id_empresa || '|' || motorista_atual || '|' || motorista_novo || '|' || observacao from public.substituicao"));
            }
        }

        [Fact]
        public void SubstituicaoDeMotoristaNoDiaEAuditoriaDaOperadora()
        {
            Cadastro("acompanha", "escalas", "movimento_gerados");
            Viagens();
            // The schedule row is what the screen lists in its schedule grid.
            Banco.Executar("insert into public.escalas (id, id_tipo, dia, escala, carro, motorista, id_motorista) values (1, 1, 2, 'E01', '101', 'JOAO', 1)");
            // The earlier history ends up at the end of the new text, as the EndsWith below shows.
            Banco.Executar("insert into public.movimento_gerados (id_tipo, data_operacional, valralor_historico, operadora_historico) values (1, '2026-03-03', '', 'ANTERIOR')");
            using (var form = new FrmAcompanhamentoEscalas(1, "03/03/2026"))
            {
                form.Show();
                DataGridView escalas = Tela.Campo<DataGridView>(form, "dataGridView2");
                // Selecting the schedule fills the trip grid with its two trips.
                escalas.CurrentCell = escalas.Rows[0].Cells[2];
                DataGridView viagens = Tela.Campo<DataGridView>(form, "dataGridView3");
                Assert.Equal(2, viagens.Rows.Count);
                // Only the second trip is ticked in column 6.
                viagens.Rows[1].Cells[6].Value = true;
                Tela.Campo<RadioButton>(form, "rbtGravarMotorista").Checked = true;
                ComboBox motoristas = Tela.Campo<ComboBox>(form, "comboMotoristasRelacaoNovo");
                motoristas.SelectedIndex = motoristas.FindStringExact("PEDRO");
                var mensagens = Tela.Responder(() => Tela.Campo<Button>(form, "btnRelacionaSalvar").PerformClick());
                // The count in the message, 1 trip, matches the single ticked row.
                Assert.Equal(new[] { "OK! Dados de MOTORISTA atualizadas com sucesso em ACOMPANHAMENTO. (1 Viagens)" }, mensagens);
            }
            // Only trip id 2 changed to PEDRO with id 2, and the car stayed 101.
            Assert.Equal("101 JOAO 1|101 PEDRO 2", Banco.Valor("select string_agg(carro || ' ' || motorista || ' ' || id_motorista, '|' order by id) from public.acompanha"));

            using (var form = new FrmAcompanhamentoSubstituicoes(1))
            {
                form.Show();
                DataGridView dias = Tela.Campo<DataGridView>(form, "dataGridView1");
                dias.CurrentCell = dias.Rows[0].Cells[1];
                // The click yields a single entry, the caption asserted, and no error.
                var janelas = Tela.Responder(() => Tela.Campo<Button>(form, "btnSubstituir").PerformClick());
                Assert.Equal(new[] { "Substituições Carros e Motoristas" }, janelas);
            }
            // The audit text names the user, what was done and the day, and it ends with the
            // earlier history.
            string historico = (string)Banco.Valor("select operadora_historico from public.movimento_gerados");
            Assert.Contains("Usuário: FISCAL", historico);
            Assert.Contains("SUBSTITUIÇÕES Carros/Motoristas no Dia Operacional <03/03/2026 - LINHAS TESTE>", historico);
            Assert.EndsWith("ANTERIOR", historico);
        }

        [Fact]
        public void MovimentoEditadoAtualizaAPlanilhaDoDia()
        {
            Cadastro("movimento", "planilha");
            // Two rows fall on the test day. The third, for E01 on the day before, holds 21 km.
            Banco.Executar("insert into public.movimento (id_tipo, id_escala, escala, data, carro, hora_inicio, kms) values (1, 1, 'E01', '2026-03-03', '101', '05:50', 0), (1, 2, 'E02', '2026-03-03', '102', '06:20', 5), (1, 1, 'E01', '2026-03-02', '101', '05:50', 21)");
            Banco.Executar("insert into public.planilha (tipo, data, kms_programado) values (1, '2026-03-03', 35)");
            using (var form = new FrmMovimento())
            {
                form.Show();
                Tela.Campo<DateTimePicker>(form, "txtData").Value = Dia;
                Tela.Campo<Button>(form, "btnCarregar").PerformClick();
                DataGridView grid = Tela.Campo<DataGridView>(form, "dataGridView1");
                Assert.Equal(2, grid.Rows.Count);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Selecting E01 shows its 21 km from the day before in the second grid.
                Assert.Equal(21, Tela.Campo<DataGridView>(form, "dataGridView2").Rows[0].Cells[1].Value);

                Tela.Campo<TextBox>(form, "txtCarro").Text = "105";
                Tela.Campo<TextBox>(form, "txtKms").Text = "23";
                Tela.Campo<TextBox>(form, "txtPassageiros").Text = "150";
                Tela.Campo<TextBox>(form, "txtBoletim").Text = "7";
                // Only the updated-schedule message may appear.
                var mensagens = Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick());

                Assert.Equal(new[] { "OK! Movimento da escala E01 atualizado com sucesso!" }, mensagens);
                Assert.Equal("105|23|150|7", Banco.Valor("select carro || '|' || kms || '|' || passageiros || '|' || boletim from public.movimento where id = 1"));
                // The sheet is rebuilt from the day's rows: 23 + 5 = 28 km, and 150 passengers,
                // all from E01.
                Assert.Equal("28|150", Banco.Valor("select kms || '|' || passageiros from public.planilha"));
            }
        }

        [Fact]
        public void OcorrenciaComRespostaGravadaEListada()
        {
            Cadastro("ocorrencias", "ocorrencias_relatos", "usuarios");
            // Gives FISCAL user id 1, which the occurrence stores and the reply grid shows by
            // name.
            Banco.Executar("insert into public.usuarios (nome) values ('FISCAL')");
            using (var form = new FrmOcorrencias())
            {
                form.Show();
                Tela.Campo<Button>(form, "btnNovo").PerformClick();
                Tela.Campo<TextBox>(form, "txtTitulo").Text = "Carro atrasado";
                Tela.Campo<TextBox>(form, "txtCarro").Text = "101";
                // Index 2 is stored as type 3 and shown as RECLAMAÇÃO.
                Tela.Campo<ComboBox>(form, "cmbTipo").SelectedIndex = 2;
                var mensagens = Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick());
                Assert.Equal(new[] { "OK! Ocorrência gravada com sucesso!" }, mensagens);

                Tela.Campo<TextBox>(form, "txtResposta").Text = "Motorista orientado.";
                Tela.Campo<Button>(form, "btnResponder").PerformClick();

                Assert.Equal("1|3|1|Carro atrasado", Banco.Valor("select id || '|' || tipo || '|' || id_fiscal || '|' || titulo from public.ocorrencias"));
                DataGridViewRow linha = Tela.Campo<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Single();
                // The reply count is a bigint count, hence 1L.
                Assert.Equal(new object[] { "RECLAMAÇÃO", "Carro atrasado", 1L }, new[] { linha.Cells["ColumnTipo"].Value, linha.Cells["ColumnTitulo"].Value, linha.Cells["ColumnRespostas"].Value });
                DataGridViewRow resposta = Tela.Campo<DataGridView>(form, "dataGridView2").Rows.Cast<DataGridViewRow>().Single();
                // Columns 2 and 3 of the reply grid hold the author and the text.
                Assert.Equal(new object[] { "FISCAL", "Motorista orientado." }, new[] { resposta.Cells[2].Value, resposta.Cells[3].Value });
            }
        }

        [Fact]
        public void LicencaExpiradaDeixaAsTelasSoParaConsulta()
        {
            Cadastro("acompanha", "movimento_gerados", "ocorrencias");
            Perfil.somenteConsultar = true;
            try
            {
                // All four forms are created before the loop starts. Each is shown and disposed in
                // turn.
                foreach (var caso in new[] { Tuple.Create<Form, string>(new FrmAcompanhamento(0), "btnSubstituir"), Tuple.Create<Form, string>(new FrmMovimento(), "btnGravar"),
                    Tuple.Create<Form, string>(new FrmOcorrencias(), "btnGravar"), Tuple.Create<Form, string>(new FrmAcompanhamentoSubstituicoes(1), "btnSubstituir") })
                {
                    using (Form form = caso.Item1)
                    {
                        var mensagens = Tela.Responder(() => form.Show());
                        // Each form shows the license message when it opens and disables its own
                        // write button.
                        Assert.Equal(new[] { "Licença expirou, entre em contato com o Administrador." }, mensagens);
                        Assert.False(Tela.Campo<Button>(form, caso.Item2).Enabled);
                    }
                }
            }
            finally
            {
                // Clearing the shared flag keeps the tests that follow from running in read-only
                // mode.
                Perfil.somenteConsultar = false;
            }
        }
    }
}
