/*
 * Reads and writes one section of a cost sheet held in the public.plcusto_2_1b table, where each
 * row is tied to a parent sheet through id_plcusto. Each public method calls Conectar on the
 * instance's ConexaoPG, runs one parameterized command on conexao.c and calls Desconectar.
 * criarPlanilha inserts a row holding only id_plcusto. carregar reads the row with that key into a
 * new object, and atualizar writes every property of an object back to the rows with the same key.
 * A row must exist before carregar or atualizar can find anything, so creation comes first. SQL
 * errors are shown in a message box rather than thrown.
 */
using Npgsql;
using System;
using System.Linq;
using System.Text;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// Each property mirrors the table column of the same name. The manual and automatico pairs are
    /// stored side by side, and no method here derives one from the other.
    /// </summary>
    class plCusto_2_1b
    {
        #region Conexao
        /// <summary>
        /// Created by the field initializer for every instance, so each object that carregar
        /// returns also gets its own ConexaoPG. atualizar runs on the connection of the instance it
        /// is called on, not on that of obj.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();
        #endregion

        #region Propriedades
        /// <summary>
        /// Filled by carregar but never used in a where clause, so rows are located by id_plcusto
        /// alone.
        /// </summary>
        public Int32 id { get; set; }
        /// <summary>
        /// Key of the parent sheet. criarPlanilha inserts it, carregar filters on it and atualizar
        /// matches on it.
        /// </summary>
        public Int32 id_plcusto { get; set; }
        public double valor_novo_manual { get; set; }
        public double valor_novo_automatico { get; set; }
        public double nominador_vec_manual { get; set; }
        public double nominador_vec_automatico { get; set; }
        /// <summary>
        /// Kept as Int32 while the matching nominador fields are double. carregar uses
        /// Convert.ToInt32 here, which throws on values outside the Int32 range, so such values
        /// load as 0.
        /// </summary>
        public Int32 denominador_vec_manual { get; set; }
        public Int32 denominador_vec_automatico { get; set; }
        public double valor_classe_manual { get; set; }
        public double valor_classe_automatico { get; set; }
        public double vec { get; set; }
        public double vec_basico { get; set; }
        public double convencional_chassi_valor { get; set; }
        public double convencional_carroceria_valor { get; set; }
        #endregion

        #region Metodo Privado de Carregar Parametros
        /// <summary>
        /// Adds one named parameter per property, each read from obj rather than from this, and
        /// returns the same command so the caller can reassign it. AddWithValue infers the
        /// PostgreSQL type from the CLR type, so doubles go out as double precision and Int32
        /// values as integer.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_2_1b obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@valor_novo_manual", obj.valor_novo_manual);
            cmd.Parameters.AddWithValue("@valor_novo_automatico", obj.valor_novo_automatico);
            cmd.Parameters.AddWithValue("@nominador_vec_manual", obj.nominador_vec_manual);
            cmd.Parameters.AddWithValue("@nominador_vec_automatico", obj.nominador_vec_automatico);
            cmd.Parameters.AddWithValue("@denominador_vec_manual", obj.denominador_vec_manual);
            cmd.Parameters.AddWithValue("@denominador_vec_automatico", obj.denominador_vec_automatico);
            cmd.Parameters.AddWithValue("@valor_classe_manual", obj.valor_classe_manual);
            cmd.Parameters.AddWithValue("@valor_classe_automatico", obj.valor_classe_automatico);
            cmd.Parameters.AddWithValue("@vec", obj.vec);
            cmd.Parameters.AddWithValue("@vec_basico", obj.vec_basico);
            cmd.Parameters.AddWithValue("@convencional_chassi_valor", obj.convencional_chassi_valor);
            cmd.Parameters.AddWithValue("@convencional_carroceria_valor", obj.convencional_carroceria_valor);
            return cmd;
        }
        #endregion

        #region Metodo Criar Planilha 2.1.b
        /// <summary>
        /// Metodo para criar uma nova planilha de vigencia
        /// </summary>
        /// <param name="idPlanilha">id da Planilha Vigencia</param>
        /// <returns></returns>
        public Boolean criarPlanilha(Int32 idPlanilha)
        {
            //Criando Sql de Inclusão
            StringBuilder sb = new StringBuilder();
            // Only id_plcusto is supplied, so the other columns get whatever the table defines for
            // them. Nothing here checks whether a row for this key already exists.
            sb.Append("insert into public.plcusto_2_1b (id_plcusto) values (@id_plcusto)");

            try
            {
                //Abrindo Conexão
                conexao.Conectar();
                //Criando Comando
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Example: criarPlanilha(7) binds 7 here, so the new row has id_plcusto 7 and
                // carregar(7) will find it.
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                cmd.Connection = conexao.c;
                cmd.CommandText = sb.ToString();
                //Executando
                cmd.ExecuteNonQuery();
                //Fechando Conexão
                conexao.Desconectar();
                // true only means ExecuteNonQuery returned without an NpgsqlException; the
                // affected row count is not checked.
                return true;
            }
            catch (NpgsqlException ex)
            {
                // Shows the database message followed by the SQL text, then closes the connection
                // and returns false so the caller knows the insert did not happen. Exception types
                // other than NpgsqlException are not caught here.
                System.Windows.Forms.MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sb.ToString(), "Informação", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }
        #endregion

        #region Metodo Atualizar Planilha 2.1.b
        /// <summary>
        /// Metodo para Atualizar uma planilha de 2.1.b
        /// </summary>
        /// <param name="obj">Objeto da Planilha de 2.1.b</param>
        /// <returns></returns>
        public Boolean atualizar(plCusto_2_1b obj)
        {
            //Criando Sql de Atualização
            StringBuilder sb = new StringBuilder();
            sb.Append("update public.plcusto_2_1b set");
            sb.Append(" id_plcusto = @id_plcusto");
            sb.Append(", valor_novo_manual = @valor_novo_manual");
            sb.Append(", valor_novo_automatico = @valor_novo_automatico");
            sb.Append(", nominador_vec_manual = @nominador_vec_manual");
            sb.Append(", nominador_vec_automatico = @nominador_vec_automatico");
            sb.Append(", denominador_vec_manual = @denominador_vec_manual");
            sb.Append(", denominador_vec_automatico = @denominador_vec_automatico");
            sb.Append(", valor_classe_manual = @valor_classe_manual");
            sb.Append(", valor_classe_automatico = @valor_classe_automatico");
            sb.Append(", vec = @vec");
            sb.Append(", vec_basico = @vec_basico");
            sb.Append(", convencional_chassi_valor = @convencional_chassi_valor");
            sb.Append(", convencional_carroceria_valor = @convencional_carroceria_valor");
            // id_plcusto appears both in the set list and in the where clause, so it is written
            // back with the same value it was matched on. Every row with that key receives the
            // same values. If no row matches, nothing changes and the method still returns true.
            sb.Append(" where id_plcusto = @id_plcusto");

            try
            {
                //Abrindo Conexão
                conexao.Conectar();
                //Criando Comando
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Binds all fourteen parameters from obj at once, which covers every placeholder
                // in the statement above.
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sb.ToString();
                //Executando
                cmd.ExecuteNonQuery();
                //Fechando Conexão
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                // On an SQL error the statement text is shown before the database message, the
                // connection is closed and false is returned.
                System.Windows.Forms.MessageBox.Show("String: " + sb.ToString() + " - " + ex.Message, "Informação", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }
        #endregion

        #region Metodo Carregar Planilha 2.1.b
        /// <summary>
        /// Metodo para carregar dados da Planilha de 2.1.b
        /// </summary>
        /// <param name="idPlanilha">Id da Pelanilha de Vigencia</param>
        /// <returns></returns>
        public plCusto_2_1b carregar(Int32 idPlanilha)
        {
            //Criando Sql de Carregar
            StringBuilder sb = new StringBuilder();
            // Each name listed here must match a name read from dr in the loop. A name missing
            // from this list makes dr[...] throw IndexOutOfRangeException, which the per-field
            // catch turns into 0.
            sb.Append("select id, id_plcusto");
            sb.Append(", valor_novo_manual, valor_novo_automatico, nominador_vec_manual, nominador_vec_automatico");
            sb.Append(", denominador_vec_manual, denominador_vec_automatico");
            sb.Append(", valor_classe_manual, valor_classe_automatico, vec, vec_basico");
            sb.Append(", convencional_chassi_valor, convencional_carroceria_valor");
            sb.Append(" from public.plcusto_2_1b where id_plcusto=@id_plcusto");

            try
            {
                //Abrindo Conexão
                conexao.Conectar();
                //Criando Comando
                NpgsqlCommand cmd = new NpgsqlCommand(sb.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);

                //Executando
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // Built before reading, so a key with no matching row yields an object whose
                // properties are all 0 rather than null. null is reserved for an SQL error.
                plCusto_2_1b obj = new plCusto_2_1b();
                // There is no order by, so if several rows share the key, each iteration
                // overwrites every property and the object keeps whichever row PostgreSQL returns
                // last.
                while (dr.Read())
                {
                    #region Dados
                    // Each column is converted in its own try, so one bad value does not stop the
                    // rest. A NULL column arrives as DBNull, Convert.ToInt32 throws
                    // InvalidCastException on it, and the catch stores 0. For example, a NULL id
                    // gives id = 0 while id_plcusto still loads.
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
                        obj.id_plcusto = Convert.ToInt32(dr["id_plcusto"]);
                    }
                    catch
                    {
                        obj.id_plcusto = 0;
                    }

                    // The double columns follow the same pattern with 0d as the fallback. A NULL
                    // valor_novo_manual therefore reads as 0d and cannot be told apart from a
                    // stored zero.
                    try
                    {
                        obj.valor_novo_manual = Convert.ToDouble(dr["valor_novo_manual"]);
                    }
                    catch
                    {
                        obj.valor_novo_manual = 0d;
                    }
                    try
                    {
                        obj.valor_novo_automatico = Convert.ToDouble(dr["valor_novo_automatico"]);
                    }
                    catch
                    {
                        obj.valor_novo_automatico = 0d;
                    }
                    try
                    {
                        obj.nominador_vec_manual = Convert.ToDouble(dr["nominador_vec_manual"]);
                    }
                    catch
                    {
                        obj.nominador_vec_manual = 0d;
                    }
                    try
                    {
                        obj.nominador_vec_automatico = Convert.ToDouble(dr["nominador_vec_automatico"]);
                    }
                    catch
                    {
                        obj.nominador_vec_automatico = 0d;
                    }

                    try
                    {
                        obj.denominador_vec_manual = Convert.ToInt32(dr["denominador_vec_manual"]);
                    }
                    catch
                    {
                        obj.denominador_vec_manual = 0;
                    }
                    try
                    {
                        obj.denominador_vec_automatico = Convert.ToInt32(dr["denominador_vec_automatico"]);
                    }
                    catch
                    {
                        obj.denominador_vec_automatico = 0;
                    }
                    try
                    {
                        obj.valor_classe_manual = Convert.ToDouble(dr["valor_classe_manual"]);
                    }
                    catch
                    {
                        obj.valor_classe_manual = 0d;
                    }
                    try
                    {
                        obj.valor_classe_automatico = Convert.ToDouble(dr["valor_classe_automatico"]);
                    }
                    catch
                    {
                        obj.valor_classe_automatico = 0d;
                    }
                    try
                    {
                        obj.vec = Convert.ToDouble(dr["vec"]);
                    }
                    catch
                    {
                        obj.vec = 0d;
                    }

                    try
                    {
                        obj.vec_basico = Convert.ToDouble(dr["vec_basico"]);
                    }
                    catch
                    {
                        obj.vec_basico = 0d;
                    }
                    try
                    {
                        obj.convencional_chassi_valor = Convert.ToDouble(dr["convencional_chassi_valor"]);
                    }
                    catch
                    {
                        obj.convencional_chassi_valor = 0d;
                    }
                    try
                    {
                        obj.convencional_carroceria_valor = Convert.ToDouble(dr["convencional_carroceria_valor"]);
                    }
                    catch
                    {
                        obj.convencional_carroceria_valor = 0d;
                    }
                    #endregion
                }
                //Fechando Conexão
                conexao.Desconectar();
                // Holds either the last row read or the all-zero defaults.
                return obj;
            }
            catch (NpgsqlException ex)
            {
                // Returning null here, unlike the empty object above, lets callers tell a failed
                // query from a missing row.
                System.Windows.Forms.MessageBox.Show("String: " + sb.ToString() + " - " + ex.Message, "Informação", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }
        #endregion
    }
}
