namespace Trafego.Interface
{
    partial class MenuPrincipal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuPrincipal));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.empresasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.escalasRelacionarMotoristasECarrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eRROSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.programaçãoDeViagensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.cadastroDeFuncionáriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeUsuáriosDoSistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.itinerariosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiposDeLinhasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gruposDeItineráriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itineráriosNomesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.carrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.motivosSusbstituiçãoCarrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.avisoParaOSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.motoristasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.escalasDeViagensMotoristasECarrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.escalasErrosSemMotoristasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.planilhasEscalasDeViagensCarrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simularEscalasDeViagensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculoPlanilhaFrotaOperanteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planilhaDeCustosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.empresasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.carrosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.funçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailsOcorrênciasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pontosDeParadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.localizaçãoPontosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiposPontosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bairrosPontosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programacaoDeViagensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ocorrênciasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planilhaOperacionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosUsoDePlataformasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.movimentoOperacionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controladoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.criarDiaOperacionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.acompanhamentoDiárioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mapasItineráriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapasCarrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ferramentasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginUsuárioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alterarSenhaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cadastroDeUsuáriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conexãoBancoDeDadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.acompanhamentoPúblicoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testeAPPJsonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.googleMapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webServicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.procurarAtualizaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.lerPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.finalizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLocal = new System.Windows.Forms.Label();
            this.lblHora = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.lblUsuário = new System.Windows.Forms.Label();
            this.btnAcompanha = new System.Windows.Forms.Button();
            this.btnProgramacao = new System.Windows.Forms.Button();
            this.btnEscalas = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.BackColor = System.Drawing.Color.DarkGray;
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.empresasToolStripMenuItem1,
            this.itinerariosToolStripMenuItem,
            this.cadastrosToolStripMenuItem,
            this.relatóriosToolStripMenuItem,
            this.controladoresToolStripMenuItem,
            this.ferramentasToolStripMenuItem,
            this.finalizarToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.controladoresToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(6, 2, 0, 30);
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(976, 55);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // empresasToolStripMenuItem1
            // 
            this.empresasToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.escalasRelacionarMotoristasECarrosToolStripMenuItem,
            this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem,
            this.eRROSToolStripMenuItem,
            this.toolStripSeparator9,
            this.programaçãoDeViagensToolStripMenuItem,
            this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem,
            this.toolStripSeparator10,
            this.cadastroDeFuncionáriosToolStripMenuItem,
            this.cadastroDeUsuáriosDoSistemaToolStripMenuItem,
            this.toolStripSeparator11});
            this.empresasToolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.empresasToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.empresasToolStripMenuItem1.Image = global::Trafego.Properties.Resources._57;
            this.empresasToolStripMenuItem1.Name = "empresasToolStripMenuItem1";
            this.empresasToolStripMenuItem1.Size = new System.Drawing.Size(87, 23);
            this.empresasToolStripMenuItem1.Text = "Empresas";
            // 
            // escalasRelacionarMotoristasECarrosToolStripMenuItem
            // 
            this.escalasRelacionarMotoristasECarrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.escalasRelacionarMotoristasECarrosToolStripMenuItem.Image = global::Trafego.Properties.Resources._58;
            this.escalasRelacionarMotoristasECarrosToolStripMenuItem.Name = "escalasRelacionarMotoristasECarrosToolStripMenuItem";
            this.escalasRelacionarMotoristasECarrosToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.escalasRelacionarMotoristasECarrosToolStripMenuItem.Text = "Escalas - Relacionar Motoristas/Carros.";
            this.escalasRelacionarMotoristasECarrosToolStripMenuItem.Click += new System.EventHandler(this.escalasRelacionarMotoristasECarrosToolStripMenuItem_Click);
            // 
            // diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem
            // 
            this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem.Image = global::Trafego.Properties.Resources._11;
            this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem.Name = "diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem";
            this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem.Text = "Dias Gerados Operadora - Substituir Motoristas/Carros.";
            this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem.Click += new System.EventHandler(this.diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem_Click);
            // 
            // eRROSToolStripMenuItem
            // 
            this.eRROSToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.eRROSToolStripMenuItem.Image = global::Trafego.Properties.Resources.MESSAGE_1;
            this.eRROSToolStripMenuItem.Name = "eRROSToolStripMenuItem";
            this.eRROSToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.eRROSToolStripMenuItem.Text = "ERROS - Escalas sem Motoristas.";
            this.eRROSToolStripMenuItem.Click += new System.EventHandler(this.eRROSToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(351, 6);
            // 
            // programaçãoDeViagensToolStripMenuItem
            // 
            this.programaçãoDeViagensToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.programaçãoDeViagensToolStripMenuItem.Image = global::Trafego.Properties.Resources.transpote_online6_64x63px;
            this.programaçãoDeViagensToolStripMenuItem.Name = "programaçãoDeViagensToolStripMenuItem";
            this.programaçãoDeViagensToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.programaçãoDeViagensToolStripMenuItem.Text = "Programação de Viagens.";
            this.programaçãoDeViagensToolStripMenuItem.Click += new System.EventHandler(this.programaçãoDeViagensToolStripMenuItem_Click);
            // 
            // acompanhamentoSubstituiçãoDeViagensToolStripMenuItem
            // 
            this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem.Image = global::Trafego.Properties.Resources.visor46;
            this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem.Name = "acompanhamentoSubstituiçãoDeViagensToolStripMenuItem";
            this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem.Text = "Acompanhamento/Substituição de Viagens.";
            this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem.Click += new System.EventHandler(this.acompanhamentoSubstituiçãoDeViagensToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(351, 6);
            // 
            // cadastroDeFuncionáriosToolStripMenuItem
            // 
            this.cadastroDeFuncionáriosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.cadastroDeFuncionáriosToolStripMenuItem.Image = global::Trafego.Properties.Resources._58;
            this.cadastroDeFuncionáriosToolStripMenuItem.Name = "cadastroDeFuncionáriosToolStripMenuItem";
            this.cadastroDeFuncionáriosToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.cadastroDeFuncionáriosToolStripMenuItem.Text = "Cadastro de Motoristas/Cobradores.";
            this.cadastroDeFuncionáriosToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeFuncionáriosToolStripMenuItem_Click);
            // 
            // cadastroDeUsuáriosDoSistemaToolStripMenuItem
            // 
            this.cadastroDeUsuáriosDoSistemaToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.cadastroDeUsuáriosDoSistemaToolStripMenuItem.Image = global::Trafego.Properties.Resources._78;
            this.cadastroDeUsuáriosDoSistemaToolStripMenuItem.Name = "cadastroDeUsuáriosDoSistemaToolStripMenuItem";
            this.cadastroDeUsuáriosDoSistemaToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.cadastroDeUsuáriosDoSistemaToolStripMenuItem.Text = "Cadastro de Usuários do Sistema.";
            this.cadastroDeUsuáriosDoSistemaToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeUsuáriosDoSistemaToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(351, 6);
            // 
            // itinerariosToolStripMenuItem
            // 
            this.itinerariosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tiposDeLinhasToolStripMenuItem,
            this.gruposDeItineráriosToolStripMenuItem,
            this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem,
            this.itineráriosNomesToolStripMenuItem,
            this.carrosToolStripMenuItem,
            this.toolStripSeparator6,
            this.motivosSusbstituiçãoCarrosToolStripMenuItem,
            this.avisoParaOSiteToolStripMenuItem,
            this.toolStripSeparator1,
            this.motoristasToolStripMenuItem,
            this.escalasDeViagensMotoristasECarrosToolStripMenuItem,
            this.escalasErrosSemMotoristasToolStripMenuItem,
            this.toolStripSeparator7,
            this.planilhasEscalasDeViagensCarrosToolStripMenuItem,
            this.simularEscalasDeViagensToolStripMenuItem,
            this.calculoPlanilhaFrotaOperanteToolStripMenuItem,
            this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem,
            this.planilhaDeCustosToolStripMenuItem});
            this.itinerariosToolStripMenuItem.Enabled = false;
            this.itinerariosToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.itinerariosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.itinerariosToolStripMenuItem.Image = global::Trafego.Properties.Resources._57;
            this.itinerariosToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.itinerariosToolStripMenuItem.Name = "itinerariosToolStripMenuItem";
            this.itinerariosToolStripMenuItem.Size = new System.Drawing.Size(92, 23);
            this.itinerariosToolStripMenuItem.Text = "Itinerários";
            // 
            // tiposDeLinhasToolStripMenuItem
            // 
            this.tiposDeLinhasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.tiposDeLinhasToolStripMenuItem.Image = global::Trafego.Properties.Resources.e03;
            this.tiposDeLinhasToolStripMenuItem.Name = "tiposDeLinhasToolStripMenuItem";
            this.tiposDeLinhasToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.tiposDeLinhasToolStripMenuItem.Text = "Itinerários - Tipos.";
            this.tiposDeLinhasToolStripMenuItem.Click += new System.EventHandler(this.tiposDeLinhasToolStripMenuItem_Click);
            // 
            // gruposDeItineráriosToolStripMenuItem
            // 
            this.gruposDeItineráriosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.gruposDeItineráriosToolStripMenuItem.Image = global::Trafego.Properties.Resources._24;
            this.gruposDeItineráriosToolStripMenuItem.Name = "gruposDeItineráriosToolStripMenuItem";
            this.gruposDeItineráriosToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.gruposDeItineráriosToolStripMenuItem.Text = "Itinerários - Grupos.";
            this.gruposDeItineráriosToolStripMenuItem.Click += new System.EventHandler(this.gruposDeItineráriosToolStripMenuItem_Click);
            // 
            // locaisDeSaídaChegadaDosItineráriosToolStripMenuItem
            // 
            this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem.Image = global::Trafego.Properties.Resources.favicon;
            this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem.Name = "locaisDeSaídaChegadaDosItineráriosToolStripMenuItem";
            this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem.Text = "Itinerários - Locais de Saída/Chegada.";
            this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem.Click += new System.EventHandler(this.locaisDeSaídaChegadaDosItineráriosToolStripMenuItem_Click);
            // 
            // itineráriosNomesToolStripMenuItem
            // 
            this.itineráriosNomesToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.itineráriosNomesToolStripMenuItem.Image = global::Trafego.Properties.Resources._56;
            this.itineráriosNomesToolStripMenuItem.Name = "itineráriosNomesToolStripMenuItem";
            this.itineráriosNomesToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.itineráriosNomesToolStripMenuItem.Text = "Itinerários - Nomes.";
            this.itineráriosNomesToolStripMenuItem.Click += new System.EventHandler(this.itineráriosNomesToolStripMenuItem_Click);
            // 
            // carrosToolStripMenuItem
            // 
            this.carrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.carrosToolStripMenuItem.Image = global::Trafego.Properties.Resources._56;
            this.carrosToolStripMenuItem.Name = "carrosToolStripMenuItem";
            this.carrosToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.carrosToolStripMenuItem.Text = "Itinerários.";
            this.carrosToolStripMenuItem.Click += new System.EventHandler(this.carrosToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(286, 6);
            // 
            // motivosSusbstituiçãoCarrosToolStripMenuItem
            // 
            this.motivosSusbstituiçãoCarrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.motivosSusbstituiçãoCarrosToolStripMenuItem.Image = global::Trafego.Properties.Resources.onibus;
            this.motivosSusbstituiçãoCarrosToolStripMenuItem.Name = "motivosSusbstituiçãoCarrosToolStripMenuItem";
            this.motivosSusbstituiçãoCarrosToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.motivosSusbstituiçãoCarrosToolStripMenuItem.Text = "Motivos Susbstituição Carros.";
            this.motivosSusbstituiçãoCarrosToolStripMenuItem.Click += new System.EventHandler(this.motivosSusbstituiçãoCarrosToolStripMenuItem_Click);
            // 
            // avisoParaOSiteToolStripMenuItem
            // 
            this.avisoParaOSiteToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.avisoParaOSiteToolStripMenuItem.Image = global::Trafego.Properties.Resources._94;
            this.avisoParaOSiteToolStripMenuItem.Name = "avisoParaOSiteToolStripMenuItem";
            this.avisoParaOSiteToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.avisoParaOSiteToolStripMenuItem.Text = "Avisos para Site/Fiscalização.";
            this.avisoParaOSiteToolStripMenuItem.Click += new System.EventHandler(this.avisoParaOSiteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(286, 6);
            // 
            // motoristasToolStripMenuItem
            // 
            this.motoristasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.motoristasToolStripMenuItem.Image = global::Trafego.Properties.Resources.mnrelatorios;
            this.motoristasToolStripMenuItem.Name = "motoristasToolStripMenuItem";
            this.motoristasToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.motoristasToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.motoristasToolStripMenuItem.Text = "Escalas de Viagens/Itinerários.";
            this.motoristasToolStripMenuItem.Click += new System.EventHandler(this.motoristasToolStripMenuItem_Click);
            // 
            // escalasDeViagensMotoristasECarrosToolStripMenuItem
            // 
            this.escalasDeViagensMotoristasECarrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.escalasDeViagensMotoristasECarrosToolStripMenuItem.Image = global::Trafego.Properties.Resources._30;
            this.escalasDeViagensMotoristasECarrosToolStripMenuItem.Name = "escalasDeViagensMotoristasECarrosToolStripMenuItem";
            this.escalasDeViagensMotoristasECarrosToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.escalasDeViagensMotoristasECarrosToolStripMenuItem.Text = "Escalas de Viagens/Motoristas e Carros.";
            this.escalasDeViagensMotoristasECarrosToolStripMenuItem.Click += new System.EventHandler(this.escalasDeViagensMotoristasECarrosToolStripMenuItem_Click);
            // 
            // escalasErrosSemMotoristasToolStripMenuItem
            // 
            this.escalasErrosSemMotoristasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.escalasErrosSemMotoristasToolStripMenuItem.Image = global::Trafego.Properties.Resources.MESSAGE_1;
            this.escalasErrosSemMotoristasToolStripMenuItem.Name = "escalasErrosSemMotoristasToolStripMenuItem";
            this.escalasErrosSemMotoristasToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.escalasErrosSemMotoristasToolStripMenuItem.Text = "Escalas - Erros sem motoristas.";
            this.escalasErrosSemMotoristasToolStripMenuItem.Click += new System.EventHandler(this.escalasErrosSemMotoristasToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(286, 6);
            // 
            // planilhasEscalasDeViagensCarrosToolStripMenuItem
            // 
            this.planilhasEscalasDeViagensCarrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.planilhasEscalasDeViagensCarrosToolStripMenuItem.Image = global::Trafego.Properties.Resources.DATAGRID;
            this.planilhasEscalasDeViagensCarrosToolStripMenuItem.Name = "planilhasEscalasDeViagensCarrosToolStripMenuItem";
            this.planilhasEscalasDeViagensCarrosToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.planilhasEscalasDeViagensCarrosToolStripMenuItem.Text = "Planilhas Escalas de Viagens.";
            this.planilhasEscalasDeViagensCarrosToolStripMenuItem.Click += new System.EventHandler(this.planilhasEscalasDeViagensCarrosToolStripMenuItem_Click);
            // 
            // simularEscalasDeViagensToolStripMenuItem
            // 
            this.simularEscalasDeViagensToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.simularEscalasDeViagensToolStripMenuItem.Image = global::Trafego.Properties.Resources.DATAGRID;
            this.simularEscalasDeViagensToolStripMenuItem.Name = "simularEscalasDeViagensToolStripMenuItem";
            this.simularEscalasDeViagensToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.simularEscalasDeViagensToolStripMenuItem.Text = "Simular Escalas de Viagens.";
            this.simularEscalasDeViagensToolStripMenuItem.Click += new System.EventHandler(this.simularEscalasDeViagensToolStripMenuItem_Click);
            // 
            // calculoPlanilhaFrotaOperanteToolStripMenuItem
            // 
            this.calculoPlanilhaFrotaOperanteToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.calculoPlanilhaFrotaOperanteToolStripMenuItem.Image = global::Trafego.Properties.Resources._82;
            this.calculoPlanilhaFrotaOperanteToolStripMenuItem.Name = "calculoPlanilhaFrotaOperanteToolStripMenuItem";
            this.calculoPlanilhaFrotaOperanteToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.calculoPlanilhaFrotaOperanteToolStripMenuItem.Text = "Planilha Fator Utilização - Vigente.";
            this.calculoPlanilhaFrotaOperanteToolStripMenuItem.Click += new System.EventHandler(this.calculoPlanilhaFrotaOperanteToolStripMenuItem_Click);
            // 
            // planilhaFatorUtilizaçãoHistóricoToolStripMenuItem
            // 
            this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem.Image = global::Trafego.Properties.Resources.CLOCK02;
            this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem.Name = "planilhaFatorUtilizaçãoHistóricoToolStripMenuItem";
            this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem.Text = "Planilha Fator Utilização - Histórico.";
            this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem.Click += new System.EventHandler(this.planilhaFatorUtilizaçãoHistóricoToolStripMenuItem_Click);
            // 
            // planilhaDeCustosToolStripMenuItem
            // 
            this.planilhaDeCustosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.planilhaDeCustosToolStripMenuItem.Image = global::Trafego.Properties.Resources._941;
            this.planilhaDeCustosToolStripMenuItem.Name = "planilhaDeCustosToolStripMenuItem";
            this.planilhaDeCustosToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.planilhaDeCustosToolStripMenuItem.Text = "Planilha de Custos";
            this.planilhaDeCustosToolStripMenuItem.Click += new System.EventHandler(this.planilhaDeCustosToolStripMenuItem_Click);
            // 
            // cadastrosToolStripMenuItem
            // 
            this.cadastrosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.empresasToolStripMenuItem,
            this.carrosToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.funçõesToolStripMenuItem,
            this.emailsOcorrênciasToolStripMenuItem,
            this.pontosDeParadaToolStripMenuItem});
            this.cadastrosToolStripMenuItem.Enabled = false;
            this.cadastrosToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.cadastrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.cadastrosToolStripMenuItem.Image = global::Trafego.Properties.Resources._57;
            this.cadastrosToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cadastrosToolStripMenuItem.Name = "cadastrosToolStripMenuItem";
            this.cadastrosToolStripMenuItem.Size = new System.Drawing.Size(88, 23);
            this.cadastrosToolStripMenuItem.Text = "Cadastros";
            // 
            // empresasToolStripMenuItem
            // 
            this.empresasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.empresasToolStripMenuItem.Image = global::Trafego.Properties.Resources.consultar;
            this.empresasToolStripMenuItem.Name = "empresasToolStripMenuItem";
            this.empresasToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.empresasToolStripMenuItem.Text = "Empresas";
            this.empresasToolStripMenuItem.Click += new System.EventHandler(this.empresasToolStripMenuItem_Click);
            // 
            // carrosToolStripMenuItem1
            // 
            this.carrosToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.carrosToolStripMenuItem1.Image = global::Trafego.Properties.Resources.onibus63x62px;
            this.carrosToolStripMenuItem1.Name = "carrosToolStripMenuItem1";
            this.carrosToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            this.carrosToolStripMenuItem1.Text = " Carros";
            this.carrosToolStripMenuItem1.Click += new System.EventHandler(this.carrosToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.toolStripMenuItem1.Image = global::Trafego.Properties.Resources._771;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            this.toolStripMenuItem1.Text = "Funcionários";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // funçõesToolStripMenuItem
            // 
            this.funçõesToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.funçõesToolStripMenuItem.Image = global::Trafego.Properties.Resources._55;
            this.funçõesToolStripMenuItem.Name = "funçõesToolStripMenuItem";
            this.funçõesToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.funçõesToolStripMenuItem.Text = "Funções";
            this.funçõesToolStripMenuItem.Click += new System.EventHandler(this.funçõesToolStripMenuItem_Click);
            // 
            // emailsOcorrênciasToolStripMenuItem
            // 
            this.emailsOcorrênciasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.emailsOcorrênciasToolStripMenuItem.Image = global::Trafego.Properties.Resources.mnrelatorios;
            this.emailsOcorrênciasToolStripMenuItem.Name = "emailsOcorrênciasToolStripMenuItem";
            this.emailsOcorrênciasToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.emailsOcorrênciasToolStripMenuItem.Text = "Emails Ocorrências";
            this.emailsOcorrênciasToolStripMenuItem.Click += new System.EventHandler(this.emailsOcorrênciasToolStripMenuItem_Click);
            // 
            // pontosDeParadaToolStripMenuItem
            // 
            this.pontosDeParadaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localizaçãoPontosToolStripMenuItem,
            this.tiposPontosToolStripMenuItem,
            this.bairrosPontosToolStripMenuItem});
            this.pontosDeParadaToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.pontosDeParadaToolStripMenuItem.Image = global::Trafego.Properties.Resources.icone_busao;
            this.pontosDeParadaToolStripMenuItem.Name = "pontosDeParadaToolStripMenuItem";
            this.pontosDeParadaToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.pontosDeParadaToolStripMenuItem.Text = "Pontos de Parada";
            // 
            // localizaçãoPontosToolStripMenuItem
            // 
            this.localizaçãoPontosToolStripMenuItem.Image = global::Trafego.Properties.Resources.ponto1;
            this.localizaçãoPontosToolStripMenuItem.Name = "localizaçãoPontosToolStripMenuItem";
            this.localizaçãoPontosToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.localizaçãoPontosToolStripMenuItem.Text = "Cadastro/Localização Pontos";
            this.localizaçãoPontosToolStripMenuItem.Click += new System.EventHandler(this.localizaçãoPontosToolStripMenuItem_Click);
            // 
            // tiposPontosToolStripMenuItem
            // 
            this.tiposPontosToolStripMenuItem.Image = global::Trafego.Properties.Resources.ponto1;
            this.tiposPontosToolStripMenuItem.Name = "tiposPontosToolStripMenuItem";
            this.tiposPontosToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.tiposPontosToolStripMenuItem.Text = "Caracteristicas Pontos";
            this.tiposPontosToolStripMenuItem.Click += new System.EventHandler(this.tiposPontosToolStripMenuItem_Click);
            // 
            // bairrosPontosToolStripMenuItem
            // 
            this.bairrosPontosToolStripMenuItem.Image = global::Trafego.Properties.Resources.ponto1;
            this.bairrosPontosToolStripMenuItem.Name = "bairrosPontosToolStripMenuItem";
            this.bairrosPontosToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.bairrosPontosToolStripMenuItem.Text = "Bairros Pontos";
            this.bairrosPontosToolStripMenuItem.Click += new System.EventHandler(this.bairrosPontosToolStripMenuItem_Click);
            // 
            // relatóriosToolStripMenuItem
            // 
            this.relatóriosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programacaoDeViagensToolStripMenuItem,
            this.ocorrênciasToolStripMenuItem1,
            this.toolStripSeparator4,
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem,
            this.planilhaOperacionalToolStripMenuItem,
            this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem,
            this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem,
            this.relatóriosUsoDePlataformasToolStripMenuItem,
            this.toolStripSeparator5,
            this.movimentoOperacionalToolStripMenuItem});
            this.relatóriosToolStripMenuItem.Enabled = false;
            this.relatóriosToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.relatóriosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.relatóriosToolStripMenuItem.Image = global::Trafego.Properties.Resources._57;
            this.relatóriosToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.relatóriosToolStripMenuItem.Name = "relatóriosToolStripMenuItem";
            this.relatóriosToolStripMenuItem.Size = new System.Drawing.Size(91, 23);
            this.relatóriosToolStripMenuItem.Text = "Relatórios";
            // 
            // programacaoDeViagensToolStripMenuItem
            // 
            this.programacaoDeViagensToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.programacaoDeViagensToolStripMenuItem.Image = global::Trafego.Properties.Resources._94;
            this.programacaoDeViagensToolStripMenuItem.Name = "programacaoDeViagensToolStripMenuItem";
            this.programacaoDeViagensToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.programacaoDeViagensToolStripMenuItem.Text = "Programação de viagens.";
            this.programacaoDeViagensToolStripMenuItem.Click += new System.EventHandler(this.escalasDeViagensToolStripMenuItem_Click);
            // 
            // ocorrênciasToolStripMenuItem1
            // 
            this.ocorrênciasToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.ocorrênciasToolStripMenuItem1.Image = global::Trafego.Properties.Resources._56;
            this.ocorrênciasToolStripMenuItem1.Name = "ocorrênciasToolStripMenuItem1";
            this.ocorrênciasToolStripMenuItem1.Size = new System.Drawing.Size(367, 22);
            this.ocorrênciasToolStripMenuItem1.Text = "Ocorrências.";
            this.ocorrênciasToolStripMenuItem1.Click += new System.EventHandler(this.ocorrênciasToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(364, 6);
            // 
            // escalasPlanilhasDiaOperacionalToolStripMenuItem
            // 
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem.Image = global::Trafego.Properties.Resources.impressora9;
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem.Name = "escalasPlanilhasDiaOperacionalToolStripMenuItem";
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem.Text = "Relatórios - Escalas, Planilhas, Kms Programados.";
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem.Click += new System.EventHandler(this.escalasPlanilhasDiaOperacionalToolStripMenuItem_Click);
            // 
            // planilhaOperacionalToolStripMenuItem
            // 
            this.planilhaOperacionalToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.planilhaOperacionalToolStripMenuItem.Image = global::Trafego.Properties.Resources.impressora9;
            this.planilhaOperacionalToolStripMenuItem.Name = "planilhaOperacionalToolStripMenuItem";
            this.planilhaOperacionalToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.planilhaOperacionalToolStripMenuItem.Text = "Relatórios - Movimento Diários, Planilha Operacional,";
            this.planilhaOperacionalToolStripMenuItem.Click += new System.EventHandler(this.planilhaOperacionalToolStripMenuItem_Click);
            // 
            // relatóriosSubstituiçãoDeCarrosToolStripMenuItem
            // 
            this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem.Image = global::Trafego.Properties.Resources.impressora9;
            this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem.Name = "relatóriosSubstituiçãoDeCarrosToolStripMenuItem";
            this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem.Text = "Relatórios - Substituição de Carros.";
            this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem.Click += new System.EventHandler(this.relatóriosSubstituiçãoDeCarrosToolStripMenuItem_Click);
            // 
            // relatóriosCarrosMotoristasOperacionaisToolStripMenuItem
            // 
            this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem.Image = global::Trafego.Properties.Resources.onibus;
            this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem.Name = "relatóriosCarrosMotoristasOperacionaisToolStripMenuItem";
            this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem.Text = "Relatórios - Carros / Motoristas Operacionais.";
            this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem.Click += new System.EventHandler(this.relatóriosCarrosMotoristasOperacionaisToolStripMenuItem_Click);
            // 
            // relatóriosUsoDePlataformasToolStripMenuItem
            // 
            this.relatóriosUsoDePlataformasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.relatóriosUsoDePlataformasToolStripMenuItem.Image = global::Trafego.Properties.Resources.onibus;
            this.relatóriosUsoDePlataformasToolStripMenuItem.Name = "relatóriosUsoDePlataformasToolStripMenuItem";
            this.relatóriosUsoDePlataformasToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.relatóriosUsoDePlataformasToolStripMenuItem.Text = "Relatórios - Uso de Plataformas.";
            this.relatóriosUsoDePlataformasToolStripMenuItem.Click += new System.EventHandler(this.relatóriosUsoDePlataformasToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(364, 6);
            // 
            // movimentoOperacionalToolStripMenuItem
            // 
            this.movimentoOperacionalToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.movimentoOperacionalToolStripMenuItem.Image = global::Trafego.Properties.Resources._94;
            this.movimentoOperacionalToolStripMenuItem.Name = "movimentoOperacionalToolStripMenuItem";
            this.movimentoOperacionalToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.movimentoOperacionalToolStripMenuItem.Text = "Movimento Operacional - Manutenção de Dados.";
            this.movimentoOperacionalToolStripMenuItem.Click += new System.EventHandler(this.movimentoOperacionalToolStripMenuItem_Click);
            // 
            // controladoresToolStripMenuItem
            // 
            this.controladoresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.criarDiaOperacionalToolStripMenuItem,
            this.toolStripSeparator3,
            this.acompanhamentoDiárioToolStripMenuItem,
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem1,
            this.mapasItineráriosToolStripMenuItem,
            this.mapasCarrosToolStripMenuItem});
            this.controladoresToolStripMenuItem.Enabled = false;
            this.controladoresToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.controladoresToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.controladoresToolStripMenuItem.Image = global::Trafego.Properties.Resources._57;
            this.controladoresToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.controladoresToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.controladoresToolStripMenuItem.Name = "controladoresToolStripMenuItem";
            this.controladoresToolStripMenuItem.Size = new System.Drawing.Size(113, 23);
            this.controladoresToolStripMenuItem.Text = "Controladores";
            // 
            // criarDiaOperacionalToolStripMenuItem
            // 
            this.criarDiaOperacionalToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.criarDiaOperacionalToolStripMenuItem.Image = global::Trafego.Properties.Resources.mncaixa;
            this.criarDiaOperacionalToolStripMenuItem.Name = "criarDiaOperacionalToolStripMenuItem";
            this.criarDiaOperacionalToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.criarDiaOperacionalToolStripMenuItem.Text = "Criar / Excluir Dia Operacional";
            this.criarDiaOperacionalToolStripMenuItem.Click += new System.EventHandler(this.criarDiaOperacionalToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(257, 6);
            // 
            // acompanhamentoDiárioToolStripMenuItem
            // 
            this.acompanhamentoDiárioToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.acompanhamentoDiárioToolStripMenuItem.Image = global::Trafego.Properties.Resources.estatistica;
            this.acompanhamentoDiárioToolStripMenuItem.Name = "acompanhamentoDiárioToolStripMenuItem";
            this.acompanhamentoDiárioToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.acompanhamentoDiárioToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.acompanhamentoDiárioToolStripMenuItem.Text = "Acompanhamento diário";
            this.acompanhamentoDiárioToolStripMenuItem.Click += new System.EventHandler(this.acompanhamentoDiárioToolStripMenuItem_Click);
            // 
            // escalasPlanilhasDiaOperacionalToolStripMenuItem1
            // 
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem1.Image = global::Trafego.Properties.Resources._24;
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem1.Name = "escalasPlanilhasDiaOperacionalToolStripMenuItem1";
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem1.Text = "Escalas, Planilhas, Dia Operacional.";
            this.escalasPlanilhasDiaOperacionalToolStripMenuItem1.Click += new System.EventHandler(this.escalasPlanilhasDiaOperacionalToolStripMenuItem1_Click);
            // 
            // mapasItineráriosToolStripMenuItem
            // 
            this.mapasItineráriosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.mapasItineráriosToolStripMenuItem.Image = global::Trafego.Properties.Resources._12;
            this.mapasItineráriosToolStripMenuItem.Name = "mapasItineráriosToolStripMenuItem";
            this.mapasItineráriosToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.mapasItineráriosToolStripMenuItem.Text = "Mapas Itinerários.";
            this.mapasItineráriosToolStripMenuItem.Click += new System.EventHandler(this.mapasItineráriosToolStripMenuItem_Click);
            // 
            // mapasCarrosToolStripMenuItem
            // 
            this.mapasCarrosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.mapasCarrosToolStripMenuItem.Image = global::Trafego.Properties.Resources._12;
            this.mapasCarrosToolStripMenuItem.Name = "mapasCarrosToolStripMenuItem";
            this.mapasCarrosToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.mapasCarrosToolStripMenuItem.Text = "Mapas Carros.";
            this.mapasCarrosToolStripMenuItem.Click += new System.EventHandler(this.mapasCarrosToolStripMenuItem_Click);
            // 
            // ferramentasToolStripMenuItem
            // 
            this.ferramentasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginUsuárioToolStripMenuItem,
            this.alterarSenhaToolStripMenuItem,
            this.toolStripSeparator2,
            this.cadastroDeUsuáriosToolStripMenuItem,
            this.conexãoBancoDeDadosToolStripMenuItem,
            this.toolStripSeparator13,
            this.acompanhamentoPúblicoToolStripMenuItem,
            this.testeAPPJsonToolStripMenuItem,
            this.toolStripSeparator8,
            this.procurarAtualizaçãoToolStripMenuItem,
            this.toolStripSeparator12,
            this.toolStripSeparator14,
            this.toolStripSeparator15,
            this.webServicesToolStripMenuItem,
            this.lerPDFToolStripMenuItem,
            this.excelToolStripMenuItem,
            this.googleMapsToolStripMenuItem});
            this.ferramentasToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.ferramentasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.ferramentasToolStripMenuItem.Image = global::Trafego.Properties.Resources._57;
            this.ferramentasToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ferramentasToolStripMenuItem.Name = "ferramentasToolStripMenuItem";
            this.ferramentasToolStripMenuItem.Size = new System.Drawing.Size(105, 23);
            this.ferramentasToolStripMenuItem.Text = "Ferramentas";
            // 
            // loginUsuárioToolStripMenuItem
            // 
            this.loginUsuárioToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.loginUsuárioToolStripMenuItem.Image = global::Trafego.Properties.Resources._29;
            this.loginUsuárioToolStripMenuItem.Name = "loginUsuárioToolStripMenuItem";
            this.loginUsuárioToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.loginUsuárioToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.loginUsuárioToolStripMenuItem.Text = "Login usuário.";
            this.loginUsuárioToolStripMenuItem.Click += new System.EventHandler(this.loginUsuárioToolStripMenuItem_Click);
            // 
            // alterarSenhaToolStripMenuItem
            // 
            this.alterarSenhaToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.alterarSenhaToolStripMenuItem.Image = global::Trafego.Properties.Resources._78;
            this.alterarSenhaToolStripMenuItem.Name = "alterarSenhaToolStripMenuItem";
            this.alterarSenhaToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.alterarSenhaToolStripMenuItem.Text = "Alterar senha.";
            this.alterarSenhaToolStripMenuItem.Click += new System.EventHandler(this.alterarSenhaToolStripMenuItem_Click);
            this.alterarSenhaToolStripMenuItem.Enabled = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
            // 
            // cadastroDeUsuáriosToolStripMenuItem
            // 
            this.cadastroDeUsuáriosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.cadastroDeUsuáriosToolStripMenuItem.Image = global::Trafego.Properties.Resources._30;
            this.cadastroDeUsuáriosToolStripMenuItem.Name = "cadastroDeUsuáriosToolStripMenuItem";
            this.cadastroDeUsuáriosToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.cadastroDeUsuáriosToolStripMenuItem.Text = "Cadastro de usuários.";
            this.cadastroDeUsuáriosToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeUsuáriosToolStripMenuItem_Click);
            this.cadastroDeUsuáriosToolStripMenuItem.Enabled = false;
            // 
            // conexãoBancoDeDadosToolStripMenuItem
            // 
            this.conexãoBancoDeDadosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.conexãoBancoDeDadosToolStripMenuItem.Image = global::Trafego.Properties.Resources.visor46;
            this.conexãoBancoDeDadosToolStripMenuItem.Name = "conexãoBancoDeDadosToolStripMenuItem";
            this.conexãoBancoDeDadosToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.conexãoBancoDeDadosToolStripMenuItem.Text = "Conexão Banco de Dados.";
            this.conexãoBancoDeDadosToolStripMenuItem.Click += new System.EventHandler(this.conexãoBancoDeDadosToolStripMenuItem_Click);
            this.conexãoBancoDeDadosToolStripMenuItem.Enabled = false;
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(216, 6);
            // 
            // acompanhamentoPúblicoToolStripMenuItem
            // 
            this.acompanhamentoPúblicoToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.acompanhamentoPúblicoToolStripMenuItem.Image = global::Trafego.Properties.Resources.visor6;
            this.acompanhamentoPúblicoToolStripMenuItem.Name = "acompanhamentoPúblicoToolStripMenuItem";
            this.acompanhamentoPúblicoToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.acompanhamentoPúblicoToolStripMenuItem.Text = "Acompanhamento Público";
            this.acompanhamentoPúblicoToolStripMenuItem.Click += new System.EventHandler(this.acompanhamentoPúblicoToolStripMenuItem_Click);
            // 
            // testeAPPJsonToolStripMenuItem
            // 
            this.testeAPPJsonToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.testeAPPJsonToolStripMenuItem.Image = global::Trafego.Properties.Resources.visor6;
            this.testeAPPJsonToolStripMenuItem.Name = "testeAPPJsonToolStripMenuItem";
            this.testeAPPJsonToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.testeAPPJsonToolStripMenuItem.Text = "Teste APP Json.";
            this.testeAPPJsonToolStripMenuItem.Click += new System.EventHandler(this.testeAPPJsonToolStripMenuItem_Click);
            // 
            // googleMapsToolStripMenuItem
            // 
            this.googleMapsToolStripMenuItem.Enabled = false;
            this.googleMapsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.googleMapsToolStripMenuItem.Image = global::Trafego.Properties.Resources.icone1;
            this.googleMapsToolStripMenuItem.Name = "googleMapsToolStripMenuItem";
            this.googleMapsToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.googleMapsToolStripMenuItem.Text = "Google Maps";
            this.googleMapsToolStripMenuItem.Click += new System.EventHandler(this.googleMapsToolStripMenuItem_Click);
            // 
            // webServicesToolStripMenuItem
            // 
            this.webServicesToolStripMenuItem.Enabled = false;
            this.webServicesToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.webServicesToolStripMenuItem.Image = global::Trafego.Properties.Resources._158b;
            this.webServicesToolStripMenuItem.Name = "webServicesToolStripMenuItem";
            this.webServicesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.webServicesToolStripMenuItem.Text = "WebServices";
            this.webServicesToolStripMenuItem.Click += new System.EventHandler(this.webServicesToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(216, 6);
            // 
            // procurarAtualizaçãoToolStripMenuItem
            // 
            this.procurarAtualizaçãoToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.procurarAtualizaçãoToolStripMenuItem.Image = global::Trafego.Properties.Resources._82;
            this.procurarAtualizaçãoToolStripMenuItem.Name = "procurarAtualizaçãoToolStripMenuItem";
            this.procurarAtualizaçãoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.procurarAtualizaçãoToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.procurarAtualizaçãoToolStripMenuItem.Text = "Atualizar Sistema.";
            this.procurarAtualizaçãoToolStripMenuItem.Click += new System.EventHandler(this.procurarAtualizaçãoToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(216, 6);
            // 
            // lerPDFToolStripMenuItem
            // 
            this.lerPDFToolStripMenuItem.Enabled = false;
            this.lerPDFToolStripMenuItem.Name = "lerPDFToolStripMenuItem";
            this.lerPDFToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.lerPDFToolStripMenuItem.Text = "Ler PDF";
            this.lerPDFToolStripMenuItem.Click += new System.EventHandler(this.lerPDFToolStripMenuItem_Click);
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Enabled = false;
            this.excelToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.excelToolStripMenuItem.Text = "Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // finalizarToolStripMenuItem
            // 
            this.finalizarToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.finalizarToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.finalizarToolStripMenuItem.Image = global::Trafego.Properties.Resources._57;
            this.finalizarToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.finalizarToolStripMenuItem.Name = "finalizarToolStripMenuItem";
            this.finalizarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.finalizarToolStripMenuItem.Size = new System.Drawing.Size(103, 23);
            this.finalizarToolStripMenuItem.Text = "Finalizar F11";
            this.finalizarToolStripMenuItem.ToolTipText = "Encerra o sistema e volta ao windows.";
            this.finalizarToolStripMenuItem.Click += new System.EventHandler(this.finalizarToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblLocal);
            this.panel1.Controls.Add(this.lblHora);
            this.panel1.Controls.Add(this.lblServidor);
            this.panel1.Controls.Add(this.lblUsuário);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 507);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 37);
            this.panel1.TabIndex = 1;
            // 
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.BackColor = System.Drawing.Color.Transparent;
            this.lblLocal.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.lblLocal.Location = new System.Drawing.Point(7, 15);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Size = new System.Drawing.Size(49, 15);
            this.lblLocal.TabIndex = 3;
            this.lblLocal.Text = "Local:";
            // 
            // lblHora
            // 
            this.lblHora.AutoSize = true;
            this.lblHora.BackColor = System.Drawing.Color.Transparent;
            this.lblHora.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.lblHora.Location = new System.Drawing.Point(7, 2);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(42, 15);
            this.lblHora.TabIndex = 2;
            this.lblHora.Text = "Hora:";
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.BackColor = System.Drawing.Color.Transparent;
            this.lblServidor.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.lblServidor.Location = new System.Drawing.Point(411, 15);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(84, 15);
            this.lblServidor.TabIndex = 1;
            this.lblServidor.Text = "Computador:";
            // 
            // lblUsuário
            // 
            this.lblUsuário.AutoSize = true;
            this.lblUsuário.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuário.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuário.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.lblUsuário.Location = new System.Drawing.Point(411, 2);
            this.lblUsuário.Name = "lblUsuário";
            this.lblUsuário.Size = new System.Drawing.Size(63, 15);
            this.lblUsuário.TabIndex = 0;
            this.lblUsuário.Text = "Usuário:";
            // 
            // btnAcompanha
            // 
            this.btnAcompanha.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAcompanha.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAcompanha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.btnAcompanha.Image = global::Trafego.Properties.Resources.visor46;
            this.btnAcompanha.Location = new System.Drawing.Point(9, 25);
            this.btnAcompanha.Name = "btnAcompanha";
            this.btnAcompanha.Size = new System.Drawing.Size(155, 27);
            this.btnAcompanha.TabIndex = 3;
            this.btnAcompanha.Text = "Acompanhamento";
            this.btnAcompanha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAcompanha.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAcompanha.UseVisualStyleBackColor = true;
            this.btnAcompanha.Click += new System.EventHandler(this.btnAcompanha_Click);
            this.btnAcompanha.Enabled = false;
            // 
            // btnProgramacao
            // 
            this.btnProgramacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProgramacao.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProgramacao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.btnProgramacao.Image = global::Trafego.Properties.Resources._78;
            this.btnProgramacao.Location = new System.Drawing.Point(167, 25);
            this.btnProgramacao.Name = "btnProgramacao";
            this.btnProgramacao.Size = new System.Drawing.Size(155, 27);
            this.btnProgramacao.TabIndex = 4;
            this.btnProgramacao.Text = "Programação Viagens";
            this.btnProgramacao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProgramacao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProgramacao.UseVisualStyleBackColor = true;
            this.btnProgramacao.Click += new System.EventHandler(this.btnProgramacao_Click);
            this.btnProgramacao.Enabled = false;
            // 
            // btnEscalas
            // 
            this.btnEscalas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEscalas.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEscalas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.btnEscalas.Image = global::Trafego.Properties.Resources._56;
            this.btnEscalas.Location = new System.Drawing.Point(325, 25);
            this.btnEscalas.Name = "btnEscalas";
            this.btnEscalas.Size = new System.Drawing.Size(155, 27);
            this.btnEscalas.TabIndex = 5;
            this.btnEscalas.Text = "Escalas Viagem F4";
            this.btnEscalas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEscalas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEscalas.UseVisualStyleBackColor = true;
            this.btnEscalas.Click += new System.EventHandler(this.btnEscalas_Click);
            this.btnEscalas.Enabled = false;
            // 
            // btnLogin
            // 
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.btnLogin.Image = global::Trafego.Properties.Resources._77;
            this.btnLogin.Location = new System.Drawing.Point(483, 25);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(155, 27);
            this.btnLogin.TabIndex = 6;
            this.btnLogin.Text = "Logar usuário F10";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(216, 6);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(216, 6);
            // 
            // MenuPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Trafego.Properties.Resources._10_aerea_rentelin011;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(976, 544);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnEscalas);
            this.Controls.Add(this.btnProgramacao);
            this.Controls.Add(this.btnAcompanha);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MenuPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TrafegoSoft.";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MenuPrincipal_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem itinerariosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tiposDeLinhasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gruposDeItineráriosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locaisDeSaídaChegadaDosItineráriosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem carrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem motoristasToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem cadastrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem carrosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem funçõesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatóriosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programacaoDeViagensToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controladoresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem criarDiaOperacionalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acompanhamentoDiárioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ferramentasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cadastroDeUsuáriosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem conexãoBancoDeDadosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loginUsuárioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alterarSenhaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem finalizarToolStripMenuItem;
        private System.Windows.Forms.Button btnAcompanha;
        private System.Windows.Forms.Button btnProgramacao;
        private System.Windows.Forms.Button btnEscalas;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.Label lblUsuário;
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.Label lblHora;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem escalasPlanilhasDiaOperacionalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem motivosSusbstituiçãoCarrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem escalasPlanilhasDiaOperacionalToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem planilhaOperacionalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ocorrênciasToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem emailsOcorrênciasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem movimentoOperacionalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem avisoParaOSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pontosDeParadaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem localizaçãoPontosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tiposPontosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bairrosPontosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem planilhasEscalasDeViagensCarrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simularEscalasDeViagensToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itineráriosNomesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem relatóriosSubstituiçãoDeCarrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapasItineráriosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapasCarrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatóriosCarrosMotoristasOperacionaisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem empresasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem escalasDeViagensMotoristasECarrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem calculoPlanilhaFrotaOperanteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem googleMapsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem escalasErrosSemMotoristasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatóriosUsoDePlataformasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webServicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem planilhaFatorUtilizaçãoHistóricoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem planilhaDeCustosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem procurarAtualizaçãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem empresasToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem escalasRelacionarMotoristasECarrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diasGeradosRENTELINSubstituirMotoristasECarrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eRROSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem programaçãoDeViagensToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acompanhamentoSubstituiçãoDeViagensToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem cadastroDeFuncionáriosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem cadastroDeUsuáriosDoSistemaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lerPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem acompanhamentoPúblicoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testeAPPJsonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
    }
}
