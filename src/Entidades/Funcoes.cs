/*
 * Reads and writes rows of public.funcoes through one ConexaoPG per instance. The write methods
 * send a statement to executar, which binds every property as a parameter, runs it and closes the
 * connection. Reads go through listar, which joins the caller's raw SQL text onto a fixed select
 * and maps each row, and carregar builds on listar. After a database error, listar and executar
 * show a message box and return null or false instead of throwing.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// A staff function (public.funcoes); trafego = 1 marks drivers and conductors.
    /// </summary>
    class Funcoes
    {
        /// <summary>
        /// Each call opens a new connection into this object and closes it before returning, so
        /// every call replaces conexao.c.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public string funcao { get; set; }
        public int trafego { get; set; }
        public double salario { get; set; }
        public double gratificacao { get; set; }

        /// <summary>
        /// All five values are bound every time, so one binder serves insert, update and delete
        /// alike; a null funcao is sent as an empty string.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, Funcoes funcoes)
        {
            cmd.Parameters.AddWithValue("@id", funcoes.id);
            cmd.Parameters.AddWithValue("@funcao", funcoes.funcao ?? "");
            cmd.Parameters.AddWithValue("@trafego", funcoes.trafego);
            cmd.Parameters.AddWithValue("@salario", funcoes.salario);
            cmd.Parameters.AddWithValue("@gratificacao", funcoes.gratificacao);
            return cmd;
        }

        /// <summary>
        /// Returns true when the statement ran, even if it matched no row: an update of an unknown
        /// id changes 0 rows and still returns true. On NpgsqlException the connection is closed
        /// first, then the SQL text and message are shown and false is returned.
        /// </summary>
        private bool executar(string sql, Funcoes funcoes)
        {
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, funcoes);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public bool incluir(Funcoes funcoes)
        {
            // id is not in the column list, so its value comes from the column's default.
            return executar("insert into public.funcoes (funcao, trafego, salario, gratificacao) values (@funcao, @trafego, @salario, @gratificacao)", funcoes);
        }

        public bool atualizar(Funcoes funcoes)
        {
            return executar("update public.funcoes set funcao = @funcao, trafego = @trafego, salario = @salario, gratificacao = @gratificacao where id = @id", funcoes);
        }

        public bool excluir(int id)
        {
            // A throwaway Funcoes carries only the id; the other bound values are defaults that
            // the delete does not use.
            return executar("delete from public.funcoes where id = @id", new Funcoes { id = id });
        }

        public Funcoes carregar(int id)
        {
            // The int id is joined into the text: id 7 gives "select ... from public.funcoes where
            // id = 7".
            List<Funcoes> lista = listar(" where id = " + id, "");
            if (lista == null) return null;
            // null after a database error, a blank Funcoes with id 0 when no row matches,
            // otherwise the first row.
            return lista.Count > 0 ? lista[0] : new Funcoes();
        }

        /// <summary>
        /// condicao starts with " where"; sequencia is " order by ...". Null on a database error.
        /// </summary>
        public List<Funcoes> listar(string condicao, string sequencia)
        {
            List<Funcoes> funcoes = new List<Funcoes>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id, funcao, trafego, salario, gratificacao from public.funcoes");
            // Both pieces are appended as raw SQL with no separator, so each brings its own
            // leading space, e.g. " where trafego = 1" + " order by funcao".
            strSql.Append(condicao + sequencia);
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(strSql.ToString(), conexao.c);
                NpgsqlDataReader read = cmd.ExecuteReader();
                while (read.Read())
                {
                    Funcoes f = new Funcoes();
                    f.id = Convert.ToInt32(read["id"]);
                    f.funcao = read["funcao"].ToString();
                    f.trafego = Convert.ToInt32(read["trafego"]);
                    f.salario = Convert.ToDouble(read["salario"]);
                    f.gratificacao = Convert.ToDouble(read["gratificacao"]);
                    funcoes.Add(f);
                }
                conexao.Desconectar();
                return funcoes;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
