/*
 * Drives the fleet screens from end to end against the database: cars, employees, itineraries,
 * stops, map versions and the app feed. Each test seeds its tables with SQL, opens a form, fills
 * its controls through Tela.Campo, and clicks buttons inside Tela.Responder so it can compare the
 * messages that come back. It then reads the stored rows back as one concatenated string through
 * Texto. ClicarNoMapa feeds a map click at a chosen coordinate to the stop and map screens.
 * Perfil.somenteConsultar is shared static state, so the test that sets it resets it in a finally
 * block; otherwise later forms would open read-only.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using Newtonsoft.Json.Linq;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    public class FrotaTests
    {
        // A left click at the centre of the map, placed at the given point (at zoom 18 the half pixel
        // of an odd size is far below the 4 decimals compared).
        static void ClicarNoMapa(Form form, double lat, double lng)
        {
            // The map control is private to the form, so the helper reaches it by its field name.
            GMapControl mapa = Tela.Campo<GMapControl>(form, "mapa");
            // The position is set before the zoom, and the click goes to the middle pixel, so the
            // click lands on this coordinate.
            mapa.Position = new PointLatLng(lat, lng);
            mapa.Zoom = 18;
            // OnMouseClick is protected on Control, so reflection is the only way to raise the
            // map's click handler outside a real mouse event.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(mapa, new object[] { new MouseEventArgs(MouseButtons.Left, 1, mapa.Width / 2, mapa.Height / 2, 0) });
        }

        static string Texto(string sql)
        {
            // Lets a single text compare check a whole row that SQL built with ||. A null result
            // from Banco.Valor would throw here instead of failing the compare.
            return Banco.Valor(sql).ToString();
        }

        [Fact]
        public void CarroGravadoERecusadoQuandoRepetidoNaEmpresaOuComLicencaExpirada()
        {
            // The asserts below expect company id 1 and a count of one, so the test relies on
            // these tables starting empty.
            Banco.Limpar("empresas", "carros");
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO TESTE')");
            using (var form = new FrmCarros(1))
            {
                form.Show();
                Button gravar = Tela.Campo<Button>(form, "btnGravar");
                // A form opened with a company id keeps its company combo disabled.
                Assert.False(Tela.Campo<ComboBox>(form, "cmbEmpresa").Enabled);
                Tela.Campo<TextBox>(form, "txtCarro").Text = "101";
                Tela.Campo<TextBox>(form, "txtPlaca").Text = "ABC1D23";
                Tela.Campo<TextBox>(form, "txtAno").Text = "2018";
                // Exactly one message is expected, so a warning about the plate or the year would
                // fail the test.
                Assert.Equal(new[] { "OK! Carro 101 gravado com sucesso!" }, Tela.Responder(() => gravar.PerformClick()));

                Tela.Campo<TextBox>(form, "txtCarro").Text = "101";
                // Only the car number is typed again. The same number in company 1 must be
                // refused, whatever the other fields hold.
                Assert.Equal(new[] { "ERRO! Carro 101 já cadastrado nesta empresa." }, Tela.Responder(() => gravar.PerformClick()));
                // The count of 1, with the first values, proves the refused duplicate left no
                // second row.
                Assert.Equal("1 101 ABC1D23 2018", Texto("select count(*) || ' ' || max(carro) || ' ' || max(placa) || ' ' || max(ano) from public.carros where empresa = 1"));
            }

            // This read-only flag produces the license message asserted below.
            Perfil.somenteConsultar = true;
            try
            {
                using (var form = new FrmCarros(1))
                {
                    // The message must appear while the form is being shown, and from then on the
                    // save button stays disabled.
                    Assert.Equal(new[] { "Licença expirou, entre em contato com o Administrador." }, Tela.Responder(() => form.Show()));
                    Assert.False(Tela.Campo<Button>(form, "btnGravar").Enabled);
                }
            }
            finally
            {
                // Resetting the flag in finally keeps a failed assert from leaving every later
                // test in read-only mode.
                Perfil.somenteConsultar = false;
            }
        }

        [Fact]
        public void FuncionarioGravadoEMotoristaEmUsoNaoEExcluido()
        {
            Banco.Limpar("empresas", "funcoes", "funcionarios", "escalas_viagens");
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO TESTE')");
            // The function row gets id 1, and the saved employee is expected to be linked to it.
            Banco.Executar("insert into public.funcoes (funcao, trafego) values ('MOTORISTA', 1)");
            using (var form = new FrmFuncionarios(1))
            {
                form.Show();
                Tela.Campo<TextBox>(form, "txtNome").Text = "JOÃO DA SILVA";
                Tela.Campo<TextBox>(form, "txtNomeEscala").Text = "JOÃO";
                Tela.Campo<DateTimePicker>(form, "dtpAdmissao").Value = new System.DateTime(2015, 2, 13);
                Assert.Equal(new[] { "OK! Funcionário JOÃO DA SILVA gravado com sucesso!" }, Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick()));
                // The admission date must come back in ISO form, with id 1 and function 1.
                Assert.Equal("1 2015-02-13 1", Texto("select id || ' ' || admissao || ' ' || id_funcao from public.funcionarios where nome = 'JOÃO DA SILVA' and empresa = 1"));

                // A trip in the schedule now points to driver id 1, which is the employee just
                // saved.
                Banco.Executar("insert into public.escalas_viagens (id_escala, id_itinerario, id_motorista) values (1, 1, 1)");
                Tela.Campo<DataGridView>(form, "dgvFuncionarios").Rows[0].Selected = true;
                // DialogResult.Yes answers the confirmation, so the refusal comes from the in-use
                // check and not from the user.
                var mensagens = Tela.Responder(() => Tela.Campo<Button>(form, "btnExcluir").PerformClick(), DialogResult.Yes);
                Assert.Equal(new[] { "Confirma exclusão de JOÃO DA SILVA?", "ERRO! Motorista em uso nas Escalas de Viagens." }, mensagens);
                // count(*) returns a PostgreSQL bigint, so the expected value is a long.
                Assert.Equal(1L, Banco.Valor("select count(*) from public.funcionarios"));
            }
        }

        [Fact]
        public void FuncionarioGravadoEAlteradoComSuasDatasNumaMaquinaDeOutroFormato()
        {
            Banco.Limpar("empresas", "funcoes", "funcionarios");
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO TESTE')");
            Banco.Executar("insert into public.funcoes (funcao, trafego) values ('MOTORISTA', 1)");
            // Month first on the machine, day first in the database's DateStyle.
            Tela.MesPrimeiro(() =>
            {
                using (var form = new FrmFuncionarios(1))
                {
                    form.Show();
                    Button gravar = Tela.Campo<Button>(form, "btnGravar");
                    Tela.Campo<TextBox>(form, "txtNome").Text = "JOÃO DA SILVA";
                    Tela.Campo<TextBox>(form, "txtNomeEscala").Text = "JOÃO";
                    Tela.Campo<DateTimePicker>(form, "dtpAdmissao").Value = new DateTime(2015, 2, 3);
                    Assert.Equal(new[] { "OK! Funcionário JOÃO DA SILVA gravado com sucesso!" }, Tela.Responder(() => gravar.PerformClick()));
                    // A day-first mix-up would store 3 February as 2 March, which this text
                    // compare would catch.
                    Assert.Equal("2015-02-03", Texto("select admissao::text from public.funcionarios"));

                    Tela.Campo<DataGridView>(form, "dgvFuncionarios").Rows[0].Selected = true;
                    Tela.Campo<CheckBox>(form, "chkInativo").Checked = true;
                    // The second save updates the selected row with the inactive flag and its
                    // date.
                    Tela.Campo<DateTimePicker>(form, "dtpInativo").Value = new DateTime(2020, 7, 13);
                    Assert.Equal(new[] { "OK! Funcionário JOÃO DA SILVA gravado com sucesso!" }, Tela.Responder(() => gravar.PerformClick()));
                    // Both the original admission date and the new inactive date must survive the
                    // update unchanged.
                    Assert.Equal("2015-02-03 1 2020-07-13", Texto("select admissao || ' ' || inativo || ' ' || inativo_data from public.funcionarios"));
                }
            });
        }

        [Fact]
        public void ItinerarioGravadoComIdNovoERecusadoNaExclusaoQuandoUmaViagemOUsa()
        {
            Banco.Limpar("tipos", "itinerarios", "itinerarios_nomes", "itinerarios_locais", "escalas_viagens", "mapas_versoes");
            // The itinerary expects this type with id 1.
            Banco.Executar("insert into public.tipos (id, tipo, ativo, empresa) values (1, 'LINHAS', 1, 1)");
            Banco.Executar("insert into public.itinerarios_nomes (nome, exibir) values ('CENTRO - JARDIM', 1)");
            using (var form = new FrmItnerarios())
            {
                form.Show();
                // Picks the only listed name, which has id 1 and exibir set to 1.
                Tela.Campo<ComboBox>(form, "cmbNome").SelectedIndex = 0;
                Tela.Campo<ComboBox>(form, "cmbSaida").Text = "TERMINAL";
                Tela.Campo<ComboBox>(form, "cmbChegada").Text = "JARDIM";
                // The distances are typed with a comma as the decimal separator.
                Tela.Campo<TextBox>(form, "txtKmsIda").Text = "12,5";
                Tela.Campo<TextBox>(form, "txtKmsVolta").Text = "12,8";
                Assert.Equal(new[] { "OK! Itinerário CENTRO - JARDIM gravado com sucesso!" }, Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick()));
                // kms_total is the sum of the two legs, 12.5 + 12.8 = 25.3, shown with two
                // decimals. The leading 1 is the id given to the new record.
                Assert.Equal("1 1 1 TERMINAL JARDIM 25.30", Texto("select id || ' ' || id_tipo || ' ' || id_nome || ' ' || local_saida || ' ' || local_chegada || ' ' || kms_total from public.itinerarios"));

                Banco.Executar("insert into public.escalas_viagens (id_escala, id_itinerario) values (1, 1)");
                Tela.Campo<DataGridView>(form, "dgvItinerarios").Rows[0].Selected = true;
                // The Yes answer is prepared, but the only message expected is the refusal.
                var mensagens = Tela.Responder(() => Tela.Campo<Button>(form, "btnExcluir").PerformClick(), DialogResult.Yes);
                Assert.Equal(new[] { "ERRO! Itinerário em uso nas Escalas de Viagens, não pode ser excluído." }, mensagens);
                // The itinerary row is still there after the refused delete.
                Assert.Equal(1L, Banco.Valor("select count(*) from public.itinerarios"));
            }
        }

        [Fact]
        public void CliqueNoMapaListaOPontoProximoEGravaONovoSemRua()
        {
            Banco.Limpar("pontos", "pontos_tipos", "pontos_caracteristicas");
            // Two stops are seeded with ids 1 and 2, so the stop saved from the click gets id 3.
            Banco.Executar("insert into public.pontos (id, data, endereco, lat, lon) values (1, '2026-01-01', 'AV. BRASIL, 100', -22.906, -47.059), (2, '2026-01-01', 'RUA LONGE', -22.95, -47.10)");
            using (var form = new FrmPontos())
            {
                form.Show();
                // About 56 m south of stop 1; stop 2 is km away.
                ClicarNoMapa(form, -22.9065, -47.059);
                // Single() fails if the far stop is also listed or if nothing is listed.
                string proximo = Tela.Campo<ListBox>(form, "lstProximos").Items.Cast<string>().Single();
                // Only the first digit of the distance is fixed. A latitude gap of 0.0005 degrees
                // times about 111 km per degree gives roughly 56, and the units and decimals are
                // left free.
                Assert.StartsWith("1 - AV. BRASIL, 100 (5", proximo);

                // The geocoding service is out of reach here: the stop is saved without its street.
                Assert.Equal(new[] { "OK! Ponto 3 gravado com sucesso!" }, Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick()));
                // round to 4 places keeps that scale, so -47.059 reads back as -47.0590.
                Assert.Equal("-22.9065 -47.0590", Texto("select round(lat::numeric, 4) || ' ' || round(lon::numeric, 4) from public.pontos where id = 3"));
            }

            // A stop brought in with its Dataprom code is found again by that code.
            Pontos importado = new Pontos { id = 4, data = new System.DateTime(2026, 1, 1), endereco = "RUA NOVA", lat = -22.9, lon = -47.06, id_dataprom = 77 };
            // The && runs the lookup only if the insert returned true, so both have to succeed.
            Assert.True(importado.incluir(importado) && importado.existeIdDataprom(77));
        }

        [Fact]
        public void VersaoAtivadaDesativaAOutraEPontoClicadoEntraNoTrajeto()
        {
            Banco.Limpar("tipos", "itinerarios", "mapas_versoes", "mapas_coordenadas", "pontos");
            // On an empty table the next version id starts at 1.
            Assert.Equal(1, new MapasVersoes().getProximoId());
            Banco.Executar("insert into public.tipos (id, tipo, ativo, empresa) values (1, 'LINHAS', 1, 1)");
            Banco.Executar("insert into public.itinerarios (id, id_tipo, id_nome, nome, local_saida, local_chegada) values (1, 1, 1, 'CENTRO', 'TERMINAL', 'JARDIM')");
            // V1 starts active and V2 inactive.
            Banco.Executar("insert into public.mapas_versoes (id_itinerario, versao, ativo) values (1, 'V1', 1), (1, 'V2', 0)");
            using (var form = new FrmMapas())
            {
                form.Show();
                DataGridView versoes = Tela.Campo<DataGridView>(form, "dgvVersoes");
                // The message shows that the first grid row is V2.
                versoes.Rows[0].Selected = true;
                Assert.Equal(new[] { "OK! Versão V2 ativada com sucesso!" }, Tela.Responder(() => Tela.Campo<Button>(form, "btnAtivar").PerformClick()));
                // Ordered by id, this shows V2 turned on and V1 turned off, so only one version
                // stays active.
                Assert.Equal("V1:0,V2:1", Texto("select string_agg(versao || ':' || ativo, ',' order by id) from public.mapas_versoes"));

                // The coordinate's id_versao of 2 in the next assert ties it to the row selected
                // here.
                versoes.Rows[0].Selected = true;
                ClicarNoMapa(form, -22.9, -47.06);
                // The trailing space means rua was stored as an empty string. A null would make
                // the whole PostgreSQL || expression null.
                Assert.Equal("2 IDA -22.9000 -47.0600 ", Texto("select id_versao || ' ' || sentido || ' ' || round(latitude::numeric, 4) || ' ' || round(longitude::numeric, 4) || ' ' || rua from public.mapas_coordenadas"));
            }
        }

        [Fact]
        public void FeedDoAppTrazALinhaComOCarroNelaEOAviso()
        {
            Banco.Limpar("empresas", "carros", "itinerarios", "itinerarios_nomes");
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO TESTE')");
            Banco.Executar("insert into public.itinerarios_nomes (nome, exibir) values ('CENTRO - JARDIM', 1), ('GARAGEM', 0)");
            Banco.Executar("insert into public.itinerarios (id, id_tipo, id_nome, nome, local_saida, local_chegada) values (7, 1, 1, 'CENTRO - JARDIM', 'TERMINAL', 'JARDIM')");
            // Car 101 carries a position on itinerary 7 and trip 33. Car 102 has empty coordinates
            // and zeros, and is not expected in the feed.
            Banco.Executar("insert into public.carros (carro, empresa, gps_latitude, gps_longitude, gps_id_itinerario, gps_id_viagem, gps_data) values "
                + "('101', 1, '-22.9050', '-47.0600', 7, 33, '2026-12-13 08:15:00'), ('102', 1, '', '', 0, 0, null)");
            // This updates the notice row with id 1, which is not among the cleared tables, and
            // sets its dates to today so the notice is current.
            Banco.Executar("update public.aviso_site set aviso = 'Horário de feriado', data_inicial = current_date, data_final = current_date where id = 1");
            using (var form = new FrmApp())
            {
                form.Show();
                // Single() requires the feed to list exactly one line.
                JObject linha = (JObject)JArray.Parse(Tela.Campo<TextBox>(form, "txtLinhas").Text).Single();
                // idSentido carries the itinerary id 7, and nomeSentido joins departure and
                // arrival with " x ".
                Assert.Equal("CENTRO - JARDIM|7|TERMINAL x JARDIM", linha["nome"] + "|" + linha["idSentido"] + "|" + linha["nomeSentido"]);
                JObject veiculo = (JObject)((JArray)linha["AppVeiculos"]).Single();
                // The coordinates come back as the text that was stored, trailing zero included.
                Assert.Equal("101|-22.9050|-47.0600|33", veiculo["carro"] + "|" + veiculo["latitude"] + "|" + veiculo["longitude"] + "|" + veiculo["idViagem"]);
                Assert.Equal("Horário de feriado", (string)JObject.Parse(Tela.Campo<TextBox>(form, "txtBanner").Text)["mensagem"]);
            }
        }
    }
}
