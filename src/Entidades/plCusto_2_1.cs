/*
 * Persists rows of public.plcusto_2_1 keyed by id_plcusto, in the same sequence as plCusto_1_3.
 * criarPlanilha inserts a row with only id_plcusto, atualizar overwrites its seven numeric columns
 * by that key, and carregar reads them back into a fresh instance. Each method connects, runs one
 * statement and disconnects; an NpgsqlException is shown in a message box and returned as false or
 * null.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_2_1
    {
        /// <summary>
        /// Per-instance connection, opened at the start and closed at the end of each method,
        /// including in the NpgsqlException handler.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();
        
        public int id { get; set; }
        public int id_plcusto { get; set; }
        /// <summary>
        /// Stored and loaded as given; nothing in this class sums or otherwise derives it from cmb
        /// through cab.
        /// </summary>
        public double custo_variavel { get; set; }
        public double cmb { get; set; }
        public double clb { get; set; }
        public double car { get; set; }
        public double crd { get; set; }
        public double cpa { get; set; }
        public double cab { get; set; }

        /// <summary>
        /// Binds each property as a parameter named after its column with an @ prefix and returns
        /// the command it received; atualizar depends on these names matching its placeholders
        /// exactly.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_2_1 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@custo_variavel", obj.custo_variavel);
            cmd.Parameters.AddWithValue("@cmb", obj.cmb);
            cmd.Parameters.AddWithValue("@clb", obj.clb);
            cmd.Parameters.AddWithValue("@car", obj.car);
            cmd.Parameters.AddWithValue("@crd", obj.crd);
            cmd.Parameters.AddWithValue("@cpa", obj.cpa);
            cmd.Parameters.AddWithValue("@cab", obj.cab);

            return cmd;
        }

        /// <summary>
        /// Inserts a row with only id_plcusto; for idPlanilha = 5 the statement is insert into
        /// public.plcusto_2_1 (id_plcusto) values (5). Nothing checks for an existing row with that
        /// id.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            sql.Append("insert into public.plcusto_2_1 (id_plcusto) values (" + idPlanilha + ")");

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
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Writes all seven value columns to every row whose id_plcusto equals obj.id_plcusto, and
        /// returns true even when no row matches. So criarPlanilha must have created the row first,
        /// and obj should be fully loaded, for example by carregar, before some values are changed.
        /// </summary>
        public bool atualizar(plCusto_2_1 obj)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            sql.Append("update public.plcusto_2_1 set");
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", custo_variavel = @custo_variavel");
            sql.Append(", cmb = @cmb");
            sql.Append(", clb = @clb");
            sql.Append(", car = @car");
            sql.Append(", crd = @crd");
            sql.Append(", cpa = @cpa");
            sql.Append(", cab = @cab");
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
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Returns a new instance from the row with the given id_plcusto. No match gives an
        /// all-zero object, several matches leave the last row's values, and a database error gives
        /// null.
        /// </summary>
        public plCusto_2_1 carregar(int idPlCusto)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select id, id_plcusto");
            sql.Append(", custo_variavel, cmb, clb, car, crd, cpa, cab");
            sql.Append(" from public.plcusto_2_1 where id_plcusto=" + idPlCusto);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                plCusto_2_1 obj = new plCusto_2_1();

                while (dr.Read())
                {
                    // A NULL or non-numeric column makes Convert throw, and each catch replaces
                    // that value with 0 without affecting the other columns.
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
                        obj.custo_variavel = Convert.ToDouble(dr["custo_variavel"]);
                    }
                    catch
                    {
                        obj.custo_variavel = 0;
                    }

                    try
                    {
                        obj.cmb = Convert.ToDouble(dr["cmb"]);
                    }
                    catch
                    {
                        obj.cmb = 0;
                    }

                    try
                    {
                        obj.clb = Convert.ToDouble(dr["clb"]);
                    }
                    catch
                    {
                        obj.clb = 0;
                    }

                    try
                    {
                        obj.car = Convert.ToDouble(dr["car"]);
                    }
                    catch
                    {
                        obj.car = 0;
                    }

                    try
                    {
                        obj.crd = Convert.ToDouble(dr["crd"]);
                    }
                    catch
                    {
                        obj.crd = 0;
                    }

                    try
                    {
                        obj.cpa = Convert.ToDouble(dr["cpa"]);
                    }
                    catch
                    {
                        obj.cpa = 0;
                    }

                    try
                    {
                        obj.cab = Convert.ToDouble(dr["cab"]);
                    }
                    catch
                    {
                        obj.cab = 0;
                    }
                }
                conexao.Desconectar();
                return obj;

            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                conexao.Desconectar();
                return null;
            }
        }
    }
}
