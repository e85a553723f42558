/*
 * Maps rows of the public.escalas table to Escalas objects and writes them back through Npgsql, so
 * one class serves both as the record and as its data access. The write methods and the
 * single-value reads open this instance's ConexaoPG with Conectar, bind one NpgsqlCommand to
 * conexao.c, run it and call Desconectar on the success path. The DataTable methods instead hand
 * ConexaoDT.Connection to an NpgsqlDataAdapter. Every method catches NpgsqlException, shows it in
 * a MessageBox and turns it into a return value (false, true, null, 0 or 99999) instead of
 * rethrowing. The readers left-join tipos, dias, funcionarios and funcoes so that rows with
 * missing references still load, and they turn null numeric and date columns into 0 or today.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// Serves both as the row shape and as the object that runs the SQL. incluir and atualizar take
    /// the Escalas to write as an argument, so the record passed in can be this instance or another
    /// one. The readers return new Escalas instances, and because the field below has an
    /// initializer, each of those instances builds its own ConexaoPG as well.
    /// </summary>
    class Escalas
    {
        /// <summary>
        /// Per-instance connection wrapper. Conectar must run before conexao.c is read into a
        /// command's Connection. Each method pairs it with Desconectar, so no connection stays open
        /// between calls on the success path.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        /// <summary>
        /// Key used in every "where id = ..." clause. incluir stores whatever value is set here and
        /// does not generate one. getId returns MAX(id)+1, which can be assigned here before
        /// incluir.
        /// </summary>
        public int id { get; set; }
        public int id_tipo { get; set; }
        /// <summary>
        /// Filled only by the readers, from tipos.tipo through the left join on id_tipo. It is
        /// never written back. If no tipo matches it becomes "", because DBNull.ToString() returns
        /// an empty string.
        /// </summary>
        public String tipoDescricao { get; set; }
        public int dia { get; set; }
        /// <summary>
        /// Read-only text taken from dias.dia_extenso by matching dias.dia to the dia column. It is
        /// "" when no dias row matches.
        /// </summary>
        public String diaDescricao { get; set; }
        public String escala { get; set; }
        public int servico { get; set; }
        public String carro { get; set; }
        public String grupo { get; set; }
        public String motorista { get; set; }
        /// <summary>
        /// Times are kept as the text the column's ToString produces. This class never parses them
        /// or compares them in C#, so any arithmetic on them happens elsewhere or in SQL, as
        /// GetHoraInicial's min does.
        /// </summary>
        public String hora_inicial { get; set; }
        public String hora_final { get; set; }
        /// <summary>
        /// Readers set this to 0 when the column is null. KmsSomados sums this column on the server
        /// rather than from these objects.
        /// </summary>
        public double kms { get; set; }
        public int adaptado { get; set; }
        public int viagem_especial { get; set; }
        public int wboletim { get; set; }
        public String observacao { get; set; }
        /// <summary>
        /// The readers fall back to today at 00:00 when obs_data_inicial is null or does not parse,
        /// and do the same for obsDataFinal.
        /// </summary>
        public DateTime obsDataInicial { get; set; }
        public DateTime obsDataFinal { get; set; }
        public String informe_inicial { get; set; }
        public String informe_final { get; set; }
        /// <summary>
        /// The three hour totals are stored and loaded as plain strings, with no computation in
        /// this class.
        /// </summary>
        public String horasTotal { get; set; }
        public String horasIntervalo { get; set; }
        public String horasTrabalho { get; set; }
        public int id_motorista { get; set; }
        /// <summary>
        /// The source of this name depends on the method. carregar and listarMotorista read
        /// funcionarios.nome_escala, while listar reads funcionarios.nome. The field is never
        /// written to the database.
        /// </summary>
        public String nome_motorista { get; set; }
        public String funcao_motorista { get; set; }
        public int id_cobrador { get; set; }
        public String nome_cobrador { get; set; }
        public String funcao_cobrador { get; set; }
        /// <summary>
        /// Unlike the observation dates, the readers leave this at default(DateTime) when
        /// data_inicio is null or unparsable.
        /// </summary>
        public DateTime dataInicio { get; set; }
        /// <summary>
        /// dia2 through dia6 are written and read just like dia, and become 0 when null. No logic
        /// here derives them from one another.
        /// </summary>
        public int dia2 { get; set; }
        public int dia3 { get; set; }
        public int dia4 { get; set; }
        public int dia5 { get; set; }
        public int dia6 { get; set; }

        //*************************************************************
        public bool incluir(Escalas escalas)
        {
            // The column list and the VALUES list must keep the same order and the same count (29
            // each). Each placeholder also needs a matching AddWithValue below, or the insert
            // fails with a parameter error.
            String sqlCmd = "insert into public.escalas (";
            sqlCmd += "id, id_tipo, escala, carro, dia, motorista, hora_inicial, hora_final, adaptado, kms, viagem_especial";
            sqlCmd += ", observacao, obs_data_inicial, obs_data_final, informe_inicial, informe_final, data_inicio";
            sqlCmd += ", horas_total, horas_intervalo, horas_trabalho, id_motorista, id_cobrador";
            sqlCmd += ", dia2, dia3, dia4, dia5, dia6, grupo, servico";
            sqlCmd += ") values (@id, @id_tipo, @escala, @carro, @dia, @motorista, @hora_inicial, @hora_final, @adaptado, @kms, @viagem_especial";
            sqlCmd += ", @observacao, @obs_data_inicial, @obs_data_final, @informe_inicial, @informe_final, @data_inicio";
            sqlCmd += ", @horas_total, @horas_intervalo, @horas_trabalho, @id_motorista, @id_cobrador";
            sqlCmd += ", @dia2, @dia3, @dia4, @dia5, @dia6, @grupo, @servico)";
            try
            {
                // Opens the connection first, because conexao.c is read into the command's
                // Connection only after the parameters are added.
                conexao.Conectar();
                NpgsqlCommand insert = new NpgsqlCommand();
                // AddWithValue infers the PostgreSQL type from the CLR value: int to integer,
                // double to double precision, DateTime to a timestamp and string to text. The
                // string properties are passed as they are here. atualizarCarro and
                // verificarEscala, by contrast, replace a null with "" first.
                insert.Parameters.AddWithValue("@id", escalas.id);
                insert.Parameters.AddWithValue("@id_tipo", escalas.id_tipo);
                insert.Parameters.AddWithValue("@escala", escalas.escala);
                insert.Parameters.AddWithValue("@carro", escalas.carro);
                insert.Parameters.AddWithValue("@dia", escalas.dia);
                insert.Parameters.AddWithValue("@motorista", escalas.motorista);
                insert.Parameters.AddWithValue("@hora_inicial", escalas.hora_inicial);
                insert.Parameters.AddWithValue("@hora_final", escalas.hora_final);
                insert.Parameters.AddWithValue("@adaptado", escalas.adaptado);
                insert.Parameters.AddWithValue("@kms", escalas.kms);
                insert.Parameters.AddWithValue("@viagem_especial", escalas.viagem_especial);
                insert.Parameters.AddWithValue("@observacao", escalas.observacao);
                insert.Parameters.AddWithValue("@obs_data_inicial", escalas.obsDataInicial);
                insert.Parameters.AddWithValue("@obs_data_final", escalas.obsDataFinal);
                insert.Parameters.AddWithValue("@informe_inicial", escalas.informe_inicial);
                insert.Parameters.AddWithValue("@informe_final", escalas.informe_final);
                // dataInicio and the two observation dates are always sent. A DateTime that was
                // never set goes in as default(DateTime) rather than as SQL NULL.
                insert.Parameters.AddWithValue("@data_inicio", escalas.dataInicio);
                insert.Parameters.AddWithValue("@horas_total", escalas.horasTotal);
                insert.Parameters.AddWithValue("@horas_intervalo", escalas.horasIntervalo);
                insert.Parameters.AddWithValue("@horas_trabalho", escalas.horasTrabalho);
                insert.Parameters.AddWithValue("@id_motorista", escalas.id_motorista);
                insert.Parameters.AddWithValue("@id_cobrador", escalas.id_cobrador);
                insert.Parameters.AddWithValue("@dia2", escalas.dia2);
                insert.Parameters.AddWithValue("@dia3", escalas.dia3);
                insert.Parameters.AddWithValue("@dia4", escalas.dia4);
                insert.Parameters.AddWithValue("@dia5", escalas.dia5);
                insert.Parameters.AddWithValue("@dia6", escalas.dia6);
                insert.Parameters.AddWithValue("@grupo", escalas.grupo);
                insert.Parameters.AddWithValue("@servico", escalas.servico);
                insert.Connection = conexao.c;
                insert.CommandText = sqlCmd;
                // The method returns true once the statement runs. It does not check the
                // affected-row count.
                insert.ExecuteNonQuery();

                conexao.Desconectar();
                return true;

            }
            catch (NpgsqlException ex)
            {
                // Releases the connection before the modal dialog, so it is not held while the
                // message waits for the user.
                conexao.Desconectar();
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // false means the insert did not complete. Only NpgsqlException is caught, so
                // other exceptions reach the caller.
                return false;
            }
        }

        //*************************************************************
        public bool atualizar(Escalas escalas)
        {
            // Overwrites every column except id with the values in escalas. Any property the
            // caller did not fill is written as its default (null, 0 or default DateTime), so the
            // record should first be loaded completely, for example with carregar, and then
            // changed.
            String sqlCmd = "update public.escalas set";
            sqlCmd += " id_tipo = @id_tipo";
            sqlCmd += ", dia = @dia";
            sqlCmd += ", escala = @escala";
            sqlCmd += ", carro = @carro";
            sqlCmd += ", motorista = @motorista";
            sqlCmd += ", hora_inicial = @hora_inicial";
            sqlCmd += ", hora_final = @hora_final";
            sqlCmd += ", adaptado = @adaptado";
            sqlCmd += ", kms = @kms";
            sqlCmd += ", viagem_especial = @viagem_especial";
            sqlCmd += ", observacao = @observacao";
            sqlCmd += ", obs_data_inicial = @obs_data_inicial";
            sqlCmd += ", obs_data_final = @obs_data_final";
            sqlCmd += ", informe_inicial = @informe_inicial";
            sqlCmd += ", informe_final = @informe_final";
            sqlCmd += ", data_inicio = @data_inicio";
            sqlCmd += ", horas_total = @horas_total, horas_intervalo = @horas_intervalo, horas_trabalho = @horas_trabalho";
            sqlCmd += ", id_motorista = @id_motorista, id_cobrador = @id_cobrador";
            sqlCmd += ", dia2 = @dia2, dia3 = @dia3, dia4 = @dia4, dia5 = @dia5, dia6 = @dia6";
            sqlCmd += ", grupo = @grupo, servico = @servico";
            // If no row has this id, the UPDATE affects zero rows and the method still returns
            // true.
            sqlCmd += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand update = new NpgsqlCommand();
                update.Parameters.AddWithValue("@id", escalas.id);
                update.Parameters.AddWithValue("@id_tipo", escalas.id_tipo);
                update.Parameters.AddWithValue("@escala", escalas.escala);
                update.Parameters.AddWithValue("@carro", escalas.carro);
                update.Parameters.AddWithValue("@dia", escalas.dia);
                update.Parameters.AddWithValue("@motorista", escalas.motorista);
                update.Parameters.AddWithValue("@hora_inicial", escalas.hora_inicial);
                update.Parameters.AddWithValue("hora_final", escalas.hora_final);
                update.Parameters.AddWithValue("@adaptado", escalas.adaptado);
                update.Parameters.AddWithValue("@kms", escalas.kms);
                update.Parameters.AddWithValue("@viagem_especial", escalas.viagem_especial);
                update.Parameters.AddWithValue("@observacao", escalas.observacao);
                update.Parameters.AddWithValue("@obs_data_inicial", escalas.obsDataInicial);
                update.Parameters.AddWithValue("@obs_data_final", escalas.obsDataFinal);
                update.Parameters.AddWithValue("@informe_inicial", escalas.informe_inicial);
                update.Parameters.AddWithValue("@informe_final", escalas.informe_final);
                update.Parameters.AddWithValue("@data_inicio", escalas.dataInicio);
                update.Parameters.AddWithValue("@horas_total", escalas.horasTotal);
                update.Parameters.AddWithValue("@horas_intervalo", escalas.horasIntervalo);
                update.Parameters.AddWithValue("@horas_trabalho", escalas.horasTrabalho);
                update.Parameters.AddWithValue("@id_motorista", escalas.id_motorista);
                update.Parameters.AddWithValue("@id_cobrador", escalas.id_cobrador);
                update.Parameters.AddWithValue("@dia2", escalas.dia2);
                update.Parameters.AddWithValue("@dia3", escalas.dia3);
                update.Parameters.AddWithValue("@dia4", escalas.dia4);
                update.Parameters.AddWithValue("@dia5", escalas.dia5);
                update.Parameters.AddWithValue("@dia6", escalas.dia6);
                update.Parameters.AddWithValue("@grupo", escalas.grupo);
                update.Parameters.AddWithValue("@servico", escalas.servico);
                update.Connection = conexao.c;

                update.CommandText = sqlCmd;
                update.ExecuteNonQuery();

                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //*************************************************************
        public bool atualizarCarro(int id, String carro)
        {
            // Changes only the carro column of one row. The id is pasted in as digits, so 57 gives
            // "update public.escalas set carro = @carro where id = 57".
            String sqlCmd = "update public.escalas set";
            sqlCmd += " carro = @carro";
            sqlCmd += " where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand update = new NpgsqlCommand();
                // A null carro is stored as an empty string, so this method never writes SQL NULL
                // to carro.
                update.Parameters.AddWithValue("@carro", carro ?? "");
                update.Connection = conexao.c;
                update.CommandText = sqlCmd;
                update.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException e)
            {
                // The dialog includes the full SQL text ahead of the database message, which shows
                // the row id involved.
                MessageBox.Show("String: " + sqlCmd + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //*************************************************************
        public bool atualizarCarroMotorista(Escalas escalas)
        {
            // Updates carro, motorista and id_motorista in one statement, so the text name and the
            // numeric driver id change together or not at all. All other columns keep their
            // values.
            String sqlCmd = "update public.escalas set";
            sqlCmd += " carro = @carro";
            sqlCmd += ", motorista = @motorista";
            sqlCmd += ", id_motorista = @id_motorista";
            sqlCmd += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand update = new NpgsqlCommand();
                update.Parameters.AddWithValue("@id", escalas.id);
                update.Parameters.AddWithValue("@carro", escalas.carro);
                update.Parameters.AddWithValue("@motorista", escalas.motorista);
                update.Parameters.AddWithValue("@id_motorista", escalas.id_motorista);
                update.Connection = conexao.c;
                update.CommandText = sqlCmd;
                update.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + sqlCmd + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //*************************************************************
        public bool verificarEscala(Escalas escalas)
        {
            // Counts the rows that share escala, id_tipo and dia. The row's own id is not
            // excluded, so checking a record that is already saved counts that record too and
            // returns true. verificarServico excludes the current id; this method does not.
            String sqlCmd = "select count(id) as conta from public.escalas";
            sqlCmd += " where escala = @escala";
            // id_tipo and dia are pasted as integers. With escala "12", id_tipo 1 and dia 2 the
            // text becomes "... where escala = @escala and id_tipo = 1 and dia = 2".
            sqlCmd += " and id_tipo = " + escalas.id_tipo;
            sqlCmd += " and dia = " + escalas.dia;
            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd, conexao.c);
                // A null escala is bound as "" and therefore matches only rows whose escala is an
                // empty string.
                select.Parameters.AddWithValue("@escala", escalas.escala ?? "");
                NpgsqlDataReader result = select.ExecuteReader();
                int c = 0;
                // count() always returns exactly one row, so the loop runs once, and c is the
                // match count (0 when nothing matches).
                while (result.Read())
                {
                    c = Convert.ToInt32(result["conta"]);
                }
                conexao.Desconectar();
                if (c > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A database error returns true, the same answer as "a match exists". A caller
                // that refuses to save on true therefore also refuses when the check could not
                // run.
                return true;
            }
        }

        //*************************************************************
        public bool verificarServico(Escalas escalas)
        {
            // Looks for another row of the same id_tipo and dia that already uses this servico.
            // The "id <> current id" filter keeps a record from colliding with itself when it is
            // edited.
            String sqlCmd = "select count(id) as conta from public.escalas";
            // The int is wrapped in quotes, so 15 becomes "servico = '15'". PostgreSQL coerces the
            // quoted literal to the type of the servico column.
            sqlCmd += " where servico = '" + escalas.servico + "'";
            sqlCmd += " and id_tipo = " + escalas.id_tipo;
            sqlCmd += " and dia = " + escalas.dia;
            // For a record not yet saved with id 0, this filter excludes nothing unless some row
            // actually has id 0.
            sqlCmd += " and id <> " + escalas.id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd, conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                int c = 0;
                while (result.Read())
                {
                    c = Convert.ToInt32(result["conta"]);
                }
                conexao.Desconectar();
                if (c > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // As in verificarEscala, a database error reports true, the same result as a
                // duplicate servico.
                return true;
            }
        }

        //*************************************************************
        public bool atualizarKms(int id, double kms, String horaInicial, String horaFinal)
        {
            // Rewrites hora_inicial, hora_final and kms of one row in a single statement, so the
            // times and the distance stay consistent with each other. Every other column is left
            // untouched.
            String sqlCmd = "update public.escalas set";
            sqlCmd += " hora_inicial = @hora_inicial";
            sqlCmd += ", hora_final = @hora_final";
            sqlCmd += ", kms = @kms";
            sqlCmd += " where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand update = new NpgsqlCommand();
                update.Parameters.AddWithValue("@hora_inicial", horaInicial);
                update.Parameters.AddWithValue("@hora_final", horaFinal);
                update.Parameters.AddWithValue("@kms", kms);
                update.Connection = conexao.c;
                update.CommandText = sqlCmd;
                update.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //*************************************************************
        public bool excluir(int id)
        {
            // Deletes at most the one row with this id. The method returns true even when no row
            // matched.
            String sqlCmd = "delete from public.escalas";
            sqlCmd += " where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand delete = new NpgsqlCommand();
                delete.Connection = conexao.c;
                delete.CommandText = sqlCmd;
                delete.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("ERRO!" + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //*************************************************************
        public bool excluirRecesso(int idTipo)
        {
            // Bulk delete: it removes every row of the given tipo whose dia is 9, however many
            // there are, in one statement.
            String sqlCmd = "delete from public.escalas";
            sqlCmd += " where dia=9 and id_tipo = " + idTipo;
            try
            {
                conexao.Conectar();
                NpgsqlCommand delete = new NpgsqlCommand();
                delete.Connection = conexao.c;
                delete.CommandText = sqlCmd;
                delete.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("ERRO!" + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //*************************************************************
        public Escalas carregar(int id)
        {
            // Loads one record by id with its related text. Driver and conductor names come from
            // funcionarios.nome_escala here, while the list methods read funcionarios.nome. Their
            // funcao comes from funcoes through each employee's id_funcao.
            String sqlCmd = "select e.id, e.id_tipo, t.tipo, e.dia, e.escala, e.carro, e.motorista, e.hora_inicial, e.hora_final, e.kms, e.adaptado, e.viagem_especial, d.dia_extenso, e.id_motorista, e.id_cobrador";
            sqlCmd += ", e.observacao, e.obs_data_inicial, e.obs_data_final, e.informe_inicial, e.informe_final, e.data_inicio, e.horas_total, e.horas_intervalo, e.horas_trabalho";
            sqlCmd += ", f.nome_escala as nome_motorista, g.nome_escala as nome_cobrador, h.funcao as funcao_motorista, i.funcao as funcao_cobrador";
            sqlCmd += ", e.dia2, e.dia3, e.dia4, e.dia5, e.dia6, e.grupo, e.servico";
            sqlCmd += " from public.escalas e";
            sqlCmd += " left join public.tipos t on e.id_tipo = t.id";
            sqlCmd += " left join public.dias d on e.dia = d.dia";
            sqlCmd += " left join public.funcionarios f on e.id_motorista = f.id";
            sqlCmd += " left join public.funcionarios g on e.id_cobrador = g.id";
            sqlCmd += " left join public.funcoes h on f.id_funcao = h.id";
            sqlCmd += " left join public.funcoes i on g.id_funcao = i.id";
            // The id is pasted as digits. If no row matches, the loop body never runs.
            sqlCmd += " where e.id =" + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd, conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                // The instance is created before the loop, so a missing id returns an empty
                // Escalas (id 0, strings null) rather than null. null means only that an
                // NpgsqlException occurred.
                Escalas escalas = new Escalas();
                while (result.Read())
                {
                    escalas.id = Convert.ToInt32(result["id"]);
                    // For a left join with no match, result["tipo"] is DBNull, and its ToString
                    // gives "", so text fields end up empty rather than null.
                    escalas.tipoDescricao = result["tipo"].ToString();
                    // Convert.ToInt32(DBNull.Value) throws InvalidCastException. Each try/catch of
                    // this shape turns a null numeric column into 0 so the remaining fields still
                    // load.
                    try
                    {
                        escalas.id_tipo = Convert.ToInt32(result["id_tipo"]);
                    }
                    catch
                    {
                        escalas.id_tipo = 0;
                    }
                    try
                    {
                        escalas.dia = Convert.ToInt32(result["dia"]);
                    }
                    catch
                    {
                        escalas.dia = 0;
                    }
                    escalas.diaDescricao = result["dia_extenso"].ToString();
                    escalas.escala = result["escala"].ToString();
                    try
                    {
                        escalas.servico = Convert.ToInt32(result["servico"]);
                    }
                    catch
                    {
                        escalas.servico = 0;
                    }
                    escalas.carro = result["carro"].ToString();
                    escalas.grupo = result["grupo"].ToString();
                    escalas.motorista = result["motorista"].ToString();
                    escalas.hora_inicial = result["hora_inicial"].ToString();
                    escalas.hora_final = result["hora_final"].ToString();
                    escalas.horasTotal = result["horas_total"].ToString();
                    escalas.horasIntervalo = result["horas_intervalo"].ToString();
                    escalas.horasTrabalho = result["horas_trabalho"].ToString();
                    escalas.observacao = result["observacao"].ToString();
                    escalas.informe_inicial = result["informe_inicial"].ToString();
                    escalas.informe_final = result["informe_final"].ToString();
                    try
                    {
                        escalas.kms = Convert.ToDouble(result["kms"]);
                    }
                    catch
                    {
                        escalas.kms = 0;
                    }
                    try
                    {
                        escalas.adaptado = Convert.ToInt32(result["adaptado"]);
                    }
                    catch
                    {
                        escalas.adaptado = 0;
                    }
                    try
                    {
                        escalas.viagem_especial = Convert.ToInt32(result["viagem_especial"]);
                    }
                    catch
                    {
                        escalas.viagem_especial = 0;
                    }
                    try
                    {
                        // A null column renders as "", and DateTime.Parse("") throws
                        // FormatException, which leads to the fallback. Parse and ToString both
                        // use the current culture, so the value round-trips on the same machine.
                        escalas.obsDataInicial = DateTime.Parse(result["obs_data_inicial"].ToString());
                    }
                    catch
                    {
                        // Formats now as a short date and parses it back, which drops the time and
                        // leaves today at 00:00.
                        escalas.obsDataInicial = DateTime.Parse(DateTime.Now.ToShortDateString());
                    }
                    try
                    {
                        escalas.obsDataFinal = DateTime.Parse(result["obs_data_final"].ToString());
                    }
                    catch
                    {
                        escalas.obsDataFinal = DateTime.Parse(DateTime.Now.ToShortDateString());
                    }
                    try
                    {
                        // This block has no fallback, so on a null or unparsable value dataInicio
                        // keeps default(DateTime).
                        escalas.dataInicio = DateTime.Parse(result["data_inicio"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        escalas.id_motorista = Convert.ToInt32(result["id_motorista"]);
                    }
                    catch
                    {
                        escalas.id_motorista = 0;
                    }
                    try
                    {
                        escalas.id_cobrador = Convert.ToInt32(result["id_cobrador"]);
                    }
                    catch
                    {
                        escalas.id_cobrador = 0;
                    }
                    escalas.nome_motorista = result["nome_motorista"].ToString();
                    escalas.funcao_motorista = result["funcao_motorista"].ToString();
                    escalas.nome_cobrador = result["nome_cobrador"].ToString();
                    escalas.funcao_cobrador = result["funcao_cobrador"].ToString();
                    try
                    {
                        escalas.dia2 = Convert.ToInt32(result["dia2"]);
                    }
                    catch
                    {
                        escalas.dia2 = 0;
                    }
                    try
                    {
                        escalas.dia3 = Convert.ToInt32(result["dia3"]);
                    }
                    catch
                    {
                        escalas.dia3 = 0;
                    }
                    try
                    {
                        escalas.dia4 = Convert.ToInt32(result["dia4"]);
                    }
                    catch
                    {
                        escalas.dia4 = 0;
                    }
                    try
                    {
                        escalas.dia5 = Convert.ToInt32(result["dia5"]);
                    }
                    catch
                    {
                        escalas.dia5 = 0;
                    }
                    try
                    {
                        escalas.dia6 = Convert.ToInt32(result["dia6"]);
                    }
                    catch
                    {
                        escalas.dia6 = 0;
                    }
                }
                conexao.Desconectar();
                return escalas;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("ESCALAS-CARREGAR - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        //*************************************************************
        public DataSetTrafego.DT_EscalasDataTable listarDataSetEscalas(int id_tipo, String sequencia, String condicao, DateTime dataViagem)
        {
            // Fills the typed DT_EscalasDataTable. Fill matches result columns to table columns by
            // name, so the aliases (nome_motorista, funcao_cobrador and the rest) must keep these
            // spellings. Unlike listarDT, this query selects carro_escala but not grupo or
            // servico.
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("select e.id, e.id_tipo, t.tipo, e.dia, e.escala, e.carro, e.motorista, e.hora_inicial, e.hora_final, e.kms, e.adaptado, e.viagem_especial, d.dia_extenso, e.id_motorista, e.id_cobrador");
            sqlCmd.Append(", e.observacao, e.obs_data_inicial, e.obs_data_final, e.informe_inicial, e.informe_final, e.data_inicio, e.horas_total, e.horas_intervalo, e.horas_trabalho");
            sqlCmd.Append(", f.nome as nome_motorista, g.nome as nome_cobrador, h.funcao as funcao_motorista, i.funcao as funcao_cobrador, e.carro_escala, e.dia2, e.dia3, e.dia4, e.dia5, e.dia6");
            sqlCmd.Append(" from public.escalas e");
            sqlCmd.Append(" left join public.tipos t on e.id_tipo = t.id");
            sqlCmd.Append(" left join public.dias d on e.dia = d.dia");
            sqlCmd.Append(" left join public.funcionarios f on e.id_motorista = f.id");
            sqlCmd.Append(" left join public.funcionarios g on e.id_cobrador = g.id");
            sqlCmd.Append(" left join public.funcoes h on f.id_funcao = h.id");
            sqlCmd.Append(" left join public.funcoes i on g.id_funcao = i.id");
            // condicao follows the id_tipo number directly, so it must be empty or start with a
            // space and "and". With id_tipo 3 and condicao " and e.dia = 1" the result is "where
            // e.id_tipo =3 and e.dia = 1". sequencia must be a non-empty ORDER BY list such as
            // "e.escala".
            sqlCmd.Append(" where e.id_tipo =" + id_tipo + condicao);
            sqlCmd.Append(" order by " + sequencia);

            try
            {
                // Uses ConexaoDT's connection instead of conexao, so there is no
                // Conectar/Desconectar pair. DbDataAdapter.Fill opens a closed connection itself
                // and closes it again afterwards.
                NpgsqlConnection conn = ConexaoDT.Connection;
                NpgsqlDataAdapter dataAdapter = new NpgsqlDataAdapter();
                dataAdapter.SelectCommand = new NpgsqlCommand(sqlCmd.ToString(), conn);
                DataSetTrafego.DT_EscalasDataTable tabela = new DataSetTrafego.DT_EscalasDataTable();
                dataAdapter.Fill(tabela);
                return tabela;
            }
            catch (NpgsqlException e)
            {
                // Returns null on a database error, whereas a query with no rows returns an empty
                // table.
                MessageBox.Show("DATATABLE String: " + sqlCmd + " - " + e.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        //*************************************************************
        public DataTable listarDT(int id_tipo, String sequencia, String condicao, DateTime dataViagem)
        {
            // Same query and the same rules for condicao and sequencia as listarDataSetEscalas,
            // plus grupo and servico. An untyped DataTable takes its columns from the result set,
            // so each SQL alias becomes a column name.
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("select e.id, e.id_tipo, t.tipo, e.dia, e.escala, e.carro, e.motorista, e.hora_inicial, e.hora_final, e.kms, e.adaptado, e.viagem_especial, d.dia_extenso, e.id_motorista, e.id_cobrador");
            sqlCmd.Append(", e.observacao, e.obs_data_inicial, e.obs_data_final, e.informe_inicial, e.informe_final, e.data_inicio, e.horas_total, e.horas_intervalo, e.horas_trabalho, e.grupo, e.servico");
            sqlCmd.Append(", f.nome as nome_motorista, g.nome as nome_cobrador, h.funcao as funcao_motorista, i.funcao as funcao_cobrador, e.carro_escala, e.dia2, e.dia3, e.dia4, e.dia5, e.dia6");
            sqlCmd.Append(" from public.escalas e");
            sqlCmd.Append(" left join public.tipos t on e.id_tipo = t.id");
            sqlCmd.Append(" left join public.dias d on e.dia = d.dia");
            sqlCmd.Append(" left join public.funcionarios f on e.id_motorista = f.id");
            sqlCmd.Append(" left join public.funcionarios g on e.id_cobrador = g.id");
            sqlCmd.Append(" left join public.funcoes h on f.id_funcao = h.id");
            sqlCmd.Append(" left join public.funcoes i on g.id_funcao = i.id");
            sqlCmd.Append(" where e.id_tipo =" + id_tipo + condicao);
            sqlCmd.Append(" order by " + sequencia);

            try
            {
                NpgsqlConnection conn = ConexaoDT.Connection;
                NpgsqlDataAdapter dataAdapter = new NpgsqlDataAdapter();
                dataAdapter.SelectCommand = new NpgsqlCommand(sqlCmd.ToString(), conn);
                DataTable tabela = new DataTable();
                dataAdapter.Fill(tabela);
                return tabela;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("DATATABLE String: " + sqlCmd + " - " + e.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        //*************************************************************
        public DataTable listarEscalasGrupos(String sequencia, String condicao)
        {
            // Returns id, escala, kms and a start and end time for each escala from
            // escalas_viagens. Nothing is inserted between the FROM clause and the two strings, so
            // condicao must carry its own "where" and use alias a, for example "where a.id_tipo =
            // 2 ", and sequencia must carry "order by", for example "order by a.escala".
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("SELECT a.id, a.escala, a.kms");
            // The correlated subqueries take, for each escala, the earliest hora_saida and the
            // latest hora_acerto among the escalas_viagens rows whose id_escala equals a.id. When
            // an escala has no viagens, both come back as DBNull in the table.
            sqlCmd.Append(", (SELECT min(hora_saida) FROM public.escalas_viagens b where b.id_escala=a.id) as inicio");
            sqlCmd.Append(", (SELECT max(hora_acerto) FROM public.escalas_viagens b where b.id_escala=a.id) as fim");
            sqlCmd.Append(" FROM public.escalas a " + condicao + sequencia);

            try
            {
                NpgsqlConnection conn = ConexaoDT.Connection;
                NpgsqlDataAdapter dataAdapter = new NpgsqlDataAdapter();
                dataAdapter.SelectCommand = new NpgsqlCommand(sqlCmd.ToString(), conn);
                DataTable tabela = new DataTable();
                dataAdapter.Fill(tabela);
                return tabela;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("DATATABLE String: " + sqlCmd + " - " + e.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        //********************************************************************
        public double KmsSomados(String condicao)
        {
            // condicao is appended with no space or keyword, so it must be empty (to sum the whole
            // table) or start with " where", as in " where id_tipo = 1".
            String sqlCmd = "select sum(kms) as kms";
            sqlCmd += " from public.escalas";
            sqlCmd += condicao;
            double kms = 0;
            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd, conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();

                try
                {
                    while (result.Read())
                    {
                        kms = Convert.ToDouble(result["kms"]);
                    }
                }
                catch
                {
                    kms = 0;
                }
                conexao.Desconectar();
                return kms;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + sqlCmd + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        //********************************************************************
        public int totalViagens(String condicao)
        {
            // Same shape as KmsSomados: condicao must be empty or begin with " where". COUNT
            // returns 0 rather than NULL when nothing matches.
            String sqlCmd = "select count(id) as total";
            sqlCmd += " from public.escalas";
            sqlCmd += condicao;
            int total = 0;
            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd, conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                try
                {
                    while (result.Read())
                    {
                        total = Convert.ToInt32(result["total"]);
                    }
                }
                catch
                {
                    // If the count cannot be converted, the method returns 99999, the same value
                    // the outer catch returns after a database error.
                    total = 99999;
                }


                conexao.Desconectar();
                return total;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + sqlCmd + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 99999;
            }
        }

        //********************************************************************
        public List<Escalas> listar(int id_tipo, String sequencia, String condicao, String dataViagem)
        {
            // Builds a new Escalas for every row, with the same null-to-0 and null-to-today
            // fallbacks as carregar. funcao_motorista and funcao_cobrador are not set here, and
            // the names come from funcionarios.nome. condicao and sequencia follow the same rules
            // as in listarDT.
            List<Escalas> listaEscalas = new List<Escalas>();
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("select e.id, e.id_tipo, t.tipo, e.dia, e.escala, e.carro, e.motorista, e.hora_inicial, e.hora_final, e.kms, e.adaptado, e.viagem_especial, d.dia_extenso, e.id_motorista, e.id_cobrador");
            sqlCmd.Append(", e.observacao, e.obs_data_inicial, e.obs_data_final, e.informe_inicial, e.informe_final, e.data_inicio, e.horas_total, e.horas_intervalo, e.horas_trabalho, e.grupo, e.servico");
            sqlCmd.Append(", f.nome as nome_motorista, g.nome as nome_cobrador, h.funcao, i.funcao, e.dia2, e.dia3, e.dia4, e.dia5, e.dia6");
            sqlCmd.Append(" from public.escalas e");
            sqlCmd.Append(" left join public.tipos t on e.id_tipo = t.id");
            sqlCmd.Append(" left join public.dias d on e.dia = d.dia");
            sqlCmd.Append(" left join public.funcionarios f on e.id_motorista = f.id");
            sqlCmd.Append(" left join public.funcionarios g on e.id_cobrador = g.id");
            sqlCmd.Append(" left join public.funcoes h on f.id_funcao = h.id");
            sqlCmd.Append(" left join public.funcoes i on g.id_funcao = i.id");
            sqlCmd.Append(" where e.id_tipo =" + id_tipo + condicao);
            sqlCmd.Append(" order by " + sequencia);

            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd.ToString(), conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                while (result.Read())
                {
                    // Each row object is a full Escalas, so it also gets its own ConexaoPG from
                    // the field initializer.
                    Escalas escalas = new Escalas();
                    escalas.id = Convert.ToInt32(result["id"]);
                    escalas.tipoDescricao = result["tipo"].ToString();
                    try
                    {
                        escalas.id_tipo = Convert.ToInt32(result["id_tipo"]);
                    }
                    catch
                    {
                        escalas.id_tipo = 0;
                    }
                    try
                    {
                        escalas.dia = Convert.ToInt32(result["dia"]);
                    }
                    catch
                    {
                        escalas.dia = 0;
                    }
                    try
                    {
                        escalas.servico = Convert.ToInt32(result["servico"]);
                    }
                    catch
                    {
                        escalas.servico = 0;
                    }
                    escalas.diaDescricao = result["dia_extenso"].ToString();
                    escalas.escala = result["escala"].ToString();
                    escalas.carro = result["carro"].ToString();
                    escalas.grupo = result["grupo"].ToString();
                    escalas.motorista = result["motorista"].ToString();
                    escalas.hora_inicial = result["hora_inicial"].ToString();
                    escalas.hora_final = result["hora_final"].ToString();
                    escalas.horasTotal = result["horas_total"].ToString();
                    escalas.horasIntervalo = result["horas_intervalo"].ToString();
                    escalas.horasTrabalho = result["horas_trabalho"].ToString();
                    escalas.informe_inicial = result["informe_inicial"].ToString();
                    escalas.informe_final = result["informe_final"].ToString();
                    try
                    {
                        escalas.kms = Convert.ToDouble(result["kms"]);
                    }
                    catch
                    {
                        escalas.kms = 0;
                    }
                    try
                    {
                        escalas.adaptado = Convert.ToInt32(result["adaptado"]);
                    }
                    catch
                    {
                        escalas.adaptado = 0;
                    }
                    try
                    {
                        escalas.viagem_especial = Convert.ToInt32(result["viagem_especial"]);
                    }
                    catch
                    {
                        escalas.viagem_especial = 0;
                    }
                    try
                    {
                        escalas.viagem_especial = Convert.ToInt32(result["viagem_especial"]);
                    }
                    catch
                    {
                        escalas.viagem_especial = 0;
                    }
                    try
                    {
                        escalas.obsDataInicial = DateTime.Parse(result["obs_data_inicial"].ToString());
                    }
                    catch
                    {
                        escalas.obsDataInicial = DateTime.Parse(DateTime.Now.ToShortDateString());
                    }
                    try
                    {
                        escalas.obsDataFinal = DateTime.Parse(result["obs_data_final"].ToString());
                    }
                    catch
                    {
                        escalas.obsDataFinal = DateTime.Parse(DateTime.Now.ToShortDateString());
                    }
                    try
                    {
                        escalas.dataInicio = DateTime.Parse(result["data_inicio"].ToString());
                    }
                    catch
                    {

                    }
                    // observacao is read as text, so a null column becomes "".
                    escalas.observacao = result["observacao"].ToString();
                    try
                    {
                        escalas.id_motorista = Convert.ToInt32(result["id_motorista"]);
                    }
                    catch
                    {
                        escalas.id_motorista = 0;
                    }
                    try
                    {
                        escalas.id_cobrador = Convert.ToInt32(result["id_cobrador"]);
                    }
                    catch
                    {
                        escalas.id_cobrador = 0;
                    }
                    try
                    {
                        escalas.dia2 = Convert.ToInt32(result["dia2"]);
                    }
                    catch
                    {
                        escalas.dia2 = 0;
                    }
                    try
                    {
                        escalas.dia3 = Convert.ToInt32(result["dia3"]);
                    }
                    catch
                    {
                        escalas.dia3 = 0;
                    }
                    try
                    {
                        escalas.dia4 = Convert.ToInt32(result["dia4"]);
                    }
                    catch
                    {
                        escalas.dia4 = 0;
                    }
                    try
                    {
                        escalas.dia5 = Convert.ToInt32(result["dia5"]);
                    }
                    catch
                    {
                        escalas.dia5 = 0;
                    }
                    try
                    {
                        escalas.dia6 = Convert.ToInt32(result["dia6"]);
                    }
                    catch
                    {
                        escalas.dia6 = 0;
                    }
                    // Names come from funcionarios.nome, not from nome_escala as in carregar. For
                    // the same id, a list item and a loaded record can therefore show different
                    // name text.
                    escalas.nome_motorista = result["nome_motorista"].ToString();
                    escalas.nome_cobrador = result["nome_cobrador"].ToString();
                    listaEscalas.Add(escalas);
                }
                conexao.Desconectar();
                return listaEscalas;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + sqlCmd + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // null means a database error, while an empty list means no row matched. Callers
                // have to handle both.
                return null;
            }
        }

        //****************************************************************
        public List<Escalas> listarCobrador(int id_tipo, String sequencia, String condicao, DateTime dataViagem)
        {
            // A lighter read for the conductor's side. It joins funcionarios only on id_cobrador,
            // so each item has id, tipo, dia, escala, times, hour totals, id_cobrador,
            // nome_cobrador and funcao_cobrador, and every other property keeps its default.
            List<Escalas> listaEscalas = new List<Escalas>();
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("select e.id, e.id_tipo, t.tipo, e.dia, e.escala, e.hora_inicial, e.hora_final, e.kms, d.dia_extenso");
            sqlCmd.Append(", e.id_motorista, e.id_cobrador, e.horas_total, e.horas_intervalo, e.horas_trabalho");
            sqlCmd.Append(", g.nome_escala as nome_funcionario, i.funcao, e.carro_escala");
            sqlCmd.Append(" from public.escalas e");
            sqlCmd.Append(" left join public.tipos t on e.id_tipo = t.id");
            sqlCmd.Append(" left join public.dias d on e.dia = d.dia");
            sqlCmd.Append(" left join public.funcionarios g on e.id_cobrador = g.id");
            sqlCmd.Append(" left join public.funcoes i on g.id_funcao = i.id");
            // Same precondition as the other list methods: condicao must be empty or start with "
            // and", and sequencia must be a valid ORDER BY list that refers to the selected
            // aliases.
            sqlCmd.Append(" where e.id_tipo =" + id_tipo + condicao);
            sqlCmd.Append(" order by " + sequencia);

            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd.ToString(), conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                while (result.Read())
                {
                    Escalas escalas = new Escalas();
                    escalas.id = Convert.ToInt32(result["id"]);
                    escalas.tipoDescricao = result["tipo"].ToString();
                    try
                    {
                        escalas.id_tipo = Convert.ToInt32(result["id_tipo"]);
                    }
                    catch
                    {
                        escalas.id_tipo = 0;
                    }
                    try
                    {
                        escalas.dia = Convert.ToInt32(result["dia"]);
                    }
                    catch
                    {
                        escalas.dia = 0;
                    }
                    escalas.diaDescricao = result["dia_extenso"].ToString();
                    escalas.escala = result["escala"].ToString();
                    escalas.hora_inicial = result["hora_inicial"].ToString();
                    escalas.hora_final = result["hora_final"].ToString();
                    escalas.horasTotal = result["horas_total"].ToString();
                    escalas.horasIntervalo = result["horas_intervalo"].ToString();
                    escalas.horasTrabalho = result["horas_trabalho"].ToString();
                    try
                    {
                        escalas.id_cobrador = Convert.ToInt32(result["id_cobrador"]);
                    }
                    catch
                    {
                        escalas.id_cobrador = 0;
                    }
                    // The query aliases nome_escala and funcao generically, and only here are they
                    // placed into the cobrador properties.
                    escalas.nome_cobrador = result["nome_funcionario"].ToString();
                    escalas.funcao_cobrador = result["funcao"].ToString();
                    listaEscalas.Add(escalas);
                }
                conexao.Desconectar();
                return listaEscalas;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + sqlCmd + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        //****************************************************************
        public List<Escalas> listarMotorista(int id_tipo, String sequencia, String condicao, DateTime dataViagem)
        {
            // Mirrors listarCobrador, but joins funcionarios on id_motorista, so the generic
            // nome_funcionario and funcao columns fill nome_motorista and funcao_motorista
            // instead.
            List<Escalas> listaEscalas = new List<Escalas>();
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("select e.id, e.id_tipo, t.tipo, e.dia, e.escala, e.hora_inicial, e.hora_final, e.kms, d.dia_extenso");
            sqlCmd.Append(", e.id_motorista, e.id_cobrador, e.horas_total, e.horas_intervalo, e.horas_trabalho");
            sqlCmd.Append(", g.nome_escala as nome_funcionario, i.funcao, e.carro_escala");
            sqlCmd.Append(" from public.escalas e");
            sqlCmd.Append(" left join public.tipos t on e.id_tipo = t.id");
            sqlCmd.Append(" left join public.dias d on e.dia = d.dia");
            sqlCmd.Append(" left join public.funcionarios g on e.id_motorista = g.id");
            sqlCmd.Append(" left join public.funcoes i on g.id_funcao = i.id");
            sqlCmd.Append(" where e.id_tipo =" + id_tipo + condicao);
            sqlCmd.Append(" order by " + sequencia);

            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd.ToString(), conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                while (result.Read())
                {
                    Escalas escalas = new Escalas();
                    escalas.id = Convert.ToInt32(result["id"]);
                    escalas.tipoDescricao = result["tipo"].ToString();
                    try
                    {
                        escalas.id_tipo = Convert.ToInt32(result["id_tipo"]);
                    }
                    catch
                    {
                        escalas.id_tipo = 0;
                    }
                    try
                    {
                        escalas.dia = Convert.ToInt32(result["dia"]);
                    }
                    catch
                    {
                        escalas.dia = 0;
                    }
                    escalas.diaDescricao = result["dia_extenso"].ToString();
                    escalas.escala = result["escala"].ToString();
                    escalas.hora_inicial = result["hora_inicial"].ToString();
                    escalas.hora_final = result["hora_final"].ToString();
                    escalas.horasTotal = result["horas_total"].ToString();
                    escalas.horasIntervalo = result["horas_intervalo"].ToString();
                    escalas.horasTrabalho = result["horas_trabalho"].ToString();
                    try
                    {
                        escalas.id_motorista = Convert.ToInt32(result["id_motorista"]);
                    }
                    catch
                    {
                        escalas.id_motorista = 0;
                    }
                    escalas.nome_motorista = result["nome_funcionario"].ToString();
                    escalas.funcao_motorista = result["funcao"].ToString();
                    listaEscalas.Add(escalas);
                }
                conexao.Desconectar();
                return listaEscalas;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + sqlCmd + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        //*************************************************************
        public int getId()
        {
            // Computes the next id as the current maximum plus one. With ids 1 to 41 present it
            // returns 42. With an empty table MAX is NULL, the DBNull check yields 0 and the
            // result is 1.
            String sqlCmd = "SELECT MAX(id) as id from public.escalas";
            try
            {
                // Calls Desconectar before Conectar so the query starts from a freshly opened
                // connection whatever state an earlier call left conexao in.
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd, conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                int id = 0;
                while (result.Read())
                {
                    // The explicit DBNull test replaces the try/catch pattern used elsewhere.
                    // Without it, Convert.ToInt32 would throw on an empty table.
                    id = (result["id"] == DBNull.Value ? 0 : Convert.ToInt32(result["id"])) + 1;
                }
                conexao.Desconectar();
                return id;
            }
            catch (NpgsqlException e)
            {
                conexao.Desconectar();
                // Besides the dialog, the error text is stored in Global.msg. The return value 0
                // is distinct from any success result, which is at least 1 when ids are
                // non-negative.
                Global.msg = e.Message;
                MessageBox.Show("ERRO! (" + sqlCmd + ") - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        //*************************************************************
        public DateTime dataAtual()
        {
            // Starts with the local date at 00:00, so that is the value returned if the query
            // fails. On success it is replaced by the server's current_date.
            DateTime data = DateTime.Parse(DateTime.Now.ToShortDateString());
            String sqlCmd = "select current_date as data, current_time as hora";
            try
            {
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd, conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                while (result.Read())
                {
                    try
                    {
                        // current_date has no time part, so the converted DateTime is the server's
                        // date at 00:00. The current_time column is selected but not read.
                        data = Convert.ToDateTime(result["data"]);
                    }
                    catch
                    {
                        data = DateTime.Parse(DateTime.Now.ToShortDateString());
                    }
                }
                conexao.Desconectar();
            }
            catch (NpgsqlException e)
            {
                conexao.Desconectar();
                Global.msg = e.Message;
                MessageBox.Show("ERRO! (" + sqlCmd + ") - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return data;
        }

        //*************************************************************
        public List<Escalas> listarCarrosEscala(int tipo, int dia)
        {
            // Returns Escalas objects in which only carro is set, one for each distinct car used
            // by a tipo on a given dia.
            List<Escalas> listaEscalas = new List<Escalas>();
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("select distinct e.carro from public.escalas e");
            // The filter compares text. NULL, "" and "0" all fail "> '0'", so rows with no real
            // car are left out, while "101" passes.
            sqlCmd.Append(" where trim(e.carro) > '0' and e.id_tipo =" + tipo + " and e.dia=" + dia);
            // The order is textual, so "100" sorts before "99".
            sqlCmd.Append(" order by e.carro");

            try
            {
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd.ToString(), conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                while (result.Read())
                {
                    Escalas escalas = new Escalas();
                    escalas.carro = result["carro"].ToString();
                    listaEscalas.Add(escalas);
                }
                conexao.Desconectar();
                return listaEscalas;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + sqlCmd + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        //*************************************************************
        public String GetHoraInicial(int tipo, int dia, int idMotorista)
        {
            String hora = "";
            // Returns the earliest hora_inicial among the rows of this driver on the given tipo
            // and dia, using the column type's own ordering. With no matching rows MIN gives NULL,
            // and the DBNull renders as "", the same value returned on a database error.
            String sqlCmd = "SELECT min(hora_inicial) as hora from public.escalas where id_tipo=" + tipo + " and dia=" + dia + " and id_motorista=" + idMotorista;
            try
            {
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand select = new NpgsqlCommand(sqlCmd, conexao.c);
                NpgsqlDataReader result = select.ExecuteReader();
                while (result.Read())
                {
                    hora = result["hora"].ToString();
                }
                conexao.Desconectar();
                return hora;
            }
            catch (NpgsqlException e)
            {
                conexao.Desconectar();
                Global.msg = e.Message;
                MessageBox.Show("ERRO! (" + sqlCmd + ") - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
    }
}
