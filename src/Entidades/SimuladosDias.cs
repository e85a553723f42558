/*
 * Stores and reads rows of public.simulados_dias, each an entry for one id_tipo, dia and data with
 * maquina and observacao. It uses the same record-plus-access-object pattern as Simulados. Inserts
 * bind parameters, while deletes and lists append caller-supplied clauses verbatim. listarTable
 * joins public.dias and public.tipos for display and fills a DataTable through
 * ConexaoDT.Connection rather than the instance's ConexaoPG. verificarDia reports whether an entry
 * for a date, tipo and dia already exists, and it answers true as well when the check itself
 * fails.
 */
using Npgsql;
using Trafego.DAL;

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    class SimuladosDias
    {
        ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public int id_tipo { get; set; }
        public int dia { get; set; }
        /// <summary>
        /// None of these methods reads or writes diaExtenso. The day's text appears only as the
        /// dia_extenso column of the table returned by listarTable.
        /// </summary>
        public string diaExtenso { get; set; }
        public DateTime data { get; set; }
        public string maquina { get; set; }
        public string observacao { get; set; }

        /// <summary>
        /// id is omitted, so the database assigns it. This method does not check for an existing
        /// row with the same id_tipo, dia and data; that count is done by verificarDia.
        /// </summary>
        public bool incluir(SimuladosDias simuladoDia)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("insert into public.simulados_dias (");
            SQL.Append("id_tipo, dia, data, maquina, observacao");
            SQL.Append(") values (");
            SQL.Append("@id_tipo, @dia, @data, @maquina, @observacao");
            SQL.Append(")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id_tipo", simuladoDia.id_tipo);
                cmd.Parameters.AddWithValue("@dia", simuladoDia.dia);
                cmd.Parameters.AddWithValue("@data", simuladoDia.data);
                cmd.Parameters.AddWithValue("@maquina", simuladoDia.maquina);
                cmd.Parameters.AddWithValue("@observacao", simuladoDia.observacao);
                cmd.Connection = this.conexao.c;
                cmd.CommandText = SQL.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex) { conexao.Desconectar(); MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);  return false; }
        }
        /// <summary>
        /// condicao is appended verbatim and must start with its own where clause; an empty string
        /// deletes every row. Unlike Simulados.excluir, this method also disconnects when an
        /// NpgsqlException occurs.
        /// </summary>
        public bool excluir(string condicao)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("delete from public.simulados_dias " + condicao);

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
            catch (NpgsqlException ex) { conexao.Desconectar(); MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);  return false; }
        }

        /// <summary>
        /// If no row matches, the method returns a default-valued object (id 0, null strings,
        /// DateTime.MinValue). It returns null only after an NpgsqlException.
        /// </summary>
        public SimuladosDias carregar(int id)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select id, id_tipo, dia, data, maquina, observacao");
            SQL.Append(" from public.simulados_dias where id = " + id);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                SimuladosDias simuladoDia = new SimuladosDias();
                while (dr.Read())
                {
                    simuladoDia.id = Convert.ToInt32(dr["id"]);
                    try { simuladoDia.id_tipo = Convert.ToInt32(dr["id_tipo"]); } catch { simuladoDia.id_tipo = 0; }
                    try { simuladoDia.dia = Convert.ToInt32(dr["dia"]); } catch { simuladoDia.dia = 0; }
                    try { simuladoDia.data = Convert.ToDateTime(dr["data"]); } catch { }
                    simuladoDia.maquina = dr["maquina"].ToString();
                    simuladoDia.observacao = dr["observacao"].ToString();
                }
                conexao.Desconectar();

                return simuladoDia;
            }
            catch (NpgsqlException ex) { conexao.Desconectar(); MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error); return null; }
        }
        /// <summary>
        /// condicao and order are joined directly after the table name. order must start with a
        /// space when condicao is not empty, for example "where dia = 3" followed by " order by
        /// data".
        /// </summary>
        public List<SimuladosDias> listar(string condicao, string order)
        {
            List<SimuladosDias> lista = new List<SimuladosDias>();
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select id, id_tipo, dia, data, maquina, observacao");
            SQL.Append(" from public.simulados_dias " + condicao + order);
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    SimuladosDias simuladoDia = new SimuladosDias();
                    simuladoDia.id = Convert.ToInt32(dr["id"]);
                    try { simuladoDia.id_tipo = Convert.ToInt32(dr["id_tipo"]); } catch { simuladoDia.id_tipo = 0; }
                    try { simuladoDia.dia = Convert.ToInt32(dr["dia"]); } catch { simuladoDia.dia = 0; }
                    try { simuladoDia.data = Convert.ToDateTime(dr["data"]); } catch { }
                    simuladoDia.maquina = dr["maquina"].ToString();
                    simuladoDia.observacao = dr["observacao"].ToString();

                    lista.Add(simuladoDia);
                }
                conexao.Desconectar();

                return lista;
            }
            catch (NpgsqlException ex) { conexao.Desconectar(); MessageBox.Show("String: " + SQL.ToString() + Environment.NewLine + "ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error); return null; }
        }
        /// <summary>
        /// The arguments are appended as condicao then sequencia, the reverse of the parameter
        /// order. No space follows the last join, so condicao must start with one, for example "
        /// where s.dia = 1" followed by " order by s.data". Columns are qualified with the aliases
        /// s, d and t.
        /// </summary>
        public DataTable listarTable(string sequencia, string condicao)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select s.id, s.id_tipo, s.dia, s.data, s.maquina, s.observacao, t.tipo, d.dia_extenso");
            SQL.Append(" from public.simulados_dias s");
            SQL.Append(" left join public.dias d on s.dia = d.dia");
            SQL.Append(" left join public.tipos t on s.id_tipo = t.id");
            SQL.Append(condicao + sequencia);

            try
            {
                // Cria umaconexão com Banco de dados usando a classe Conexao
                NpgsqlConnection conexao = ConexaoDT.Connection;
                // Cria um adaptador passando como parâmetro a SQL e a conexão
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
                adapter.SelectCommand = new NpgsqlCommand(SQL.ToString(), conexao);

                //Cria uma nova Tabela virtual
                DataTable dt = new DataTable();
                // Preenche a tabela com os registros do banco de acordo com  a SQL.
                adapter.Fill(dt);

                return dt;
            }
            catch (NpgsqlException ex)
            {
                // The caller receives null instead of an empty table, so it must check for null
                // before binding the result.
                MessageBox.Show("DATATABLE String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns true when at least one row matches data, tipo and dia: a count of 1 gives true
        /// and 0 gives false. On an NpgsqlException it stores the message in Global.msg and also
        /// returns true, so a failed check gives the same answer as a found row.
        /// </summary>
        public bool verificarDia(DateTime data, int tipo, int dia)
        {
            string SQL = "SELECT count(id) as conta from public.simulados_dias where data=cast(@data as date) and id_tipo=" + tipo + " and dia=" + dia;
            try
            {
                // Desconectar is called before Conectar, so the check starts with a fresh Conectar
                // call whatever state earlier calls on this instance left behind.
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL, conexao.c);
                // data is passed as a DateTime and cast to date by the server. A value that
                // carries a time of day therefore still matches that whole day.
                cmd.Parameters.AddWithValue("@data", data);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                int total = 0;
                while (dr.Read())
                {
                    total = Convert.ToInt32(dr["conta"]);
                }

                conexao.Desconectar();

                if (total > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + SQL + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }

    }
}
