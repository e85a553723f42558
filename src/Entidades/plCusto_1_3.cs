/*
 * Reads and writes rows of the PostgreSQL table public.plcusto_1_3, and each instance is both the
 * values of one row and the object that stores or loads them. incluir inserts a whole row, or
 * criarPlanilha starts one with only id_plcusto and atualizar then fills it by matching that key.
 * carregar reads one row back into a new instance, and listarTable returns raw rows as a
 * DataTable. Every method connects, runs one statement and disconnects; an NpgsqlException is
 * shown in a message box with the SQL text and becomes a false or null return instead of
 * propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_1_3
    {
        /// <summary>
        /// Each instance owns its own ConexaoPG. Every method below calls Conectar on it before
        /// building the command and Desconectar after the statement, on both the success path and
        /// the NpgsqlException path.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        /// <summary>
        /// Filled by carregar only; incluir and atualizar do not write it, so changing it before
        /// those calls leaves the table unchanged.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Key given to criarPlanilha; atualizar and carregar find rows by it, and plCusto_2_1 and
        /// plCusto_2_1a key their tables by the same kind of value.
        /// </summary>
        public int id_plcusto { get; set; }
        public double tpu { get; set; }
        public double rt { get; set; }
        /// <summary>
        /// Integer properties are loaded through Convert.ToInt32, so a fractional value in the
        /// column is rounded to the nearest integer with ties to even, e.g. 2.5 loads as 2 and 3.5
        /// as 4.
        /// </summary>
        public int pt { get; set; }
        public int pe { get; set; }
        public double kp { get; set; }
        public double ipk { get; set; }
        public double ipke { get; set; }
        public int frota_total { get; set; }
        public int frota_operante { get; set; }
        public int frota_reserva { get; set; }
        public double frota_operante_percentual { get; set; }
        public double frota_reserva_percentual { get; set; }
        public double percurso_medio_mensal { get; set; }
        public int periodo_analise { get; set; }
        public int passageiros_dia { get; set; }
        public int passageiros_veiculo { get; set; }

        /// <summary>
        /// Binds every property to a parameter named after its column with an @ prefix, so incluir
        /// and atualizar can share it. AddWithValue takes the PostgreSQL type from the CLR type:
        /// integer for int and double precision for double. It adds to the command it receives and
        /// returns that same command, so call it once per new command or the names are added twice.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_1_3 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@tpu", obj.tpu);
            cmd.Parameters.AddWithValue("@rt", obj.rt);
            cmd.Parameters.AddWithValue("@pt", obj.pt);
            cmd.Parameters.AddWithValue("@pe", obj.pe);
            cmd.Parameters.AddWithValue("@kp", obj.kp);
            cmd.Parameters.AddWithValue("@ipk", obj.ipk);
            cmd.Parameters.AddWithValue("@ipke", obj.ipke);
            cmd.Parameters.AddWithValue("@frota_total", obj.frota_total);
            cmd.Parameters.AddWithValue("@frota_operante", obj.frota_operante);
            cmd.Parameters.AddWithValue("@frota_reserva", obj.frota_reserva);
            cmd.Parameters.AddWithValue("@frota_operante_percentual", obj.frota_operante_percentual);
            cmd.Parameters.AddWithValue("@frota_reserva_percentual", obj.frota_reserva_percentual);
            cmd.Parameters.AddWithValue("@percurso_medio_mensal", obj.percurso_medio_mensal);
            cmd.Parameters.AddWithValue("@periodo_analise", obj.periodo_analise);
            cmd.Parameters.AddWithValue("@passageiros_dia", obj.passageiros_dia);
            cmd.Parameters.AddWithValue("@passageiros_veiculo", obj.passageiros_veiculo);

            return cmd;
        }
        
        /// <summary>
        /// Inserts one complete row from obj; id is absent from the column list, so obj.id is not
        /// written. Returns true when ExecuteNonQuery finishes, and false after the error dialog
        /// when PostgreSQL rejects the statement, for example on a constraint violation.
        /// </summary>
        public bool incluir(plCusto_1_3 obj)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            sql.Append("insert into public.plcusto_1_3 (");
            sql.Append("id_plcusto, tpu, rt, pt, pe, kp, ipk, ipke, frota_total, frota_operante, frota_reserva, frota_operante_percentual");
            sql.Append(", frota_reserva_percentual, percurso_medio_mensal, periodo_analise, passageiros_dia, passageiros_veiculo");
            sql.Append(") values (");
            sql.Append("@id_plcusto, @tpu, @rt, @pt, @pe, @kp, @ipk, @ipke, @frota_total, @frota_operante, @frota_reserva, @frota_operante_percentual");
            sql.Append(", @frota_reserva_percentual, @percurso_medio_mensal, @periodo_analise, @passageiros_dia, @passageiros_veiculo");
            sql.Append(")");


            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                // The affected-row count is discarded; true means only that no NpgsqlException was
                // raised.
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
        /// Inserts a starting row carrying only id_plcusto and leaves every other column to what
        /// PostgreSQL supplies for an omitted column. atualizar later fills that row because it
        /// filters on the same id_plcusto. Nothing here checks for an existing row, so a second
        /// call for one id inserts another row unless the table rejects it.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            // The int is concatenated into the text rather than bound; for idPlanilha = 42 the
            // statement is insert into public.plcusto_1_3 (id_plcusto) values (42).
            sql.Append("insert into public.plcusto_1_3 (id_plcusto) values (" + idPlanilha +
                ")");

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
        /// Overwrites all value columns of every row whose id_plcusto equals obj.id_plcusto, so obj
        /// must carry the full set of values, not just the changed ones. When no row matches,
        /// nothing is updated, no error is raised and true is still returned, so the row must
        /// already exist through criarPlanilha or incluir.
        /// </summary>
        public bool atualizar(plCusto_1_3 obj)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            sql.Append("update public.plcusto_1_3 set");
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", tpu = @tpu");
            sql.Append(", rt = @rt");
            sql.Append(", pt = @pt");
            sql.Append(", pe = @pe");
            sql.Append(", kp = @kp");
            sql.Append(", ipk = @ipk");
            sql.Append(", ipke = @ipke");
            sql.Append(", frota_total = @frota_total");
            sql.Append(", frota_operante = @frota_operante");
            sql.Append(", frota_reserva = @frota_reserva");
            sql.Append(", frota_operante_percentual = @frota_operante_percentual");
            sql.Append(", frota_reserva_percentual = @frota_reserva_percentual");
            sql.Append(", percurso_medio_mensal = @percurso_medio_mensal");
            sql.Append(", periodo_analise = @periodo_analise");
            sql.Append(", passageiros_dia = @passageiros_dia");
            sql.Append(", passageiros_veiculo = @passageiros_veiculo");
            // The filter and the set clause share the @id_plcusto parameter, so id_plcusto is
            // rewritten with its own value and cannot be changed through this method.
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
        /// Builds a new instance from the row whose id_plcusto, not id, equals the argument, and
        /// leaves the current instance untouched. With no matching row the loop never runs and
        /// every property comes back as 0. With several matches each row overwrites the previous
        /// values, so the last row read wins.
        /// </summary>
        public plCusto_1_3 carregar(int id)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select id");
            sql.Append(", id_plcusto, tpu, rt, pt, pe, kp, ipk, ipke, frota_total, frota_operante, frota_reserva, frota_operante_percentual");
            sql.Append(", frota_reserva_percentual, percurso_medio_mensal, periodo_analise, passageiros_dia, passageiros_veiculo");
            // For id = 7 the query ends in where id_plcusto=7.
            sql.Append(" from public.plcusto_1_3 where id_plcusto=" + id);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                plCusto_1_3 obj = new plCusto_1_3();

                while (dr.Read())
                {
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
                        obj.tpu = Convert.ToDouble(dr["tpu"]);
                    }
                    catch
                    {
                        obj.tpu = 0;
                    }

                    try
                    {
                        obj.rt = Convert.ToDouble(dr["rt"]);
                    }
                    catch
                    {
                        obj.rt = 0;
                    }

                    try
                    {
                        obj.pt = Convert.ToInt32(dr["pt"]);
                    }
                    catch
                    {
                        obj.pt = 0;
                    }

                    try
                    {
                        obj.pe = Convert.ToInt32(dr["pe"]);
                    }
                    catch
                    {
                        obj.pe = 0;
                    }

                    try
                    {
                        obj.kp = Convert.ToDouble(dr["kp"]);
                    }
                    catch
                    {
                        obj.kp = 0;
                    }

                    try
                    {
                        obj.ipk = Convert.ToDouble(dr["ipk"]);
                    }
                    catch
                    {
                        obj.ipk = 0;
                    }

                    try
                    {
                        obj.ipke = Convert.ToDouble(dr["ipke"]);
                    }
                    catch
                    {
                        obj.ipke = 0;
                    }

                    try
                    {
                        obj.frota_total = Convert.ToInt32(dr["frota_total"]);
                    }
                    catch
                    {
                        obj.frota_total = 0;
                    }

                    try
                    {
                        obj.frota_operante = Convert.ToInt32(dr["frota_operante"]);
                    }
                    catch
                    {
                        obj.frota_operante = 0;
                    }

                    try
                    {
                        obj.frota_reserva = Convert.ToInt32(dr["frota_reserva"]);
                    }
                    catch
                    {
                        obj.frota_reserva = 0;
                    }

                    try
                    {
                        obj.frota_operante_percentual = Convert.ToDouble(dr["frota_operante_percentual"]);
                    }
                    catch
                    {
                        obj.frota_operante_percentual = 0;
                    }

                    try
                    {
                        obj.frota_reserva_percentual = Convert.ToDouble(dr["frota_reserva_percentual"]);
                    }
                    catch
                    {
                        obj.frota_reserva_percentual = 0;
                    }

                    try
                    {
                        obj.percurso_medio_mensal = Convert.ToDouble(dr["percurso_medio_mensal"]);
                    }
                    catch
                    {
                        obj.percurso_medio_mensal = 0;
                    }

                    try
                    {
                        obj.periodo_analise = Convert.ToInt32(dr["periodo_analise"]);
                    }
                    catch
                    {
                        obj.periodo_analise = 0;
                    }

                    try
                    {
                        obj.passageiros_dia = Convert.ToInt32(dr["passageiros_dia"]);
                    }
                    catch
                    {
                        obj.passageiros_dia = 0;
                    }

                    try
                    {
                        obj.passageiros_veiculo = Convert.ToInt32(dr["passageiros_veiculo"]);
                    }
                    catch
                    {
                        obj.passageiros_veiculo = 0;
                    }
                }
                conexao.Desconectar();
                return obj;

            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                conexao.Desconectar();
                // null means a database error, unlike the zero-filled object returned when no row
                // exists, so callers have to test for null before reading properties.
                return null;
            }
        }
        
        /// <summary>
        /// Returns the selected columns as a DataTable. The table name is followed by one space and
        /// then condicao and order with nothing between them, so order needs its own leading space,
        /// e.g. condicao = "where id_plcusto = 3" and order = " order by id". Two empty strings
        /// return all rows in no guaranteed order.
        /// </summary>
        public DataTable listarTable(string condicao, string order)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            sql.Append("select id");
            sql.Append(", id_plcusto, tpu, rt, pt, pe, kp, ipk, ipke, frota_total, frota_operante, frota_reserva, frota_operante_percentual");
            sql.Append(", frota_reserva_percentual, percurso_medio_mensal, periodo_analise, passageiros_dia, passageiros_veiculo");
            sql.Append(" from public.plcusto_1_3 " + condicao + order);
            try
            {
                DataTable dt = new DataTable();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                conexao.Conectar();
                da.SelectCommand = new NpgsqlCommand(sql.ToString(), conexao.c);
                // The connection is already open when Fill runs, so the adapter leaves it open and
                // Desconectar closes it afterwards.
                da.Fill(dt);
                conexao.Desconectar();
                return dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                conexao.Desconectar();
                return null;
            }
        }
    }
}
