/*
 * Maps one row of public.plcusto_2_2, found by the sheet id in id_plcusto, to an object with a
 * custo_fixo value and numbered item amounts. The class is both the row holder and its accessor.
 * criarPlanilha inserts a bare row for a sheet id, atualizar writes a passed object's values to
 * the rows with its id_plcusto, and carregar reads that row into a new instance. Each call
 * connects through the instance's own wrapper, runs one parameterized command and disconnects. SQL
 * errors show a message box and yield false or null.
 */
using Npgsql;
using System;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_2_2
    {
        /// <summary>
        /// Connection wrapper owned by this instance. Each method connects at its start and
        /// disconnects before returning normally or after an NpgsqlException.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public int id_plcusto { get; set; }
        public double custo_fixo { get; set; }
        public double item221 { get; set; }
        public double item2211 { get; set; }
        public double item222 { get; set; }
        public double item2221 { get; set; }
        public double item223 { get; set; }
        public double item2231 { get; set; }
        public double item2232 { get; set; }
        public double item225 { get; set; }
        public double item226 { get; set; }
        public double item227 { get; set; }
        public double item228 { get; set; }

        /// <summary>
        /// Adds one parameter per property under the @ names that atualizar's SQL uses, and returns
        /// the same command. A new column needs an entry here, in atualizar's SET list, and in
        /// carregar's select and reader loop.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_2_2 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@custo_fixo", obj.custo_fixo);
            cmd.Parameters.AddWithValue("@item221", obj.item221);
            cmd.Parameters.AddWithValue("@item2211", obj.item2211);
            cmd.Parameters.AddWithValue("@item222", obj.item222);
            cmd.Parameters.AddWithValue("@item2221", obj.item2221);
            cmd.Parameters.AddWithValue("@item223", obj.item223);
            cmd.Parameters.AddWithValue("@item2231", obj.item2231);
            cmd.Parameters.AddWithValue("@item2232", obj.item2232);
            cmd.Parameters.AddWithValue("@item225", obj.item225);
            cmd.Parameters.AddWithValue("@item226", obj.item226);
            cmd.Parameters.AddWithValue("@item227", obj.item227);
            cmd.Parameters.AddWithValue("@item228", obj.item228);
            return cmd;
        }

        /// <summary>
        /// Inserts a row with only the sheet id, leaving custo_fixo and the items to the table.
        /// Until this runs for a sheet id, atualizar matches no row and carregar returns an
        /// all-zero object. The error message shows the SQL with its placeholders only, not the
        /// values.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            StringBuilder cmdtext = new StringBuilder();

            cmdtext.Append("insert into public.plcusto_2_2 (id_plcusto) values (@id_plcusto)");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                cmd.Connection = conexao.c;
                cmd.CommandText = cmdtext.ToString();
                // On an NpgsqlException, the catch below closes the connection.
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
        /// Rows are chosen by obj.id_plcusto, not obj.id, so every row with that sheet id receives
        /// the same values. The affected-row count from ExecuteNonQuery is ignored, so true means
        /// only that the statement ran, even if it matched nothing.
        /// </summary>
        public bool atualizar(plCusto_2_2 obj)
        {
            StringBuilder cmdtext = new StringBuilder();

            cmdtext.Append("update public.plcusto_2_2 set");
            cmdtext.Append(" id_plcusto = @id_plcusto");
            cmdtext.Append(", custo_fixo = @custo_fixo");
            cmdtext.Append(", item221 = @item221");
            cmdtext.Append(", item2211 = @item2211");
            cmdtext.Append(", item222 = @item222");
            cmdtext.Append(", item2221 = @item2221");
            cmdtext.Append(", item223 = @item223");
            cmdtext.Append(", item2231 = @item2231");
            cmdtext.Append(", item2232 = @item2232");
            cmdtext.Append(", item225 = @item225");
            cmdtext.Append(", item226 = @item226");
            cmdtext.Append(", item227 = @item227");
            cmdtext.Append(", item228 = @item228");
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
        /// Returns a new instance and leaves the one it is called on untouched. With no matching
        /// row the loop never runs and every field stays 0. Null comes back only after an
        /// NpgsqlException.
        /// </summary>
        public plCusto_2_2 carregar(int idPlanilha)
        {
            StringBuilder cmdtext = new StringBuilder();
            cmdtext.Append("select id, id_plcusto");
            cmdtext.Append(", custo_fixo, item221, item2211, item222, item2221");
            cmdtext.Append(", item223, item2231, item2232");
            cmdtext.Append(", item225, item226, item227, item228");
            cmdtext.Append(" from public.plcusto_2_2 where id_plcusto=@id_plcusto");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(cmdtext.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader rd = cmd.ExecuteReader();

                plCusto_2_2 obj = new plCusto_2_2();

                // If several rows share the sheet id, each pass overwrites the same object, so the
                // last row the reader returns wins. Without ORDER BY, which row that is is not
                // fixed.
                while (rd.Read())
                {
                    // Each field has its own try so one bad value affects only that field. A NULL
                    // column arrives as DBNull, Convert throws InvalidCastException, and 0 is
                    // stored. For example, a NULL item225 with item226 at 80.5 loads as 0 and
                    // 80.5, so NULL and zero look the same.
                    try { obj.id = Convert.ToInt32(rd["id"]); }
                    catch { obj.id = 0; }
                    try { obj.id_plcusto = Convert.ToInt32(rd["id_plcusto"]); }
                    catch { obj.id_plcusto = 0; }
                    try { obj.custo_fixo = Convert.ToDouble(rd["custo_fixo"]); }
                    catch { obj.custo_fixo = 0; }
                    try { obj.item221 = Convert.ToDouble(rd["item221"]); }
                    catch { obj.item221 = 0; }
                    try { obj.item2211 = Convert.ToDouble(rd["item2211"]); }
                    catch { obj.item2211 = 0; }
                    try { obj.item222 = Convert.ToDouble(rd["item222"]); }
                    catch { obj.item222 = 0; }
                    try { obj.item2221 = Convert.ToDouble(rd["item2221"]); }
                    catch { obj.item2221 = 0; }
                    try { obj.item223 = Convert.ToDouble(rd["item223"]); }
                    catch { obj.item223 = 0; }
                    try { obj.item2231 = Convert.ToDouble(rd["item2231"]); }
                    catch { obj.item2231 = 0; }
                    try { obj.item2232 = Convert.ToDouble(rd["item2232"]); }
                    catch { obj.item2232 = 0; }
                    try { obj.item225 = Convert.ToDouble(rd["item225"]); }
                    catch { obj.item225 = 0; }
                    try { obj.item226 = Convert.ToDouble(rd["item226"]); }
                    catch { obj.item226 = 0; }
                    try { obj.item227 = Convert.ToDouble(rd["item227"]); }
                    catch { obj.item227 = 0; }
                    try { obj.item228 = Convert.ToDouble(rd["item228"]); }
                    catch { obj.item228 = 0; }
                }

                // Disconnecting comes after the loop because the reader needs the open connection
                // until the last row is read.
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
