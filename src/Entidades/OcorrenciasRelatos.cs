/*
 * Keeps free-text reports tied to an occurrence and a user in public.ocorrencias_relatos. incluir
 * writes one report through carregarParametros. carregar, listar and listarDT read reports joined
 * to public.usuarios, so each row also carries the user's name. The first three methods call
 * Conectar and Desconectar on the conexao field around a single command, while listarDT fills a
 * DataTable through ConexaoDT.Connection instead. Database errors are shown in a message box and
 * turned into false or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class OcorrenciasRelatos
    {
        public int id { get; set; }

        public int idOcorrencia { get; set; }

        public int idUsuario { get; set; }

        /// <summary>
        /// Filled only by the reads, from the joined user row; incluir does not store it.
        /// </summary>
        public string nomeUsuario { get; set; }

        public DateTime data { get; set; }

        /// <summary>
        /// Kept as text, apart from data, so the time of day travels in this field and not in data.
        /// </summary>
        public string hora { get; set; }

        public string relato { get; set; }

        private ConexaoPG conexao = new ConexaoPG();


        /// <summary>
        /// Adds every field under a fixed name. The statement text decides which of them are
        /// referenced, which lets one helper feed commands on this table.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, OcorrenciasRelatos ocorrencias)
        {
            cmd.Parameters.AddWithValue("@id", ocorrencias.id);
            cmd.Parameters.AddWithValue("@idOcorrencia", ocorrencias.idOcorrencia);
            cmd.Parameters.AddWithValue("@idUsuario", ocorrencias.idUsuario);
            cmd.Parameters.AddWithValue("@data", ocorrencias.data);
            cmd.Parameters.AddWithValue("@hora", ocorrencias.hora);
            cmd.Parameters.AddWithValue("@relato", ocorrencias.relato);

            return cmd;
        }

        /// <summary>
        /// The report's own id is not in the column list, so the key comes from the table and the
        /// passed object's id is not used.
        /// </summary>
        public bool incluir(OcorrenciasRelatos ocorrencias)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.ocorrencias_relatos (");
            sql.Append("id_ocorrencia, id_usuario, data, hora, relato");
            sql.Append(") values (");
            sql.Append("@idOcorrencia, @idUsuario, @data, @hora, @relato");
            sql.Append(")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, ocorrencias);

                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                return true;

            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public OcorrenciasRelatos carregar(int id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select o.id, o.id_ocorrencia, o.id_usuario, o.data, o.hora, o.relato, u.nome");
            // The left join keeps reports whose id_usuario has no matching user; for those, u.nome
            // is NULL and nomeUsuario ends up as an empty string.
            sql.Append(" from public.ocorrencias_relatos o left join public.usuarios u on o.id_usuario = u.id");
            sql.Append(" where o.id = @id");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id", id);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                OcorrenciasRelatos ocorrencias = new OcorrenciasRelatos();

                // With no matching row the loop is skipped, and the result has zero ids,
                // DateTime.MinValue as data and null strings.
                while (dr.Read())
                {
                    try
                    {
                        ocorrencias.id = Convert.ToInt32(dr["id"]);
                    }
                    catch { ocorrencias.id = 0; }
                    try
                    {
                        ocorrencias.idOcorrencia = Convert.ToInt32(dr["id_ocorrencia"]);
                    }
                    catch { ocorrencias.idOcorrencia = 0; }
                    try
                    {
                        ocorrencias.idUsuario = Convert.ToInt32(dr["id_usuario"]);
                    }
                    catch { ocorrencias.idUsuario = 0; }
                    try
                    {
                        // The value goes through its text form. A NULL gives an empty string,
                        // Parse throws, and data keeps its current value, which is the default on
                        // a new object.
                        ocorrencias.data = DateTime.Parse(dr["data"].ToString());
                    }
                    catch { }
                    ocorrencias.nomeUsuario = dr["nome"].ToString();
                    ocorrencias.hora = dr["hora"].ToString();
                    ocorrencias.relato = dr["relato"].ToString();
                }

                conexao.Desconectar();
                return ocorrencias;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return null;
            }
        }

        public List<OcorrenciasRelatos> listar(String sequencia, String condicao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select o.id, o.id_ocorrencia, o.id_usuario, o.data, o.hora, o.relato, u.nome");
            // Filter and ordering text are appended right after the join condition. Both tables
            // have an id column, so a bare id in condicao is ambiguous and needs the o. or u.
            // prefix, for example "where o.id_ocorrencia = 7 " plus "order by o.data, o.hora".
            sql.Append(" from public.ocorrencias_relatos o left join public.usuarios u on o.id_usuario = u.id " + condicao + sequencia);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                List<OcorrenciasRelatos> lista = new List<OcorrenciasRelatos>();

                while (dr.Read())
                {
                    // A new object per row keeps the list entries independent.
                    OcorrenciasRelatos ocorrencias = new OcorrenciasRelatos();
                    try
                    {
                        ocorrencias.id = Convert.ToInt32(dr["id"]);
                    }
                    catch { ocorrencias.id = 0; }
                    try
                    {
                        ocorrencias.idOcorrencia = Convert.ToInt32(dr["id_ocorrencia"]);
                    }
                    catch { ocorrencias.idOcorrencia = 0; }
                    try
                    {
                        ocorrencias.idUsuario = Convert.ToInt32(dr["id_usuario"]);
                    }
                    catch { ocorrencias.idUsuario = 0; }
                    // A NULL or unparsable data leaves the default DateTime on this row's object.
                    try
                    {
                        ocorrencias.data = DateTime.Parse(dr["data"].ToString());
                    }
                    catch { }
                    ocorrencias.hora = dr["hora"].ToString();
                    ocorrencias.relato = dr["relato"].ToString();
                    ocorrencias.nomeUsuario = dr["nome"].ToString();

                    lista.Add(ocorrencias);
                }

                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Runs the same query as listar, but the columns keep their database names (id_ocorrencia,
        /// id_usuario, nome), and NULLs stay as DBNull instead of becoming 0 or empty strings.
        /// </summary>
        public DataTable listarDT(String sequencia, String condicao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select o.id, o.id_ocorrencia, o.id_usuario, o.data, o.hora, o.relato, u.nome");
            sql.Append(" from public.ocorrencias_relatos o left join public.usuarios u on o.id_usuario = u.id " + condicao + sequencia);

            try
            {
                var c = ConexaoDT.Connection;

                var da = new NpgsqlDataAdapter();
                da.SelectCommand = new NpgsqlCommand(sql.ToString(), c);
                DataTable dt = new DataTable();
                // Fill opens the connection itself when it is closed and leaves it in the state it
                // found it, so no Conectar and Desconectar pair is needed here.
                da.Fill(dt);

                return dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
