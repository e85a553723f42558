/*
 * Login dialog: on load it fills the user combo from Usuarios.listar(""), showing nome with id as
 * value, and leaves nothing selected. On Entrar it matches the typed name and password against
 * that cached list, then reloads the matching row by id through carregar. It checks the password
 * again against the fresh row, then copies the name, sector and every rights flag into the static
 * Perfil and sets Global.idEmpresa before closing. Cancelar, or Escape through CancelButton, just
 * closes and leaves Perfil as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;

namespace Trafego.Interface
{
    public class FrmUsuariosAcessar : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox cmbUsuario;
        private TextBox txtSenha;
        private Button btnEntrar;
        private Button btnCancelar;
        /// <summary>
        /// Filled once on Load and searched by btnEntrar_Click, so users added after the form
        /// opened are not matched until it is opened again.
        /// </summary>
        private List<Usuarios> usuarios = new List<Usuarios>();
        private IContainer components = null;

        public FrmUsuariosAcessar()
        {
            InitializeComponent();
        }

        private void FrmUsuariosAcessar_Load(object sender, EventArgs e)
        {
            // The ?? keeps the list non-null, so FirstOrDefault in btnEntrar_Click cannot throw
            // when listar returns null.
            usuarios = new Usuarios().listar("") ?? new List<Usuarios>();
            cmbUsuario.DataSource = usuarios;
            cmbUsuario.DisplayMember = "nome";
            cmbUsuario.ValueMember = "id";
            // Binding a DataSource selects item 0, so the index and text are cleared afterwards to
            // make the box start blank.
            cmbUsuario.SelectedIndex = -1;
            cmbUsuario.Text = "";
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            // Both values are trimmed first, so spaces alone count as empty.
            if (cmbUsuario.Text.Trim() == "" || txtSenha.Text.Trim() == "")
            {
                MessageBox.Show("Necessário informar USUÁRIO e SENHA, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string senha = txtSenha.Text.Trim();
            // The typed name is looked up in the listed users, so it never goes into the SQL; the
            // password tells apart users of the same name.
            Usuarios u = usuarios.FirstOrDefault(x => x.nome.Trim() == cmbUsuario.Text.Trim() && x.senha.Trim() == senha);
            if (u != null)
            {
                // Reloads by numeric id so the rights come from the row as it is now; a null
                // result returns with no message.
                u = u.carregar(" where a.id = " + u.id);
                if (u == null)
                {
                    return;
                }
            }
            // Checks the password against the reloaded row too, so a row that now has id 0 or a
            // changed password is refused.
            if (u == null || u.id == 0 || u.senha.Trim() != senha)
            {
                MessageBox.Show("Usuário/Senha inválidos, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtSenha.Text = "";
                txtSenha.Focus();
                return;
            }
            // Integer flags become booleans by comparing with 1, so any other value, such as 2,
            // gives false.
            Perfil.idUsuario = u.id;
            Perfil.usuario = u.nome;
            Perfil.setor = u.setor;
            Perfil.usuarioConexaoBD = u.conexaoBD == 1;
            Perfil.usuarioCadastroUsuarios = u.usuarios == 1;
            Perfil.usuarioGerente = u.gerente == 1;
            Perfil.usuarioMovimento = u.movimento == 1;
            Perfil.usuarioFiscal = u.fiscal == 1;
            Perfil.usuarioFiscalGerente = u.fiscal_gerente == 1;
            Perfil.usuarioControladorCentral = u.controlador_central == 1;
            Perfil.usuarioControladorVila = u.controlador_vila == 1;
            Perfil.usuarioEmpresas = u.empresas == 1;
            Perfil.usuarioEmpresasTipo = u.empresas_tipo;
            Perfil.usuarioOcorrencias = u.ocorrencias == 1;
            Perfil.usuarioConfereMovimento = u.confere_movimento == 1;
            Perfil.usuarioConfereOperacional = u.confere_operacional == 1;
            Perfil.usuarioConfereFinanceiro = u.confere_financeiro == 1;
            // Example: empresas 1 and empresas_tipo 5 give idEmpresa 5; empresas 0 gives 0
            // whatever the type.
            Global.idEmpresa = u.empresas == 1 ? u.empresas_tipo : 0;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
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
            this.cmbUsuario = new ComboBox();
            this.txtSenha = new TextBox();
            this.btnEntrar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Usuário.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Senha.";
            // 
            // cmbUsuario
            // 
            this.cmbUsuario.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbUsuario.Location = new Point(90, 20);
            this.cmbUsuario.Name = "cmbUsuario";
            this.cmbUsuario.Size = new Size(220, 23);
            this.cmbUsuario.TabIndex = 0;
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new Point(90, 54);
            this.txtSenha.MaxLength = 100;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new Size(220, 23);
            this.txtSenha.TabIndex = 1;
            // 
            // btnEntrar
            // 
            this.btnEntrar.Cursor = Cursors.Hand;
            this.btnEntrar.Location = new Point(90, 94);
            this.btnEntrar.Name = "btnEntrar";
            this.btnEntrar.Size = new Size(105, 30);
            this.btnEntrar.TabIndex = 2;
            this.btnEntrar.Text = "Entrar";
            this.btnEntrar.UseVisualStyleBackColor = true;
            this.btnEntrar.Click += new EventHandler(this.btnEntrar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.Location = new Point(205, 94);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(105, 30);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // FrmUsuariosAcessar
            // 
            this.AcceptButton = this.btnEntrar;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(340, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbUsuario);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.btnEntrar);
            this.Controls.Add(this.btnCancelar);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(0, 64, 128);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUsuariosAcessar";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login usuário.";
            this.Load += new EventHandler(this.FrmUsuariosAcessar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
