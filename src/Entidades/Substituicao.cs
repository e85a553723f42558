/*
 * Stores and reads substitution records, each holding a current and a new car and driver, a date,
 * a time text, a motive id and a company id, in a PostgreSQL table through ConexaoPG. Each
 * instance is both a data row, through its public properties, and the access object. incluir binds
 * a given instance's properties through carregarParametros and inserts them. listar runs a joined
 * select and builds new instances from the rows. Every call opens the connection held in the field
 * with Conectar, runs its command on conexao.c, then calls Desconectar; a database error is shown
 * in a message box and returned as false or null rather than thrown.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class Substituicao
    {
        /// <summary>
        /// Each instance owns its own connection object, and the methods connect and disconnect
        /// around every statement rather than keeping it open between calls.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public DateTime data { get; set; }
        /// <summary>
        /// hora is kept as a string, separate from the DateTime in data, and is bound and read back
        /// as text.
        /// </summary>
        public string hora { get; set; }
        public string carroAtual { get; set; }
        public string carronovo { get; set; }
        public int id_motivo { get; set; }
        /// <summary>
        /// motivo and empresa are not stored columns: listar fills them from the joined description
        /// and company name, and carregarParametros never binds them.
        /// </summary>
        public string motivo { get; set; }
        public int id_empresa { get; set; }
        public string empresa { get; set; }
        public string motoristaAtual { get; set; }
        public string motoristaNovo { get; set; }
        public string observacao { get; set; }

        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, Substituicao substituicao)
        {
            cmd.Parameters.AddWithValue("@id", substituicao.id);
            cmd.Parameters.AddWithValue("@data", substituicao.data);
            cmd.Parameters.AddWithValue("@hora", substituicao.hora);
            cmd.Parameters.AddWithValue("@carro_atual", substituicao.carroAtual);
            cmd.Parameters.AddWithValue("@carro_novo", substituicao.carronovo);
            cmd.Parameters.AddWithValue("@id_motivo", substituicao.id_motivo);
            cmd.Parameters.AddWithValue("@id_empresa", substituicao.id_empresa);
            cmd.Parameters.AddWithValue("@motorista_atual", substituicao.motoristaAtual);
            cmd.Parameters.AddWithValue("@motorista_novo", substituicao.motoristaNovo);
            cmd.Parameters.AddWithValue("@observacao", substituicao.observacao);
            return cmd;
        }

        /// <summary>
        /// Inserts the instance passed in, not this one, and returns true on success; id is left
        /// out of the column list, so the stored id is not taken from substituicao.id.
        /// </summary>
        public bool incluir(Substituicao substituicao)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into public.substituicao (");
            strSql.Append("data, hora, carro_atual, carro_novo, id_motivo, id_empresa, motorista_atual, motorista_novo, observacao");
            strSql.Append(") values (");
            strSql.Append("@data, @hora, @carro_atual, @carro_novo, @id_motivo, @id_empresa, @motorista_atual, @motorista_novo, @observacao");
            strSql.Append(")");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, substituicao);
                cmd.Connection = conexao.c;
                cmd.CommandText = strSql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                // Disconnects before showing the message, so a failed insert does not leave the
                // connection open; the full SQL text is shown along with the error.
                conexao.Desconectar();
                MessageBox.Show("String: " + strSql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// condicao and order are appended verbatim after the joins, so each must bring its own
        /// leading space and keyword, e.g. " where a.id_empresa = 3" and " order by a.data"; empty
        /// strings list every row in database order.
        /// </summary>
        public List<Substituicao> listar(string condicao, string order)
        {
            List<Substituicao> subs = new List<Substituicao>();

            string sql = "select a.id, a.data, a.hora, a.carro_atual, a.carro_novo, a.id_motivo, a.id_empresa";
            sql += ", a.motorista_atual, a.motorista_novo, a.observacao, m.descricao, e.nome";
            sql += " from public.substituicao a";
            // Left joins keep substitutions whose motive or company has no matching row; descricao
            // and nome then come back null and become empty strings below.
            sql += " left join public.substituicao_motivo m on a.id_motivo = m.id";
            sql += " left join public.empresas e on a.id_empresa = e.id";
            sql += condicao + order;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);

                NpgsqlDataReader read = cmd.ExecuteReader();
                while (read.Read())
                {
                    Substituicao s = new Substituicao();
                    s.id = Convert.ToInt32(read["id"]);

                    // A null or unconvertible data is swallowed here, leaving s.data at
                    // DateTime.MinValue.
                    try
                    {
                        s.data = Convert.ToDateTime(read["data"]);
                    }
                    catch { }
                    s.hora = read["hora"].ToString().Trim();
                    s.carroAtual = read["carro_atual"].ToString().Trim();
                    s.carronovo = read["carro_novo"].ToString().Trim();
                    // A null id_motivo makes Convert.ToInt32 throw, so the catch maps it to 0;
                    // id_empresa below follows the same rule.
                    try
                    {
                        s.id_motivo = Convert.ToInt32(read["id_motivo"]);
                    }
                    catch { s.id_motivo = 0; }
                    s.motivo = read["descricao"].ToString().Trim();
                    try
                    {
                        s.id_empresa = Convert.ToInt32(read["id_empresa"]);
                    }
                    catch { s.id_empresa = 0; }
                    s.empresa = read["nome"].ToString().Trim();
                    s.motoristaAtual = read["motorista_atual"].ToString().Trim();
                    s.motoristaNovo = read["motorista_novo"].ToString().Trim();
                    s.observacao = read["observacao"].ToString().Trim();

                    subs.Add(s);
                }
                conexao.Desconectar();
                return subs;
            }
            catch (NpgsqlException ex)
            {
                // On a database error the caller gets null rather than an empty list, so callers
                // must check for null before using the result.
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
