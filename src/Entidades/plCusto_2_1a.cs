/*
 * Persists rows of public.plcusto_2_1a keyed by id_plcusto, in the same sequence as plCusto_2_1.
 * criarPlanilha inserts a row with only the key, atualizar overwrites its seven value columns for
 * that key, and carregar reads them into a new instance. Each method connects before its one
 * statement and disconnects after it completes; an NpgsqlException is shown in a message box with
 * the SQL text and returned as false or null.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_2_1a
    {
        /// <summary>
        /// Per-instance connection, opened and closed inside each method.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public int id_plcusto { get; set; }
        /// <summary>
        /// consumo, mediakms and consumototal each come as a manual and an automatico column. These
        /// and consumo_total are only stored and loaded here, and no value in this class is
        /// computed from the others; e.g. consumo_total is not summed from the two consumototal
        /// properties.
        /// </summary>
        public double consumo_convencional_semar_manual { get; set; }
        public double consumo_convencional_semar_automatico { get; set; }
        public double mediakms_convencional_semar_manual { get; set; }
        public double mediakms_convencional_semar_automatico { get; set; }
        public double consumototal_convencional_semar_manual { get; set; }
        public double consumototal_convencional_semar_automatico { get; set; }
        public double consumo_total { get; set; }

        /// <summary>
        /// Binds every property under its column name with an @ prefix and returns the command it
        /// received, ready for the placeholders in atualizar.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_2_1a obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@consumo_convencional_semar_manual", obj.consumo_convencional_semar_manual);
            cmd.Parameters.AddWithValue("@consumo_convencional_semar_automatico", obj.consumo_convencional_semar_automatico);
            cmd.Parameters.AddWithValue("@mediakms_convencional_semar_manual", obj.mediakms_convencional_semar_manual);
            cmd.Parameters.AddWithValue("@mediakms_convencional_semar_automatico", obj.mediakms_convencional_semar_automatico);
            cmd.Parameters.AddWithValue("@consumototal_convencional_semar_manual", obj.consumototal_convencional_semar_manual);
            cmd.Parameters.AddWithValue("@consumototal_convencional_semar_automatico", obj.consumototal_convencional_semar_automatico);
            cmd.Parameters.AddWithValue("@consumo_total", obj.consumo_total);

            return cmd;
        }

        /// <summary>
        /// Starts a row with only id_plcusto, which atualizar and carregar later use to find it;
        /// for idPlanilha = 12 the statement is insert into public.plcusto_2_1a (id_plcusto) values
        /// (12). A second call for the same id is not prevented here.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            sql.Append("insert into public.plcusto_2_1a (id_plcusto) values (" + idPlanilha + ")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sql.ToString(),
                    "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Writes all seven value columns to every row whose id_plcusto equals obj.id_plcusto, and
        /// returns true even if no row matches. So the row must exist first, and obj must hold
        /// every value, since any property left at 0 overwrites the stored one with 0.
        /// </summary>
        public bool atualizar(plCusto_2_1a obj)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            sql.Append("update public.plcusto_2_1a set");
            sql.Append(" id_plcusto = @id_plcusto");
            // The set clauses follow a different order from carregarParametros and carregar;
            // parameters are matched by name, so the order here has no effect.
            sql.Append(", consumo_total = @consumo_total");            
            sql.Append(", consumo_convencional_semar_manual = @consumo_convencional_semar_manual");
            sql.Append(", consumo_convencional_semar_automatico = @consumo_convencional_semar_automatico");            
            sql.Append(", mediakms_convencional_semar_manual = @mediakms_convencional_semar_manual");
            sql.Append(", mediakms_convencional_semar_automatico = @mediakms_convencional_semar_automatico");            
            sql.Append(", consumototal_convencional_semar_manual = @consumototal_convencional_semar_manual");
            sql.Append(", consumototal_convencional_semar_automatico = @consumototal_convencional_semar_automatico");            
            // The key appears in both the set list and the filter, so it keeps its value.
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
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Builds a new instance from the row whose id_plcusto equals idPlCusto. No matching row
        /// yields every property at 0, several rows leave the last one's values, and a database
        /// error yields null, so the caller must tell null and zeros apart.
        /// </summary>
        public plCusto_2_1a carregar(int idPlCusto)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select id, id_plcusto");
            sql.Append(", consumo_convencional_semar_manual, consumo_convencional_semar_automatico");
            sql.Append(", mediakms_convencional_semar_manual, mediakms_convencional_semar_automatico");
            sql.Append(", consumototal_convencional_semar_manual, consumototal_convencional_semar_automatico, consumo_total");
            sql.Append(" from public.plcusto_2_1a where id_plcusto=" + idPlCusto);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                plCusto_2_1a obj = new plCusto_2_1a();

                while (dr.Read())
                {
                    // Each column gets its own try: a NULL arrives as DBNull, Convert throws on
                    // it, and the catch stores 0, so a NULL and a stored 0 load the same.
                    try
                    {
                        obj.id = Convert.ToInt32(dr["id"]);
                    }
                    catch
                    {
                        obj.id = 0;
                    }

                    try
                    {
                        obj.id_plcusto = Convert.ToInt32(dr["id_plcusto"]);
                    }
                    catch
                    {
                        obj.id_plcusto = 0;
                    }

                    try
                    {
                        obj.consumo_convencional_semar_manual = Convert.ToDouble(dr["consumo_convencional_semar_manual"]);
                    }
                    catch
                    {
                        obj.consumo_convencional_semar_manual = 0;
                    }

                    try
                    {
                        obj.consumo_convencional_semar_automatico = Convert.ToDouble(dr["consumo_convencional_semar_automatico"]);
                    }
                    catch
                    {
                        obj.consumo_convencional_semar_automatico = 0;
                    }

                    try
                    {
                        obj.mediakms_convencional_semar_manual = Convert.ToDouble(dr["mediakms_convencional_semar_manual"]);
                    }
                    catch
                    {
                        obj.mediakms_convencional_semar_manual = 0;
                    }

                    try
                    {
                        obj.mediakms_convencional_semar_automatico = Convert.ToDouble(dr["mediakms_convencional_semar_automatico"]);
                    }
                    catch
                    {
                        obj.mediakms_convencional_semar_automatico = 0;
                    }

                    try
                    {
                        obj.consumototal_convencional_semar_manual = Convert.ToDouble(dr["consumototal_convencional_semar_manual"]);
                    }
                    catch
                    {
                        obj.consumototal_convencional_semar_manual = 0;
                    }

                    try
                    {
                        obj.consumototal_convencional_semar_automatico = Convert.ToDouble(dr["consumototal_convencional_semar_automatico"]);
                    }
                    catch
                    {
                        obj.consumototal_convencional_semar_automatico = 0;
                    }

                    try
                    {
                        // Read as a stored column like the others; if it is NULL it loads as 0
                        // even when the consumototal values are not.
                        obj.consumo_total = Convert.ToDouble(dr["consumo_total"]);
                    }
                    catch
                    {
                        obj.consumo_total = 0;
                    }
                }
                conexao.Desconectar();
                return obj;

            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
    }
}
