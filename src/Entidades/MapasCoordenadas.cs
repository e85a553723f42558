/*
 * Holds one geographic point of a route version and direction, and reads and writes such points in
 * the mapas_coordenadas table through a per-instance ConexaoPG connection. Each database method
 * opens the connection, runs one statement and closes it again, showing a message box and
 * returning false or null when Npgsql reports an error. Rows come back in one of three forms:
 * MapasCoordenadas objects built field by field with zero fallbacks, a DataTable filled over
 * ConexaoDT.Connection, or a comma-joined text of street names. excluir depends on getMaximoId to
 * find which point to remove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// Instances serve both as a row of data and as the object whose methods query the table; the
    /// readers create a fresh instance for every row they return.
    /// </summary>
    class MapasCoordenadas
    {
        /// <summary>
        /// Each instance owns its own connection wrapper, which the methods below open with
        /// Conectar and close with Desconectar once their command succeeds.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();
        /// <summary>
        /// Primary key, read back by listar and lista; incluir leaves this column out of its
        /// insert.
        /// </summary>
        public int id
        {
            get;
            set;
        }

        /// <summary>
        /// Links the point to a route version; excluirVersao, excluirTrajeto, getMaximoId, listar
        /// and listarRuas all filter on it.
        /// </summary>
        public int idVersao
        {
            get;
            set;
        }

        public string nomeVersao
        {
            get;
            set;
        }

        /// <summary>
        /// Direction of travel as text; listar and listarRuas compare the trimmed column with the
        /// given value, so stored values padded with spaces still match.
        /// </summary>
        public string sentido
        {
            get;
            set;
        }

        /// <summary>
        /// Read back by parsing the column's text with double.Parse, so a null or unparsable value
        /// becomes 0.
        /// </summary>
        public double latitude
        {
            get;
            set;
        }

        public double longitude
        {
            get;
            set;
        }

        public string rua
        {
            get;
            set;
        }

        public string numero
        {
            get;
            set;
        }

        public string bairro
        {
            get;
            set;
        }

        /// <summary>
        /// Adds one named parameter per persisted field to the given command and returns that same
        /// command, so the SQL set on it afterwards only has to reference the names it uses.
        /// </summary>
        private Npgsql.NpgsqlCommand carregarParametros(Npgsql.NpgsqlCommand cmd, MapasCoordenadas obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_versao", obj.idVersao);
            cmd.Parameters.AddWithValue("@sentido", obj.sentido);
            cmd.Parameters.AddWithValue("@latitude", obj.latitude);
            cmd.Parameters.AddWithValue("@longitude", obj.longitude);
            cmd.Parameters.AddWithValue("@rua", obj.rua);
            cmd.Parameters.AddWithValue("@numero", obj.numero);
            cmd.Parameters.AddWithValue("@bairro", obj.bairro);
            return cmd;
        }

        /// <summary>
        /// Inserts obj as a new row with its version, direction, coordinates and address. Returns
        /// true on success and false after showing the SQL text and the error when Npgsql fails;
        /// exceptions of other types are not caught here.
        /// </summary>
        public bool incluir(MapasCoordenadas obj)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("insert into public.mapas_coordenadas (");
            sql.Append("id_versao, sentido, latitude, longitude, rua, numero, bairro");
            sql.Append(") values (");
            sql.Append("@id_versao, @sentido, @latitude, @longitude, @rua, @numero, @bairro");
            sql.Append(")");
            try
            {
                // Parameters are attached before Connection and CommandText are set; this order is
                // harmless because nothing runs until ExecuteNonQuery.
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
        /// Deletes every point of one route version in a single statement, both directions
        /// included; the integer goes straight into the SQL text.
        /// </summary>
        public bool excluirVersao(int idVersao)
        {
            string sql = "delete from public.mapas_coordenadas";
            sql = sql + " where id_versao = " + idVersao;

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
        /// Removes only the newest point, the one with the highest id, for the given version and
        /// direction. For example, if version 7 has points with ids 40, 41 and 42 in the chosen
        /// direction, one call leaves 40 and 41.
        /// </summary>
        public bool excluir(int idVersao, string sentido)
        {
            int id = 0;
            // If getMaximoId throws anything, the error is dropped and id stays 0; getMaximoId
            // also returns 0 when no point matches, so in both cases the delete then targets id 0.
            try
            {
                id = getMaximoId(idVersao, sentido);
            }
            catch
            {
            }

            string sql = "delete from public.mapas_coordenadas";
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
        /// Deletes all points of one version and direction, unlike excluir, which drops one. A null
        /// direction is sent as an empty string, and since this filter does not trim, it matches
        /// only rows whose sentido is exactly that value.
        /// </summary>
        public bool excluirTrajeto(int id, string sentido)
        {
            string sql = "delete from public.mapas_coordenadas";
            sql = sql + " where id_versao = " + id + " and sentido = @sentido";

            try
            {
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand();
                cmd.Parameters.AddWithValue("@sentido", sentido ?? "");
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
        /// Returns the highest id among the points of the given version and direction. It returns 0
        /// when none match, when the value cannot be converted, or on a database error, which also
        /// stores the message in Global.msg.
        /// </summary>
        public int getMaximoId(int idVersao, string sentido)
        {
            string sql = "SELECT MAX(id) as id from public.mapas_coordenadas where id_versao=" + idVersao + " and sentido=@sentido";
            int id = 0;
            try
            {
                // Desconectar runs before Conectar, so the shared connection starts from a closed
                // state even if an earlier call left it open.
                conexao.Desconectar();
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(sql, conexao.c);
                cmd.Parameters.AddWithValue("@sentido", sentido ?? "");
                Npgsql.NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr != null)
                {
                    // MAX yields one row. Over an empty match its value is DBNull, Convert.ToInt32
                    // throws, and the inner catch turns that into 0.
                    while (dr.Read())
                    {
                        try
                        {
                            id = Convert.ToInt32(dr["id"]);
                        }
                        catch
                        {
                            id = 0;
                        }
                        
                    }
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

        /// <summary>
        /// Returns every column of the rows selected by raw SQL text. condicao is appended first
        /// and sequencia after it, so each must carry its own leading space and keyword, e.g. "
        /// where a.id_versao = 5" and " order by a.id"; two empty strings select the whole table.
        /// It fills over ConexaoDT.Connection rather than conexao, and the data adapter opens and
        /// closes that connection itself when it starts closed.
        /// </summary>
        public DataTable listarDT(string sequencia, string condicao)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select a.id, a.id_versao, a.sentido, a.latitude, a.longitude, a.rua, a.numero, a.bairro");
            sql.Append(" from public.mapas_coordenadas a");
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
        /// Loads the points of one version and direction as objects in ascending id order. An empty
        /// list means no match, while null means a database error.
        /// </summary>
        public List<MapasCoordenadas> listar(int id_versao, string sentido)
        {
            List<MapasCoordenadas> itens = new List<MapasCoordenadas>();

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select a.id, a.id_versao, a.sentido, a.latitude, a.longitude, a.rua, a.numero, a.bairro");
            sql.Append(" from public.mapas_coordenadas a");
            // trim is applied to the column only, so the caller must pass sentido already trimmed;
            // null is sent as an empty string.
            sql.Append(" where a.id_versao =" + id_versao + " and trim(a.sentido)=@sentido");
            sql.Append(" order by id");
            
            try
            {
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@sentido", sentido ?? "");
                Npgsql.NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    MapasCoordenadas obj = new MapasCoordenadas();

                    // Each numeric field is converted in its own try block, so one bad or null
                    // value falls back to 0 without losing the rest of the row.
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
                        obj.idVersao = Convert.ToInt32(dr["id_versao"]);
                    }
                    catch
                    {
                        obj.idVersao = 0;
                    }

                    // String columns use ToString, so a null column becomes an empty string rather
                    // than null.
                    obj.sentido = dr["sentido"].ToString();

                    try
                    {
                        // The value round-trips through its text form; DBNull gives an empty
                        // string, double.Parse throws, and the coordinate becomes 0.
                        obj.latitude = double.Parse(dr["latitude"].ToString());
                    }
                    catch
                    {
                        obj.latitude = 0;
                    }

                    try
                    {
                        obj.longitude = double.Parse(dr["longitude"].ToString());
                    }
                    catch
                    {
                        obj.longitude = 0;
                    }

                    obj.rua = dr["rua"].ToString();
                    obj.numero = dr["numero"].ToString();
                    obj.bairro = dr["bairro"].ToString();

                    itens.Add(obj);
                }
                conexao.Desconectar();
                return itens;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Uses the same row-to-object mapping as listar, but filters and orders by raw text
        /// exactly as listarDT does, and reads over conexao. The list is created only once the
        /// query has run, so an error returns null while no rows return an empty list.
        /// </summary>
        public List<MapasCoordenadas> lista(string sequencia, string condicao)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select a.id, a.id_versao, a.sentido, a.latitude, a.longitude, a.rua, a.numero, a.bairro");
            sql.Append(" from public.mapas_coordenadas a");
            sql.Append(condicao + sequencia);

            try
            {
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(sql.ToString(), conexao.c);
                Npgsql.NpgsqlDataReader dr = cmd.ExecuteReader();
                List<MapasCoordenadas> itens = new List<MapasCoordenadas>();
                while (dr.Read())
                {
                    MapasCoordenadas obj = new MapasCoordenadas();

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
                        obj.idVersao = Convert.ToInt32(dr["id_versao"]);
                    }
                    catch
                    {
                        obj.idVersao = 0;
                    }

                    obj.sentido = dr["sentido"].ToString();

                    try
                    {
                        obj.latitude = double.Parse(dr["latitude"].ToString());
                    }
                    catch
                    {
                        obj.latitude = 0;
                    }

                    try
                    {
                        obj.longitude = double.Parse(dr["longitude"].ToString());
                    }
                    catch
                    {
                        obj.longitude = 0;
                    }

                    obj.rua = dr["rua"].ToString();
                    obj.numero = dr["numero"].ToString();
                    obj.bairro = dr["bairro"].ToString();

                    itens.Add(obj);
                }
                conexao.Desconectar();
                return itens;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Builds a text of the street names along one version and direction. Each name is kept
        /// once, at its first appearance in id order, and is followed by ", ". For example, rows A,
        /// A, B, A give "A, B, ", with the trailing separator left for the caller.
        /// </summary>
        public string listarRuas(int idVersao, string sentido)
        {
            List<string> itens = new List<string>();

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select id, rua");
            sql.Append(" from public.mapas_coordenadas");
            sql.Append(" where id_versao =" + idVersao + " and trim(sentido)=@sentido");
            sql.Append(" order by id");

            string ruas = "";
            string rua = "";
            string existe = "";

            try
            {
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@sentido", sentido ?? "");
                Npgsql.NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    rua = dr["rua"].ToString().Trim();
                    // FirstOrDefault returns null only when the name is not yet in itens. Names
                    // are never null here because ToString turns DBNull into an empty string, so
                    // an empty name is listed once, as ", ".
                    existe = itens.FirstOrDefault(x => x == rua);
                    if (existe == null)
                    {
                        itens.Add(rua);
                        ruas = ruas + rua + ", ";
                    }
                }
                conexao.Desconectar();
                return ruas;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Like listarRuas, but drops only consecutive repeats, so a street that reappears later is
        /// listed again. For example, rows A, A, B, A give "A, B, A, ".
        /// </summary>
        public string listarRuas2(int idVersao, string sentido)
        {
            List<string> itens = new List<string>();

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select id, rua");
            sql.Append(" from public.mapas_coordenadas");
            sql.Append(" where id_versao =" + idVersao + " and trim(sentido)=@sentido");
            sql.Append(" order by id");

            string ruas = "";
            string rua = "";
            // ant starts empty, so leading rows with an empty street name are skipped, while an
            // empty name after a real one is appended as ", ".
            string ant = "";

            try
            {
                conexao.Conectar();

                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@sentido", sentido ?? "");
                Npgsql.NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    rua = dr["rua"].ToString().Trim();
                    if (!rua.Equals(ant))
                    {
                        ruas = ruas + rua + ", ";
                    }
                    ant = rua;
                }
                conexao.Desconectar();
                return ruas;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
