/*
 * A Windows Forms window that passes a title and a chosen PDF path to Livros.Salvar, or shows a
 * saved record again. Picking a file puts its path in lblArquivoPDF, and Salvar reads that label.
 * Carregar parses the id and has Livros.Get fill a Livros object, then shows its title. It then
 * writes the object's Pdf bytes to a per-id file in the temporary folder and opens that file with
 * Process.Start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Properties;

namespace Trafego.Interface
{
    public class FrmPDF : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txtId;
        private TextBox txtTitulo;
        private Label label3;
        private Label lblArquivoPDF;
        private Button btnSalvar;
        private Button btnCarregar;
        private Button btnPDF;


        private System.ComponentModel.IContainer components = null;
        
        public FrmPDF()
        {
            InitializeComponent();
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {

            lblArquivoPDF.Text = GetPdf();
        }

        /// <summary>
        /// Returns the chosen path, or an empty string on cancel. btnPDF_Click writes the result
        /// into the label, so a cancelled pick also clears an earlier one.
        /// </summary>
        private string GetPdf()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Arquivos PDFs" + "|*.pdf";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                return ofd.FileName;
            }
            else
            {
                return "";
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            Livros livros = new Livros();
            livros.Titulo = txtTitulo.Text;
            // The label text is the only record of the picked file, so the path passed here is
            // whatever the last pick left there, including an empty string.
            livros.Salvar(livros, lblArquivoPDF.Text);
            MessageBox.Show("Salvo com sucesso!");
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            // Empty or non-numeric text, and ten digits above int.MaxValue (MaxLength 10 admits
            // them), are no id.
            int id;
            if (!int.TryParse(txtId.Text, out id))
            {
                MessageBox.Show("ID inválido, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            carregarPDF(id);
        }

        private void carregarPDF(int id)
        {
            // Each record has its own file in the temporary folder, which every machine has, so a
            // viewer still showing another record does not block this one.
            string caminho = Path.Combine(Path.GetTempPath(), "meuarquivo" + id + ".pdf");
            Livros livros = new Livros();
            // Get fills the object passed to it instead of returning one; the title and Pdf bytes
            // used below are read from it.
            livros.Get(id, livros);
            txtTitulo.Text = livros.Titulo;

            //Criar um arquivo PDF do banco de dados
            try
            {
                // FileMode.Create truncates an existing file for the same id, so a shorter PDF
                // leaves no trailing bytes from an earlier write.
                using (var fs = new FileStream(caminho, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(livros.Pdf, 0, livros.Pdf.Length);
                }
            }
            catch (IOException)
            {
                // A viewer still holds this record's file open; a record is never changed, so the
                // file it holds is shown again.
            }

            //Abrir o PDF na tela
            Process.Start(caminho);




        }


        /// <summary>
        /// 
        /// Limpar os recursos que estão sendo usados.
        /// 
        /// 
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Builds and places the controls and wires the Click handlers of the three buttons;
        /// MaxLength limits the id to 10 characters and the title to 60.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            txtId = new TextBox();
            txtTitulo = new TextBox();
            label3 = new Label();
            lblArquivoPDF = new Label();
            btnSalvar = new Button();
            btnCarregar = new Button();
            btnPDF = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(66, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(21, 13);
            label1.TabIndex = 0;
            label1.Text = "ID:";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(41, 55);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(46, 13);
            label2.TabIndex = 1;
            label2.Text = "Arquivo:";
            txtId.Location = new System.Drawing.Point(93, 19);
            txtId.MaxLength = 10;
            txtId.Name = "txtId";
            txtId.Size = new System.Drawing.Size(100, 20);
            txtId.TabIndex = 2;
            txtTitulo.Location = new System.Drawing.Point(93, 47);
            txtTitulo.MaxLength = 60;
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new System.Drawing.Size(268, 20);
            txtTitulo.TabIndex = 3;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(90, 99);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(67, 13);
            label3.TabIndex = 4;
            label3.Text = "Arquivo PDF";
            lblArquivoPDF.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            lblArquivoPDF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblArquivoPDF.Location = new System.Drawing.Point(93, 114);
            lblArquivoPDF.Name = "lblArquivoPDF";
            lblArquivoPDF.Size = new System.Drawing.Size(242, 23);
            lblArquivoPDF.TabIndex = 5;
            btnSalvar.Location = new System.Drawing.Point(93, 178);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new System.Drawing.Size(75, 23);
            btnSalvar.TabIndex = 7;
            btnSalvar.Text = "Salvar";
            btnSalvar.UseVisualStyleBackColor = true;
            btnSalvar.Click += new System.EventHandler(btnSalvar_Click);
            btnCarregar.Location = new System.Drawing.Point(227, 178);
            btnCarregar.Name = "btnCarregar";
            btnCarregar.Size = new System.Drawing.Size(75, 23);
            btnCarregar.TabIndex = 8;
            btnCarregar.Text = "Carregar";
            btnCarregar.UseVisualStyleBackColor = true;
            btnCarregar.Click += new System.EventHandler(btnCarregar_Click);
            btnPDF.FlatAppearance.BorderSize = 0;
            btnPDF.FlatStyle = FlatStyle.Flat;
            btnPDF.Image = Resources.doc_add;
            btnPDF.Location = new System.Drawing.Point(48, 101);
            btnPDF.Name = "btnPDF";
            btnPDF.Size = new System.Drawing.Size(39, 40);
            btnPDF.TabIndex = 9;
            btnPDF.UseVisualStyleBackColor = true;
            btnPDF.Click += new System.EventHandler(btnPDF_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(415, 332);
            base.Controls.Add(btnPDF);
            base.Controls.Add(btnCarregar);
            base.Controls.Add(btnSalvar);
            base.Controls.Add(lblArquivoPDF);
            base.Controls.Add(label3);
            base.Controls.Add(txtTitulo);
            base.Controls.Add(txtId);
            base.Controls.Add(label2);
            base.Controls.Add(label1);
            base.Name = "FrmPDF";
            Text = "FrmPDF";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
