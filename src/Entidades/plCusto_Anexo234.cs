/*
 * Loads and saves, per sheet id, the minimum and maximum bounds kept in public.plcusto_anexo234
 * for combustivel consumption, a coeficiente and arla consumption. criarPlanilha inserts the bare
 * row, atualizar overwrites the six bounds for every row with the object's id_plcusto, and
 * carregar builds a new object from the stored row. Each call connects through the instance's
 * connection wrapper and disconnects after a successful command. SQL errors show a message box and
 * yield false or null.
 */
using Npgsql;
using System;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_Anexo234
    {
        /// <summary>
        /// Per-instance connection wrapper used by all three methods. None of them keeps it open
        /// past a successful call.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public int id_plcusto { get; set; }
        /// <summary>
        /// Each a2, a3 and a4 quantity is stored as a minimo/maximo pair. Nothing here checks that
        /// the minimum does not exceed the maximum.
        /// </summary>
        public double a2_consumo_combustivel_minimo { get; set;}
        public double a2_consumo_combustivel_maximo { get; set;}
        public double a3_coeficiente_minimo { get; set;}
        public double a3_coeficiente_maximo { get; set;}
        public double a4_consumo_arla_minimo { get; set;}
        public double a4_consumo_arla_maximo { get; set;}

        /// <summary>
        /// Adds one parameter per property under the same @ names that atualizar's SQL uses, and
        /// returns the command it was given.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Anexo234 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@a2_consumo_combustivel_minimo", obj.a2_consumo_combustivel_minimo);
            cmd.Parameters.AddWithValue("@a2_consumo_combustivel_maximo", obj.a2_consumo_combustivel_maximo);
            cmd.Parameters.AddWithValue("@a3_coeficiente_minimo", obj.a3_coeficiente_minimo);
            cmd.Parameters.AddWithValue("@a3_coeficiente_maximo", obj.a3_coeficiente_maximo);
            cmd.Parameters.AddWithValue("@a4_consumo_arla_minimo", obj.a4_consumo_arla_minimo);
            cmd.Parameters.AddWithValue("@a4_consumo_arla_maximo", obj.a4_consumo_arla_maximo);
            return cmd;
        }

        /// <summary>
        /// Inserts a row holding only the sheet id, which atualizar and carregar then locate.
        /// Returns true after the insert and false after an NpgsqlException, showing the SQL text
        /// in a message box.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            StringBuilder cmdtext = new StringBuilder();

            cmdtext.Append("insert into public.plcusto_anexo234 (id_plcusto) values (@id_plcusto)");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                cmd.Connection = conexao.c;
                cmd.CommandText = cmdtext.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + cmdtext.ToString(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes the six bounds to every row whose id_plcusto equals obj.id_plcusto, and obj.id
        /// plays no part in choosing rows. Returns true whenever the statement runs, even if it
        /// matched no row.
        /// </summary>
        public bool atualizar(plCusto_Anexo234 obj)
        {
            StringBuilder cmdtext = new StringBuilder();

            cmdtext.Append("update public.plcusto_anexo234 set");
            cmdtext.Append(" id_plcusto = @id_plcusto");
            cmdtext.Append(", a2_consumo_combustivel_minimo = @a2_consumo_combustivel_minimo");
            cmdtext.Append(", a2_consumo_combustivel_maximo = @a2_consumo_combustivel_maximo");
            cmdtext.Append(", a3_coeficiente_minimo = @a3_coeficiente_minimo");
            cmdtext.Append(", a3_coeficiente_maximo = @a3_coeficiente_maximo");
            cmdtext.Append(", a4_consumo_arla_minimo = @a4_consumo_arla_minimo");
            cmdtext.Append(", a4_consumo_arla_maximo = @a4_consumo_arla_maximo");
            cmdtext.Append(" where id_plcusto = @id_plcusto");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = cmdtext.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + cmdtext.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns a fresh object built from the matching row. With no match, every field stays 0.
        /// Null is returned only after an NpgsqlException.
        /// </summary>
        public plCusto_Anexo234 carregar(int idPlanilha)
        {
            StringBuilder cmdtext = new StringBuilder();
            cmdtext.Append("select id, id_plcusto");
            cmdtext.Append(", a2_consumo_combustivel_minimo, a2_consumo_combustivel_maximo");
            cmdtext.Append(", a3_coeficiente_minimo, a3_coeficiente_maximo");
            cmdtext.Append(", a4_consumo_arla_minimo, a4_consumo_arla_maximo");
            cmdtext.Append(" from public.plcusto_anexo234 where id_plcusto=@id_plcusto");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(cmdtext.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader rd = cmd.ExecuteReader();

                plCusto_Anexo234 obj = new plCusto_Anexo234();

                // If the sheet id matches several rows, the loop copies each into the same object,
                // and the last row read is the one returned.
                while (rd.Read())
                {
                    try { obj.id = Convert.ToInt32(rd["id"]); }
                    catch { obj.id = 0; }
                    try { obj.id_plcusto = Convert.ToInt32(rd["id_plcusto"]); }
                    catch { obj.id_plcusto = 0; }
                    try { obj.a2_consumo_combustivel_minimo = Convert.ToDouble(rd["a2_consumo_combustivel_minimo"]); }
                    catch { obj.a2_consumo_combustivel_minimo = 0; }
                    try { obj.a2_consumo_combustivel_maximo = Convert.ToDouble(rd["a2_consumo_combustivel_maximo"]); }
                    catch { obj.a2_consumo_combustivel_maximo = 0; }
                    try { obj.a3_coeficiente_minimo = Convert.ToDouble(rd["a3_coeficiente_minimo"]); }
                    catch { obj.a3_coeficiente_minimo = 0; }
                    try { obj.a3_coeficiente_maximo = Convert.ToDouble(rd["a3_coeficiente_maximo"]); }
                    catch { obj.a3_coeficiente_maximo = 0; }
                    try { obj.a4_consumo_arla_minimo = Convert.ToDouble(rd["a4_consumo_arla_minimo"]); }
                    catch { obj.a4_consumo_arla_minimo = 0; }
                    try { obj.a4_consumo_arla_maximo = Convert.ToDouble(rd["a4_consumo_arla_maximo"]); }
                    catch { obj.a4_consumo_arla_maximo = 0; }
                }

                conexao.Desconectar();
                return obj;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + cmdtext.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
