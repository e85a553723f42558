/*
 * Maintains a lookup table of substitution motives, each an id and a description, in PostgreSQL.
 * It supports insert, update, delete, loading a single row and listing all rows. Like
 * Substituicao, each instance carries the row data and its own ConexaoPG, and every method
 * connects, runs one statement and disconnects. incluir and atualizar bind values through
 * carregarParametros, while excluir and carregar splice the integer id directly into the SQL text.
 * A database error is shown in a message box and turned into false or null.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class SubstituicaoMotivo
    {
        private ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public string descricao { get; set; }

        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, SubstituicaoMotivo substituicaoMotivo)
        {
            cmd.Parameters.AddWithValue("@id", substituicaoMotivo.id);
            cmd.Parameters.AddWithValue("@descricao", substituicaoMotivo.descricao);
            return cmd;
        }

        /// <summary>
        /// id is left out of the column list, so the new row's id is not taken from the passed
        /// instance.
        /// </summary>
        public bool incluir(SubstituicaoMotivo substituicaoMotivo)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into public.substituicao_motivo (");
            strSql.Append("descricao");
            strSql.Append(") values (");
            strSql.Append("@descricao");
            strSql.Append(")");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, substituicaoMotivo);
                cmd.Connection = conexao.c;
                cmd.CommandText = strSql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + strSql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Only descricao changes, for the matching id; an id with no row still returns true
        /// because the affected-row count from ExecuteNonQuery is not checked.
        /// </summary>
        public bool atualizar(SubstituicaoMotivo substituicaoMotivo)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update public.substituicao_motivo set");
            strSql.Append(" descricao = @descricao");
            strSql.Append(" where id = @id");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, substituicaoMotivo);
                cmd.Connection = conexao.c;
                cmd.CommandText = strSql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public bool excluir(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from public.substituicao_motivo");
            // id is an int, so concatenation gives e.g. " where id = 7"; as with atualizar,
            // deleting a missing id still reports true.
            strSql.Append(" where id = " + id);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = strSql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns a new instance even when nothing matches: with no row, id stays 0 and descricao
        /// stays null; if several rows matched, the last one read would win.
        /// </summary>
        public SubstituicaoMotivo carregar(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id, descricao");
            // No space follows the equals sign, so carregar(5) yields "where id =5", which is
            // still valid SQL; a negative id gives "id =-5".
            strSql.Append(" from public.substituicao_motivo where id =" + id);
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(strSql.ToString(), conexao.c);
                NpgsqlDataReader read = cmd.ExecuteReader();
                SubstituicaoMotivo s = new SubstituicaoMotivo();
                while (read.Read())
                {
                    s.id = Convert.ToInt32(read["id"]);
                    s.descricao = read["descricao"].ToString();
                }
                conexao.Desconectar();
                return s;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Lists every motive sorted by descricao with no filter argument, unlike
        /// Substituicao.listar; descricao is not trimmed here, unlike the fields read there.
        /// </summary>
        public List<SubstituicaoMotivo> listar()
        {
            List<SubstituicaoMotivo> motivos = new List<SubstituicaoMotivo>();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id, descricao");
            strSql.Append(" from public.substituicao_motivo order by descricao");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(strSql.ToString(), conexao.c);

                NpgsqlDataReader read = cmd.ExecuteReader();
                while (read.Read())
                {
                    SubstituicaoMotivo s = new SubstituicaoMotivo();
                    s.id = Convert.ToInt32(read["id"]);
                    s.descricao = read["descricao"].ToString();
                    motivos.Add(s);
                }
                conexao.Desconectar();
                return motivos;
            }
            catch (NpgsqlException ex)
            {
                // Null rather than an empty list signals failure, so a caller must check for it
                // before iterating.
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
