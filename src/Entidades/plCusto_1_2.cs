/*
 * Reads and writes rows of public.plcusto_1_2, which link to a plcusto row through id_plcusto and
 * hold three onibus_convenc text columns and two integer ones. Every method runs the same cycle:
 * build SQL, Conectar, one command on conexao.c, Desconectar, and on an NpgsqlException a message
 * box and a return of false or null. carregar and atualizar are keyed by id_plcusto rather than
 * id. incluirPlanilha creates a row holding only the parent id, atualizar fills it in by that same
 * id_plcusto, and carregar reads it back by it. listar and listarTable take their filter and
 * ordering as raw SQL fragments.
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
    /// Serves as both the record and its own data access object; methods act on instances passed in
    /// or newly created, not on this instance's properties.
    /// </summary>
    class plCusto_1_2
    {

        /// <summary>
        /// Each instance gets its own ConexaoPG, including every record created while reading.
        /// </summary>
        Trafego.DAL.ConexaoPG conexao = new Trafego.DAL.ConexaoPG();

        #region objeto  
        
        public int id { get; set; }
        public int id_plcusto { get; set; }
        /// <summary>
        /// These three fields are strings, so they are bound as text and read back with ToString;
        /// no numeric parsing happens here.
        /// </summary>
        public string onibus_convenc_capacidade { get; set; }
        public string onibus_convenc_pbtminimo { get; set; }
        public string onibus_convenc_comprimento { get; set; }
        /// <summary>
        /// Integer fields; a NULL in the database reads back as 0.
        /// </summary>
        public int onibus_convenc_automatico { get; set; }
        public int onibus_convenc_manual { get; set; }
        
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_1_2 obj)
        {
            
            
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@onibus_convenc_capacidade", obj.onibus_convenc_capacidade);
            cmd.Parameters.AddWithValue("@onibus_convenc_pbtminimo", obj.onibus_convenc_pbtminimo);
            cmd.Parameters.AddWithValue("@onibus_convenc_comprimento", obj.onibus_convenc_comprimento);
            cmd.Parameters.AddWithValue("@onibus_convenc_automatico", obj.onibus_convenc_automatico);
            cmd.Parameters.AddWithValue("@onibus_convenc_manual", obj.onibus_convenc_manual);
            return cmd;
        }

        #endregion

        #region incluir

        /// <summary>
        /// Inserts all value columns for obj.id_plcusto. id is left out, so the database supplies
        /// it and obj.id stays as passed. Returns true once the command runs.
        /// </summary>
        public bool incluir(plCusto_1_2 obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_1_2 (");
            sql.Append("id_plcusto, onibus_convenc_capacidade, onibus_convenc_pbtminimo, onibus_convenc_comprimento, onibus_convenc_automatico, onibus_convenc_manual");
            sql.Append(") values (");
            sql.Append("@id_plcusto, @onibus_convenc_capacidade, @onibus_convenc_pbtminimo, @onibus_convenc_comprimento, @onibus_convenc_automatico, @onibus_convenc_manual");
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
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + System.Environment.NewLine + "String: " + sql.ToString(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Creates a row that sets only id_plcusto and leaves the other columns to the database, so
        /// atualizar can later fill it by the same id_plcusto. idPlanilha is an int, so the text
        /// becomes e.g. values (15).
        /// </summary>
        public bool incluirPlanilha(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_1_2 (id_plcusto) values (" + idPlanilha + ")");            
            try
            {
                conexao.Conectar();
                NpgsqlCommand pgCmd = new NpgsqlCommand();
                pgCmd.Connection = conexao.c;
                pgCmd.CommandText = sql.ToString();
                pgCmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + System.Environment.NewLine + "String: " + sql.ToString(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }         
        }

        #endregion
        #region atualizar

        /// <summary>
        /// Rows are matched on id_plcusto, not on id: every row with obj.id_plcusto gets the same
        /// values, and obj.id plays no part in choosing them. Returns true whether or not any row
        /// matched.
        /// </summary>
        public bool atualizar(plCusto_1_2 obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto_1_2 set");
            // id_plcusto is set to the same value it is matched on, so it stays unchanged.
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", onibus_convenc_capacidade = @onibus_convenc_capacidade");
            sql.Append(", onibus_convenc_pbtminimo = @onibus_convenc_pbtminimo");
            sql.Append(", onibus_convenc_comprimento = @onibus_convenc_comprimento");
            sql.Append(", onibus_convenc_automatico = @onibus_convenc_automatico");
            sql.Append(", onibus_convenc_manual = @onibus_convenc_manual");
            sql.Append(" where id_plcusto = @id_plcusto");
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
        /// The argument is compared with id_plcusto, not with the row's own id, so the value to
        /// pass is the parent plcusto id. With no match, the integers are 0 and the strings stay
        /// null; a database error gives null.
        /// </summary>
        public plCusto_1_2 carregar(int id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append( "select id, id_plcusto, onibus_convenc_capacidade, onibus_convenc_pbtminimo, onibus_convenc_comprimento");
            sql.Append(", onibus_convenc_automatico, onibus_convenc_manual");
            sql.Append(" from public.plcusto_1_2 where id_plcusto=" + id);
            try
            {
                conexao.Conectar();
                NpgsqlCommand PgCmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader pgDr = PgCmd.ExecuteReader();
                plCusto_1_2 config = new plCusto_1_2();
                // With several rows for one id_plcusto, each overwrites the fields, so the last
                // row read wins.
                while (pgDr.Read())
                {
                    try { config.id = Convert.ToInt32(pgDr["id"]); } catch { config.id = 0; }
                    try { config.id_plcusto = Convert.ToInt32(pgDr["id_plcusto"]); } catch { config.id_plcusto = 0; }
                    // DBNull.ToString returns an empty string, so a NULL text column becomes ""
                    // here, while a field never read stays null.
                    config.onibus_convenc_capacidade = pgDr["onibus_convenc_capacidade"].ToString();
                    config.onibus_convenc_pbtminimo = pgDr["onibus_convenc_pbtminimo"].ToString();
                    config.onibus_convenc_comprimento = pgDr["onibus_convenc_comprimento"].ToString();
                    // Convert.ToInt32 throws on DBNull, and the catch turns that into 0.
                    try { config.onibus_convenc_automatico = Convert.ToInt32(pgDr["onibus_convenc_automatico"]); } catch { config.onibus_convenc_automatico = 0; }
                    try { config.onibus_convenc_manual = Convert.ToInt32(pgDr["onibus_convenc_manual"]); } catch { config.onibus_convenc_manual = 0; }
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
            sql.Append("select id, id_plcusto, onibus_convenc_capacidade, onibus_convenc_pbtminimo, onibus_convenc_comprimento");
            sql.Append(", onibus_convenc_automatico, onibus_convenc_manual");
            // condicao and order are appended straight after the table name, with no alias and no
            // separator, so column names are unqualified and each piece needs its own leading
            // space, e.g. " where id_plcusto=15" + " order by id".
            sql.Append(" from public.plcusto_1_2 " + condicao + order);
            try
            {
                DataTable dt = new DataTable();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                conexao.Conectar();
                da.SelectCommand = new NpgsqlCommand(sql.ToString(), conexao.c);
                // Fill creates one DataTable column per field in the select list, under the same
                // names.
                da.Fill(dt);
                conexao.Desconectar();
                return dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql.ToString() + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        #endregion

        #region listar

        /// <summary>
        /// Maps each row the same way as carregar into a new object added to the list; no rows give
        /// an empty list, and a database error gives null.
        /// </summary>
        public List<plCusto_1_2> listar(string condicao, string order)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_plcusto, onibus_convenc_capacidade, onibus_convenc_pbtminimo, onibus_convenc_comprimento");
            sql.Append(", onibus_convenc_automatico, onibus_convenc_manual");
            sql.Append(" from public.plcusto_1_2 " + condicao + order);
            List<plCusto_1_2> lstConfig = new List<plCusto_1_2>();
            try
            {
                conexao.Conectar();
                NpgsqlCommand PgCmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader pgDr = PgCmd.ExecuteReader();
                while (pgDr.Read())
                {
                    // A fresh instance is created on each iteration, so list items do not share
                    // fields.
                    plCusto_1_2 config = new plCusto_1_2();
                    try { config.id = Convert.ToInt32(pgDr["id"]); } catch { config.id = 0; }
                    try { config.id_plcusto = Convert.ToInt32(pgDr["id_plcusto"]); } catch { config.id_plcusto = 0; }
                    config.onibus_convenc_capacidade = pgDr["onibus_convenc_capacidade"].ToString();
                    config.onibus_convenc_pbtminimo = pgDr["onibus_convenc_pbtminimo"].ToString();
                    config.onibus_convenc_comprimento = pgDr["onibus_convenc_comprimento"].ToString();
                    try { config.onibus_convenc_automatico = Convert.ToInt32(pgDr["onibus_convenc_automatico"]); } catch { config.onibus_convenc_automatico = 0; }
                    try { config.onibus_convenc_manual = Convert.ToInt32(pgDr["onibus_convenc_manual"]); } catch { config.onibus_convenc_manual = 0; }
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
