/*
 * Main MDI window of the application. On load it sets the title, starts the updater, points
 * BancoDados at a database picked by the "local" config key and opens a connection. Only if that
 * connection succeeds does it apply the license check, reset the static Perfil role flags and
 * build the menus. carregaMenu reads Perfil and Global.idEmpresa to show, hide, enable or disable
 * menu items and buttons, and it runs again after each modal login or password dialog closes.
 * Nearly every handler opens one child form inside this window and refuses to open a second one of
 * the same type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Trafego.DAL;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public partial class MenuPrincipal : Form
    {
        /// <summary>
        /// Four-part version taken from the assembly's own metadata; of the three version strings,
        /// only this one is used, in the window title set during Load.
        /// </summary>
        string assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        /// <summary>
        /// fileVersion and productVersion come from the Win32 version resource of the file at the
        /// executing assembly's Location, so they can differ from the assembly version above.
        /// </summary>
        string fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
        string productVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion;
        /// <summary>
        /// The constructor only builds the designer controls; everything that depends on
        /// configuration, the database or the logged-in user waits for the Load event.
        /// </summary>
        public MenuPrincipal()
        {
            // InitializeComponent must run first: it creates the menu items, labels, buttons and
            // timer that Load and carregaMenu write to, and it wires every Click handler below.
            InitializeComponent();
        }
        #region EXECUTAR QUANDO ABRIR MENU PRINCIPAL
        //executar quando abrir menu principal
        private void MenuPrincipal_Load(object sender, EventArgs e)
        {
            this.Text = "TrafegoSoft - " + string.Format($"Versão: {this.assemblyVersion}");
            // Silent update check at startup: passing false turns off updater error reports, so an
            // unreachable feed does not interrupt opening the window; the manual menu item passes
            // true instead.
            verificarUpdate(false);
            #region PARA FINS DE ACOMPANHAMENTO E CONSULTA SOMENTE
            // Starts in full-access mode; the license comparison further down may switch this to
            // consult-only.
            Perfil.somenteConsultar = false;
            #endregion

            #region CARREGAR DADOS DA CONEXAO COM O BANCO
            // Convert.ToInt32 returns 0 for a missing key, so with no "local" setting neither
            // branch below runs and server, database and port keep whatever BancoDados already
            // held; a non-numeric value throws FormatException and aborts Load.
            int local = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["local"]);

            // Value 1 selects a database on this computer on port 5433, and value 2 selects a
            // remote server on port 15540; both use the database named trafego.
            if (local == 1)
            {
                BancoDados.nome = "";
                BancoDados.servidor = "localhost";
                BancoDados.banco = "trafego";
                BancoDados.porta = "5433";
            }
            else if (local == 2)
            {
                BancoDados.nome = "";
                BancoDados.servidor = "db-server.example";
                BancoDados.banco = "trafego";
                BancoDados.porta = "15540";
            }
            // The user and password of either connection come from the config file.
            BancoDados.usuario = System.Configuration.ConfigurationManager.AppSettings["usuario"];
            BancoDados.senha = System.Configuration.ConfigurationManager.AppSettings["senha"];
            // Builds the connection string from the fields just set; with local=1 it starts
            // "Server=localhost;Port=5433;Database=trafego;". pooling=false makes each close end
            // the server session instead of returning it to a pool.
            BancoDados.stringConexao = "Server=" + BancoDados.servidor + ";Port=" + BancoDados.porta + ";Database=" + BancoDados.banco + ";Uid=" + BancoDados.usuario + ";Password=" + BancoDados.senha + ";pooling=false";
            // Load judges the attempt only by the first four characters of CONEXAO.status after
            // Conectar returns; a status beginning with ERRO takes the failure branch.
            ConexaoPG CONEXAO = new ConexaoPG();
            CONEXAO.Conectar();
            // On failure only the message is shown. The license check, permission reset, menu
            // setup and clock are all skipped, so the menus keep their designer state, with most
            // top menus disabled. The clock label also keeps its designer text because timer1
            // never starts.
            if (CONEXAO.status.Substring(0, 4) == "ERRO")
            {
                MessageBox.Show("ERRO! Conexão com Banco de Dados." + Environment.NewLine +
                        "Servidor: " + Global.msg + "", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                #region EXECUTAR LICENÇA
                // If carregar throws, the empty catch keeps the freshly built Sistema object, so
                // the comparison below runs against whatever date that object starts with.
                Sistema S = new Sistema();
                try
                {
                    S = S.carregar();
                }
                catch
                {
                    //sem limitacao
                }
                // Fixed cutoff date that the stored license date from Sistema is measured against.
                DateTime dtlicenca = new DateTime(2027, 06, 20);
                DateTime dtlicenca2 = S.data;
                // DateTime.Compare returns a negative number when its first argument is earlier,
                // so consult-only mode is set only when S.data lies after the cutoff; a stored
                // date equal to or before the cutoff leaves full access.
                int intResult = DateTime.Compare(dtlicenca, dtlicenca2);
                if (intResult < 0)
                {
                    Perfil.somenteConsultar = true;
                    MessageBox.Show("Licença expirou, algumas funcionalidades do sistema poderão estar bloqueadas, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion

                #region PERMISSÕES INICIAIS DO USUARIO
                // Every role flag listed here is cleared before the first menu build, so
                // carregaMenu starts from a user with no roles and a company type of 0.
                Perfil.usuarioCadastroUsuarios = false;
                Perfil.usuarioConexaoBD = false;
                Perfil.usuarioMovimento = false;
                Perfil.usuarioControladorCentral = false;
                Perfil.usuarioControladorVila = false;
                Perfil.usuarioEmpresas = false;
                Perfil.usuarioEmpresasTipo = 0;
                Perfil.usuarioFiscal = false;
                Perfil.usuarioFiscalGerente = false;
                Perfil.usuarioGerente = false;
                #endregion

                #region CARREGAR MENU
                // With these flags all false, the staff branch of carregaMenu ends up enabling
                // only the database-connection and change-password items.
                carregaMenu();
                #endregion

                #region CARREGAR CONFIGURAÇÕES
                // The date label is written once, at load; unlike the clock label it is not
                // refreshed if the program stays open past midnight.
                lblLocal.Text = "Araucária, " + DateTime.Today.ToLongDateString();
                // Starts the one-second tick (Interval 1000 in the designer) that rewrites
                // lblHora; it is reached only after a successful connection.
                timer1.Start();
                #endregion
            }
            #endregion
        }
        #endregion

        #region VERIFICAR NOVA VERSAO
        /// <summary>
        /// Called with report false at startup and with report true from the manual update menu
        /// item; report is the only thing that differs between the two calls.
        /// </summary>
        private void verificarUpdate(bool report)
        {
            #region EXECUTAR ATUALIZADOR
            try
            {
                // Launches a batch file at a fixed path. Any failure to start it, such as the file
                // being absent, is swallowed so the updater step below still runs. Process.Start
                // does not wait, so the batch runs alongside the rest of Load.
                System.Diagnostics.Process.Start(@"C:\TrafegoSoft\Atalho_trafego_criar.bat");
            }
            catch
            {

            }
            #endregion
            #region OBTER NOVA VERSÃO E ATUALIZAR EXECUTÁVEL
            // report only controls whether AutoUpdater.NET shows its error dialogs for this check.
            if (report == true)
            {
                AutoUpdaterDotNET.AutoUpdater.ReportErrors = true;
            }
            else
            {
                AutoUpdaterDotNET.AutoUpdater.ReportErrors = false;
            }

            // AutoUpdater settings are static for the whole process, so each call sets all of them
            // again before Start rather than relying on an earlier call.
            AutoUpdaterDotNET.AutoUpdater.RunUpdateAsAdmin = false;
            // Mandatory together with Forced mode removes the options to skip or postpone an
            // update once one is found.
            AutoUpdaterDotNET.AutoUpdater.Mandatory = true;
            AutoUpdaterDotNET.AutoUpdater.UpdateMode = AutoUpdaterDotNET.Mode.Forced;
            // The downloaded update is saved to the folder the executable started from.
            AutoUpdaterDotNET.AutoUpdater.DownloadPath = Application.StartupPath;
            // Start reads the XML feed and compares its version with the running assembly's
            // version. It works asynchronously, so Load continues to the database step
            // immediately.
            AutoUpdaterDotNET.AutoUpdater.Start("https://updates.example/_Atualiza/AutoUpdate.xml");
            #endregion

        }
        #endregion

        #region ITINERÁRIOS
        //tipo de linhas e horários
        private void tiposDeLinhasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Single-instance rule used by nearly every handler: Application.OpenForms is scanned
            // for a form of the same type, and a second click only shows a notice instead of
            // opening a duplicate.
            if (Application.OpenForms.OfType<FrmTipos>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmTipos form = new FrmTipos();
                // Setting MdiParent makes the form a child window inside this one, which the
                // designer marks IsMdiContainer. The Controladores menu is the MdiWindowListItem,
                // so open children are listed under it.
                form.MdiParent = this;
                form.Show();
            }
        }
        //grupos de itinerários
        private void gruposDeItineráriosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmGrupos>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmGrupos form = new FrmGrupos();
                form.MdiParent = this;
                form.Show();
            }
        }
        //locais de saida e chegada
        private void locaisDeSaídaChegadaDosItineráriosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmLocais>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmLocais form = new FrmLocais();
                form.MdiParent = this;
                form.Show();
            }
        }
        #endregion

        #region CADASTROS
        //carros
        private void carrosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmCarros>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // FrmCarros receives 0 here, and it is opened with no other value anywhere in this
                // window.
                FrmCarros form = new FrmCarros(0);
                form.MdiParent = this;
                form.Show();
            }
        }
        //funcionarios
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmFuncionarios>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // This staff entry passes 0. The company menu opens the same FrmFuncionarios type
                // with Global.idEmpresa, and because the open check is by type, either one blocks
                // the other while it is open.
                FrmFuncionarios form = new FrmFuncionarios(0);
                form.MdiParent = this;
                form.Show();
            }
        }
        //itinerarios e tabelas de horários
        private void itneráriosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same FrmItnerarios form as carrosToolStripMenuItem_Click, with the same
            // type-based single-instance check.
            if (Application.OpenForms.OfType<FrmItnerarios>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmItnerarios form = new FrmItnerarios();
                form.MdiParent = this;
                form.Show();
            }
        }
        //funções
        private void funçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmFuncoes>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmFuncoes form = new FrmFuncoes();
                form.MdiParent = this;
                form.Show();
            }
        }
        #endregion

        #region ESCALAS DE VIAGENS
        //motoristas
        private void motoristasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer binds F4 to this item, and btnEscalas reaches the same escalaViagem
            // method.
            escalaViagem();
        }


        private void escalaViagem()
        {
            // Only the two manager roles may open the schedule editor; any other user gets neither
            // a window nor a message.
            if (Perfil.usuarioFiscalGerente == true || Perfil.usuarioGerente == true)
            {
                if (Application.OpenForms.OfType<FrmEscalas>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmEscalas form = new FrmEscalas();
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }
        //upload dias escalas
        private void escalasDeViagensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reports-menu entry for trip programming; it shares programacao with btnProgramacao.
            programacao();
        }

        private void programacao()
        {
            // Access needs a company, inspector or manager role, or a logged-in company
            // (Global.idEmpresa above 0). For example, a controller-only user with id 0 is refused
            // silently.
            if (Perfil.usuarioEmpresas == true || Perfil.usuarioFiscal == true || Perfil.usuarioFiscalGerente == true || Perfil.usuarioGerente == true || Global.idEmpresa > 0)
            {
                if (Application.OpenForms.OfType<FrmEscalasProgramacao>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Staff users pass id 0 here. programacaoViagens opens the same form type with
                    // the company id, and the type check keeps only one of them open.
                    FrmEscalasProgramacao form = new FrmEscalasProgramacao(Global.idEmpresa);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }
        #endregion

        #region CONTROLADORES
        //criar dia operacional
        private void criarDiaOperacionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The permission check lives in criarMovimento, so it applies even though carregaMenu
            // also governs whether the item is enabled.
            criarMovimento();
        }
        //carregar acompanhamento diario
        private void acompanhamentoDiárioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer binds F2 to this item; btnAcompanha and the company menu's tracking
            // entry call the same carregarAcompanhamento.
            carregarAcompanhamento();
        }

        private void carregarAcompanhamento()
        {
            // The open check runs before any permission test, so even a user without access is
            // told the window is already open when one exists.
            if (Application.OpenForms.OfType<FrmAcompanhamento>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // A company login always gets the window, scoped by its own id, with no role
                // check.
                if (Global.idEmpresa > 0)
                {
                    FrmAcompanhamento form = new FrmAcompanhamento(Global.idEmpresa);
                    form.MdiParent = this;
                    form.Show();
                }
                else
                {
                    // Staff logins (id 0) need one of five roles. The form still receives
                    // Global.idEmpresa, which is 0 on this path.
                    if (Perfil.usuarioControladorCentral == true || Perfil.usuarioControladorVila == true || Perfil.usuarioFiscal == true || Perfil.usuarioFiscalGerente == true || Perfil.usuarioGerente == true)
                    {

                        //acompanhamento deve estar dissociado do login do usuario para que possa visualizar todos os dados e opções
                        FrmAcompanhamento form = new FrmAcompanhamento(Global.idEmpresa);
                        form.MdiParent = this;
                        form.Show();

                    }
                    else
                    {
                        MessageBox.Show("Acesso Negado, verifique.", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        #region FERRAMENTAS
        //conexão com o banco de dados
        private void conexãoBancoDeDadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmBancoDados>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmBancoDados form = new FrmBancoDados();
                form.MdiParent = this;
                form.Show();
            }
        }
        //cadastro de usuarios
        private void cadastroDeUsuáriosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmUsuarios>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Opened modally rather than as an MDI child, so the main window is blocked until
                // it closes; the staff side passes 0.
                FrmUsuarios form = new FrmUsuarios(0);
                form.ShowDialog();
            }
        }
        //carregar login do usuario
        private void loginUsuárioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer binds F10 to this item; btnLogin and ocorrencias reach the same login
            // method.
            login();
        }

        private void login()
        {
            if (Application.OpenForms.OfType<FrmUsuariosAcessar>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmUsuariosAcessar form = new FrmUsuariosAcessar();
                // ShowDialog blocks until the login window closes, so the next call sees whatever
                // Perfil flags and company id the dialog left and rebuilds the menus for that
                // user.
                form.ShowDialog();
                carregaMenu();

            }
        }
        //alterar senha de usuario
        private void alterarSenhaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmUsuariosSenhas>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmUsuariosSenhas form = new FrmUsuariosSenhas();
                form.ShowDialog();
                // Menus are rebuilt after the password dialog closes, in the same way as after a
                // login.
                carregaMenu();
            }
        }
        #endregion

        #region OPERACIONAL
        //carregar configuração menu de acordo com dados pré-carregados
        private void carregaMenu()
        {
            // First status line shows the user and the database host upper-cased with its port;
            // with user X on the local setting it reads "Usuário: X - LOCALHOST:5433".
            lblUsuário.Text = "Usuário: " + Perfil.usuario + " - " + BancoDados.servidor.ToUpper() + ":" + BancoDados.porta + "";

            lblServidor.Text = "Computador: " + Environment.MachineName.ToString() + " - " + System.Security.Principal.WindowsIdentity.GetCurrent().Name;

            
            // Id 0 means a staff login or no login yet: admin menus are shown and then enabled by
            // role. Any other id is a company login, and the company menu replaces the admin
            // menus.
            if (Global.idEmpresa == 0)
            {
                // Puts the login button back at its designer position, in case an earlier company
                // login in this session moved it left.
                btnLogin.Location = new System.Drawing.Point(483, 25);
                btnEscalas.Visible = true;
                empresasToolStripMenuItem1.Visible = false;
                #region VISIBILIDADE DOS MENUS
                itinerariosToolStripMenuItem.Visible = true;
                itinerariosToolStripMenuItem.Visible = true;
                cadastrosToolStripMenuItem.Visible = true;
                relatóriosToolStripMenuItem.Visible = true;
                controladoresToolStripMenuItem.Visible = true;
                cadastroDeUsuáriosToolStripMenuItem.Visible = true;
                googleMapsToolStripMenuItem.Visible = true;
                webServicesToolStripMenuItem.Visible = true;
                #endregion

                #region NIVEL PERFIL USUARIO
                //nivel de permissoes dos menus, todos iniciam como bloqueados e vão sendo habilitados
                itinerariosToolStripMenuItem.Enabled = false;
                cadastrosToolStripMenuItem.Enabled = false;
                relatóriosToolStripMenuItem.Enabled = false;
                controladoresToolStripMenuItem.Enabled = false;
                cadastroDeUsuáriosToolStripMenuItem.Enabled = false;
                conexãoBancoDeDadosToolStripMenuItem.Enabled = false;
                alterarSenhaToolStripMenuItem.Enabled = false;
                avisoParaOSiteToolStripMenuItem.Enabled = false;
                escalasPlanilhasDiaOperacionalToolStripMenuItem.Enabled = false;
                planilhaOperacionalToolStripMenuItem.Enabled = false;
                movimentoOperacionalToolStripMenuItem.Enabled = false;
                criarDiaOperacionalToolStripMenuItem.Enabled = false;
                itineráriosNomesToolStripMenuItem.Enabled = false;
                // Buttons are reset along with the menus, so switching from a manager to a lesser
                // user in one session removes access granted before.
                btnAcompanha.Enabled = false;
                btnEscalas.Enabled = false;
                btnProgramacao.Enabled = false;

                #region permissão para todos
                //usuario com acesso inicial
                Perfil.usuarioConexaoBD = true;
                // Because usuarioConexaoBD was set true just above, the database-connection and
                // change-password items end up enabled for every staff-branch user, whatever their
                // roles.
                if (Perfil.usuarioCadastroUsuarios == true)
                {
                    cadastroDeUsuáriosToolStripMenuItem.Enabled = true;
                    alterarSenhaToolStripMenuItem.Enabled = true;
                }
                if (Perfil.usuarioConexaoBD == true)
                {
                    conexãoBancoDeDadosToolStripMenuItem.Enabled = true;
                    alterarSenhaToolStripMenuItem.Enabled = true;
                }
                // Each role block below only turns items on, and the blocks run in sequence. A
                // user with several roles therefore gets the union of their items, except where a
                // later block explicitly sets an item false.
                if (Perfil.usuarioControladorCentral == true)
                {
                    controladoresToolStripMenuItem.Enabled = true;
                    alterarSenhaToolStripMenuItem.Enabled = true;
                    btnAcompanha.Enabled = true;
                }
                if (Perfil.usuarioControladorVila == true)
                {
                    controladoresToolStripMenuItem.Enabled = true;
                    alterarSenhaToolStripMenuItem.Enabled = true;
                    btnAcompanha.Enabled = true;
                }
                // The inspector role gets reports and the operational spreadsheet here, but the
                // manager test further down turns the spreadsheet back off unless a manager role
                // or the company role also applies.
                if (Perfil.usuarioFiscal == true)
                {
                    controladoresToolStripMenuItem.Enabled = true;
                    relatóriosToolStripMenuItem.Enabled = true;
                    alterarSenhaToolStripMenuItem.Enabled = true;
                    btnAcompanha.Enabled = true;
                    btnProgramacao.Enabled = true;
                    escalasPlanilhasDiaOperacionalToolStripMenuItem.Enabled = true;
                    planilhaOperacionalToolStripMenuItem.Enabled = true;
                }
                if (Perfil.usuarioFiscalGerente == true)
                {
                    itineráriosNomesToolStripMenuItem.Enabled = true;
                    itinerariosToolStripMenuItem.Enabled = true;
                    controladoresToolStripMenuItem.Enabled = true;
                    relatóriosToolStripMenuItem.Enabled = true;
                    cadastrosToolStripMenuItem.Enabled = true;
                    alterarSenhaToolStripMenuItem.Enabled = true;
                    criarDiaOperacionalToolStripMenuItem.Enabled = true;
                    avisoParaOSiteToolStripMenuItem.Enabled = true;
                    btnAcompanha.Enabled = true;
                    btnEscalas.Enabled = true;
                    btnProgramacao.Enabled = true;


                }
                if (Perfil.usuarioGerente == true)
                {
                    itineráriosNomesToolStripMenuItem.Enabled = true;
                    itinerariosToolStripMenuItem.Enabled = true;
                    cadastrosToolStripMenuItem.Enabled = true;
                    relatóriosToolStripMenuItem.Enabled = true;
                    controladoresToolStripMenuItem.Enabled = true;
                    cadastroDeUsuáriosToolStripMenuItem.Enabled = true;
                    conexãoBancoDeDadosToolStripMenuItem.Enabled = true;
                    alterarSenhaToolStripMenuItem.Enabled = true;
                    // The manager block switches the movement item off. The usuarioMovimento test
                    // at the end decides its final state, so a manager without that flag finds the
                    // item disabled.
                    movimentoOperacionalToolStripMenuItem.Enabled = false;
                    criarDiaOperacionalToolStripMenuItem.Enabled = true;
                    avisoParaOSiteToolStripMenuItem.Enabled = true;
                    btnAcompanha.Enabled = true;
                    btnEscalas.Enabled = true;
                    btnProgramacao.Enabled = true;
                }
                // Worked case: an inspector-only user has the spreadsheet enabled in the inspector
                // block and disabled here, and it stays off. An inspector who also has the company
                // role has it disabled here and re-enabled in the company-role block below.
                if (Perfil.usuarioGerente == true || Perfil.usuarioFiscalGerente == true)
                {
                    planilhaOperacionalToolStripMenuItem.Enabled = true;
                }
                else
                {
                    planilhaOperacionalToolStripMenuItem.Enabled = false;
                }
                if (Perfil.usuarioEmpresas == true)
                {
                    relatóriosToolStripMenuItem.Enabled = true;
                    alterarSenhaToolStripMenuItem.Enabled = true;
                    escalasPlanilhasDiaOperacionalToolStripMenuItem.Enabled = true;
                    planilhaOperacionalToolStripMenuItem.Enabled = true;
                    btnProgramacao.Enabled = true;
                }
                // The occurrences item follows only its own flag, independent of the other roles.
                if (Perfil.usuarioOcorrencias == true)
                {
                    ocorrênciasToolStripMenuItem1.Enabled = true;
                }
                else
                {
                    ocorrênciasToolStripMenuItem1.Enabled = false;
                }
                // Last word on the movement item, overriding what the manager block set above.
                if (Perfil.usuarioMovimento == true)
                {
                    movimentoOperacionalToolStripMenuItem.Enabled = true;
                }
                else
                {
                    movimentoOperacionalToolStripMenuItem.Enabled = false;
                }


                #endregion
                #endregion
            }
            else
            {
                // Company login: btnEscalas is hidden and the login button takes its slot, so the
                // visible buttons stay side by side.
                btnLogin.Location = new System.Drawing.Point(325, 25);
                btnEscalas.Visible = false;
                // Company users get the tracking and programming buttons without a role check, and
                // the methods behind both accept any Global.idEmpresa above 0.
                btnProgramacao.Enabled = true;
                btnAcompanha.Enabled = true;
                empresasToolStripMenuItem1.Visible = true;
                #region VISIBILIDADE DOS MENUS
                // Admin menus are hidden, not disabled. Their Enabled state stays as it was left,
                // and the staff branch resets it anyway on the next id-0 login.
                itinerariosToolStripMenuItem.Visible = false;
                itinerariosToolStripMenuItem.Visible = false;
                cadastrosToolStripMenuItem.Visible = false;
                relatóriosToolStripMenuItem.Visible = false;
                controladoresToolStripMenuItem.Visible = false;
                cadastroDeUsuáriosToolStripMenuItem.Visible = false;
                googleMapsToolStripMenuItem.Visible = false;
                webServicesToolStripMenuItem.Visible = false;
                // Changing the password is unavailable to company logins.
                alterarSenhaToolStripMenuItem.Enabled = false;
                #endregion
            }

        }
        //fechar sistema
        private void finalizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main window also closes every MDI child form open inside it.
            Close();
        }
        //login usuário botão
        private void btnLogin_Click(object sender, EventArgs e)
        {
            login();
        }
        //acompanhamento botão
        private void btnAcompanha_Click(object sender, EventArgs e)
        {
            carregarAcompanhamento();
        }
        //upload escalas botão
        private void btnProgramacao_Click(object sender, EventArgs e)
        {
            programacao();
        }
        //escalas de viagens motoristas
        private void btnEscalas_Click(object sender, EventArgs e)
        {
            escalaViagem();
        }
        //carrega hora do pc
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Runs every second while timer1 is active. It uses the current culture's long time
            // pattern, e.g. "Horário do computador: 14:05:09 hs" in a 24-hour culture.
            lblHora.Text = "Horário do computador: " + DateTime.Now.ToLongTimeString() + " hs";
        }
        //carregar acompanhamento botao icone
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Same path as btnAcompanha, through carregarAcompanhamento.
            carregarAcompanhamento();
        }
        #endregion

        #region ENTRAR NIVEL ADMINISTRADOR
        //itinerários
        private void carrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens FrmItnerarios from the Itinerários submenu; the type check is shared with
            // itneráriosToolStripMenuItem_Click, which opens the same form.
            if (Application.OpenForms.OfType<FrmItnerarios>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmItnerarios form = new FrmItnerarios();
                form.MdiParent = this;
                form.Show();
            }
        }
        //escalas, planilhas por dia operacional
        private void escalasPlanilhasDiaOperacionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FrmEscalasRelatorios2 is also opened from the Controladores submenu handler below,
            // and the type check keeps a single one open across both entries.
            if (Application.OpenForms.OfType<FrmEscalasRelatorios2>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmEscalasRelatorios2 form = new FrmEscalasRelatorios2();
                form.MdiParent = this;
                form.Show();
            }
        }
        //Substituição de veículos motivos
        private void motivosSusbstituiçãoCarrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmSubstituicaoMotivo>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmSubstituicaoMotivo form = new FrmSubstituicaoMotivo();
                form.MdiParent = this;
                form.Show();
            }
        }

        private void escalasPlanilhasDiaOperacionalToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmEscalasRelatorios2>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmEscalasRelatorios2 form = new FrmEscalasRelatorios2();
                form.MdiParent = this;
                form.Show();
            }
        }

        private void planilhaOperacionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmEscalasRelatorios3>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // FrmEscalasRelatorios3 is given 0 here, the only value this window passes it.
                FrmEscalasRelatorios3 form = new FrmEscalasRelatorios3(0);
                form.MdiParent = this;
                form.Show();
            }
        }

        private void ocorrênciasToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        //ocorrencias operacionais
        private void ocorrênciasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ocorrencias();
        }

        private void ocorrencias()
        {
            // Gate before asking for a login: one of five roles must already be set, yet after the
            // login only usuarioOcorrencias decides whether the window opens.
            if (Perfil.usuarioEmpresas == true || Perfil.usuarioFiscal == true || Perfil.usuarioFiscalGerente == true || Perfil.usuarioGerente == true || Perfil.usuarioOcorrencias == true)
            {
                if (Application.OpenForms.OfType<FrmOcorrencias>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Each opening needs a fresh login. The notice is shown, then the modal login
                    // runs, which also rebuilds the menus, and then the flags it left are checked.
                    MessageBox.Show("Necessário identificar usuário para acessar Ocorrências.", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    login();//chama login para liberar
                    // If the new login lacks the occurrences role, nothing opens and no further
                    // message is shown.
                    if (Perfil.usuarioOcorrencias == true)
                    {
                        FrmOcorrencias form = new FrmOcorrencias();
                        form.MdiParent = this;
                        form.Show();
                    }
                }
            }
        }
        //lançar emails para envio de ocorrencias operacionais
        private void emailsOcorrênciasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the manager roles pass; others get a refusal message, unlike escalaViagem,
            // which refuses silently.
            if (Perfil.usuarioFiscalGerente == true || Perfil.usuarioGerente == true)
            {
                if (Application.OpenForms.OfType<FrmOcorrenciasEmails>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmOcorrenciasEmails form = new FrmOcorrenciasEmails();
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Usuário sem direito de acesso.", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //alterar movimento de operação para revisão de dados antes de enviados para web
        private void movimentoOperacionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The movement flag or the manager role passes this check, though carregaMenu keeps
            // the menu item off for managers without usuarioMovimento.
            if (Perfil.usuarioMovimento == true || Perfil.usuarioGerente == true)
            {
                if (Application.OpenForms.OfType<FrmMovimento>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmMovimento form = new FrmMovimento();
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Usuário sem direito de acesso.", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //gerar dia operacional
        private void criarMovimentoOperacionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            criarMovimento();
        }

        /// <summary>
        /// Shared by the Controladores menu item and
        /// criarMovimentoOperacionalToolStripMenuItem_Click; only the two manager roles pass, and
        /// everyone else gets a refusal message.
        /// </summary>
        private void criarMovimento()
        {
            if (Perfil.usuarioFiscalGerente == true || Perfil.usuarioGerente == true)
            {
                if (Application.OpenForms.OfType<FrmMovimentoGerar>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmMovimentoGerar form = new FrmMovimentoGerar();
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Usuário sem direito de acesso.", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //enviar aviso a cliente sobre paradas de linhas e partidas não realizadas
        private void avisoParaOSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No role check in the handler; access depends on carregaMenu enabling this item,
            // which it does only for manager roles.
            if (Application.OpenForms.OfType<FrmAvisoSite>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmAvisoSite form = new FrmAvisoSite();
                form.MdiParent = this;
                form.Show();
            }
        }
        //pontos de parada  - bairros
        private void bairrosPontosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmPontosBairros>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmPontosBairros form = new FrmPontosBairros();
                form.MdiParent = this;
                form.Show();
            }
        }
        //pontos de parada - tipos
        private void tiposPontosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmPontosTipos>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmPontosTipos form = new FrmPontosTipos();
                form.MdiParent = this;
                form.Show();
            }
        }
        //pontos de parada - localização
        private void localizaçãoPontosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmPontos>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmPontos form = new FrmPontos();
                form.MdiParent = this;
                form.Show();
            }
        }
        //relatorios por data
        private void planilhasEscalasDeViagensCarrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same form type as planilhasEscalasDeViagensToolStripMenuItem_Click below, so either
            // one blocks the other while open.
            if (Application.OpenForms.OfType<FrmEscalasPlanilha>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmEscalasPlanilha form = new FrmEscalasPlanilha();
                form.MdiParent = this;
                form.Show();
            }
        }
        //calendario de uso de carros no dia, simulacao de numeros frota operante
        private void simularEscalasDeViagensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmSimuladosDias>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmSimuladosDias form = new FrmSimuladosDias();
                form.MdiParent = this;
                form.Show();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }
        //itinerarios nomes
        private void itineráriosNomesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No role check here; carregaMenu enables this item only for the two manager roles.
            if (Application.OpenForms.OfType<FrmItinerariosNomes>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmItinerariosNomes form = new FrmItinerariosNomes();
                form.MdiParent = this;
                form.Show();
            }
        }
        //relatorio de substituições
        private void relatóriosSubstituiçãoDeCarrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmSubstituicaoRelatorio>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmSubstituicaoRelatorio form = new FrmSubstituicaoRelatorio();
                form.MdiParent = this;
                form.Show();
            }
        }
        //Mapas Itinerários
        private void mapasItineráriosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmMapas>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmMapas form = new FrmMapas();
                form.MdiParent = this;
                form.Show();
            }
        }
        //planilhas escalas de viagens
        private void planilhasEscalasDeViagensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmEscalasPlanilha>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmEscalasPlanilha form = new FrmEscalasPlanilha();
                form.MdiParent = this;
                form.Show();
            }
        }
        //relatorios carros e operacao
        private void relatóriosCarrosMotoristasOperacionaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmEscalasRelatorios4>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmEscalasRelatorios4 form = new FrmEscalasRelatorios4();
                form.MdiParent = this;
                form.Show();
            }
        }
        //app cliente
        private void testeAPPJsonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //consulta carros do banco e json para app clientes
            if (Application.OpenForms.OfType<FrmApp>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmApp form = new FrmApp();
                form.MdiParent = this;
                form.Show();
            }
        }
        //mapas carros
        private void mapasCarrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //consulta mapa dos carros - visao geral
            FrmAcompanhamentoMapas form = new FrmAcompanhamentoMapas();
            // Unlike the other handlers there is no open check, so each click adds another
            // FrmAcompanhamentoMapas child window.
            form.MdiParent = this;
            form.Show();
        }
        //empresas
        private void empresasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmEmpresas>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmEmpresas form = new FrmEmpresas();
                form.MdiParent = this;
                form.Show();
            }
        }
        //escalas, carros e motoristas por empresa
        private void escalasDeViagensMotoristasECarrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmEscalasEmpresas>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Staff entry passing 0; escalasRelacionarMotoristasECarrosToolStripMenuItem_Click
                // opens the same type scoped by the company id, and the shared type check lets
                // only one be open.
                FrmEscalasEmpresas form = new FrmEscalasEmpresas(0);
                form.MdiParent = this;
                form.Show();
            }
        }
        //calculo frota operante
        private void calculoPlanilhaFrotaOperanteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmFrotaHoras>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmFrotaHoras form = new FrmFrotaHoras();
                form.MdiParent = this;
                form.Show();
            }
        }
        //mapa de carros na tela
        private void googleMapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmGoogleMaps>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmGoogleMaps form = new FrmGoogleMaps();
                form.MdiParent = this;
                form.Show();
            }
        }
        //relatorio de erros de viagens sem motorista atribuido
        private void escalasErrosSemMotoristasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmEscalasViagensErros>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Staff variant passing 0; eRROSToolStripMenuItem_Click opens the same type scoped
                // by the company id.
                FrmEscalasViagensErros form = new FrmEscalasViagensErros(0);
                form.MdiParent = this;
                form.Show();
            }
        }
        //calcula porcentagem de uso das plataformas
        private void relatóriosUsoDePlataformasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmEscalasRelatorios5>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmEscalasRelatorios5 form = new FrmEscalasRelatorios5();
                form.MdiParent = this;
                form.Show();
            }
        }
        //web service
        private void webServicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmWebService>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmWebService form = new FrmWebService();
                form.MdiParent = this;
                form.Show();
            }
        }
        //Relatório Planilha Fator de Utilização - Histórico confs. RTP 001 ANEXO 6
        private void planilhaFatorUtilizaçãoHistóricoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region carregar tela do formulario responsável
            if (Application.OpenForms.OfType<FrmFrotaHorasAcompanha>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmFrotaHorasAcompanha form = new FrmFrotaHorasAcompanha();
                form.MdiParent = this;
                form.Show();
            }
            #endregion
        }
        //planilha de custos
        private void planilhaDeCustosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region carregar tela do formulario responsável
            if (Application.OpenForms.OfType<FrmPlanilhasCusto>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmPlanilhasCusto form = new FrmPlanilhasCusto();
                form.MdiParent = this;
                form.Show();
            }
            #endregion
        }
        //atualizador manual
        private void procurarAtualizaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual check turns error reporting on, so the user sees a dialog when the update
            // feed cannot be read.
            verificarUpdate(true);
        }
        //relacionar carros e motoristas diretamente
        private void escalasRelacionarMotoristasECarrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Company-only entry: a staff login (id 0) gets a notice instead of the window.
            if (Global.idEmpresa == 0)
            {
                MessageBox.Show("Login do Usuário sem Empresa.", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (Application.OpenForms.OfType<FrmEscalasEmpresas>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmEscalasEmpresas form = new FrmEscalasEmpresas(Global.idEmpresa);
                    form.MdiParent = this;
                    form.Show();
                }
            }
        }
        //carregar processo de substituição de motoristas e carros programados
        private void diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            substituirCarrosMotoristas();
        }

        private void substituirCarrosMotoristas()
        {
            // Company-only: the substitution window needs an id above 0 and receives it as its
            // argument.
            if (Global.idEmpresa > 0)
            {

                if (Application.OpenForms.OfType<FrmAcompanhamentoSubstituicoes>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmAcompanhamentoSubstituicoes form = new FrmAcompanhamentoSubstituicoes(Global.idEmpresa);
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Necessário identificar Empresa/Usuário.", "Informação.",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void eRROSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region acompanhar erros mensagens empresas
            if (Global.idEmpresa > 0)
            {
                if (Application.OpenForms.OfType<FrmEscalasViagensErros>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmEscalasViagensErros form = new FrmEscalasViagensErros(Global.idEmpresa);
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Necessário identificar Empresa/Usuário.", "Informação.",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
        }
        //programação de viagens
        private void programaçãoDeViagensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            programacaoViagens();
        }

        private void programacaoViagens()
        {
            // Company counterpart of programacao. It requires an id above 0 and refuses others
            // with a message, whereas programacao also lets staff roles in with id 0.
            if(Global.idEmpresa > 0)
            {
                if (Application.OpenForms.OfType<FrmEscalasProgramacao>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmEscalasProgramacao form = new FrmEscalasProgramacao(Global.idEmpresa);
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Necessário identificar Empresa/Usuário.", "Informação.",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }
        //acompanhamento de viagens
        private void acompanhamentoSubstituiçãoDeViagensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tracking entry in the company menu; carregarAcompanhamento opens the window directly
            // for any id above 0.
            carregarAcompanhamento();
        }
        //cadastro de funcionarios - somente operacionais e fiscais
        private void cadastroDeFuncionáriosToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Company version of the employee register, scoped by id; the staff Cadastros entry
            // opens the same type with 0.
            if (Global.idEmpresa > 0)
            {
                if (Application.OpenForms.OfType<FrmFuncionarios>().Count() > 0)
                {
                    MessageBox.Show("Item já está aberto!", "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FrmFuncionarios form = new FrmFuncionarios(Global.idEmpresa);
                    form.MdiParent = this;
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Necessário identificar Empresa/Usuário.", "Informação.",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //cadastro de usuarios - somente operacionais e fiscais
        private void cadastroDeUsuáriosDoSistemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No company-id check here, unlike the neighbouring company-menu entries, so a staff
            // login can reach it too.
            if (Application.OpenForms.OfType<FrmUsuariosEmpresas>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmUsuariosEmpresas form = new FrmUsuariosEmpresas();
                form.MdiParent = this;
                form.Show();
            }
        }

        private void atualizarSistemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the manual update item: an update check with error reporting on.
            verificarUpdate(true);
        }
        //ler pdf
        private void lerPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmPDF>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmPDF form = new FrmPDF();
                form.MdiParent = this;
                form.Show();
            }
        }
        //instalar ReportViewer
        private void instalarReportViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            instalarReport();
        }

        private void instalarReport()
        {
            // BaseDirectory is the application folder, and the install batch is looked for in its
            // Utilitarios subfolder.
            string Caminho = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
            Caminho = Caminho + "\\Utilitarios\\installreport.bat";
            // A missing file is reported with its full path and nothing is launched.
            bool local = System.IO.File.Exists(Caminho);
            if (local == false)
            {
                MessageBox.Show("ERRO!" + Environment.NewLine +
                        "Arquivo: < " + Caminho + " > não localizado, verifique.", "Informação",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // A Yes is needed before launching. The note about administrator rights is
                // informational only, since the batch is started without requesting elevation.
                if (MessageBox.Show("Confirma Instalação do ReportViewer?" + Environment.NewLine +
                    Environment.NewLine + "Para correta instação, é necessária DIREITOS DE ADMINISTRADOR NO COMPUTADOR.", "Confirmação.", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    #region chamar unica vez e enviar parametros
                    try
                    {
                        // Process.Start returns once the batch is launched, so the catch reports
                        // only failures to start it, not errors inside the batch.
                        System.Diagnostics.Process.Start(Caminho);
                    }
                    catch
                    {
                        MessageBox.Show("ERRO! Houve algum erro na instalação, verifique.", "Informação",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion
                }
            }
        }

        private void acompanhamentoPublicoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        //acompanhamento para clientes
        private void acompanhamentoPúblicoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmAcompanhamentoPublico>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmAcompanhamentoPublico form = new FrmAcompanhamentoPublico();
                // Shown modally and outside the MDI area, blocking the main window until it
                // closes.
                form.ShowDialog();
            }
        }
        //alimentar base de dados para pesquisa no excel
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<FrmExcel>().Count() > 0)
            {
                MessageBox.Show("Item já está aberto!", "Informação",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FrmExcel form = new FrmExcel();
                form.MdiParent = this;
                form.Show();
            }
        }


        #endregion
    }
}
