/*
 * Lists the operational sheets of one type within a date range in a grid, shows the check flags
 * and user notes of the sheet under the cursor, lets an allowed user toggle the financial flag,
 * and opens a report for the same range. The constructor stores the filter, the Load event fills
 * the header and calls carregarPlanilhas, and entering a grid cell calls carregarTelaPlanilha with
 * the hidden id from column 0. The financial checkbox handler reads that id back from
 * txtPlanilhaId, saves the new state, then reloads the grid and returns to the same cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using GMap.NET.WindowsForms;
using GMap.NET;
using Trafego.Entidades;
using Trafego.Interface;
using Microsoft.Reporting.WinForms;



namespace Trafego.Interface
{
    public class FrmMovimentoPlanilha : Form
    {
        private BindingSource PlanilhaOperacionalBindingSource;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtDataFinal;
        private Label label25;
        private TextBox txtTipo;
        private Label label24;
        private TextBox txtDataInicial;
        private DataGridView dataGridView1;
        private Button button1;
        private TextBox txtDiaSemana2;
        private TextBox txtDiaSemana1;
        private TextBox txtConfereFinanceiroUsuario;
        private TextBox txtConfereOperacionalUsuario;
        private TextBox txtConfereMovimentoUsuario;
        private CheckBox chkConfereOperacional;
        private CheckBox chkConfereFinanceiro;
        private CheckBox chkConfereMovimento;
        private Label label2;
        private TextBox txtDataPlanilha;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnData;
        private DataGridViewTextBoxColumn ColumnKmsRodados;
        private DataGridViewTextBoxColumn ColumnKmsProgramados;
        private DataGridViewTextBoxColumn ColumnKmsUteis;
        private DataGridViewTextBoxColumn ColumnKmsOciososTotal;
        private DataGridViewTextBoxColumn ColumnOciososDesconto;
        private DataGridViewTextBoxColumn Column_KmsPagar;
        private DataGridViewTextBoxColumn ColumnPassageiros;
        private DataGridViewCheckBoxColumn ColumnConferencia;
        private DataGridViewCheckBoxColumn ColumnOperacional;
        private DataGridViewCheckBoxColumn ColumnFinanceiro;
        /// <summary>
        /// Hidden box holding the id of the sheet shown in the panel; the financial checkbox
        /// handler parses it to know which record to update.
        /// </summary>
        private TextBox txtPlanilhaId;

        /// <summary>
        /// Filter values set once by the constructor and reused by the grid load, the report button
        /// and the reload after saving.
        /// </summary>
        private int tipo = 0;
        private String tipoDesc = "";
        private String dataInicial = "";
        private String dataFinal = "";

        private IContainer components = null;

        /// <summary>
        /// The values are stored before InitializeComponent, and they are only read later when Load
        /// fires.
        /// </summary>
        public FrmMovimentoPlanilha(int FormTipo, String FormDataInicial, String FormDataFinal, string FormTipoDesc)
        {
            tipo = FormTipo;
            tipoDesc = FormTipoDesc;
            dataInicial = FormDataInicial;
            dataFinal = FormDataFinal;

            InitializeComponent();
        }

        private void FrmMovimentoPlanilha_Load(object sender, EventArgs e)
        {
            dataGridView1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;

            txtTipo.Text = tipoDesc;
            txtDataInicial.Text = dataInicial;
            txtDataFinal.Text = dataFinal;

            // DateTime.Parse throws if the passed text is not a date; the day name follows the
            // current culture and is shown in upper case.
            txtDiaSemana1.Text = DateTime.Parse(dataInicial).ToString("dddd").ToUpper();
            txtDiaSemana2.Text = DateTime.Parse(dataFinal).ToString("dddd").ToUpper();

            carregarPlanilhas();



        }

        private void carregarPlanilhas()
        {
            PlanilhaOperacional P = new PlanilhaOperacional();
            List<PlanilhaOperacional> L = new List<PlanilhaOperacional>();
            String cSql = "";

            // tipo is an int and is joined in directly; in the date texts each single quote is
            // doubled so it stays inside the SQL literal, and null becomes an empty string. With
            // tipo 3 the fragment starts " where tipo = 3 and data >= '".
            cSql = " where tipo = " + tipo + " and data >= '" + (dataInicial ?? "").Replace("'", "''") + "' and data <= '" + (dataFinal ?? "").Replace("'", "''") + "'";
            L = P.listar(cSql);
            // Returning here skips the Clear below, so an empty result leaves the rows already in
            // the grid.
            if (L.Count == 0)
            {
                MessageBox.Show("Período sem registros, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            dataGridView1.Rows.Clear();

            foreach (PlanilhaOperacional cPlanilha in L)
            {
                // Values must follow the grid's column order: the id goes to hidden column 0,
                // which the CellEnter handler reads back.
                dataGridView1.Rows.Add(cPlanilha.id, cPlanilha.data, cPlanilha.kms_rodados, cPlanilha.kms_programado, cPlanilha.kms_uteis, cPlanilha.kms_ociosos_total, cPlanilha.kms_ociosos_desconto, cPlanilha.kms_pagos, cPlanilha.passageiros, cPlanilha.confere_movimento, cPlanilha.confere_operacional, cPlanilha.confere_financeiro);
            }




        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
        }

        private void FrmMovimentoPlanilha_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FrmMovimentoPlanilhaRelatorio L = new FrmMovimentoPlanilhaRelatorio( tipo, dataInicial, dataFinal, tipoDesc);
            L.ShowDialog();
        }

        /// <summary>
        /// Each check flag counts as checked only when it equals 1; any other value leaves its box
        /// unchecked.
        /// </summary>
        public void carregarTelaPlanilha(int id)
        {
            PlanilhaOperacional P = new PlanilhaOperacional();
            String cSql = "";

            cSql = " where id=" + id;
            P = P.carregar(cSql);

            txtPlanilhaId.Text = P.id.ToString();
            txtDataPlanilha.Text = P.data.ToShortDateString();

            if (P.confere_movimento == 1)
            {
                chkConfereMovimento.Checked = true;
            }
            else
            {
                chkConfereMovimento.Checked = false;
            }
            if (P.confere_operacional == 1)
            {
                chkConfereOperacional.Checked = true;
            }
            else
            {
                chkConfereOperacional.Checked = false;
            }
            if (P.confere_financeiro == 1)
            {
                chkConfereFinanceiro.Checked = true;
            }
            else
            {
                chkConfereFinanceiro.Checked = false;
            }

            txtConfereMovimentoUsuario.Text = P.confere_movimento_usuario;
            txtConfereOperacionalUsuario.Text = P.confere_operacional_usuario;
            txtConfereFinanceiroUsuario.Text = P.confere_financeiro_usuario;

            // Only the financial box can become enabled, and only for a profile with that right
            // once the movement and operational checks are both set; the designer leaves the other
            // two boxes disabled.
            if (Perfil.usuarioConfereFinanceiro && chkConfereMovimento.Checked && chkConfereOperacional.Checked)
            {
                chkConfereFinanceiro.Enabled = true;
            }
            else
            {
                chkConfereFinanceiro.Enabled = false;
            }

        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the hidden id column filled by carregarPlanilhas.
            int cPlanilhaId = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);

            carregarTelaPlanilha(cPlanilhaId);

        }

        /// <summary>
        /// By the time Click is raised the CheckBox has already toggled Checked, so the branch
        /// below reads the new state.
        /// </summary>
        private void chkConfereFinanceiro_Click(object sender, EventArgs e)
        {
            int conferido = 1;

            int planilha_id = 0;

			try	{
    			// The text is empty until a row has been entered, so the parse fails and nothing
    			// is written.
    			planilha_id = Int32.Parse(txtPlanilhaId.Text);
			} catch	{
				MessageBox.Show("ERRO na gravação de CONFERIDO na Planilha, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
			}

            if (chkConfereFinanceiro.Checked)
            {
                conferido = 1;
                // The same text is shown on screen and passed below as the stored note for the
                // change.
                txtConfereFinanceiroUsuario.Text = "MARCADO - " + Perfil.usuario.Trim() + " em " + DateTime.Now;
            }
            else
            {
                conferido = 0;
                txtConfereFinanceiroUsuario.Text = "DESMARCADO - " + Perfil.usuario.Trim() + " em " + DateTime.Now;
            }

            PlanilhaOperacional P = new PlanilhaOperacional();
            P.atualizarConfereFinanceiro(planilha_id, conferido, txtConfereFinanceiroUsuario.Text);
            // The reload moves the current cell to the first row; it goes back to this sheet's.
            int linha = dataGridView1.CurrentCell.RowIndex;
            int coluna = dataGridView1.CurrentCell.ColumnIndex;
            carregarPlanilhas();
            // Setting CurrentCell raises CellEnter, which reloads the side panel from the saved
            // record.
            dataGridView1.CurrentCell = dataGridView1.Rows[linha].Cells[coluna];


        }

        /// <summary>
        /// components owns the BindingSource created in InitializeComponent, so disposing it
        /// releases that too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load, FormClosing, grid CellEnter, print button and
        /// financial checkbox Click events; no other checkbox gets a handler, so those boxes only
        /// display values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMovimentoPlanilha));
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txtDataFinal = new TextBox();
            this.label25 = new Label();
            this.txtTipo = new TextBox();
            this.label24 = new Label();
            this.txtDataInicial = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            this.txtDiaSemana1 = new TextBox();
            this.txtDiaSemana2 = new TextBox();
            this.txtConfereFinanceiroUsuario = new TextBox();
            this.txtConfereOperacionalUsuario = new TextBox();
            this.txtConfereMovimentoUsuario = new TextBox();
            this.chkConfereOperacional = new CheckBox();
            this.chkConfereFinanceiro = new CheckBox();
            this.chkConfereMovimento = new CheckBox();
            this.label2 = new Label();
            this.txtDataPlanilha = new TextBox();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnData = new DataGridViewTextBoxColumn();
            this.ColumnKmsRodados = new DataGridViewTextBoxColumn();
            this.ColumnKmsProgramados = new DataGridViewTextBoxColumn();
            this.ColumnKmsUteis = new DataGridViewTextBoxColumn();
            this.ColumnKmsOciososTotal = new DataGridViewTextBoxColumn();
            this.ColumnOciososDesconto = new DataGridViewTextBoxColumn();
            this.Column_KmsPagar = new DataGridViewTextBoxColumn();
            this.ColumnPassageiros = new DataGridViewTextBoxColumn();
            this.ColumnConferencia = new DataGridViewCheckBoxColumn();
            this.ColumnOperacional = new DataGridViewCheckBoxColumn();
            this.ColumnFinanceiro = new DataGridViewCheckBoxColumn();
            this.txtPlanilhaId = new TextBox();
            this.PlanilhaOperacionalBindingSource = new BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.PlanilhaOperacionalBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPlanilhaId);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDataPlanilha);
            this.groupBox1.Controls.Add(this.txtConfereFinanceiroUsuario);
            this.groupBox1.Controls.Add(this.txtConfereOperacionalUsuario);
            this.groupBox1.Controls.Add(this.txtDiaSemana2);
            this.groupBox1.Controls.Add(this.txtConfereMovimentoUsuario);
            this.groupBox1.Controls.Add(this.txtDiaSemana1);
            this.groupBox1.Controls.Add(this.chkConfereOperacional);
            this.groupBox1.Controls.Add(this.chkConfereFinanceiro);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.chkConfereMovimento);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDataFinal);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txtTipo);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txtDataInicial);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.FromArgb(0, 64, 128);
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(944, 121);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados do Relatório.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 71);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 15);
            this.label1.TabIndex = 77;
            this.label1.Text = "Data Final:";
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.Enabled = false;
            this.txtDataFinal.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDataFinal.Location = new Point(81, 69);
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Size = new Size(71, 21);
            this.txtDataFinal.TabIndex = 76;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new Point(43, 23);
            this.label25.Name = "label25";
            this.label25.Size = new Size(34, 15);
            this.label25.TabIndex = 75;
            this.label25.Text = "Tipo:";
            // 
            // txtTipo
            // 
            this.txtTipo.Enabled = false;
            this.txtTipo.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTipo.Location = new Point(81, 21);
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.Size = new Size(190, 21);
            this.txtTipo.TabIndex = 74;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new Point(7, 48);
            this.label24.Name = "label24";
            this.label24.Size = new Size(71, 15);
            this.label24.TabIndex = 73;
            this.label24.Text = "Data Inicial:";
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.Enabled = false;
            this.txtDataInicial.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDataInicial.Location = new Point(81, 45);
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Size = new Size(71, 21);
            this.txtDataInicial.TabIndex = 72;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnData,
            this.ColumnKmsRodados,
            this.ColumnKmsProgramados,
            this.ColumnKmsUteis,
            this.ColumnKmsOciososTotal,
            this.ColumnOciososDesconto,
            this.Column_KmsPagar,
            this.ColumnPassageiros,
            this.ColumnConferencia,
            this.ColumnOperacional,
            this.ColumnFinanceiro});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 121);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(0, 64, 128);
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(944, 355);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // button1
            // 
            this.button1.Cursor = Cursors.Hand;
            this.button1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = global::Trafego.Properties.Resources.impressora;
            this.button1.Location = new Point(763, 75);
            this.button1.Name = "button1";
            this.button1.Size = new Size(158, 38);
            this.button1.TabIndex = 78;
            this.button1.Text = "Imprimir Planilha";
            this.button1.TextAlign = ContentAlignment.MiddleRight;
            this.button1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // txtDiaSemana1
            // 
            this.txtDiaSemana1.Enabled = false;
            this.txtDiaSemana1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaSemana1.Location = new Point(158, 45);
            this.txtDiaSemana1.Name = "txtDiaSemana1";
            this.txtDiaSemana1.Size = new Size(113, 21);
            this.txtDiaSemana1.TabIndex = 79;
            this.txtDiaSemana1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtDiaSemana2
            // 
            this.txtDiaSemana2.Enabled = false;
            this.txtDiaSemana2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaSemana2.Location = new Point(158, 69);
            this.txtDiaSemana2.Name = "txtDiaSemana2";
            this.txtDiaSemana2.Size = new Size(113, 21);
            this.txtDiaSemana2.TabIndex = 80;
            this.txtDiaSemana2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtConfereFinanceiroUsuario
            // 
            this.txtConfereFinanceiroUsuario.Enabled = false;
            this.txtConfereFinanceiroUsuario.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtConfereFinanceiroUsuario.Location = new Point(463, 90);
            this.txtConfereFinanceiroUsuario.Name = "txtConfereFinanceiroUsuario";
            this.txtConfereFinanceiroUsuario.Size = new Size(248, 21);
            this.txtConfereFinanceiroUsuario.TabIndex = 130;
            // 
            // txtConfereOperacionalUsuario
            // 
            this.txtConfereOperacionalUsuario.Enabled = false;
            this.txtConfereOperacionalUsuario.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtConfereOperacionalUsuario.Location = new Point(463, 67);
            this.txtConfereOperacionalUsuario.Name = "txtConfereOperacionalUsuario";
            this.txtConfereOperacionalUsuario.Size = new Size(248, 21);
            this.txtConfereOperacionalUsuario.TabIndex = 129;
            // 
            // txtConfereMovimentoUsuario
            // 
            this.txtConfereMovimentoUsuario.Enabled = false;
            this.txtConfereMovimentoUsuario.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtConfereMovimentoUsuario.Location = new Point(463, 43);
            this.txtConfereMovimentoUsuario.Name = "txtConfereMovimentoUsuario";
            this.txtConfereMovimentoUsuario.Size = new Size(248, 21);
            this.txtConfereMovimentoUsuario.TabIndex = 126;
            // 
            // chkConfereOperacional
            // 
            this.chkConfereOperacional.AutoSize = true;
            this.chkConfereOperacional.Enabled = false;
            this.chkConfereOperacional.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkConfereOperacional.ForeColor = Color.FromArgb(0, 64, 128);
            this.chkConfereOperacional.Location = new Point(314, 69);
            this.chkConfereOperacional.Name = "chkConfereOperacional";
            this.chkConfereOperacional.Size = new Size(153, 19);
            this.chkConfereOperacional.TabIndex = 127;
            this.chkConfereOperacional.Text = "Conferido Operacional.";
            this.chkConfereOperacional.UseVisualStyleBackColor = true;
            // 
            // chkConfereFinanceiro
            // 
            this.chkConfereFinanceiro.AutoSize = true;
            this.chkConfereFinanceiro.Enabled = false;
            this.chkConfereFinanceiro.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkConfereFinanceiro.ForeColor = Color.FromArgb(0, 64, 128);
            this.chkConfereFinanceiro.Location = new Point(314, 91);
            this.chkConfereFinanceiro.Name = "chkConfereFinanceiro";
            this.chkConfereFinanceiro.Size = new Size(139, 19);
            this.chkConfereFinanceiro.TabIndex = 128;
            this.chkConfereFinanceiro.Text = "Faturado Financeiro.";
            this.chkConfereFinanceiro.UseVisualStyleBackColor = true;
            this.chkConfereFinanceiro.Click += new EventHandler(this.chkConfereFinanceiro_Click);
            // 
            // chkConfereMovimento
            // 
            this.chkConfereMovimento.AutoSize = true;
            this.chkConfereMovimento.Enabled = false;
            this.chkConfereMovimento.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkConfereMovimento.ForeColor = Color.FromArgb(0, 64, 128);
            this.chkConfereMovimento.Location = new Point(314, 44);
            this.chkConfereMovimento.Name = "chkConfereMovimento";
            this.chkConfereMovimento.Size = new Size(145, 19);
            this.chkConfereMovimento.TabIndex = 126;
            this.chkConfereMovimento.Text = "Conferido Movimento.";
            this.chkConfereMovimento.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(311, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(106, 15);
            this.label2.TabIndex = 132;
            this.label2.Text = "Data Operacional.";
            // 
            // txtDataPlanilha
            // 
            this.txtDataPlanilha.Enabled = false;
            this.txtDataPlanilha.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDataPlanilha.Location = new Point(463, 19);
            this.txtDataPlanilha.Name = "txtDataPlanilha";
            this.txtDataPlanilha.Size = new Size(71, 21);
            this.txtDataPlanilha.TabIndex = 131;
            // 
            // ColumnID
            // 
            this.ColumnID.HeaderText = "id";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Visible = false;
            // 
            // ColumnData
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.ColumnData.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnData.HeaderText = "Data";
            this.ColumnData.Name = "ColumnData";
            this.ColumnData.ReadOnly = true;
            this.ColumnData.Width = 70;
            // 
            // ColumnKmsRodados
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.ColumnKmsRodados.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnKmsRodados.HeaderText = "Kms Rodados";
            this.ColumnKmsRodados.Name = "ColumnKmsRodados";
            this.ColumnKmsRodados.ReadOnly = true;
            this.ColumnKmsRodados.Width = 80;
            // 
            // ColumnKmsProgramados
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.ColumnKmsProgramados.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnKmsProgramados.HeaderText = "Kms Programados";
            this.ColumnKmsProgramados.Name = "ColumnKmsProgramados";
            this.ColumnKmsProgramados.ReadOnly = true;
            this.ColumnKmsProgramados.Width = 90;
            // 
            // ColumnKmsUteis
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.ColumnKmsUteis.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnKmsUteis.HeaderText = "Kms Uteis";
            this.ColumnKmsUteis.Name = "ColumnKmsUteis";
            this.ColumnKmsUteis.ReadOnly = true;
            this.ColumnKmsUteis.Width = 80;
            // 
            // ColumnKmsOciososTotal
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.ColumnKmsOciososTotal.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnKmsOciososTotal.HeaderText = "Ociosos Total";
            this.ColumnKmsOciososTotal.Name = "ColumnKmsOciososTotal";
            this.ColumnKmsOciososTotal.ReadOnly = true;
            this.ColumnKmsOciososTotal.Width = 80;
            // 
            // ColumnOciososDesconto
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.ColumnOciososDesconto.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnOciososDesconto.HeaderText = "Ociosos Descontar";
            this.ColumnOciososDesconto.Name = "ColumnOciososDesconto";
            this.ColumnOciososDesconto.ReadOnly = true;
            this.ColumnOciososDesconto.Width = 80;
            // 
            // Column_KmsPagar
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.Column_KmsPagar.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column_KmsPagar.HeaderText = "Kms Pagar";
            this.Column_KmsPagar.Name = "Column_KmsPagar";
            this.Column_KmsPagar.ReadOnly = true;
            this.Column_KmsPagar.Width = 80;
            // 
            // ColumnPassageiros
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.ColumnPassageiros.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnPassageiros.HeaderText = "Passageiros";
            this.ColumnPassageiros.Name = "ColumnPassageiros";
            this.ColumnPassageiros.ReadOnly = true;
            this.ColumnPassageiros.Width = 80;
            // 
            // ColumnConferencia
            // 
            this.ColumnConferencia.HeaderText = "Conferência";
            this.ColumnConferencia.Name = "ColumnConferencia";
            this.ColumnConferencia.ReadOnly = true;
            this.ColumnConferencia.Width = 80;
            // 
            // ColumnOperacional
            // 
            this.ColumnOperacional.HeaderText = "Operacional";
            this.ColumnOperacional.Name = "ColumnOperacional";
            this.ColumnOperacional.ReadOnly = true;
            this.ColumnOperacional.Width = 80;
            // 
            // ColumnFinanceiro
            // 
            this.ColumnFinanceiro.HeaderText = "Financeiro";
            this.ColumnFinanceiro.Name = "ColumnFinanceiro";
            this.ColumnFinanceiro.ReadOnly = true;
            this.ColumnFinanceiro.Width = 80;
            // 
            // txtPlanilhaId
            // 
            this.txtPlanilhaId.Enabled = false;
            this.txtPlanilhaId.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPlanilhaId.Location = new Point(663, 20);
            this.txtPlanilhaId.Name = "txtPlanilhaId";
            this.txtPlanilhaId.Size = new Size(48, 21);
            this.txtPlanilhaId.TabIndex = 133;
            this.txtPlanilhaId.Visible = false;
            // 
            // PlanilhaOperacionalBindingSource
            // 
            this.PlanilhaOperacionalBindingSource.DataSource = typeof(PlanilhaOperacional);
            // 
            // FrmMovimentoPlanilha
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(944, 476);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMovimentoPlanilha";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Movimento Operacional - Períodos.";
            this.FormClosing += new FormClosingEventHandler(this.FrmMovimentoPlanilha_FormClosing);
            this.Load += new EventHandler(this.FrmMovimentoPlanilha_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.PlanilhaOperacionalBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
