/*
 * Stores the period settings of a cost sheet in public.plcusto_1_1: a number of months, an integer
 * code for the kind of data entered, and a monthly average distance, keyed by id_plcusto. incluir
 * and atualizar both bind their values through carregarParametros. carregar returns one object for
 * a sheet, while listar and listarTable return the rows that match a filter and ordering built by
 * the caller, as a typed list or as a DataTable. Every method opens the instance's conexao, runs
 * one command and closes it. On NpgsqlException it shows a message box, closes the connection and
 * returns false or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_1_1
    {
        /// <summary>
        /// Shared by all the methods; each one calls Conectar before its command and Desconectar
        /// after it, on success and on NpgsqlException alike.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        public int id { set; get; }
        public int id_plcusto { set; get; }
        public int periodo_meses { set; get; }
        public int tipo_dados_informado { set; get; }
        public double kms_media_mensal { set; get; }

        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_1_1 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@periodo_meses", obj.periodo_meses);
            cmd.Parameters.AddWithValue("@tipo_dados_informado", obj.tipo_dados_informado);
            cmd.Parameters.AddWithValue("@kms_media_mensal", obj.kms_media_mensal);

            return cmd;
        }

        /// <summary>
        /// Inserts without checking for an existing row of the same sheet, so two calls leave two
        /// rows; carregar then returns whichever row the reader delivers last. id is not in the
        /// column list, so the table assigns it.
        /// </summary>
        public Boolean incluir(plCusto_1_1 obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_1_1 (");
            sql.Append("id_plcusto, periodo_meses, tipo_dados_informado, kms_media_mensal");
            sql.Append(") values (");
            sql.Append("@id_plcusto, @periodo_meses, @tipo_dados_informado, @kms_media_mensal");
            sql.Append(")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sql.ToString(), "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Rewrites every row whose id_plcusto equals obj.id_plcusto, leaving that key unchanged.
        /// The affected-row count is ignored, so the method returns true even when no row exists
        /// yet and nothing is written.
        /// </summary>
        public Boolean atualizar(plCusto_1_1 obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto_1_1 set");
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", periodo_meses = @periodo_meses");
            sql.Append(", tipo_dados_informado = @tipo_dados_informado");
            sql.Append(", kms_media_mensal = @kms_media_mensal");
            sql.Append(" where id_plcusto = @id_plcusto");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(("String: " + sql.ToString() + " - ") + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Despite its name, the argument is compared with id_plcusto, not with the row id, so
        /// callers must pass the cost sheet's id. With no matching row, the returned object has all
        /// properties at 0; with several rows, the last one read fills it.
        /// </summary>
        public plCusto_1_1 carregar(int id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select a.id, a.id_plcusto, a.periodo_meses, a.tipo_dados_informado, a.kms_media_mensal");
            sql.Append(" from public.plcusto_1_1 a where a.id_plcusto=" + id);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                plCusto_1_1 obj = new plCusto_1_1();
                while (dr.Read())
                {
                    // A NULL or unconvertible column falls back to 0 instead of failing the load.
                    try { obj.id = Convert.ToInt32(dr["id"]); } catch { obj.id = 0; }
                    try { obj.id_plcusto = Convert.ToInt32(dr["id_plcusto"]); } catch { obj.id_plcusto = 0; }
                    try { obj.periodo_meses = Convert.ToInt32(dr["periodo_meses"]); } catch { obj.periodo_meses = 0; }
                    try { obj.tipo_dados_informado = Convert.ToInt32(dr["tipo_dados_informado"]); } catch { obj.tipo_dados_informado = 0; }
                    try { obj.kms_media_mensal = Convert.ToDouble(dr["kms_media_mensal"]); } catch { obj.kms_media_mensal = 0; }
                }
                conexao.Desconectar();
                return obj;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(("String: " + sql.ToString() + " - ") + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }

        /// <summary>
        /// The select ends in the alias "a " with a trailing space, so condicao must refer to the
        /// alias: "where a.id_plcusto = 3" gives "...plcusto_1_1 a where a.id_plcusto = 3". order
        /// is appended with no separator, so it needs a leading space, as in " order by a.id". The
        /// DataTable columns are named after the select list.
        /// </summary>
        public DataTable listarTable(string condicao, string order)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select a.id, a.id_plcusto, a.periodo_meses, a.tipo_dados_informado, a.kms_media_mensal");
            sql.Append(" from public.plcusto_1_1 a "
                        + condicao + order);

            try
            {
                DataTable dt = new DataTable();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();

                conexao.Conectar();
                da.SelectCommand = new NpgsqlCommand(sql.ToString(), conexao.c);
                // Fill runs on the connection that is already open and leaves closing it to the
                // Desconectar call on the next line.
                da.Fill(dt);
                conexao.Desconectar();

                return dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }

        /// <summary>
        /// Builds the same query as listarTable but maps each row to a typed object with 0
        /// fallbacks. The list is created before the try, yet an NpgsqlException returns null
        /// rather than the rows read so far.
        /// </summary>
        public List<plCusto_1_1> listar(string condicao, string order)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select a.id, a.id_plcusto, a.periodo_meses, a.tipo_dados_informado, a.kms_media_mensal");
            sql.Append(" from public.plcusto_1_1 a "
                        + condicao + order);

            List<plCusto_1_1> lista = new List<plCusto_1_1>();

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // A fresh object per row, so the entries in lista never share values.
                    plCusto_1_1 obj = new plCusto_1_1();
                    try { obj.id = Convert.ToInt32(dr["id"]); } catch { obj.id = 0; }
                    try { obj.id_plcusto = Convert.ToInt32(dr["id_plcusto"]); } catch { obj.id_plcusto = 0; }
                    try { obj.periodo_meses = Convert.ToInt32(dr["periodo_meses"]); } catch { obj.periodo_meses = 0; }
                    try { obj.tipo_dados_informado = Convert.ToInt32(dr["tipo_dados_informado"]); } catch { obj.tipo_dados_informado = 0; }
                    try { obj.kms_media_mensal = Convert.ToDouble(dr["kms_media_mensal"]); } catch { obj.kms_media_mensal = 0; }

                    lista.Add(obj);
                }
                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }
    }
}
