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
            string arquivo = Path.GetTempFileName();
            byte[] bytes = { 37, 80, 68, 70, 0, 1, 2, 255 };
            File.WriteAllBytes(arquivo, bytes);

            Assert.True(new Livros().Salvar(new Livros { Titulo = "Manual" }, arquivo));
            Livros lido = new Livros();
            lido.Get(1, lido);

            Assert.Equal("Manual", lido.Titulo);
            Assert.Equal(bytes, lido.Pdf);
        }

        [Fact]
        public void ImpressaoDasEscalasMostraAsEscalasDoTipoEDia()
        {
            Banco.Limpar("escalas", "tipos");
            Banco.Executar("insert into public.tipos (id, tipo, ativo, empresa) values (1, 'LINHAS', 1, 1)");
            Banco.Executar("insert into public.escalas (id, id_tipo, escala, dia) values (1, 1, 'E02', 2), (2, 1, 'E01', 2), (3, 1, 'S01', 7)");

            using (var form = new FrmEscalasImpressao2(1, "e.escala", " and e.dia=2", "Escalas dias úteis", "13/12/2026"))
            {
                form.Show();
                DataGridView grid = Tela.Campo<Control>(form, "reportViewer1").Controls.OfType<DataGridView>().Single();
                Label titulo = Tela.Campo<Control>(form, "reportViewer1").Controls.OfType<Label>().Single();

                Assert.Equal(new[] { "E01", "E02" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["escala"].Value).ToArray());
                Assert.Contains("Escalas dias úteis", titulo.Text);
            }
        }
    }
}
