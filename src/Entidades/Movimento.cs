/*
 * Stores one row of the public.movimento table as an object and holds all of that table's database
 * access, so each instance is both a record and the object that reads and writes records. The
 * writing methods bind a passed Movimento's properties as named parameters through
 * carregarParametros. The reading methods either map each result row into a new Movimento or fill
 * a DataTable through ConexaoDT.Connection. Every method that uses the instance's own ConexaoPG
 * calls Conectar before it runs its command and Desconectar after reading. On an NpgsqlException,
 * each method shows a MessageBox and returns false, null or 0 instead of rethrowing. Many readers
 * take caller-built SQL fragments (condicao, sequencia), which are pasted into the statement text
 * exactly as given.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;
using Trafego.DAL;

namespace Trafego.Entidades
{

    /// <summary>
    /// Movimento is a data record and also the gateway to public.movimento. Instance methods mostly
    /// work on a Movimento passed in, not on this, so an empty instance is often created only to
    /// call them.
    /// </summary>
    public class Movimento
    {
        /// <summary>
        /// The field initializer gives every Movimento its own ConexaoPG, including each object
        /// created while reading rows. listarHistorico and listarHistoricoGroup rely on this: they
        /// call listarDiasAnteriores on the row object while this instance's reader is still open
        /// on its own ConexaoPG.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        /// <summary>
        /// Nothing is set here, so numbers start at 0, DateTime properties at DateTime.MinValue and
        /// strings at null. The readers leave those defaults in place for any column they do not
        /// select.
        /// </summary>
        public Movimento()
        {
        }

        public int id { get; set; }
        public int id_tipo { get; set; }
        public int id_escala { get; set; }
        public string escala { get; set; }
        public string wescalaDescricao { get; set; }
        public DateTime data { get; set; }
        public string carro { get; set; }
        /// <summary>
        /// carroTipo is not a movimento column. listarHistorico and listarHistoricoResumido fill it
        /// from carros.categoria through their left join.
        /// </summary>
        public string carroTipo { get; set; }
        public int catraca_inicial { get; set; }
        public int catraca_final { get; set; }
        public int passageiros { get; set; }
        public int hodometro_inicial { get; set; }
        public int hodometro_final { get; set; }
        public int kms { get; set; }
        public int catraca_anterior { get; set; }
        public int catraca_diferenca { get; set; }
        public int hodometro_anterior { get; set; }
        public int hodometro_diferenca { get; set; }
        public int substituicao { get; set; }
        public int viagem_especial { get; set; }
        /// <summary>
        /// incluir and atualizarKmsProgramados write kms_programados, but atualizarMovimento does
        /// not, so changing it on an existing row needs atualizarKmsProgramados.
        /// </summary>
        public double kms_programados { get; set; }
        public double kms_uteis { get; set; }
        public double kms_ociosos { get; set; }
        public double kms_ociosos_programados { get; set; }
        public string maquina { get; set; }
        public int boletim { get; set; }
        /// <summary>
        /// The five historico slots are filled only by listarHistorico and listarHistoricoGroup.
        /// Slot 01 holds the latest earlier date and slot 05 the oldest. Slots beyond the number of
        /// earlier dates found keep DateTime.MinValue.
        /// </summary>
        public DateTime historico_data01 { get; set; }
        public DateTime historico_data02 { get; set; }
        public DateTime historico_data03 { get; set; }
        public DateTime historico_data04 { get; set; }
        public DateTime historico_data05 { get; set; }
        /// <summary>
        /// Each historico_kms value is the summed kms of the matching historico_data date. It is
        /// copied from the int kms property, so it is always a whole number even though the type is
        /// double.
        /// </summary>
        public double historico_kms01 { get; set; }
        public double historico_kms02 { get; set; }
        public double historico_kms03 { get; set; }
        public double historico_kms04 { get; set; }
        public double historico_kms05 { get; set; }
        /// <summary>
        /// tarifa is set only by listarPlanilha, from planilha.tarifa. It is 0 when no planilha row
        /// matched the date.
        /// </summary>
        public double tarifa { get; set; }
        /// <summary>
        /// vales is set only by listarPlanilha, from planilha.total. It is 0 when the join found no
        /// planilha row.
        /// </summary>
        public int vales { get; set; }
        /// <summary>
        /// kms_especial is set only by listarPlanilha: the sum of kms over the day's rows whose
        /// viagem_especial is 1.
        /// </summary>
        public int kms_especial { get; set; }
        public int dia { get; set; }
        public string informe_inicial { get; set; }
        public string informe_final { get; set; }
        public string hora_inicio { get; set; }
        public string observacao { get; set; }
        public double kms_maxima_pagar { get; set; }
        public double kms_pagar { get; set; }

        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, Movimento movimento)
        {
            // @id is bound even for incluir, whose column list leaves id out, so an insert never
            // takes its id from the object.
            cmd.Parameters.AddWithValue("@id", movimento.id);
            cmd.Parameters.AddWithValue("@id_tipo", movimento.id_tipo);
            cmd.Parameters.AddWithValue("@id_escala", movimento.id_escala);
            cmd.Parameters.AddWithValue("@escala", movimento.escala);
            cmd.Parameters.AddWithValue("@data", movimento.data);
            cmd.Parameters.AddWithValue("@carro", movimento.carro);
            cmd.Parameters.AddWithValue("@catraca_inicial", movimento.catraca_inicial);
            cmd.Parameters.AddWithValue("@catraca_final", movimento.catraca_final);
            cmd.Parameters.AddWithValue("@passageiros", movimento.passageiros);
            cmd.Parameters.AddWithValue("@hodometro_inicial", movimento.hodometro_inicial);
            cmd.Parameters.AddWithValue("@hodometro_final", movimento.hodometro_final);
            cmd.Parameters.AddWithValue("@kms", movimento.kms);
            cmd.Parameters.AddWithValue("@maquina", movimento.maquina);
            cmd.Parameters.AddWithValue("@substituicao", movimento.substituicao);
            cmd.Parameters.AddWithValue("@catraca_anterior", movimento.catraca_anterior);
            cmd.Parameters.AddWithValue("@catraca_diferenca", movimento.catraca_diferenca);
            cmd.Parameters.AddWithValue("@hodometro_anterior", movimento.hodometro_anterior);
            cmd.Parameters.AddWithValue("@hodometro_diferenca", movimento.hodometro_diferenca);
            cmd.Parameters.AddWithValue("@boletim", movimento.boletim);
            cmd.Parameters.AddWithValue("@viagem_especial", movimento.viagem_especial);
            cmd.Parameters.AddWithValue("@kms_programados", movimento.kms_programados);
            cmd.Parameters.AddWithValue("@dia", movimento.dia);
            cmd.Parameters.AddWithValue("@hora_inicio", movimento.hora_inicio);
            cmd.Parameters.AddWithValue("@informe_inicial", movimento.informe_inicial);
            cmd.Parameters.AddWithValue("@informe_final", movimento.informe_final);
            cmd.Parameters.AddWithValue("@observacao", movimento.observacao);

            return cmd;
        }

        /// <summary>
        /// incluir inserts the given Movimento and returns true once ExecuteNonQuery completes. On
        /// an NpgsqlException it shows the statement and returns false. The id of the new row is
        /// not read back; escalaExistente can find it afterwards by data, id_escala and id_tipo.
        /// </summary>
        public bool incluir(Movimento movimento)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.movimento (");
            // The column list here and the placeholder list below pair up by position. A new
            // column must be added at the same position in both, and bound in carregarParametros
            // under the same name.
            sql.Append("id_tipo, id_escala, escala, data, carro, catraca_inicial, catraca_final, passageiros");
            sql.Append(", hodometro_inicial, hodometro_final, kms, maquina, substituicao");
            sql.Append(", catraca_anterior, catraca_diferenca, hodometro_anterior, hodometro_diferenca, boletim");
            sql.Append(", viagem_especial, kms_programados, dia, hora_inicio, informe_inicial, informe_final, observacao");
            sql.Append(") values (");
            sql.Append("@id_tipo, @id_escala, @escala, @data, @carro, @catraca_inicial, @catraca_final, @passageiros");
            sql.Append(", @hodometro_inicial, @hodometro_final, @kms, @maquina, @substituicao");
            sql.Append(", @catraca_anterior, @catraca_diferenca, @hodometro_anterior, @hodometro_diferenca, @boletim");
            sql.Append(", @viagem_especial, @kms_programados, @dia, @hora_inicio, @informe_inicial, @informe_final, @observacao");
            sql.Append(")");

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand();
                // The return value is the same command object, so reassigning cmd changes nothing.
                // Only the parameters added to it matter.
                cmd = carregarParametros(cmd, movimento);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                // The affected-row count is discarded, so the method reports success whenever the
                // statement does not throw.
                cmd.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                // The message shows the SQL with its @ placeholders, not the bound values, so it
                // identifies the statement but not the data that failed.
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// atualizarMovimento updates only the row whose id equals movimento.id. It writes eleven
        /// columns: carro, substituicao, both hodometro readings, kms, both catraca readings,
        /// passageiros, maquina, hora_inicio and observacao. id_tipo, id_escala, data, escala,
        /// boletim, kms_programados and the anterior/diferenca columns stay as they are. If no row
        /// has that id, nothing changes and the method still returns true.
        /// </summary>
        public bool atualizarMovimento(Movimento movimento)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.movimento set");
            sql.Append(" carro = @carro");
            sql.Append(", substituicao = @substituicao");
            sql.Append(", hodometro_inicial = @hodometro_inicial");
            sql.Append(", hodometro_final = @hodometro_final");
            sql.Append(", kms = @kms");
            sql.Append(", catraca_inicial = @catraca_inicial");
            sql.Append(", catraca_final = @catraca_final");
            sql.Append(", passageiros = @passageiros");
            sql.Append(", maquina = @maquina");
            sql.Append(", hora_inicio = @hora_inicio");
            sql.Append(", observacao = @observacao");
            sql.Append(" where id = @id");

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, movimento);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// atualizarKmsProgramados changes only kms_programados for the row with movimento.id. The
        /// remaining bound parameters are present on the command but unused by this statement.
        /// </summary>
        public bool atualizarKmsProgramados(Movimento movimento)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.movimento set");
            sql.Append(" kms_programados = @kms_programados");
            sql.Append(" where id = @id");

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, movimento);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// excluir deletes by id, with the integer written straight into the statement text. It
        /// returns nothing, so a caller cannot detect a failure beyond the message box the user
        /// sees.
        /// </summary>
        public void excluir(int id)
        {
            string sql = "delete from public.movimento where id = " + id;

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// excluirViagens appends condicao directly after the id_tipo test with no separator, so it
        /// must begin with a space, for example " and id_escala = 7". That gives "where id_tipo = 2
        /// and id_escala = 7" for tipo 2. An empty condicao deletes every row of that id_tipo. It
        /// returns false only when an NpgsqlException is caught.
        /// </summary>
        public bool excluirViagens(int tipo, string condicao)
        {
            string sql = "delete from public.movimento where id_tipo = " + tipo + condicao;

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// carregar reads one row by id into a single object. If no row matches, it returns a fresh
        /// object whose id is 0, so callers test the id rather than null. It returns null only on
        /// an NpgsqlException. Unlike listar, it keeps carro untrimmed.
        /// </summary>
        public Movimento carregar(int id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_tipo, id_escala, data, catraca_inicial, catraca_final, passageiros, hodometro_inicial, hodometro_final, kms");
            sql.Append(", carro, maquina, catraca_anterior, catraca_diferenca, hodometro_anterior, hodometro_diferenca, substituicao");
            sql.Append(", boletim, escala, viagem_especial, kms_programados, dia, hora_inicio, informe_inicial, informe_final, observacao");
            sql.Append(" from public.movimento where id = " + id);

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // One object is created before the loop, so if several rows came back, each would
                // overwrite the previous one and the last row read would win.
                Movimento movimento = new Movimento();

                while (dr.Read())
                {
                    try
                    {
                        // Convert.ToInt32 throws on a database NULL (DBNull), so the catch turns a
                        // NULL or unconvertible id into 0. The numeric columns below repeat the
                        // same pattern.
                        movimento.id = Convert.ToInt32(dr["id"]);
                    }
                    catch
                    {
                        movimento.id = 0;
                    }

                    try
                    {
                        movimento.id_tipo = Convert.ToInt32(dr["id_tipo"]);
                    }
                    catch
                    {
                        movimento.id_tipo = 0;
                    }

                    try
                    {
                        movimento.id_escala = Convert.ToInt32(dr["id_escala"]);
                    }
                    catch
                    {
                        movimento.id_escala = 0;
                    }

                    // The text columns need no try block: ToString on a database NULL does not
                    // throw, so these assignments always succeed.
                    movimento.carro = dr["carro"].ToString();
                    movimento.maquina = dr["maquina"].ToString();
                    movimento.escala = dr["escala"].ToString();
                    movimento.hora_inicio = dr["hora_inicio"].ToString();
                    movimento.informe_inicial = dr["informe_inicial"].ToString();
                    movimento.informe_final = dr["informe_final"].ToString();
                    movimento.observacao = dr["observacao"].ToString();

                    try
                    {
                        // data goes through text and back with DateTime.Parse under the current
                        // culture. If parsing fails, the empty catch leaves data unchanged, which
                        // is DateTime.MinValue for the first row.
                        movimento.data = DateTime.Parse(dr["data"].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        movimento.catraca_inicial = Convert.ToInt32(dr["catraca_inicial"]);
                    }
                    catch
                    {
                        movimento.catraca_inicial = 0;
                    }
                    try
                    {
                        movimento.catraca_final = Convert.ToInt32(dr["catraca_final"]);
                    }
                    catch
                    {
                        movimento.catraca_final = 0;
                    }
                    try
                    {
                        movimento.passageiros = Convert.ToInt32(dr["passageiros"]);
                    }
                    catch
                    {
                        movimento.passageiros = 0;
                    }
                    try
                    {
                        movimento.hodometro_inicial = Convert.ToInt32(dr["hodometro_inicial"]);
                    }
                    catch
                    {
                        movimento.hodometro_inicial = 0;
                    }
                    try
                    {
                        movimento.hodometro_final = Convert.ToInt32(dr["hodometro_final"]);
                    }
                    catch
                    {
                        movimento.hodometro_final = 0;
                    }
                    try
                    {
                        movimento.kms = Convert.ToInt32(dr["kms"]);
                    }
                    catch
                    {
                        movimento.kms = 0;
                    }
                    try
                    {
                        movimento.catraca_anterior = Convert.ToInt32(dr["catraca_anterior"]);
                    }
                    catch
                    {
                        movimento.catraca_anterior = 0;
                    }
                    try
                    {
                        movimento.catraca_diferenca = Convert.ToInt32(dr["catraca_diferenca"]);
                    }
                    catch
                    {
                        movimento.catraca_diferenca = 0;
                    }
                    try
                    {
                        movimento.hodometro_diferenca = Convert.ToInt32(dr["hodometro_diferenca"]);
                    }
                    catch
                    {
                        movimento.hodometro_diferenca = 0;
                    }
                    try
                    {
                        movimento.hodometro_anterior = Convert.ToInt32(dr["hodometro_anterior"]);
                    }
                    catch
                    {
                        movimento.hodometro_anterior = 0;
                    }
                    try
                    {
                        movimento.substituicao = Convert.ToInt32(dr["substituicao"]);
                    }
                    catch
                    {
                        movimento.substituicao = 0;
                    }
                    try
                    {
                        movimento.boletim = Convert.ToInt32(dr["boletim"]);
                    }
                    catch
                    {
                        movimento.boletim = 0;
                    }
                    try
                    {
                        movimento.viagem_especial = Convert.ToInt32(dr["viagem_especial"]);
                    }
                    catch
                    {
                        movimento.viagem_especial = 0;
                    }
                    try
                    {
                        movimento.kms_programados = Convert.ToDouble(dr["kms_programados"]);
                    }
                    catch
                    {
                        movimento.kms_programados = 0;
                    }
                    try
                    {
                        movimento.dia = Convert.ToInt32(dr["dia"]);
                    }
                    catch
                    {
                        movimento.dia = 0;
                    }
                }

                conexao.Desconectar();

                // The connection is released before returning the object that was filled while the
                // reader was open.
                return movimento;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// verificarPassageirosDia sums passageiros for one id_tipo, and condicao is appended
        /// straight after that test, so it has to start with " and ...". With no matching rows, sum
        /// yields NULL, the conversion throws, and the result is 0. A sum too large for an int also
        /// throws in Convert.ToInt32 and gives 0.
        /// </summary>
        public int verificarPassageirosDia(int tipo, string condicao)
        {
            string sql = "select sum(passageiros) as total from public.movimento where id_tipo = " + tipo + condicao;


            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                int total = 0;

                while (dr.Read())
                {
                    try
                    {
                        // The aggregate returns exactly one row, so the loop body runs once and
                        // total holds that single value.
                        total = Convert.ToInt32(dr["total"]);
                    }
                    catch
                    {
                        total = 0;
                    }
                }

                conexao.Desconectar();

                return total;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// verificarRegistrosDia follows the same shape as verificarPassageirosDia but uses
        /// count(*). That never yields NULL, so an empty match returns 0 straight from the query
        /// and not through the catch.
        /// </summary>
        public int verificarRegistrosDia(int tipo, string condicao)
        {
            string sql = "select count(*) as total from public.movimento where id_tipo = " + tipo + condicao;

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                int total = 0;

                while (dr.Read())
                {
                    try
                    {
                        total = Convert.ToInt32(dr["total"]);
                    }
                    catch
                    {
                        total = 0;
                    }
                }

                conexao.Desconectar();

                return total;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// escalaExistente looks for a row with the same day, id_escala and id_tipo as the given
        /// object. It returns that row's id, or 0 when none exists, so callers can treat any
        /// nonzero result as "already recorded".
        /// </summary>
        public int escalaExistente(Movimento movimento)
        {
            string sql = "select id, boletim";
            // cast(@data as date) compares by calendar day, so the time part of movimento.data
            // does not affect the match.
            sql += " from public.movimento where data = cast(@data as date)";
            sql += " and id_escala = " + movimento.id_escala;
            sql += " and id_tipo = " + movimento.id_tipo;

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                cmd.Parameters.AddWithValue("@data", movimento.data);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                int total = 0;

                // If more than one row matches, each read overwrites total. With no order by in
                // the query, which id is returned last is up to the database.
                while (dr.Read())
                {
                    try
                    {
                        total = Convert.ToInt32(dr["id"]);
                    }
                    catch
                    {
                        total = 0;
                    }
                }

                conexao.Desconectar();

                return total;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// atualizarBoletim sets boletim on the row with the given id. Both integers are written
        /// straight into the statement text. It returns true whenever no NpgsqlException occurs,
        /// even if no row had that id.
        /// </summary>
        public bool atualizarBoletim(int id, int boletim)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.movimento set");
            sql.Append(" boletim = " + boletim);
            sql.Append(" where id = " + id);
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
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// listarTable returns the rows as a DataTable whose column names are the select list.
        /// observacao is not selected, so the table has no such column. condicao follows the table
        /// name and supplies any where clause. sequencia is appended directly after condicao with
        /// no separator, so it needs its own leading space, as in " order by data".
        /// </summary>
        public DataTable listarTable(string sequencia, string condicao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_tipo, id_escala, data, catraca_inicial, catraca_final, passageiros, hodometro_inicial, hodometro_final, kms");
            sql.Append(", carro, maquina, catraca_anterior, catraca_diferenca, hodometro_anterior, hodometro_diferenca, substituicao");
            sql.Append(", boletim, escala, viagem_especial, kms_programados, dia, hora_inicio, informe_inicial, informe_final");
            sql.Append(" from public.movimento "+ condicao + sequencia);

            try
            {
                // This uses ConexaoDT.Connection rather than the instance's ConexaoPG, so Conectar
                // and Desconectar are not involved here.
                NpgsqlConnection connection = ConexaoDT.Connection;

                NpgsqlDataAdapter da = new NpgsqlDataAdapter
                {
                    SelectCommand = new NpgsqlCommand(sql.ToString(), connection)
                };

                DataTable dt = new DataTable();
                // DbDataAdapter.Fill opens the connection itself if it is closed and closes it
                // again afterwards. If the connection was already open, Fill leaves it open.
                da.Fill(dt);

                return dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// listarEscalasTable returns a single escala column with one row per matching movimento
        /// row. There is no distinct, so the same escala appears once for every row that has it.
        /// </summary>
        public DataTable listarEscalasTable(string sequencia, string condicao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select escala from public.movimento " + condicao + sequencia);

            try
            {
                NpgsqlConnection connection = ConexaoDT.Connection;

                NpgsqlDataAdapter da = new NpgsqlDataAdapter
                {
                    SelectCommand = new NpgsqlCommand(sql.ToString(), connection)
                };

                DataTable dt = new DataTable();
                da.Fill(dt);

                return dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// listarTableConferencia returns one row per distinct pair of data and carro, with kms and
        /// passageiros summed. For example, three rows for one car on one day with 50, 60 and 70
        /// kms give one row with kms 180. condicao comes before the group by, so it holds the where
        /// clause. sequencia comes after it, so it can carry an order by.
        /// </summary>
        public DataTable listarTableConferencia(string sequencia, string condicao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select data, carro, sum(kms) as kms, sum(passageiros) as passageiros");
            sql.Append(" from public.movimento " + condicao + " group by data, carro " + sequencia);

            try
            {
                NpgsqlConnection connection = ConexaoDT.Connection;

                NpgsqlDataAdapter da = new NpgsqlDataAdapter
                {
                    SelectCommand = new NpgsqlCommand(sql.ToString(), connection)
                };

                DataTable dt = new DataTable();
                da.Fill(dt);

                return dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// listar maps every matching row into a new Movimento and returns them in query order. It
        /// returns an empty list when nothing matches and null only on an NpgsqlException. condicao
        /// and sequencia are placed exactly as in listarTable.
        /// </summary>
        public List<Movimento> listar(string sequencia, string condicao)
        {
            List<Movimento> lista = new List<Movimento>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_tipo, id_escala, data, catraca_inicial, catraca_final, passageiros, hodometro_inicial, hodometro_final, kms");
            sql.Append(", carro, maquina, catraca_anterior, catraca_diferenca, hodometro_anterior, hodometro_diferenca, substituicao");
            sql.Append(", boletim, escala, viagem_especial, kms_programados, dia, hora_inicio, informe_inicial, informe_final, observacao");
            sql.Append(" from public.movimento " + condicao + sequencia);

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // A new object for every row keeps each list entry independent; reusing one
                    // object as carregar does would make every entry refer to the same instance.
                    Movimento movimento = new Movimento();

                    try
                    {
                        movimento.id = Convert.ToInt32(dr["id"]);
                    }
                    catch
                    {
                        movimento.id = 0;
                    }

                    try
                    {
                        movimento.id_tipo = Convert.ToInt32(dr["id_tipo"]);
                    }
                    catch
                    {
                        movimento.id_tipo = 0;
                    }

                    try
                    {
                        movimento.id_escala = Convert.ToInt32(dr["id_escala"]);
                    }
                    catch
                    {
                        movimento.id_escala = 0;
                    }

                    movimento.carro = dr["carro"].ToString();
                    // carro is trimmed here, so comparisons against list entries see no padding,
                    // while carregar returns the stored value as is.
                    movimento.carro = movimento.carro.Trim();
                    movimento.maquina = dr["maquina"].ToString();
                    movimento.escala = dr["escala"].ToString();
                    movimento.hora_inicio = dr["hora_inicio"].ToString();
                    movimento.informe_inicial = dr["informe_inicial"].ToString();
                    movimento.informe_final = dr["informe_final"].ToString();
                    movimento.observacao = dr["observacao"].ToString();

                    try
                    {
                        movimento.data = DateTime.Parse(dr["data"].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        movimento.catraca_inicial = Convert.ToInt32(dr["catraca_inicial"]);
                    }
                    catch
                    {
                        movimento.catraca_inicial = 0;
                    }
                    try
                    {
                        movimento.catraca_final = Convert.ToInt32(dr["catraca_final"]);
                    }
                    catch
                    {
                        movimento.catraca_final = 0;
                    }
                    try
                    {
                        movimento.passageiros = Convert.ToInt32(dr["passageiros"]);
                    }
                    catch
                    {
                        movimento.passageiros = 0;
                    }
                    try
                    {
                        movimento.hodometro_inicial = Convert.ToInt32(dr["hodometro_inicial"]);
                    }
                    catch
                    {
                        movimento.hodometro_inicial = 0;
                    }
                    try
                    {
                        movimento.hodometro_final = Convert.ToInt32(dr["hodometro_final"]);
                    }
                    catch
                    {
                        movimento.hodometro_final = 0;
                    }
                    try
                    {
                        movimento.kms = Convert.ToInt32(dr["kms"]);
                    }
                    catch
                    {
                        movimento.kms = 0;
                    }
                    try
                    {
                        movimento.catraca_anterior = Convert.ToInt32(dr["catraca_anterior"]);
                    }
                    catch
                    {
                        movimento.catraca_anterior = 0;
                    }
                    try
                    {
                        movimento.catraca_diferenca = Convert.ToInt32(dr["catraca_diferenca"]);
                    }
                    catch
                    {
                        movimento.catraca_diferenca = 0;
                    }
                    try
                    {
                        movimento.hodometro_diferenca = Convert.ToInt32(dr["hodometro_diferenca"]);
                    }
                    catch
                    {
                        movimento.hodometro_diferenca = 0;
                    }
                    try
                    {
                        movimento.hodometro_anterior = Convert.ToInt32(dr["hodometro_anterior"]);
                    }
                    catch
                    {
                        movimento.hodometro_anterior = 0;
                    }
                    try
                    {
                        movimento.substituicao = Convert.ToInt32(dr["substituicao"]);
                    }
                    catch
                    {
                        movimento.substituicao = 0;
                    }
                    try
                    {
                        movimento.boletim = Convert.ToInt32(dr["boletim"]);
                    }
                    catch
                    {
                        movimento.boletim = 0;
                    }
                    try
                    {
                        movimento.viagem_especial = Convert.ToInt32(dr["viagem_especial"]);
                    }
                    catch
                    {
                        movimento.viagem_especial = 0;
                    }
                    try
                    {
                        movimento.kms_programados = Convert.ToDouble(dr["kms_programados"]);
                    }
                    catch
                    {
                        movimento.kms_programados = 0;
                    }
                    try
                    {
                        movimento.dia = Convert.ToInt32(dr["dia"]);
                    }
                    catch
                    {
                        movimento.dia = 0;
                    }

                    // Each entry is added only after all its columns have been mapped, so every
                    // entry is complete even when some conversions fell back to 0.
                    lista.Add(movimento);
                }

                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }


        /*LISTA COM CAMPOS ADICIONAIS BASEADOS NO HISTÓRICO*/
        public List<Movimento> listarHistorico(string sequencia, string condicao, int tipo)
        {
            // listarHistorico lists movimento rows with the car's categoria, and attaches to each
            // row up to five earlier days of summed kms for the same id_escala. That means one
            // extra query per row through listarDiasAnteriores. It returns null on an
            // NpgsqlException from the main query.
            List<Movimento> lista = new List<Movimento>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select m.id, m.id_tipo, m.id_escala, m.data, m.catraca_inicial, m.catraca_final, m.passageiros, m.hodometro_inicial, m.hodometro_final, m.kms");
            sql.Append(", m.carro, m.maquina, m.catraca_anterior, m.catraca_diferenca, m.hodometro_anterior, m.hodometro_diferenca, m.substituicao");
            sql.Append(", m.boletim, m.escala, m.viagem_especial, m.kms_programados, c.categoria");
            // tipo becomes part of the join condition on carros.empresa. condicao is appended
            // directly after it, so a leading " and ..." narrows the join, while a leading " where
            // ..." filters the result. sequencia then follows, typically as an order by.
            sql.Append(" from public.movimento m left join public.carros c on m.carro = c.carro and c.empresa = " + tipo + condicao + sequencia);

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // The row object is created first, so the later listarDiasAnteriores call runs
                    // on its own ConexaoPG and not on this instance's ConexaoPG, whose reader is
                    // still being iterated.
                    Movimento movimento = new Movimento();

                    try
                    {
                        movimento.id = Convert.ToInt32(dr["id"]);
                    }
                    catch
                    {
                        movimento.id = 0;
                    }

                    try
                    {
                        movimento.id_tipo = Convert.ToInt32(dr["id_tipo"]);
                    }
                    catch
                    {
                        movimento.id_tipo = 0;
                    }

                    try
                    {
                        movimento.id_escala = Convert.ToInt32(dr["id_escala"]);
                    }
                    catch
                    {
                        movimento.id_escala = 0;
                    }

                    movimento.carro = dr["carro"].ToString();
                    // categoria comes from the left join, so a car with no carros row for that
                    // empresa gives a NULL categoria, which ToString turns into text without
                    // throwing.
                    movimento.carroTipo = dr["categoria"].ToString();
                    movimento.maquina = dr["maquina"].ToString();
                    movimento.escala = dr["escala"].ToString();

                    try
                    {
                        movimento.data = DateTime.Parse(dr["data"].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        movimento.catraca_inicial = Convert.ToInt32(dr["catraca_inicial"]);
                    }
                    catch
                    {
                        movimento.catraca_inicial = 0;
                    }
                    try
                    {
                        movimento.catraca_final = Convert.ToInt32(dr["catraca_final"]);
                    }
                    catch
                    {
                        movimento.catraca_final = 0;
                    }
                    try
                    {
                        movimento.passageiros = Convert.ToInt32(dr["passageiros"]);
                    }
                    catch
                    {
                        movimento.passageiros = 0;
                    }
                    try
                    {
                        movimento.hodometro_inicial = Convert.ToInt32(dr["hodometro_inicial"]);
                    }
                    catch
                    {
                        movimento.hodometro_inicial = 0;
                    }
                    try
                    {
                        movimento.hodometro_final = Convert.ToInt32(dr["hodometro_final"]);
                    }
                    catch
                    {
                        movimento.hodometro_final = 0;
                    }
                    try
                    {
                        movimento.kms = Convert.ToInt32(dr["kms"]);
                    }
                    catch
                    {
                        movimento.kms = 0;
                    }
                    try
                    {
                        movimento.catraca_anterior = Convert.ToInt32(dr["catraca_anterior"]);
                    }
                    catch
                    {
                        movimento.catraca_anterior = 0;
                    }
                    try
                    {
                        movimento.catraca_diferenca = Convert.ToInt32(dr["catraca_diferenca"]);
                    }
                    catch
                    {
                        movimento.catraca_diferenca = 0;
                    }
                    try
                    {
                        movimento.hodometro_diferenca = Convert.ToInt32(dr["hodometro_diferenca"]);
                    }
                    catch
                    {
                        movimento.hodometro_diferenca = 0;
                    }
                    try
                    {
                        movimento.hodometro_anterior = Convert.ToInt32(dr["hodometro_anterior"]);
                    }
                    catch
                    {
                        movimento.hodometro_anterior = 0;
                    }
                    try
                    {
                        movimento.substituicao = Convert.ToInt32(dr["substituicao"]);
                    }
                    catch
                    {
                        movimento.substituicao = 0;
                    }
                    try
                    {
                        movimento.boletim = Convert.ToInt32(dr["boletim"]);
                    }
                    catch
                    {
                        movimento.boletim = 0;
                    }
                    try
                    {
                        movimento.viagem_especial = Convert.ToInt32(dr["viagem_especial"]);
                    }
                    catch
                    {
                        movimento.viagem_especial = 0;
                    }
                    try
                    {
                        movimento.kms_programados = Convert.ToDouble(dr["kms_programados"]);
                    }
                    catch
                    {
                        movimento.kms_programados = 0;
                    }

                    /*LISTA DE DIAS ANTERIORES*/
                    List<Movimento> listaAnteriores = new List<Movimento>();
                    // listarDiasAnteriores returns null after its own error message. The ?? keeps
                    // the empty list in that case, so the loop below simply fills no slots.
                    listaAnteriores = movimento.listarDiasAnteriores(movimento.data, movimento.id_escala) ?? listaAnteriores;
                    int i = 0;
                    // The counter maps the rows to slots in the order they arrive, newest date
                    // first. For example, if earlier dates for this escala are the 9th, 8th, 6th,
                    // 5th, 3rd and 2nd, slots 01 to 05 receive the 9th through the 3rd. The 2nd is
                    // never returned because of the query's limit of five. With only two earlier
                    // dates, slots 03 to 05 keep their defaults.
                    foreach (Movimento item in listaAnteriores)
                    {
                        i = i + 1;
                        if (i == 1)
                        {
                            movimento.historico_data01 = item.data;
                            movimento.historico_kms01 = item.kms;
                        }
                        if (i == 2)
                        {
                            movimento.historico_data02 = item.data;
                            movimento.historico_kms02 = item.kms;
                        }
                        if (i == 3)
                        {
                            movimento.historico_data03 = item.data;
                            movimento.historico_kms03 = item.kms;
                        }
                        if (i == 4)
                        {
                            movimento.historico_data04 = item.data;
                            movimento.historico_kms04 = item.kms;
                        }
                        if (i == 5)
                        {
                            movimento.historico_data05 = item.data;
                            movimento.historico_kms05 = item.kms;
                        }
                    }

                    lista.Add(movimento);
                }

                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// listarPlanilha returns one entry per day, in date order, with movimento totals next to
        /// that day's planilha total and tarifa for the same id_tipo. The total lands in vales. The
        /// tipo argument does not enter the statement; filtering by type has to come through
        /// condicao.
        /// </summary>
        public List<Movimento> listarPlanilha(string condicao , int tipo)
        {
            List<Movimento> lista = new List<Movimento>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select m.data, sum(m.kms) as kms, sum(m.kms_programados) as kms_programados, sum(m.passageiros) as passageiros, p.total, p.tarifa");
            // This case sums kms only for rows whose viagem_especial is 1. For example, rows with
            // 100 kms (viagem_especial 0) and 40 kms (viagem_especial 1) give kms 140 and
            // kms_especial 40.
            sql.Append(", sum((case when m.viagem_especial=1 then m.kms else 0 end)) as kms_especial");
            // condicao is appended after the join condition on planilha. A leading " where ..."
            // therefore filters movimento rows, while a leading " and ..." only restricts which
            // planilha rows join. Because p.total and p.tarifa are grouped, a day matching two
            // planilha rows with different values appears once per pair, with the movimento sums
            // repeated in each.
            sql.Append(" from public.movimento m left join public.planilha p on p.data = m.data and p.tipo = m.id_tipo " + condicao + " group by m.data, p.total, p.tarifa");
            sql.Append(" order by m.data");

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Movimento movimento = new Movimento();

                    try
                    {
                        movimento.data = DateTime.Parse(dr["data"].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        movimento.passageiros = Convert.ToInt32(dr["passageiros"]);
                    }
                    catch
                    {
                        movimento.passageiros = 0;
                    }
                    try
                    {
                        movimento.kms = Convert.ToInt32(dr["kms"]);
                    }
                    catch
                    {
                        movimento.kms = 0;
                    }
                    try
                    {
                        movimento.kms_especial = Convert.ToInt32(dr["kms_especial"]);
                    }
                    catch
                    {
                        movimento.kms_especial = 0;
                    }
                    try
                    {
                        movimento.kms_programados = Convert.ToDouble(dr["kms_programados"]);
                    }
                    catch
                    {
                        movimento.kms_programados = 0;
                    }
                    try
                    {
                        // With no matching planilha row, p.total is NULL, so the conversion throws
                        // and vales becomes 0. The same applies to tarifa below.
                        movimento.vales = Convert.ToInt32(dr["total"]);
                    }
                    catch
                    {
                        movimento.vales = 0;
                    }
                    try
                    {
                        movimento.tarifa = Convert.ToDouble(dr["tarifa"]);
                    }
                    catch
                    {
                        movimento.tarifa = 0;
                    }

                    lista.Add(movimento);
                }

                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// listarHistoricoResumido returns one entry per car categoria, with kms, kms_programados
        /// and passageiros summed over the rows that condicao selects. Rows whose car has no carros
        /// match for the given empresa are gathered under a NULL categoria.
        /// </summary>
        public List<Movimento> listarHistoricoResumido(string condicao, int tipo)
        {
            List<Movimento> lista = new List<Movimento>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select c.categoria, sum(m.kms) as kms, sum(m.kms_programados) as kms_programados, sum(m.passageiros) as passageiros");
            // Here the empresa value is a bound @tipo parameter. condicao is still pasted directly
            // after it, so its leading " and ..." or " where ..." decides whether it narrows the
            // join or filters the result.
            sql.Append(" from public.movimento m left join public.carros c on m.carro = c.carro and c.empresa = @tipo" + condicao + " group by c.categoria");

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@tipo", tipo);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Movimento movimento = new Movimento();

                    // carroTipo carries the group's categoria, which is the only key of these
                    // entries; no id, data or carro is set.
                    movimento.carroTipo = dr["categoria"].ToString();

                    try
                    {
                        movimento.passageiros = Convert.ToInt32(dr["passageiros"]);
                    }
                    catch
                    {
                        movimento.passageiros = 0;
                    }
                    try
                    {
                        movimento.kms = Convert.ToInt32(dr["kms"]);
                    }
                    catch
                    {
                        movimento.kms = 0;
                    }
                    try
                    {
                        movimento.kms_programados = Convert.ToDouble(dr["kms_programados"]);
                    }
                    catch
                    {
                        movimento.kms_programados = 0;
                    }

                    lista.Add(movimento);
                }

                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }


        /*LISTA COM CAMPOS ADICIONAIS E AGRUPADA POR ESCALA, CONFORME NECESSIDADE*/
        public List<Movimento> listarHistoricoGroup(string sequencia, string condicao, int tipo, string condicao2)
        {
            // listarHistoricoGroup groups movimento rows by day, id_escala and trimmed escala, and
            // sums passageiros, kms and kms_programados for each group. It then attaches the same
            // five-day kms history as listarHistorico. Only condicao and condicao2 shape the
            // statement; sequencia and tipo are not placed into it.
            List<Movimento> lista = new List<Movimento>();
            StringBuilder sql = new StringBuilder();
            // escala is trimmed and exposed as escalas, and the group by below uses that alias,
            // which PostgreSQL accepts. Escala texts that differ only by surrounding spaces
            // therefore fall into one group.
            sql.Append("SELECT data, id_escala, trim(escala) as escalas, sum(passageiros) as tpassageiros, sum(kms) as tkms, sum(kms_programados) as tkms_programados");
            // condicao is appended with no space after the table name, so it must start with one,
            // for example " where data >= ...".
            sql.Append(" from public.movimento" + condicao);
            // condicao2 comes after the group by, so it can hold a having or an order by, and it
            // also needs its own leading space.
            sql.Append(" group by data, id_escala, escalas" + condicao2);

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Movimento movimento = new Movimento();

                    // escala is read from the trimmed alias escalas, so these entries never carry
                    // surrounding spaces.
                    movimento.escala = dr["escalas"].ToString();

                    try
                    {
                        movimento.id_escala = Convert.ToInt32(dr["id_escala"]);
                    }
                    catch
                    {
                        movimento.id_escala = 0;
                    }

                    try
                    {
                        movimento.data = DateTime.Parse(dr["data"].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        movimento.passageiros = Convert.ToInt32(dr["tpassageiros"]);
                    }
                    catch
                    {
                        movimento.passageiros = 0;
                    }

                    try
                    {
                        movimento.kms = Convert.ToInt32(dr["tkms"]);
                    }
                    catch
                    {
                        movimento.kms = 0;
                    }
                    try
                    {
                        movimento.substituicao = Convert.ToInt32(dr["substituicao"]);
                    }
                    catch
                    {
                        movimento.substituicao = 0;
                    }
                    try
                    {
                        movimento.kms_programados = Convert.ToDouble(dr["tkms_programados"]);
                    }
                    catch
                    {
                        movimento.kms_programados = 0;
                    }

                    /*LISTA DE DIAS ANTERIORES*/
                    List<Movimento> listaAnteriores = new List<Movimento>();
                    // The history is looked up by the group's data and id_escala. A day's group
                    // therefore compares only against earlier days of the same escala, without
                    // regard to id_tipo.
                    listaAnteriores = movimento.listarDiasAnteriores(movimento.data, movimento.id_escala) ?? listaAnteriores;
                    int i = 0;
                    foreach (Movimento item in listaAnteriores)
                    {
                        i = i + 1;
                        if (i == 1)
                        {
                            movimento.historico_data01 = item.data;
                            movimento.historico_kms01 = item.kms;
                        }
                        if (i == 2)
                        {
                            movimento.historico_data02 = item.data;
                            movimento.historico_kms02 = item.kms;
                        }
                        if (i == 3)
                        {
                            movimento.historico_data03 = item.data;
                            movimento.historico_kms03 = item.kms;
                        }
                        if (i == 4)
                        {
                            movimento.historico_data04 = item.data;
                            movimento.historico_kms04 = item.kms;
                        }
                        if (i == 5)
                        {
                            movimento.historico_data05 = item.data;
                            movimento.historico_kms05 = item.kms;
                        }
                    }


                    lista.Add(movimento);
                }

                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }


        /// <summary>
        /// listarDiasAnteriores returns up to five entries, each a date and its summed kms, for the
        /// given id_escala, newest first. It returns an empty list when there is no earlier day,
        /// and null after showing a message on an NpgsqlException.
        /// </summary>
        public List<Movimento> listarDiasAnteriores(DateTime data, int idEscala)
        {
            List<Movimento> lista = new List<Movimento>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select data, sum(kms) as kms");
            // Only the day part of data counts, and the comparison is strict, so the day passed in
            // is excluded. id_tipo is not filtered, so rows of every type with that id_escala are
            // summed together.
            sql.Append(" from public.movimento where id_escala = "+ idEscala +" and data < cast(@data as date)");
            // Grouping by data first means each of the five entries is a whole day. Several rows
            // on one day are summed into one entry before the limit applies.
            sql.Append(" group by data order by data desc limit 5");

            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@data", data);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Movimento movimento = new Movimento();

                    try
                    {
                        movimento.data = DateTime.Parse(dr["data"].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        movimento.kms = Convert.ToInt32(dr["kms"]);
                    }
                    catch
                    {
                        movimento.kms = 0;
                    }

                    lista.Add(movimento);
                }

                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// getBoletim returns one more than the largest boletim in the whole table, across all
        /// types. For example, if the largest is 41, the result is 42. It returns 0 on an
        /// NpgsqlException and also copies the message into Global.msg.
        /// </summary>
        public int getBoletim()
        {
            string sql = "SELECT MAX(boletim) as boletim from public.movimento";

            try
            {
                conexao.Desconectar();
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                int boletim = 0;

                try
                {
                    while (dr.Read())
                    {
                        // MAX always returns one row, so this line runs once.
                        boletim = Convert.ToInt32(dr["boletim"]) + 1;
                    }
                }
                catch
                {
                    // On an empty table, MAX(boletim) is NULL and Convert.ToInt32 throws, so
                    // numbering starts at 1. This catch takes any exception from the reading loop,
                    // so a failure there also yields 1 and not 0.
                    boletim = 1;
                }

                conexao.Desconectar();

                return boletim;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                // Global.msg receives only the exception text, while the message box also shows
                // the SQL. Both happen before 0 is returned.
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + sql + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }


        /// <summary>
        /// totalPassageiros sums passageiros over the rows that condicao selects. condicao follows
        /// the table name, so it supplies the whole where clause, and an empty string sums the
        /// entire table. No matching rows, or a sum too large for an int, gives 0 through the inner
        /// catch.
        /// </summary>
        public int totalPassageiros(string condicao)
        {
            string sql = "SELECT sum(passageiros) as total from public.movimento " + condicao;

            try
            {
                conexao.Desconectar();
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                int total = 0;

                try
                {
                    while (dr.Read())
                    {
                        // sum returns one row, which is NULL when nothing matched, so this
                        // conversion is where the empty case lands in the catch.
                        total = Convert.ToInt32(dr["total"]);
                    }
                }
                catch
                {
                    total = 0;
                }

                conexao.Desconectar();

                return total;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + sql + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// totalKms follows the same steps as totalPassageiros but over kms. No matching rows, or a
        /// sum beyond the int range, both return 0.
        /// </summary>
        public int totalKms(string condicao)
        {
            string sql = "SELECT sum(kms) as total from public.movimento " + condicao;

            try
            {
                conexao.Desconectar();
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                int total = 0;

                try
                {
                    while (dr.Read())
                    {
                        total = Convert.ToInt32(dr["total"]);
                    }
                }
                catch
                {
                    total = 0;
                }

                conexao.Desconectar();

                return total;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + sql + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }


        /// <summary>
        /// registros counts rows by id for the same kind of condicao. count never yields NULL, so
        /// zero matches return 0 from the query itself and the catch is reached only on a
        /// conversion or read failure.
        /// </summary>
        public int registros(string condicao)
        {
            string sql = "SELECT count(id) as total from public.movimento " + condicao;

            try
            {
                conexao.Desconectar();
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                int total = 0;

                try
                {
                    while (dr.Read())
                    {
                        total = Convert.ToInt32(dr["total"]);
                    }
                }
                catch
                {
                    total = 0;
                }

                conexao.Desconectar();

                return total;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + sql + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }


    }
}
