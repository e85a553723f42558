/*
 * Exercises the register screens end to end against the test database. Each test empties its
 * tables through Banco, seeds rows with SQL and opens the form with Abrir. It then fills controls
 * and presses Gravar or Excluir through the helpers, and checks the message texts collected by
 * Tela.Responder, the grid contents and sometimes the tables themselves. Escolher selects a grid
 * row so the next Gravar edits that record instead of inserting one, and fields left out of that
 * Gravar keep what the selection loaded. Grid rows are compared through Linha, which trims strings
 * so stored text compares by content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    /// <summary>The registers of the Itinerários and Cadastros menus, driven through their screens.</summary>
    public class CadastrosTests
    {
        /// <summary>
        /// Clears the static read-only flag Perfil.somenteConsultar, shared by every test, before
        /// the form is built. The form is then shown so its Load work runs before the test touches
        /// any control.
        /// </summary>
        static T Abrir<T>() where T : Form, new()
        {
            Perfil.somenteConsultar = false;
            T form = new T();
            form.Show();
            return form;
        }

        /// <summary>Fills the controls named (text, combo index, check, number, date) and clicks Gravar.</summary>
        static List<string> Gravar(Form form, params (string campo, object valor)[] campos)
        {
            // Each pair names a control found by Tela.Campo. The value must be boxed with the
            // exact type the case unboxes, so a combo takes an int index and a check a bool.
            // NumericUpDown accepts any number through Convert.ToDecimal, for example the double
            // 3500.5.
            foreach (var (campo, valor) in campos)
            {
                // Case order matters: the specific control types come first because the last case
                // matches any Control, such as a TextBox, and sets its Text. A null result matches
                // no case, so that field is skipped.
                switch (Tela.Campo<Control>(form, campo))
                {
                    case ComboBox c: c.SelectedIndex = (int)valor; break;
                    case CheckBox c: c.Checked = (bool)valor; break;
                    case NumericUpDown c: c.Value = Convert.ToDecimal(valor); break;
                    case DateTimePicker c: c.Value = (DateTime)valor; break;
                    case Control c: c.Text = (string)valor; break;
                }
            }
            // The click runs inside Tela.Responder, which answers any confirmation with Yes and
            // returns the texts shown in order, for example the question followed by the success
            // message.
            return Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick(), DialogResult.Yes);
        }

        static DataGridView Grade(Form form) => Tela.Campo<DataGridView>(form, "dataGridView1");

        /// <summary>
        /// Cell values become an array in column order. Strings are trimmed and other values keep
        /// their type, so assertions compare an int id, a bool or a decimal directly.
        /// </summary>
        static object[] Linha(DataGridViewRow linha) => linha.Cells.Cast<DataGridViewCell>().Select(c => c.Value is string s ? s.Trim() : c.Value).ToArray();

        /// <summary>
        /// Reads one column of every grid row as text, so an empty grid gives an empty array, which
        /// Assert.Empty checks after deletions.
        /// </summary>
        static string[] Coluna(Form form, int coluna) => Grade(form).Rows.Cast<DataGridViewRow>().Select(r => Linha(r)[coluna].ToString()).ToArray();

        /// <summary>Chooses the row showing texto, as a click on it does.</summary>
        static void Escolher(Form form, string texto)
        {
            // First throws if no row has a cell equal to texto after trimming, so the test fails
            // here rather than editing some other record.
            DataGridViewRow linha = Grade(form).Rows.Cast<DataGridViewRow>().First(r => Linha(r).Contains(texto));
            // Setting CurrentCell moves the grid's current row, and that is how the selection
            // reaches the form.
            Grade(form).CurrentCell = linha.Cells[1];
        }

        static List<string> Excluir(Form form, string texto)
        {
            Escolher(form, texto);
            // The row is selected before Excluir is clicked, and the confirmation is answered Yes.
            // The returned list therefore holds the question followed by the outcome.
            return Tela.Responder(() => Tela.Campo<Button>(form, "btnExcluir").PerformClick(), DialogResult.Yes);
        }

        [Fact]
        public void TipoGravadoComOIdSeguinteEExcluido()
        {
            // Every table the tipo screen reads or checks is emptied, so the seeded rows are the
            // only ones. The existing tipo has id 7 and is inactive.
            Banco.Limpar("tipos", "empresas", "itinerarios", "escalas", "movimento");
            Banco.Executar("insert into public.empresas (nome) values ('SOLMENIX'); insert into public.tipos (id, tipo, ativo, empresa) values (7, 'ANTIGO', 0, 1)");
            using (var form = Abrir<FrmTipos>())
            {
                // Combo index 0 picks the only seeded company. Checking ativo is accepted because
                // the seeded tipo is inactive.
                Assert.Equal(new[] { "OK! Tipo gravado com sucesso!" }, Gravar(form, ("txtTipo", "LINHAS 2026"), ("cmbEmpresa", 0), ("chkAtivo", true)));
                // The new record is expected to take id 8, the one after the seeded 7, and to be
                // the grid's first row. The company shows by name and ativo as a bool.
                Assert.Equal(new object[] { 8, "LINHAS 2026", "SOLMENIX", true }, Linha(Grade(form).Rows[0]));

                Assert.Equal(new[] { "Confirma exclusão do tipo LINHAS 2026?", "OK! Tipo excluído com sucesso!" }, Excluir(form, "LINHAS 2026"));
                // After the deletion only the seeded inactive tipo is left.
                Assert.Equal(new[] { "ANTIGO" }, Coluna(form, 1));
            }
        }

        [Fact]
        public void SegundoTipoAtivoDaEmpresaERecusadoMasOProprioAtivoSeAltera()
        {
            Banco.Limpar("tipos", "empresas");
            Banco.Executar("insert into public.empresas (nome) values ('SOLMENIX'); insert into public.tipos (id, tipo, ativo, empresa) values (1, 'LINHAS 2026', 1, 1)");
            using (var form = Abrir<FrmTipos>())
            {
                // A second active tipo for the same company is refused with a single message and
                // no confirmation.
                Assert.Equal(new[] { "Empresa já possui TIPO ativo, verifique..." }, Gravar(form, ("txtTipo", "LINHAS 2027"), ("cmbEmpresa", 0), ("chkAtivo", true)));

                // Editing the already active tipo itself is allowed. Only the name is changed, and
                // the company and check keep what the selection loaded. The grid then holds just
                // the renamed row, which shows the refused tipo was never stored.
                Escolher(form, "LINHAS 2026");
                Assert.Equal(new[] { "OK! Tipo gravado com sucesso!" }, Gravar(form, ("txtTipo", "LINHAS 2026 B")));
                Assert.Equal(new[] { "LINHAS 2026 B" }, Coluna(form, 1));
            }
        }

        [Fact]
        public void GruposDoTipoMostramSuasEscalasComInicioEFim()
        {
            Banco.Limpar("tipos", "escalas", "escalas_viagens");
            // Two escalas share the CENTRO group and one is in D'ÁGUA, whose quote is doubled in
            // SQL. E02 has two trips, S01 has one and E01 has none.
            Banco.Executar("insert into public.tipos (id, tipo, ativo) values (1, 'LINHAS', 1);" +
                " insert into public.escalas (id, id_tipo, escala, grupo, kms) values (1, 1, 'E02', 'CENTRO', 120.5), (2, 1, 'E01', 'CENTRO', 98), (3, 1, 'S01', 'D''ÁGUA', 50);" +
                " insert into public.escalas_viagens (id_escala, hora_saida, hora_acerto) values (1, '05:30', '06:40'), (1, '12:00', '13:10'), (3, '08:00', '09:15')");
            using (var form = Abrir<FrmGrupos>())
            {
                ListBox grupos = Tela.Campo<ListBox>(form, "lstGrupos");
                // Groups are listed once each, in alphabetical order, as the items' display text.
                Assert.Equal(new[] { "CENTRO", "D'ÁGUA" }, grupos.Items.Cast<object>().Select(grupos.GetItemText).ToArray());

                // Choosing a group reloads the grid with its escalas. The kms value arrives as the
                // decimal 50m, the start is the trip's departure and the end its hora_acerto:
                // 08:00 and 09:15 for S01's single trip.
                grupos.SelectedIndex = 1;
                Assert.Equal(new object[] { "S01", 50m, "08:00", "09:15" }, Linha(Grade(form).Rows[0]));
                grupos.SelectedIndex = 0;
                // E01 sorts before E02 even though it was inserted second. E02 spans from its
                // earliest departure, 05:30, to the last hora_acerto, 13:10, not the first trip's
                // 06:40.
                Assert.Equal(new[] { "E01", "E02" }, Coluna(form, 0));
                Assert.Equal(new object[] { "E02", 120.5m, "05:30", "13:10" }, Linha(Grade(form).Rows[1]));
            }
        }

        [Fact]
        public void LocalRenomeadoPassaAosItinerariosEExcluido()
        {
            Banco.Limpar("itinerarios_locais", "itinerarios");
            // TERMINAL appears once as a departure and once as an arrival.
            Banco.Executar("insert into public.itinerarios (id, local_saida, local_chegada) values (1, 'TERMINAL', 'CENTRO'), (2, 'CENTRO', 'TERMINAL')");
            using (var form = Abrir<FrmLocais>())
            {
                Assert.Equal(new[] { "OK! Local gravado com sucesso!" }, Gravar(form, ("txtLocal", "TERMINAL")));
                Escolher(form, "TERMINAL");
                // Renaming through the selected row edits it in place. It is expected to rewrite
                // both the departure and the arrival columns of the itineraries, which the
                // string_agg ordered by id then shows.
                Gravar(form, ("txtLocal", "TERMINAL NORTE"));

                Assert.Equal(new[] { "TERMINAL NORTE" }, Coluna(form, 1));
                Assert.Equal("TERMINAL NORTE CENTRO CENTRO TERMINAL NORTE", Banco.Valor("select string_agg(local_saida || ' ' || local_chegada, ' ' order by id) from public.itinerarios"));
                Excluir(form, "TERMINAL NORTE");
                // Deleting the only local leaves the grid empty.
                Assert.Empty(Coluna(form, 1));
            }
        }

        [Fact]
        public void NomeDeItinerarioGravadoRelidoRenomeadoNosItinerariosEExcluido()
        {
            Banco.Limpar("itinerarios_nomes", "itinerarios", "empresas");
            Banco.Executar("insert into public.empresas (nome) values ('SOLMENIX')");
            using (var form = Abrir<FrmItinerariosNomes>())
            {
                // The name is saved with its company, notice flag, start date and outbound route.
                // The first record gets id 1, which the itinerary inserted next points to through
                // id_nome.
                Assert.Equal(new[] { "OK! Nome de itinerário gravado com sucesso!" }, Gravar(form, ("txtNome", "LINHA 10"), ("cmbEmpresa", 0),
                    ("chkMostrarAvisos", true), ("dtInicial", new DateTime(2026, 3, 1)), ("txtTrajetoIda", "Rua A")));
                // The itinerary is added straight in SQL after the save, so the rename below has a
                // row linked by id_nome to update.
                Banco.Executar("insert into public.itinerarios (id, id_nome, nome) values (1, 1, 'LINHA 10')");

                // Selecting the row reloads the stored date and check into the controls, so they
                // must have been saved and read back.
                Escolher(form, "LINHA 10");
                Assert.Equal(new DateTime(2026, 3, 1), Tela.Campo<DateTimePicker>(form, "dtInicial").Value.Date);
                Assert.True(Tela.Campo<CheckBox>(form, "chkMostrarAvisos").Checked);
                // Only the name and the route change. The grid, itinerarios_nomes and itinerarios
                // are then checked, so the new name must also reach the linked itinerary.
                Gravar(form, ("txtNome", "LINHA 10 - CENTRO"), ("txtTrajetoIda", "Rua B"));
                Assert.Equal(new object[] { 1, "LINHA 10 - CENTRO", "SOLMENIX" }, Linha(Grade(form).Rows[0]));
                Assert.Equal("Rua B", Banco.Valor("select trajeto_ida from public.itinerarios_nomes"));
                Assert.Equal("LINHA 10 - CENTRO", Banco.Valor("select nome from public.itinerarios"));

                // The linked itinerary is removed first, so the name is deleted with nothing
                // pointing to it.
                Banco.Executar("delete from public.itinerarios");
                Excluir(form, "LINHA 10 - CENTRO");
                Assert.Empty(Coluna(form, 1));
            }
        }

        [Fact]
        public void NomeDeItinerarioRepetidoNaEmpresaERecusadoAoIncluirEAoAlterar()
        {
            Banco.Limpar("itinerarios_nomes", "empresas");
            // Both names belong to company 1, the only seeded company.
            Banco.Executar("insert into public.empresas (nome) values ('SOLMENIX'); insert into public.itinerarios_nomes (nome, id_empresa) values ('LINHA 10', 1), ('LINHA 20', 1)");
            using (var form = Abrir<FrmItinerariosNomes>())
            {
                string repetido = "Nome de itinerário já existente para a empresa, verifique...";
                // Inserting a name the company already uses is refused.
                Assert.Equal(new[] { repetido }, Gravar(form, ("txtNome", "LINHA 10"), ("cmbEmpresa", 0)));
                Escolher(form, "LINHA 20");
                // Renaming the selected LINHA 20 to the other record's name is refused as well,
                // and the grid shows both names unchanged.
                Assert.Equal(new[] { repetido }, Gravar(form, ("txtNome", "LINHA 10")));
                Assert.Equal(new[] { "LINHA 10", "LINHA 20" }, Coluna(form, 1));
            }
        }

        [Fact]
        public void MotivoGravadoAlteradoEExcluido()
        {
            Banco.Limpar("substituicao_motivo");
            using (var form = Abrir<FrmSubstituicaoMotivo>())
            {
                // With no selection Gravar inserts. After Escolher the same Gravar updates that
                // record, so the grid ends with one row holding the new text.
                Assert.Equal(new[] { "OK! Motivo gravado com sucesso!" }, Gravar(form, ("txtDescricao", "PNEU FURADO")));
                Escolher(form, "PNEU FURADO");
                Gravar(form, ("txtDescricao", "PNEU FURADO NA VIAGEM"));
                Assert.Equal(new[] { "PNEU FURADO NA VIAGEM" }, Coluna(form, 1));
                Excluir(form, "PNEU FURADO NA VIAGEM");
                Assert.Empty(Coluna(form, 1));
            }
        }

        [Fact]
        public void AvisosGravadosEReabertos()
        {
            Banco.Limpar("aviso_site");
            // The notice screen edits an existing row, so an empty one with id 1 is seeded.
            Banco.Executar("insert into public.aviso_site (id) values (1)");
            using (var form = Abrir<FrmAvisoSite>())
            {
                // Saving asks for confirmation, which is answered Yes, before the success message
                // appears.
                Assert.Equal(new[] { "Confirma gravação dos avisos?", "OK! Avisos gravados com sucesso!" }, Gravar(form, ("txtAviso", "Linha 10 sem partidas."),
                    ("dtFinal", new DateTime(2026, 12, 20)), ("txtAvisoFiscal", "Conferir catracas."), ("dtInicialFiscal", new DateTime(2026, 12, 15))));
            }
            // A fresh form must load the stored values. Only the date part is compared because the
            // pickers also carry a time.
            using (var form = Abrir<FrmAvisoSite>())
            {
                Assert.Equal("Linha 10 sem partidas.", Tela.Campo<TextBox>(form, "txtAviso").Text);
                Assert.Equal("Conferir catracas.", Tela.Campo<TextBox>(form, "txtAvisoFiscal").Text);
                Assert.Equal(new DateTime(2026, 12, 20), Tela.Campo<DateTimePicker>(form, "dtFinal").Value.Date);
                Assert.Equal(new DateTime(2026, 12, 15), Tela.Campo<DateTimePicker>(form, "dtInicialFiscal").Value.Date);
            }
        }

        [Fact]
        public void EmpresaGravadaAlteradaEExcluida()
        {
            Banco.Limpar("empresas", "tipos", "carros", "motoristas");
            using (var form = Abrir<FrmEmpresas>())
            {
                // Name, contact and e-mail are saved here; the celular is added by the later edit.
                Assert.Equal(new[] { "OK! Empresa gravada com sucesso!" }, Gravar(form, ("txtNome", "SOLMENIX"), ("txtContato", "Ana"), ("txtEmail", "ana@solmenix.com")));
                Escolher(form, "SOLMENIX");
                Gravar(form, ("txtCelular", "(11) 99999-0000"));
                // The row shows id 1 with every field, so the edit of the celular kept the fields
                // it did not touch.
                Assert.Equal(new object[] { 1, "SOLMENIX", "Ana", "ana@solmenix.com", "(11) 99999-0000" }, Linha(Grade(form).Rows[0]));
                Excluir(form, "SOLMENIX");
                Assert.Empty(Coluna(form, 1));
            }
        }

        [Fact]
        public void EmpresaSemNomeNaoEGravada()
        {
            Banco.Limpar("empresas");
            using (var form = Abrir<FrmEmpresas>())
            {
                // A name made only of spaces counts as empty and is refused before anything is
                // written.
                Assert.Equal(new[] { "Necessário informar NOME da empresa, verifique..." }, Gravar(form, ("txtNome", "  "), ("txtContato", "Ana")));
                // count(*) comes back as a long, hence 0L.
                Assert.Equal(0L, Banco.Valor("select count(*) from public.empresas"));
            }
        }

        [Fact]
        public void EmpresaEmUsoNaoEExcluida()
        {
            Banco.Limpar("empresas", "tipos", "carros", "motoristas");
            // A car that references company 1 puts the company in use.
            Banco.Executar("insert into public.empresas (nome) values ('SOLMENIX'); insert into public.carros (carro, empresa) values ('1001', 1)");
            using (var form = Abrir<FrmEmpresas>())
            {
                // The confirmation is answered Yes, yet the deletion is refused with this exact
                // message and the company stays listed.
                Assert.Equal(new[] { "Confirma exclusão da empresa SOLMENIX?", "ERRO! TIPO sendo utilizado em TIPOS / CARROS / MOTORISTAS." }, Excluir(form, "SOLMENIX"));
                Assert.Equal(new[] { "SOLMENIX" }, Coluna(form, 1));
            }
        }

        [Fact]
        public void FuncaoGravadaAlteradaEExcluida()
        {
            Banco.Limpar("funcoes");
            using (var form = Abrir<FrmFuncoes>())
            {
                // The salary is passed as a double and turned into a decimal by Gravar.
                Assert.Equal(new[] { "OK! Função gravada com sucesso!" }, Gravar(form, ("txtFuncao", "MOTORISTA"), ("chkTrafego", true), ("nudSalario", 3500.5)));
                Escolher(form, "MOTORISTA");
                Gravar(form, ("nudGratificacao", 200));
                // The grid returns salary and gratificação as doubles, hence 3500.5 and 200.0, and
                // the trafego flag as a bool.
                Assert.Equal(new object[] { 1, "MOTORISTA", true, 3500.5, 200.0 }, Linha(Grade(form).Rows[0]));
                Excluir(form, "MOTORISTA");
                Assert.Empty(Coluna(form, 1));
            }
        }

        [Fact]
        public void EmailDeOcorrenciasGravadoComACodigoDaEmpresaAlteradoEExcluido()
        {
            Banco.Limpar("ocorrencias_emails");
            using (var form = Abrir<FrmOcorrenciasEmails>())
            {
                // Combo index 3 is expected to show SUPORTE in the grid, while the table stores
                // company code 4, as the query below checks.
                Assert.Equal(new[] { "OK! E-mail gravado com sucesso!" }, Gravar(form, ("cmbEmpresa", 3), ("txtNome", "Carla"), ("txtEmail", "carla@empresa.com")));
                Escolher(form, "Carla");
                Gravar(form, ("txtFuncao", "Gerente"));
                Assert.Equal(new object[] { 1, "SUPORTE", "Carla", "Gerente", "carla@empresa.com" }, Linha(Grade(form).Rows[0]));
                Assert.Equal(4, Banco.Valor("select empresa from public.ocorrencias_emails"));
                Excluir(form, "Carla");
                Assert.Empty(Coluna(form, 1));
            }
        }

        [Fact]
        public void CaracteristicaDePontoGravadaAlteradaEExcluida()
        {
            Banco.Limpar("pontos_tipos");
            using (var form = Abrir<FrmPontosTipos>())
            {
                Assert.Equal(new[] { "OK! Característica gravada com sucesso!" }, Gravar(form, ("txtNome", "ABRIGO"), ("txtDescricao", "Coberto")));
                Escolher(form, "ABRIGO");
                Gravar(form, ("txtDescricao", "Abrigo coberto"));
                // Only the description changed in the edit, so the row keeps id 1 and its name.
                Assert.Equal(new object[] { 1, "ABRIGO", "Abrigo coberto" }, Linha(Grade(form).Rows[0]));
                Excluir(form, "ABRIGO");
                Assert.Empty(Coluna(form, 1));
            }
        }

        [Fact]
        public void BairroGravadoAlteradoEExcluido()
        {
            Banco.Limpar("pontos_bairros");
            using (var form = Abrir<FrmPontosBairros>())
            {
                // Runs the same insert, select, update and delete cycle, checked on the name
                // column alone.
                Assert.Equal(new[] { "OK! Bairro gravado com sucesso!" }, Gravar(form, ("txtBairro", "Centro")));
                Escolher(form, "Centro");
                Gravar(form, ("txtBairro", "Centro Histórico"));
                Assert.Equal(new[] { "Centro Histórico" }, Coluna(form, 1));
                Excluir(form, "Centro Histórico");
                Assert.Empty(Coluna(form, 1));
            }
        }
    }
}
