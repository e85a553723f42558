/*
 * Checks that the main window enables its menus according to who logs in, and that it enables
 * nothing when the database refuses connections. Habilitados turns the enabled state of a fixed
 * list of menu items and buttons into one comparable string. Entrar performs a real login through
 * the login window that the main window opens. LimiteDeConexoes changes the database's connection
 * limit from the maintenance database, and the failure test puts the limit back in finally.
 */
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    /// <summary>The main window against the database its config names (localhost:5433, trafego).</summary>
    public class MenuPrincipalTests
    {
        /// <summary>
        /// These are field names on MenuPrincipal. The last one is a Button rather than a menu
        /// item.
        /// </summary>
        static readonly string[] menus = { "itinerariosToolStripMenuItem", "cadastrosToolStripMenuItem", "relatóriosToolStripMenuItem",
            "controladoresToolStripMenuItem", "movimentoOperacionalToolStripMenuItem", "cadastroDeUsuáriosToolStripMenuItem", "btnAcompanha" };

        static string Habilitados(MenuPrincipal menu)
        {
            // Keeps the list order, so the expected strings below follow this array.
            return string.Join(" ", menus.Where(n =>
            {
                object item = Tela.Campo<object>(menu, n);
                // A Control's own Enabled already reflects its parents.
                if (item is Control) return ((Control)item).Enabled;
                // A menu item is reached only through its enabled menu.
                for (ToolStripItem i = (ToolStripItem)item; i != null; i = i.OwnerItem)
                    if (!i.Enabled) return false;
                return true;
            }));
        }

        /// <summary>Logs in through the main window's button, filling the login window it opens.</summary>
        static void Entrar(MenuPrincipal menu, string nome, string senha)
        {
            // PerformClick is expected to return only after the login window closes. Meanwhile
            // this Windows Forms timer, ticking in that window's message loop, fills in the form
            // and submits it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                FrmUsuariosAcessar login = Application.OpenForms.OfType<FrmUsuariosAcessar>().FirstOrDefault(f => f.Visible);
                // Ticks keep coming until the login window is visible.
                if (login == null) return;
                // Stopping first keeps a later tick from filling the form a second time.
                timer.Stop();
                Tela.Campo<ComboBox>(login, "cmbUsuario").Text = nome;
                Tela.Campo<TextBox>(login, "txtSenha").Text = senha;
                Tela.Campo<Button>(login, "btnEntrar").PerformClick();
            };
            timer.Start();
            Tela.Campo<Button>(menu, "btnLogin").PerformClick();
            // If the click returned before the login window appeared, the timer would be disposed
            // without having filled anything.
            timer.Dispose();
        }

        [Fact]
        public void MenusSeguemOsDireitosDoUsuarioQueEntra()
        {
            Banco.Limpar("usuarios", "empresas");
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO ALFA')");
            Banco.Executar("insert into public.usuarios (nome, senha, fiscal_gerente) values ('FISCAL', 'f1', 1)");
            Banco.Executar("insert into public.usuarios (nome, senha, empresas, empresas_tipo) values ('OPERADORA', 'o1', 1, 1)");
            // Clears the static login state left by other tests, so the menu opens logged out.
            Perfil.usuario = "";
            Global.idEmpresa = 0;
            using (var menu = new MenuPrincipal())
            {
                // Opening the window must show no message at all.
                Assert.Empty(Tela.Responder(menu.Show));
                Assert.Equal("Usuário:  - LOCALHOST:5433", Tela.Campo<Label>(menu, "lblUsuário").Text);
                Assert.Equal("", Habilitados(menu));

                Entrar(menu, "FISCAL", "f1");
                Assert.Equal("Usuário: FISCAL - LOCALHOST:5433", Tela.Campo<Label>(menu, "lblUsuário").Text);
                // FISCAL gets everything in the list except movimentoOperacional and
                // cadastroDeUsuários.
                Assert.Equal("itinerariosToolStripMenuItem cadastrosToolStripMenuItem relatóriosToolStripMenuItem controladoresToolStripMenuItem btnAcompanha", Habilitados(menu));

                // Three screens that only these menu items open.
                foreach (string item in new[] { "simularEscalasDeViagensToolStripMenuItem", "mapasCarrosToolStripMenuItem", "testeAPPJsonToolStripMenuItem" })
                    Assert.Empty(Tela.Responder(Tela.Campo<ToolStripMenuItem>(menu, item).PerformClick));
                // The three clicks must open exactly these MDI children, in the order they were
                // clicked.
                Assert.Equal(new[] { "FrmSimuladosDias", "FrmAcompanhamentoMapas", "FrmApp" }, menu.MdiChildren.Select(f => f.Name).ToArray());

                // Logging in again without logging out switches to the user who has company
                // rights.
                Entrar(menu, "OPERADORA", "o1");
                // These checks use Available, so what is tested is whether the item is shown at
                // all, not whether it is enabled.
                Assert.True(Tela.Campo<ToolStripMenuItem>(menu, "empresasToolStripMenuItem1").Available);
                Assert.False(Tela.Campo<ToolStripMenuItem>(menu, "itinerariosToolStripMenuItem").Available);
                Assert.True(Tela.Campo<Button>(menu, "btnAcompanha").Enabled);
            }
            Global.idEmpresa = 0;
        }

        /// <summary>0 refuses every new connection to the program's database; -1 lifts the limit.</summary>
        static void LimiteDeConexoes(int limite)
        {
            // Uses the same credentials on the postgres database, because the limit on trafego is
            // changed from outside it.
            var outro = new Npgsql.NpgsqlConnectionStringBuilder(Banco.Conexao) { Database = "postgres" };
            using (var c = new Npgsql.NpgsqlConnection(outro.ConnectionString))
            {
                c.Open();
                // The number goes straight into the statement text.
                new Npgsql.NpgsqlCommand("alter database trafego connection limit " + limite, c).ExecuteNonQuery();
            }
        }

        [Fact]
        public void SemBancoDadosAvisaENaoHabilitaNada()
        {
            Banco.Limpar();
            // The limit is set before the window is built, so its first connection is refused.
            LimiteDeConexoes(0);
            try
            {
                using (var menu = new MenuPrincipal())
                {
                    var mensagens = Tela.Responder(menu.Show);
                    // Exactly one message is expected, an error whose text starts with this
                    // prefix.
                    Assert.StartsWith("ERRO! Conexão com Banco de Dados.", Assert.Single(mensagens));
                    Assert.Equal("", Habilitados(menu));
                }
            }
            finally
            {
                // -1 lifts the limit again, even after a failed assert, so the tests that follow
                // can connect.
                LimiteDeConexoes(-1);
            }
        }
    }
}
