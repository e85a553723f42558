/*
 * Reads and writes rows of public.plcusto, each keyed by id and holding idEmpresa, mes and ano,
 * over a PostgreSQL connection that each instance keeps. Each public method builds its SQL text,
 * opens the connection with Conectar, runs one command on conexao.c, closes it with Desconectar,
 * and maps the rows onto plCusto objects or a DataTable. incluir and atualizar bind values as
 * named parameters through carregarParametros. The read methods put their arguments straight into
 * the SQL text. An NpgsqlException is shown in a message box and becomes false or null instead of
 * being rethrown.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    /// <summary>
    /// Serves as both the record (the four properties) and its own data access object: the methods
    /// work on plCusto instances that are passed in or newly built, not on this instance's
    /// properties.
    /// </summary>
    class plCusto
    {
        
        /// <summary>
        /// Every plCusto creates its own ConexaoPG, including each record built by the read
        /// methods; methods call Conectar before their command and Desconectar after it on success.
        /// </summary>
        Trafego.DAL.ConexaoPG conexao = new Trafego.DAL.ConexaoPG();

        #region objeto  
        
        public int id { get; set; }
        public int idEmpresa { get; set; }
        public int ano { get; set; }
        public int mes { get; set; }
        
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_empresa", obj.idEmpresa);
            cmd.Parameters.AddWithValue("@ano", obj.ano);
            cmd.Parameters.AddWithValue("@mes", obj.mes);
            return cmd;
        }

        #endregion

        #region incluir

        /// <summary>
        /// Inserts idEmpresa, mes and ano; id is not in the column list, so the database supplies
        /// it and obj.id is not updated. Returns true once the command runs, without looking at the
        /// affected row count.
        /// </summary>
        public bool incluir(plCusto obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto (");
            sql.Append("id_empresa, mes, ano");
            sql.Append(") values (");
            sql.Append("@id_empresa, @mes, @ano");
            sql.Append(")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand pgCmd = new NpgsqlCommand();
                pgCmd = this.carregarParametros(pgCmd, obj);
                pgCmd.Connection = conexao.c;
                pgCmd.CommandText = sql.ToString();
                pgCmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                // Because values are bound as parameters, the SQL text in the message shows
                // placeholders such as @mes, not the values.
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + System.Environment.NewLine + "String: " + sql.ToString(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion
        #region atualizar

        /// <summary>
        /// Rewrites idEmpresa, mes and ano of the row whose id equals obj.id; returns true even
        /// when no row matched, since the affected count is ignored.
        /// </summary>
        public bool atualizar(plCusto obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto set");
            sql.Append(" id_empresa = @id_empresa");
            sql.Append(", mes = @mes");
            sql.Append(", ano = @ano");
            sql.Append(" where id = @id");

            try
            {
                conexao.Conectar();
                NpgsqlCommand pgCmd = new NpgsqlCommand();
                pgCmd = this.carregarParametros(pgCmd, obj);
                pgCmd.Connection = conexao.c;
                pgCmd.CommandText = sql.ToString();
                pgCmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion
        #region carregar

        /// <summary>
        /// Returns a new plCusto filled from the row with this id. When no row matches, every field
        /// is 0, so an id of 0 marks not found; null is returned only after a database error.
        /// </summary>
        public plCusto carregar(int id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select a.id, a.id_empresa, a.mes, a.ano");
            // id is an int, so concatenation gives a plain number, e.g. where a.id=42.
            sql.Append(" from public.plcusto a where a.id=" + id);
            try
            {
                conexao.Conectar();
                NpgsqlCommand PgCmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader pgDr = PgCmd.ExecuteReader();
                plCusto config = new plCusto();
                // If several rows came back, each one overwrites the fields, so the last row read
                // wins.
                while (pgDr.Read())
                {
                    // Convert.ToInt32 throws on DBNull, so a NULL column becomes 0 through the
                    // catch.
                    try { config.id = Convert.ToInt32(pgDr["id"]); } catch { config.id = 0; }
                    try { config.idEmpresa = Convert.ToInt32(pgDr["id_empresa"]); } catch { config.idEmpresa = 0; }
                    try { config.mes = Convert.ToInt32(pgDr["mes"]); } catch { config.mes = 0; }
                    try { config.ano = Convert.ToInt32(pgDr["ano"]); } catch { config.ano = 0; }
                }
                conexao.Desconectar();
                return config;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }        

        #endregion
        
        #region carregarCondicao  

        /// <summary>
        /// Finds the row for a company, month and year. For example, (3, 7, 2020) gives where
        /// a.id_empresa=3 and a.mes=7 and a.ano=2020. Results for no match and for errors are the
        /// same as in carregar, and with several matches the last row read is returned.
        /// </summary>
        public plCusto carregarCondicao(int idEmpresa, int mes, int ano)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select a.id, a.id_empresa, a.mes, a.ano");
            sql.Append(" from public.plcusto a where a.id_empresa=" + idEmpresa);
            sql.Append(" and a.mes=" + mes + " and a.ano=" + ano);
            try
            {
                conexao.Conectar();
                NpgsqlCommand PgCmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader pgDr = PgCmd.ExecuteReader();
                plCusto config = new plCusto();
                while (pgDr.Read())
                {
                    try { config.id = Convert.ToInt32(pgDr["id"]); } catch { config.id = 0; }
                    try { config.idEmpresa = Convert.ToInt32(pgDr["id_empresa"]); } catch { config.idEmpresa = 0; }
                    try { config.mes = Convert.ToInt32(pgDr["mes"]); } catch { config.mes = 0; }
                    try { config.ano = Convert.ToInt32(pgDr["ano"]); } catch { config.ano = 0; }
                }
                conexao.Desconectar();
                return config;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        #endregion

        #region listarTable

        public DataTable listarTable(string condicao, string order)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select a.id, a.id_empresa, a.mes, a.ano");
            // condicao and order are appended verbatim after the alias with no separator between
            // them, so each needs its own leading space and keyword, e.g. " where a.ano=2020" + "
            // order by a.mes"; two empty strings select every row in no set order.
            sql.Append(" from public.plcusto a " + condicao + order);
            try
            {
                DataTable dt = new DataTable();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                conexao.Conectar();
                da.SelectCommand = new NpgsqlCommand(sql.ToString(), conexao.c);
                // Fill creates the columns id, id_empresa, mes and ano, named as in the select
                // list.
                da.Fill(dt);
                conexao.Desconectar();
                return dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        #endregion

        #region listar

        /// <summary>
        /// Builds the same SQL as listarTable but maps each row into a new plCusto; no rows give an
        /// empty list, and a database error gives null.
        /// </summary>
        public List<plCusto> listar(string condicao, string order)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select a.id, a.id_empresa, a.mes, a.ano");
            sql.Append(" from public.plcusto a " + condicao + order);
            List<plCusto> lstConfig = new List<plCusto>();
            try
            {
                conexao.Conectar();
                NpgsqlCommand PgCmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader pgDr = PgCmd.ExecuteReader();                
                while (pgDr.Read())
                {
                    plCusto config = new plCusto();
                    try { config.id = Convert.ToInt32(pgDr["id"]); } catch { config.id = 0; }
                    try { config.idEmpresa = Convert.ToInt32(pgDr["id_empresa"]); } catch { config.idEmpresa = 0; }
                    try { config.mes = Convert.ToInt32(pgDr["mes"]); } catch { config.mes = 0; }
                    try { config.ano = Convert.ToInt32(pgDr["ano"]); } catch { config.ano = 0; }
                    lstConfig.Add(config);
                }
                conexao.Desconectar();
                return lstConfig;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        #endregion

    }
}
