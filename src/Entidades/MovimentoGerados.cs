/*
 * Reads and writes rows of public.movimento_gerados through Npgsql, and each instance is both a
 * record and the object that runs the SQL for such records. Every method builds its SQL text,
 * calls Conectar on the private ConexaoPG, runs one command on conexao.c and then calls
 * Desconectar. Several methods take condicao and sequencia as raw SQL fragments that are
 * concatenated straight into the statement, so the caller decides the where and order by clauses.
 * On an NpgsqlException a method shows a MessageBox with the SQL text and returns false, null or 0
 * (excluir returns nothing) instead of throwing.
 */
using System;
using System.Collections.Generic;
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
    /// Properties mirror the columns of movimento_gerados, plus two display values that only reads
    /// fill: tipoDescricao from the joined tipos row (carregar, carregarData, listar) and wempresa
    /// from the empresas join (listar only).
    /// </summary>
    class MovimentoGerados
    {
        /// <summary>
        /// Shared by every method of this instance; each method calls Conectar and Desconectar on
        /// it around its single command.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();
        public int id { get; set; }
        public int id_tipo { get; set; }
        public string tipoDescricao { get; set; }
        public DateTime data_operacional { get; set; }
        public string valralor_historico { get; set; }
        public string operadora_historico { get; set; }
        public string wempresa { get; set; }

        /// <summary>
        /// Inserts one row built from the movimento argument, not from this instance; id is not
        /// among the inserted columns. Returns true once ExecuteNonQuery finishes, false after an
        /// NpgsqlException.
        /// </summary>
        public bool incluir(MovimentoGerados movimento)
        {

            // The column list and the values list bind by position, so both must keep the same
            // order: id_tipo, data_operacional, valralor_historico, operadora_historico.
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.movimento_gerados (");
            sql.Append("id_tipo");
            sql.Append(",");
            sql.Append("data_operacional");
            sql.Append(",");
            sql.Append("valralor_historico");
            sql.Append(",");
            sql.Append("operadora_historico");
            sql.Append(") values (");
            sql.Append("@id_tipo");
            sql.Append(",");
            sql.Append("@data_operacional");
            sql.Append(",");
            sql.Append("@valralor_historico");
            sql.Append(",");
            sql.Append("@operadora_historico");
            sql.Append(")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand incluir_movimento = new NpgsqlCommand();
                incluir_movimento.Parameters.AddWithValue("@id", movimento.id);
                incluir_movimento.Parameters.AddWithValue("@id_tipo", movimento.id_tipo);
                incluir_movimento.Parameters.AddWithValue("@data_operacional", movimento.data_operacional);
                incluir_movimento.Parameters.AddWithValue("@valralor_historico", movimento.valralor_historico);
                incluir_movimento.Parameters.AddWithValue("@operadora_historico", movimento.operadora_historico);

                incluir_movimento.Connection = conexao.c;
                incluir_movimento.CommandText = sql.ToString();
                incluir_movimento.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException err)
            {
                // The message shows the SQL with its placeholder names, not the bound values,
                // followed by the driver's error text.
                MessageBox.Show("String: " + sql + " - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        public bool atualizarVALRALOR(MovimentoGerados movimento, string condicao)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append("update public.movimento_gerados set");
            sql.Append(" valralor_historico = ");
            sql.Append(" @valralor_historico");
            sql.Append(condicao);

            try
            {
                conexao.Conectar();
                NpgsqlCommand atualizar_movimento = new NpgsqlCommand();
                atualizar_movimento.Parameters.AddWithValue("@valralor_historico", movimento.valralor_historico);
                atualizar_movimento.Connection = conexao.c;
                atualizar_movimento.CommandText = sql.ToString();
                atualizar_movimento.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException err)
            {

                MessageBox.Show("String: " + sql.ToString() + " - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        public bool atualizarOperadora(MovimentoGerados movimento, string condicao)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append("update public.movimento_gerados set");
            sql.Append(" operadora_historico = ");
            sql.Append("@operadora_historico");
            sql.Append(condicao);

            try
            {
                conexao.Conectar();
                NpgsqlCommand atualizar_movimento = new NpgsqlCommand();
                atualizar_movimento.Parameters.AddWithValue("@operadora_historico", movimento.operadora_historico);
                atualizar_movimento.Connection = conexao.c;
                atualizar_movimento.CommandText = sql.ToString();
                atualizar_movimento.ExecuteNonQuery();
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
        /// Deletes the row with this id, written into the SQL text as an integer; an id with no row
        /// deletes nothing. Returns nothing, so a failure is only reported through the MessageBox.
        /// </summary>
        public void excluir(int id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from public.movimento_gerados where id = " + id);
           

            try
            {
                conexao.Conectar();
                NpgsqlCommand excluir_movimento = new NpgsqlCommand();
                excluir_movimento.Connection = conexao.c;
                excluir_movimento.CommandText = sql.ToString();
                excluir_movimento.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("ERRO!" + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Loads one movement by id with the tipos text joined in. If no row matches, the loop
        /// never runs and a fresh object with defaults is returned (id 0, data_operacional
        /// DateTime.MinValue, null strings); null is returned only after an NpgsqlException.
        /// </summary>
        public MovimentoGerados carregar(int id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select m.id, m.id_tipo, m.data_operacional, m.valralor_historico, m.operadora_historico, t.tipo");
            sql.Append(" from public.movimento_gerados m");
            sql.Append(" left join public.tipos t on m.id_tipo = t.id");
            sql.Append(" where m.id = " + id);

            try
            {
                conexao.Conectar();
                NpgsqlCommand listar_Movimentos = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader lst = listar_Movimentos.ExecuteReader();
                MovimentoGerados wmovimento = new MovimentoGerados();

                // Properties are overwritten on every row read, so if several rows came back the
                // last one's values would remain.
                while (lst.Read())
                {

                    // A NULL or non-numeric id makes Convert.ToInt32 throw, and the catch turns
                    // that into 0.
                    try
                    {
                        wmovimento.id = Convert.ToInt32(lst["id"]);
                    }
                    catch
                    {
                        wmovimento.id = 0;
                    }

                    try
                    {
                        wmovimento.id_tipo = Convert.ToInt32(lst["id_tipo"]);
                    }
                    catch
                    {
                        wmovimento.id_tipo = 0;
                    }

                    try
                    {
                        // The value goes through its text form; ToString and DateTime.Parse both
                        // use the current culture. A NULL date becomes an empty string that Parse
                        // rejects, and the empty catch leaves data_operacional at its previous
                        // value, DateTime.MinValue for a fresh object.
                        wmovimento.data_operacional = DateTime.Parse(lst["data_operacional"].ToString());
                    }
                    catch
                    {


                    }




                    // ToString on a DBNull gives an empty string, so NULL text columns end up as
                    // "" rather than null.
                    wmovimento.valralor_historico = lst["valralor_historico"].ToString();
                    wmovimento.operadora_historico = lst["operadora_historico"].ToString();
                    // tipo comes from a left join, so it is "" when id_tipo has no matching row in
                    // tipos.
                    wmovimento.tipoDescricao = lst["tipo"].ToString();





                }

                conexao.Desconectar();
                return wmovimento;
            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("String: " + sql + " - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }
        /// <summary>
        /// Runs the same join as carregar with a caller-supplied condicao and returns only an id:
        /// that of the last row read, 0 when no row matches, or 0 after an NpgsqlException.
        /// condicao follows 't.id' with no separator, so it needs a leading space, as in ' where
        /// m.id_tipo = 3'.
        /// </summary>
        public int carregarData(string condicao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select m.id, m.id_tipo, m.data_operacional, m.valralor_historico, m.operadora_historico, t.tipo, t.empresa");
            sql.Append(" from public.movimento_gerados m");
            sql.Append(" left join public.tipos t on m.id_tipo = t.id");
            sql.Append(condicao);

            try
            {
                conexao.Conectar();
                NpgsqlCommand listar_Movimentos = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader lst = listar_Movimentos.ExecuteReader();
                MovimentoGerados wmovimento = new MovimentoGerados();

                while (lst.Read())
                {

                    try
                    {
                        // A NULL or non-numeric id falls to 0 here, so a 0 result can also come
                        // from a row with a bad id.
                        wmovimento.id = Convert.ToInt32(lst["id"]);
                    }
                    catch
                    {
                        wmovimento.id = 0;
                    }

                    try
                    {
                        wmovimento.id_tipo = Convert.ToInt32(lst["id_tipo"]);
                    }
                    catch
                    {
                        wmovimento.id_tipo = 0;
                    }

                    try
                    {
                        wmovimento.data_operacional = DateTime.Parse(lst["data_operacional"].ToString());
                    }
                    catch
                    {


                    }




                    wmovimento.valralor_historico = lst["valralor_historico"].ToString();
                    wmovimento.operadora_historico = lst["operadora_historico"].ToString();
                    wmovimento.tipoDescricao = lst["tipo"].ToString();





                }

                conexao.Desconectar();
                // Only the id leaves this method; the other properties filled in the loop are
                // dropped with the temporary object.
                return wmovimento.id;
            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("String: " + sql + " - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

        }
        /// <summary>
        /// Returns the matching rows as a DataTable, with the type text and the company name in
        /// column nomeempresa. condicao and then sequencia are appended after a trailing space, so
        /// 'where m.id_tipo = 3' and ' order by m.data_operacional' give '... on t.empresa = e.id
        /// where m.id_tipo = 3 order by m.data_operacional'.
        /// </summary>
        public System.Data.DataTable listarTable(string sequencia, string condicao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select m.id, m.id_tipo, m.data_operacional, m.valralor_historico, m.operadora_historico, t.tipo, t.empresa, e.nome as nomeempresa");
            sql.Append(" from public.movimento_gerados m");
            sql.Append(" left join public.tipos t on m.id_tipo = t.id");
            sql.Append(" left join public.empresas e on t.empresa = e.id " + condicao + sequencia);

            try
            {
                conexao.Conectar();
                NpgsqlCommand listar_movimento = new NpgsqlCommand(sql.ToString(), conexao.c);


                System.Data.DataTable tabela = new System.Data.DataTable();



                // DataTable.Load reads the reader to its end and builds the columns from the
                // result schema, including the alias nomeempresa.
                tabela.Load(listar_movimento.ExecuteReader());





                NpgsqlDataReader lst = listar_movimento.ExecuteReader();

                conexao.Desconectar();

                return tabela;

            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + err.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }

        /// <summary>
        /// Runs the same query as listarTable but turns each row into a new MovimentoGerados, in
        /// result order, with wempresa filled from nomeempresa. An empty result gives an empty
        /// list; null is returned only after an NpgsqlException.
        /// </summary>
        public List<MovimentoGerados> listar(string sequencia, string condicao)
        {
            List<MovimentoGerados> lstmovimento = new List<MovimentoGerados>();


            StringBuilder sql = new StringBuilder();
            sql.Append("select m.id, m.id_tipo, m.data_operacional, m.valralor_historico, m.operadora_historico, t.tipo, t.empresa, e.nome as nomeempresa");
            sql.Append(" from public.movimento_gerados m");
            sql.Append(" left join public.tipos t on m.id_tipo = t.id");
            sql.Append(" left join public.empresas e on t.empresa = e.id " + condicao + sequencia);

            try
            {
                conexao.Conectar();
                NpgsqlCommand listar_movimento = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader lst = listar_movimento.ExecuteReader();


                while (lst.Read())
                {

                    // A new object per row is needed because the list stores references; reusing
                    // one instance would make every entry show the last row.
                    MovimentoGerados wmovimento = new MovimentoGerados();

                    try
                    {
                        wmovimento.id = Convert.ToInt32(lst["id"]);
                    }
                    catch
                    {
                        wmovimento.id = 0;
                    }

                    try
                    {
                        wmovimento.id_tipo = Convert.ToInt32(lst["id_tipo"]);
                    }
                    catch
                    {
                        wmovimento.id_tipo = 0;
                    }

                    try
                    {
                        wmovimento.data_operacional = DateTime.Parse(lst["data_operacional"].ToString());
                    }
                    catch
                    {


                    }




                    wmovimento.valralor_historico = lst["valralor_historico"].ToString();
                    wmovimento.operadora_historico = lst["operadora_historico"].ToString();
                    wmovimento.tipoDescricao = lst["tipo"].ToString();
                    // The company name comes through two left joins, so it is "" when the type is
                    // missing or has no matching company.
                    wmovimento.wempresa = lst["nomeempresa"].ToString();

                    lstmovimento.Add(wmovimento);

                }

                conexao.Desconectar();
                return lstmovimento;

            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("String: " + sql + " - " + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }


    }
}
