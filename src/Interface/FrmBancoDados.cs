/*
 * Shows the database connection settings held in BancoDados' static fields and lets the user test
 * them. Load copies four of those values into display labels. The test button opens a ConexaoPG,
 * judges the outcome from its status text, and reports either an error or a success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Trafego.DAL;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmBancoDados : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblServidor;
        private Label lblPorta;
        private Label lblBanco;
        private Label lblUsuario;
        private Button btnTestar;
        private IContainer components = null;

        public FrmBancoDados()
        {
            InitializeComponent();
        }

        private void FrmBancoDados_Load(object sender, EventArgs e)
        {
            // MenuPrincipal_Load sets these for the whole session; the password is not shown.
            lblServidor.Text = BancoDados.servidor;
            lblPorta.Text = BancoDados.porta;
            lblBanco.Text = BancoDados.banco;
            lblUsuario.Text = BancoDados.usuario;
        }

        private void btnTestar_Click(object sender, EventArgs e)
        {
            ConexaoPG conexao = new ConexaoPG();
            conexao.Conectar();
            // Only the first four characters of status decide the outcome: text beginning with
            // ERRO counts as a failure, and anything else counts as a success.
            if (conexao.status.Substring(0, 4) == "ERRO")
            {
                // The error detail comes from Global.msg, not from conexao.status.
                MessageBox.Show("ERRO! Conexão com Banco de Dados." + Environment.NewLine +
                        "Servidor: " + Global.msg + "", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The connection opened only for this test is closed before the success message
                // appears.
                conexao.Desconectar();
                MessageBox.Show("OK! Conexão com Banco de Dados efetuada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Four caption labels sit at x=20, 32 pixels apart, and each is paired with a bordered
        /// value label at x=100, four pixels higher. btnTestar is the only control given a tab
        /// index.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblServidor = new Label();
            this.lblPorta = new Label();
            this.lblBanco = new Label();
            this.lblUsuario = new Label();
            this.btnTestar = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Text = "Servidor.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Text = "Porta.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 86);
            this.label3.Name = "label3";
            this.label3.Text = "Banco.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 118);
            this.label4.Name = "label4";
            this.label4.Text = "Usuário.";
            // 
            // lblServidor
            // 
            this.lblServidor.BackColor = SystemColors.GradientActiveCaption;
            this.lblServidor.Location = new Point(100, 18);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.BorderStyle = BorderStyle.Fixed3D;
            this.lblServidor.Size = new Size(230, 21);
            // 
            // lblPorta
            // 
            this.lblPorta.BackColor = SystemColors.GradientActiveCaption;
            this.lblPorta.Location = new Point(100, 50);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.BorderStyle = BorderStyle.Fixed3D;
            this.lblPorta.Size = new Size(80, 21);
            // 
            // lblBanco
            // 
            this.lblBanco.BackColor = SystemColors.GradientActiveCaption;
            this.lblBanco.Location = new Point(100, 82);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.BorderStyle = BorderStyle.Fixed3D;
            this.lblBanco.Size = new Size(230, 21);
            // 
            // lblUsuario
            // 
            this.lblUsuario.BackColor = SystemColors.GradientActiveCaption;
            this.lblUsuario.Location = new Point(100, 114);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.BorderStyle = BorderStyle.Fixed3D;
            this.lblUsuario.Size = new Size(230, 21);
            // 
            // btnTestar
            // 
            this.btnTestar.Cursor = Cursors.Hand;
            this.btnTestar.Location = new Point(100, 152);
            this.btnTestar.Name = "btnTestar";
            this.btnTestar.Size = new Size(140, 32);
            this.btnTestar.TabIndex = 0;
            this.btnTestar.Text = "Testar Conexão";
            this.btnTestar.UseVisualStyleBackColor = true;
            this.btnTestar.Click += new EventHandler(this.btnTestar_Click);
            // 
            // FrmBancoDados
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 205);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblServidor);
            this.Controls.Add(this.lblPorta);
            this.Controls.Add(this.lblBanco);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.btnTestar);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmBancoDados";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Conexão Banco de Dados.";
            this.Load += new EventHandler(this.FrmBancoDados_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
