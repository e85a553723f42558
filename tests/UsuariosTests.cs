/*
 * Tests for the login, password change, user registration and company-user screens. Each test
 * drives real forms against a database that Dados refills. Controls are found by name through
 * Tela.Campo and buttons are clicked, while Tela.Responder collects the text of every message box
 * raised during the action. The static Perfil and Global fields are state shared by all tests: a
 * successful login through Entrar fills them, and tests that set somenteConsultar or idEmpresa
 * restore them in finally blocks. Permissoes snapshots those fields in a fixed order so a whole
 * profile can be compared in one assertion.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    public class UsuariosTests
    {
        /// <summary>
        /// Message the writing screens show when Perfil.somenteConsultar is true.
        /// </summary>
        const string Licenca = "Licença expirou, entre em contato com o Administrador.";

        /// <summary>
        /// Resets the shared fixture: it empties both tables, clears somenteConsultar and inserts
        /// two companies and two users. The tests expect ids 1 and 2 in insertion order, both for
        /// companies and for users.
        /// </summary>
        static void Dados()
        {
            Banco.Limpar("usuarios", "empresas");
            Perfil.somenteConsultar = false;
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO ALFA'), ('VIAÇÃO BETA')");
            // GERENTE gets the administrative flags; columns left out, such as fiscal and
            // empresas, are expected to read back as false or 0 in the profile.
            Banco.Executar("insert into public.usuarios (nome, senha, setor, conexaobd, usuarios, gerente, movimento, fiscal_gerente, controlador_central, confere_operacional, confere_financeiro)"
                + " values ('GERENTE', 'g1', 'TI', 1, 1, 1, 1, 1, 1, 1, 1)");
            // The doubled quote is SQL escaping, so the stored name is JOÃO D'ÁVILA, with
            // empresas_tipo 2.
            Banco.Executar("insert into public.usuarios (nome, senha, setor, fiscal, controlador_vila, empresas, empresas_tipo, ocorrencias, confere_movimento)"
                + " values ('JOÃO D''ÁVILA', 'j1', 'OPERAÇÃO', 1, 1, 1, 2, 1, 1)");
        }

        /// <summary>Logs in on the login screen; returns its messages and whether it stayed open.</summary>
        static (string mensagens, bool aberta) Entrar(string nome, string senha)
        {
            // The form is disposed on return. aberta is false after a successful login, because
            // the form hides itself, and true when it refuses the login. mensagens is an empty
            // string when no box was shown.
            using (var form = new FrmUsuariosAcessar())
            {
                form.Show();
                Tela.Campo<ComboBox>(form, "cmbUsuario").Text = nome;
                Tela.Campo<TextBox>(form, "txtSenha").Text = senha;
                var mensagens = Tela.Responder(() => Tela.Campo<Button>(form, "btnEntrar").PerformClick());
                return (string.Join(" ", mensagens), form.Visible);
            }
        }

        /// <summary>
        /// The element order matches the expected arrays in the tests; the last element is
        /// Global.idEmpresa, not a Perfil field.
        /// </summary>
        static object[] Permissoes() => new object[] {
            Perfil.idUsuario, Perfil.usuario, Perfil.setor, Perfil.usuarioConexaoBD, Perfil.usuarioCadastroUsuarios, Perfil.usuarioGerente,
            Perfil.usuarioMovimento, Perfil.usuarioFiscal, Perfil.usuarioFiscalGerente, Perfil.usuarioControladorCentral, Perfil.usuarioControladorVila,
            Perfil.usuarioEmpresas, Perfil.usuarioEmpresasTipo, Perfil.usuarioOcorrencias, Perfil.usuarioConfereMovimento,
            Perfil.usuarioConfereOperacional, Perfil.usuarioConfereFinanceiro, Global.idEmpresa };

        [Fact]
        public void LoginPreenchePerfilEEmpresaDaLinhaDoUsuario()
        {
            Dados();
            Perfil.somenteConsultar = true;
            try
            {
                Assert.Equal(("", false), Entrar("GERENTE", "g1"));
                // Traced from the GERENTE row: conexaobd, usuarios, gerente and movimento are
                // true, fiscal is false, empresas_tipo reads as 0 and the company ends as 0.
                Assert.Equal(new object[] { 1, "GERENTE", "TI", true, true, true, true, false, true, true, false, false, 0, false, false, true, true, 0 }, Permissoes());

                // A quote in the typed name reaches no SQL; every field is set again on each login.
                Assert.Equal(("", false), Entrar("JOÃO D'ÁVILA", " j1 "));
                // The password typed with spaces around j1 is accepted. Global.idEmpresa ends as
                // 2, the same value as this row's empresas_tipo.
                Assert.Equal(new object[] { 2, "JOÃO D'ÁVILA", "OPERAÇÃO", false, false, false, false, true, false, false, true, true, 2, true, true, false, false, 2 }, Permissoes());
                Assert.True(Perfil.somenteConsultar);
            }
            finally
            {
                // Restored so that later tests do not see a read-only profile.
                Perfil.somenteConsultar = false;
            }
        }

        [Fact]
        public void LoginRecusaSenhaErradaECampoVazioSemMudarOPerfil()
        {
            Dados();
            Entrar("GERENTE", "g1");
            object[] antes = Permissoes();

            // JOÃO's name with GERENTE's password is refused, so the password is matched against
            // the chosen user's row.
            Assert.Equal(("Usuário/Senha inválidos, verifique...", true), Entrar("JOÃO D'ÁVILA", "g1"));
            // An empty password gets its own message and is rejected before any credential check.
            Assert.Equal(("Necessário informar USUÁRIO e SENHA, verifique...", true), Entrar("JOÃO D'ÁVILA", ""));
            Assert.Equal(antes, Permissoes());
        }

        [Fact]
        public void SenhaAlteradaFicaGravadaEAAntigaNaoEntraMais()
        {
            Dados();
            // The password screen acts on the logged-in user, so JOÃO must be logged in first.
            Entrar("JOÃO D'ÁVILA", "j1");
            using (var form = new FrmUsuariosSenhas())
            {
                form.Show();
                // Fills the three boxes and clicks Gravar, returning the messages it raised.
                List<string> Gravar(string atual, string nova, string confirmacao)
                {
                    Tela.Campo<TextBox>(form, "txtSenhaAtual").Text = atual;
                    Tela.Campo<TextBox>(form, "txtSenhaNova").Text = nova;
                    Tela.Campo<TextBox>(form, "txtSenhaConfirmacao").Text = confirmacao;
                    return Tela.Responder(() => Tela.Campo<Button>(form, "btnGravar").PerformClick());
                }
                // Checks run in this order: current password, then confirmation, then the save.
                Assert.Equal(new[] { "Senha atual incorreta, verifique..." }, Gravar("j2", "nova", "nova"));
                Assert.Equal(new[] { "Nova senha e confirmação diferentes, verifique..." }, Gravar("j1", "nova", "nov"));
                Assert.Equal(new[] { "OK! Senha alterada com sucesso!" }, Gravar("j1", "nova", "nova"));
            }
            // Only the password changed; JOÃO's other columns keep their seeded values.
            Assert.Equal(1L, Banco.Valor("select count(*) from public.usuarios where senha = 'nova' and ocorrencias = 1 and empresas_tipo = 2"));
            // After the change the old password keeps the login screen open and the new one closes
            // it.
            Assert.True(Entrar("JOÃO D'ÁVILA", "j1").aberta);
            Assert.False(Entrar("JOÃO D'ÁVILA", "nova").aberta);
        }

        [Fact]
        public void SenhaSemUsuarioLogadoAvisaEFecha()
        {
            // An id of 0 stands for nobody logged in, so the form warns and hides itself while
            // being shown.
            Perfil.idUsuario = 0;
            using (var form = new FrmUsuariosSenhas())
            {
                Assert.Equal(new[] { "Necessário efetuar login do usuário." }, Tela.Responder(() => form.Show()));
                Assert.False(form.Visible);
            }
        }

        /// <summary>
        /// Answers Yes to every confirmation box, so saves and deletes go through.
        /// </summary>
        static List<string> Clicar(Form form, string botao) =>
            Tela.Responder(() => Tela.Campo<Button>(form, botao).PerformClick(), DialogResult.Yes);

        [Fact]
        public void UsuarioGravadoNoCadastroVoltaComSuasPermissoesEPodeSerExcluido()
        {
            Dados();
            using (var form = new FrmUsuarios(0))
            {
                form.Show();
                Clicar(form, "btnNovo");
                Tela.Campo<TextBox>(form, "txtNome").Text = "ANA";
                Tela.Campo<TextBox>(form, "txtSenha").Text = "a1";
                Tela.Campo<TextBox>(form, "txtSetor").Text = "TRÁFEGO";
                // Only these four boxes are checked; fiscal and usuarios are expected to be saved
                // as 0.
                foreach (string chk in new[] { "chkGerente", "chkWebTriar2", "chkConfereFinanceiro", "chkEmpresas" })
                    Tela.Campo<CheckBox>(form, chk).Checked = true;
                // Company 1 is VIAÇÃO ALFA, which is saved as empresas_tipo 1 and read back
                // through its name.
                Tela.Campo<ComboBox>(form, "cmbEmpresa").SelectedValue = 1;
                Assert.Equal(new[] { "Confirma gravação do usuário ANA?", "OK! Usuário gravado com sucesso!" }, Clicar(form, "btnGravar"));

                // carregar takes a where clause that uses the alias a.
                Usuarios ana = new Usuarios().carregar(" where a.nome = 'ANA'");
                Assert.Equal(new object[] { "a1", "TRÁFEGO", 1, 1, 1, 1, 1, "VIAÇÃO ALFA", 0, 0 },
                    new object[] { ana.senha, ana.setor, ana.gerente, ana.web_triar2, ana.confere_financeiro, ana.empresas, ana.empresas_tipo, ana.empresas_nome, ana.usuarios, ana.fiscal });

                // Chosen in the grid, the user comes back on the screen and is updated, not added.
                DataGridView grid = Tela.Campo<DataGridView>(form, "dataGridView1");
                // Row 0 is expected to hold ANA; moving the current cell loads that user back into
                // the fields.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Assert.True(Tela.Campo<CheckBox>(form, "chkGerente").Checked && Tela.Campo<CheckBox>(form, "chkWebTriar2").Checked);
                Assert.False(Tela.Campo<CheckBox>(form, "chkFiscal").Checked);
                Tela.Campo<CheckBox>(form, "chkGerente").Checked = false;
                Clicar(form, "btnGravar");
                // The count stays at 3 (two seeded users plus ANA) while gerente drops to 0, so
                // the save updated the row.
                Assert.Equal(new object[] { 3L, 0 }, new object[] { Banco.Valor("select count(*) from public.usuarios"), Banco.Valor("select gerente from public.usuarios where nome = 'ANA'") });

                // OnCellClick is protected, so reflection raises the grid's click on the delete
                // column of row 0.
                MethodInfo cellClick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic);
                var mensagens = Tela.Responder(() => cellClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["ColumnDelete"].Index, 0) }), DialogResult.Yes);
                Assert.Equal(new[] { "Confirma exclusão do usuário ANA?", "OK! Usuário excluído com sucesso!" }, mensagens);
                Assert.Equal(0L, Banco.Valor("select count(*) from public.usuarios where nome = 'ANA'"));
            }
        }

        [Fact]
        public void CadastroDaEmpresaListaEGravaSoUsuariosDelaSemPapeisInternos()
        {
            Dados();
            // With no company chosen, the form warns and hides itself during Show.
            Global.idEmpresa = 0;
            using (var form = new FrmUsuariosEmpresas())
            {
                Assert.Equal(new[] { "Necessário identificar Empresa/Usuário." }, Tela.Responder(() => form.Show()));
                Assert.False(form.Visible);
            }

            Global.idEmpresa = 2;
            try
            {
                using (var form = new FrmUsuariosEmpresas())
                {
                    form.Show();
                    // Only JOÃO, whose empresas_tipo is 2, is listed; GERENTE is left out.
                    Assert.Equal(new[] { "JOÃO D'ÁVILA" }, Tela.Campo<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());
                    Assert.False(Tela.Campo<Panel>(form, "pnlInternos").Visible);
                    Clicar(form, "btnNovo");
                    Tela.Campo<TextBox>(form, "txtNome").Text = "PEDRO";
                    Tela.Campo<TextBox>(form, "txtSenha").Text = "p1";
                    Tela.Campo<CheckBox>(form, "chkWebControlador").Checked = true;
                    Clicar(form, "btnGravar");
                }
                // PEDRO is stored with empresas 1 and empresas_tipo 2 (the current company), with
                // web_controlador set and gerente and usuarios at 0.
                Assert.Equal("1 2 1 0 0", Banco.Valor("select empresas || ' ' || empresas_tipo || ' ' || web_controlador || ' ' || gerente || ' ' || usuarios from public.usuarios where nome = 'PEDRO'"));
            }
            finally
            {
                // Reset so that other tests start with no company.
                Global.idEmpresa = 0;
            }
        }

        [Fact]
        public void LicencaExpiradaBloqueiaAsTelasQueGravam()
        {
            Dados();
            // A full-rights login shows that the license flag blocks writing no matter what the
            // user's rights are.
            Entrar("GERENTE", "g1");
            Perfil.somenteConsultar = true;
            try
            {
                using (var usuarios = new FrmUsuarios(0))
                using (var senhas = new FrmUsuariosSenhas())
                {
                    Assert.Equal(new[] { Licenca }, Tela.Responder(() => usuarios.Show()));
                    Assert.Equal(new[] { Licenca }, Tela.Responder(() => senhas.Show()));
                    Assert.False(Tela.Campo<Button>(usuarios, "btnNovo").Enabled || Tela.Campo<Button>(senhas, "btnGravar").Enabled);
                    DataGridView grid = Tela.Campo<DataGridView>(usuarios, "dataGridView1");
                    // Picking a user in the grid does not enable Gravar again.
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    Assert.False(Tela.Campo<Button>(usuarios, "btnGravar").Enabled);
                }
            }
            finally
            {
                Perfil.somenteConsultar = false;
            }
        }
    }
}
