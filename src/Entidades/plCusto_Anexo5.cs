/*
 * Persists one public.plcusto_anexo5 row per sheet id, mixing three text columns with integer and
 * double columns for the pneu and recapagem figures. criarPlanilha inserts the bare row, atualizar
 * writes all fields of a passed object to the rows with its id_plcusto, and carregar returns a new
 * object read from that row. Every method connects through the instance's own wrapper and
 * disconnects on success or on an NpgsqlException. SQL errors show a message box and give false or
 * null.
 */
using Npgsql;
using System;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_Anexo5
    {
        /// <summary>
        /// Connection wrapper owned by this instance and opened anew by each method.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public int id_plcusto { get; set; }
        /// <summary>
        /// Text fields start as null on a new object but load as empty strings when the column is
        /// NULL. A load followed by atualizar therefore writes empty text where NULL was stored.
        /// </summary>
        public string classe_veiculo { get; set; }
        public string pneu_dimensao { get; set; }
        public string pneu_tipo { get; set; }
        /// <summary>
        /// Integer columns, which carregar reads with Convert.ToInt32. If the column delivers a
        /// fractional value, it rounds to the nearest integer with ties going to the even one, so
        /// 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public int pneu_vida_minimo { get; set; }
        public int pneu_vida_maximo { get; set; }
        public int pneu_qtdade { get; set; }
        public double pneu_novo_custo { get; set; }
        public int pneu_rodagem_util { get; set; }
        public double pneu_rodagem_custo { get; set; }
        public int recapagem_minimo { get; set; }
        public int recapagem_maximo { get; set; }
        /// <summary>
        /// recapagem_qtdade is a double while pneu_qtdade is an int, so only this count can hold a
        /// fraction such as 1.5.
        /// </summary>
        public double recapagem_qtdade { get; set; }
        public double recapagem_custo { get; set; }

        /// <summary>
        /// Adds one parameter per property, the three strings included, under the names that
        /// atualizar's SQL uses. A new column needs an entry here, in the SET list, and in
        /// carregar.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Anexo5 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@classe_veiculo", obj.classe_veiculo);
            cmd.Parameters.AddWithValue("@pneu_dimensao", obj.pneu_dimensao);
            cmd.Parameters.AddWithValue("@pneu_tipo", obj.pneu_tipo);
            cmd.Parameters.AddWithValue("@pneu_vida_minimo", obj.pneu_vida_minimo);
            cmd.Parameters.AddWithValue("@pneu_vida_maximo", obj.pneu_vida_maximo);
            cmd.Parameters.AddWithValue("@pneu_qtdade", obj.pneu_qtdade);
            cmd.Parameters.AddWithValue("@pneu_novo_custo", obj.pneu_novo_custo);
            cmd.Parameters.AddWithValue("@pneu_rodagem_util", obj.pneu_rodagem_util);
            cmd.Parameters.AddWithValue("@pneu_rodagem_custo", obj.pneu_rodagem_custo);
            cmd.Parameters.AddWithValue("@recapagem_minimo", obj.recapagem_minimo);
            cmd.Parameters.AddWithValue("@recapagem_maximo", obj.recapagem_maximo);
            cmd.Parameters.AddWithValue("@recapagem_qtdade", obj.recapagem_qtdade);
            cmd.Parameters.AddWithValue("@recapagem_custo", obj.recapagem_custo);
            return cmd;
        }

        /// <summary>
        /// Inserts a row with only id_plcusto set, so the text columns and figures start as
        /// whatever the table gives them. Until this runs, atualizar matches no row and carregar
        /// returns an object with default fields.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            StringBuilder cmdtext = new StringBuilder();

            cmdtext.Append("insert into public.plcusto_anexo5 (id_plcusto) values (@id_plcusto)");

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
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Chooses rows by obj.id_plcusto, so every row for that sheet id receives the same values,
        /// and obj.id is not used to select. The affected-row count is ignored, so true only means
        /// the statement ran.
        /// </summary>
        public bool atualizar(plCusto_Anexo5 obj)
        {
            StringBuilder cmdtext = new StringBuilder();

            cmdtext.Append("update public.plcusto_anexo5 set");
            cmdtext.Append(" id_plcusto = @id_plcusto");
            cmdtext.Append(", classe_veiculo = @classe_veiculo");
            cmdtext.Append(", pneu_dimensao = @pneu_dimensao");
            cmdtext.Append(", pneu_tipo = @pneu_tipo");
            cmdtext.Append(", pneu_vida_minimo = @pneu_vida_minimo");
            cmdtext.Append(", pneu_vida_maximo = @pneu_vida_maximo");
            cmdtext.Append(", pneu_qtdade = @pneu_qtdade");
            cmdtext.Append(", pneu_novo_custo = @pneu_novo_custo");
            cmdtext.Append(", pneu_rodagem_util = @pneu_rodagem_util");
            cmdtext.Append(", pneu_rodagem_custo = @pneu_rodagem_custo");
            cmdtext.Append(", recapagem_minimo = @recapagem_minimo");
            cmdtext.Append(", recapagem_maximo = @recapagem_maximo");
            cmdtext.Append(", recapagem_qtdade = @recapagem_qtdade");
            cmdtext.Append(", recapagem_custo = @recapagem_custo");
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
        /// Builds a new object from the row for idPlanilha. With no row, the numbers stay 0 and the
        /// strings stay null. Null is returned only after an NpgsqlException.
        /// </summary>
        public plCusto_Anexo5 carregar(int idPlanilha)
        {
            StringBuilder cmdtext = new StringBuilder();
            cmdtext.Append("select id, id_plcusto");
            cmdtext.Append(", classe_veiculo, pneu_dimensao, pneu_tipo, pneu_vida_minimo, pneu_vida_maximo");
            cmdtext.Append(", pneu_qtdade, pneu_novo_custo, pneu_rodagem_util, pneu_rodagem_custo");
            cmdtext.Append(", recapagem_minimo, recapagem_maximo, recapagem_qtdade, recapagem_custo");
            cmdtext.Append(" from public.plcusto_anexo5 where id_plcusto=@id_plcusto");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(cmdtext.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader rd = cmd.ExecuteReader();

                plCusto_Anexo5 obj = new plCusto_Anexo5();

                // Several rows for one sheet id would each overwrite the same object, leaving the
                // values of the last row read.
                while (rd.Read())
                {
                    try { obj.id = Convert.ToInt32(rd["id"]); }
                    catch { obj.id = 0; }
                    try { obj.id_plcusto = Convert.ToInt32(rd["id_plcusto"]); }
                    catch { obj.id_plcusto = 0; }
                    // The string fields have no try. A NULL column gives DBNull, whose ToString
                    // yields an empty string, so these fields come back empty rather than null for
                    // a found row.
                    obj.classe_veiculo = rd["classe_veiculo"].ToString();
                    obj.pneu_dimensao = rd["pneu_dimensao"].ToString();
                    obj.pneu_tipo = rd["pneu_tipo"].ToString();
                    // Each numeric field has its own try. A NULL makes Convert throw on DBNull and
                    // the catch stores 0, so a NULL recapagem_custo loads as 0 while
                    // pneu_novo_custo keeps its stored value.
                    try { obj.pneu_vida_minimo = Convert.ToInt32(rd["pneu_vida_minimo"]); }
                    catch { obj.pneu_vida_minimo = 0; }
                    try { obj.pneu_vida_maximo = Convert.ToInt32(rd["pneu_vida_maximo"]); }
                    catch { obj.pneu_vida_maximo = 0; }
                    try { obj.pneu_qtdade = Convert.ToInt32(rd["pneu_qtdade"]); }
                    catch { obj.pneu_qtdade = 0; }
                    try { obj.pneu_novo_custo = Convert.ToDouble(rd["pneu_novo_custo"]); }
                    catch { obj.pneu_novo_custo = 0; }
                    try { obj.pneu_rodagem_util = Convert.ToInt32(rd["pneu_rodagem_util"]); }
                    catch { obj.pneu_rodagem_util = 0; }
                    try { obj.pneu_rodagem_custo = Convert.ToDouble(rd["pneu_rodagem_custo"]); }
                    catch { obj.pneu_rodagem_custo = 0; }
                    try { obj.recapagem_minimo = Convert.ToInt32(rd["recapagem_minimo"]); }
                    catch { obj.recapagem_minimo = 0; }
                    try { obj.recapagem_maximo = Convert.ToInt32(rd["recapagem_maximo"]); }
                    catch { obj.recapagem_maximo = 0; }
                    try { obj.recapagem_qtdade = Convert.ToDouble(rd["recapagem_qtdade"]); }
                    catch { obj.recapagem_qtdade = 0; }
                    try { obj.recapagem_custo = Convert.ToDouble(rd["recapagem_custo"]); }
                    catch { obj.recapagem_custo = 0; }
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
