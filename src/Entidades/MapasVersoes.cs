/*
 * Represents one map version of an itinerary and reads and writes it in mapas_versoes, joining
 * itinerarios to carry the itinerary's nome and complemento. Each database method opens the
 * per-instance ConexaoPG, runs one statement and closes it, showing the SQL text and the error in
 * a message box and returning false, null or 0 when Npgsql fails. The ativo flag is managed per
 * itinerary: existeAtivo counts versions with ativo 1, desativarTodos clears it on all versions,
 * and atualizarAtivo sets it on one. The route texts maps_ida and maps_volta are written
 * separately from the other fields, by atualizarTrajetos.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// Serves both as the data record and as the object whose methods run the queries; carregar
    /// returns a new instance rather than filling the one it is called on.
    /// </summary>
    class MapasVersoes
    {
        /// <summary>
        /// Per-instance connection wrapper; each method below opens it with Conectar and closes it
        /// with Desconectar after its command.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();
        public int id
        {
            get;
            set;
        }

        /// <summary>
        /// Foreign key to itinerarios.id; the left join in carregar and listarDT uses it to fetch
        /// nome and complemento.
        /// </summary>
        public int idItineraio
        {
            get;
            set;
        }

        /// <summary>
        /// Integer flag. existeAtivo counts only rows where it is 1, and desativarTodos writes 0.
        /// </summary>
        public int ativo
        {
            get;
            set;
        }

        public string nomeItinerario
        {
            get;
            set;
        }

        public string complementoItinerario
        {
            get;
            set;
        }


        public string versao
        {
            get;
            set;
        }

        public double kmsIda
        {
            get;
            set;
        }

        public double kmsVolta
        {
            get;
            set;
        }

        /// <summary>
        /// Stored exactly as given by incluir and atualizarKms; no code here derives it from kmsIda
        /// and kmsVolta.
        /// </summary>
        public double kmsTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Written only by atualizarTrajetos and read only by carregar; carregarParametros does not
        /// bind it, so incluir and the other updates never set it.
        /// </summary>
        public string maps_ida
        {
            get;
            set;
        }

        public string maps_volta
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text in both directions: bound as a string and read back with ToString.
        /// </summary>
        public string tempo_ida
        {
            get;
            set;
        }

        public string tempo_volta
        {
            get;
            set;
        }

        public string tempo_total
        {
            get;
            set;
        }

        /// <summary>
        /// Binds the fields that the insert and update statements may reference and returns the
        /// same command; maps_ida and maps_volta are not among them.
        /// </summary>
        private Npgsql.NpgsqlCommand carregarParametros(Npgsql.NpgsqlCommand cmd, MapasVersoes obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_itinerario", obj.idItineraio);
            cmd.Parameters.AddWithValue("@ativo", obj.ativo);
            cmd.Parameters.AddWithValue("@versao", obj.versao);
            cmd.Parameters.AddWithValue("@kms_ida", obj.kmsIda);
            cmd.Parameters.AddWithValue("@kms_volta", obj.kmsVolta);
            cmd.Parameters.AddWithValue("@kms_total", obj.kmsTotal);
            cmd.Parameters.AddWithValue("@tempo_ida", obj.tempo_ida);
            cmd.Parameters.AddWithValue("@tempo_volta", obj.tempo_volta);
            cmd.Parameters.AddWithValue("@tempo_total", obj.tempo_total);
            return cmd;
        }

        /// <summary>
        /// Inserts a version without an id, leaving that column out of the statement. On an Npgsql
        /// error, the connection is closed before the message is shown and false is returned.
        /// </summary>
        public bool incluir(MapasVersoes obj)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("insert into public.mapas_versoes (");
            sql.Append("id_itinerario, versao, kms_ida, kms_volta, kms_total, ativo, tempo_ida, tempo_volta, tempo_total");
            sql.Append(") values (");
            sql.Append("@id_itinerario, @versao, @kms_ida, @kms_volta, @kms_total, @ativo, @tempo_ida, @tempo_volta, @tempo_total");
            sql.Append(")");
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand();
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO! String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Returns true when at least one version of the itinerary has ativo = 1, and false when
        /// none does or the query fails. For example, two active versions give a count of 2 and
        /// true.
        /// </summary>
        public bool existeAtivo(int idItin)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select count(id) as total from public.mapas_versoes where id_itinerario=" + idItin + " and ativo=1");
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(sql.ToString(), conexao.c);
                Npgsql.NpgsqlDataReader dr = cmd.ExecuteReader();
                int total = 0;

                // count yields one row; the inner catch keeps total at 0 if the value cannot be
                // converted.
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
                if (total == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO! String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Replaces both route texts of one version in a single statement; the id goes into the SQL
        /// text, while the two texts are sent as parameters.
        /// </summary>
        public bool atualizarTrajetos(int id, string ida, string volta)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("update public.mapas_versoes set");
            sql.Append(" maps_ida = @ida");
            sql.Append(", maps_volta = @volta");
            sql.Append(" where id = " + id);
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand();
                cmd.Parameters.AddWithValue("@ida", ida);
                cmd.Parameters.AddWithValue("@volta", volta);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes versao and ativo for the version whose id is obj.id; id is set to its own value,
        /// so the key does not change. Running desativarTodos on the same itinerary first and then
        /// this with ativo = 1 leaves that version as the only active one.
        /// </summary>
        public bool atualizarAtivo(MapasVersoes obj)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("update public.mapas_versoes set");
            sql.Append(" id = @id");
            sql.Append(", versao = @versao");
            sql.Append(", ativo = @ativo");
            sql.Append(" where id = @id");
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand();
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO! String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Updates versao, the three distances and the three time texts of version obj.id, leaving
        /// ativo, the itinerary link and the route texts as they are.
        /// </summary>
        public bool atualizarKms(MapasVersoes obj)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("update public.mapas_versoes set");
            sql.Append(" id = @id");
            sql.Append(", versao = @versao");
            sql.Append(", kms_ida = @kms_ida");
            sql.Append(", kms_volta = @kms_volta");
            sql.Append(", kms_total = @kms_total");
            sql.Append(", tempo_ida = @tempo_ida");
            sql.Append(", tempo_volta = @tempo_volta");
            sql.Append(", tempo_total = @tempo_total");
            sql.Append(" where id = @id");
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand();
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO! String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets ativo to 0 on every version of the itinerary in one statement; it returns true even
        /// when no row matches.
        /// </summary>
        public bool desativarTodos(int id_Itinerario)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("update public.mapas_versoes set");
            sql.Append(" ativo = 0");
            sql.Append(" where id_itinerario = " + id_Itinerario);
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO! String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Deletes the version row with the given id; true means the statement ran, even if no row
        /// had that id.
        /// </summary>
        public bool excluir(int id)
        {
            string sql = "delete from public.mapas_versoes";
            sql = sql + " where id = " + id;

            try
            {
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Loads one version together with its itinerary's nome and complemento. Because of the
        /// left join, a version whose itinerary row is missing still loads, with those two fields
        /// empty. When no row has the id, the returned object keeps id 0 and null strings; null is
        /// returned only on a database error.
        /// </summary>
        public MapasVersoes carregar(int id)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select a.id, a.id_itinerario, a.versao, a.kms_ida, a.kms_volta, a.kms_total, a.ativo, a.maps_ida, a.maps_volta, b.nome, b.complemento");
            sql.Append(", tempo_ida, tempo_volta, tempo_total from public.mapas_versoes a left join public.itinerarios b on a.id_itinerario = b.id");
            sql.Append(" where a.id =" + id);
            try
            {
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(sql.ToString(), conexao.c);
                Npgsql.NpgsqlDataReader dr = cmd.ExecuteReader();
                MapasVersoes obj = new MapasVersoes();
                while (dr.Read())
                {
                    // Each numeric column falls back to 0 on its own when it is null or cannot be
                    // converted, so one bad value does not discard the others.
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
                        obj.idItineraio = Convert.ToInt32(dr["id_itinerario"]);
                    }
                    catch
                    {
                        obj.idItineraio = 0;
                    }

                    try
                    {
                        obj.ativo = Convert.ToInt32(dr["ativo"]);
                    }
                    catch
                    {
                        obj.ativo = 0;
                    }

                    obj.versao = dr["versao"].ToString();

                    try
                    {
                        obj.kmsIda = double.Parse(dr["kms_ida"].ToString());
                    }
                    catch
                    {
                        obj.kmsIda = 0;
                    }

                    try
                    {
                        obj.kmsVolta = double.Parse(dr["kms_volta"].ToString());
                    }
                    catch
                    {
                        obj.kmsVolta = 0;
                    }

                    try
                    {
                        obj.kmsTotal = double.Parse(dr["kms_total"].ToString());
                    }
                    catch
                    {
                        obj.kmsTotal = 0;
                    }

                    obj.nomeItinerario = dr["nome"].ToString();
                    obj.complementoItinerario = dr["complemento"].ToString();
                    obj.maps_ida = dr["maps_ida"].ToString();
                    obj.maps_volta = dr["maps_volta"].ToString();
                    obj.tempo_ida = dr["tempo_ida"].ToString();
                    obj.tempo_volta = dr["tempo_volta"].ToString();
                    obj.tempo_total = dr["tempo_total"].ToString();
                }
                conexao.Desconectar();
                return obj;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO! String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns version rows joined to their itinerary, filtered and ordered by the raw condicao
        /// and sequencia texts, appended in that order, each needing its own leading space and
        /// keyword. The result omits maps_ida, maps_volta and tempo_total, and is filled over
        /// ConexaoDT.Connection instead of conexao.
        /// </summary>
        public DataTable listarDT(string sequencia, string condicao)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select a.id, a.id_itinerario, a.versao, a.kms_ida, a.kms_volta, a.kms_total, a.ativo, b.nome, b.complemento");
            sql.Append(", tempo_ida, tempo_volta from public.mapas_versoes a left join public.itinerarios b on a.id_itinerario = b.id");
            sql.Append(condicao + sequencia);
            try
            {
                Npgsql.NpgsqlConnection cn = DAL.ConexaoDT.Connection;
                Npgsql.NpgsqlDataAdapter da = new Npgsql.NpgsqlDataAdapter();
                da.SelectCommand = new Npgsql.NpgsqlCommand(sql.ToString(), cn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Predicts the next id as the current maximum plus one: a maximum of 41 gives 42, an empty
        /// table gives 1, and a database error gives 0 after storing the message in Global.msg.
        /// </summary>
        public int getProximoId()
        {
            string sql = "SELECT MAX(id) as id from public.mapas_versoes";
            try
            {
                // Closing first means Conectar starts from a closed connection even if a previous
                // call on this instance left it open.
                conexao.Desconectar();
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader dr = cmd.ExecuteReader();
                int id = 0;
                while (dr.Read())
                {
                    // MAX over an empty table returns one row holding DBNull, which is mapped to 1
                    // rather than converted.
                    id = dr["id"] == DBNull.Value ? 1 : Convert.ToInt32(dr["id"]) + 1;
                }
                conexao.Desconectar();
                return id;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + sql + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }
    }
}
