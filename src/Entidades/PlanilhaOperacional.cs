/*
 * Maps rows of the public.planilha table to PlanilhaOperacional objects and back through Npgsql,
 * with one class serving both as the data record and as the object that issues the SQL. incluir
 * and atualizarMovimento bind all numeric and date properties through carregarParametros. The
 * three atualizarConfere methods each change one check flag and its user column, and excluir
 * deletes by id. carregar and listar take a WHERE fragment from the caller, sort by tipo then
 * data, and fall back to zero for any column that fails to convert. Each database method calls
 * Conectar on the instance's conexao, runs one command, then calls Desconectar; an NpgsqlException
 * is shown in a MessageBox and becomes false or null.
 */
using Npgsql;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// A sheet record whose properties mirror the planilha columns, plus the methods that read and
    /// write those columns.
    /// </summary>
    class PlanilhaOperacional
    {
        /// <summary>
        /// Each instance builds its own ConexaoPG, including the objects that carregar and listar
        /// create. Only the instance whose method runs uses its conexao for the query.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();
        #region [popriedades]
        /// <summary>
        /// Key used by the where clauses of atualizarMovimento and excluir. The insert column list
        /// leaves it out, so incluir never writes it.
        /// </summary>
        public int id {get; set;}
        public int tipo { get; set; }
        public DateTime data { get; set; }
        public double custo_km { get; set; }
        public int kms_rodados { get; set; }
        public int kms_especial { get; set; }
        public double kms_programado { get; set; }
        public double kms_ociosos_total { get; set; }
        public double kms_ociosos_desconto { get; set; }
        public double kms_uteis { get; set; }
        public double kms_pagos { get; set; }
        public double tarifa { get; set; }
        public int passageiros { get; set; }
        public int cartao { get; set; }
        public int idoso { get; set; }
        public int escolar { get; set; }
        public int isento { get; set; }
        public double roubo { get; set; }
        public int vales_total { get; set; }
        /// <summary>
        /// The three check flags are written by incluir and by the matching atualizarConfere
        /// method. atualizarMovimento leaves their stored values alone.
        /// </summary>
        public int confere_movimento { get; set; }
        public int confere_operacional { get; set; }
        public int confere_financeiro { get; set; }
        /// <summary>
        /// The three user names are filled only by carregar, because listar does not select these
        /// columns and leaves them null. No write uses these properties; the atualizarConfere
        /// methods take the user name as an argument instead.
        /// </summary>
        public string confere_movimento_usuario { get; set; }
        public string confere_operacional_usuario { get; set; }
        public string confere_financeiro_usuario { get; set; }
        public double kms_ociosos_limite { get; set; }
        public double kms_maximo_pagar { get; set; }
        public double kms_efetivo_total { get; set; }
        #endregion
        #region [funcoes]
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, PlanilhaOperacional planilha)
        {
            cmd.Parameters.AddWithValue("@id", planilha.id);
            cmd.Parameters.AddWithValue("@tipo", planilha.tipo);
            cmd.Parameters.AddWithValue("@data", planilha.data);
            cmd.Parameters.AddWithValue("@custo_km", planilha.custo_km);
            cmd.Parameters.AddWithValue("@kms_rodados", planilha.kms_rodados);
            cmd.Parameters.AddWithValue("@kms_especial", planilha.kms_especial);
            cmd.Parameters.AddWithValue("@kms_programado", planilha.kms_programado);
            cmd.Parameters.AddWithValue("@kms_ociosos_total", planilha.kms_ociosos_total);
            cmd.Parameters.AddWithValue("@kms_ociosos_desconto", planilha.kms_ociosos_desconto);
            cmd.Parameters.AddWithValue("@kms_uteis", planilha.kms_uteis);
            cmd.Parameters.AddWithValue("@kms_pagos", planilha.kms_pagos);
            cmd.Parameters.AddWithValue("@tarifa", planilha.tarifa);
            cmd.Parameters.AddWithValue("@passageiros", planilha.passageiros);
            cmd.Parameters.AddWithValue("@cartao", planilha.cartao);
            cmd.Parameters.AddWithValue("@idoso", planilha.idoso);
            cmd.Parameters.AddWithValue("@escolar", planilha.escolar);
            cmd.Parameters.AddWithValue("@isento", planilha.isento);
            cmd.Parameters.AddWithValue("@roubo", planilha.roubo);
            cmd.Parameters.AddWithValue("@vales_total", planilha.vales_total);
            cmd.Parameters.AddWithValue("@confere_movimento", planilha.confere_movimento);
            cmd.Parameters.AddWithValue("@confere_operacional", planilha.confere_operacional);
            cmd.Parameters.AddWithValue("@confere_financeiro", planilha.confere_financeiro);
            cmd.Parameters.AddWithValue("@kms_ociosos_limite", planilha.kms_ociosos_limite);
            cmd.Parameters.AddWithValue("@kms_maximo_pagar", planilha.kms_maximo_pagar);
            cmd.Parameters.AddWithValue("@kms_efetivo_total", planilha.kms_efetivo_total);
            return cmd;
        }
        public bool incluir(PlanilhaOperacional planilha)
        {
            //Cria a string SQL
            System.Text.StringBuilder sqlString = new System.Text.StringBuilder();
            // The column list and the values list below must stay in the same positions. For
            // example, the fourth column kms receives @kms_rodados and the eighteenth column total
            // receives @vales_total. Adding a column means editing both lists and
            // carregarParametros.
            sqlString.Append("insert into public.planilha (");
            sqlString.Append("tipo, data, custo_km, kms, kms_especial, kms_programado, kms_ociosos_total, kms_ociosos_desconto, kms_pagos, kms_uteis");
            sqlString.Append(", tarifa, passageiros, cartao, idoso, escolar, isento, roubo, total, confere_movimento, confere_operacional, confere_financeiro");
            sqlString.Append(", kms_ociosos_limite, kms_maximo_pagar, kms_efetivo_total");
            sqlString.Append(") values (");
            sqlString.Append("@tipo, @data, @custo_km, @kms_rodados, @kms_especial, @kms_programado, @kms_ociosos_total, @kms_ociosos_desconto, @kms_pagos, @kms_uteis");
            sqlString.Append(", @tarifa, @passageiros, @cartao, @idoso, @escolar, @isento, @roubo, @vales_total, @confere_movimento, @confere_operacional, @confere_financeiro");
            sqlString.Append(", @kms_ociosos_limite, @kms_maximo_pagar, @kms_efetivo_total");
            sqlString.Append(")");

            try
            {
                // The connection is opened before the command is built, and the command is then
                // attached to conexao.c.
                conexao.Conectar();

                //Atribui um novo comando 
                NpgsqlCommand cmd = new NpgsqlCommand();
                //Carrega os parametros
                cmd = carregarParametros(cmd, planilha);

                //Executa a instrução no banco de dados
                cmd.Connection = conexao.c;
                cmd.CommandText = sqlString.ToString();
                // The affected-row count is discarded, so success means only that the driver
                // raised no NpgsqlException.
                cmd.ExecuteNonQuery();
                
                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException erro)
            {
                // Shows the full SQL text together with the driver message. Only NpgsqlException
                // is caught, so any other exception type reaches the caller.
                MessageBox.Show("String: " + sqlString.ToString() + " - " + erro.Message,
                                    "Informação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                return false; //Por que não gravou
            }
        }
        /// <summary>
        /// Rewrites all movement and value columns of the row whose id equals planilha.id, taking
        /// the values from the object passed in. The confere columns and their user columns are
        /// left as stored.
        /// </summary>
        public bool atualizarMovimento(PlanilhaOperacional planilha)
        {
            //Cria a string SQL
            System.Text.StringBuilder sqlString = new System.Text.StringBuilder();
            sqlString.Append("update public.planilha set");
            sqlString.Append(" tipo = @tipo");
            sqlString.Append(", data = @data");
            sqlString.Append(", custo_km = @custo_km");
            sqlString.Append(", kms = @kms_rodados");
            sqlString.Append(", kms_especial = @kms_especial");
            sqlString.Append(", kms_programado = @kms_programado");
            sqlString.Append(", kms_ociosos_total = @kms_ociosos_total");
            sqlString.Append(", kms_ociosos_desconto = @kms_ociosos_desconto");
            sqlString.Append(", kms_uteis = @kms_uteis");
            sqlString.Append(", kms_pagos = @kms_pagos");
            sqlString.Append(", tarifa = @tarifa, passageiros = @passageiros, cartao = @cartao, idoso = @idoso");
            // isento, roubo and total are set here alongside the ticket counts, and total takes
            // the property vales_total.
            sqlString.Append(", escolar = @escolar, isento=@isento, roubo=@roubo, total=@vales_total");
            sqlString.Append(", kms_ociosos_limite = @kms_ociosos_limite, kms_maximo_pagar = @kms_maximo_pagar, kms_efetivo_total = @kms_efetivo_total");

            // This filter uses @id from carregarParametros, so planilha.id must already hold the
            // key of an existing row.
            sqlString.Append(" where id = @id");
            
            try
            {
                conexao.Conectar();

                //Atribui um novo comando 
                NpgsqlCommand cmd = new NpgsqlCommand();
                //Carrega os parametros
                cmd = carregarParametros(cmd, planilha);

                // Executa a instrução no banco de dados
                cmd.Connection = conexao.c;
                cmd.CommandText = sqlString.ToString();
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                // Returns true even when no row has that id, because the row count from
                // ExecuteNonQuery is not checked.
                return true;
            }
            catch (NpgsqlException erro)
            {
                MessageBox.Show("String: " + sqlString.ToString() + " - " + erro.Message,
                                    "Informação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                return false; //Por que não alterou
            }
        }
        /// <summary>
        /// Sets confere_movimento and records the given user name on one row, touching no other
        /// column.
        /// </summary>
        public bool atualizarConfereMovimento(int idPlanilha, int valor, string usuario)
        {
            //Cria a string SQL
            System.Text.StringBuilder sqlString = new System.Text.StringBuilder();
            sqlString.Append("update public.planilha set");
            // valor and idPlanilha are ints and are written straight into the text, while only the
            // user name is a parameter. For example, idPlanilha 15 and valor 1 give "update
            // public.planilha set confere_movimento = 1, confere_movimento_usuario = @usuario
            // where id = 15".
            sqlString.Append(" confere_movimento = " + valor + ", confere_movimento_usuario = @usuario");
            sqlString.Append(" where id = " + idPlanilha);

            try
            {
                conexao.Conectar();

                // Atualiza uma planilha existente
                NpgsqlCommand cmd = new NpgsqlCommand();
                // A null user name is stored as an empty string rather than SQL null.
                cmd.Parameters.AddWithValue("@usuario", usuario ?? "");
                cmd.Connection = conexao.c;
                cmd.CommandText = sqlString.ToString();
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                // Returns true even when no row matched idPlanilha.
                return true;
            }
            catch (NpgsqlException erro)
            {
                MessageBox.Show("String: " + sqlString.ToString() + " - " + erro.Message,
                                    "Informação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                return false; //Por que não alterou
            }
        }
        /// <summary>
        /// Same steps as atualizarConfereMovimento, but applied to confere_operacional and
        /// confere_operacional_usuario.
        /// </summary>
        public bool atualizarConfereOperacional(int idPlanilha, int valor, string usuario)
        {
            //Cria a string SQL
            System.Text.StringBuilder sqlString = new System.Text.StringBuilder();
            sqlString.Append("update public.planilha set");
            // The int valor is written into the SQL text, and the user name is bound as @usuario.
            sqlString.Append(" confere_operacional = " + valor + ", confere_operacional_usuario = @usuario");
            sqlString.Append(" where id = " + idPlanilha);

            try
            {
                conexao.Conectar();

                // Atualiza uma planilha existente
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Null becomes an empty string, as in the other check methods.
                cmd.Parameters.AddWithValue("@usuario", usuario ?? "");
                cmd.Connection = conexao.c;
                cmd.CommandText = sqlString.ToString();
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException erro)
            {
                MessageBox.Show("String: " + sqlString.ToString() + " - " + erro.Message,
                                    "Informação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                return false; //Por que não alterou
            }
        }
        /// <summary>
        /// Same steps as the other two check methods, applied to confere_financeiro and
        /// confere_financeiro_usuario.
        /// </summary>
        public bool atualizarConfereFinanceiro(int idPlanilha, int valor, string usuario)
        {
            //Cria a string SQL
            System.Text.StringBuilder sqlString = new System.Text.StringBuilder();
            sqlString.Append("update public.planilha set");
            // valor and idPlanilha are ints written into the text, and only @usuario is a
            // parameter.
            sqlString.Append(" confere_financeiro = " + valor + ", confere_financeiro_usuario = @usuario");
            sqlString.Append(" where id = " + idPlanilha);

            try
            {
                conexao.Conectar();

                // Atualiza uma planilha existente
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Null becomes an empty string.
                cmd.Parameters.AddWithValue("@usuario", usuario ?? "");
                cmd.Connection = conexao.c;
                cmd.CommandText = sqlString.ToString();
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException erro)
            {
                MessageBox.Show("String: " + sqlString.ToString() + " - " + erro.Message,
                                    "Informação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                return false; //Por que não alterou
            }
        }
        /// <summary>
        /// Deletes the row with the given id by concatenating the int into the statement. It
        /// returns nothing, so deleting an id that does not exist looks the same as a successful
        /// delete.
        /// </summary>
        public void excluir(int id)
        {
            // Prepara um comando de acordo com a conexao ativa
            string sqlString = "delete from public.planilha where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = sqlString;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException erro)
            {
                // The error is only displayed; because the method is void, the caller cannot tell
                // that the delete failed.
                MessageBox.Show("ERRO!" + erro.Message,
                                    "Informação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads into a single object the rows selected by condicao, including the three user-name
        /// columns that listar omits.
        /// </summary>
        public PlanilhaOperacional carregar(string condicao)
        {
            string sql = "select id, tipo, data, custo_km, kms, kms_especial, kms_programado, kms_ociosos_total, kms_ociosos_desconto, kms_pagos, kms_uteis";
            sql += ", tarifa, passageiros, cartao, idoso, escolar, isento, roubo, total, confere_movimento, confere_operacional, confere_financeiro";
            sql += ", confere_movimento_usuario, confere_operacional_usuario, confere_financeiro_usuario, kms_ociosos_limite, kms_maximo_pagar, kms_efetivo_total";
            // condicao is inserted as-is between the table name and the ordering, so it must be
            // empty or a complete clause. For example, "where id = 15" yields "select ... from
            // public.planilha where id = 15 order by tipo, data".
            sql += " from public.planilha " + condicao+" order by tipo, data";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader rd = cmd.ExecuteReader();
                // The object is created once, before the loop, so every row read writes into the
                // same instance.
                PlanilhaOperacional planilha = new PlanilhaOperacional();
                // When several rows match, each row overwrites the previous one and the values of
                // the last row in tipo, data order are kept. When no row matches, the object keeps
                // its defaults (id 0, zero amounts, null user names) rather than becoming null.
                while (rd.Read())
                {
                    // id has no fallback. A value that Convert.ToInt32 rejects raises an exception
                    // that the outer NpgsqlException catch does not handle.
                    planilha.id = Convert.ToInt32(rd["id"]);
                    // A null column arrives as DBNull, and Convert.ToInt32 throws
                    // InvalidCastException on DBNull. The catch turns that into 0, and every
                    // numeric field below follows the same pattern.
                    try { planilha.tipo = Convert.ToInt32(rd["tipo"]); }
                    catch { planilha.tipo = 0; }
                    // The empty catch leaves data unchanged. On the first row it stays
                    // DateTime.MinValue; on later rows it keeps the date from the previous row.
                    try { planilha.data = Convert.ToDateTime(rd["data"]); }
                    catch { }
                    try { planilha.custo_km = Convert.ToDouble(rd["custo_km"]); }
                    catch { planilha.custo_km = 0; }
                    // The kms column is read into kms_rodados.
                    try { planilha.kms_rodados = Convert.ToInt32(rd["kms"]); }
                    catch { planilha.kms_rodados = 0; }
                    try { planilha.kms_especial = Convert.ToInt32(rd["kms_especial"]); }
                    catch { planilha.kms_especial = 0; }
                    try { planilha.kms_programado = Convert.ToDouble(rd["kms_programado"]); }
                    catch { planilha.kms_programado = 0; }
                    try { planilha.kms_ociosos_total = Convert.ToDouble(rd["kms_ociosos_total"]); }
                    catch { planilha.kms_ociosos_total = 0; }
                    try { planilha.kms_ociosos_desconto = Convert.ToDouble(rd["kms_ociosos_desconto"]); }
                    catch { planilha.kms_ociosos_desconto = 0; }
                    try { planilha.kms_uteis = Convert.ToDouble(rd["kms_uteis"]); }
                    catch { planilha.kms_uteis = 0; }
                    try { planilha.kms_pagos = Convert.ToDouble(rd["kms_pagos"]); }
                    catch { planilha.kms_pagos = 0; }
                    // The limit, maximum-to-pay and effective-total columns are read with the same
                    // zero fallback as the other distances.
                    try { planilha.kms_ociosos_limite = Convert.ToDouble(rd["kms_ociosos_limite"]); }
                    catch { planilha.kms_ociosos_limite = 0; }
                    try { planilha.kms_maximo_pagar = Convert.ToDouble(rd["kms_maximo_pagar"]); }
                    catch { planilha.kms_maximo_pagar = 0; }
                    try { planilha.kms_efetivo_total = Convert.ToDouble(rd["kms_efetivo_total"]); }
                    catch { planilha.kms_efetivo_total = 0; }
                    try { planilha.tarifa = Convert.ToDouble(rd["tarifa"]); }
                    catch { planilha.tarifa = 0; }
                    try { planilha.passageiros = Convert.ToInt32(rd["passageiros"]); }
                    catch { planilha.passageiros = 0; }
                    try { planilha.cartao = Convert.ToInt32(rd["cartao"]); }
                    catch { planilha.cartao = 0; }
                    try { planilha.idoso = Convert.ToInt32(rd["idoso"]); }
                    catch { planilha.idoso = 0; }
                    try { planilha.escolar = Convert.ToInt32(rd["escolar"]); }
                    catch { planilha.escolar = 0; }
                    try { planilha.isento = Convert.ToInt32(rd["isento"]); }
                    catch { planilha.isento = 0; }
                    // roubo is read as a double, while the ticket counts around it are ints.
                    try { planilha.roubo = Convert.ToDouble(rd["roubo"]); }
                    catch { planilha.roubo = 0; }

                    // The total column is read into vales_total.
                    try { planilha.vales_total = Convert.ToInt32(rd["total"]); }
                    catch { planilha.vales_total = 0; }

                    // A check flag that is null or not convertible reads as 0.
                    try { planilha.confere_movimento = Convert.ToInt32(rd["confere_movimento"]); }
                    catch { planilha.confere_movimento = 0; }
                    try { planilha.confere_operacional = Convert.ToInt32(rd["confere_operacional"]); }
                    catch { planilha.confere_operacional = 0; }
                    try { planilha.confere_financeiro = Convert.ToInt32(rd["confere_financeiro"]); }
                    catch { planilha.confere_financeiro = 0; }
                    // These three use ToString() without a try block. DBNull.ToString() returns an
                    // empty string, so a null user column becomes "" rather than null.
                    planilha.confere_movimento_usuario = (rd["confere_movimento_usuario"].ToString());
                    planilha.confere_operacional_usuario = (rd["confere_operacional_usuario"].ToString());
                    planilha.confere_financeiro_usuario = (rd["confere_financeiro_usuario"].ToString());
                    
                }
                conexao.Desconectar();

                // Returns the object even when the loop never ran. Only an NpgsqlException makes
                // the method return null.
                return planilha;
            }
            catch (NpgsqlException erro)
            {
                MessageBox.Show("String: " + sql + " - " + erro.Message,
                                    "Informação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                // The null result tells the caller that the query failed, as opposed to the empty
                // object returned when no rows match.
                return null;
            }
        }
        /// <summary>
        /// Reads every row selected by condicao into its own object and returns them in tipo, data
        /// order.
        /// </summary>
        public List<PlanilhaOperacional> listar(string condicao)
        {
            List<PlanilhaOperacional> planilhas = new List<PlanilhaOperacional>();
            string sql = "select id, tipo, data, custo_km, kms, kms_especial, kms_programado, kms_ociosos_total, kms_ociosos_desconto, kms_pagos, kms_uteis";
            sql += ", tarifa, passageiros, cartao, idoso, escolar, isento, roubo, total, confere_movimento, confere_operacional, confere_financeiro";
            // The three *_usuario columns are not selected, so objects from listar carry null user
            // names even when the table has values for them.
            sql += ", kms_ociosos_limite, kms_maximo_pagar, kms_efetivo_total";
            // condicao is inserted as-is, as in carregar: it must be empty or a complete where
            // clause.
            sql += " from public.planilha " + condicao+" order by tipo, data";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // A new object is created for each row, so values cannot carry over from one
                    // row to the next.
                    PlanilhaOperacional planilha = new PlanilhaOperacional();
                    // As in carregar, id has no fallback, and a conversion error escapes the
                    // method.
                    planilha.id = Convert.ToInt32(rd["id"]);
                    try { planilha.tipo = Convert.ToInt32(rd["tipo"]); }
                    catch { planilha.tipo = 0; }
                    // With a fresh object on each row, an unreadable date stays at
                    // DateTime.MinValue.
                    try { planilha.data = Convert.ToDateTime(rd["data"]); }
                    catch { }
                    try { planilha.custo_km = Convert.ToDouble(rd["custo_km"]); }
                    catch { planilha.custo_km = 0; }
                    // kms is read into kms_rodados and total into vales_total, matching the write
                    // mapping.
                    try { planilha.kms_rodados = Convert.ToInt32(rd["kms"]); }
                    catch { planilha.kms_rodados = 0; }
                    try { planilha.kms_especial = Convert.ToInt32(rd["kms_especial"]); }
                    catch { planilha.kms_especial = 0; }
                    try { planilha.kms_programado = Convert.ToDouble(rd["kms_programado"]); }
                    catch { planilha.kms_programado = 0; }
                    try { planilha.kms_ociosos_total = Convert.ToDouble(rd["kms_ociosos_total"]); }
                    catch { planilha.kms_ociosos_total = 0; }
                    try { planilha.kms_ociosos_desconto = Convert.ToDouble(rd["kms_ociosos_desconto"]); }
                    catch { planilha.kms_ociosos_desconto = 0; }
                    try { planilha.kms_uteis = Convert.ToDouble(rd["kms_uteis"]); }
                    catch { planilha.kms_uteis = 0; }
                    try { planilha.kms_pagos = Convert.ToDouble(rd["kms_pagos"]); }
                    catch { planilha.kms_pagos = 0; }
                    try { planilha.kms_ociosos_limite = Convert.ToDouble(rd["kms_ociosos_limite"]); }
                    catch { planilha.kms_ociosos_limite = 0; }
                    try { planilha.kms_maximo_pagar = Convert.ToDouble(rd["kms_maximo_pagar"]); }
                    catch { planilha.kms_maximo_pagar = 0; }
                    try { planilha.kms_efetivo_total = Convert.ToDouble(rd["kms_efetivo_total"]); }
                    catch { planilha.kms_efetivo_total = 0; }
                    try { planilha.tarifa = Convert.ToDouble(rd["tarifa"]); }
                    catch { planilha.tarifa = 0; }
                    try { planilha.passageiros = Convert.ToInt32(rd["passageiros"]); }
                    catch { planilha.passageiros = 0; }
                    try { planilha.cartao = Convert.ToInt32(rd["cartao"]); }
                    catch { planilha.cartao = 0; }
                    try { planilha.idoso = Convert.ToInt32(rd["idoso"]); }
                    catch { planilha.idoso = 0; }
                    try { planilha.escolar = Convert.ToInt32(rd["escolar"]); }
                    catch { planilha.escolar = 0; }
                    try { planilha.isento = Convert.ToInt32(rd["isento"]); }
                    catch { planilha.isento = 0; }
                    // roubo uses a double conversion with a zero fallback.
                    try { planilha.roubo = Convert.ToDouble(rd["roubo"]); }
                    catch { planilha.roubo = 0; }
                    try { planilha.vales_total = Convert.ToInt32(rd["total"]); }
                    catch { planilha.vales_total = 0; }
                    // Check flags fall back to 0 when null.
                    try { planilha.confere_movimento = Convert.ToInt32(rd["confere_movimento"]); }
                    catch { planilha.confere_movimento = 0; }
                    try { planilha.confere_operacional = Convert.ToInt32(rd["confere_operacional"]); }
                    catch { planilha.confere_operacional = 0; }
                    try { planilha.confere_financeiro = Convert.ToInt32(rd["confere_financeiro"]); }
                    catch { planilha.confere_financeiro = 0; }
                    // The row is added only after every field has been filled.
                    planilhas.Add(planilha);
                }
                conexao.Desconectar();
                // When no rows match, the method returns an empty list, not null.
                return planilhas;
            }
            catch (NpgsqlException erro)
            {
                MessageBox.Show("String: " + sql + " - " + erro.Message,
                                    "Informação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                // Null signals a driver error, while an empty list means the query succeeded and
                // found no rows.
                return null;
            }
        }
        #endregion
    }
}
