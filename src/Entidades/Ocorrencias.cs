/*
 * Stores and reads occurrence records in public.ocorrencias through Npgsql. incluir and atualizar
 * both bind their values through carregarParametros, so the insert and the update share one set of
 * named parameters taken from the object's properties. carregar reads one record back together
 * with the fiscal's name from usuarios. listarDT fills a DataTable through the static
 * ConexaoDT.Connection instead of the instance's ConexaoPG, adding CASE-derived texts and a count
 * of replies. incluir writes the id held in the object, and getId supplies MAX(id) + 1 as a value
 * for it.
 */
using System;
using System.Data;
using Trafego.DAL;
using System.Windows.Forms;
using System.Data.SqlClient;
using Trafego.Entidades;
using static System.Net.WebRequestMethods;
using File = System.IO.File;
using System.Text;
using Npgsql;

namespace Trafego.Entidades
{
    /// <summary>
    /// Properties mirror the ocorrencias columns; nomeFiscal is filled by carregar from
    /// usuarios.nome, and idFiscal maps to column id_fiscal.
    /// </summary>
    class Ocorrencias
    {
        private ConexaoPG conexao = new ConexaoPG();
        public int id { get; set; }
        public DateTime data { get; set; }
        public string hora { get; set; }
        public int empresa { get; set; }
        public string carro { get; set; }
        public string motorista { get; set; }
        public string titulo { get; set; }
        public int infracao { get; set; }
        public int infracao_numero { get; set; }
        public string logs { get; set; }
        public int idFiscal { get; set; }
        public int tipo { get; set; }
        public string nomeFiscal { get; set; }
        public string nomeEmpresa { get; set; }
        public string nomeTipo { get; set; }
        public string relato { get; set; }
        public int notificar_email { get; set; }
        public int respostas { get; set; }

        #region " CRUD "
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, Ocorrencias ocorrencias)
        {
            cmd.Parameters.AddWithValue("@id"                           , ocorrencias.id);
            cmd.Parameters.AddWithValue("@data"                         , ocorrencias.data);
            cmd.Parameters.AddWithValue("@hora"                         , ocorrencias.hora);
            cmd.Parameters.AddWithValue("@empresa"                      , ocorrencias.empresa);
            cmd.Parameters.AddWithValue("@idFiscal"                     , ocorrencias.idFiscal);
            cmd.Parameters.AddWithValue("@carro"                        , ocorrencias.carro);
            cmd.Parameters.AddWithValue("@motorista"                    , ocorrencias.motorista);
            cmd.Parameters.AddWithValue("@titulo"                       , ocorrencias.titulo);
            cmd.Parameters.AddWithValue("@infracao"                     , ocorrencias.infracao);
            cmd.Parameters.AddWithValue("@infracao_numero"              , ocorrencias.infracao_numero);
            cmd.Parameters.AddWithValue("@logs"             , ocorrencias.logs);
            cmd.Parameters.AddWithValue("@tipo"                         , ocorrencias.tipo);
            cmd.Parameters.AddWithValue("@relato"                       , ocorrencias.relato);
            cmd.Parameters.AddWithValue("@notificar_email"              , ocorrencias.notificar_email);

            return cmd;
        }

