/*
 * Maps rows of public.simulados to and from Simulados objects and runs summary queries over them.
 * One instance serves as both the data record and the access object: callers fill an instance and
 * pass it to incluir or atualizar, or call excluir, carregar or listar to delete or read rows.
 * Every method calls Conectar on the conexao field before its statement and Desconectar after it
 * on success. Inserts and updates bind every property as a named parameter, while deletes and
 * lists append caller-supplied SQL clauses verbatim. HoraInicial, HoraFinal and ViagensQtdade
 * summarise the rows for one id_tipo, dia and data.
 */
using Npgsql;
using Trafego.DAL;

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    /// <summary>
    /// Each property matches one column of public.simulados with the same name. Database errors are
    /// shown in a message box together with the SQL text, and the method then reports failure
    /// through its return value (false, null, "00:00" or 0).
    /// </summary>
    class Simulados
    {
        /// <summary>
        /// Each instance owns its own connection wrapper. Every method below runs its command on
        /// the wrapper's c property between Conectar and Desconectar.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public int id_tipo { get; set; }
        public int id_viagem { get; set; }
        public int dia { get; set; }
        public DateTime data { get; set; }
        public string escala { get; set; }
        public string escala_inicio { get; set; }
        public string linha { get; set; }
        public string complemento { get; set; }
        public string local_saida { get; set; }
        public string motorista { get; set; }
        public string motorista_tipo { get; set; }
        public int motorista_id { get; set; }
        public string carro { get; set; }
        public string carro_tipo { get; set; }
        public string hora_saida { get; set; }
        public string hora_chegada { get; set; }
        public string hora_acerto { get; set; }
        public int excluir_viagem { get; set; }
        public int ocioso { get; set; }
        public double kms { get; set; }

        /// <summary>
        /// Inserts the instance passed as simulado, not this one. id is left out of the column
        /// list, so the database supplies it. Returns true once ExecuteNonQuery has run. An
        /// NpgsqlException disconnects, shows the SQL and the error, and returns false; other
        /// exception types are not caught here.
        /// </summary>
        public bool incluir(Simulados simulado)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("insert into public.simulados (");
            SQL.Append("id_tipo, id_viagem, dia, data, escala, linha, complemento, local_saida, motorista, motorista_tipo, motorista_id");
            SQL.Append(", carro, carro_tipo, hora_saida, hora_chegada, hora_acerto, excluir_viagem, ocioso, escala_inicio, kms");
            SQL.Append(") values (");
            SQL.Append("@id_tipo, @id_viagem, @dia, @data, @escala, @linha, @complemento, @local_saida, @motorista, @motorista_tipo, @motorista_id");
            SQL.Append(", @carro, @carro_tipo, @hora_saida, @hora_chegada, @hora_acerto, @excluir_viagem, @ocioso, @escala_inicio, @kms");
            SQL.Append(")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Npgsql matches parameters by name, so their order need not follow the column
                // list. For example, escala_inicio is added here before linha, but it comes near
                // the end of the insert.
                cmd.Parameters.AddWithValue("@id_tipo", simulado.id_tipo);
                cmd.Parameters.AddWithValue("@id_viagem", simulado.id_viagem);
                cmd.Parameters.AddWithValue("@dia", simulado.dia);
                cmd.Parameters.AddWithValue("@data", simulado.data);
                cmd.Parameters.AddWithValue("@escala", simulado.escala);
                cmd.Parameters.AddWithValue("@escala_inicio", simulado.escala_inicio);
                cmd.Parameters.AddWithValue("@linha", simulado.linha);
                cmd.Parameters.AddWithValue("@complemento", simulado.complemento);
                cmd.Parameters.AddWithValue("@local_saida", simulado.local_saida);
                cmd.Parameters.AddWithValue("@motorista", simulado.motorista);
                cmd.Parameters.AddWithValue("@motorista_tipo", simulado.motorista_tipo);
                cmd.Parameters.AddWithValue("@motorista_id", simulado.motorista_id);
                cmd.Parameters.AddWithValue("@carro", simulado.carro);
                cmd.Parameters.AddWithValue("@carro_tipo", simulado.carro_tipo);
                cmd.Parameters.AddWithValue("@hora_saida", simulado.hora_saida);
                cmd.Parameters.AddWithValue("@hora_chegada", simulado.hora_chegada);
                cmd.Parameters.AddWithValue("@hora_acerto", simulado.hora_acerto);
                cmd.Parameters.AddWithValue("@excluir_viagem", simulado.excluir_viagem);
                cmd.Parameters.AddWithValue("@ocioso", simulado.ocioso);
                cmd.Parameters.AddWithValue("@kms", simulado.kms);
                // The connection is attached after Conectar, so the command uses the wrapper's
                // connection in its connected state.
                cmd.Connection = this.conexao.c;
                cmd.CommandText = SQL.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex) { conexao.Desconectar(); MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);  return false; }
        }
        /// <summary>
        /// Overwrites every column of the row whose id equals simulado.id with that instance's
        /// values. The affected-row count from ExecuteNonQuery is not checked, so an id that
        /// matches no row still returns true.
        /// </summary>
        public bool atualizar(Simulados simulado)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("update public.simulados set");
            SQL.Append(" id_tipo = @id_tipo");
            SQL.Append(", id_viagem = @id_viagem");
            SQL.Append(", dia = @dia");
            SQL.Append(", data = @data");
            SQL.Append(", escala = @escala");
            SQL.Append(", escala_inicio = @escala_inicio");
            SQL.Append(", linha = @linha");
            SQL.Append(", complemento = @complemento");
            SQL.Append(", local_saida = @local_saida");
            SQL.Append(", motorista = @motorista");
            SQL.Append(", motorista_tipo = @motorista_tipo");
            SQL.Append(", motorista_id = @motorista_id");
            SQL.Append(", carro = @carro");
            SQL.Append(", carro_tipo = @carro_tipo");
            SQL.Append(", hora_saida = @hora_saida");
            SQL.Append(", hora_chegada = @hora_chegada");
            SQL.Append(", hora_acerto = @hora_acerto");
            SQL.Append(", excluir_viagem = @excluir_viagem");
            SQL.Append(", ocioso = @ocioso");
            SQL.Append(", kms = @kms");

            // Without this clause every row in the table would be rewritten. The value for @id is
            // bound first in the parameter list below.
            SQL.Append(" where id = @id");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id", simulado.id);
                cmd.Parameters.AddWithValue("@id_tipo", simulado.id_tipo);
                cmd.Parameters.AddWithValue("@id_viagem", simulado.id_viagem);
                cmd.Parameters.AddWithValue("@dia", simulado.dia);
                cmd.Parameters.AddWithValue("@data", simulado.data);
                cmd.Parameters.AddWithValue("@escala", simulado.escala);
                cmd.Parameters.AddWithValue("@escala_inicio", simulado.escala_inicio);
                cmd.Parameters.AddWithValue("@linha", simulado.linha);
                cmd.Parameters.AddWithValue("@complemento", simulado.complemento);
                cmd.Parameters.AddWithValue("@local_saida", simulado.local_saida);
                cmd.Parameters.AddWithValue("@motorista", simulado.motorista);
                cmd.Parameters.AddWithValue("@motorista_tipo", simulado.motorista_tipo);
                cmd.Parameters.AddWithValue("@motorista_id", simulado.motorista_id);
                cmd.Parameters.AddWithValue("@carro", simulado.carro);
                cmd.Parameters.AddWithValue("@carro_tipo", simulado.carro_tipo);
                cmd.Parameters.AddWithValue("@hora_saida", simulado.hora_saida);
                cmd.Parameters.AddWithValue("@hora_chegada", simulado.hora_chegada);
                cmd.Parameters.AddWithValue("@hora_acerto", simulado.hora_acerto);
                cmd.Parameters.AddWithValue("@excluir_viagem", simulado.excluir_viagem);
                cmd.Parameters.AddWithValue("@ocioso", simulado.ocioso);
                cmd.Parameters.AddWithValue("@kms", simulado.kms);
                cmd.Connection = this.conexao.c;
                cmd.CommandText = SQL.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex) { conexao.Desconectar(); MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);  return false; }
        }
        /// <summary>
        /// Deletes the rows chosen by condicao, which is appended verbatim after the table name. It
        /// must therefore include its own where keyword, for example "where id = 5". An empty
        /// condicao deletes every row in the table.
        /// </summary>
        public bool excluir(string condicao)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("delete from public.simulados " + condicao);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = this.conexao.c;
                cmd.CommandText = SQL.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex) { MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);  return false; }
        }

        /// <summary>
        /// Reads the row with the given id into a new Simulados. If no row matches, the loop never
        /// runs and the method returns an object with default values: id 0, null strings and
        /// DateTime.MinValue for data. Null is returned only after an NpgsqlException.
        /// </summary>
        public Simulados carregar(int id)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select id, id_tipo, id_viagem, dia, data, escala, linha, complemento, local_saida, motorista, motorista_tipo, motorista_id");
            SQL.Append(", carro, carro_tipo, hora_saida, hora_chegada, hora_acerto, excluir_viagem, ocioso, escala_inicio, kms");
            // id is an int, so the concatenation always produces a numeric literal.
            SQL.Append(" from public.simulados where id = " + id);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                Simulados simulado = new Simulados();
                // If several rows shared the same id, each pass would overwrite the same object
                // and the last row read would win.
                while (dr.Read())
                {
                    simulado.id = Convert.ToInt32(dr["id"]);
                    // Each numeric column is read inside its own try block. Convert.ToInt32 throws
                    // on DBNull, so a null column becomes 0 instead of abandoning the whole row.
                    try { simulado.id_tipo = Convert.ToInt32(dr["id_tipo"]); } catch { simulado.id_tipo = 0; }
                    try { simulado.id_viagem = Convert.ToInt32(dr["id_viagem"]); } catch { simulado.id_viagem = 0; }
                    try { simulado.dia = Convert.ToInt32(dr["dia"]); } catch { simulado.dia = 0; }
                    // If the conversion fails, data keeps its previous value, which for a new
                    // object is DateTime.MinValue.
                    try { simulado.data = Convert.ToDateTime(dr["data"]); } catch { }
                    // DBNull.ToString() returns an empty string, so a null text column becomes ""
                    // rather than null.
                    simulado.escala = dr["escala"].ToString();
                    simulado.escala_inicio = dr["escala_inicio"].ToString();
                    simulado.linha = dr["linha"].ToString();
                    simulado.complemento = dr["complemento"].ToString();
                    simulado.local_saida = dr["local_saida"].ToString();
                    simulado.motorista = dr["motorista"].ToString();
                    simulado.motorista_tipo = dr["motorista_tipo"].ToString();
                    // These fields go through the text form and int.Parse. A null column turns
                    // into "", which makes Parse throw FormatException, and the catch sets the
                    // field to 0.
                    try { simulado.motorista_id = int.Parse(dr["motorista_id"].ToString()); } catch { simulado.motorista_id = 0; }
                    simulado.carro = dr["carro"].ToString();
                    simulado.carro_tipo = dr["carro_tipo"].ToString();
                    simulado.hora_saida = dr["hora_saida"].ToString();
                    simulado.hora_chegada = dr["hora_chegada"].ToString();
                    simulado.hora_acerto = dr["hora_acerto"].ToString();
                    try { simulado.excluir_viagem = int.Parse(dr["excluir_viagem"].ToString()); } catch { simulado.excluir_viagem = 0; }
                    try { simulado.ocioso = int.Parse(dr["ocioso"].ToString()); } catch { simulado.ocioso = 0; }
                    // kms is parsed with the current culture's number format, the same culture its
                    // ToString uses. A null value gives 0.
                    try { simulado.kms = double.Parse(dr["kms"].ToString()); } catch { simulado.kms = 0; }
                }
                conexao.Desconectar();

                return simulado;
            }
            catch (NpgsqlException ex) { MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error); return null; }
        }
        /// <summary>
        /// Returns one Simulados for each matching row. condicao and order are joined with no
        /// separator, so order must start with a space when condicao is not empty, for example
        /// condicao "where s.dia = 2" and order " order by s.hora_saida". Column references should
        /// use the alias s. An empty list means no row matched; null means an NpgsqlException
        /// occurred.
        /// </summary>
        public List<Simulados> listar(string condicao, string order)
        {
            List<Simulados> lista = new List<Simulados>();
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select s.id, s.id_tipo, s.id_viagem, s.dia, s.data, s.escala, s.linha, s.complemento, s.local_saida, s.motorista, s.motorista_tipo, s.motorista_id");
            SQL.Append(", s.carro, s.carro_tipo, s.hora_saida, s.hora_chegada, s.hora_acerto, s.excluir_viagem, s.ocioso, s.escala_inicio, s.kms");
            SQL.Append(" from public.simulados s ");
            SQL.Append(" " + condicao + order);
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // Each row is converted exactly as in carregar, with the same fallbacks to 0, ""
                // and DateTime.MinValue.
                while (dr.Read())
                {
                    Simulados simulado = new Simulados();
                    simulado.id = Convert.ToInt32(dr["id"]);
                    try { simulado.id_tipo = Convert.ToInt32(dr["id_tipo"]); } catch { simulado.id_tipo = 0; }
                    try { simulado.id_viagem = Convert.ToInt32(dr["id_viagem"]); } catch { simulado.id_viagem = 0; }
                    try { simulado.dia = Convert.ToInt32(dr["dia"]); } catch { simulado.dia = 0; }
                    try { simulado.data = Convert.ToDateTime(dr["data"]); } catch { }
                    simulado.escala = dr["escala"].ToString();
                    simulado.escala_inicio = dr["escala_inicio"].ToString();
                    simulado.linha = dr["linha"].ToString();
                    simulado.complemento = dr["complemento"].ToString();
                    simulado.local_saida = dr["local_saida"].ToString();
                    simulado.motorista = dr["motorista"].ToString();
                    simulado.motorista_tipo = dr["motorista_tipo"].ToString();
                    try { simulado.motorista_id = int.Parse(dr["motorista_id"].ToString()); } catch { simulado.motorista_id = 0; }
                    simulado.carro = dr["carro"].ToString();
                    simulado.carro_tipo = dr["carro_tipo"].ToString();
                    simulado.hora_saida = dr["hora_saida"].ToString();
                    simulado.hora_chegada = dr["hora_chegada"].ToString();
                    simulado.hora_acerto = dr["hora_acerto"].ToString();
                    try { simulado.excluir_viagem = int.Parse(dr["excluir_viagem"].ToString()); } catch { simulado.excluir_viagem = 0; }
                    try { simulado.ocioso = int.Parse(dr["ocioso"].ToString()); } catch { simulado.ocioso = 0; }
                    try { simulado.kms = double.Parse(dr["kms"].ToString()); } catch { simulado.kms = 0; }

                    lista.Add(simulado);
                }
                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex) { MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error); return null; }
        }

        /// <summary>
        /// Returns the earliest hora_saida for the given tipo, dia and data. Rows whose trimmed
        /// hora_saida is not greater than '00:00' are skipped, so blank values and '00:00' itself
        /// cannot become the minimum. If no row qualifies, min yields NULL and the result is "".
        /// </summary>
        public string HoraInicial(int tipo, int dia, string data)
        {
            string SQL = "select min(hora_saida) as inicio from public.simulados";
            // tipo and dia are ints and are concatenated as literals. data is sent as a parameter
            // and cast to date by the server, so it must be in a format the server can parse.
            SQL = SQL + " where trim(hora_saida) > '00:00' and id_tipo=" + tipo + " and dia=" + dia + " and data=cast(@data as date)";

            string retorno = "";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL, conexao.c);
                // A null data is sent as DBNull. The equality test then never holds, so no rows
                // match and the method returns "".
                cmd.Parameters.AddWithValue("@data", (object)data ?? DBNull.Value);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // This untyped catch takes any exception raised while reading, including database
                // ones, and returns "00:00". It does not reach the outer handler, so no message
                // box is shown.
                try
                {
                    while (dr.Read())
                    {
                        // An aggregate with no GROUP BY always returns exactly one row, so this
                        // loop runs once.
                        retorno = dr["inicio"].ToString();
                    }

                }
                catch
                {
                    retorno = "00:00";
                }

                conexao.Desconectar();
                return retorno;
            }
            catch (NpgsqlException ex) { MessageBox.Show("String: " + SQL + Environment.NewLine + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error); return "00:00"; }
        }
        /// <summary>
        /// Works the same way as HoraInicial but takes the maximum, and it has no '00:00' filter,
        /// so blank values also take part in the comparison. The result column is still aliased
        /// inicio, and the reader below depends on that name.
        /// </summary>
        public string HoraFinal(int tipo, int dia, string data)
        {
            string SQL = "select max(hora_saida) as inicio from public.simulados";
            SQL = SQL + " where id_tipo=" + tipo + " and dia=" + dia + " and data=cast(@data as date)";

            string retorno = "";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL, conexao.c);
                cmd.Parameters.AddWithValue("@data", (object)data ?? DBNull.Value);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                try
                {
                    while (dr.Read())
                    {
                        retorno = dr["inicio"].ToString();
                    }

                }
                catch
                {
                    retorno = "00:00";
                }

                conexao.Desconectar();
                return retorno;
            }
            catch (NpgsqlException ex) { MessageBox.Show("String: " + SQL + Environment.NewLine + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error); return "00:00"; }
        }
        /// <summary>
        /// Counts the rows for the given tipo, dia and data. count always returns exactly one row,
        /// so no matches gives 0. A null data also gives 0, because the equality test never holds.
        /// </summary>
        public int ViagensQtdade(int tipo, int dia, string data)
        {
            string SQL = "select count(id) as total from public.simulados";
            SQL = SQL + " where id_tipo=" + tipo + " and dia=" + dia + " and data=cast(@data as date)";

            int retorno = 0;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL, conexao.c);
                cmd.Parameters.AddWithValue("@data", (object)data ?? DBNull.Value);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                try
                {
                    while (dr.Read())
                    {
                        // If the value cannot be parsed, the empty catch below leaves retorno at
                        // 0.
                        retorno = int.Parse(dr["total"].ToString());
                    }

                }
                catch { }

                conexao.Desconectar();
                return retorno;
            }
            catch (NpgsqlException ex) { MessageBox.Show("String: " + SQL + Environment.NewLine + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error); return 0; }
        }
    }
}
