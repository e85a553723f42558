/*
 * Reads and writes rows of the PostgreSQL table public.itinerarios and maps each row onto an
 * Itinerarios object, the same class that holds the data-access methods. Most methods build their
 * SQL as a string, open the instance's ConexaoPG with Conectar, run an NpgsqlCommand on conexao.c
 * and call Desconectar. The two DataTable queries instead fill through the shared
 * ConexaoDT.Connection. Text values are sent as @-parameters, while integer ids and flags are
 * concatenated into the SQL, and any condicao argument is appended unchanged. Npgsql errors are
 * shown in a MessageBox and turned into false, null or 0 rather than rethrown.
 */
using Trafego.DAL;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace Trafego.Entidades
{
    /// <summary>
    /// Serves both as the record for one itinerary row and as its data-access object. The methods
    /// work on the instance passed in or on the instances they return, not on this one's
    /// properties, so a blank instance is enough to call them.
    /// </summary>
    public class Itinerarios
    {
        /// <summary>
        /// Used by every method except listarPorEmpresaDT and listarNomesDT. Each method calls
        /// Conectar before setting conexao.c on its command and calls Desconectar after a
        /// successful run.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        /// <summary>
        /// Row key used by atualizar, carregar and excluir in their where clauses; incluir writes
        /// it exactly as set, and getId proposes MAX(id)+1 for a new row.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// atualizarNomes rewrites nome on every row whose id_nome equals its id argument, so rows
        /// that share an id_nome end up with the same nome.
        /// </summary>
        public int id_nome { get; set; }
        public string nome { get; set; }
        public string complemento { get; set; }
        public string grupo { get; set; }
        public string local_saida { get; set; }
        public string local_chegada { get; set; }
        /// <summary>
        /// incluir and atualizar store these three values rounded to two decimals; the read methods
        /// set 0 when the column is NULL.
        /// </summary>
        public double kms_Ida { get; set; }
        public double kms_Volta { get; set; }
        public double kms_Total { get; set; }
        /// <summary>
        /// Only listarPorEmpresa fills these, from the mapas_versoes row joined with ativo=1; they
        /// stay 0 when no such row exists.
        /// </summary>
        public double kms_IdaMapa { get; set; }
        public double kms_VoltaMapa { get; set; }
        public double kms_TotalMapa { get; set; }
        public double kms_diferenca { get; set; }
        /// <summary>
        /// Copied as text from mapas_versoes by listarPorEmpresa; empty string when no active
        /// version joins.
        /// </summary>
        public string tempo_IdaMapa { get; set; }
        public string tempo_VoltaMapa { get; set; }
        public int terminal { get; set; }
        /// <summary>
        /// Persisted in the column named excluir; the column excluir_catraca backs the next
        /// property.
        /// </summary>
        public int excluir_site { get; set; }
        public int excluir_catraca { get; set; }
        public int id_Tipo { get; set; }
        /// <summary>
        /// Comes from tipos.tipo through a left join and is never written back; empty string when
        /// id_Tipo matches no row in tipos.
        /// </summary>
        public string tipoDesc { get; set; }
        public string trajeto_ida { get; set; }
        public string trajeto_volta { get; set; }        
        public string plataforma { get; set; }
        public string mapa_link { get; set; }
        public int ocioso { get; set; }
        public int ocultarMarcha { get; set; }
        public int planilhaUtilizacao { get; set; }
        /// <summary>
        /// Inserts one row built from the itinerario argument and returns true, or shows the Npgsql
        /// error and returns false. The id is not generated here: whatever itinerario.id holds is
        /// inserted, including 0.
        /// </summary>
        public bool incluir(Itinerarios itinerario)
        {
            string insert = "insert into public.itinerarios (";
            insert += "id, nome, complemento, grupo, local_saida, local_chegada";
            insert += ", kms_ida, kms_volta, kms_total, terminal, excluir, id_tipo, planilha_utilizacao";
            insert += ", trajeto_ida, trajeto_volta, plataforma, excluir_catraca, ocioso, mapa_link, id_nome, ocultar_marcha";
            insert += ") values (";
            // id is concatenated as an integer literal, so it needs no quotes and no parameter.
            insert += itinerario.id + ", @nome, @complemento";
            insert += ", @grupo, @local_saida, @local_chegada";
            insert += ", @kms_ida";
            insert += ", @kms_volta";
            insert += ", @kms_total";
            // These four int literals must stay in the same order as terminal, excluir, id_tipo
            // and planilha_utilizacao in the column list above. Moving a column in one list
            // without moving it in the other shifts values into the wrong columns.
            insert += "," + itinerario.terminal + "," + itinerario.excluir_site + "," + itinerario.id_Tipo + "," + itinerario.planilhaUtilizacao;
            insert += ", @trajeto_ida, @trajeto_volta, @plataforma";
            // Positions again mirror the column list: excluir_catraca, ocioso, then the mapa_link
            // parameter, id_nome and ocultar_marcha.
            insert += "," + itinerario.excluir_catraca + "," + itinerario.ocioso + ", @mapa_link,"+ itinerario.id_nome + "," + itinerario.ocultarMarcha;
            insert += ")";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Null strings are replaced by empty strings, so these text columns receive ''
                // rather than NULL.
                cmd.Parameters.AddWithValue("@nome", itinerario.nome ?? "");
                cmd.Parameters.AddWithValue("@complemento", itinerario.complemento ?? "");
                cmd.Parameters.AddWithValue("@grupo", itinerario.grupo ?? "");
                cmd.Parameters.AddWithValue("@local_saida", itinerario.local_saida ?? "");
                cmd.Parameters.AddWithValue("@local_chegada", itinerario.local_chegada ?? "");
                // The midpoint is rounded away from zero. For example, 3.125, which is exact in
                // binary, becomes 3.13 here, while Math.Round's default to-even mode would give
                // 3.12.
                cmd.Parameters.AddWithValue("@kms_ida", Math.Round(itinerario.kms_Ida, 2, MidpointRounding.AwayFromZero));
                cmd.Parameters.AddWithValue("@kms_volta", Math.Round(itinerario.kms_Volta, 2, MidpointRounding.AwayFromZero));
                cmd.Parameters.AddWithValue("@kms_total", Math.Round(itinerario.kms_Total, 2, MidpointRounding.AwayFromZero));
                cmd.Parameters.AddWithValue("@trajeto_ida", itinerario.trajeto_ida ?? "");
                cmd.Parameters.AddWithValue("@trajeto_volta", itinerario.trajeto_volta ?? "");
                cmd.Parameters.AddWithValue("@plataforma", itinerario.plataforma ?? "");
                cmd.Parameters.AddWithValue("@mapa_link", itinerario.mapa_link ?? "");
                // Assigned after Conectar so that conexao.c is the connection it just opened.
                cmd.Connection = conexao.c;
                cmd.CommandText = insert;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                // The message includes the SQL text, which shows the @ names but not the parameter
                // values.
                MessageBox.Show(insert + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

        }

        /// <summary>
        /// Overwrites every stored column of the row whose id equals itinerario.id, using the same
        /// null-to-empty and rounding rules as incluir. tipoDesc and the map fields are not
        /// written. If no row has that id, nothing changes and the method still returns true.
        /// </summary>
        public bool atualizar(Itinerarios itinerario)
        {
            string update = "update public.itinerarios set";
            update += " nome = @nome";
            update += ", complemento = @complemento";
            update += ", grupo = @grupo";
            update += ", local_saida = @local_saida";
            update += ", local_chegada = @local_chegada";
            update += ", kms_ida = @kms_ida";
            update += ", kms_volta = @kms_volta";
            update += ", kms_total = @kms_total";
            // terminal, excluir, excluir_catraca, id_tipo and id_nome are concatenated as integer
            // literals; only the text and km values travel as parameters.
            update += ", terminal = " + itinerario.terminal;
            update += ", excluir = " + itinerario.excluir_site;
            update += ", excluir_catraca = " + itinerario.excluir_catraca;
            update += ", id_tipo = " + itinerario.id_Tipo;
            update += ", id_nome = " + itinerario.id_nome;
            update += ", trajeto_ida = @trajeto_ida";
            update += ", trajeto_volta = @trajeto_volta";
            update += ", plataforma = @plataforma";
            update += ", ocioso =" + itinerario.ocioso;
            update += ", planilha_utilizacao =" + itinerario.planilhaUtilizacao;           
            update += ", mapa_link = @mapa_link";
            update += ", ocultar_marcha = " + itinerario.ocultarMarcha;
            // This where clause is the only thing that limits the update to one id; without it
            // every row in the table would be overwritten.
            update += " where id = " + itinerario.id;
            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@nome", itinerario.nome ?? "");
                cmd.Parameters.AddWithValue("@complemento", itinerario.complemento ?? "");
                cmd.Parameters.AddWithValue("@grupo", itinerario.grupo ?? "");
                cmd.Parameters.AddWithValue("@local_saida", itinerario.local_saida ?? "");
                cmd.Parameters.AddWithValue("@local_chegada", itinerario.local_chegada ?? "");
                cmd.Parameters.AddWithValue("@kms_ida", Math.Round(itinerario.kms_Ida, 2, MidpointRounding.AwayFromZero));
                cmd.Parameters.AddWithValue("@kms_volta", Math.Round(itinerario.kms_Volta, 2, MidpointRounding.AwayFromZero));
                cmd.Parameters.AddWithValue("@kms_total", Math.Round(itinerario.kms_Total, 2, MidpointRounding.AwayFromZero));
                cmd.Parameters.AddWithValue("@trajeto_ida", itinerario.trajeto_ida ?? "");
                cmd.Parameters.AddWithValue("@trajeto_volta", itinerario.trajeto_volta ?? "");
                cmd.Parameters.AddWithValue("@plataforma", itinerario.plataforma ?? "");
                cmd.Parameters.AddWithValue("@mapa_link", itinerario.mapa_link ?? "");
                cmd.Connection = conexao.c;
                cmd.CommandText = update;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Sets nome on all rows sharing the given id_nome, which keeps a name consistent across
        /// every itinerary linked to it. Returns true even when no row matches.
        /// </summary>
        public bool atualizarNomes(int id,string nome)
        {
            StringBuilder update = new StringBuilder();
            update.Append("update public.itinerarios set");
            update.Append(" nome = @nome");
            // The filter is on id_nome, not on id, so a single call may change many rows.
            update.Append(" where id_nome = @id");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@nome", nome);
                cmd.Connection = conexao.c;
                cmd.CommandText = update.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + update.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Renames a departure place across every itinerary that uses it. The comparison trims both
        /// sides, so a stored value with surrounding spaces still matches. For example, nomeAtual
        /// "Centro " matches a stored " Centro". novoNome is stored as given, without trimming.
        /// </summary>
        public bool atualizarLocalSaida(string nomeAtual, string novoNome)
        {
            string update = "update public.itinerarios set";
            update += " local_saida = @novoNome";
            update += " where trim(local_saida) = @nomeAtual";
            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@novoNome", novoNome ?? "");
                // A null nomeAtual makes Trim throw NullReferenceException, which the
                // NpgsqlException handler does not catch, so it reaches the caller.
                cmd.Parameters.AddWithValue("@nomeAtual", nomeAtual.Trim());
                cmd.Connection = conexao.c;
                cmd.CommandText = update;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Same trimmed rename as atualizarLocalSaida, applied to local_chegada.
        /// </summary>
        public bool atualizarLocalChegada(string nomeAtual, string novoNome)
        {
            string update = "update public.itinerarios set";
            update += " local_chegada = @novoNome";
            update += " where trim(local_chegada) = @nomeAtual";
            try
            {
                conexao.Conectar();

                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@novoNome", novoNome ?? "");
                // As in atualizarLocalSaida, a null nomeAtual throws before any SQL runs.
                cmd.Parameters.AddWithValue("@nomeAtual", nomeAtual.Trim());
                cmd.Connection = conexao.c;
                cmd.CommandText = update;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Loads one itinerary by id together with its type description. If no row matches, it
        /// returns a new Itinerarios whose ints are 0 and whose strings are null. It returns null
        /// only when Npgsql raises an error.
        /// </summary>
        public Itinerarios carregar(int id)
        {
            string select = "select i.id, i.id_tipo, t.tipo, i.id_nome, i.nome, i.complemento, i.grupo, i.local_saida, i.local_chegada, i.excluir_catraca, i.planilha_utilizacao";
            select += ", i.kms_ida, i.kms_volta, i.kms_total, i.terminal, i.excluir, i.id_tipo, i.trajeto_ida, i.trajeto_volta, plataforma, i.ocioso, i.mapa_link, i.ocultar_marcha";
            select += " from public.itinerarios i";
            select += " left join public.tipos t on i.id_tipo = t.id";
            // id is an int, so concatenating it cannot change the statement's shape.
            select += " where i.id =" + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(select, conexao.c);
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                Itinerarios itinerario = new Itinerarios();
                // Every row read overwrites the same object, so the last row returned is the one
                // kept.
                while (dr.Read())
                {

                    itinerario.id = Convert.ToInt32(dr["id"]);
                    // Convert.ToInt32(DBNull.Value) throws InvalidCastException, so this try/catch
                    // turns a NULL column into 0. The same pattern is used for each numeric field
                    // below.
                    try
                    {
                        itinerario.id_Tipo = Convert.ToInt32(dr["id_tipo"]);
                    }
                    catch
                    {
                        itinerario.id_Tipo = 0;
                    }
                    // DBNull.ToString() returns an empty string, so NULL text columns, and a tipo
                    // missing because of the left join, become "" and never null.
                    itinerario.tipoDesc = dr["tipo"].ToString();
                    itinerario.nome = dr["nome"].ToString();
                    itinerario.complemento = dr["complemento"].ToString();
                    itinerario.grupo = dr["grupo"].ToString();
                    itinerario.local_saida = dr["local_saida"].ToString();
                    itinerario.local_chegada = dr["local_chegada"].ToString();
                    try
                    {
                        itinerario.id_nome = Convert.ToInt32(dr["id_nome"]);
                    }
                    catch
                    {
                        itinerario.id_nome = 0;
                    }
                    try
                    {
                        itinerario.kms_Ida = Convert.ToDouble(dr["kms_ida"]);
                    }
                    catch
                    {
                        itinerario.kms_Ida = 0;
                    }
                    try
                    {
                        itinerario.kms_Volta = Convert.ToDouble(dr["kms_volta"]);
                    }
                    catch
                    {
                        itinerario.kms_Volta = 0;
                    }
                    try
                    {
                        itinerario.kms_Total = Convert.ToDouble(dr["kms_total"]);
                    }
                    catch
                    {
                        itinerario.kms_Total = 0;
                    }
                    try
                    {
                        itinerario.terminal = Convert.ToInt32(dr["terminal"]);
                    }
                    catch
                    {
                        itinerario.terminal = 0;
                    }

                    try
                    {
                        itinerario.excluir_site = Convert.ToInt32(dr["excluir"]);
                    }
                    catch
                    {
                        itinerario.excluir_site = 0;
                    }

                    try
                    {
                        itinerario.excluir_catraca = Convert.ToInt32(dr["excluir_catraca"]);
                    }
                    catch
                    {
                        itinerario.excluir_catraca = 0;
                    }
                    // id_tipo is read a second time here and gets the same value as above.
                    try
                    {
                        itinerario.id_Tipo = Convert.ToInt32(dr["id_tipo"]);
                    }
                    catch
                    {
                        itinerario.id_Tipo = 0;
                    }
                    try
                    {
                        itinerario.ocioso = Convert.ToInt32(dr["ocioso"]);
                    }
                    catch
                    {
                        itinerario.ocioso = 0;
                    }
                    try
                    {
                        itinerario.planilhaUtilizacao = Convert.ToInt32(dr["planilha_utilizacao"]);
                    }
                    catch
                    {
                        itinerario.planilhaUtilizacao = 0;
                    }
                    try
                    {
                        itinerario.ocultarMarcha = Convert.ToInt32(dr["ocultar_marcha"]);
                    }
                    catch
                    {
                        itinerario.ocultarMarcha = 0;
                    }

                    itinerario.trajeto_ida = dr["trajeto_ida"].ToString();
                    itinerario.trajeto_volta = dr["trajeto_volta"].ToString();
                    itinerario.plataforma = dr["plataforma"].ToString();
                    itinerario.mapa_link = dr["mapa_link"].ToString();
                }
                // Reached only when reading succeeds; the catch below also calls Desconectar
                // before showing the error.
                conexao.Desconectar();
                return itinerario;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// Deletes the row with this id and returns true even if no row matched. It does not
        /// consult escalas_viagens itself; verificarUso is the method that counts those references.
        /// </summary>
        public bool excluir(int id)
        {
            string delete = "delete from public.itinerarios";
            delete += " where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = delete;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Returns the itineraries of one type, sorted by nome, then local_saida, then
        /// local_chegada. The result is empty when nothing matches and null when Npgsql fails. The
        /// map fields are not loaded.
        /// </summary>
        public List<Itinerarios> listar(int id_tipo, string condicao)
        {
            List<Itinerarios> lista = new List<Itinerarios>();
            string select = "select i.id, i.id_nome, i.nome, i.complemento, i.grupo, i.local_saida, i.local_chegada, i.excluir_catraca";
            select += ", i.kms_ida, i.kms_volta, i.kms_total, i.terminal, i.excluir, i.id_tipo, t.tipo, i.trajeto_ida, i.trajeto_volta";
            select += ", plataforma, i.ocioso, i.planilha_utilizacao, i.mapa_link, i.ocultar_marcha, t.empresa";
            select += " from public.itinerarios i ";
            select += " left join public.tipos t on i.id_tipo = t.id";
            // condicao is appended right after the numeric filter, so it must be empty or begin
            // with a space and a connector, for example " and i.terminal = 1". Otherwise the SQL
            // is malformed.
            select += " where i.id_tipo =" + id_tipo + condicao;
            select += " order by i.nome, i.local_saida, i.local_chegada";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(select, conexao.c);
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // A fresh object per row, so the list entries share no state.
                    Itinerarios itinerario = new Itinerarios();
                    itinerario.id = Convert.ToInt32(dr["id"]);
                    itinerario.nome = dr["nome"].ToString();
                    itinerario.complemento = dr["complemento"].ToString();
                    itinerario.grupo = dr["grupo"].ToString();
                    try
                    {
                        itinerario.id_nome = Convert.ToInt32(dr["id_nome"]);
                    }
                    catch
                    {
                        itinerario.id_nome = 0;
                    }
                    try
                    {
                        itinerario.kms_Ida = Convert.ToDouble(dr["kms_ida"]);
                    }
                    catch
                    {
                        itinerario.kms_Ida = 0;
                    }
                    try
                    {
                        itinerario.kms_Volta = Convert.ToDouble(dr["kms_volta"]);
                    }
                    catch
                    {
                        itinerario.kms_Volta = 0;
                    }
                    try
                    {
                        itinerario.kms_Total = Convert.ToDouble(dr["kms_total"]);
                    }
                    catch
                    {
                        itinerario.kms_Total = 0;
                    }
                    try
                    {
                        itinerario.terminal = Convert.ToInt32(dr["terminal"]);
                    }
                    catch
                    {
                        itinerario.terminal = 0;
                    }

                    try
                    {
                        itinerario.excluir_site = Convert.ToInt32(dr["excluir"]);
                    }
                    catch
                    {
                        itinerario.excluir_site = 0;
                    }

                    try
                    {
                        itinerario.excluir_catraca = Convert.ToInt32(dr["excluir_catraca"]);
                    }
                    catch
                    {
                        itinerario.excluir_catraca = 0;
                    }
                    try
                    {
                        itinerario.id_Tipo = Convert.ToInt32(dr["id_tipo"]);
                    }
                    catch
                    {
                        itinerario.id_Tipo = 0;
                    }
                    try
                    {
                        itinerario.ocioso = Convert.ToInt32(dr["ocioso"]);
                    }
                    catch
                    {
                        itinerario.ocioso = 0;
                    }
                    try
                    {
                        itinerario.planilhaUtilizacao = Convert.ToInt32(dr["planilha_utilizacao"]);
                    }
                    catch
                    {
                        itinerario.planilhaUtilizacao = 0;
                    }
                    // id_nome is read again with the same result as above; the value was already
                    // set before the km fields.
                    try
                    {
                        itinerario.id_nome = Convert.ToInt32(dr["id_nome"]);
                    }
                    catch
                    {
                        itinerario.id_nome = 0;
                    }
                    try
                    {
                        itinerario.ocultarMarcha = Convert.ToInt32(dr["ocultar_marcha"]);
                    }
                    catch
                    {
                        itinerario.ocultarMarcha = 0;
                    }

                    itinerario.tipoDesc = dr["tipo"].ToString();
                    itinerario.trajeto_ida = dr["trajeto_ida"].ToString();
                    itinerario.trajeto_volta = dr["trajeto_volta"].ToString();
                    itinerario.local_saida = dr["local_saida"].ToString();
                    itinerario.local_chegada = dr["local_chegada"].ToString();
                    itinerario.plataforma=dr["plataforma"].ToString();
                    itinerario.mapa_link = dr["mapa_link"].ToString();
                    lista.Add(itinerario);
                }
                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }


        /// <summary>
        /// Like listar, but condicao supplies the whole filter and the rows also carry km and time
        /// data from the active map version. With an empty condicao, every itinerary is returned.
        /// </summary>
        public List<Itinerarios> listarPorEmpresa(string condicao)
        {
            List<Itinerarios> lista = new List<Itinerarios>();
            string select = "select i.id, i.id_nome, i.nome, i.complemento, i.grupo, i.local_saida, i.local_chegada, i.excluir_catraca";
            select += ", i.kms_ida, i.kms_volta, i.kms_total, i.terminal, i.excluir, i.id_tipo, t.tipo, i.trajeto_ida, i.trajeto_volta";
            select += ", i.plataforma, i.ocioso, i.planilha_utilizacao, i.mapa_link, i.ocultar_marcha, t.empresa, t.tipo";
            select += ", m.kms_ida as kms_ida_mapa, m.kms_volta as kms_volta_mapa, m.kms_total as kms_total_mapa";
            select += ", m.tempo_ida as tempo_ida_mapa, m.tempo_volta as tempo_volta_mapa";
            select += " from public.itinerarios i ";
            select += " left join public.tipos t on i.id_tipo=t.id";
            // Restricting the join to ativo=1 keeps inactive versions out. An itinerary with no
            // active version still appears, with NULL map columns; one with several active
            // versions appears once per version.
            select += " left join public.mapas_versoes m on i.id=m.id_itinerario and m.ativo=1";
            // Appended as-is after the joins, so condicao must include its own leading space and
            // the where keyword, for example " where t.empresa = 1".
            select += condicao;
            select += " order by i.nome, i.local_saida, i.local_chegada";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(select, conexao.c);
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Itinerarios itinerario = new Itinerarios();
                    itinerario.id = Convert.ToInt32(dr["id"]);
                    itinerario.nome = dr["nome"].ToString();
                    itinerario.complemento = dr["complemento"].ToString();
                    itinerario.grupo = dr["grupo"].ToString();
                    try
                    {
                        itinerario.id_nome = Convert.ToInt32(dr["id_nome"]);
                    }
                    catch
                    {
                        itinerario.id_nome = 0;
                    }
                    try
                    {
                        itinerario.kms_Ida = Convert.ToDouble(dr["kms_ida"]);
                    }
                    catch
                    {
                        itinerario.kms_Ida = 0;
                    }
                    try
                    {
                        itinerario.kms_Volta = Convert.ToDouble(dr["kms_volta"]);
                    }
                    catch
                    {
                        itinerario.kms_Volta = 0;
                    }
                    try
                    {
                        itinerario.kms_Total = Convert.ToDouble(dr["kms_total"]);
                    }
                    catch
                    {
                        itinerario.kms_Total = 0;
                    }
                    try
                    {
                        // A NULL kms_ida_mapa, the normal result when no active version joins,
                        // falls into the catch and becomes 0.
                        itinerario.kms_IdaMapa = Convert.ToDouble(dr["kms_ida_mapa"]);
                    }
                    catch
                    {
                        itinerario.kms_IdaMapa = 0;
                    }
                    try
                    {
                        itinerario.kms_VoltaMapa = Convert.ToDouble(dr["kms_volta_mapa"]);
                    }
                    catch
                    {
                        itinerario.kms_VoltaMapa = 0;
                    }
                    try
                    {
                        itinerario.kms_TotalMapa = Convert.ToDouble(dr["kms_total_mapa"]);
                    }
                    catch
                    {
                        itinerario.kms_TotalMapa = 0;
                    }
                    // These are plain ToString copies, so a missing map version yields empty
                    // strings, not null.
                    itinerario.tempo_IdaMapa = dr["tempo_ida_mapa"].ToString();
                    itinerario.tempo_VoltaMapa = dr["tempo_volta_mapa"].ToString();
                    try
                    {
                        itinerario.terminal = Convert.ToInt32(dr["terminal"]);
                    }
                    catch
                    {
                        itinerario.terminal = 0;
                    }

                    try
                    {
                        itinerario.excluir_site = Convert.ToInt32(dr["excluir"]);
                    }
                    catch
                    {
                        itinerario.excluir_site = 0;
                    }

                    try
                    {
                        itinerario.excluir_catraca = Convert.ToInt32(dr["excluir_catraca"]);
                    }
                    catch
                    {
                        itinerario.excluir_catraca = 0;
                    }
                    try
                    {
                        itinerario.id_Tipo = Convert.ToInt32(dr["id_tipo"]);
                    }
                    catch
                    {
                        itinerario.id_Tipo = 0;
                    }
                    try
                    {
                        itinerario.ocioso = Convert.ToInt32(dr["ocioso"]);
                    }
                    catch
                    {
                        itinerario.ocioso = 0;
                    }
                    try
                    {
                        itinerario.planilhaUtilizacao = Convert.ToInt32(dr["planilha_utilizacao"]);
                    }
                    catch
                    {
                        itinerario.planilhaUtilizacao = 0;
                    }
                    try
                    {
                        itinerario.id_nome = Convert.ToInt32(dr["id_nome"]);
                    }
                    catch
                    {
                        itinerario.id_nome = 0;
                    }
                    try
                    {
                        itinerario.ocultarMarcha = Convert.ToInt32(dr["ocultar_marcha"]);
                    }
                    catch
                    {
                        itinerario.ocultarMarcha = 0;
                    }
                    itinerario.tipoDesc = dr["tipo"].ToString();
                    itinerario.trajeto_ida = dr["trajeto_ida"].ToString();
                    itinerario.trajeto_volta = dr["trajeto_volta"].ToString();
                    itinerario.local_saida = dr["local_saida"].ToString();
                    itinerario.local_chegada = dr["local_chegada"].ToString();
                    itinerario.plataforma = dr["plataforma"].ToString();
                    itinerario.mapa_link = dr["mapa_link"].ToString();
                    // tipoDesc is assigned a second time from the same column, giving the same
                    // value as above.
                    itinerario.tipoDesc = dr["tipo"].ToString();
                    lista.Add(itinerario);
                }
                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }
        /// <summary>
        /// Runs the same filter shape as listarPorEmpresa without the map join and returns the raw
        /// rows as a DataTable instead of objects. It returns null on an Npgsql error.
        /// </summary>
        public DataTable listarPorEmpresaDT(string condicao)
        {
            string select = "select i.id, i.id_nome, i.nome, i.complemento, i.grupo, i.local_saida, i.local_chegada, i.excluir_catraca";
            select += ", i.kms_ida, i.kms_volta, i.kms_total, i.terminal, i.excluir, i.id_tipo, t.tipo, i.trajeto_ida, i.trajeto_volta";
            select += ", plataforma, i.ocioso, i.planilha_utilizacao, i.mapa_link, i.ocultar_marcha, t.empresa";
            select += " from public.itinerarios i ";
            select += " left join public.tipos t on i.id_tipo = t.id";
            select += condicao;
            select += " order by i.nome, i.local_saida, i.local_chegada";
            try
            {

                // Uses the shared ConexaoDT.Connection rather than conexao. DbDataAdapter.Fill
                // opens a closed connection itself and closes it afterwards, which is why there is
                // no Conectar or Desconectar here.
                NpgsqlConnection connection = ConexaoDT.Connection;
                NpgsqlDataAdapter PGSqlDataAdapter = new NpgsqlDataAdapter();
                PGSqlDataAdapter.SelectCommand = new NpgsqlCommand(select, connection);
                // Column names come from the select list, so t.tipo appears as "tipo" and
                // t.empresa as "empresa".
                DataTable Dt = new DataTable();
                PGSqlDataAdapter.Fill(Dt);
                return Dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + select + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// Returns the distinct names for one type as a one-column DataTable, sorted
        /// alphabetically. condicao follows the same leading-space rule as in listar.
        /// </summary>
        public DataTable listarNomesDT(int id_tipo, string condicao)
        {
            string select = "select distinct nome from public.itinerarios";
            select += " where id_tipo =" + id_tipo + condicao;
            select += " order by nome";
            try
            {

                NpgsqlConnection connection = ConexaoDT.Connection;
                NpgsqlDataAdapter PGSqlDataAdapter = new NpgsqlDataAdapter();
                PGSqlDataAdapter.SelectCommand = new NpgsqlCommand(select, connection);
                DataTable Dt = new DataTable();
                PGSqlDataAdapter.Fill(Dt);
                return Dt;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + select + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// Same distinct-name query as listarNomesDT, but it returns Itinerarios objects for
        /// callers that expect a list.
        /// </summary>
        public List<Itinerarios> listarNomes(int id_tipo, string condicao)
        {
            List<Itinerarios> lista = new List<Itinerarios>();
            string select = "select distinct nome from public.itinerarios";
            select += " where id_tipo =" + id_tipo + condicao;
            select += " order by nome";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(select, conexao.c);
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Only nome is set; every other field keeps its default (0 or null), since the
                    // query selects nothing else.
                    Itinerarios itinerario = new Itinerarios();                    
                    itinerario.nome = dr["nome"].ToString();
                    lista.Add(itinerario);
                }
                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + select + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// Distinct-name variant where condicao holds the whole where clause, including the
        /// keyword; an empty condicao lists every name in the table.
        /// </summary>
        public List<Itinerarios> listarNomes2(string condicao)
        {
            List<Itinerarios> lista = new List<Itinerarios>();
            string select = "select distinct nome from public.itinerarios";
            select += condicao;
            select += " order by nome";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(select, conexao.c);
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Itinerarios itinerario = new Itinerarios();
                    itinerario.nome = dr["nome"].ToString();
                    lista.Add(itinerario);
                }
                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + select + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }

        /// <summary>
        /// Proposes the next id as MAX(id)+1. It returns 1 for an empty table and 0 when the query
        /// fails, so a 0 result means an error, not a usable id.
        /// </summary>
        public int getId()
        {
            string select = "SELECT MAX(id) as id from public.itinerarios";
            try
            {
                // Desconectar runs before Conectar, so this query always opens its own connection
                // on conexao.
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(select, conexao.c);
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                int codigo = 0;
                while (dr.Read())
                {
                    // MAX over an empty table gives NULL, hence 1. For example, if the largest id
                    // is 57, codigo becomes 58. The query always returns exactly one row, so the
                    // loop runs once.
                    codigo = dr["id"] == DBNull.Value ? 1 : Convert.ToInt32(dr["id"]) + 1;
                }
                conexao.Desconectar();
                return codigo;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                // Global.msg keeps the error text for code that reads it after a 0 result.
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + select + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return 0;
            }
        }

        /// <summary>
        /// Counts the rows of escalas_viagens that reference this itinerary. It returns 90000 when
        /// the count cannot be converted or the query fails, so a caller testing for zero treats a
        /// failure as in use.
        /// </summary>
        public int verificarUso(int id)
        {
            int retorno = 0;
            // count(*) always yields one row, even when there are no references, so the result is
            // 0 rather than an empty reader.
            string select = "select count(*) as total from public.escalas_viagens where id_itinerario = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(select, conexao.c);
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    try
                    {
                        retorno = Convert.ToInt32(dr["total"]);
                    }
                    catch
                    {
                        // Same value as the Npgsql failure path below, so callers cannot tell an
                        // unreadable count from a failed query.
                        retorno = 90000;
                    }
                }
                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                retorno = 90000;
            }
            // On the failure path no Desconectar is called before returning.
            return retorno;
        }
    }
}