        /// <summary>
        /// Inserts all fourteen columns, id included, so ocorrencias.id is stored exactly as given,
        /// for example the value returned by getId. Returns true after ExecuteNonQuery, false after
        /// an NpgsqlException.
        /// </summary>
        public bool incluir(Ocorrencias ocorrencias)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.ocorrencias (");
            sql.Append(" id, data, hora, empresa, id_fiscal, carro, motorista, titulo");
            sql.Append(", infracao, infracao_numero, logs, tipo, relato, notificar_email");
            sql.Append(") values (");
            sql.Append(" @id, @data, @hora, @empresa, @idFiscal, @carro, @motorista, @titulo");
            sql.Append(", @infracao, @infracao_numero, @logs, @tipo, @relato, @notificar_email");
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
            catch (NpgsqlException err)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Overwrites every column except id on the row whose id equals ocorrencias.id; the id is
        /// written into the where text and is not changed itself. If no row has that id, nothing is
        /// updated and the method still returns true.
        /// </summary>
        public bool atualizar(Ocorrencias ocorrencias)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.ocorrencias set");
            sql.Append(" data = @data");
            sql.Append(", tipo = @tipo");
            sql.Append(", hora = @hora");
            sql.Append(", empresa = @empresa");
            sql.Append(", id_fiscal = @idFiscal");
            sql.Append(", carro = @carro");
            sql.Append(", motorista = @motorista");
            sql.Append(", titulo = @titulo");
            sql.Append(", infracao = @infracao");
            sql.Append(", infracao_numero = @infracao_numero");
            sql.Append(", logs = @logs");
            sql.Append(", relato = @relato");
            sql.Append(", notificar_email = @notificar_email");
            sql.Append(" where id = " + ocorrencias.id);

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
            catch (NpgsqlException err)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Deletes by id and returns true even when no row matched; false comes only after an
        /// NpgsqlException.
        /// </summary>
        public bool excluir(int id)
        {

            string sql = "delete from public.ocorrencias";
            sql = sql + " where id = " + id;



            try
            {
                conexao.Conectar();
                NpgsqlCommand excluir_ocorrencias = new NpgsqlCommand();
                excluir_ocorrencias.Connection = conexao.c;
                excluir_ocorrencias.CommandText = sql;
                excluir_ocorrencias.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("ERRO!" + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Loads one record by id, left joining usuarios so nomeFiscal is "" when id_fiscal has no
        /// user. If no row matches, a fresh object is returned with 0 numbers, "" nowhere set
        /// (strings null) and data at DateTime.MinValue; null is returned only after an
        /// NpgsqlException.
        /// </summary>
        public Ocorrencias carregar(int id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select o.id, o.data, o.hora, o.empresa, o.id_fiscal, o.carro, o.motorista, u.nome");
            sql.Append(", o.titulo, o.infracao, o.infracao_numero, o.logs, o.tipo, o.relato, o.notificar_email");
            // Each CASE has no else branch, so any value other than 1, 2 or 3 yields NULL in that
            // column.
            sql.Append(", CASE o.empresa when 1 then 'VALRALOR' when 2 then 'SOLMENIX' when 3 then 'ZENRETRO' end as nomeempresa");
            sql.Append(", CASE o.tipo when 1 then 'RECLAMAÇÃO' when 2 then 'SUGESTÃO' when 3 then 'OCORRÊNCIA' end as nometipo");
            sql.Append(" from public.ocorrencias o left join public.usuarios u on o.id_fiscal = u.id");
            sql.Append(" where o.id =" + id);

            try
            {
                conexao.Conectar();
                NpgsqlCommand listar_Ocorrencias = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader lst = listar_Ocorrencias.ExecuteReader();
                Ocorrencias wocorrencias = new Ocorrencias();

                while (lst.Read())
                {

                    // ToString on a DBNull gives "", so NULL text columns arrive as empty strings.
                    wocorrencias.hora = lst["hora"].ToString();
                    wocorrencias.carro = lst["carro"].ToString();
                    wocorrencias.motorista = lst["motorista"].ToString();
                    wocorrencias.titulo = lst["titulo"].ToString();
                    wocorrencias.logs = lst["logs"].ToString();
                    wocorrencias.relato = lst["relato"].ToString();
                    wocorrencias.nomeFiscal = lst["nome"].ToString();

                    // Each numeric column has its own try, so a NULL or bad value zeroes only that
                    // property and the rest of the row still loads.
                    try
                    {
                        wocorrencias.id = Convert.ToInt32(lst["id"]);
                    }
                    catch
                    {
                        wocorrencias.id = 0;
                    }

                    // A NULL or unparseable date is ignored by the empty catch, leaving data at
                    // DateTime.MinValue on this fresh object.
                    try
                    {
                        wocorrencias.data = DateTime.Parse(lst["data"].ToString());
                    }
                    catch
                    {}

                    try
                    {
                        wocorrencias.empresa = Convert.ToInt32(lst["empresa"]);
                    }
                    catch
                    {
                        wocorrencias.empresa = 0;
                    }

                    try
                    {
                        wocorrencias.tipo = Convert.ToInt32(lst["tipo"]);
                    }
                    catch
                    {
                        wocorrencias.tipo = 0;
                    }

                    try
                    {
                        wocorrencias.infracao = Convert.ToInt32(lst["infracao"]);
                    }
                    catch
                    {
                        wocorrencias.infracao = 0;
                    }

                    try
                    {
                        wocorrencias.infracao_numero = Convert.ToInt32(lst["infracao_numero"]);
                    }
                    catch
                    {
                        wocorrencias.infracao_numero = 0;
                    }

                    try
                    {
                        wocorrencias.notificar_email = Convert.ToInt32(lst["notificar_email"]);
                    }
                    catch
                    {
                        wocorrencias.notificar_email = 0;
                    }

                    try
                    {
                        wocorrencias.idFiscal = Convert.ToInt32(lst["id_fiscal"]);
                    }
                    catch
                    {
                        wocorrencias.idFiscal = 0;
                    }

                }

                conexao.Desconectar();
                return wocorrencias;
            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }
        /// <summary>
        /// Returns matching records as a DataTable with computed columns: nomeempresa and nometipo
        /// from CASE, emailnotif (1 only when notificar_email is 1, else 0, NULL included), and
        /// respostas, the number of ocorrencias_relatos rows for the record, 0 when there are none.
        /// condicao and then sequencia follow a trailing space after the join.
        /// </summary>
        public System.Data.DataTable listarDT(string sequencia, string condicao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select o.id, o.data, o.hora, o.empresa, o.id_fiscal, o.carro, o.motorista, u.nome");
            sql.Append(", o.titulo, o.tipo, o.infracao, o.infracao_numero, o.logs, o.relato, o.notificar_email");
            sql.Append(", CASE o.empresa when 1 then 'VALRALOR' when 2 then 'SOLMENIX' when 3 then 'ZENRETRO' end as nomeempresa");
            sql.Append(", CASE o.tipo when 1 then 'OCORRÊNCIA' when 2 then 'SUGESTÃO' when 3 then 'RECLAMAÇÃO' end as nometipo");
            sql.Append(", CASE o.notificar_email when 1 then 1 else 0 end as emailnotif");
            sql.Append(", (select count(r.id) from ocorrencias_relatos r where r.id_ocorrencia=o.id) as respostas");
            sql.Append(" from public.ocorrencias o left join public.usuarios u on o.id_fiscal = u.id " + condicao + sequencia);

            try
            {
                
                // NpgsqlDataAdapter.Fill opens a closed connection for the fill and closes it
                // afterwards, and leaves an already open one open, so no Conectar or Desconectar
                // call is needed here.
                NpgsqlConnection oCon = ConexaoDT.Connection;
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                da.SelectCommand = new NpgsqlCommand(sql.ToString(), oCon);

                System.Data.DataTable tabela = new System.Data.DataTable();
                da.Fill(tabela);
                return tabela;

            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + err.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns MAX(id) + 1: ids 1, 2 and 7 give 8, and an empty table gives NULL, mapped to 0,
        /// so 1. After an NpgsqlException it returns 0, which a successful call never returns.
        /// </summary>
        public int getId()
        {
            int id;
            string sql = "SELECT MAX(id) as id from public.ocorrencias";

            try
            {
                // Desconectar runs before Conectar, so the query starts on a connection this
                // method has just set up itself.
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand wsql = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader lst = wsql.ExecuteReader();
                id = 0;

                while (lst.Read())
                {
                    id = (lst["id"] == DBNull.Value ? 0 : Convert.ToInt32(lst["id"])) + 1;
                }

                conexao.Desconectar();
                return id;
            }
            catch (NpgsqlException err)
            {
                // This error path also calls Desconectar and stores the message in Global.msg
                // before showing it.
                conexao.Desconectar();
                Global.msg = err.Message;
                MessageBox.Show("ERRO! (" + sql + ") - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }
        #endregion
    }
}
