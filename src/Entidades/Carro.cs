/*
 * Stores and reads vehicle records in the PostgreSQL table public.carros, and runs a few related
 * lookups on public.escalas, public.simulados and public.empresas. Every method follows one
 * pattern: build the SQL text, call conexao.Conectar, run a single Npgsql command bound to
 * conexao.c, copy any rows into Carro objects, and call conexao.Desconectar on the success path.
 * Carro is both the record and the data-access object, so methods run on one instance while
 * incluir and atualizar read their values from another instance passed in. An NpgsqlException is
 * shown in a MessageBox and becomes a failure value (false, null, 0 or 99999); other exceptions
 * propagate. Several methods paste caller-supplied condition or order text straight into the
 * statement, so that text must already be valid SQL with its own keyword or leading space.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    /// <summary>
    /// One instance of this class carries a single vehicle's column values, and the same instance
    /// also runs the queries that load or save them.
    /// </summary>
    class Carro
    {
        /// <summary>
        /// Created with every Carro, including each throwaway item that the list methods build for
        /// a result row.
        /// </summary>
        Trafego.DAL.ConexaoPG conexao = new Trafego.DAL.ConexaoPG();

        /// <summary>
        /// Key of the row in public.carros. carregar, atualizar, atualizarIdade, atualizarDataFinal
        /// and excluir select their row by this value, and incluir leaves it out of the insert.
        /// </summary>
        public int id { get; set; }
        public string carro { get; set; }
        public int ano { get; set; }
        public string placa { get; set; }
        public string categoria { get; set; }
        public int empresa { get; set; }
        /// <summary>
        /// Filled only by listar, listarGrid and listarCombo, from empresas.nome through a left
        /// join. It is an empty string when the car has no matching empresa.
        /// </summary>
        public string nomeEmpresa { get; set; }
        public DateTime data_inicio { get; set; }
        public DateTime data_final { get; set; }
        public string chassis_fabricante { get; set; }
        public string chassis_modelo { get; set; }
        public string carroceria_modelo { get; set; }
        public int carroceria_assentos { get; set; }
        public int plataforma_elevada { get; set; }
        public int acessibilidade { get; set; }
        public int transmissao_automatica { get; set; }
        public double chassis_valor { get; set; }
        public double carroceria_valor { get; set; }
        public double pneus_valor { get; set; }
        /// <summary>
        /// Stored as an int, not a bool. listarCategoriaIdade and carrosEmpresas count a car as
        /// active only when this equals 0.
        /// </summary>
        public int inativo { get; set; }
        public string tempoUso { get; set; }
        public double mesesUso { get; set; }
        public double mesesRestantes { get; set; }
        public int anosUso { get; set; }
        public int reserva { get; set; }
        public int dps { get; set; }
        /// <summary>
        /// Set only by listarSimulados, from the earliest escala_inicio of the car, converted to
        /// text with ToString.
        /// </summary>
        public string hora_inicio { get; set; }
        public double wkms { get; set; }
        public string whsTrabalho { get; set; }
        public string whsIntervalo { get; set; }
        public string whsTotal { get; set; }
        /// <summary>
        /// The gps fields are loaded only by carregarGPS and written only through atualizarGPS.
        /// incluir and atualizar never touch them.
        /// </summary>
        public DateTime gpsData { get; set; }
        public string gpsLatitude { get; set; }
        public string gpsLongitude { get; set; }
        public string gpsLog { get; set; }
        public int gpsIdViagem { get; set; }
        public int gpsIdItinerario { get; set; }
        public string cor { get; set; }
        public int pessoasEmPe { get; set; }
        /// <summary>
        /// Read by listarCategoriaIdade and written by atualizarIdade. incluir, atualizar, carregar
        /// and the list methods neither save nor load it.
        /// </summary>
        public int idade { get; set; }

        /// <summary>
        /// Inserts one row using the 22 values of the Carro passed in, not of this instance. The
        /// statement has no id, idade or gps columns. Returns true once ExecuteNonQuery completes.
        /// On an NpgsqlException it disconnects, shows the statement with the error, and returns
        /// false.
        /// </summary>
        public bool incluir(Carro carro)
        {
            // The column list and the placeholder list are paired by position. Adding a column
            // means adding it to both lists at the same position, and also adding a matching
            // parameter below.
            string sql = "insert into public.carros (";
            sql += "carro, ano, placa, categoria, empresa, data_inicio, chassis_fabricante, chassis_modelo";
            sql += ", carroceria_modelo, carroceria_assentos, plataforma_elevada, acessibilidade, chassis_valor, carroceria_valor, pneus_valor";
            sql += ", data_final, inativo, dps, reserva, transmissao_automatica, cor, pessoas_em_pe";
            sql += ") values (";
            sql += "@carro, @ano, @placa, @categoria, @empresa, @data_inicio, @chassis_fabricante, @chassis_modelo";
            sql += ", @carroceria_modelo, @carroceria_assentos, @plataforma_elevada, @acessibilidade, @chassis_valor, @carroceria_valor, @pneus_valor";
            sql += ", @data_final, @inativo, @dps, @reserva, @transmissao_automatica, @cor, @pessoas_em_pe";
            sql += ")";

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand();

                // Parameters are matched to placeholders by name, so their order here is free.
                // Each @name in sql still needs an entry, and AddWithValue infers the database
                // type from the C# type of each property.
                comm.Parameters.AddWithValue("@carro", carro.carro);
                comm.Parameters.AddWithValue("@ano", carro.ano);
                comm.Parameters.AddWithValue("@placa", carro.placa);
                comm.Parameters.AddWithValue("@categoria", carro.categoria);
                comm.Parameters.AddWithValue("@empresa", carro.empresa);
                comm.Parameters.AddWithValue("@data_inicio", carro.data_inicio);
                comm.Parameters.AddWithValue("@chassis_fabricante", carro.chassis_fabricante);
                comm.Parameters.AddWithValue("@chassis_modelo", carro.chassis_modelo);
                comm.Parameters.AddWithValue("@carroceria_modelo", carro.carroceria_modelo);
                comm.Parameters.AddWithValue("@carroceria_assentos", carro.carroceria_assentos);
                comm.Parameters.AddWithValue("@plataforma_elevada", carro.plataforma_elevada);
                comm.Parameters.AddWithValue("@acessibilidade", carro.acessibilidade);
                comm.Parameters.AddWithValue("@chassis_valor", carro.chassis_valor);
                comm.Parameters.AddWithValue("@carroceria_valor", carro.carroceria_valor);
                comm.Parameters.AddWithValue("@pneus_valor", carro.pneus_valor);
                comm.Parameters.AddWithValue("@data_final", carro.data_final);
                comm.Parameters.AddWithValue("@inativo", carro.inativo);
                comm.Parameters.AddWithValue("@dps", carro.dps);
                comm.Parameters.AddWithValue("@reserva", carro.reserva);
                comm.Parameters.AddWithValue("@transmissao_automatica", carro.transmissao_automatica);
                comm.Parameters.AddWithValue("@cor", carro.cor);
                comm.Parameters.AddWithValue("@pessoas_em_pe", carro.pessoasEmPe);

                // The command is built empty and receives its connection and text only after
                // Conectar has run.
                comm.Connection = conexao.c;
                comm.CommandText = sql;
                comm.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                // The message shows the full SQL text with its placeholders, not the bound values.
                System.Windows.Forms.MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Overwrites the same 22 columns that incluir writes, on the row whose id equals carro.id.
        /// ExecuteNonQuery's affected-row count is ignored, so an id that matches no row still
        /// returns true.
        /// </summary>
        public bool atualizar(Carro carro)
        {
            string sql = "update public.carros set";
            sql += " carro = @carro";
            sql += ", ano = @ano";
            sql += ", placa = @placa";
            sql += ", categoria = @categoria";
            sql += ", empresa = @empresa";
            sql += ", data_inicio = @data_inicio";
            sql += ", data_final = @data_final";
            sql += ", inativo = @inativo";
            sql += ", chassis_fabricante = @chassis_fabricante";
            sql += ", chassis_modelo = @chassis_modelo";
            sql += ", carroceria_modelo = @carroceria_modelo";
            sql += ", carroceria_assentos = @carroceria_assentos";
            sql += ", plataforma_elevada = @plataforma_elevada";
            sql += ", acessibilidade = @acessibilidade";
            sql += ", chassis_valor = @chassis_valor";
            sql += ", carroceria_valor = @carroceria_valor";
            sql += ", pneus_valor = @pneus_valor";
            sql += ", dps = @dps";
            sql += ", reserva = @reserva";
            sql += ", transmissao_automatica = @transmissao_automatica";
            sql += ", cor = @cor";
            sql += ", pessoas_em_pe = @pessoas_em_pe";
            // The id is an int and is appended as digits. For example, id 12 ends the statement
            // with " where id = 12".
            sql += " where id = " + carro.id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand();

                comm.Parameters.AddWithValue("@carro", carro.carro);
                comm.Parameters.AddWithValue("@ano", carro.ano);
                comm.Parameters.AddWithValue("@placa", carro.placa);
                comm.Parameters.AddWithValue("@categoria", carro.categoria);
                comm.Parameters.AddWithValue("@empresa", carro.empresa);
                comm.Parameters.AddWithValue("@data_inicio", carro.data_inicio);
                comm.Parameters.AddWithValue("@chassis_fabricante", carro.chassis_fabricante);
                comm.Parameters.AddWithValue("@chassis_modelo", carro.chassis_modelo);
                comm.Parameters.AddWithValue("@carroceria_modelo", carro.carroceria_modelo);
                comm.Parameters.AddWithValue("@carroceria_assentos", carro.carroceria_assentos);
                comm.Parameters.AddWithValue("@plataforma_elevada", carro.plataforma_elevada);
                comm.Parameters.AddWithValue("@acessibilidade", carro.acessibilidade);
                comm.Parameters.AddWithValue("@chassis_valor", carro.chassis_valor);
                comm.Parameters.AddWithValue("@carroceria_valor", carro.carroceria_valor);
                comm.Parameters.AddWithValue("@pneus_valor", carro.pneus_valor);
                comm.Parameters.AddWithValue("@data_final", carro.data_final);
                comm.Parameters.AddWithValue("@inativo", carro.inativo);
                comm.Parameters.AddWithValue("@dps", carro.dps);
                comm.Parameters.AddWithValue("@reserva", carro.reserva);
                comm.Parameters.AddWithValue("@transmissao_automatica", carro.transmissao_automatica);
                comm.Parameters.AddWithValue("@cor", carro.cor);
                comm.Parameters.AddWithValue("@pessoas_em_pe", carro.pessoasEmPe);

                comm.Connection = conexao.c;
                comm.CommandText = sql;
                comm.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                System.Windows.Forms.MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes only the idade column of one row, with both ints pasted into the text. For
        /// example, id 12 and idade 5 give "update public.carros set idade = 5 where id = 12".
        /// Returns true even when no row has that id.
        /// </summary>
        public bool atualizarIdade(int id, int idade)
        {
            string sql = "update public.carros set";
            sql += " idade = " + idade + " where id = " + id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand();
                comm.Connection = conexao.c;
                comm.CommandText = sql;
                comm.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                // On an error the MessageBox is shown and false is returned. This catch has no
                // Desconectar call.
                System.Windows.Forms.MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets data_final of the row with this id to the fixed literal in the statement. Returns
        /// true even if the id matches no row.
        /// </summary>
        public bool atualizarDataFinal(int id)
        {
            string sql = "update public.carros set";
            // The quoted value is a text date, so PostgreSQL parses it using the server's
            // DateStyle setting.
            sql += " data_final = '01/01/2100' where id = " + id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand();
                comm.Connection = conexao.c;
                comm.CommandText = sql;
                comm.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Stores the last GPS report for a car. The row is matched by empresa and by the trimmed
        /// carro text, and every matching row is updated. Unlike the other writers, a database
        /// error returns false with no MessageBox.
        /// </summary>
        public bool atualizarGPS(int empresa, string carro, string latitude, string longitude, string log, int idItinerario, int idViagem, string data)
        {
            string sql = "update public.carros set";
            // latitude, longitude and data are pasted in as quoted text with each ' doubled, and
            // null becomes ''. For example, a latitude of -23.5 gives gps_latitude = '-23.5'. Only
            // the log and the car number go through parameters.
            sql += " gps_latitude = '" + (latitude ?? "").Replace("'", "''") + "'";
            sql += ", gps_longitude = '" + (longitude ?? "").Replace("'", "''") + "'";
            sql += ", gps_log = @gps_log";
            sql += ", gps_id_itinerario = " + idItinerario;
            sql += ", gps_id_viagem = " + idViagem;
            sql += ", gps_data = '" + (data ?? "").Replace("'", "''") + "'";
            sql += " where empresa=" + empresa + " and carro=@carro";

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand();
                comm.Parameters.AddWithValue("@gps_log", log ?? "");
                // A null carro makes Trim throw a NullReferenceException. That is not an
                // NpgsqlException, so the catch below does not handle it.
                comm.Parameters.AddWithValue("@carro", carro.Trim());
                comm.Connection = conexao.c;
                comm.CommandText = sql;
                comm.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads only the identity and gps columns of the car matched by empresa and trimmed carro
        /// text. If nothing matches, it returns a blank Carro with id 0, not null. null comes back
        /// only after a database error.
        /// </summary>
        public Carro carregarGPS(int idEmpresa, string carroEmpresa)
        {
            string sql = "select id, carro, empresa";
            sql += ", gps_latitude, gps_longitude, gps_log, gps_id_itinerario, gps_id_viagem, gps_data ";
            sql += " from public.carros where empresa =" + idEmpresa + " and carro = @carro";

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                comm.Parameters.AddWithValue("@carro", carroEmpresa.Trim());
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();

                Carro carro = new Carro();

                // Each row read overwrites the same object, so if several rows match, the last one
                // read is returned.
                while (reader.Read())
                {
                    carro.id = Convert.ToInt32(reader["id"]);
                    carro.carro = reader["carro"].ToString();
                    try { carro.ano = Convert.ToInt32(reader["ano"]); }
                    catch { carro.ano = 0; }
                    try { carro.empresa = Convert.ToInt32(reader["empresa"]); }
                    catch { carro.empresa = 0; }
                    // DBNull.ToString() yields an empty string, so a null text column becomes ""
                    // rather than null.
                    carro.gpsLatitude = reader["gps_latitude"].ToString();
                    carro.gpsLongitude = reader["gps_longitude"].ToString();
                    carro.gpsLog = reader["gps_log"].ToString();
                    // Convert.ToDateTime on DBNull throws. The empty catch then leaves gpsData at
                    // DateTime.MinValue, the default of a new Carro.
                    try { carro.gpsData = Convert.ToDateTime(reader["gps_data"]); }
                    catch { }
                    // Convert.ToInt32 on DBNull throws InvalidCastException, so a null itinerary
                    // or trip id becomes 0.
                    try { carro.gpsIdItinerario = Convert.ToInt32(reader["gps_id_itinerario"]); }
                    catch { carro.gpsIdItinerario = 0; }
                    try { carro.gpsIdViagem = Convert.ToInt32(reader["gps_id_viagem"]); }
                    catch { carro.gpsIdViagem = 0; }
                }
                conexao.Desconectar();
                return carro;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Loads every column that incluir writes for the row with this id, but not idade,
        /// nomeEmpresa or the gps fields. A missing id returns a blank Carro with id 0. A database
        /// error returns null after the MessageBox.
        /// </summary>
        public Carro carregar(int id)
        {
            string sql = "select id, carro, ano, placa, categoria, empresa, data_inicio, data_final, inativo";
            sql += ", chassis_fabricante, chassis_modelo, carroceria_modelo, carroceria_assentos, plataforma_elevada";
            sql += ", acessibilidade, chassis_valor, carroceria_valor, pneus_valor, dps, reserva, transmissao_automatica, cor, pessoas_em_pe";
            sql += " from public.carros where id =" + id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();

                Carro carro = new Carro();

                while (reader.Read())
                {
                    carro.id = Convert.ToInt32(reader["id"]);
                    carro.carro = reader["carro"].ToString();
                    try { carro.ano = Convert.ToInt32(reader["ano"]); }
                    catch { carro.ano = 0; }
                    carro.placa = reader["placa"].ToString();
                    carro.categoria = reader["categoria"].ToString();
                    carro.cor = reader["cor"].ToString();
                    try { carro.empresa = Convert.ToInt32(reader["empresa"]); }
                    catch { carro.empresa = 0; }
                    // When a date column is null, the conversion throws and the empty catch leaves
                    // the property at DateTime.MinValue.
                    try { carro.data_inicio = Convert.ToDateTime(reader["data_inicio"]); }
                    catch { }
                    try { carro.data_final = Convert.ToDateTime(reader["data_final"]); }
                    catch { }
                    try { carro.inativo = Convert.ToInt32(reader["inativo"]); }
                    catch { carro.inativo = 0; }

                    carro.chassis_fabricante = reader["chassis_fabricante"].ToString();
                    carro.chassis_modelo = reader["chassis_modelo"].ToString();
                    carro.carroceria_modelo = reader["carroceria_modelo"].ToString();

                    try { carro.carroceria_assentos = Convert.ToInt32(reader["carroceria_assentos"]); }
                    catch { carro.carroceria_assentos = 0; }
                    try { carro.plataforma_elevada = Convert.ToInt32(reader["plataforma_elevada"]); }
                    catch { carro.plataforma_elevada = 0; }
                    try { carro.acessibilidade = Convert.ToInt32(reader["acessibilidade"]); }
                    catch { carro.acessibilidade = 0; }

                    // Values are read as double. A null becomes 0, so a missing value cannot be
                    // told apart from a real zero.
                    try { carro.chassis_valor = Convert.ToDouble(reader["chassis_valor"]); }
                    catch { carro.chassis_valor = 0; }
                    try { carro.carroceria_valor = Convert.ToDouble(reader["carroceria_valor"]); }
                    catch { carro.carroceria_valor = 0; }
                    try { carro.pneus_valor = Convert.ToDouble(reader["pneus_valor"]); }
                    catch { carro.pneus_valor = 0; }

                    try { carro.dps = Convert.ToInt32(reader["dps"]); }
                    catch { carro.dps = 0; }
                    try { carro.reserva = Convert.ToInt32(reader["reserva"]); }
                    catch { carro.reserva = 0; }
                    try { carro.transmissao_automatica = Convert.ToInt32(reader["transmissao_automatica"]); }
                    catch { carro.transmissao_automatica = 0; }
                    try { carro.pessoasEmPe = Convert.ToInt32(reader["pessoas_em_pe"]); }
                    catch { carro.pessoasEmPe = 0; }
                }
                conexao.Desconectar();
                return carro;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Deletes the row with this id. Returns true whether or not a row existed, and false only
        /// after a database error.
        /// </summary>
        public bool excluir(int id)
        {
            string sql = "delete from public.carros";
            sql += " where id = " + id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand();
                comm.Connection = conexao.c;
                comm.CommandText = sql;
                comm.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// condicao goes right after the table name, so it must be empty or begin with "where". For
        /// example, "where empresa=3" runs "SELECT count(id) as total FROM public.carros where
        /// empresa=3". On a database error it returns 99999, not 0.
        /// </summary>
        public int contador(string condicao)
        {
            // count(id) skips rows whose id is null, and it returns 0 when no row matches.
            string sql = "SELECT count(id) as total FROM public.carros " + condicao;
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                int total = 0;

                while (reader.Read())
                {
                    total = Convert.ToInt32(reader["total"]);
                }
                conexao.Desconectar();
                return total;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 99999;
            }
        }

        /// <summary>
        /// Returns true when at least one public.escalas row has a carro exactly equal to the
        /// argument, with no trimming. A null argument is searched as "". A database error also
        /// returns false, the same result as "not used".
        /// </summary>
        public bool usoEscalas(string carro)
        {
            string sql = "SELECT count(id) as total FROM public.escalas where carro=@carro";
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                comm.Parameters.AddWithValue("@carro", carro ?? "");
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                int total = 0;

                while (reader.Read())
                {
                    total = Convert.ToInt32(reader["total"]);
                }
                conexao.Desconectar();
                if (total == 0) { return false; }
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns every car matching condicao with its empresa name, sorted by a.carro. condicao
        /// follows "where" directly, so it must be a bare predicate using the aliases a and b, such
        /// as "a.empresa=3 and a.inativo=0". An empty condicao leaves "where order by", which
        /// fails. No matching rows gives an empty list; a database error gives null.
        /// </summary>
        public List<Carro> listar(string condicao)
        {
            List<Carro> itens = new List<Carro>();
            string sql = "select a.id, a.carro, a.ano, a.placa, a.categoria, a.data_inicio, a.data_final, a.inativo";
            sql += ", a.empresa, b.nome as nomeempresa";
            sql += ", a.chassis_fabricante, a.chassis_modelo, a.carroceria_modelo, a.carroceria_assentos, a.plataforma_elevada";
            sql += ", a.acessibilidade, a.chassis_valor, a.carroceria_valor, a.pneus_valor, a.dps, a.reserva, a.transmissao_automatica";
            sql += ", a.cor, a.pessoas_em_pe";
            // With a left join, cars whose empresa has no row in public.empresas still appear,
            // with a null nomeempresa.
            sql += " from public.carros a left join public.empresas b on a.empresa=b.id";
            sql += " where " + condicao + " order by a.carro";
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    Carro item = new Carro();
                    item.id = Convert.ToInt32(reader["id"]);
                    item.carro = reader["carro"].ToString();
                    try { item.ano = Convert.ToInt32(reader["ano"]); }
                    catch { item.ano = 0; }
                    item.placa = reader["placa"].ToString();
                    item.categoria = reader["categoria"].ToString();
                    item.cor = reader["cor"].ToString();
                    try { item.empresa = Convert.ToInt32(reader["empresa"]); }
                    catch { item.empresa = 0; }
                    // nomeempresa is null when the join finds no empresa, and ToString turns it
                    // into "".
                    item.nomeEmpresa = reader["nomeempresa"].ToString();
                    try { item.data_inicio = Convert.ToDateTime(reader["data_inicio"]); }
                    catch { }
                    try { item.data_final = Convert.ToDateTime(reader["data_final"]); }
                    catch { }
                    try { item.inativo = Convert.ToInt32(reader["inativo"]); }
                    catch { item.inativo = 0; }

                    item.chassis_fabricante = reader["chassis_fabricante"].ToString();
                    item.chassis_modelo = reader["chassis_modelo"].ToString();
                    item.carroceria_modelo = reader["carroceria_modelo"].ToString();

                    try { item.carroceria_assentos = Convert.ToInt32(reader["carroceria_assentos"]); }
                    catch { item.carroceria_assentos = 0; }
                    try { item.plataforma_elevada = Convert.ToInt32(reader["plataforma_elevada"]); }
                    catch { item.plataforma_elevada = 0; }
                    try { item.acessibilidade = Convert.ToInt32(reader["acessibilidade"]); }
                    catch { item.acessibilidade = 0; }

                    try { item.chassis_valor = Convert.ToDouble(reader["chassis_valor"]); }
                    catch { item.chassis_valor = 0; }
                    try { item.carroceria_valor = Convert.ToDouble(reader["carroceria_valor"]); }
                    catch { item.carroceria_valor = 0; }
                    try { item.pneus_valor = Convert.ToDouble(reader["pneus_valor"]); }
                    catch { item.pneus_valor = 0; }

                    try { item.dps = Convert.ToInt32(reader["dps"]); }
                    catch { item.dps = 0; }
                    try { item.reserva = Convert.ToInt32(reader["reserva"]); }
                    catch { item.reserva = 0; }
                    try { item.transmissao_automatica = Convert.ToInt32(reader["transmissao_automatica"]); }
                    catch { item.transmissao_automatica = 0; }
                    try { item.pessoasEmPe = Convert.ToInt32(reader["pessoas_em_pe"]); }
                    catch { item.pessoasEmPe = 0; }
                    itens.Add(item);
                }
                conexao.Desconectar();
                return itens;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("SQL: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns the distinct grupo values of public.escalas. Each value is wrapped in a Carro
        /// whose carro field holds the group text, with categoria fixed to "CONVENCIONAL" and
        /// reserva and inativo set to 0, so the result has the same shape as a car list. condicao
        /// is a bare predicate placed after "where".
        /// </summary>
        public List<Carro> listarGrupos(string condicao)
        {
            List<Carro> itens = new List<Carro>();
            string sql = "select distinct grupo ";
            sql += " from public.escalas";
            sql += " where " + condicao + " order by grupo";
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    Carro item = new Carro();
                    item.carro = reader["grupo"].ToString();

                    item.categoria = "CONVENCIONAL";
                    item.reserva = 0;
                    item.inativo = 0;
                    itens.Add(item);
                }
                conexao.Desconectar();
                return itens;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Lists each distinct (categoria, idade) pair among the active cars of one empresa,
        /// leaving out rows whose trimmed carro is '0'. For example, three cars of the same
        /// categoria with idade 2, 2 and 5 give two items: (categoria, 2) and (categoria, 5).
        /// </summary>
        public List<Carro> listarCategoriaIdade(int idEmpresa)
        {
            List<Carro> itens = new List<Carro>();
            string sql = "SELECT DISTINCT categoria, idade";
            sql += " FROM public.carros WHERE trim(carro)<>'0' and inativo=0 and empresa=" + idEmpresa;
            sql += " order by categoria, idade";

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    Carro item = new Carro();
                    item.categoria = reader["categoria"].ToString();
                    // A null idade forms its own DISTINCT group in SQL but is stored here as 0. It
                    // can therefore appear next to a real idade 0 item with the same categoria.
                    try { item.idade = Convert.ToInt32(reader["idade"]); }
                    catch { item.idade = 0; }

                    itens.Add(item);
                }
                conexao.Desconectar();
                return itens;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Lists the cars of the simulados rows for one tipo, dia and data. carro_tipo goes into
        /// categoria, and the earliest escala_inicio goes into hora_inicio. A car appearing with
        /// two carro_tipo values yields two items, because DISTINCT covers all the selected
        /// columns.
        /// </summary>
        public List<Carro> listarSimulados(int tipo, int dia, string data, string order)
        {
            List<Carro> itens = new List<Carro>();
            string dataSegura = (data ?? "").Replace("'", "''");
            string sql = "select distinct s.carro, s.carro_tipo";
            // The correlated subquery repeats the outer filters and compares trimmed car text.
            // That way, rows that differ only in padding still count toward the same car's minimum
            // start time.
            sql += ", (select min(escala_inicio) from public.simulados b where b.id_tipo = " + tipo + " and b.dia = " + dia + " and b.data = '" + dataSegura + "' and trim(b.carro)=trim(s.carro)) as hora_inicial";
            // order is appended with no separator, so it must be empty or begin with a space, such
            // as " order by hora_inicial".
            sql += " from public.simulados s where s.id_tipo = " + tipo + " and s.dia = " + dia + " and s.data = '" + dataSegura + "'" + order;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    Carro item = new Carro();
                    item.carro = reader["carro"].ToString();
                    item.categoria = reader["carro_tipo"].ToString();
                    item.hora_inicio = reader["hora_inicial"].ToString();
                    itens.Add(item);
                }
                conexao.Desconectar();
                return itens;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO String: " + sql + Environment.NewLine + "ERRO Tipo: " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Grid variant that reads fewer columns and trims the text fields. The empresa filter is
        /// built in, and condicao and order are appended raw. For example, idEmpresa 3, condicao "
        /// and a.inativo=0" and order " order by a.carro" give "where a.empresa =3 and a.inativo=0
        /// order by a.carro".
        /// </summary>
        public List<Carro> listarGrid(int idEmpresa, string order, string condicao)
        {
            List<Carro> itens = new List<Carro>();
            string sql = "select a.id, a.carro, a.categoria, a.empresa, a.data_inicio, a.data_final, a.placa, a.ano, a.inativo";
            sql += ", b.nome as nomeempresa";
            sql += " from public.carros a left join public.empresas b on a.empresa=b.id";
            sql += " where a.empresa =" + idEmpresa + condicao + order;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    Carro item = new Carro();
                    item.id = Convert.ToInt32(reader["id"]);
                    item.carro = reader["carro"].ToString().Trim();
                    item.placa = reader["placa"].ToString().Trim();
                    item.categoria = reader["categoria"].ToString().Trim();
                    item.nomeEmpresa = reader["nomeempresa"].ToString().Trim();
                    try { item.ano = Convert.ToInt32(reader["ano"]); }
                    catch { item.ano = 0; }
                    try { item.empresa = Convert.ToInt32(reader["empresa"]); }
                    catch { item.empresa = 0; }
                    try { item.inativo = Convert.ToInt32(reader["inativo"]); }
                    catch { item.inativo = 0; }

                    try { item.data_inicio = Convert.ToDateTime(reader["data_inicio"]); }
                    catch { }
                    try { item.data_final = Convert.ToDateTime(reader["data_final"]); }
                    catch { }

                    itens.Add(item);
                }
                conexao.Desconectar();
                return itens;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Like listarGrid, but the SQL has no built-in filter. condicao is appended right after
        /// the join, so it must carry its own " where" clause, and order follows it directly.
        /// </summary>
        public List<Carro> listarCombo(int idEmpresa, string order, string condicao)
        {
            List<Carro> itens = new List<Carro>();
            string sql = "select a.id, a.carro, a.categoria, a.empresa, a.data_inicio, a.data_final, a.placa, a.ano, a.inativo";
            sql += ", b.nome as nomeempresa";
            sql += " from public.carros a left join public.empresas b on a.empresa=b.id";
            sql += condicao + order;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    Carro item = new Carro();
                    item.id = Convert.ToInt32(reader["id"]);
                    // Builds a display label from the car and empresa name. For example, carro "12
                    // " and nomeempresa "Norte" give "12 (Norte)", and a car with no empresa gives
                    // "12 ()". The plain number is not kept anywhere else in the item.
                    item.carro = reader["carro"].ToString().Trim() + " ("+ reader["nomeempresa"].ToString().Trim() + ")";
                    item.placa = reader["placa"].ToString().Trim();
                    item.categoria = reader["categoria"].ToString().Trim();
                    item.nomeEmpresa = reader["nomeempresa"].ToString().Trim();
                    try { item.ano = Convert.ToInt32(reader["ano"]); }
                    catch { item.ano = 0; }
                    try { item.empresa = Convert.ToInt32(reader["empresa"]); }
                    catch { item.empresa = 0; }
                    try { item.inativo = Convert.ToInt32(reader["inativo"]); }
                    catch { item.inativo = 0; }

                    try { item.data_inicio = Convert.ToDateTime(reader["data_inicio"]); }
                    catch { }
                    try { item.data_final = Convert.ToDateTime(reader["data_final"]); }
                    catch { }

                    itens.Add(item);
                }
                conexao.Desconectar();
                return itens;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns one more than the largest id in public.carros, or 1 when the table is empty. For
        /// example, a maximum id of 41 returns 42. On a database error it stores the message in
        /// Global.msg, shows it, and returns 0.
        /// </summary>
        public int getId()
        {
            string sql = "SELECT MAX(id) as id from public.carros";
            try
            {
                conexao.Desconectar();
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                int cod = 0;
                while (reader.Read())
                {
                    // MAX over an empty table returns one row holding NULL. DBNull is therefore
                    // the empty-table case, and it maps to 1.
                    cod = reader["id"] == DBNull.Value ? 1 : Convert.ToInt32(reader["id"]) + 1;
                }
                conexao.Desconectar();
                return cod;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + sql + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Checks whether another row in the same empresa already uses this car text, matched
        /// exactly with no trimming. Rows whose id equals the id argument are ignored, so an edited
        /// record does not collide with itself. For example, if row 7 holds "12", editing id 7
        /// returns false and checking with id 0 returns true.
        /// </summary>
        public bool carroExistente(int empresa, int id, string carroGravar)
        {
            bool carroExiste = false;
            string sql = "select id, carro, empresa";
            sql += " from public.carros where carro = @carro and empresa = " + empresa;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                comm.Parameters.AddWithValue("@carro", carroGravar ?? "");
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    // The Carro built here only holds the row's id for the comparison below and is
                    // then discarded.
                    Carro carro = new Carro();
                    carro.id = Convert.ToInt32(reader["id"]);
                    carro.carro = reader["carro"].ToString();

                    if (carro.id != id) { carroExiste = true; }
                }
                conexao.Desconectar();
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                carroExiste = false;
            }
            return carroExiste;
        }

        /// <summary>
        /// Counts the rows of one empresa whose trimmed carro equals the argument. Only the stored
        /// value is trimmed, so "12" matches a stored "12  ", but an argument of " 12" matches
        /// nothing. A database error returns 0.
        /// </summary>
        public int carroMovimento(int empresa, string carroVerificar)
        {
            int total = 0;
            string sql = "select count(*) as total ";
            sql += " from public.carros where trim(carro) = @carro and empresa = " + empresa;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                comm.Parameters.AddWithValue("@carro", carroVerificar ?? "");
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    total = Convert.ToInt32(reader["total"]);
                }
                conexao.Desconectar();
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                total = 0;
            }
            return total;
        }

        /// <summary>
        /// Counts the active cars of one empresa, leaving out the CATRACA category. A database
        /// error returns 0, because total is still 0 when the catch runs.
        /// </summary>
        public int carrosEmpresas(int idEmpresa)
        {
            // carro>'0' is a text comparison, so '0', '' and anything that sorts before '0' are
            // excluded. Rows with a null carro or a null categoria also drop out, because
            // comparisons with NULL are never true.
            string sql1 = " where empresa=" + idEmpresa + " and inativo=0 and carro>'0' and categoria<>'CATRACA'";

            int total = 0;
            string sql = "SELECT count(id) as total FROM public.carros " + sql1;
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comm = new Npgsql.NpgsqlCommand(sql, conexao.c);
                Npgsql.NpgsqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    total = Convert.ToInt32(reader["total"]);
                }
                conexao.Desconectar();
                return total;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return total;
            }
        }
    }
}
