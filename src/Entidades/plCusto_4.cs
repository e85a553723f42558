/*
 * Reads and writes the public.plcusto_4 row for a sheet id, holding a ct value and four numbered
 * items. criarPlanilha has to run first to insert the bare row, since atualizar only updates rows
 * already matching obj.id_plcusto and carregar only reads them. Each method connects through the
 * instance's own connection wrapper, runs one parameterized command and disconnects. SQL errors
 * produce a message box and a false or null result.
 */
using Npgsql;
using System;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_4
    {
        /// <summary>
        /// Connection wrapper shared by the three methods of this instance. Each call connects,
        /// uses conexao.c and disconnects again.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public int id_plcusto { get; set; }
        public double ct { get; set; }
        public double item41 { get; set; }
        public double item42 { get; set; }
        public double item43 { get; set; }
        public double item44 { get; set; }

        /// <summary>
        /// Parameter names must match the @ placeholders in atualizar, so a new column needs an
        /// entry here, in the SET list, and in carregar's select and reader loop.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_4 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@ct", obj.ct);
            cmd.Parameters.AddWithValue("@item41", obj.item41);
            cmd.Parameters.AddWithValue("@item42", obj.item42);
            cmd.Parameters.AddWithValue("@item43", obj.item43);
            cmd.Parameters.AddWithValue("@item44", obj.item44);
            return cmd;
        }

        /// <summary>
        /// Only id_plcusto is supplied, so ct and the items are left to the table. Returns false
        /// after an NpgsqlException.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            StringBuilder cmdtext = new StringBuilder();

            cmdtext.Append("insert into public.plcusto_4 (id_plcusto) values (@id_plcusto)");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                cmd.Connection = conexao.c;
                cmd.CommandText = cmdtext.ToString();
                // If this throws an NpgsqlException, the catch below closes the connection.
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + cmdtext.ToString(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Rows are picked by obj.id_plcusto, not obj.id. Since the affected-row count is ignored,
        /// an update that matches nothing still returns true.
        /// </summary>
        public bool atualizar(plCusto_4 obj)
        {
            StringBuilder cmdtext = new StringBuilder();

            cmdtext.Append("update public.plcusto_4 set");
            cmdtext.Append(" id_plcusto = @id_plcusto");
            cmdtext.Append(", ct = @ct");
            cmdtext.Append(", item41 = @item41");
            cmdtext.Append(", item42 = @item42");
            cmdtext.Append(", item43 = @item43");
            cmdtext.Append(", item44 = @item44");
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
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Builds a new object. When no row matches, it comes back with every field 0. A null
        /// result means a SQL error occurred.
        /// </summary>
        public plCusto_4 carregar(int idPlanilha)
        {
            StringBuilder cmdtext = new StringBuilder();
            cmdtext.Append("select id, id_plcusto");
            cmdtext.Append(", ct, item41, item42, item43, item44");
            cmdtext.Append(" from public.plcusto_4 where id_plcusto=@id_plcusto");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(cmdtext.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader rd = cmd.ExecuteReader();

                plCusto_4 obj = new plCusto_4();

                // With more than one row for the sheet id, the last row read overwrites the
                // earlier ones.
                while (rd.Read())
                {
                    // A NULL column arrives as DBNull, the Convert call throws, and the catch
                    // stores 0. For example, item43 NULL and item44 at 12.5 load as 0 and 12.5.
                    try { obj.id = Convert.ToInt32(rd["id"]); }
                    catch { obj.id = 0; }
                    try { obj.id_plcusto = Convert.ToInt32(rd["id_plcusto"]); }
                    catch { obj.id_plcusto = 0; }
                    try { obj.ct = Convert.ToDouble(rd["ct"]); }
                    catch { obj.ct = 0; }
                    try { obj.item41 = Convert.ToDouble(rd["item41"]); }
                    catch { obj.item41 = 0; }
                    try { obj.item42 = Convert.ToDouble(rd["item42"]); }
                    catch { obj.item42 = 0; }
                    try { obj.item43 = Convert.ToDouble(rd["item43"]); }
                    catch { obj.item43 = 0; }
                    try { obj.item44 = Convert.ToDouble(rd["item44"]); }
                    catch { obj.item44 = 0; }
                }

                conexao.Desconectar();
                return obj;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + cmdtext.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }
    }
}
