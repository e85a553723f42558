/*
 * Checks the document and print screens. A book record keeps a PDF's bytes in the database. FrmPDF
 * writes a record's bytes to the temp folder and opens them. The schedule print form receives an
 * order column and a filter fragment and fills a grid inside its report area. Each test seeds its
 * tables with SQL, drives the form through Tela, and checks the database or the files written.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Interface;
using Xunit;

namespace Trafego.Tests
{
    public class ImpressaoTests
    {
        [Fact]
        public void LivroGuardaOPdfEDevolveOsMesmosBytes()
        {
            Banco.Limpar("livros");
            // A fresh temp file supplies the bytes that Salvar reads from its path.
            string arquivo = Path.GetTempFileName();
            // This includes a zero byte and 255, so any text conversion along the way would change
            // the bytes.
            byte[] bytes = { 37, 80, 68, 70, 0, 1, 2, 255 };
            File.WriteAllBytes(arquivo, bytes);

            Assert.True(new Livros().Salvar(new Livros { Titulo = "Manual" }, arquivo));
            Livros lido = new Livros();
            // Id 1 holds only because the table starts empty. Get fills the object passed to it.
            lido.Get(1, lido);

            Assert.Equal("Manual", lido.Titulo);
            Assert.Equal(bytes, lido.Pdf);
        }

        [Fact]
        public void PdfCarregadoPeloIdAbreNaPastaTemporariaMesmoComOutroAindaAberto()
        {
            Banco.Limpar("livros");
            // The bytea hex literals need a doubled backslash inside the C# string.
            Banco.Executar("insert into public.livros (titulo, pdf) values ('Manual', '\\x25504446'), ('Guia', '\\x2550444631')");
            using (var form = new FrmPDF())
            {
                form.Show();
                TextBox id = Tela.Campo<TextBox>(form, "txtId");
                Action carregar = () =>
                {
                    // There is no PDF viewer here: opening the file written fails.
                    try { Tela.Campo<Button>(form, "btnCarregar").PerformClick(); }
                    catch (Win32Exception) { }
                };
                // These are an empty id, a non-numeric one, and a ten-digit one above the int
                // maximum of 2147483647. Each must get the same single warning.
                foreach (string texto in new[] { "", "1A", "9999999999" })
                {
                    id.Text = texto;
                    Assert.Equal(new[] { "ID inválido, verifique..." }, Tela.Responder(carregar));
                }

                id.Text = "1";
                carregar();
                // The file name is built from the record id.
                string primeiro = Path.Combine(Path.GetTempPath(), "meuarquivo1.pdf");
                Assert.Equal(new byte[] { 37, 80, 68, 70 }, File.ReadAllBytes(primeiro));
                // A viewer still holds the first file while the second record and the first again are loaded.
                using (File.Open(primeiro, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    id.Text = "2";
                    carregar();
                    id.Text = "1";
                    carregar();
                }
                // The title follows the last record loaded, which is record 1 again.
                Assert.Equal("Manual", Tela.Campo<TextBox>(form, "txtTitulo").Text);
                // The second record's file holds exactly the bytes of its literal, including the
                // extra trailing byte.
                Assert.Equal(new byte[] { 37, 80, 68, 70, 49 }, File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "meuarquivo2.pdf")));
            }
        }

        [Fact]
        public void ImpressaoDasEscalasMostraAsEscalasDoTipoEDia()
        {
            Banco.Limpar("escalas", "tipos");
            Banco.Executar("insert into public.tipos (id, tipo, ativo, empresa) values (1, 'LINHAS', 1, 1)");
            Banco.Executar("insert into public.escalas (id, id_tipo, escala, dia) values (1, 1, 'E02', 2), (2, 1, 'E01', 2), (3, 1, 'S01', 7)");

            // The second argument orders the rows and the third is appended to the query's filter.
            // The S01 row, whose day is 7, must be left out.
            using (var form = new FrmEscalasImpressao2(1, "e.escala", " and e.dia=2", "Escalas dias úteis", "13/12/2026"))
            {
                form.Show();
                // Single() requires the report area to hold exactly one grid and one label.
                DataGridView grid = Tela.Campo<Control>(form, "reportViewer1").Controls.OfType<DataGridView>().Single();
                Label titulo = Tela.Campo<Control>(form, "reportViewer1").Controls.OfType<Label>().Single();

                // Ordered by escala, E01 comes before E02 even though E02 was inserted first.
                Assert.Equal(new[] { "E01", "E02" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["escala"].Value).ToArray());
                Assert.Contains("Escalas dias úteis", titulo.Text);
            }
        }
    }
}
