/*
 * Password change dialog for the user held in Perfil. Load closes the form when Perfil.idUsuario
 * is 0, shows the user name, and disables Gravar when Perfil.somenteConsultar is set. Gravar
 * checks that flag again and requires a new password. It then reloads the row by Perfil.idUsuario
 * and compares the current password with it. It also checks that the new password equals the
 * confirmation before it sets senha and saves with atualizar, closing only when that returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmUsuariosSenhas : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblUsuario;
        private TextBox txtSenhaAtual;
        private TextBox txtSenhaNova;
        private TextBox txtSenhaConfirmacao;
        private Button btnGravar;
        private IContainer components = null;

        public FrmUsuariosSenhas()
        {
            InitializeComponent();
        }

        private void FrmUsuariosSenhas_Load(object sender, EventArgs e)
        {
            // The menu item is enabled before anyone logs in.
            if (Perfil.idUsuario == 0)
            {
                MessageBox.Show("Necessário efetuar login do usuário.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closing inside Load ends the form before it is shown, so no field is filled.
                Close();
                return;
            }
            lblUsuario.Text = Perfil.usuario;
            if (Perfil.somenteConsultar == true)
            {
                btnGravar.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // The flag is checked here as well, so the save is refused whether or not the button's
            // state was set on Load.
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Trimming makes a new password of spaces alone count as blank.
            if (txtSenhaNova.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar a NOVA SENHA, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Reloads the row so the current password is compared with the stored value; a null
            // result returns with no message.
            Usuarios u = new Usuarios().carregar(" where a.id = " + Perfil.idUsuario);
            if (u == null)
            {
                return;
            }
            // The current password is checked first, so it is reported even when the new password
            // and the confirmation also differ.
            if (u.id == 0 || u.senha.Trim() != txtSenhaAtual.Text.Trim())
            {
                MessageBox.Show("Senha atual incorreta, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (txtSenhaNova.Text.Trim() != txtSenhaConfirmacao.Text.Trim())
            {
                MessageBox.Show("Nova senha e confirmação diferentes, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // atualizar writes every column, so the loaded row keeps its rights.
                u.senha = txtSenhaNova.Text.Trim();
                // When atualizar returns false, no message is shown here and the form stays open.
                if (u.atualizar(u))
                {
                    MessageBox.Show("OK! Senha alterada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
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

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblUsuario = new Label();
            this.txtSenhaAtual = new TextBox();
            this.txtSenhaNova = new TextBox();
            this.txtSenhaConfirmacao = new TextBox();
            this.btnGravar = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Usuário.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 52);
            this.label2.Name = "label2";
            this.label2.Text = "Senha atual.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Text = "Nova senha.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 116);
            this.label4.Name = "label4";
            this.label4.Text = "Confirmação.";
            // 
            // lblUsuario
            // 
            this.lblUsuario.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.Location = new Point(120, 20);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new Size(200, 15);
            // 
            // txtSenhaAtual
            // 
            this.txtSenhaAtual.Location = new Point(120, 48);
            this.txtSenhaAtual.MaxLength = 100;
            this.txtSenhaAtual.Name = "txtSenhaAtual";
            this.txtSenhaAtual.PasswordChar = '*';
            this.txtSenhaAtual.Size = new Size(200, 23);
            this.txtSenhaAtual.TabIndex = 0;
            // 
            // txtSenhaNova
            // 
            this.txtSenhaNova.Location = new Point(120, 80);
            this.txtSenhaNova.MaxLength = 100;
            this.txtSenhaNova.Name = "txtSenhaNova";
            this.txtSenhaNova.PasswordChar = '*';
            this.txtSenhaNova.Size = new Size(200, 23);
            this.txtSenhaNova.TabIndex = 1;
            // 
            // txtSenhaConfirmacao
            // 
            this.txtSenhaConfirmacao.Location = new Point(120, 112);
            this.txtSenhaConfirmacao.MaxLength = 100;
            this.txtSenhaConfirmacao.Name = "txtSenhaConfirmacao";
            this.txtSenhaConfirmacao.PasswordChar = '*';
            this.txtSenhaConfirmacao.Size = new Size(200, 23);
            this.txtSenhaConfirmacao.TabIndex = 2;
            // 
            // btnGravar
            // 
            this.btnGravar.Cursor = Cursors.Hand;
            this.btnGravar.Image = Trafego.Properties.Resources.save;
            this.btnGravar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGravar.Location = new Point(120, 150);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(120, 32);
            this.btnGravar.TabIndex = 3;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // FrmUsuariosSenhas
            // 
            this.AcceptButton = this.btnGravar;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(350, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtSenhaAtual);
            this.Controls.Add(this.txtSenhaNova);
            this.Controls.Add(this.txtSenhaConfirmacao);
            this.Controls.Add(this.btnGravar);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUsuariosSenhas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Alterar senha.";
            this.Load += new EventHandler(this.FrmUsuariosSenhas_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
