/*
 * Maps rows of public.pontos to Pontos objects and back using Npgsql commands. Each method calls
 * Conectar on the instance's own ConexaoPG, runs one command on conexao.c and then calls
 * Desconectar. Write methods answer true or false. Read methods return a Pontos, a list, or null
 * after a database error; errors are shown in a message box rather than thrown. incluir takes the
 * id from the caller, and getNumero computes the next id as MAX(id)+1. listarDistancia selects the
 * points within a radius using the database function public.haversine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// Acts both as one row of public.pontos and as the object whose methods read and write that
    /// table, so one instance can be a plain data holder or the gateway.
    /// </summary>
    class Pontos
    {
        /// <summary>
        /// Created per instance, so every Pontos built while reading rows also constructs its own
        /// ConexaoPG.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public DateTime data { get; set; }
        public string endereco { get; set; }
        /// <summary>
        /// Written by incluir and queried by existeIdDataprom, but no read method selects it, so
        /// loaded objects keep 0 here.
        /// </summary>
        public int id_dataprom { get; set; }
        public double lat { get; set; }
        public double lon { get; set; }

        /// <summary>
        /// resultado and metros are not table columns; only listarDistancia fills them, from
        /// computed columns of its query.
        /// </summary>
        public bool resultado { get; set; }
        public double metros { get; set; }

        /// <summary>
        /// Inserts all six fields, including id, so the caller must supply an id not yet used.
        /// Values travel as named parameters bound to the @ placeholders. Returns true after the
        /// insert, or shows the SQL text with the error and returns false.
        /// </summary>
        public bool incluir(Pontos ponto)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.pontos (");
            sql.Append("id, data, endereco, lat, lon, id_dataprom");
            sql.Append(") values (");
            sql.Append("@id, @data, @endereco,@lat, @lon, @id_dataprom");
            sql.Append(")");

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();
                
                comando.Parameters.AddWithValue("@id", ponto.id);
                comando.Parameters.AddWithValue("@data", ponto.data);
                comando.Parameters.AddWithValue("@endereco", ponto.endereco);
                comando.Parameters.AddWithValue("@lat", ponto.lat);
                comando.Parameters.AddWithValue("@lon", ponto.lon);
                comando.Parameters.AddWithValue("@id_dataprom", ponto.id_dataprom);
                comando.Connection = conexao.c;
                comando.CommandText = sql.ToString();
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                // Only NpgsqlException is caught; any other exception type reaches the caller.
                conexao.Desconectar();
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Counts rows whose id_dataprom equals id and answers whether the count is above zero: 3
        /// matching rows give true, none gives false.
        /// </summary>
        public bool existeIdDataprom(int id)
        {
            string aux = "select count(id) as total from public.pontos";
            aux += " where id_dataprom = " + id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(aux, conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();
                int total = 0;

                while (registro.Read())
                {
                    try
                    {
                        // COUNT yields 0 rather than NULL when nothing matches, so the fallback
                        // below only covers a value that fails to convert.
                        total = Convert.ToInt32(registro["total"]);
                    }
                    catch
                    {
                        total = 0;
                    }
                }

                conexao.Desconectar();

                if (total > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + aux + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // A database error is answered with true, the same answer as finding a match.
                return true;
            }
        }

        /// <summary>
        /// Rewrites data, endereco, lat and lon of the row with ponto.id and leaves id_dataprom
        /// unchanged. The affected-row count is ignored, so an id that matches nothing still
        /// returns true.
        /// </summary>
        public bool atualizar(Pontos ponto)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.pontos set");
            sql.Append(" data = @data");
            sql.Append(", endereco = @endereco");
            sql.Append(", lat = @lat");
            sql.Append(", lon = @lon");
            sql.Append(" where id = @id");
            
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();

                comando.Parameters.AddWithValue("@id", ponto.id);
                comando.Parameters.AddWithValue("@data", ponto.data);
                comando.Parameters.AddWithValue("@endereco", ponto.endereco);
                comando.Parameters.AddWithValue("@lat", ponto.lat);
                comando.Parameters.AddWithValue("@lon", ponto.lon);
                comando.Connection = conexao.c;
                comando.CommandText = sql.ToString();
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Narrower form of atualizar that changes only the coordinates of row id, using the same
        /// parameter binding.
        /// </summary>
        public bool atualizarLatLon(int id, double lat, double lon)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.pontos set");
            sql.Append(" lat = @lat");
            sql.Append(", lon = @lon");
            sql.Append(" where id = @id");

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();

                comando.Parameters.AddWithValue("@id", id);
                comando.Parameters.AddWithValue("@lat", lat);
                comando.Parameters.AddWithValue("@lon", lon);
                comando.Connection = conexao.c;
                comando.CommandText = sql.ToString();
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Deletes row id. Zero affected rows still returns true, and unlike the other methods the
        /// error message leaves out the SQL text.
        /// </summary>
        public bool excluir(int id)
        {
            string sql = "delete from public.pontos where id = " + id;
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();
                comando.Connection = conexao.c;
                comando.CommandText = sql;
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

        }

        /// <summary>
        /// Builds a fresh Pontos from row id. When no row matches, the caller gets an object with
        /// id 0, null endereco and zero coordinates rather than null, so null means only a database
        /// error. If several rows came back, the last one read would win.
        /// </summary>
        public Pontos carregar(int id)
        {
            string aux = "select id, data, endereco, lat, lon";
            aux += " from public.pontos where id = " + id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(aux, conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();
                Pontos ponto = new Pontos();

                while (registro.Read())
                {
                    ponto.id = Convert.ToInt32(registro["id"]);

                    try
                    {
                        // A NULL data makes Convert.ToDateTime throw, and the empty catch leaves
                        // data at DateTime.MinValue.
                        ponto.data = Convert.ToDateTime(registro["data"]);
                    }
                    catch { }

                    // A NULL endereco becomes an empty string, because DBNull.ToString() returns
                    // an empty string.
                    ponto.endereco = registro["endereco"].ToString();
                    
                    try
                    {
                        // Goes through text: a NULL lat gives an empty string, which fails to
                        // parse, so lat falls back to 0; lon below follows the same path.
                        ponto.lat = double.Parse(registro["lat"].ToString());
                    }
                    catch
                    {
                        ponto.lat = 0;
                    }
                   
                    try
                    {
                        ponto.lon = double.Parse(registro["lon"].ToString());
                    }
                    catch
                    {
                        ponto.lon = 0;
                    }

                }

                conexao.Desconectar();
                return ponto;

            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + aux + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// condicao and order are appended straight after "from public.pontos" with no separator,
        /// so each must start with a space, for example condicao " where id_dataprom = 7" and order
        /// " order by data". Pass empty strings for neither. No rows gives an empty list; null
        /// signals a database error.
        /// </summary>
        public List<Pontos> listar(string condicao, string order)
        {
            List<Pontos> listagem = new List<Pontos>();

            string aux = "select id, data, endereco, lat, lon from public.pontos";
            aux = aux + condicao + order;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(aux, conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();

                while (registro.Read())
                {
                    Pontos ponto = new Pontos();

                    // Each row gets its own Pontos, mapped as in carregar, including the MinValue,
                    // empty-string and 0 fallbacks.
                    ponto.id = Convert.ToInt32(registro["id"]);

                    try
                    {
                        ponto.data = Convert.ToDateTime(registro["data"]);
                    }
                    catch { }

                    ponto.endereco = registro["endereco"].ToString();
                    
                    try
                    {
                        ponto.lat = double.Parse(registro["lat"].ToString());
                    }
                    catch
                    {
                        ponto.lat = 0;
                    }
                    
                    try
                    {
                        ponto.lon = double.Parse(registro["lon"].ToString());
                    }
                    catch
                    {
                        ponto.lon = 0;
                    }

                    listagem.Add(ponto);
                }

                conexao.Desconectar();
                return listagem;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + aux + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Returns the points for which public.haversine from (lat, lon), multiplied by 1000, is at
        /// most metros. The same expression appears in the filter, in the resultado flag and in the
        /// metros column, so all three agree for each row.
        /// </summary>
        public List<Pontos> listarDistancia(int metros, string lat, string lon)
        {
            List<Pontos> listagem = new List<Pontos>();
            double aux = 0;

            string sql = "SELECT id, data, endereco, lat, lon";
            // The where clause repeats this exact comparison, so resultado is true for every row
            // that comes back.
            sql +=  " , (public.haversine(cast(@lat as double precision), cast(@lon as double precision), lat, lon) * " + 1000 + ") <= @metros as resultado";
            sql += ", (public.haversine(cast(@lat as double precision), cast(@lon as double precision), lat, lon) * " + 1000 + ") as metros";
            sql += " FROM public.pontos";
            // lat and lon arrive as strings and are cast to double precision inside SQL, so their
            // text must be a value PostgreSQL can cast, such as '-23.55'.
            sql += " where (public.haversine(cast(@lat as double precision), cast(@lon as double precision), lat, lon) * " + 1000 + ") <= @metros";

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(sql, conexao.c);
                // A null string is sent as DBNull, which is SQL NULL, instead of failing in the
                // parameter binding.
                comando.Parameters.AddWithValue("@lat", (object)lat ?? DBNull.Value);
                comando.Parameters.AddWithValue("@lon", (object)lon ?? DBNull.Value);
                comando.Parameters.AddWithValue("@metros", metros);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();

                while (registro.Read())
                {
                    Pontos dados = new Pontos();

                    dados.id = Convert.ToInt32(registro["id"]);

                    try
                    {
                        dados.data = Convert.ToDateTime(registro["data"]);
                    }
                    catch { }

                    dados.endereco = registro["endereco"].ToString();
                    
                    try
                    {
                        dados.lat = double.Parse(registro["lat"].ToString());
                    }
                    catch
                    {
                        dados.lat = 0;
                    }
                    
                    try
                    {
                        dados.lon = double.Parse(registro["lon"].ToString());
                    }
                    catch
                    {
                        dados.lon = 0;
                    }
                    
                    try
                    {
                        // The distance column goes through text like lat and lon, with 0 when it
                        // can't be parsed.
                        aux = double.Parse(registro["metros"].ToString());
                    }
                    catch
                    {
                        aux = 0;
                    }

                    // Keeps two decimals: a computed 152.4567 is stored as 152.46.
                    dados.metros = Math.Round(aux, 2);

                    // The boolean column reads back as a bool whose ToString is "True" or "False",
                    // which bool.Parse accepts.
                    dados.resultado = bool.Parse(registro["resultado"].ToString());

                    listagem.Add(dados);
                }

                conexao.Desconectar();
                return listagem;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Returns MAX(id)+1: a highest id of 41 gives 42. On an empty table MAX is NULL,
        /// Convert.ToInt32 throws on DBNull, and the catch gives 1. A database error also returns
        /// 1.
        /// </summary>
        public int getNumero()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT MAX(id) as numero from public.pontos");

            try
            {
                // Desconectar is called before Conectar so the query starts from a disconnected
                // conexao.
                conexao.Desconectar();
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(sql.ToString(), conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();
                int numero = 0;

                while (registro.Read())
                {
                    try
                    {
                        numero = Convert.ToInt32(registro["numero"]) + 1;
                    }
                    catch
                    {
                        numero = 1;
                    }
                }

                conexao.Desconectar();
                return numero;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO! (" + sql + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
        }


    }
}
