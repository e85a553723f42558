namespace Trafego.Interface
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Trafego.Properties;
    using System;

    partial class FrmMovimentoGerar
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMovimentoGerar));
            this.btnEscalasErros = new System.Windows.Forms.Button();
            this.chkBloquearDiasAnteriores = new System.Windows.Forms.CheckBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.gboxTipo = new System.Windows.Forms.GroupBox();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.txtData = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.gboxDiaSemana = new System.Windows.Forms.GroupBox();
            this.rbtDia9 = new System.Windows.Forms.RadioButton();
            this.rbtDia8 = new System.Windows.Forms.RadioButton();
            this.rbtDia7 = new System.Windows.Forms.RadioButton();
            this.rbtDia2 = new System.Windows.Forms.RadioButton();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnNovo = new System.Windows.Forms.Button();
            this.txtDesbloquear = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIdTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.txtVALRALOR = new System.Windows.Forms.TextBox();
            this.txtOperadora = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMsg3 = new System.Windows.Forms.Label();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.lblMsg4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancelarProcesso = new System.Windows.Forms.Button();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelProgresso = new System.Windows.Forms.Panel();
            this.labelStatus2 = new System.Windows.Forms.Label();
            this.labelStatus1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.lblMsg5 = new System.Windows.Forms.Label();
            this.gboxTipo.SuspendLayout();
            this.gboxDiaSemana.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelProgresso.SuspendLayout();
            this.SuspendLayout();
            //
            // btnEscalasErros
            //
            this.btnEscalasErros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEscalasErros.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEscalasErros.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(79)))));
            this.btnEscalasErros.Image = global::Trafego.Properties.Resources._58;
            this.btnEscalasErros.Location = new System.Drawing.Point(453, 36);
            this.btnEscalasErros.Name = "btnEscalasErros";
            this.btnEscalasErros.Size = new System.Drawing.Size(150, 39);
            this.btnEscalasErros.TabIndex = 5;
            this.btnEscalasErros.Text = "Viagens sem Motoristas";
            this.btnEscalasErros.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEscalasErros.UseVisualStyleBackColor = true;
            this.btnEscalasErros.Click += new System.EventHandler(this.btnEscalasErros_Click);
            //
            // chkBloquearDiasAnteriores
            //
            this.chkBloquearDiasAnteriores.AutoSize = true;
            this.chkBloquearDiasAnteriores.Checked = true;
            this.chkBloquearDiasAnteriores.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBloquearDiasAnteriores.Enabled = false;
            this.chkBloquearDiasAnteriores.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBloquearDiasAnteriores.ForeColor = System.Drawing.Color.White;
            this.chkBloquearDiasAnteriores.Location = new System.Drawing.Point(765, 60);
            this.chkBloquearDiasAnteriores.Name = "chkBloquearDiasAnteriores";
            this.chkBloquearDiasAnteriores.Size = new System.Drawing.Size(166, 19);
            this.chkBloquearDiasAnteriores.TabIndex = 4;
            this.chkBloquearDiasAnteriores.Text = "Bloquear Dias Anteriores.";
            this.chkBloquearDiasAnteriores.UseVisualStyleBackColor = true;
            //
            // btnCancelar
            //
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Enabled = false;
            this.btnCancelar.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(79)))));
            this.btnCancelar.Image = global::Trafego.Properties.Resources.undo;
            this.btnCancelar.Location = new System.Drawing.Point(609, 81);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(150, 39);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar Criação";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            //
            // gboxTipo
            //
            this.gboxTipo.Controls.Add(this.cmbTipo);
            this.gboxTipo.Controls.Add(this.txtData);
            this.gboxTipo.Controls.Add(this.label1);
            this.gboxTipo.Enabled = false;
            this.gboxTipo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gboxTipo.ForeColor = System.Drawing.Color.White;
            this.gboxTipo.Location = new System.Drawing.Point(8, 30);
            this.gboxTipo.Name = "gboxTipo";
            this.gboxTipo.Size = new System.Drawing.Size(245, 88);
            this.gboxTipo.TabIndex = 0;
            this.gboxTipo.TabStop = false;
            this.gboxTipo.Text = "Selecionar tipo dos horários.";
            //
            // cmbTipo
            //
            this.cmbTipo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Location = new System.Drawing.Point(6, 18);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(230, 23);
            this.cmbTipo.TabIndex = 0;
            //
            // txtData
            //
            this.txtData.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtData.CalendarMonthBackground = System.Drawing.Color.Gainsboro;
            this.txtData.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtData.Location = new System.Drawing.Point(137, 50);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(99, 21);
            this.txtData.TabIndex = 1;
            this.txtData.ValueChanged += new System.EventHandler(this.txtData_ValueChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(31, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Data Operacional:";
            //
            // gboxDiaSemana
            //
            this.gboxDiaSemana.Controls.Add(this.rbtDia9);
            this.gboxDiaSemana.Controls.Add(this.rbtDia8);
            this.gboxDiaSemana.Controls.Add(this.rbtDia7);
            this.gboxDiaSemana.Controls.Add(this.rbtDia2);
            this.gboxDiaSemana.Enabled = false;
            this.gboxDiaSemana.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gboxDiaSemana.ForeColor = System.Drawing.Color.White;
            this.gboxDiaSemana.Location = new System.Drawing.Point(267, 29);
            this.gboxDiaSemana.Name = "gboxDiaSemana";
            this.gboxDiaSemana.Size = new System.Drawing.Size(173, 92);
            this.gboxDiaSemana.TabIndex = 1;
            this.gboxDiaSemana.TabStop = false;
            this.gboxDiaSemana.Text = "Escalas com horários de.";
            //
            // rbtDia9
            //
            this.rbtDia9.AutoSize = true;
            this.rbtDia9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbtDia9.Location = new System.Drawing.Point(8, 70);
            this.rbtDia9.Name = "rbtDia9";
            this.rbtDia9.Size = new System.Drawing.Size(85, 19);
            this.rbtDia9.TabIndex = 3;
            this.rbtDia9.TabStop = true;
            this.rbtDia9.Text = "Recessos.";
            this.rbtDia9.UseVisualStyleBackColor = true;
            //
            // rbtDia8
            //
            this.rbtDia8.AutoSize = true;
            this.rbtDia8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbtDia8.Location = new System.Drawing.Point(8, 52);
            this.rbtDia8.Name = "rbtDia8";
            this.rbtDia8.Size = new System.Drawing.Size(148, 19);
            this.rbtDia8.TabIndex = 2;
            this.rbtDia8.TabStop = true;
            this.rbtDia8.Text = "Domingos e Feriados.";
            this.rbtDia8.UseVisualStyleBackColor = true;
            //
            // rbtDia7
            //
            this.rbtDia7.AutoSize = true;
            this.rbtDia7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbtDia7.Location = new System.Drawing.Point(8, 34);
            this.rbtDia7.Name = "rbtDia7";
            this.rbtDia7.Size = new System.Drawing.Size(78, 19);
            this.rbtDia7.TabIndex = 1;
            this.rbtDia7.TabStop = true;
            this.rbtDia7.Text = "Sábados.";
            this.rbtDia7.UseVisualStyleBackColor = true;
            //
            // rbtDia2
            //
            this.rbtDia2.AutoSize = true;
            this.rbtDia2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbtDia2.Location = new System.Drawing.Point(8, 16);
            this.rbtDia2.Name = "rbtDia2";
            this.rbtDia2.Size = new System.Drawing.Size(152, 19);
            this.rbtDia2.TabIndex = 0;
            this.rbtDia2.TabStop = true;
            this.rbtDia2.Text = "Segunda à Sexta Feira.";
            this.rbtDia2.UseVisualStyleBackColor = true;
            //
            // btnGravar
            //
            this.btnGravar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGravar.Enabled = false;
            this.btnGravar.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGravar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(79)))));
            this.btnGravar.Image = global::Trafego.Properties.Resources.save;
            this.btnGravar.Location = new System.Drawing.Point(765, 81);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(150, 39);
            this.btnGravar.TabIndex = 2;
            this.btnGravar.Text = "Gravar Viagens";
            this.btnGravar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            //
            // btnNovo
            //
            this.btnNovo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNovo.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(79)))));
            this.btnNovo.Image = global::Trafego.Properties.Resources.doc_add;
            this.btnNovo.Location = new System.Drawing.Point(453, 81);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(150, 39);
            this.btnNovo.TabIndex = 0;
            this.btnNovo.Text = "Criar Dia Operacional";
            this.btnNovo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new System.EventHandler(this.btnNovaConsulta_Click);
            //
            // txtDesbloquear
            //
            this.txtDesbloquear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDesbloquear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.txtDesbloquear.Location = new System.Drawing.Point(764, 34);
            this.txtDesbloquear.MaxLength = 20;
            this.txtDesbloquear.Name = "txtDesbloquear";
            this.txtDesbloquear.PasswordChar = '*';
            this.txtDesbloquear.Size = new System.Drawing.Size(150, 21);
            this.txtDesbloquear.TabIndex = 3;
            this.txtDesbloquear.TextChanged += new System.EventHandler(this.txtDesbloquear_TextChanged);
            this.txtDesbloquear.Validated += new System.EventHandler(this.txtDesbloquear_Validated);
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnData,
            this.ColumnIdTipo,
            this.ColumnTipo,
            this.ColumnEmpresa,
            this.ColumnDelete});
            this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridView1.Location = new System.Drawing.Point(0, 145);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(414, 368);
            this.dataGridView1.TabIndex = 65;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            //
            // ColumnID
            //
            this.ColumnID.DataPropertyName = "id";
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Visible = false;
            //
            // ColumnData
            //
            this.ColumnData.DataPropertyName = "data_operacional";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.ColumnData.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnData.HeaderText = "Data";
            this.ColumnData.Name = "ColumnData";
            this.ColumnData.ReadOnly = true;
            this.ColumnData.Width = 80;
            //
            // ColumnIdTipo
            //
            this.ColumnIdTipo.DataPropertyName = "id_tipo";
            this.ColumnIdTipo.HeaderText = "Id";
            this.ColumnIdTipo.Name = "ColumnIdTipo";
            this.ColumnIdTipo.ReadOnly = true;
            this.ColumnIdTipo.Visible = false;
            this.ColumnIdTipo.Width = 20;
            //
            // ColumnTipo
            //
            this.ColumnTipo.DataPropertyName = "tipo";
            this.ColumnTipo.HeaderText = "Tipo";
            this.ColumnTipo.Name = "ColumnTipo";
            this.ColumnTipo.ReadOnly = true;
            this.ColumnTipo.Width = 120;
            //
            // ColumnEmpresa
            //
            this.ColumnEmpresa.HeaderText = "Empresa";
            this.ColumnEmpresa.Name = "ColumnEmpresa";
            this.ColumnEmpresa.ReadOnly = true;
            //
            // ColumnDelete
            //
            this.ColumnDelete.HeaderText = "Excluir";
            this.ColumnDelete.Image = global::Trafego.Properties.Resources._excluir;
            this.ColumnDelete.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.ColumnDelete.Name = "ColumnDelete";
            this.ColumnDelete.ReadOnly = true;
            this.ColumnDelete.Width = 50;
            //
            // txtVALRALOR
            //
            this.txtVALRALOR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVALRALOR.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVALRALOR.Location = new System.Drawing.Point(420, 145);
            this.txtVALRALOR.Multiline = true;
            this.txtVALRALOR.Name = "txtVALRALOR";
            this.txtVALRALOR.ReadOnly = true;
            this.txtVALRALOR.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtVALRALOR.Size = new System.Drawing.Size(496, 206);
            this.txtVALRALOR.TabIndex = 66;
            //
            // txtOperadora
            //
            this.txtOperadora.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOperadora.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOperadora.Location = new System.Drawing.Point(420, 376);
            this.txtOperadora.Multiline = true;
            this.txtOperadora.Name = "txtOperadora";
            this.txtOperadora.ReadOnly = true;
            this.txtOperadora.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOperadora.Size = new System.Drawing.Size(498, 137);
            this.txtOperadora.TabIndex = 67;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(420, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 15);
            this.label2.TabIndex = 68;
            this.label2.Text = "Histórico RENTELIN.";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(420, 361);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 15);
            this.label3.TabIndex = 69;
            this.label3.Text = "Histórico Operadora.";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(7, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(165, 15);
            this.label4.TabIndex = 70;
            this.label4.Text = "Dias Operacionais Gerados.";
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(79)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblMsg5);
            this.panel1.Controls.Add(this.progressBar2);
            this.panel1.Controls.Add(this.lblMsg3);
            this.panel1.Controls.Add(this.lblMsg2);
            this.panel1.Controls.Add(this.lblMsg1);
            this.panel1.Controls.Add(this.lblMsg4);
            this.panel1.Location = new System.Drawing.Point(48, 223);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(835, 135);
            this.panel1.TabIndex = 64;
            this.panel1.Visible = false;
            //
            // lblMsg3
            //
            this.lblMsg3.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg3.ForeColor = System.Drawing.Color.White;
            this.lblMsg3.Location = new System.Drawing.Point(3, 51);
            this.lblMsg3.Name = "lblMsg3";
            this.lblMsg3.Size = new System.Drawing.Size(827, 15);
            this.lblMsg3.TabIndex = 3;
            this.lblMsg3.Text = "CARREGANDO VIAGENS, Aguarde...";
            this.lblMsg3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblMsg2
            //
            this.lblMsg2.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg2.ForeColor = System.Drawing.Color.White;
            this.lblMsg2.Location = new System.Drawing.Point(3, 30);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(827, 15);
            this.lblMsg2.TabIndex = 2;
            this.lblMsg2.Text = "CARREGANDO ESCALAS, Aguarde...";
            this.lblMsg2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblMsg1
            //
            this.lblMsg1.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg1.ForeColor = System.Drawing.Color.White;
            this.lblMsg1.Location = new System.Drawing.Point(6, 4);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(820, 24);
            this.lblMsg1.TabIndex = 1;
            this.lblMsg1.Text = "Aguarde a gravação das viagens.";
            this.lblMsg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblMsg4
            //
            this.lblMsg4.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg4.ForeColor = System.Drawing.Color.White;
            this.lblMsg4.Location = new System.Drawing.Point(3, 72);
            this.lblMsg4.Name = "lblMsg4";
            this.lblMsg4.Size = new System.Drawing.Size(827, 15);
            this.lblMsg4.TabIndex = 4;
            this.lblMsg4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.btnCancelarProcesso);
            this.panel2.Controls.Add(this.btnIniciar);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.btnEscalasErros);
            this.panel2.Controls.Add(this.chkBloquearDiasAnteriores);
            this.panel2.Controls.Add(this.gboxTipo);
            this.panel2.Controls.Add(this.btnCancelar);
            this.panel2.Controls.Add(this.gboxDiaSemana);
            this.panel2.Controls.Add(this.btnGravar);
            this.panel2.Controls.Add(this.txtDesbloquear);
            this.panel2.Controls.Add(this.btnNovo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(930, 126);
            this.panel2.TabIndex = 71;
            //
            // btnCancelarProcesso
            //
            this.btnCancelarProcesso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelarProcesso.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelarProcesso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(79)))));
            this.btnCancelarProcesso.Image = global::Trafego.Properties.Resources.undo;
            this.btnCancelarProcesso.Location = new System.Drawing.Point(570, 16);
            this.btnCancelarProcesso.Name = "btnCancelarProcesso";
            this.btnCancelarProcesso.Size = new System.Drawing.Size(150, 39);
            this.btnCancelarProcesso.TabIndex = 7;
            this.btnCancelarProcesso.Text = "Cancelar Criação";
            this.btnCancelarProcesso.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelarProcesso.UseVisualStyleBackColor = true;
            this.btnCancelarProcesso.Visible = false;
            this.btnCancelarProcesso.Click += new System.EventHandler(this.btnCancelar2_Click);
            //
            // btnIniciar
            //
            this.btnIniciar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIniciar.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIniciar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(79)))));
            this.btnIniciar.Image = global::Trafego.Properties.Resources.save;
            this.btnIniciar.Location = new System.Drawing.Point(726, 15);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(150, 39);
            this.btnIniciar.TabIndex = 6;
            this.btnIniciar.Text = "Gravar Viagens";
            this.btnIniciar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Visible = false;
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Georgia", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(5, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(226, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "Programação de Viagens.";
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.DataPropertyName = "data_operacional";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "Data";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            //
            // dataGridViewTextBoxColumn3
            //
            this.dataGridViewTextBoxColumn3.DataPropertyName = "tipo";
            this.dataGridViewTextBoxColumn3.HeaderText = "Tipo";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 200;
            //
            // dataGridViewTextBoxColumn4
            //
            this.dataGridViewTextBoxColumn4.DataPropertyName = "id_tipo";
            this.dataGridViewTextBoxColumn4.HeaderText = "IdTipo";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 30;
            //
            // dataGridViewTextBoxColumn5
            //
            this.dataGridViewTextBoxColumn5.HeaderText = "Empresa";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 80;
            //
            // dataGridViewImageColumn1
            //
            this.dataGridViewImageColumn1.HeaderText = "Excluir";
            this.dataGridViewImageColumn1.Image = global::Trafego.Properties.Resources._excluir;
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 50;
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            //
            // panelProgresso
            //
            this.panelProgresso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.panelProgresso.Controls.Add(this.labelStatus2);
            this.panelProgresso.Controls.Add(this.labelStatus1);
            this.panelProgresso.Controls.Add(this.progressBar1);
            this.panelProgresso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelProgresso.Location = new System.Drawing.Point(0, 519);
            this.panelProgresso.Name = "panelProgresso";
            this.panelProgresso.Size = new System.Drawing.Size(930, 58);
            this.panelProgresso.TabIndex = 72;
            this.panelProgresso.Visible = false;
            //
            // labelStatus2
            //
            this.labelStatus2.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus2.ForeColor = System.Drawing.Color.White;
            this.labelStatus2.Location = new System.Drawing.Point(461, 10);
            this.labelStatus2.Name = "labelStatus2";
            this.labelStatus2.Size = new System.Drawing.Size(450, 15);
            this.labelStatus2.TabIndex = 2;
            this.labelStatus2.Text = "label6";
            this.labelStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelStatus1
            //
            this.labelStatus1.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus1.ForeColor = System.Drawing.Color.White;
            this.labelStatus1.Location = new System.Drawing.Point(13, 10);
            this.labelStatus1.Name = "labelStatus1";
            this.labelStatus1.Size = new System.Drawing.Size(430, 15);
            this.labelStatus1.TabIndex = 1;
            this.labelStatus1.Text = "label6";
            this.labelStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // progressBar1
            //
            this.progressBar1.Location = new System.Drawing.Point(13, 28);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(430, 23);
            this.progressBar1.TabIndex = 0;
            //
            // progressBar2
            //
            this.progressBar2.Location = new System.Drawing.Point(200, 107);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(430, 23);
            this.progressBar2.TabIndex = 5;
            //
            // lblMsg5
            //
            this.lblMsg5.AutoSize = true;
            this.lblMsg5.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg5.ForeColor = System.Drawing.Color.White;
            this.lblMsg5.Location = new System.Drawing.Point(636, 110);
            this.lblMsg5.Name = "lblMsg5";
            this.lblMsg5.Size = new System.Drawing.Size(0, 15);
            this.lblMsg5.TabIndex = 6;
            this.lblMsg5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // FrmMovimentoGerar
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(79)))));
            this.ClientSize = new System.Drawing.Size(930, 577);
            this.Controls.Add(this.panelProgresso);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtVALRALOR);
            this.Controls.Add(this.txtOperadora);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmMovimentoGerar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerar Dia Operacional.";
            this.Load += new System.EventHandler(this.FrmMovimentoGerar_Load);
            this.gboxTipo.ResumeLayout(false);
            this.gboxTipo.PerformLayout();
            this.gboxDiaSemana.ResumeLayout(false);
            this.gboxDiaSemana.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelProgresso.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
