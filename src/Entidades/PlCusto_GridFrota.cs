/*
 * Keeps the fleet composition grid of a cost sheet in public.plcusto_composicao_frota. Each row
 * holds a vehicle class, an age, two counts, a factor and four computed depreciation figures. The
 * methods offer no update: excluir removes every row of a sheet by id_plcusto, gravar inserts one
 * row per call, and listarGravados reads rows back using filter and ordering fragments built by
 * the caller. Each method opens the instance's conexao, runs one command and closes it. On
 * NpgsqlException it shows a message box, closes the connection and returns false or null.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_GridFrota
    {
        /// <summary>
        /// Opened and closed inside each method, so one instance can serve many calls in sequence.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        public int id { set; get; }
        public int id_plcusto { set; get; }
        public int id_classe_veiculo { set; get; }
        public string classe_veiculo_descricao { set; get; }
        public int idade { set; get; }
        public int sem_ar_manual { set; get; }
        public int sem_ar_automatico { set; get; }
        public double deprec_fator { set; get; }
        public double deprec_calculo1_manual { set; get; }
        public double deprec_calculo1_automatico { set; get; }
        public double deprec_calculo2_manual { set; get; }
        public double deprec_calculo2_automatico { set; get; }

        /// <summary>
        /// Inserts one row from the values of objeto, not of the instance the method is called on.
        /// id is left out of the column list, so the table supplies it. Nothing checks for an
        /// existing row, so calling it twice with the same values stores two rows.
        /// </summary>
        public bool gravar(plCusto_GridFrota objeto)
        {
            string sql;
            sql = "insert into public.plcusto_composicao_frota "
                  + "("
                  + "id_plcusto, id_classe_veiculo, classe_veiculo_descricao, idade, sem_ar_manual, sem_ar_automatico"
                  + ", deprec_fator, deprec_calculo1_manual, deprec_calculo1_automatico, deprec_calculo2_manual, deprec_calculo2_automatico"
                  + ") values ("
                  + "@id_plcusto, @id_classe_veiculo, @classe_veiculo_descricao, @idade, @sem_ar_manual, @sem_ar_automatico"
                  + ", @deprec_fator, @deprec_calculo1_manual, @deprec_calculo1_automatico, @deprec_calculo2_manual, @deprec_calculo2_automatico"
                  + ")";

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                // Each placeholder in the insert text has exactly one parameter here. Renaming a
                // column means changing both the column list, the placeholder list and this
                // binding.
                command.Parameters.AddWithValue("@id_plcusto", objeto.id_plcusto);
                command.Parameters.AddWithValue("@id_classe_veiculo", objeto.id_classe_veiculo);
                command.Parameters.AddWithValue("@classe_veiculo_descricao", objeto.classe_veiculo_descricao);
                command.Parameters.AddWithValue("@idade", objeto.idade);
                command.Parameters.AddWithValue("@sem_ar_manual", objeto.sem_ar_manual);
                command.Parameters.AddWithValue("@sem_ar_automatico", objeto.sem_ar_automatico);
                command.Parameters.AddWithValue("@deprec_fator", objeto.deprec_fator);
                command.Parameters.AddWithValue("@deprec_calculo1_manual", objeto.deprec_calculo1_manual);
                command.Parameters.AddWithValue("@deprec_calculo1_automatico", objeto.deprec_calculo1_automatico);
                command.Parameters.AddWithValue("@deprec_calculo2_manual", objeto.deprec_calculo2_manual);
                command.Parameters.AddWithValue("@deprec_calculo2_automatico", objeto.deprec_calculo2_automatico);

                command.Connection = conexao.c;
                command.CommandText = sql;
                command.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Deletes every row of the given sheet. The id is concatenated as an integer: 12 gives
        /// "delete ... where id_plcusto = 12". Returns true even when no row matched.
        /// </summary>
        public Boolean excluir(int idPlanilhaCusto)
        {
            string sql;
            sql = "delete from public.plcusto_composicao_frota";
            sql = sql + " where id_plcusto = " + idPlanilhaCusto;

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Connection = conexao.c;
                command.CommandText = sql;
                command.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(("String: " + sql + " - ") + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// condicao and sequencia are appended directly after the table name with no separator, so
        /// each must start with its own space and keyword. For example, " where id_plcusto = 5" and
        /// " order by idade" produce "...composicao_frota where id_plcusto = 5 order by idade". Two
        /// empty strings list the whole table. Returns an empty list when nothing matches.
        /// </summary>
        public List<plCusto_GridFrota> listarGravados(string condicao, string sequencia)
        {
            string sql;
            sql = "SELECT id";
            sql += ", id_plcusto, id_classe_veiculo, classe_veiculo_descricao, idade, sem_ar_manual, sem_ar_automatico";
            sql += ", deprec_fator, deprec_calculo1_manual, deprec_calculo1_automatico, deprec_calculo2_manual, deprec_calculo2_automatico";
            sql = sql + " FROM public.plcusto_composicao_frota" + condicao + sequencia;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                List<plCusto_GridFrota> lista = new List<plCusto_GridFrota>();

                while (dr.Read())
                {
                    // A new object per row keeps the list entries independent; each one also
                    // creates its own ConexaoPG through the field initializer.
                    plCusto_GridFrota objeto = new plCusto_GridFrota();
                    // As in the other loaders, a NULL or unconvertible numeric column becomes 0
                    // rather than failing the whole list.
                    try { objeto.id = Convert.ToInt32(dr["id"]); } catch { objeto.id = 0; }
                    try { objeto.id_plcusto = Convert.ToInt32(dr["id_plcusto"]); } catch { objeto.id_plcusto = 0; }
                    try { objeto.id_classe_veiculo = Convert.ToInt32(dr["id_classe_veiculo"]); } catch { objeto.id_classe_veiculo = 0; }
                    // DBNull.ToString() gives an empty string, so a NULL description never throws
                    // here.
                    objeto.classe_veiculo_descricao = dr["classe_veiculo_descricao"].ToString();
                    try { objeto.idade = Convert.ToInt32(dr["idade"]); } catch { objeto.idade = 0; }
                    try { objeto.sem_ar_manual = Convert.ToInt32(dr["sem_ar_manual"]); } catch { objeto.sem_ar_manual = 0; }
                    try { objeto.sem_ar_automatico = Convert.ToInt32(dr["sem_ar_automatico"]); } catch { objeto.sem_ar_automatico = 0; }
                    try { objeto.deprec_fator = Convert.ToDouble(dr["deprec_fator"]); } catch { objeto.deprec_fator = 0; }
                    try { objeto.deprec_calculo1_manual = Convert.ToDouble(dr["deprec_calculo1_manual"]); } catch { objeto.deprec_calculo1_manual = 0; }
                    try { objeto.deprec_calculo1_automatico = Convert.ToDouble(dr["deprec_calculo1_automatico"]); } catch { objeto.deprec_calculo1_automatico = 0; }
                    try { objeto.deprec_calculo2_manual = Convert.ToDouble(dr["deprec_calculo2_manual"]); } catch { objeto.deprec_calculo2_manual = 0; }
                    try { objeto.deprec_calculo2_automatico = Convert.ToDouble(dr["deprec_calculo2_automatico"]); } catch { objeto.deprec_calculo2_automatico = 0; }

                    lista.Add(objeto);
                }
                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }
    }
}
