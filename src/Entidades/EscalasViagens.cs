/*
 * Reads and writes rows of the PostgreSQL table public.escalas_viagens, one timed trip inside a
 * escala each, and joins them to itinerarios, escalas, dias, tipos, carros and mapas_versoes for
 * listings, counts, time bounds and km sums. The one class is both the row object and the
 * data-access object: write methods take their values from an EscalasViagens argument, and read
 * methods build fresh instances and fill them from a data reader. Every method except listarDT
 * runs the same sequence on the conexao field: Conectar, one command on conexao.c, then
 * Desconectar. An NpgsqlException is shown in a MessageBox and becomes false, 0, an empty string,
 * "00:00" or null, depending on the method. Many queries take condicao and sequencia strings that
 * are appended verbatim as SQL after the joins.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    /// <summary>
    /// Holds one trip row plus values joined from related tables, and also carries the queries for
    /// that table. Instances built only to hold data still construct their own ConexaoPG through
    /// the field initializer below.
    /// </summary>
    public class EscalasViagens
    {
        /// <summary>
        /// Connection wrapper used by all methods of this instance. Each method opens it with
        /// Conectar and closes it with Desconectar, on the success path and again in the
        /// NpgsqlException handler. Because this is an instance field initializer, every new
        /// EscalasViagens constructs a ConexaoPG, including each row object made inside the list
        /// loops.
        /// </summary>
        Trafego.DAL.ConexaoPG conexao = new DAL.ConexaoPG();

        /// <summary>
        /// Holds the escalas_viagens id column in carregar, carregar2, listar, listarCadastro and
        /// listarErros. listarHorarios and listarHorariosString put a zero-based row position here
        /// instead.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// id_escala and id_itinerario link the trip to public.escalas and public.itinerarios. The
        /// loaders join on them and fall back to 0 when the column is null or cannot be converted.
        /// </summary>
        public int id_escala { get; set; }
        public int id_itinerario { get; set; }
        /// <summary>
        /// Holds e.carro in most loaders, but carregar2 fills it from c.carro_escala, the car
        /// recorded on the parent escala.
        /// </summary>
        public string carro { get; set; }
        /// <summary>
        /// Filled only by listar, from public.carros matched on the escala's car text and the
        /// tipo's empresa. It is '' when no car matches.
        /// </summary>
        public string carro_categoria { get; set; }
        public string motorista { get; set; }
        /// <summary>
        /// Kept next to motorista. incluir and atualizarCarroMotorista write both, so the name and
        /// this id go to the table in the same statement.
        /// </summary>
        public int id_motorista { get; set; }
        /// <summary>
        /// Comes from c.hora_inicial of the parent escala, not from escalas_viagens itself.
        /// </summary>
        public string hora_escala { get; set; }
        /// <summary>
        /// The four trip times are strings, and the SQL in this class compares them as text. For
        /// example, '05:30' &gt; '02:00' holds. Text order matches clock order only while every
        /// value has the same zero-padded HH:MM shape.
        /// </summary>
        public string hora_saida { get; set; }
        public string hora_bairro { get; set; }
        public string hora_volta { get; set; }
        public string hora_acerto { get; set; }

        /// <summary>
        /// Fields prefixed with w are filled only by the read methods, from joined tables such as
        /// escalas, itinerarios, dias and mapas_versoes. No write method in this class stores them
        /// back.
        /// </summary>
        public int wid_tipo { get; set; }
        public string tipoDescricao { get; set; }
        public string wescala { get; set; }
        public string wgrupo { get; set; }
        public int wservico { get; set; }
        public int wid_nome { get; set; }
        public string witinerario { get; set; }
        public string wcomplemento { get; set; }
        public string wlocal_saida { get; set; }
        public string wlocal_chegada { get; set; }
        public string wtrajeto_ida { get; set; }
        public string wtrajeto_volta { get; set; }
        public double wkms_total { get; set; }
        public double wkms_total_mapas { get; set; }
        /// <summary>
        /// Set only in listarCadastro, as wkms_total_mapas minus wkms_total. For example, 12.5 and
        /// 10.0 give 2.5. It is forced to 0 when ocioso is 1.
        /// </summary>
        public double wkms_diferenca { get; set; }
        public double wkms_ociosos { get; set; }
        /// <summary>
        /// Day name joined from public.dias on c.dia. listarHorariosString uses it with
        /// wlocal_saida to group its text output.
        /// </summary>
        public string wdia_extenso { get; set; }
        public int wdia { get; set; }
        public int wterminal { get; set; }
        public int wadaptado { get; set; }
        public string wplataforma { get; set; }
        /// <summary>
        /// Integer flags copied from i.excluir and i.excluir_catraca. A null from the left join, or
        /// a failed conversion, leaves them at 0.
        /// </summary>
        public int excluirViagem { get; set; }
        public int excluirCatraca { get; set; }
        /// <summary>
        /// Copied from i.ocioso. listarCadastro reads it before computing wkms_diferenca, because a
        /// value of 1 zeroes that difference.
        /// </summary>
        public int ocioso { get; set; }
        public int planilhaUtilizacao { get; set; }

        public string tempo_viagem { get; set; }
        public string tempo_total_linha { get; set; }
        public string intervalo_viagem { get; set; }
        public TimeSpan tempoTS { get; set; }
        public TimeSpan esperaTS { get; set; }
        public TimeSpan intervaloTS { get; set; }

        /// <summary>
        /// Written by incluir and atualizarDesativada. ViagensQtdade skips rows equal to 1, while
        /// listarErros keeps only rows equal to 0. A value of 2 is therefore counted by the first
        /// and dropped by the second. A NULL is excluded by both, since neither comparison holds
        /// for NULL.
        /// </summary>
        public int desativada { get; set; }
        public int ocultarMarcha { get; set; }
        /// <summary>
        /// Filled by listar, listarCadastro and listarErros from e.aviso_viagem.
        /// atualizarAvisoViagem writes the column, and carregarAviso returns it as a plain string
        /// without building an object.
        /// </summary>
        public string avisoViagem { get; set; }
        public string horaInicioDia { get; set; }
        public string horaFinalDia { get; set; }

        /// <summary>
        /// Inserts the trip described by the escalasViagens argument; this instance only supplies
        /// the connection. id is not in the column list, so the argument's id takes no part. true
        /// comes back as soon as the statement runs, without looking at the affected row count.
        /// </summary>
        public bool incluir(EscalasViagens escalasViagens)
        {
            // Ten columns with ten named placeholders; the parameters added below must cover each
            // placeholder by name.
            string sql = "insert into public.escalas_viagens (";
            sql += "id_escala, id_itinerario, carro, motorista";
            sql += ", hora_saida, hora_bairro, hora_volta, hora_acerto, desativada, id_motorista";
            sql += ") values (";
            sql += "@id_escala, @id_itinerario, @carro, @motorista";
            sql += ", @hora_saida, @hora_bairro, @hora_volta, @hora_acerto, @desativada, @id_motorista";
            sql += ")";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Npgsql binds parameters by name, so the order of these AddWithValue calls need
                // not follow the column order. For example, @id_motorista is added before the time
                // fields yet fills the last column.
                cmd.Parameters.AddWithValue("@id_escala", escalasViagens.id_escala);
                cmd.Parameters.AddWithValue("@id_itinerario", escalasViagens.id_itinerario);
                cmd.Parameters.AddWithValue("@carro", escalasViagens.carro);
                cmd.Parameters.AddWithValue("@motorista", escalasViagens.motorista);
                cmd.Parameters.AddWithValue("@id_motorista", escalasViagens.id_motorista);
                cmd.Parameters.AddWithValue("@hora_saida", escalasViagens.hora_saida);
                cmd.Parameters.AddWithValue("@hora_bairro", escalasViagens.hora_bairro);
                cmd.Parameters.AddWithValue("@hora_volta", escalasViagens.hora_volta);
                cmd.Parameters.AddWithValue("@hora_acerto", escalasViagens.hora_acerto);
                cmd.Parameters.AddWithValue("@desativada", escalasViagens.desativada);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                // The row count from ExecuteNonQuery is discarded; reaching the next line is what
                // makes the method report success.
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show(erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Rewrites id_escala, id_itinerario and the four times of the row whose id equals
        /// escalasViagens.id. carro, motorista, id_motorista, desativada and aviso_viagem are not
        /// in the set list. atualizarCarroMotorista, atualizarDesativada and atualizarAvisoViagem
        /// change those columns.
        /// </summary>
        public bool atualizar(EscalasViagens escalasViagens)
        {
            string sql = "update public.escalas_viagens set";
            sql += " id_escala = @id_escala";
            sql += ", id_itinerario = @id_itinerario";
            sql += ", hora_saida = @hora_saida";
            sql += ", hora_bairro = @hora_bairro";
            sql += ", hora_volta = @hora_volta";
            sql += ", hora_acerto = @hora_acerto";
            // An id that matches no row updates nothing, and the method still returns true.
            sql += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id", escalasViagens.id);
                cmd.Parameters.AddWithValue("@id_escala", escalasViagens.id_escala);
                cmd.Parameters.AddWithValue("@id_itinerario", escalasViagens.id_itinerario);
                cmd.Parameters.AddWithValue("@carro", escalasViagens.carro);
                cmd.Parameters.AddWithValue("@motorista", escalasViagens.motorista);
                cmd.Parameters.AddWithValue("@hora_saida", escalasViagens.hora_saida);
                cmd.Parameters.AddWithValue("@hora_bairro", escalasViagens.hora_bairro);
                cmd.Parameters.AddWithValue("@hora_volta", escalasViagens.hora_volta);
                cmd.Parameters.AddWithValue("@hora_acerto", escalasViagens.hora_acerto);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show(erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns aviso_viagem of one row. The result is '' when no row has that id or the column
        /// is null. It is also '' when reading fails, or after a database error, which shows the
        /// SQL text alongside the message.
        /// </summary>
        public string carregarAviso(int id) {
            string sql = "select aviso_viagem from public.escalas_viagens";
            // id is an int, so concatenation gives plain digits: 42 yields "where id=42".
            sql += " where id=" + id;

            string aviso = "";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();
                try
                {
                    // The loop keeps the last row read; with a single match it just copies that
                    // value.
                    while (reader.Read())
                    {
                        // A null column arrives as DBNull, whose ToString is the empty string, so
                        // no separate null check is needed.
                        aviso = reader["aviso_viagem"].ToString();
                    }
                }
                catch
                {
                    // Any exception while reading falls back to ''. NpgsqlException raised by
                    // ExecuteReader itself is handled by the outer catch instead.
                    aviso = "";
                }
                conexao.Desconectar();
                return aviso;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                // The message puts the SQL text on the first line and the server message below it.
                MessageBox.Show("String: " + sql + Environment.NewLine + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Stores aviso in aviso_viagem for one row. The id goes into the SQL text, while the aviso
        /// goes in as a bound parameter.
        /// </summary>
        public bool atualizarAvisoViagem(int id, string aviso)
        {
            string sql = "update public.escalas_viagens set";
            sql += " aviso_viagem = @aviso_viagem";
            sql += " where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                // A null aviso is stored as '' through ??, so the column receives an empty string
                // and not NULL.
                cmd.Parameters.AddWithValue("@aviso_viagem", aviso ?? "");
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Same shape as atualizarAvisoViagem, but for the carro column. The car text is bound as a
        /// parameter, and null becomes ''. true comes back whether or not a row had that id.
        /// </summary>
        public bool atualizarCarro(int id, string carro)
        {
            string sql = "update public.escalas_viagens set";
            sql += " carro = @carro";
            sql += " where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@carro", carro ?? "");
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets carro, motorista and id_motorista together from the argument, for the row at
        /// escalasViagens.id, so the driver's name and id are written in one statement.
        /// </summary>
        public bool atualizarCarroMotorista(EscalasViagens escalasViagens)
        {
            string sql = "update public.escalas_viagens set";
            sql += " carro = @carro";
            sql += ", motorista = @motorista";
            sql += ", id_motorista = @id_motorista";
            sql += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id", escalasViagens.id);
                cmd.Parameters.AddWithValue("@carro", escalasViagens.carro);
                cmd.Parameters.AddWithValue("@motorista", escalasViagens.motorista);
                cmd.Parameters.AddWithValue("@id_motorista", escalasViagens.id_motorista);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes only the desativada flag of the row at escalasViagens.id. The desativada property
        /// comment explains how 0, 1 and other values are treated by the counting and listing
        /// queries.
        /// </summary>
        public bool atualizarDesativada(EscalasViagens escalasViagens)
        {
            string sql = "update public.escalas_viagens set";
            sql += " desativada = @desativada";
            sql += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id", escalasViagens.id);
                cmd.Parameters.AddWithValue("@desativada", escalasViagens.desativada);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Deletes the row with this id. true is returned even when nothing matched, since the
        /// affected count is not checked.
        /// </summary>
        public bool excluir(int id)
        {
            string sql = "delete from public.escalas_viagens";
            sql += " where id = " + id;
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
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO!" + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Deletes every trip whose id_escala equals idEscala, in one statement. Zero matching rows
        /// still yields true.
        /// </summary>
        public bool excluirViagensEscala(int idEscala)
        {
            string sql = "delete from public.escalas_viagens";
            sql += " where id_escala = " + idEscala;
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
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO!" + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Loads one trip by id together with its itinerary's name, complement, places, routes, km
        /// and flags. When no row matches, the loop body never runs, so the returned object has
        /// every number at 0 and every string still null. null is returned only after an
        /// NpgsqlException.
        /// </summary>
        public EscalasViagens carregar(int id)
        {
            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, e.hora_acerto";
            // i.nome is aliased as itinerario, and the reader below looks it up by that alias.
            sql += ", e.carro, e.id_motorista, e.motorista, e.desativada, i.nome as itinerario, i.id_nome, i.complemento, i.ocioso, i.planilha_utilizacao";
            sql += ", i.local_saida, i.local_chegada, i.trajeto_ida, i.trajeto_volta, i.kms_total";
            sql += " from public.escalas_viagens e ";
            // The left join keeps the trip even without an itinerary. The i columns then come back
            // null, and the loads below turn them into 0 or ''.
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " where e.id =" + id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                EscalasViagens escalasViagens = new EscalasViagens();
                while (reader.Read())
                {
                    // Each numeric column is converted inside its own try, because Convert.ToInt32
                    // throws on DBNull. A null or unconvertible value becomes 0 without disturbing
                    // the other fields.
                    try
                    {
                        escalasViagens.id = Convert.ToInt32(reader["id"]);
                    }
                    catch { escalasViagens.id = 0; }

                    try
                    {
                        escalasViagens.id_escala = Convert.ToInt32(reader["id_escala"]);
                    }
                    catch { escalasViagens.id_escala = 0; }

                    try
                    {
                        escalasViagens.id_itinerario = Convert.ToInt32(reader["id_itinerario"]);
                    }
                    catch { escalasViagens.id_itinerario = 0; }

                    try
                    {
                        escalasViagens.id_motorista = Convert.ToInt32(reader["id_motorista"]);
                    }
                    catch { escalasViagens.id_motorista = 0; }

                    try
                    {
                        escalasViagens.wid_nome = Convert.ToInt32(reader["id_nome"]);
                    }
                    catch { escalasViagens.wid_nome = 0; }

                    try
                    {
                        escalasViagens.ocioso = Convert.ToInt32(reader["ocioso"]);
                    }
                    catch { escalasViagens.ocioso = 0; }

                    try
                    {
                        escalasViagens.planilhaUtilizacao = Convert.ToInt32(reader["planilha_utilizacao"]);
                    }
                    catch { escalasViagens.planilhaUtilizacao = 0; }

                    // Text columns need no guard: DBNull.ToString gives '', so a missing itinerary
                    // leaves these empty rather than null. Unlike the other loaders, carregar
                    // stores them untrimmed.
                    escalasViagens.hora_saida = reader["hora_saida"].ToString();
                    escalasViagens.hora_bairro = reader["hora_bairro"].ToString();
                    escalasViagens.hora_volta = reader["hora_volta"].ToString();
                    escalasViagens.hora_acerto = reader["hora_acerto"].ToString();
                    escalasViagens.carro = reader["carro"].ToString();
                    escalasViagens.motorista = reader["motorista"].ToString();
                    escalasViagens.witinerario = reader["itinerario"].ToString();
                    escalasViagens.wcomplemento = reader["complemento"].ToString();
                    escalasViagens.wlocal_saida = reader["local_saida"].ToString();
                    escalasViagens.wlocal_chegada = reader["local_chegada"].ToString();
                    escalasViagens.wtrajeto_ida = reader["trajeto_ida"].ToString();
                    escalasViagens.wtrajeto_volta = reader["trajeto_volta"].ToString();
                    try
                    {
                        escalasViagens.wkms_total = Convert.ToDouble(reader["kms_total"]);
                    }
                    catch { escalasViagens.wkms_total = 0; }

                    try
                    {
                        escalasViagens.desativada = Convert.ToInt32(reader["desativada"]);
                    }
                    catch { escalasViagens.desativada = 0; }
                }
                conexao.Desconectar();
                return escalasViagens;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show(erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Loads a single trip selected by condicao. condicao is appended right after the last
        /// join, so it must bring its own leading space and where clause, such as " where e.id =
        /// 7". If several rows match, each pass overwrites the same object and the last row read
        /// wins. With none, a blank object is returned.
        /// </summary>
        public EscalasViagens carregar2(string condicao)
        {
            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, e.hora_acerto";
            // Besides the itinerary, this query joins the parent escala (code, day, tipo, start
            // hour, adaptado and its own car) and dias for the day's name.
            sql += " , c.escala, c.dia, c.id_tipo, c.hora_inicial, d.dia_extenso, i.plataforma, i.excluir, i.excluir_catraca";
            sql += ", e.carro, e.motorista, c.adaptado, i.nome as itinerario, i.complemento, i.local_saida, i.local_chegada";
            sql += ", i.trajeto_ida, i.trajeto_volta, i.kms_total, i.terminal, i.ocioso, i.id_nome, i.ocultar_marcha, c.carro_escala";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia" + condicao;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                // One object serves every row, unlike the list methods, which create one per row.
                EscalasViagens escalasViagens = new EscalasViagens();
                while (reader.Read())
                {
                    // id is converted without a fallback; only the joined and optional columns get
                    // the 0 default.
                    escalasViagens.id = Convert.ToInt32(reader["id"]);

                    try
                    {
                        escalasViagens.id_escala = Convert.ToInt32(reader["id_escala"]);
                    }
                    catch { escalasViagens.id_escala = 0; }

                    try
                    {
                        escalasViagens.id_itinerario = Convert.ToInt32(reader["id_itinerario"]);
                    }
                    catch { escalasViagens.id_itinerario = 0; }

                    try
                    {
                        escalasViagens.wdia = Convert.ToInt32(reader["dia"]);
                    }
                    catch { escalasViagens.wdia = 0; }

                    try
                    {
                        escalasViagens.wid_nome = Convert.ToInt32(reader["id_nome"]);
                    }
                    catch { escalasViagens.wid_nome = 0; }

                    // Trim removes surrounding spaces, so later comparisons and displays of these
                    // strings do not carry padding.
                    escalasViagens.hora_escala = reader["hora_inicial"].ToString().Trim();
                    escalasViagens.wdia_extenso = reader["dia_extenso"].ToString().Trim();
                    escalasViagens.hora_saida = reader["hora_saida"].ToString().Trim();
                    escalasViagens.hora_bairro = reader["hora_bairro"].ToString().Trim();
                    escalasViagens.hora_volta = reader["hora_volta"].ToString().Trim();
                    escalasViagens.hora_acerto = reader["hora_acerto"].ToString();
                    // carro here is the escala's car (c.carro_escala), not the trip's own e.carro
                    // that carregar and listar read.
                    escalasViagens.carro = reader["carro_escala"].ToString().Trim();
                    escalasViagens.motorista = reader["motorista"].ToString().Trim();

                    try
                    {
                        escalasViagens.wid_tipo = Convert.ToInt32(reader["id_tipo"]);
                    }
                    catch { escalasViagens.wid_tipo = 0; }

                    escalasViagens.wescala = reader["escala"].ToString();
                    escalasViagens.witinerario = reader["itinerario"].ToString().Trim();
                    escalasViagens.wcomplemento = reader["complemento"].ToString().Trim();
                    escalasViagens.wlocal_saida = reader["local_saida"].ToString().Trim();
                    escalasViagens.wlocal_chegada = reader["local_chegada"].ToString().Trim();
                    escalasViagens.wtrajeto_ida = reader["trajeto_ida"].ToString().Trim();
                    escalasViagens.wtrajeto_volta = reader["trajeto_volta"].ToString().Trim();
                    escalasViagens.wplataforma = reader["plataforma"].ToString().Trim();
                    try
                    {
                        // kms_total is read as text and parsed with double.Parse in the current
                        // culture. A null gives '', which fails to parse and yields 0.
                        escalasViagens.wkms_total = double.Parse(reader["kms_total"].ToString());
                    }
                    catch { escalasViagens.wkms_total = 0; }

                    try
                    {
                        escalasViagens.wterminal = Convert.ToInt32(reader["terminal"]);
                    }
                    catch { escalasViagens.wterminal = 0; }

                    try
                    {
                        escalasViagens.wadaptado = Convert.ToInt32(reader["adaptado"]);
                    }
                    catch { escalasViagens.wadaptado = 0; }

                    try
                    {
                        escalasViagens.excluirViagem = Convert.ToInt32(reader["excluir"]);
                    }
                    catch { escalasViagens.excluirViagem = 0; }

                    try
                    {
                        escalasViagens.excluirCatraca = Convert.ToInt32(reader["excluir_catraca"]);
                    }
                    catch { escalasViagens.excluirCatraca = 0; }

                    try
                    {
                        escalasViagens.ocioso = Convert.ToInt32(reader["ocioso"]);
                    }
                    catch { escalasViagens.ocioso = 0; }

                    try
                    {
                        escalasViagens.ocultarMarcha = Convert.ToInt32(reader["ocultar_marcha"]);
                    }
                    catch { escalasViagens.ocultarMarcha = 0; }
                }
                conexao.Desconectar();
                return escalasViagens;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show(erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Counts the enabled trips of one tipo and day that have a departure time. Since c.id_tipo
        /// and c.dia are tested in the where clause, trips without a matching escala drop out even
        /// though the join is a left join.
        /// </summary>
        public int ViagensQtdade(int tipo, int dia)
        {
            string sql = "select count(e.id) as total";
            sql += " from public.escalas_viagens e";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            // The text test drops empty times and '00:00' itself: '05:10' counts, while '' and
            // '00:00' do not.
            sql += " where trim(e.hora_saida) > '00:00' ";
            // Both ints go into the SQL as digits. desativada<>1 also excludes NULL, as noted on
            // the desativada property.
            sql += " and c.id_tipo=" + tipo + " and c.dia=" + dia + " and e.desativada<>1";

            int total = 0;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                try
                {
                    while (reader.Read())
                    {
                        // COUNT always returns one row, so the loop runs once. A parse failure is
                        // swallowed by the empty catch, and total stays 0.
                        total = int.Parse(reader["total"].ToString());
                    }
                }
                catch { }
                conexao.Desconectar();
                return total;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + Environment.NewLine + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Returns the earliest hora_saida among trips of one tipo and day whose trimmed departure
        /// is after '02:00' in text order. So '01:30' and '02:00' are skipped, and '02:05' counts.
        /// condicao is appended after the day test, so it must be empty or start with a space and
        /// "and ...".
        /// </summary>
        public string HoraInicial(int tipo, int dia, string condicao) {
            string sql = "select min(e.hora_saida) as inicio";
            sql += " from public.escalas_viagens e";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " where trim(e.hora_saida) > '02:00' and c.id_tipo=" + tipo + " and c.dia=" + dia + condicao;

            string inicial = "";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                try
                {
                    while (reader.Read())
                    {
                        // MIN over no rows still returns one row holding NULL, which ToString
                        // turns into ''. So an empty match gives '' rather than '00:00'. '00:00'
                        // comes only from a reading failure or a database error.
                        inicial = reader["inicio"].ToString();
                    }
                }
                catch
                {
                    inicial = "00:00";
                }
                conexao.Desconectar();
                return inicial;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + Environment.NewLine + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "00:00";
            }
        }

        /// <summary>
        /// Returns the latest hora_volta of one tipo and day by text order, without the '02:00'
        /// filter that HoraInicial applies. MAX ignores NULLs, and an empty string sorts below any
        /// time text, so neither wins while a real time exists.
        /// </summary>
        public string HoraFinal(int tipo, int dia, string condicao) {
            string sql = "select max(e.hora_volta) as final";
            sql += " from public.escalas_viagens e";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " where c.id_tipo=" + tipo + " and c.dia=" + dia + condicao;

            string final = "";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                try
                {
                    while (reader.Read())
                    {
                        // As in HoraInicial, no matching rows give '', and '00:00' is returned
                        // only on failure.
                        final = reader["final"].ToString();
                    }
                }
                catch
                {
                    final = "00:00";
                }
                conexao.Desconectar();
                return final;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + Environment.NewLine + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "00:00";
            }
        }

        /// <summary>
        /// Sums itinerary km over the trips selected by condicao, which supplies the whole where
        /// clause. It may filter on e, i or c, because escalas is joined as c. Trips without an
        /// itinerary add nothing, since SUM skips nulls.
        /// </summary>
        public double KmsSomados(string condicao) {
            string sql = "select sum(i.kms_total) as kms";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += condicao;

            double kms = 0;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                try
                {
                    while (reader.Read())
                    {
                        kms = Convert.ToDouble(reader["kms"]);
                    }
                }
                catch
                {
                    kms = 0;
                }
                conexao.Desconectar();
                return kms;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Returns how many rows match a date text and a trip id, so 0 means none. On a database
        /// error the message is shown and total's initial 0 is returned.
        /// </summary>
        public int verificarExisteViagem(string data, int idEscalaViagem)
        {
            string sql = "select count(*) as total";
            sql += " from public.escalas_viagens e";
            sql += " left join public.escalas c on e.id_escala = c.id";
            // data goes inside a quoted SQL literal with every single quote doubled, so O'B
            // becomes 'O''B'. A null data is replaced by the empty string before quoting.
            sql += " where e.data = '" + (data ?? "").Replace("'", "''") + "' and e.id_escalas_viagens =" + idEscalaViagem;

            int total = 0;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // COUNT(*) yields one row, so total takes its value once.
                    total = Convert.ToInt32(reader["total"]);
                }
                conexao.Desconectar();
                return total;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show(erro.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return total;
            }
        }

        /// <summary>
        /// Fills the typed DT_EscalasViagensDataTable from the DataSetTrafego dataset with the
        /// joined trip listing. condicao and sequencia are appended in that order, so they carry
        /// the where clause and then the order by clause, each with a leading space.
        /// </summary>
        public DataSetTrafego.DT_EscalasViagensDataTable listarDT(string condicao, string sequencia) {
            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, c.escala, c.dia, c.id_tipo, d.dia_extenso, i.plataforma, i.excluir, i.excluir_catraca";
            sql += ", e.carro, e.motorista, c.adaptado, i.nome as itinerario, i.id_nome, i.complemento, i.local_saida, i.local_chegada, i.trajeto_ida, i.trajeto_volta, i.kms_total, i.terminal, i.ocioso";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia";
            sql += condicao;
            sql += sequencia;
            try
            {
                // The local variable named conexao hides the field in this method and holds the
                // shared connection from DAL.ConexaoDT. That is why no Conectar or Desconectar
                // runs here.
                NpgsqlConnection conexao = DAL.ConexaoDT.Connection;
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                da.SelectCommand = new NpgsqlCommand(sql, conexao);
                DataSetTrafego.DT_EscalasViagensDataTable dt = new DataSetTrafego.DT_EscalasViagensDataTable();
                // NpgsqlDataAdapter.Fill opens a closed connection for the query and returns it to
                // its previous state afterwards.
                da.Fill(dt);
                return dt;
            }
            catch (NpgsqlException erro)
            {
                // No Desconectar is needed in this handler, since the field's connection was never
                // opened here; null is returned.
                MessageBox.Show("DATATABLE String: " + sql + " - " + erro.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns one EscalasViagens per row of the full listing: trip, parent escala, day name,
        /// itinerary, tipo and car category. An empty result gives an empty list, while an
        /// NpgsqlException gives null, so callers must tell the two apart.
        /// </summary>
        public List<EscalasViagens> listar(string condicao, string sequencia)
        {
            List<EscalasViagens> lista = new List<EscalasViagens>();

            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, e.hora_acerto";
            sql += ", e.carro, e.id_motorista, e.motorista, e.aviso_viagem, e.motorista, e.desativada";
            sql += ", c.escala, c.grupo, c.servico, c.dia, c.id_tipo, c.hora_inicial, c.adaptado, d.dia_extenso";
            sql += ", i.plataforma, i.excluir, i.excluir_catraca, i.nome as itinerario, i.id_nome, i.complemento, i.local_saida, i.local_chegada";
            sql += ", i.trajeto_ida, i.trajeto_volta, i.kms_total, i.terminal, i.ocioso, i.planilha_utilizacao, i.ocultar_marcha, x.categoria, t.empresa";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia";
            sql += " left join public.tipos t on c.id_tipo = t.id";
            // Category comes from carros rows whose car text, trimmed on both sides, equals the
            // escala's trimmed car and whose empresa equals the tipo's. If two carros rows match,
            // the trip appears twice in the list.
            sql += " left join public.carros x on trim(c.carro) = trim(x.carro) and t.empresa = x.empresa";
            // condicao can filter on any alias joined above (e, i, c, d, t, x), and sequencia
            // follows it as the ordering.
            sql += condicao;
            sql += sequencia;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // A fresh object per row, each also constructing its own ConexaoPG through the
                    // field initializer.
                    EscalasViagens escalasViagens = new EscalasViagens();
                    // id has no fallback, while the nullable joined columns below each default to
                    // 0.
                    escalasViagens.id = Convert.ToInt32(reader["id"]);

                    try
                    {
                        escalasViagens.id_escala = Convert.ToInt32(reader["id_escala"]);
                    }
                    catch { escalasViagens.id_escala = 0; }

                    try
                    {
                        escalasViagens.id_itinerario = Convert.ToInt32(reader["id_itinerario"]);
                    }
                    catch { escalasViagens.id_itinerario = 0; }

                    try
                    {
                        escalasViagens.id_motorista = Convert.ToInt32(reader["id_motorista"]);
                    }
                    catch { escalasViagens.id_motorista = 0; }

                    try
                    {
                        escalasViagens.wdia = Convert.ToInt32(reader["dia"]);
                    }
                    catch { escalasViagens.wdia = 0; }
                    try
                    {
                        escalasViagens.wid_nome = Convert.ToInt32(reader["id_nome"]);
                    }
                    catch { escalasViagens.wid_nome = 0; }
                    try
                    {
                        escalasViagens.wservico = Convert.ToInt32(reader["servico"]);
                    }
                    catch { escalasViagens.wservico = 0; }

                    escalasViagens.wgrupo = reader["grupo"].ToString().Trim();
                    escalasViagens.hora_escala = reader["hora_inicial"].ToString().Trim();
                    escalasViagens.wdia_extenso = reader["dia_extenso"].ToString().Trim();
                    escalasViagens.hora_saida = reader["hora_saida"].ToString().Trim();
                    escalasViagens.hora_bairro = reader["hora_bairro"].ToString().Trim();
                    escalasViagens.hora_volta = reader["hora_volta"].ToString().Trim();
                    escalasViagens.hora_acerto = reader["hora_acerto"].ToString().Trim();
                    escalasViagens.carro = reader["carro"].ToString().Trim();
                    // '' when no carros row matched the left join.
                    escalasViagens.carro_categoria = reader["categoria"].ToString().Trim();
                    escalasViagens.motorista = reader["motorista"].ToString().Trim();
                    escalasViagens.avisoViagem = reader["aviso_viagem"].ToString().Trim();

                    try
                    {
                        escalasViagens.wid_tipo = Convert.ToInt32(reader["id_tipo"]);
                    }
                    catch { escalasViagens.wid_tipo = 0; }

                    // The escala code is stored without Trim, unlike most text fields here.
                    escalasViagens.wescala = reader["escala"].ToString();
                    escalasViagens.witinerario = reader["itinerario"].ToString().Trim();
                    escalasViagens.wcomplemento = reader["complemento"].ToString().Trim();
                    escalasViagens.wlocal_saida = reader["local_saida"].ToString().Trim();
                    escalasViagens.wlocal_chegada = reader["local_chegada"].ToString().Trim();
                    escalasViagens.wtrajeto_ida = reader["trajeto_ida"].ToString().Trim();
                    escalasViagens.wtrajeto_volta = reader["trajeto_volta"].ToString().Trim();
                    escalasViagens.wplataforma = reader["plataforma"].ToString().Trim();
                    try
                    {
                        escalasViagens.wkms_total = double.Parse(reader["kms_total"].ToString());
                    }
                    catch { escalasViagens.wkms_total = 0; }

                    try
                    {
                        escalasViagens.wterminal = Convert.ToInt32(reader["terminal"]);
                    }
                    catch { escalasViagens.wterminal = 0; }

                    try
                    {
                        escalasViagens.wadaptado = Convert.ToInt32(reader["adaptado"]);
                    }
                    catch { escalasViagens.wadaptado = 0; }

                    try
                    {
                        escalasViagens.excluirViagem = Convert.ToInt32(reader["excluir"]);
                    }
                    catch { escalasViagens.excluirViagem = 0; }

                    try
                    {
                        escalasViagens.excluirCatraca = Convert.ToInt32(reader["excluir_catraca"]);
                    }
                    catch { escalasViagens.excluirCatraca = 0; }

                    try
                    {
                        escalasViagens.ocioso = Convert.ToInt32(reader["ocioso"]);
                    }
                    catch { escalasViagens.ocioso = 0; }

                    try
                    {
                        escalasViagens.planilhaUtilizacao = Convert.ToInt32(reader["planilha_utilizacao"]);
                    }
                    catch { escalasViagens.planilhaUtilizacao = 0; }

                    try
                    {
                        escalasViagens.desativada = Convert.ToInt32(reader["desativada"]);
                    }
                    catch { escalasViagens.desativada = 0; }

                    try
                    {
                        escalasViagens.ocultarMarcha = Convert.ToInt32(reader["ocultar_marcha"]);
                    }
                    catch { escalasViagens.ocultarMarcha = 0; }

                    // The object is added only after every field is set, so a skipped row never
                    // appears half filled.
                    lista.Add(escalasViagens);
                }
                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                // The message shows the full SQL, including condicao and sequencia, ahead of the
                // server text.
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns the same kind of joined listing as listar, plus c.viagem_especial and t.ativo,
        /// as an untyped DataTable. Its columns take the selected names, such as itinerario for
        /// i.nome. null is returned on an NpgsqlException.
        /// </summary>
        public DataTable listarTable(string condicao, string sequencia) {
            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, e.hora_acerto, e.desativada, e.aviso_viagem, e.carro, e.id_motorista, e.motorista";
            sql += ", c.escala, c.grupo, c.servico, c.dia, c.id_tipo, c.hora_inicial, c.viagem_especial, c.adaptado, d.dia_extenso, i.plataforma, i.excluir, i.excluir_catraca";
            sql += ", i.nome as itinerario, i.id_nome, i.complemento, i.local_saida, i.local_chegada, i.trajeto_ida, i.trajeto_volta";
            sql += ", i.kms_total, i.terminal, i.ocioso, i.ocultar_marcha, t.ativo";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia";
            sql += " left join public.tipos t on c.id_tipo = t.id";
            sql += condicao;
            sql += sequencia;

            try
            {
                DataTable dt = new DataTable();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();

                // Conectar runs before Fill, so Fill finds the connection open and leaves it open;
                // Desconectar then closes it.
                conexao.Conectar();
                da.SelectCommand = new NpgsqlCommand(sql, conexao.c);
                da.Fill(dt);
                conexao.Desconectar();
                return dt;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("DATATABLE String: " + sql + " - " + erro.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns the distinct plataforma values of all itinerarios, sorted ascending. A null
        /// plataforma forms its own row, which PostgreSQL places last in ascending order.
        /// escalas_viagens is not read here.
        /// </summary>
        public DataTable listarPlataformas()
        {
            string sql = "select distinct plataforma";
            sql += " from public.itinerarios order by plataforma";

            try
            {
                DataTable dt = new DataTable();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();

                conexao.Conectar();
                da.SelectCommand = new NpgsqlCommand(sql, conexao.c);
                da.Fill(dt);
                conexao.Desconectar();
                return dt;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("DATATABLE String: " + sql + " - " + erro.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns trips with their escala, day, tipo name and itinerary, together with the km and
        /// times of the itinerary's active map version. From those it derives the km difference
        /// between map and itinerary. An empty result gives an empty list, and an NpgsqlException
        /// gives null.
        /// </summary>
        public List<EscalasViagens> listarCadastro(string condicao, string sequencia) {
            List<EscalasViagens> lista = new List<EscalasViagens>();

            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, e.hora_acerto, e.desativada, e.aviso_viagem, c.escala, c.dia";
            sql += ", c.id_tipo, c.hora_inicial, c.viagem_especial, c.grupo, c.servico, d.dia_extenso, i.plataforma, i.excluir, i.excluir_catraca, e.carro, e.id_motorista, e.motorista, c.adaptado";
            sql += ", i.nome as itinerario, i.id_nome, i.complemento, i.local_saida, i.local_chegada, i.trajeto_ida, i.trajeto_volta";
            // t.tipo is aliased tipodescricao, the name the reader looks up for tipoDescricao.
            sql += ", i.kms_total, i.terminal, i.ocioso, i.planilha_utilizacao, i.ocultar_marcha, t.tipo as tipodescricao";
            sql += ", m.kms_ida as kms_ida_mapa, m.kms_volta as kms_volta_mapa, m.kms_total as kms_total_mapa";
            sql += ", m.tempo_ida as tempo_ida_mapa, m.tempo_volta as tempo_volta_mapa";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia";
            sql += " left join public.tipos t on c.id_tipo = t.id";
            // Only map versions with ativo = 1 join. A trip with no active version still appears,
            // with null map columns. A trip whose itinerary has two active versions appears twice.
            sql += " left join public.mapas_versoes m on e.id_itinerario=m.id_itinerario and m.ativo=1";
            sql += condicao;
            sql += sequencia;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    EscalasViagens escalasViagens = new EscalasViagens();
                    escalasViagens.id = Convert.ToInt32(reader["id"]);

                    try
                    {
                        escalasViagens.id_escala = Convert.ToInt32(reader["id_escala"]);
                    }
                    catch { escalasViagens.id_escala = 0; }

                    try
                    {
                        escalasViagens.id_itinerario = Convert.ToInt32(reader["id_itinerario"]);
                    }
                    catch { escalasViagens.id_itinerario = 0; }

                    try
                    {
                        escalasViagens.id_motorista = Convert.ToInt32(reader["id_motorista"]);
                    }
                    catch { escalasViagens.id_motorista = 0; }

                    try
                    {
                        escalasViagens.wid_nome = Convert.ToInt32(reader["id_nome"]);
                    }
                    catch { escalasViagens.wid_nome = 0; }

                    try
                    {
                        escalasViagens.wdia = Convert.ToInt32(reader["dia"]);
                    }
                    catch { escalasViagens.wdia = 0; }

                    try
                    {
                        escalasViagens.wservico = Convert.ToInt32(reader["servico"]);
                    }
                    catch { escalasViagens.wservico = 0; }

                    escalasViagens.tipoDescricao = reader["tipodescricao"].ToString().Trim();
                    escalasViagens.wgrupo = reader["grupo"].ToString().Trim();
                    escalasViagens.hora_escala = reader["hora_inicial"].ToString().Trim();
                    escalasViagens.wdia_extenso = reader["dia_extenso"].ToString().Trim();
                    escalasViagens.hora_saida = reader["hora_saida"].ToString().Trim();
                    escalasViagens.hora_bairro = reader["hora_bairro"].ToString().Trim();
                    escalasViagens.hora_volta = reader["hora_volta"].ToString().Trim();
                    escalasViagens.hora_acerto = reader["hora_acerto"].ToString().Trim();
                    escalasViagens.carro = reader["carro"].ToString().Trim();
                    escalasViagens.motorista = reader["motorista"].ToString().Trim();

                    try
                    {
                        escalasViagens.wid_tipo = Convert.ToInt32(reader["id_tipo"]);
                    }
                    catch { escalasViagens.wid_tipo = 0; }

                    // ocioso is read here, before the km block below, because that block checks
                    // it.
                    try
                    {
                        escalasViagens.ocioso = Convert.ToInt32(reader["ocioso"]);
                    }
                    catch { escalasViagens.ocioso = 0; }

                    escalasViagens.wescala = reader["escala"].ToString();
                    escalasViagens.witinerario = reader["itinerario"].ToString().Trim();
                    escalasViagens.wcomplemento = reader["complemento"].ToString().Trim();
                    escalasViagens.wlocal_saida = reader["local_saida"].ToString().Trim();
                    escalasViagens.wlocal_chegada = reader["local_chegada"].ToString().Trim();
                    escalasViagens.wtrajeto_ida = reader["trajeto_ida"].ToString().Trim();
                    escalasViagens.wtrajeto_volta = reader["trajeto_volta"].ToString().Trim();
                    escalasViagens.wplataforma = reader["plataforma"].ToString().Trim();
                    escalasViagens.avisoViagem = reader["aviso_viagem"].ToString().Trim();

                    try
                    {
                        // Parsed through text in the current culture; a null or unparsable value
                        // becomes 0.
                        escalasViagens.wkms_total = double.Parse(reader["kms_total"].ToString());
                    }
                    catch { escalasViagens.wkms_total = 0; }

                    try
                    {
                        // With no active map version, kms_total_mapa is null, fails to parse, and
                        // becomes 0.
                        escalasViagens.wkms_total_mapas = double.Parse(reader["kms_total_mapa"].ToString());
                    }
                    catch { escalasViagens.wkms_total_mapas = 0; }

                    // Map minus itinerary: 12.5 and 10.0 give 2.5. With no active map, 0 − 10.0
                    // gives −10.0. When ocioso is 1 the result is then forced to 0 regardless.
                    escalasViagens.wkms_diferenca = escalasViagens.wkms_total_mapas - escalasViagens.wkms_total;
                    if (escalasViagens.ocioso == 1)
                        escalasViagens.wkms_diferenca = 0;

                    try
                    {
                        escalasViagens.wterminal = Convert.ToInt32(reader["terminal"]);
                    }
                    catch { escalasViagens.wterminal = 0; }

                    try
                    {
                        escalasViagens.wadaptado = Convert.ToInt32(reader["adaptado"]);
                    }
                    catch { escalasViagens.wadaptado = 0; }

                    try
                    {
                        escalasViagens.excluirViagem = Convert.ToInt32(reader["excluir"]);
                    }
                    catch { escalasViagens.excluirViagem = 0; }

                    try
                    {
                        escalasViagens.excluirCatraca = Convert.ToInt32(reader["excluir_catraca"]);
                    }
                    catch { escalasViagens.excluirCatraca = 0; }

                    try
                    {
                        escalasViagens.planilhaUtilizacao = Convert.ToInt32(reader["planilha_utilizacao"]);
                    }
                    catch { escalasViagens.planilhaUtilizacao = 0; }

                    try
                    {
                        escalasViagens.desativada = Convert.ToInt32(reader["desativada"]);
                    }
                    catch { escalasViagens.desativada = 0; }

                    try
                    {
                        escalasViagens.ocultarMarcha = Convert.ToInt32(reader["ocultar_marcha"]);
                    }
                    catch { escalasViagens.ocultarMarcha = 0; }
                    lista.Add(escalasViagens);
                }
                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns the distinct pairs of day name and itinerary found among trips. Only
        /// wdia_extenso, witinerario and wid_nome are filled; the other fields keep their defaults.
        /// Values are stored untrimmed.
        /// </summary>
        public List<EscalasViagens> listarItinerarios(string condicao, string sequencia)
        {
            List<EscalasViagens> lista = new List<EscalasViagens>();

            // c.dia is in the select list. PostgreSQL requires ORDER BY expressions of a SELECT
            // DISTINCT to appear there, so that is what allows a sequencia ordering by c.dia.
            // Because c.dia is selected, two pairs equal in name but from different day numbers
            // stay separate.
            string sql = "select distinct d.dia_extenso, i.nome, i.id_nome, c.dia";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia";
            sql += condicao;
            sql += sequencia;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    EscalasViagens escalasViagens = new EscalasViagens();
                    escalasViagens.wdia_extenso = reader["dia_extenso"].ToString();
                    escalasViagens.witinerario = reader["nome"].ToString();
                    try
                    {
                        escalasViagens.wid_nome = Convert.ToInt32(reader["id_nome"]);
                    }
                    catch { escalasViagens.wid_nome = 0; }
                    lista.Add(escalasViagens);
                }
                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Lists trip times with day, tipo and itinerary name and complement. An empty result gives
        /// an empty list, and an NpgsqlException gives null.
        /// </summary>
        public List<EscalasViagens> listarHorarios(string condicao, string sequencia)
        {
            List<EscalasViagens> lista = new List<EscalasViagens>();

            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, e.hora_acerto, e.desativada, c.escala, c.dia, c.id_tipo, d.dia_extenso";
            sql += ", i.nome, i.complemento, i.excluir, i.ocioso, i.id_nome";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia";
            sql += condicao;
            sql += sequencia;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                // Row counter used as each item's id, so ids run 0, 1, 2… in the order that
                // sequencia produced.
                int c = 0;
                while (reader.Read())
                {
                    EscalasViagens escalasViagens = new EscalasViagens();
                    // id is this position, not e.id, so it cannot be passed to carregar, atualizar
                    // or excluir as a row id.
                    escalasViagens.id = c;
                    try
                    {
                        escalasViagens.id_escala = Convert.ToInt32(reader["id_escala"]);
                    }
                    catch { escalasViagens.id_escala = 0; }

                    try
                    {
                        escalasViagens.id_itinerario = Convert.ToInt32(reader["id_itinerario"]);
                    }
                    catch { escalasViagens.id_itinerario = 0; }

                    try
                    {
                        escalasViagens.wid_nome = Convert.ToInt32(reader["id_nome"]);
                    }
                    catch { escalasViagens.wid_nome = 0; }

                    escalasViagens.wdia_extenso = reader["dia_extenso"].ToString().Trim();
                    escalasViagens.hora_saida = reader["hora_saida"].ToString().Trim();
                    escalasViagens.hora_bairro = reader["hora_bairro"].ToString().Trim();
                    escalasViagens.hora_volta = reader["hora_volta"].ToString().Trim();
                    escalasViagens.hora_acerto = reader["hora_acerto"].ToString().Trim();

                    try
                    {
                        escalasViagens.wid_tipo = Convert.ToInt32(reader["id_tipo"]);
                    }
                    catch { escalasViagens.wid_tipo = 0; }

                    try
                    {
                        escalasViagens.ocioso = Convert.ToInt32(reader["ocioso"]);
                    }
                    catch { escalasViagens.ocioso = 0; }

                    try
                    {
                        escalasViagens.desativada = Convert.ToInt32(reader["desativada"]);
                    }
                    catch { escalasViagens.desativada = 0; }
                    
                    escalasViagens.witinerario = reader["nome"].ToString().Trim();
                    escalasViagens.wcomplemento = reader["complemento"].ToString().Trim();
                    lista.Add(escalasViagens);
                    // Incremented after the add, so the first row gets 0.
                    c++;
                }
                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Reads timetable rows for condicao and sequencia, then replaces them with one
        /// EscalasViagens whose wtrajeto_ida holds printable text. The text has one header per run
        /// of equal day name and departure place, followed by that run's departure times and a
        /// closing count line.
        /// </summary>
        public List<EscalasViagens> listarHorariosString(string condicao, string sequencia) {
            List<EscalasViagens> lista = new List<EscalasViagens>();

            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, e.hora_acerto, c.escala, c.dia, c.id_tipo, d.dia_extenso";
            sql += ", i.nome, i.complemento, i.local_saida, i.ocioso, i.id_nome, t.ativo";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia";
            sql += " left join public.tipos t on c.id_tipo = t.id";
            sql += condicao;
            sql += sequencia;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                // Counter for the row objects' id, which the text below never uses.
                int c = 0;
                while (reader.Read())
                {
                    EscalasViagens escalasViagens = new EscalasViagens();
                    escalasViagens.id = c;
                    try
                    {
                        escalasViagens.id_escala = Convert.ToInt32(reader["id_escala"]);
                    }
                    catch { escalasViagens.id_escala = 0; }

                    try
                    {
                        escalasViagens.id_itinerario = Convert.ToInt32(reader["id_itinerario"]);
                    }
                    catch { escalasViagens.id_itinerario = 0; }

                    try
                    {
                        escalasViagens.wid_nome = Convert.ToInt32(reader["id_nome"]);
                    }
                    catch { escalasViagens.wid_nome = 0; }

                    // These values are stored untrimmed; the header trims day and place, while the
                    // times are printed exactly as read.
                    escalasViagens.wdia_extenso = reader["dia_extenso"].ToString();
                    escalasViagens.hora_saida = reader["hora_saida"].ToString();
                    escalasViagens.hora_bairro = reader["hora_bairro"].ToString();
                    escalasViagens.hora_volta = reader["hora_volta"].ToString();
                    escalasViagens.hora_acerto = reader["hora_acerto"].ToString().Trim();

                    try
                    {
                        escalasViagens.wid_tipo = Convert.ToInt32(reader["id_tipo"]);
                    }
                    catch { escalasViagens.wid_tipo = 0; }

                    try
                    {
                        escalasViagens.ocioso = Convert.ToInt32(reader["ocioso"]);
                    }
                    catch { escalasViagens.ocioso = 0; }

                    escalasViagens.witinerario = reader["nome"].ToString();
                    escalasViagens.wcomplemento = reader["complemento"].ToString();
                    escalasViagens.wlocal_saida = reader["local_saida"].ToString();
                    lista.Add(escalasViagens);
                    c++;
                }
                // The connection is closed before the text is built, so the formatting below
                // touches no database.
                conexao.Desconectar();

                // dialigado marks that no header has been written yet. linha and saida hold the
                // day and place of the current group, and total counts every time printed.
                bool dialigado = true;
                int total = 0;
                string inicio = "";
                string linha = "";
                string saida = "";
                // Rows (Seg, Terminal, 05:00), (Seg, Terminal, 05:30) and (Dom, Praça, 06:00) give
                // the following: a newline, "Seg - Terminal", a newline and "05:00- 05:30- "; then
                // two newlines, "Dom - Praça", a newline and "06:00- ".
                foreach (EscalasViagens e in lista)
                {
                    // A header is written whenever day or place differs from the previous row, so
                    // rows must arrive grouped, for example ordered by day and place; otherwise
                    // headers repeat. A first row with both day and place empty equals the initial
                    // '' values and gets no header.
                    if (linha != e.wdia_extenso || saida != e.wlocal_saida)
                    {
                        linha = e.wdia_extenso;
                        saida = e.wlocal_saida;

                        // The first header is preceded by one line break and later ones by two,
                        // which leaves a blank line between groups.
                        if (dialigado)
                        {
                            dialigado = false;
                            inicio += Environment.NewLine;
                        }
                        else
                        {
                            inicio += Environment.NewLine + Environment.NewLine;
                        }
                        inicio += e.wdia_extenso.Trim() + " - " + e.wlocal_saida.Trim() + Environment.NewLine;
                    }
                    // Each time is followed by "- ", so every group line ends with a trailing "-
                    // ".
                    inicio += e.hora_saida + "- ";
                    total++;
                }
                // The footer reports total, the count of every row read. For example, three rows
                // give "*** 3 horários em " plus today's short date in the current culture. An
                // empty result yields only two line breaks and a count of 0.
                inicio += Environment.NewLine + Environment.NewLine;
                inicio += "*** " + total + " horários em " + DateTime.Today.ToShortDateString() + ".";

                // The row objects are discarded, and callers receive a one-item list that carries
                // only the text.
                lista.Clear();
                EscalasViagens es = new EscalasViagens();
                es.wtrajeto_ida = inicio;
                lista.Add(es);
                return lista;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns the trips of one tipo that have an empty motorista, are not special
        /// (viagem_especial = 0) and are not disabled (desativada = 0). They come in a fixed order:
        /// tipo, day, escala, departure. An NpgsqlException returns null.
        /// </summary>
        public List<EscalasViagens> listarErros(int tipo) {
            List<EscalasViagens> lista = new List<EscalasViagens>();

            string sql = "select e.id, e.id_escala, e.id_itinerario, e.hora_saida, e.hora_bairro, e.hora_volta, e.hora_acerto, e.desativada, e.aviso_viagem, c.escala, c.dia";
            sql += ", c.id_tipo, c.hora_inicial, c.viagem_especial, d.dia_extenso, i.plataforma, i.excluir, i.excluir_catraca, e.carro, e.id_motorista, e.motorista, c.adaptado";
            sql += ", i.nome as itinerario, i.id_nome, i.complemento, i.local_saida, i.local_chegada, i.trajeto_ida, i.trajeto_volta";
            sql += ", i.kms_total, i.terminal, i.ocioso, i.ocultar_marcha";
            sql += " from public.escalas_viagens e";
            sql += " left join public.itinerarios i on e.id_itinerario = i.id";
            sql += " left join public.escalas c on e.id_escala = c.id";
            sql += " left join public.dias d on c.dia = d.dia";

            // motorista = '' matches only the empty string; a NULL motorista does not satisfy it.
            // Since every test here is on c or e, trips without an escala drop out despite the
            // left join.
            sql += " where c.id_tipo=" + tipo +  " and e.motorista = '' and c.viagem_especial = 0 and e.desativada = 0";
            sql += " order by c.id_tipo, c.dia, c.escala, e.hora_saida";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    EscalasViagens escalasViagens = new EscalasViagens();
                    // A new object per row, filled in the same way as listar, without the grupo,
                    // servico and categoria fields.
                    escalasViagens.id = Convert.ToInt32(reader["id"]);

                    try
                    {
                        escalasViagens.id_escala = Convert.ToInt32(reader["id_escala"]);
                    }
                    catch { escalasViagens.id_escala = 0; }

                    try
                    {
                        escalasViagens.id_itinerario = Convert.ToInt32(reader["id_itinerario"]);
                    }
                    catch { escalasViagens.id_itinerario = 0; }
                    
                    try
                    {
                        escalasViagens.id_motorista = Convert.ToInt32(reader["id_motorista"]);
                    }
                    catch { escalasViagens.id_motorista = 0; }
                    
                    try
                    {
                        escalasViagens.wdia = Convert.ToInt32(reader["dia"]);
                    }
                    catch { escalasViagens.wdia = 0; }
                    
                    // Text fields are trimmed, so values shown to the user carry no surrounding
                    // spaces.
                    escalasViagens.hora_escala = reader["hora_inicial"].ToString().Trim();
                    escalasViagens.wdia_extenso = reader["dia_extenso"].ToString().Trim();
                    escalasViagens.hora_saida = reader["hora_saida"].ToString().Trim();
                    escalasViagens.hora_bairro = reader["hora_bairro"].ToString().Trim();
                    escalasViagens.hora_volta = reader["hora_volta"].ToString().Trim();
                    escalasViagens.hora_acerto = reader["hora_acerto"].ToString().Trim();
                    escalasViagens.carro = reader["carro"].ToString().Trim();
                    escalasViagens.motorista = reader["motorista"].ToString().Trim();

                    try
                    {
                        escalasViagens.wid_tipo = Convert.ToInt32(reader["id_tipo"]);
                    }
                    catch { escalasViagens.wid_tipo = 0; }

                    escalasViagens.wescala = reader["escala"].ToString();
                    escalasViagens.witinerario = reader["itinerario"].ToString().Trim();
                    escalasViagens.wcomplemento = reader["complemento"].ToString().Trim();
                    escalasViagens.wlocal_saida = reader["local_saida"].ToString().Trim();
                    escalasViagens.wlocal_chegada = reader["local_chegada"].ToString().Trim();
                    escalasViagens.wtrajeto_ida = reader["trajeto_ida"].ToString().Trim();
                    escalasViagens.wtrajeto_volta = reader["trajeto_volta"].ToString().Trim();
                    escalasViagens.wplataforma = reader["plataforma"].ToString().Trim();
                    escalasViagens.avisoViagem = reader["aviso_viagem"].ToString().Trim();
                    try
                    {
                        escalasViagens.wkms_total = double.Parse(reader["kms_total"].ToString());
                    }
                    catch { escalasViagens.wkms_total = 0; }
                    
                    try
                    {
                        escalasViagens.wterminal = Convert.ToInt32(reader["terminal"]);
                    }
                    catch { escalasViagens.wterminal = 0; }
                    
                    try
                    {
                        escalasViagens.wadaptado = Convert.ToInt32(reader["adaptado"]);
                    }
                    catch { escalasViagens.wadaptado = 0; }
                    
                    try
                    {
                        escalasViagens.excluirViagem = Convert.ToInt32(reader["excluir"]);
                    }
                    catch { escalasViagens.excluirViagem = 0; }
                    
                    try
                    {
                        escalasViagens.excluirCatraca = Convert.ToInt32(reader["excluir_catraca"]);
                    }
                    catch { escalasViagens.excluirCatraca = 0; }
                    
                    try
                    {
                        escalasViagens.ocioso = Convert.ToInt32(reader["ocioso"]);
                    }
                    catch { escalasViagens.ocioso = 0; }

                    try
                    {
                        escalasViagens.desativada = Convert.ToInt32(reader["desativada"]);
                    }
                    catch { escalasViagens.desativada = 0; }
                    
                    try
                    {
                        escalasViagens.ocultarMarcha = Convert.ToInt32(reader["ocultar_marcha"]);
                    }
                    catch { escalasViagens.ocultarMarcha = 0; }
                    // Rows are added in the query's order, so the list keeps the tipo, day, escala
                    // and departure sequence.
                    lista.Add(escalasViagens);
                }
                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException erro)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + erro.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
