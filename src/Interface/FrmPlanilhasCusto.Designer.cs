using System.Drawing;
using System.Windows.Forms;

namespace Trafego.Interface
{
    partial class FrmPlanilhasCusto
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox gboxPeriodo;
        private Label lblEmpresa;
        private Label lblMes;
        private Label lblAno;
        private Label lblPlanilha;
        private Label lblDatasCalculo;
        private Label lblMsg1;
        private Label lblMsg2;
        private Label lblMsg3;
        private Label p1_1_lblTitulo;
        private Label p1_1_lblKmsProgramados;
        private Label pA1_lblPeriodo;
        private ComboBox comboEmpresas;
        private ComboBox comboMes;
        private ComboBox comboAno;
        private TextBox txtId;
        private Button btnSelecionarPeriodo;
        private Button btnCalcularMovimento;
        private Button btnCalcular;
        private Button btnGravar;
        private Panel panelMsgs;
        private TabControl tabControl1;
        private TabPage tabPage11;
        private TabPage tabPage12;
        private TabPage tabPage13;
        private TabPage tabPagePassageiros;
        private TabPage tabPage21;
        private TabPage tabPage21a;
        private TabPage tabPage21b;
        private TabPage tabPage21c;
        private TabPage tabPage22;
        private TabPage tabPage4;
        private TabPage tabPageA1;
        private TabPage tabPageA234;
        private TabPage tabPageA5;
        private TabPage tabPageA67;
        private TabPage tabPageA8;
        private TabPage tabPageA10;
        private RadioButton p1_1_rbtconsolidadomensal;
        private RadioButton p1_1_rbtdetalhado;
        private TextBox p1_1_txtMeses;
        private DataGridView p1_1_GridLinhas;
        private DataGridView p1_2_GridFrota;
        private DataGridView pA8_GridDepreciacao;
        private TextBox p12_capacidade;
        private TextBox p12_PBTMinimo;
        private TextBox p12_comprimentoMaximo;
        private TextBox p12_txtFrotaConvencionalManual;
        private TextBox p12_txtFrotaConvencionalAutomatica;
        private TextBox p13_txt1311;
        private TextBox p13_txt1312;
        private TextBox p13_txt1313;
        private TextBox p13_txt1314;
        private TextBox p13_txt1315;
        private TextBox p13_txt1316;
        private TextBox p13_txt1317;
        private TextBox p13_txt1321;
        private TextBox p13_txt1322a;
        private TextBox p13_txt1322b;
        private TextBox p13_txt1323a;
        private TextBox p13_txt1323b;
        private TextBox p13_txt1324;
        private TextBox p13_txt1331;
        private TextBox p13_txt1332;
        private TextBox p13_txt1341;
        private TextBox txtPassageirosTranspComum;
        private TextBox txtPassageirosTranspValeTransporte;
        private TextBox txtPassageirosTranspEstudante;
        private TextBox txtPassageirosTranspGratuidade;
        private TextBox txtPassageirosTranspOutros;
        private TextBox txtPassageirosTranspTotal;
        private TextBox txtPassageirosTarifa;
        private TextBox txtPassageirosMediaPagantes;
        private TextBox txtPassageirosReceitaMedia;
        private TextBox p21_txtCustoVariavel;
        private TextBox p21_txtCombustivel;
        private TextBox p21_txtLubrificantes;
        private TextBox p21_txtArla;
        private TextBox p21_txtRodagem;
        private TextBox p21_txtPecasAcessorios;
        private TextBox p21_txtCustosAmbientais;
        private TextBox p21a_txtConsumoManual;
        private TextBox p21a_txtKmsManual;
        private TextBox p21a_txtConsumoManualTotal;
        private TextBox p21a_txtConsumoAutomatico;
        private TextBox p21a_txtKmsAutomatico;
        private TextBox p21a_txtConsumoAutomaticoTotal;
        private TextBox p21a_txtConsumoFrotaTotal;
        private TextBox p21b_txtValorChassi;
        private TextBox p21b_txtValorCarroceria;
        private TextBox p21b_txtValorNovoManual;
        private TextBox p21b_txtNominadorVECManual;
        private TextBox p21b_txtDenominadorVECManual;
        private TextBox p21b_txtValorClasseManual;
        private TextBox p21b_txtValorNovoAutomatico;
        private TextBox p21b_txtNominadorVECAutomatico;
        private TextBox p21b_txtDenominadorVECAutomatico;
        private TextBox p21b_txtValorClasseAutomatico;
        private TextBox p21b_txtVEC;
        private TextBox p21b_txtVECBasico;
        private TextBox p21c_txt311;
        private TextBox p21c_txt321;
        private TextBox p21c_txt331;
        private TextBox p21c_txt332;
        private TextBox p21c_txt341;
        private TextBox p21c_txt342;
        private TextBox p21c_txt351;
        private TextBox p21c_txt361;
        private TextBox p21c_txt371;
        private TextBox p21c_txt372;
        private TextBox p21c_txt373;
        private TextBox p21c_txt374;
        private TextBox p21c_txt375;
        private TextBox p21c_txt376;
        private TextBox p21c_txt377;
        private TextBox p21c_txt378;
        private TextBox p21c_txt379;
        private TextBox p21c_txt3710;
        private TextBox p21c_txt3711;
        private TextBox p21c_txt3712;
        private TextBox p21c_txt3713;
        private TextBox p21c_txt3714;
        private TextBox p21c_txt391;
        private TextBox p21c_txt392;
        private TextBox p21c_txt393;
        private TextBox p21c_txt3101;
        private TextBox p21c_txt3102;
        private TextBox p21c_txt3103;
        private TextBox p21c_txt3104;
        private TextBox p21c_txt3111;
        private TextBox p21c_txt3121;
        private TextBox p21c_txt3122;
        private TextBox p21c_txt3123;
        private TextBox p21c_txt3124;
        private TextBox p22_txtCustoFixo;
        private TextBox p22_txt221;
        private TextBox p22_txt2211;
        private TextBox p22_txt222;
        private TextBox p22_txt2221;
        private TextBox p22_txt223;
        private TextBox p22_txt2231;
        private TextBox p22_txt2232;
        private TextBox p22_txt225;
        private TextBox p22_txt226;
        private TextBox p22_txt227;
        private TextBox p22_txt228;
        private TextBox p4_txtCT;
        private TextBox p4_txt41;
        private TextBox p4_txt42;
        private TextBox p4_txt43;
        private TextBox p4_txt44;
        private TextBox pA1_txtDias2;
        private TextBox pA1_txtDias7;
        private TextBox pA1_txtDias8;
        private TextBox pA1_txtKmsDia2;
        private TextBox pA1_txtKmsDia7;
        private TextBox pA1_txtKmsDia8;
        private TextBox pA1_txtKmsTotal2;
        private TextBox pA1_txtKmsTotal7;
        private TextBox pA1_txtKmsTotal8;
        private TextBox pA1_txtKmsPrograma;
        private TextBox pA1_txtKmsMedia;
        private TextBox pA1_txtKmsOciosa;
        private TextBox pA1_txtKmsConsolidada;
        private TextBox pA2_txtConsumo_combustivel_minimo;
        private TextBox pA2_txtConsumo_combustivel_maximo;
        private TextBox pA3_txtCoeficiente_minimo;
        private TextBox pA3_txtCoeficiente_maximo;
        private TextBox pA4_txtConsumo_arla_minimo;
        private TextBox pA4_txtConsumo_arla_maximo;
        private TextBox pA5_txt_pneu_dimensao;
        private TextBox pA5_txt_pneu_tipo;
        private TextBox pA5_txt_pneu_qtdade;
        private TextBox pA5_txt_pneu_novo_custo;
        private TextBox pA5_txt_pneu_vida_minimo;
        private TextBox pA5_txt_pneu_vida_maximo;
        private TextBox pA5_txt_recapagem_minimo;
        private TextBox pA5_txt_recapagem_maximo;
        private TextBox pA5_txt_recapagem_qtdade;
        private TextBox pA5_txt_recapagem_custo;
        private TextBox pA5_txt_pneu_rodagem_util;
        private TextBox pA5_txt_pneu_rodagem_custo;
        private TextBox pA6_txt_consumo_pecas_02;
        private TextBox pA6_txt_consumo_pecas_34;
        private TextBox pA6_txt_consumo_pecas_56;
        private TextBox pA6_txt_consumo_pecas_78;
        private TextBox pA6_txt_consumo_pecas_910;
        private TextBox pA6_txt_consumo_pecas_10;
        private TextBox pA7_txt_custo_ambiental_minimo;
        private TextBox pA7_txt_custo_ambiental_maximo;
        private TextBox pA8_txt_deprec_classe_veiculo;
        private TextBox pA8_txt_deprec_vida_util;
        private TextBox pA8_txt_deprec_valor_residual;
        private TextBox pA8_txt_deprec_valor;
        private TextBox pA8_txt_deprec_fator0_1;
        private TextBox pA8_txt_deprec_fator1_2;
        private TextBox pA8_txt_deprec_fator2_3;
        private TextBox pA8_txt_deprec_fator3_4;
        private TextBox pA8_txt_deprec_fator4_5;
        private TextBox pA8_txt_deprec_fator5_6;
        private TextBox pA8_txt_deprec_fator6_7;
        private TextBox pA8_txt_deprec_fator7_8;
        private TextBox pA8_txt_deprec_fator8_9;
        private TextBox pA8_txt_deprec_fator9_10;
        private TextBox pA8_txt_deprec_fator10_11;
        private TextBox pA10a_txtFUT;
        private TextBox pA10a_txtFUF;
        private TextBox pA10b_txtFUT;
        private TextBox pA10b_txtFUF;
        private TextBox pA10c_txtFUT;
        private TextBox pA10c_txtFUF;
        private TextBox pA10d_txtMediaATSMotorista;
        private TextBox pA10e_txtMediaATSTrafego;
        private TextBox pA10f_txtMediaATSCobradores;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gboxPeriodo = new GroupBox();
            this.lblEmpresa = new Label();
            this.lblMes = new Label();
            this.lblAno = new Label();
            this.lblPlanilha = new Label();
            this.lblDatasCalculo = new Label();
            this.lblMsg1 = new Label();
            this.lblMsg2 = new Label();
            this.lblMsg3 = new Label();
            this.p1_1_lblTitulo = new Label();
            this.p1_1_lblKmsProgramados = new Label();
            this.pA1_lblPeriodo = new Label();
            this.comboEmpresas = new ComboBox();
            this.comboMes = new ComboBox();
            this.comboAno = new ComboBox();
            this.txtId = new TextBox();
            this.btnSelecionarPeriodo = new Button();
            this.btnCalcularMovimento = new Button();
            this.btnCalcular = new Button();
            this.btnGravar = new Button();
            this.panelMsgs = new Panel();
            this.tabControl1 = new TabControl();
            this.tabPage11 = new TabPage();
            this.tabPage12 = new TabPage();
            this.tabPage13 = new TabPage();
            this.tabPagePassageiros = new TabPage();
            this.tabPage21 = new TabPage();
            this.tabPage21a = new TabPage();
            this.tabPage21b = new TabPage();
            this.tabPage21c = new TabPage();
            this.tabPage22 = new TabPage();
            this.tabPage4 = new TabPage();
            this.tabPageA1 = new TabPage();
            this.tabPageA234 = new TabPage();
            this.tabPageA5 = new TabPage();
            this.tabPageA67 = new TabPage();
            this.tabPageA8 = new TabPage();
            this.tabPageA10 = new TabPage();
            this.p1_1_rbtconsolidadomensal = new RadioButton();
            this.p1_1_rbtdetalhado = new RadioButton();
            this.p1_1_GridLinhas = new DataGridView();
            this.p1_2_GridFrota = new DataGridView();
            this.pA8_GridDepreciacao = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.p1_1_GridLinhas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p1_2_GridFrota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pA8_GridDepreciacao)).BeginInit();
            this.gboxPeriodo.SuspendLayout();
            this.panelMsgs.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxPeriodo
            // 
            this.gboxPeriodo.Controls.Add(this.lblEmpresa);
            this.gboxPeriodo.Controls.Add(this.comboEmpresas);
            this.gboxPeriodo.Controls.Add(this.lblMes);
            this.gboxPeriodo.Controls.Add(this.comboMes);
            this.gboxPeriodo.Controls.Add(this.lblAno);
            this.gboxPeriodo.Controls.Add(this.comboAno);
            this.gboxPeriodo.Controls.Add(this.btnSelecionarPeriodo);
            this.gboxPeriodo.Controls.Add(this.btnCalcular);
            this.gboxPeriodo.Controls.Add(this.btnGravar);
            this.gboxPeriodo.Controls.Add(this.lblDatasCalculo);
            this.gboxPeriodo.Controls.Add(this.lblPlanilha);
            this.gboxPeriodo.Controls.Add(this.txtId);
            this.gboxPeriodo.Location = new Point(6, 2);
            this.gboxPeriodo.Name = "gboxPeriodo";
            this.gboxPeriodo.Size = new Size(1096, 80);
            this.gboxPeriodo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gboxPeriodo.TabStop = false;
            this.gboxPeriodo.Text = "Selecionar empresa e período.";
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.AutoSize = true;
            this.lblEmpresa.Location = new Point(10, 26);
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Text = "Empresa:";
            // 
            // comboEmpresas
            // 
            this.comboEmpresas.Location = new Point(72, 22);
            this.comboEmpresas.Name = "comboEmpresas";
            this.comboEmpresas.Size = new Size(250, 23);
            this.comboEmpresas.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEmpresas.TabIndex = 0;
            // 
            // lblMes
            // 
            this.lblMes.AutoSize = true;
            this.lblMes.Location = new Point(334, 26);
            this.lblMes.Name = "lblMes";
            this.lblMes.Text = "Mês:";
            // 
            // comboMes
            // 
            this.comboMes.Location = new Point(368, 22);
            this.comboMes.Name = "comboMes";
            this.comboMes.Size = new Size(115, 23);
            this.comboMes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboMes.TabIndex = 1;
            this.comboMes.Items.AddRange(new object[] {
            "JANEIRO", "FEVEREIRO", "MARÇO", "ABRIL", "MAIO", "JUNHO",
            "JULHO", "AGOSTO", "SETEMBRO", "OUTUBRO", "NOVEMBRO", "DEZEMBRO"});
            // 
            // lblAno
            // 
            this.lblAno.AutoSize = true;
            this.lblAno.Location = new Point(495, 26);
            this.lblAno.Name = "lblAno";
            this.lblAno.Text = "Ano:";
            // 
            // comboAno
            // 
            this.comboAno.Location = new Point(530, 22);
            this.comboAno.Name = "comboAno";
            this.comboAno.Size = new Size(70, 23);
            this.comboAno.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAno.TabIndex = 2;
            this.comboAno.Items.AddRange(new object[] {
            "2015", "2016", "2017", "2018", "2019", "2020", "2021", "2022", "2023", "2024", "2025",
            "2026", "2027", "2028", "2029", "2030", "2031", "2032", "2033", "2034", "2035"});
            // 
            // btnSelecionarPeriodo
            // 
            this.btnSelecionarPeriodo.Location = new Point(612, 20);
            this.btnSelecionarPeriodo.Name = "btnSelecionarPeriodo";
            this.btnSelecionarPeriodo.Size = new Size(140, 27);
            this.btnSelecionarPeriodo.TabIndex = 3;
            this.btnSelecionarPeriodo.Text = "Selecionar período";
            this.btnSelecionarPeriodo.UseVisualStyleBackColor = true;
            this.btnSelecionarPeriodo.Click += new System.EventHandler(this.btnSelecionarPeriodo_Click);
            // 
            // btnCalcular
            // 
            this.btnCalcular.Location = new Point(820, 20);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new Size(130, 27);
            this.btnCalcular.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCalcular.TabIndex = 4;
            this.btnCalcular.Text = "Calcular planilha";
            this.btnCalcular.UseVisualStyleBackColor = true;
            this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new Point(958, 20);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(130, 27);
            this.btnGravar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnGravar.TabIndex = 5;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // lblDatasCalculo
            // 
            this.lblDatasCalculo.Location = new Point(72, 54);
            this.lblDatasCalculo.Size = new Size(250, 18);
            this.lblDatasCalculo.Name = "lblDatasCalculo";
            this.lblDatasCalculo.Text = "";
            // 
            // lblPlanilha
            // 
            this.lblPlanilha.AutoSize = true;
            this.lblPlanilha.Location = new Point(334, 54);
            this.lblPlanilha.Name = "lblPlanilha";
            this.lblPlanilha.Text = "Planilha nº:";
            // 
            // txtId
            // 
            this.txtId.Location = new Point(410, 51);
            this.txtId.Name = "txtId";
            this.txtId.Size = new Size(73, 21);
            this.txtId.ReadOnly = true;
            this.txtId.TabStop = false;
            // 
            // panelMsgs
            // 
            this.panelMsgs.Controls.Add(this.lblMsg1);
            this.panelMsgs.Controls.Add(this.lblMsg2);
            this.panelMsgs.Controls.Add(this.lblMsg3);
            this.panelMsgs.BorderStyle = BorderStyle.FixedSingle;
            this.panelMsgs.Location = new Point(330, 260);
            this.panelMsgs.Name = "panelMsgs";
            this.panelMsgs.Size = new Size(450, 100);
            this.panelMsgs.Visible = false;
            // 
            // lblMsg1
            // 
            this.lblMsg1.Location = new Point(10, 12);
            this.lblMsg1.Size = new Size(428, 18);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Text = "";
            // 
            // lblMsg2
            // 
            this.lblMsg2.Location = new Point(10, 40);
            this.lblMsg2.Size = new Size(428, 18);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Text = "";
            // 
            // lblMsg3
            // 
            this.lblMsg3.Location = new Point(10, 68);
            this.lblMsg3.Size = new Size(428, 18);
            this.lblMsg3.Name = "lblMsg3";
            this.lblMsg3.Text = "";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPagePassageiros);
            this.tabControl1.Controls.Add(this.tabPage21);
            this.tabControl1.Controls.Add(this.tabPage21a);
            this.tabControl1.Controls.Add(this.tabPage21b);
            this.tabControl1.Controls.Add(this.tabPage21c);
            this.tabControl1.Controls.Add(this.tabPage22);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPageA1);
            this.tabControl1.Controls.Add(this.tabPageA234);
            this.tabControl1.Controls.Add(this.tabPageA5);
            this.tabControl1.Controls.Add(this.tabPageA67);
            this.tabControl1.Controls.Add(this.tabPageA8);
            this.tabControl1.Controls.Add(this.tabPageA10);
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Enabled = false;
            this.tabControl1.Location = new Point(6, 88);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1096, 606);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage11
            // 
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "1.1 Km Programada";
            this.tabPage11.BackColor = Color.White;
            this.tabPage11.Controls.Add(this.p1_1_rbtconsolidadomensal);
            this.tabPage11.Controls.Add(this.p1_1_rbtdetalhado);
            this.tabPage11.Controls.Add(this.p1_1_lblTitulo);
            this.tabPage11.Controls.Add(this.p1_1_lblKmsProgramados);
            this.tabPage11.Controls.Add(this.btnCalcularMovimento);
            this.tabPage11.Controls.Add(this.p1_1_GridLinhas);
            this.p1_1_txtMeses = this.caixa(this.tabPage11, "p1_1_txtMeses", "Período (meses):", 0, 1);
            // 
            // tabPage12
            // 
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "1.2 Frota";
            this.tabPage12.BackColor = Color.White;
            this.p12_capacidade = this.caixa(this.tabPage12, "p12_capacidade", "Capacidade (passageiros):", 0, 0);
            this.p12_PBTMinimo = this.caixa(this.tabPage12, "p12_PBTMinimo", "PBT mínimo:", 0, 1);
            this.p12_comprimentoMaximo = this.caixa(this.tabPage12, "p12_comprimentoMaximo", "Comprimento máximo:", 0, 2);
            this.p12_txtFrotaConvencionalManual = this.caixa(this.tabPage12, "p12_txtFrotaConvencionalManual", "Frota convencional - manual:", 1, 0);
            this.p12_txtFrotaConvencionalAutomatica = this.caixa(this.tabPage12, "p12_txtFrotaConvencionalAutomatica", "Frota convencional - automática:", 1, 1);
            this.tabPage12.Controls.Add(this.p1_2_GridFrota);
            // 
            // tabPage13
            // 
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Text = "1.3 Indicadores";
            this.tabPage13.BackColor = Color.White;
            this.p13_txt1311 = this.caixa(this.tabPage13, "p13_txt1311", "1.3.1.1 TPU:", 0, 0);
            this.p13_txt1312 = this.caixa(this.tabPage13, "p13_txt1312", "1.3.1.2 RT:", 0, 1);
            this.p13_txt1313 = this.caixa(this.tabPage13, "p13_txt1313", "1.3.1.3 PT - Passageiros:", 0, 2);
            this.p13_txt1314 = this.caixa(this.tabPage13, "p13_txt1314", "1.3.1.4 PE - Pass. equivalentes:", 0, 3);
            this.p13_txt1315 = this.caixa(this.tabPage13, "p13_txt1315", "1.3.1.5 KP - Km percorrida:", 0, 4);
            this.p13_txt1316 = this.caixa(this.tabPage13, "p13_txt1316", "1.3.1.6 IPK (PT / KP):", 0, 5);
            this.p13_txt1317 = this.caixa(this.tabPage13, "p13_txt1317", "1.3.1.7 IPKe (PE / KP):", 0, 6);
            this.p13_txt1321 = this.caixa(this.tabPage13, "p13_txt1321", "1.3.2.1 Frota total:", 1, 0);
            this.p13_txt1322a = this.caixa(this.tabPage13, "p13_txt1322a", "1.3.2.2 Frota operante (%):", 1, 1);
            this.p13_txt1322b = this.caixa(this.tabPage13, "p13_txt1322b", "1.3.2.2 Frota operante:", 1, 2);
            this.p13_txt1323a = this.caixa(this.tabPage13, "p13_txt1323a", "1.3.2.3 Frota reserva (%):", 1, 3);
            this.p13_txt1323b = this.caixa(this.tabPage13, "p13_txt1323b", "1.3.2.3 Frota reserva:", 1, 4);
            this.p13_txt1324 = this.caixa(this.tabPage13, "p13_txt1324", "1.3.2.4 Percurso médio mensal:", 1, 5);
            this.p13_txt1331 = this.caixa(this.tabPage13, "p13_txt1331", "1.3.3.1 Período de análise:", 2, 0);
            this.p13_txt1332 = this.caixa(this.tabPage13, "p13_txt1332", "1.3.3.2 Passageiros por dia:", 2, 1);
            this.p13_txt1341 = this.caixa(this.tabPage13, "p13_txt1341", "1.3.4.1 Passageiros por veículo:", 2, 2);
            // 
            // tabPagePassageiros
            // 
            this.tabPagePassageiros.Name = "tabPagePassageiros";
            this.tabPagePassageiros.Text = "Passageiros";
            this.tabPagePassageiros.BackColor = Color.White;
            this.txtPassageirosTranspComum = this.caixa(this.tabPagePassageiros, "txtPassageirosTranspComum", "Transportados - comum:", 0, 0);
            this.txtPassageirosTranspValeTransporte = this.caixa(this.tabPagePassageiros, "txtPassageirosTranspValeTransporte", "Transportados - vale-transporte:", 0, 1);
            this.txtPassageirosTranspEstudante = this.caixa(this.tabPagePassageiros, "txtPassageirosTranspEstudante", "Transportados - estudante:", 0, 2);
            this.txtPassageirosTranspGratuidade = this.caixa(this.tabPagePassageiros, "txtPassageirosTranspGratuidade", "Transportados - gratuidade:", 0, 3);
            this.txtPassageirosTranspOutros = this.caixa(this.tabPagePassageiros, "txtPassageirosTranspOutros", "Transportados - outros:", 0, 4);
            this.txtPassageirosTranspTotal = this.caixa(this.tabPagePassageiros, "txtPassageirosTranspTotal", "Transportados - total:", 0, 5);
            this.txtPassageirosTarifa = this.caixa(this.tabPagePassageiros, "txtPassageirosTarifa", "Tarifa:", 1, 0);
            this.txtPassageirosMediaPagantes = this.caixa(this.tabPagePassageiros, "txtPassageirosMediaPagantes", "Média mensal de passageiros:", 1, 1);
            this.txtPassageirosReceitaMedia = this.caixa(this.tabPagePassageiros, "txtPassageirosReceitaMedia", "Média mensal de receita:", 1, 2);
            // 
            // tabPage21
            // 
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Text = "2.1 Custo Variável";
            this.tabPage21.BackColor = Color.White;
            this.p21_txtCustoVariavel = this.caixa(this.tabPage21, "p21_txtCustoVariavel", "Custo variável:", 0, 0);
            this.p21_txtCombustivel = this.caixa(this.tabPage21, "p21_txtCombustivel", "CMB - Combustível:", 0, 1);
            this.p21_txtLubrificantes = this.caixa(this.tabPage21, "p21_txtLubrificantes", "CLB - Lubrificantes:", 0, 2);
            this.p21_txtArla = this.caixa(this.tabPage21, "p21_txtArla", "CAR - ARLA:", 0, 3);
            this.p21_txtRodagem = this.caixa(this.tabPage21, "p21_txtRodagem", "CRD - Rodagem:", 0, 4);
            this.p21_txtPecasAcessorios = this.caixa(this.tabPage21, "p21_txtPecasAcessorios", "CPA - Peças e acessórios:", 0, 5);
            this.p21_txtCustosAmbientais = this.caixa(this.tabPage21, "p21_txtCustosAmbientais", "CAB - Custos ambientais:", 0, 6);
            // 
            // tabPage21a
            // 
            this.tabPage21a.Name = "tabPage21a";
            this.tabPage21a.Text = "2.1.a Combustível";
            this.tabPage21a.BackColor = Color.White;
            this.p21a_txtConsumoManual = this.caixa(this.tabPage21a, "p21a_txtConsumoManual", "Consumo - manual:", 0, 0);
            this.p21a_txtKmsManual = this.caixa(this.tabPage21a, "p21a_txtKmsManual", "Média de km - manual:", 0, 1);
            this.p21a_txtConsumoManualTotal = this.caixa(this.tabPage21a, "p21a_txtConsumoManualTotal", "Consumo total - manual:", 0, 2);
            this.p21a_txtConsumoAutomatico = this.caixa(this.tabPage21a, "p21a_txtConsumoAutomatico", "Consumo - automático:", 1, 0);
            this.p21a_txtKmsAutomatico = this.caixa(this.tabPage21a, "p21a_txtKmsAutomatico", "Média de km - automático:", 1, 1);
            this.p21a_txtConsumoAutomaticoTotal = this.caixa(this.tabPage21a, "p21a_txtConsumoAutomaticoTotal", "Consumo total - automático:", 1, 2);
            this.p21a_txtConsumoFrotaTotal = this.caixa(this.tabPage21a, "p21a_txtConsumoFrotaTotal", "Consumo total da frota:", 0, 4);
            // 
            // tabPage21b
            // 
            this.tabPage21b.Name = "tabPage21b";
            this.tabPage21b.Text = "2.1.b Veículo";
            this.tabPage21b.BackColor = Color.White;
            this.p21b_txtValorChassi = this.caixa(this.tabPage21b, "p21b_txtValorChassi", "Valor do chassi (convencional):", 0, 0);
            this.p21b_txtValorCarroceria = this.caixa(this.tabPage21b, "p21b_txtValorCarroceria", "Valor da carroceria (convencional):", 0, 1);
            this.p21b_txtValorNovoManual = this.caixa(this.tabPage21b, "p21b_txtValorNovoManual", "Valor novo - manual:", 0, 3);
            this.p21b_txtNominadorVECManual = this.caixa(this.tabPage21b, "p21b_txtNominadorVECManual", "Nominador VEC - manual:", 0, 4);
            this.p21b_txtDenominadorVECManual = this.caixa(this.tabPage21b, "p21b_txtDenominadorVECManual", "Denominador VEC - manual:", 0, 5);
            this.p21b_txtValorClasseManual = this.caixa(this.tabPage21b, "p21b_txtValorClasseManual", "Valor da classe - manual:", 0, 6);
            this.p21b_txtValorNovoAutomatico = this.caixa(this.tabPage21b, "p21b_txtValorNovoAutomatico", "Valor novo - automático:", 1, 3);
            this.p21b_txtNominadorVECAutomatico = this.caixa(this.tabPage21b, "p21b_txtNominadorVECAutomatico", "Nominador VEC - automático:", 1, 4);
            this.p21b_txtDenominadorVECAutomatico = this.caixa(this.tabPage21b, "p21b_txtDenominadorVECAutomatico", "Denominador VEC - automático:", 1, 5);
            this.p21b_txtValorClasseAutomatico = this.caixa(this.tabPage21b, "p21b_txtValorClasseAutomatico", "Valor da classe - automático:", 1, 6);
            this.p21b_txtVEC = this.caixa(this.tabPage21b, "p21b_txtVEC", "VEC:", 2, 0);
            this.p21b_txtVECBasico = this.caixa(this.tabPage21b, "p21b_txtVECBasico", "VEC básico:", 2, 1);
            // 
            // tabPage21c
            // 
            this.tabPage21c.Name = "tabPage21c";
            this.tabPage21c.Text = "2.1.c Itens";
            this.tabPage21c.BackColor = Color.White;
            this.p21c_txt311 = this.caixa(this.tabPage21c, "p21c_txt311", "Item 3.1.1:", 0, 0);
            this.p21c_txt321 = this.caixa(this.tabPage21c, "p21c_txt321", "Item 3.2.1:", 0, 1);
            this.p21c_txt331 = this.caixa(this.tabPage21c, "p21c_txt331", "Item 3.3.1:", 0, 2);
            this.p21c_txt332 = this.caixa(this.tabPage21c, "p21c_txt332", "Item 3.3.2:", 0, 3);
            this.p21c_txt341 = this.caixa(this.tabPage21c, "p21c_txt341", "Item 3.4.1:", 0, 4);
            this.p21c_txt342 = this.caixa(this.tabPage21c, "p21c_txt342", "Item 3.4.2:", 0, 5);
            this.p21c_txt351 = this.caixa(this.tabPage21c, "p21c_txt351", "Item 3.5.1:", 0, 6);
            this.p21c_txt361 = this.caixa(this.tabPage21c, "p21c_txt361", "Item 3.6.1:", 0, 7);
            this.p21c_txt371 = this.caixa(this.tabPage21c, "p21c_txt371", "Item 3.7.1:", 0, 8);
            this.p21c_txt372 = this.caixa(this.tabPage21c, "p21c_txt372", "Item 3.7.2:", 0, 9);
            this.p21c_txt373 = this.caixa(this.tabPage21c, "p21c_txt373", "Item 3.7.3:", 0, 10);
            this.p21c_txt374 = this.caixa(this.tabPage21c, "p21c_txt374", "Item 3.7.4:", 0, 11);
            this.p21c_txt375 = this.caixa(this.tabPage21c, "p21c_txt375", "Item 3.7.5:", 1, 0);
            this.p21c_txt376 = this.caixa(this.tabPage21c, "p21c_txt376", "Item 3.7.6:", 1, 1);
            this.p21c_txt377 = this.caixa(this.tabPage21c, "p21c_txt377", "Item 3.7.7:", 1, 2);
            this.p21c_txt378 = this.caixa(this.tabPage21c, "p21c_txt378", "Item 3.7.8:", 1, 3);
            this.p21c_txt379 = this.caixa(this.tabPage21c, "p21c_txt379", "Item 3.7.9:", 1, 4);
            this.p21c_txt3710 = this.caixa(this.tabPage21c, "p21c_txt3710", "Item 3.7.10:", 1, 5);
            this.p21c_txt3711 = this.caixa(this.tabPage21c, "p21c_txt3711", "Item 3.7.11:", 1, 6);
            this.p21c_txt3712 = this.caixa(this.tabPage21c, "p21c_txt3712", "Item 3.7.12:", 1, 7);
            this.p21c_txt3713 = this.caixa(this.tabPage21c, "p21c_txt3713", "Item 3.7.13:", 1, 8);
            this.p21c_txt3714 = this.caixa(this.tabPage21c, "p21c_txt3714", "Item 3.7.14:", 1, 9);
            this.p21c_txt391 = this.caixa(this.tabPage21c, "p21c_txt391", "Item 3.9.1:", 1, 10);
            this.p21c_txt392 = this.caixa(this.tabPage21c, "p21c_txt392", "Item 3.9.2:", 1, 11);
            this.p21c_txt393 = this.caixa(this.tabPage21c, "p21c_txt393", "Item 3.9.3:", 2, 0);
            this.p21c_txt3101 = this.caixa(this.tabPage21c, "p21c_txt3101", "Item 3.10.1:", 2, 1);
            this.p21c_txt3102 = this.caixa(this.tabPage21c, "p21c_txt3102", "Item 3.10.2:", 2, 2);
            this.p21c_txt3103 = this.caixa(this.tabPage21c, "p21c_txt3103", "Item 3.10.3:", 2, 3);
            this.p21c_txt3104 = this.caixa(this.tabPage21c, "p21c_txt3104", "Item 3.10.4:", 2, 4);
            this.p21c_txt3111 = this.caixa(this.tabPage21c, "p21c_txt3111", "Item 3.11.1:", 2, 5);
            this.p21c_txt3121 = this.caixa(this.tabPage21c, "p21c_txt3121", "Item 3.12.1:", 2, 6);
            this.p21c_txt3122 = this.caixa(this.tabPage21c, "p21c_txt3122", "Item 3.12.2:", 2, 7);
            this.p21c_txt3123 = this.caixa(this.tabPage21c, "p21c_txt3123", "Item 3.12.3:", 2, 8);
            this.p21c_txt3124 = this.caixa(this.tabPage21c, "p21c_txt3124", "Item 3.12.4:", 2, 9);
            // 
            // tabPage22
            // 
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Text = "2.2 Custo Fixo";
            this.tabPage22.BackColor = Color.White;
            this.p22_txtCustoFixo = this.caixa(this.tabPage22, "p22_txtCustoFixo", "Custo fixo:", 0, 0);
            this.p22_txt221 = this.caixa(this.tabPage22, "p22_txt221", "Item 2.2.1:", 0, 1);
            this.p22_txt2211 = this.caixa(this.tabPage22, "p22_txt2211", "Item 2.2.1.1:", 0, 2);
            this.p22_txt222 = this.caixa(this.tabPage22, "p22_txt222", "Item 2.2.2:", 0, 3);
            this.p22_txt2221 = this.caixa(this.tabPage22, "p22_txt2221", "Item 2.2.2.1:", 0, 4);
            this.p22_txt223 = this.caixa(this.tabPage22, "p22_txt223", "Item 2.2.3:", 0, 5);
            this.p22_txt2231 = this.caixa(this.tabPage22, "p22_txt2231", "Item 2.2.3.1:", 0, 6);
            this.p22_txt2232 = this.caixa(this.tabPage22, "p22_txt2232", "Item 2.2.3.2:", 1, 0);
            this.p22_txt225 = this.caixa(this.tabPage22, "p22_txt225", "Item 2.2.5:", 1, 1);
            this.p22_txt226 = this.caixa(this.tabPage22, "p22_txt226", "Item 2.2.6:", 1, 2);
            this.p22_txt227 = this.caixa(this.tabPage22, "p22_txt227", "Item 2.2.7:", 1, 3);
            this.p22_txt228 = this.caixa(this.tabPage22, "p22_txt228", "Item 2.2.8:", 1, 4);
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "4 Custo Total";
            this.tabPage4.BackColor = Color.White;
            this.p4_txtCT = this.caixa(this.tabPage4, "p4_txtCT", "CT - Custo total:", 0, 0);
            this.p4_txt41 = this.caixa(this.tabPage4, "p4_txt41", "Item 4.1:", 0, 1);
            this.p4_txt42 = this.caixa(this.tabPage4, "p4_txt42", "Item 4.2:", 0, 2);
            this.p4_txt43 = this.caixa(this.tabPage4, "p4_txt43", "Item 4.3:", 0, 3);
            this.p4_txt44 = this.caixa(this.tabPage4, "p4_txt44", "Item 4.4:", 0, 4);
            // 
            // tabPageA1
            // 
            this.tabPageA1.Name = "tabPageA1";
            this.tabPageA1.Text = "Anexo 1";
            this.tabPageA1.BackColor = Color.White;
            this.tabPageA1.Controls.Add(this.pA1_lblPeriodo);
            this.pA1_txtDias2 = this.caixa(this.tabPageA1, "pA1_txtDias2", "Dias úteis:", 0, 1);
            this.pA1_txtDias7 = this.caixa(this.tabPageA1, "pA1_txtDias7", "Sábados:", 0, 2);
            this.pA1_txtDias8 = this.caixa(this.tabPageA1, "pA1_txtDias8", "Domingos e feriados:", 0, 3);
            this.pA1_txtKmsDia2 = this.caixa(this.tabPageA1, "pA1_txtKmsDia2", "Km por dia - úteis:", 1, 1);
            this.pA1_txtKmsDia7 = this.caixa(this.tabPageA1, "pA1_txtKmsDia7", "Km por dia - sábados:", 1, 2);
            this.pA1_txtKmsDia8 = this.caixa(this.tabPageA1, "pA1_txtKmsDia8", "Km por dia - domingos:", 1, 3);
            this.pA1_txtKmsTotal2 = this.caixa(this.tabPageA1, "pA1_txtKmsTotal2", "Km total - úteis:", 2, 1);
            this.pA1_txtKmsTotal7 = this.caixa(this.tabPageA1, "pA1_txtKmsTotal7", "Km total - sábados:", 2, 2);
            this.pA1_txtKmsTotal8 = this.caixa(this.tabPageA1, "pA1_txtKmsTotal8", "Km total - domingos:", 2, 3);
            this.pA1_txtKmsPrograma = this.caixa(this.tabPageA1, "pA1_txtKmsPrograma", "Km programada total:", 0, 5);
            this.pA1_txtKmsMedia = this.caixa(this.tabPageA1, "pA1_txtKmsMedia", "Km programada média:", 0, 6);
            this.pA1_txtKmsOciosa = this.caixa(this.tabPageA1, "pA1_txtKmsOciosa", "Km ociosa mensal:", 0, 7);
            this.pA1_txtKmsConsolidada = this.caixa(this.tabPageA1, "pA1_txtKmsConsolidada", "Km consolidada:", 0, 8);
            // 
            // tabPageA234
            // 
            this.tabPageA234.Name = "tabPageA234";
            this.tabPageA234.Text = "Anexos 2, 3 e 4";
            this.tabPageA234.BackColor = Color.White;
            this.pA2_txtConsumo_combustivel_minimo = this.caixa(this.tabPageA234, "pA2_txtConsumo_combustivel_minimo", "Anexo 2 - Combustível mínimo:", 0, 0);
            this.pA2_txtConsumo_combustivel_maximo = this.caixa(this.tabPageA234, "pA2_txtConsumo_combustivel_maximo", "Anexo 2 - Combustível máximo:", 0, 1);
            this.pA3_txtCoeficiente_minimo = this.caixa(this.tabPageA234, "pA3_txtCoeficiente_minimo", "Anexo 3 - Coeficiente mínimo:", 0, 3);
            this.pA3_txtCoeficiente_maximo = this.caixa(this.tabPageA234, "pA3_txtCoeficiente_maximo", "Anexo 3 - Coeficiente máximo:", 0, 4);
            this.pA4_txtConsumo_arla_minimo = this.caixa(this.tabPageA234, "pA4_txtConsumo_arla_minimo", "Anexo 4 - ARLA mínimo:", 0, 6);
            this.pA4_txtConsumo_arla_maximo = this.caixa(this.tabPageA234, "pA4_txtConsumo_arla_maximo", "Anexo 4 - ARLA máximo:", 0, 7);
            // 
            // tabPageA5
            // 
            this.tabPageA5.Name = "tabPageA5";
            this.tabPageA5.Text = "Anexo 5";
            this.tabPageA5.BackColor = Color.White;
            this.pA5_txt_pneu_dimensao = this.caixa(this.tabPageA5, "pA5_txt_pneu_dimensao", "Dimensão do pneu:", 0, 0);
            this.pA5_txt_pneu_tipo = this.caixa(this.tabPageA5, "pA5_txt_pneu_tipo", "Tipo do pneu:", 0, 1);
            this.pA5_txt_pneu_qtdade = this.caixa(this.tabPageA5, "pA5_txt_pneu_qtdade", "Pneus por veículo:", 0, 2);
            this.pA5_txt_pneu_novo_custo = this.caixa(this.tabPageA5, "pA5_txt_pneu_novo_custo", "Custo do pneu novo:", 0, 3);
            this.pA5_txt_pneu_vida_minimo = this.caixa(this.tabPageA5, "pA5_txt_pneu_vida_minimo", "Vida do pneu - mínimo:", 0, 4);
            this.pA5_txt_pneu_vida_maximo = this.caixa(this.tabPageA5, "pA5_txt_pneu_vida_maximo", "Vida do pneu - máximo:", 0, 5);
            this.pA5_txt_recapagem_minimo = this.caixa(this.tabPageA5, "pA5_txt_recapagem_minimo", "Recapagens - mínimo:", 1, 0);
            this.pA5_txt_recapagem_maximo = this.caixa(this.tabPageA5, "pA5_txt_recapagem_maximo", "Recapagens - máximo:", 1, 1);
            this.pA5_txt_recapagem_qtdade = this.caixa(this.tabPageA5, "pA5_txt_recapagem_qtdade", "Recapagens por pneu:", 1, 2);
            this.pA5_txt_recapagem_custo = this.caixa(this.tabPageA5, "pA5_txt_recapagem_custo", "Custo da recapagem:", 1, 3);
            this.pA5_txt_pneu_rodagem_util = this.caixa(this.tabPageA5, "pA5_txt_pneu_rodagem_util", "Rodagem útil (km):", 1, 4);
            this.pA5_txt_pneu_rodagem_custo = this.caixa(this.tabPageA5, "pA5_txt_pneu_rodagem_custo", "Custo de rodagem por km:", 1, 5);
            // 
            // tabPageA67
            // 
            this.tabPageA67.Name = "tabPageA67";
            this.tabPageA67.Text = "Anexos 6 e 7";
            this.tabPageA67.BackColor = Color.White;
            this.pA6_txt_consumo_pecas_02 = this.caixa(this.tabPageA67, "pA6_txt_consumo_pecas_02", "Anexo 6 - Peças, idade 0 a 2:", 0, 0);
            this.pA6_txt_consumo_pecas_34 = this.caixa(this.tabPageA67, "pA6_txt_consumo_pecas_34", "Anexo 6 - Peças, idade 3 a 4:", 0, 1);
            this.pA6_txt_consumo_pecas_56 = this.caixa(this.tabPageA67, "pA6_txt_consumo_pecas_56", "Anexo 6 - Peças, idade 5 a 6:", 0, 2);
            this.pA6_txt_consumo_pecas_78 = this.caixa(this.tabPageA67, "pA6_txt_consumo_pecas_78", "Anexo 6 - Peças, idade 7 a 8:", 0, 3);
            this.pA6_txt_consumo_pecas_910 = this.caixa(this.tabPageA67, "pA6_txt_consumo_pecas_910", "Anexo 6 - Peças, idade 9 a 10:", 0, 4);
            this.pA6_txt_consumo_pecas_10 = this.caixa(this.tabPageA67, "pA6_txt_consumo_pecas_10", "Anexo 6 - Peças, acima de 10:", 0, 5);
            this.pA7_txt_custo_ambiental_minimo = this.caixa(this.tabPageA67, "pA7_txt_custo_ambiental_minimo", "Anexo 7 - Custo ambiental mínimo:", 1, 0);
            this.pA7_txt_custo_ambiental_maximo = this.caixa(this.tabPageA67, "pA7_txt_custo_ambiental_maximo", "Anexo 7 - Custo ambiental máximo:", 1, 1);
            // 
            // tabPageA8
            // 
            this.tabPageA8.Name = "tabPageA8";
            this.tabPageA8.Text = "Anexo 8";
            this.tabPageA8.BackColor = Color.White;
            this.pA8_txt_deprec_classe_veiculo = this.caixa(this.tabPageA8, "pA8_txt_deprec_classe_veiculo", "Classe do veículo:", 0, 0);
            this.pA8_txt_deprec_vida_util = this.caixa(this.tabPageA8, "pA8_txt_deprec_vida_util", "Vida útil (anos):", 0, 1);
            this.pA8_txt_deprec_valor_residual = this.caixa(this.tabPageA8, "pA8_txt_deprec_valor_residual", "Valor residual:", 0, 2);
            this.pA8_txt_deprec_valor = this.caixa(this.tabPageA8, "pA8_txt_deprec_valor", "Valor da depreciação:", 0, 3);
            this.pA8_txt_deprec_fator0_1 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator0_1", "Fator idade 0 a 1:", 1, 0);
            this.pA8_txt_deprec_fator1_2 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator1_2", "Fator idade 1 a 2:", 1, 1);
            this.pA8_txt_deprec_fator2_3 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator2_3", "Fator idade 2 a 3:", 1, 2);
            this.pA8_txt_deprec_fator3_4 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator3_4", "Fator idade 3 a 4:", 1, 3);
            this.pA8_txt_deprec_fator4_5 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator4_5", "Fator idade 4 a 5:", 1, 4);
            this.pA8_txt_deprec_fator5_6 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator5_6", "Fator idade 5 a 6:", 1, 5);
            this.pA8_txt_deprec_fator6_7 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator6_7", "Fator idade 6 a 7:", 2, 0);
            this.pA8_txt_deprec_fator7_8 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator7_8", "Fator idade 7 a 8:", 2, 1);
            this.pA8_txt_deprec_fator8_9 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator8_9", "Fator idade 8 a 9:", 2, 2);
            this.pA8_txt_deprec_fator9_10 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator9_10", "Fator idade 9 a 10:", 2, 3);
            this.pA8_txt_deprec_fator10_11 = this.caixa(this.tabPageA8, "pA8_txt_deprec_fator10_11", "Fator idade 10 a 11:", 2, 4);
            this.tabPageA8.Controls.Add(this.pA8_GridDepreciacao);
            // 
            // tabPageA10
            // 
            this.tabPageA10.Name = "tabPageA10";
            this.tabPageA10.Text = "Anexo 10";
            this.tabPageA10.BackColor = Color.White;
            this.pA10a_txtFUT = this.caixa(this.tabPageA10, "pA10a_txtFUT", "10.a FUT:", 0, 0);
            this.pA10a_txtFUF = this.caixa(this.tabPageA10, "pA10a_txtFUF", "10.a FUF:", 0, 1);
            this.pA10b_txtFUT = this.caixa(this.tabPageA10, "pA10b_txtFUT", "10.b FUT:", 0, 2);
            this.pA10b_txtFUF = this.caixa(this.tabPageA10, "pA10b_txtFUF", "10.b FUF:", 0, 3);
            this.pA10c_txtFUT = this.caixa(this.tabPageA10, "pA10c_txtFUT", "10.c FUT:", 0, 4);
            this.pA10c_txtFUF = this.caixa(this.tabPageA10, "pA10c_txtFUF", "10.c FUF:", 0, 5);
            this.pA10d_txtMediaATSMotorista = this.caixa(this.tabPageA10, "pA10d_txtMediaATSMotorista", "10.d Média ATS motoristas:", 1, 0);
            this.pA10e_txtMediaATSTrafego = this.caixa(this.tabPageA10, "pA10e_txtMediaATSTrafego", "10.e Média ATS tráfego:", 1, 1);
            this.pA10f_txtMediaATSCobradores = this.caixa(this.tabPageA10, "pA10f_txtMediaATSCobradores", "10.f Média ATS cobradores:", 1, 2);
            // 
            // p1_1_rbtconsolidadomensal
            // 
            this.p1_1_rbtconsolidadomensal.Location = new Point(12, 12);
            this.p1_1_rbtconsolidadomensal.Name = "p1_1_rbtconsolidadomensal";
            this.p1_1_rbtconsolidadomensal.Size = new Size(160, 20);
            this.p1_1_rbtconsolidadomensal.Text = "Consolidado mensal";
            // 
            // p1_1_rbtdetalhado
            // 
            this.p1_1_rbtdetalhado.Location = new Point(180, 12);
            this.p1_1_rbtdetalhado.Name = "p1_1_rbtdetalhado";
            this.p1_1_rbtdetalhado.Size = new Size(120, 20);
            this.p1_1_rbtdetalhado.Text = "Detalhado";
            // 
            // p1_1_lblTitulo
            // 
            this.p1_1_lblTitulo.AutoSize = true;
            this.p1_1_lblTitulo.Location = new Point(362, 44);
            this.p1_1_lblTitulo.Name = "p1_1_lblTitulo";
            this.p1_1_lblTitulo.Text = "Km média mensal:";
            // 
            // p1_1_lblKmsProgramados
            // 
            this.p1_1_lblKmsProgramados.Location = new Point(582, 44);
            this.p1_1_lblKmsProgramados.Size = new Size(115, 18);
            this.p1_1_lblKmsProgramados.Name = "p1_1_lblKmsProgramados";
            this.p1_1_lblKmsProgramados.Text = "";
            this.p1_1_lblKmsProgramados.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnCalcularMovimento
            // 
            this.btnCalcularMovimento.Location = new Point(720, 10);
            this.btnCalcularMovimento.Name = "btnCalcularMovimento";
            this.btnCalcularMovimento.Size = new Size(200, 27);
            this.btnCalcularMovimento.Text = "Calcular KM / Movimento";
            this.btnCalcularMovimento.UseVisualStyleBackColor = true;
            this.btnCalcularMovimento.Click += new System.EventHandler(this.btnCalcularMovimento_Click);
            // 
            // pA1_lblPeriodo
            // 
            this.pA1_lblPeriodo.Location = new Point(12, 14);
            this.pA1_lblPeriodo.Size = new Size(300, 18);
            this.pA1_lblPeriodo.Name = "pA1_lblPeriodo";
            this.pA1_lblPeriodo.Text = "";
            // 
            // p1_1_GridLinhas
            // 
            this.p1_1_GridLinhas.AllowUserToAddRows = false;
            this.p1_1_GridLinhas.AllowUserToDeleteRows = false;
            this.p1_1_GridLinhas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.p1_1_GridLinhas.AutoGenerateColumns = false;
            this.p1_1_GridLinhas.BackgroundColor = Color.White;
            this.p1_1_GridLinhas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.p1_1_GridLinhas.Location = new Point(12, 76);
            this.p1_1_GridLinhas.Name = "p1_1_GridLinhas";
            this.p1_1_GridLinhas.ReadOnly = true;
            this.p1_1_GridLinhas.RowHeadersVisible = false;
            this.p1_1_GridLinhas.Size = new Size(1056, 480);
            this.coluna(this.p1_1_GridLinhas, "idNomeLinha", "Cód.");
            this.coluna(this.p1_1_GridLinhas, "linha", "Linha");
            this.coluna(this.p1_1_GridLinhas, "complemento", "Complemento");
            this.coluna(this.p1_1_GridLinhas, "kmsLinha", "Km Linha");
            this.coluna(this.p1_1_GridLinhas, "diasOperacao2", "Dias Úteis");
            this.coluna(this.p1_1_GridLinhas, "diasOperacao7", "Dias Sáb.");
            this.coluna(this.p1_1_GridLinhas, "diasOperacao8", "Dias Dom.");
            this.coluna(this.p1_1_GridLinhas, "viagensDia2", "Viagens Úteis");
            this.coluna(this.p1_1_GridLinhas, "viagensDia7", "Viagens Sáb.");
            this.coluna(this.p1_1_GridLinhas, "viagensDia8", "Viagens Dom.");
            this.coluna(this.p1_1_GridLinhas, "kmsProgramados2", "Km Viagem Úteis");
            this.coluna(this.p1_1_GridLinhas, "kmsProgramados7", "Km Viagem Sáb.");
            this.coluna(this.p1_1_GridLinhas, "kmsProgramados8", "Km Viagem Dom.");
            this.coluna(this.p1_1_GridLinhas, "kmsOciosos2", "Km Ociosos Úteis");
            this.coluna(this.p1_1_GridLinhas, "kmsOciosos7", "Km Ociosos Sáb.");
            this.coluna(this.p1_1_GridLinhas, "kmsOciosos8", "Km Ociosos Dom.");
            this.coluna(this.p1_1_GridLinhas, "kmsProgramadosMensal2", "Km Mensal Úteis");
            this.coluna(this.p1_1_GridLinhas, "kmsProgramadosMensal7", "Km Mensal Sáb.");
            this.coluna(this.p1_1_GridLinhas, "kmsProgramadosMensal8", "Km Mensal Dom.");
            // 
            // p1_2_GridFrota
            // 
            this.p1_2_GridFrota.AllowUserToAddRows = false;
            this.p1_2_GridFrota.AllowUserToDeleteRows = false;
            this.p1_2_GridFrota.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.p1_2_GridFrota.AutoGenerateColumns = false;
            this.p1_2_GridFrota.BackgroundColor = Color.White;
            this.p1_2_GridFrota.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.p1_2_GridFrota.Location = new Point(12, 112);
            this.p1_2_GridFrota.Name = "p1_2_GridFrota";
            this.p1_2_GridFrota.ReadOnly = true;
            this.p1_2_GridFrota.RowHeadersVisible = false;
            this.p1_2_GridFrota.Size = new Size(600, 440);
            this.coluna(this.p1_2_GridFrota, "classe_veiculo_descricao", "Classe");
            this.coluna(this.p1_2_GridFrota, "idade", "Idade");
            this.coluna(this.p1_2_GridFrota, "sem_ar_manual", "Sem ar - manual");
            this.coluna(this.p1_2_GridFrota, "sem_ar_automatico", "Sem ar - automático");
            // 
            // pA8_GridDepreciacao
            // 
            this.pA8_GridDepreciacao.AllowUserToAddRows = false;
            this.pA8_GridDepreciacao.AllowUserToDeleteRows = false;
            this.pA8_GridDepreciacao.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.pA8_GridDepreciacao.AutoGenerateColumns = false;
            this.pA8_GridDepreciacao.BackgroundColor = Color.White;
            this.pA8_GridDepreciacao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pA8_GridDepreciacao.Location = new Point(12, 190);
            this.pA8_GridDepreciacao.Name = "pA8_GridDepreciacao";
            this.pA8_GridDepreciacao.ReadOnly = true;
            this.pA8_GridDepreciacao.RowHeadersVisible = false;
            this.pA8_GridDepreciacao.Size = new Size(900, 370);
            this.coluna(this.pA8_GridDepreciacao, "classe_veiculo_descricao", "Classe");
            this.coluna(this.pA8_GridDepreciacao, "idade", "Idade");
            this.coluna(this.pA8_GridDepreciacao, "deprec_fator", "Fator");
            this.coluna(this.pA8_GridDepreciacao, "deprec_calculo1_manual", "Cálculo 1 - manual");
            this.coluna(this.pA8_GridDepreciacao, "deprec_calculo1_automatico", "Cálculo 1 - automático");
            this.coluna(this.pA8_GridDepreciacao, "deprec_calculo2_manual", "Cálculo 2 - manual");
            this.coluna(this.pA8_GridDepreciacao, "deprec_calculo2_automatico", "Cálculo 2 - automático");
            // 
            // FrmPlanilhasCusto
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1108, 700);
            this.Controls.Add(this.panelMsgs);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gboxPeriodo);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.Name = "FrmPlanilhasCusto";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Planilha de Custos";
            this.Load += new System.EventHandler(this.FrmPlanilhasCusto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.p1_1_GridLinhas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p1_2_GridFrota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pA8_GridDepreciacao)).EndInit();
            this.gboxPeriodo.ResumeLayout(false);
            this.gboxPeriodo.PerformLayout();
            this.panelMsgs.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A labelled box of a section: the label, then the TextBox, in column coluna and line
        /// linha of the tab page.
        /// </summary>
        private TextBox caixa(TabPage pagina, string nome, string rotulo, int coluna, int linha)
        {
            Label label = new Label();
            label.Location = new Point(12 + coluna * 360, 17 + linha * 28);
            label.Size = new Size(215, 18);
            label.Text = rotulo;
            TextBox caixa = new TextBox();
            caixa.Location = new Point(230 + coluna * 360, 14 + linha * 28);
            caixa.Name = nome;
            caixa.Size = new Size(115, 21);
            caixa.TextAlign = HorizontalAlignment.Right;
            pagina.Controls.Add(label);
            pagina.Controls.Add(caixa);
            return caixa;
        }

        /// <summary>A grid column bound to the property of the listed section rows.</summary>
        private void coluna(DataGridView grade, string propriedade, string titulo)
        {
            DataGridViewTextBoxColumn coluna = new DataGridViewTextBoxColumn();
            coluna.DataPropertyName = propriedade;
            coluna.HeaderText = titulo;
            coluna.Name = propriedade;
            coluna.Width = 85;
            grade.Columns.Add(coluna);
        }

        #endregion
    }
}
