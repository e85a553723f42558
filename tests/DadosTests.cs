/*
 * Tests the data layer without any screens. One test checks that a failed connection is reported
 * through ConexaoPG.status and Global.msg instead of being thrown. The other drives Tipos through
 * getId, insert, listar and delete against the test database, including a delete that is refused
 * while an escala still uses the tipo and whose message is captured with Tela.Responder.
 */
using System.Linq;
using System.Windows.Forms;
using Trafego.DAL;
using Trafego.Entidades;
using Xunit;

namespace Trafego.Tests
{
    public class DadosTests
    {
        [Fact]
        public void ConexaoQueFalhaDizErroSemLancar()
        {
            // Port 1, with pooling off and a two-second timeout, makes Conectar fail quickly and
            // without a pooled connection.
            BancoDados.stringConexao = "Server=localhost;Port=1;Database=trafego;Uid=app_user;Password=x;pooling=false;Timeout=2";
            ConexaoPG conexao = new ConexaoPG();
            conexao.Conectar();
            // Desconectar is called after the failed Conectar and must not throw either.
            conexao.Desconectar();

            Assert.StartsWith("ERRO", conexao.status);
            Assert.False(string.IsNullOrEmpty(Global.msg));
        }

        [Fact]
        public void TipoGravadoListadoEExcluidoSoQuandoNaoEstaEmUso()
        {
            Banco.Limpar("tipos", "empresas", "escalas", "itinerarios", "movimento");
            Banco.Executar("insert into public.empresas (nome) values ('VIAÇÃO TESTE')");
            Tipos tipos = new Tipos();
            // getId gives the next free id, which must grow by one after the insert.
            int id = tipos.getId();
            Assert.True(tipos.insert(new Tipos { id = id, tipo = "LINHAS 2026", ativo = 1, empresa = 1 }));
            Assert.Equal(id + 1, tipos.getId());
            Tipos lido = tipos.listar().Single();
            Assert.Equal(new object[] { "LINHAS 2026", "VIAÇÃO TESTE", 1 }, new object[] { lido.tipo.Trim(), lido.empresaDescricao.Trim(), lido.ativo });

            // An escala pointing to the tipo puts it in use, so delete must return false and show
            // the message.
            Banco.Executar("insert into public.escalas (id, id_tipo, escala, dia) values (1, " + id + ", 'E01', 2)");
            bool excluido = true;
            // The lambda stores the delete result in excluido while Tela.Responder collects the
            // message text.
            var mensagens = Tela.Responder(() => excluido = tipos.delete(id));
            Assert.False(excluido);
            Assert.Equal(new[] { "ERRO! TIPO sendo utilizado em ITINERÁRIOS / ESCALAS / MOVIMENTO." }, mensagens);

            Banco.Executar("delete from public.escalas");
            // With the escala removed, the same delete succeeds and the list comes back empty.
            Assert.True(tipos.delete(id));
            Assert.Empty(tipos.listar());
        }
    }
}
