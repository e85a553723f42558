/*
 * Stores and reads trip-tracking rows in the PostgreSQL table public.acompanha through Npgsql: one
 * insert, deletes, several narrow updates, counts, sums, time lookups and listings that return
 * either typed lists or DataTables. Methods that use a reader or run a write call Conectar on the
 * instance's own ConexaoPG, run one command on conexao.c and then call Desconectar, while the
 * DataTable listings instead fill through the shared ConexaoDT.Connection with a data adapter.
 * Callers pass filter and ordering text as condicao and sequencia, and it is appended to the SQL
 * exactly as given, so it must carry its own "where" or "order by" keywords and leading spaces.
 * Date strings are bound as @data through AdicionarData, after Validacoes.dataBD in excluir,
 * verificarDia, verificarDiaViagem and viagemDuplicada, but as given in HoraInicial and HoraFinal.
 * An NpgsqlException is shown in a MessageBox and turned into false, 0, null or "00:00", so
 * callers see a plain return value rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trafego.DAL;
using Trafego.Negocio;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace Trafego.Entidades
{
    /// <summary>
    /// Acts both as the in-memory shape of one acompanha row and as the object that runs the SQL:
    /// callers fill a separate instance's properties and pass it as an argument. The SQL methods
    /// read only their parameters and the conexao field, never the properties of the instance they
    /// are called on, so the object holding the data and the object making the call can be the same
    /// or different.
    /// </summary>
    public class Acompanhamento
    {
        public int id { get; set; }
        /// <summary>
        /// incluir binds this as a DateTime, while the delete and count methods filter with date
        /// strings. The readers leave it at DateTime.MinValue when the column cannot be converted.
        /// </summary>
        public DateTime data { get; set; }
        public string carro { get; set; }
        /// <summary>
        /// Written by incluir and changed afterwards only by atualizar_carroConfere. carro itself
        /// is changed by atualizar_carro and atualizar_motorista_carro.
        /// </summary>
        public string carro_confere { get; set; }
        public string hora_chegada_terminal { get; set; }
        public string hora_saida_terminal { get; set; }
        /// <summary>
        /// Both click counters default to 0 in the readers when the column is NULL or not numeric.
        /// atualizar_viagem rewrites the departure one and atualizar_chegada the arrival one.
        /// </summary>
        public int click_chegada_terminal { get; set; }
        public int click_saida_terminal { get; set; }
        public string motorista { get; set; }
        public string escala { get; set; }
        public string trajeto_ida { get; set; }
        public string trajeto_volta { get; set; }
        public int id_itinerario { get; set; }
        /// <summary>
        /// Written by incluir but read back only by carregar. listar and the DataTable listings do
        /// not select it.
        /// </summary>
        public int id_itinerario_nome { get; set; }
        public string itinerario { get; set; }
        public string complemento { get; set; }
        public string hora_saida { get; set; }
        public string hora_volta { get; set; }
        public string hora_acerto { get; set; }
        /// <summary>
        /// Stored in and read from the column maquina_fiscal, so the property name does not match
        /// the column name.
        /// </summary>
        public string maquina { get; set; }
        /// <summary>
        /// The readers fall back to 1 here, not 0, when the column cannot be converted. Code
        /// testing for a missing terminal must therefore not rely on 0.
        /// </summary>
        public int terminal { get; set; }
        public string observ_fiscal { get; set; }
        /// <summary>
        /// atualizarSubstituicaoKms overwrites kms together with substituicao_kms, while
        /// kms_original is written only by incluir. After a substitution the two km fields can
        /// therefore differ.
        /// </summary>
        public double kms { get; set; }
        public double kms_original { get; set; }
        public int adaptado { get; set; }
        public int id_escalas_viagens { get; set; }
        public string plataforma { get; set; }
        public int excluirViagem { get; set; }
        public int ocioso { get; set; }
        public string hora_escala { get; set; }
        public string horario_dia { get; set; }
        public int dia { get; set; }
        public int id_escala { get; set; }
        public int cancelado { get; set; }
        public int excluir_catraca { get; set; }
        public string local_saida { get; set; }
        public string local_chegada { get; set; }
        public int substituicao { get; set; }
        public int substituicao_id { get; set; }
        public double substituicao_kms { get; set; }
        public int id_tipo { get; set; }
        /// <summary>
        /// Filled only from the left joins on public.tipos and public.empresas in listar. No insert
        /// or update writes it, and it stays empty when the join finds no match.
        /// </summary>
        public string tipoDescricao { get; set; }
        public int id_empresa { get; set; }
        public string empresaDescricao { get; set; }
        /// <summary>
        /// These three informe and observacao fields are not columns. listar copies its
        /// informeInicial, informeFinal and observacao arguments unchanged into every row it
        /// returns.
        /// </summary>
        public string informe_inicial { get; set; }
        public string informe_final { get; set; }
        public string informe_viagem { get; set; }
        /// <summary>
        /// Read from and written to the column aviso_viagem.
        /// </summary>
        public string avisoViagem { get; set; }
        public string observacaoEscala { get; set; }
        public int id_motorista { get; set; }
        /// <summary>
        /// The catraca and hodometro readings are filled only by carregar. incluir does not insert
        /// them.
        /// </summary>
        public int catraca_inicial { get; set; }
        public int catraca_final { get; set; }
        public int hodometro_inicial { get; set; }
        public int hodometro_final { get; set; }
        /// <summary>
        /// incluir writes this to motorista_log. No method here reads it back.
        /// </summary>
        public string MotoristaLog { get; set; }
        /// <summary>
        /// incluir writes this to substituicao_motivo. No method here reads it back.
        /// </summary>
        public string substituicaoMotivo { get; set; }
        public int ocultarMarcha { get; set; }
        /// <summary>
        /// planilhaUtilizacao and desativada are read back only by listarFatorUtilizacao, which
        /// defaults them to 0.
        /// </summary>
        public int planilhaUtilizacao { get; set; }
        public int desativada { get; set; }
        public int servico { get; set; }

        /// <summary>
        /// One connection wrapper per instance. Every reader or write method calls Conectar before
        /// using conexao.c and Desconectar after it on the success path, so two commands on the
        /// same instance run one after the other. viagemDuplicada deletes through new instances so
        /// that each delete gets its own connection while this one still has an open reader.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        private static void AdicionarData(NpgsqlCommand command, string valor)
        {
            command.Parameters.Add(new NpgsqlParameter("@data", NpgsqlDbType.Unknown) { Value = valor ?? string.Empty });
        }
        
        /// <summary>
        /// Inserts one acompanha row built from the argument's properties and returns true when the
        /// command ran. The column list and the values list must keep the same length and order,
        /// pairing each column with its parameter. The id property is not part of either list, so
        /// the argument's id is neither written nor refreshed after the insert.
        /// </summary>
        public bool incluir(Acompanhamento acompanhamento)
        {
            string SQL = "insert into public.acompanha (";
            SQL += "data, carro, hora_chegada_terminal, hora_saida_terminal, click_chegada_terminal, click_saida_terminal";
            SQL += ", motorista, escala, trajeto_ida, trajeto_volta, id_itinerario, itinerario, complemento, hora_saida, hora_volta, id_itinerario_nome";
            SQL += ", maquina_fiscal, observ_fiscal, terminal, kms, adaptado, id_escalas_viagens, plataforma, excluir_viagem, carro_confere, cancelado";
            SQL += ", ocioso, hora_escala, horario_dia, dia, id_escala, excluir_catraca, local_saida, local_chegada, substituicao, substituicao_id, substituicao_kms";
            SQL += ", id_tipo, id_empresa, kms_original, id_motorista, aviso_viagem, servico, substituicao_motivo, motorista_log";
            SQL += ", ocultar_marcha, planilha_utilizacao, desativada, hora_acerto";
            SQL += ") values (@data, @carro, @hora_chegada_terminal, @hora_saida_terminal, @click_chegada_terminal, @click_saida_terminal";
            SQL += ", @motorista, @escala, @trajeto_ida, @trajeto_volta, @id_itinerario, @itinerario, @complemento, @hora_saida, @hora_volta, @id_itinerario_nome";
            SQL += ", @maquina_fiscal, @observ_fiscal, @terminal, @kms, @adaptado, @id_escalas_viagens, @plataforma, @excluir, @carro_confere, @cancelado";
            SQL += ", @ocioso, @hora_escala, @horario_dia, @dia, @id_escala, @excluir_catraca, @local_saida, @local_chegada, @substituicao, @substituicao_id, @substituicao_kms";
            SQL += ", @id_tipo, @id_empresa, @kms_original, @id_motorista, @aviso_viagem, @servico, @substituicao_motivo, @motorista_log";
            SQL += ", @ocultar_marcha, @planilha_utilizacao, @desativada, @hora_acerto)";

            // Only NpgsqlException is caught. Any other exception, for example from Conectar
            // itself, goes straight to the caller.
            try
            {
                conexao.Conectar();

                // Parameters are matched to the SQL by name, so the order of the AddWithValue
                // calls below does not have to follow the column order. A parameter missing from
                // this list, or one named differently from the SQL, makes the command fail.
                NpgsqlCommand command = new NpgsqlCommand();
                // Bound as a DateTime through AddWithValue, unlike the string dates that the
                // filter methods pass through AdicionarData.
                command.Parameters.AddWithValue("@data", acompanhamento.data);
                command.Parameters.AddWithValue("@carro", acompanhamento.carro);
                command.Parameters.AddWithValue("@hora_chegada_terminal", acompanhamento.hora_chegada_terminal);
                command.Parameters.AddWithValue("@hora_saida_terminal", acompanhamento.hora_saida_terminal);
                command.Parameters.AddWithValue("@click_chegada_terminal", acompanhamento.click_chegada_terminal);
                command.Parameters.AddWithValue("@click_saida_terminal", acompanhamento.click_saida_terminal);
                command.Parameters.AddWithValue("@motorista", acompanhamento.motorista);
                command.Parameters.AddWithValue("@escala", acompanhamento.escala);
                command.Parameters.AddWithValue("@trajeto_ida", acompanhamento.trajeto_ida);
                command.Parameters.AddWithValue("@trajeto_volta", acompanhamento.trajeto_volta);
                command.Parameters.AddWithValue("@id_itinerario", acompanhamento.id_itinerario);
                command.Parameters.AddWithValue("@id_itinerario_nome", acompanhamento.id_itinerario_nome);
                command.Parameters.AddWithValue("@itinerario", acompanhamento.itinerario);
                command.Parameters.AddWithValue("@complemento", acompanhamento.complemento);
                command.Parameters.AddWithValue("@hora_saida", acompanhamento.hora_saida);
                command.Parameters.AddWithValue("@hora_volta", acompanhamento.hora_volta);
                // The property is named maquina but the parameter and column are maquina_fiscal.
                command.Parameters.AddWithValue("@maquina_fiscal", acompanhamento.maquina);
                command.Parameters.AddWithValue("@observ_fiscal", acompanhamento.observ_fiscal);
                command.Parameters.AddWithValue("@terminal", acompanhamento.terminal);
                command.Parameters.AddWithValue("@kms", acompanhamento.kms);
                command.Parameters.AddWithValue("@kms_original", acompanhamento.kms_original);
                command.Parameters.AddWithValue("@adaptado", acompanhamento.adaptado);
                command.Parameters.AddWithValue("@id_escalas_viagens", acompanhamento.id_escalas_viagens);
                command.Parameters.AddWithValue("@plataforma", acompanhamento.plataforma);
                // The parameter is @excluir, matching the values list, while the column it fills
                // is excluir_viagem.
                command.Parameters.AddWithValue("@excluir", acompanhamento.excluirViagem);
                command.Parameters.AddWithValue("@carro_confere", acompanhamento.carro_confere);
                command.Parameters.AddWithValue("@cancelado", acompanhamento.cancelado);
                command.Parameters.AddWithValue("@ocioso", acompanhamento.ocioso);
                command.Parameters.AddWithValue("@hora_escala", acompanhamento.hora_escala);
                command.Parameters.AddWithValue("@horario_dia", acompanhamento.horario_dia);
                command.Parameters.AddWithValue("@dia", acompanhamento.dia);
                command.Parameters.AddWithValue("@id_escala", acompanhamento.id_escala);
                command.Parameters.AddWithValue("@excluir_catraca", acompanhamento.excluir_catraca);
                command.Parameters.AddWithValue("@local_saida", acompanhamento.local_saida);
                command.Parameters.AddWithValue("@local_chegada", acompanhamento.local_chegada);
                command.Parameters.AddWithValue("@substituicao", acompanhamento.substituicao);
                command.Parameters.AddWithValue("@substituicao_id", acompanhamento.substituicao_id);
                command.Parameters.AddWithValue("@substituicao_kms", acompanhamento.substituicao_kms);
                command.Parameters.AddWithValue("@id_tipo", acompanhamento.id_tipo);
                command.Parameters.AddWithValue("@id_empresa", acompanhamento.id_empresa);
                command.Parameters.AddWithValue("@id_motorista", acompanhamento.id_motorista);
                // The property avisoViagem fills the parameter and column named aviso_viagem.
                command.Parameters.AddWithValue("@aviso_viagem", acompanhamento.avisoViagem);
                command.Parameters.AddWithValue("@servico", acompanhamento.servico);
                command.Parameters.AddWithValue("@substituicao_motivo", acompanhamento.substituicaoMotivo);
                command.Parameters.AddWithValue("@motorista_log", acompanhamento.MotoristaLog);
                command.Parameters.AddWithValue("@ocultar_marcha", acompanhamento.ocultarMarcha);
                command.Parameters.AddWithValue("@planilha_utilizacao", acompanhamento.planilhaUtilizacao);
                command.Parameters.AddWithValue("@desativada", acompanhamento.desativada);
                command.Parameters.AddWithValue("@hora_acerto", acompanhamento.hora_acerto);
                // The connection is attached only after Conectar has run, so conexao.c is the live
                // connection opened for this call.
                command.Connection = conexao.c;
                command.CommandText = SQL;
                // The affected-row count is ignored. Success is reported only by the absence of an
                // NpgsqlException.
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                // The user sees the database message and the caller receives false. No partial
                // state needs cleanup because the insert is a single statement.
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public bool excluir(int tipo, string data)
        {
            string SQL = "delete from public.acompanha";
            SQL += " where id_tipo = " + tipo + " and data = @data";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                // Bound as untyped text so the server compares it with the data column in that
                // column's own type.
                AdicionarData(command, Validacoes.dataBD(data));

                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                // The message is prefixed with "ERRO!" here and in excluirId, unlike in the other
                // methods.
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Deletes the single row with this id. The int is concatenated as digits, and the result
        /// is true whenever no NpgsqlException occurs, including when no row had that id.
        /// </summary>
        public bool excluirId(int id)
        {
            string SQL = "delete from public.acompanha";
            SQL += " where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();

                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns true when at least one acompanha row exists on the given date, for any tipo or
        /// empresa. count(*) always yields exactly one row, so the loop runs once, and the result
        /// is false both for zero rows and after a database error that was shown to the user.
        /// </summary>
        public bool verificarDia(string data)
        {
            bool resultado = false;
            string SQL = "select count(*) as total";
            SQL += " from public.acompanha";
            SQL += " where data = @data";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                AdicionarData(command, Validacoes.dataBD(data));
                NpgsqlDataReader dr = command.ExecuteReader();
                // count(*) always comes back as one row, so this loop reads exactly one value.
                while (dr.Read())
                {
                    var total = Convert.ToInt32(dr["total"]);
                    if (total != 0)
                    {
                        resultado = true;
                    }
                }

                conexao.Desconectar();
                return resultado;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return resultado;
            }
        }

        /// <summary>
        /// Counts the rows of one date that belong to one id_escalas_viagens. With 0 rows, or after
        /// a shown database error, it returns 0, so a caller cannot tell "none" from "failed" once
        /// the message is dismissed. A result above 1 is what viagemDuplicada then reduces.
        /// </summary>
        public int verificarDiaViagem(string data, int idEscalaViagem)
        {
            string SQL = "select count(*) as total";
            SQL += " from public.acompanha";
            SQL += " where data = @data and id_escalas_viagens =" + idEscalaViagem;
            int resultado = 0;
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                AdicionarData(command, Validacoes.dataBD(data));
                NpgsqlDataReader dr = command.ExecuteReader();
                while (dr.Read())
                {
                    // The single count row is copied as is. Callers compare it with 0 or 1
                    // themselves.
                    resultado = Convert.ToInt32(dr["total"]);
                }

                conexao.Desconectar();
                return resultado;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return resultado;
            }
        }

        /// <summary>
        /// Keeps one row per date and id_escalas_viagens and deletes the others. Rows come sorted
        /// by id, the first (lowest id) is kept, and every later one is deleted through excluirId.
        /// For example, ids 10, 14 and 20 give i=1 keeping 10, i=2 deleting 14, and i=3 deleting
        /// 20.
        /// </summary>
        public void viagemDuplicada(string data, int idEscalaViagem)
        {
            string SQL = "select id, data, id_escalas_viagens";
            SQL += " from public.acompanha where data=@data and id_escalas_viagens=" + idEscalaViagem + " order by id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                AdicionarData(command, Validacoes.dataBD(data));
                NpgsqlDataReader dr = command.ExecuteReader();
                // i counts the rows read so far, starting at 1, so the test i > 1 skips only the
                // first row of the ordered result.
                int i = 1;
                int idApagar = 1;
                while (dr.Read())
                {
                    if (i > 1)
                    {
                        // A new instance is used for each delete because this instance's
                        // connection still has the reader open. Its excluirId opens and closes its
                        // own ConexaoPG, so every duplicate costs one extra connection round.
                        Acompanhamento editar = new Acompanhamento();
                        idApagar = Convert.ToInt32(dr["id"]);
                        editar.excluirId(idApagar);
                    }
                    i++;
                }

                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the full joined listing as a DataTable for grids, with columns such as
        /// observacao, fiscalcmtc and the catraca and hodometro readings that listar does not map.
        /// condicao is appended first and sequencia after it, for example condicao " where
        /// a.id_tipo = 2" followed by sequencia " order by a.hora_saida", and both may use the
        /// alias a.
        /// </summary>
        public DataTable listarTable(string sequencia, string condicao)
        {
            string SQL = "select a.id, a.data, a.carro, a.carro_confere, a.motorista, a.escala, a.adaptado, a.cancelado, a.catraca_inicial, a.catraca_final";
            SQL += ", a.hora_chegada_terminal, a.hora_saida_terminal, a.click_chegada_terminal, a.click_saida_terminal, a.hodometro_inicial, a.hodometro_final";
            SQL += ", a.trajeto_ida, a.trajeto_volta, a.itinerario, a.complemento, a.hora_saida, a.hora_volta";
            SQL += ", a.maquina_fiscal, a.observ_fiscal, a.terminal, a.observacao, a.fiscalcmtc, a.kms, a.id_itinerario, a.id_escalas_viagens, a.plataforma, a.excluir_viagem";
            SQL += ", a.ocioso, a.hora_escala, a.horario_dia, a.dia, a.id_escala, a.excluir_catraca, a.local_saida, a.local_chegada, a.substituicao, a.substituicao_id, a.substituicao_kms";
            // PostgreSQL folds unquoted aliases to lowercase, so the DataTable columns come back
            // as tipodescricao and empresadescricao.
            SQL += ", a.id_tipo, a.id_empresa, a.id_motorista, a.kms_original, a.servico, b.tipo as tipoDescricao, c.nome as empresaDescricao";
            SQL += " from public.acompanha a ";
            SQL += " left join public.tipos b on a.id_tipo=b.id";
            // Left joins keep every acompanha row even when its id_tipo or id_empresa has no
            // match. The description columns are then NULL in the table.
            SQL += " left join public.empresas c on a.id_empresa=c.id " + condicao + sequencia;

            try
            {
                // The shared ConexaoDT connection is used instead of conexao. The data adapter
                // opens it for Fill and closes it again if it was closed before the call, so
                // Conectar and Desconectar are not needed here.
                NpgsqlConnection sqlCon = ConexaoDT.Connection;

                NpgsqlDataAdapter sqlda = new NpgsqlDataAdapter();
                sqlda.SelectCommand = new NpgsqlCommand(SQL, sqlCon);
                DataTable dtbl = new DataTable();
                sqlda.Fill(dtbl);

                return dtbl;
            }
            catch (NpgsqlException ex)
            {
                // The full SQL text is shown together with the error so the appended condicao and
                // sequencia can be checked. The caller receives null and must test for it before
                // binding.
                MessageBox.Show("DATATABLE String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Narrow listing of six columns with no joins. The alias a is kept so that the same
        /// condicao strings written for listarTable, using a. prefixes, still work here.
        /// </summary>
        public DataTable listarTableAcompanhaPublico(string sequencia, string condicao)
        {
            string SQL = "select a.id, a.data, a.itinerario, a.hora_saida, a.carro, a.click_saida_terminal";
            SQL += " from public.acompanha a " + condicao + sequencia;

            try
            {
                NpgsqlConnection sqlCon = ConexaoDT.Connection;

                NpgsqlDataAdapter sqlda = new NpgsqlDataAdapter();
                sqlda.SelectCommand = new NpgsqlCommand(SQL, sqlCon);
                DataTable dtbl = new DataTable();
                sqlda.Fill(dtbl);

                return dtbl;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns each distinct combination of escala, servico, id_escala, data, the two
        /// descriptions and id_empresa. Because the data column is part of the distinct list, the
        /// same escala on two dates gives two rows. The ordering by escala is fixed, so condicao
        /// must contain only filtering text and no order by.
        /// </summary>
        public DataTable listarEscalasTable(string condicao)
        {
            string SQL = "select distinct a.escala, a.servico, a.id_escala, a.data, b.tipo as tipoDescricao, c.nome as empresaDescricao, a.id_empresa";
            SQL += " from public.acompanha a";
            SQL += " left join public.tipos b on a.id_tipo=b.id";
            SQL += " left join public.empresas c on a.id_empresa=c.id " + condicao + " order by escala";

            try
            {
                NpgsqlConnection sqlCon = ConexaoDT.Connection;

                NpgsqlDataAdapter sqlda = new NpgsqlDataAdapter();
                sqlda.SelectCommand = new NpgsqlCommand(SQL, sqlCon);
                DataTable dtbl = new DataTable();
                sqlda.Fill(dtbl);

                return dtbl;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Lists the trips of a filter sorted by hora_saida. No space separates the table name from
        /// condicao, so condicao must begin with one, as in " where id_escala = 5". An empty
        /// condicao lists the whole table.
        /// </summary>
        public DataTable listarEscalasViagensTable(string condicao)
        {
            string SQL = "select id, id_escalas_viagens, itinerario, carro, motorista, hora_saida, servico";
            SQL += " from public.acompanha" + condicao + " order by hora_saida";

            try
            {
                NpgsqlConnection sqlCon = ConexaoDT.Connection;

                NpgsqlDataAdapter sqlda = new NpgsqlDataAdapter();
                sqlda.SelectCommand = new NpgsqlCommand(SQL, sqlCon);
                DataTable dtbl = new DataTable();
                sqlda.Fill(dtbl);

                return dtbl;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Builds typed rows with only the columns needed for a usage report. Unlike listar, this
        /// method takes condicao first and sequencia second, so swapped arguments would place the
        /// ordering text before the filter. Text columns turn NULL into "" through ToString, and
        /// each numeric column turns NULL or unconvertible values into 0 through its own try/catch.
        /// </summary>
        public List<Acompanhamento> listarFatorUtilizacao(string condicao, string sequencia)
        {
            string SQL = "select id, data, id_empresa, itinerario, complemento, escala, carro, motorista, kms";
            SQL += ", hora_saida, hora_volta, hora_acerto, ocioso, planilha_utilizacao, desativada, dia, horario_dia";
            SQL += " from public.acompanha a " + condicao + sequencia;
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();
                List<Acompanhamento> listar = new List<Acompanhamento>();
                while (dr.Read())
                {
                    // id is converted without a guard. A NULL id would raise a non-Npgsql
                    // exception that leaves this method and reaches the caller.
                    var adicionar = new Acompanhamento()
                    {
                        id = Convert.ToInt32(dr["id"])
                    };
                    // An empty catch leaves data at DateTime.MinValue when the column is NULL,
                    // because Convert.ToDateTime throws on DBNull.
                    try
                    {
                        adicionar.data = Convert.ToDateTime(dr["data"]);
                    }
                    catch { }
                    try
                    {
                        // Convert.ToInt32 throws InvalidCastException on DBNull, and the catch
                        // turns that into 0. The same pattern repeats for every numeric field
                        // below.
                        adicionar.id_empresa = Convert.ToInt32(dr["id_empresa"]);                        
                    }
                    catch
                    {
                        adicionar.id_empresa = 0;
                    }
                    adicionar.itinerario = dr["itinerario"].ToString();
                    adicionar.complemento = dr["complemento"].ToString();
                    adicionar.escala = dr["escala"].ToString();
                    adicionar.carro = dr["carro"].ToString();
                    adicionar.motorista = dr["motorista"].ToString();
                    try
                    {
                        adicionar.kms = Convert.ToDouble(dr["kms"]);
                    }
                    catch
                    {
                        adicionar.kms = 0.0;
                    }
                    adicionar.hora_saida = dr["hora_saida"].ToString();
                    adicionar.hora_volta = dr["hora_volta"].ToString();
                    adicionar.hora_acerto = dr["hora_acerto"].ToString();
                    try
                    {
                        adicionar.ocioso = Convert.ToInt32(dr["ocioso"]);
                    }
                    catch
                    {
                        adicionar.ocioso = 0;
                    }
                    try
                    {
                        adicionar.planilhaUtilizacao = Convert.ToInt32(dr["planilha_utilizacao"]);
                    }
                    catch
                    {
                        adicionar.planilhaUtilizacao = 0;
                    }
                    try
                    {
                        adicionar.desativada = Convert.ToInt32(dr["desativada"]);
                    }
                    catch
                    {
                        adicionar.desativada = 0;
                    }
                    try
                    {
                        adicionar.dia = Convert.ToInt32(dr["dia"]);
                    }
                    catch
                    {
                        adicionar.dia = 0;
                    }
                    adicionar.horario_dia = dr["horario_dia"].ToString();

                    // Each row becomes a new instance. The list keeps database order, which
                    // sequencia controls.
                    listar.Add(adicionar);
                }

                // Desconectar runs after the reader loop has finished. The list is returned only
                // after that, so the caller never holds an open reader.
                conexao.Desconectar();
                return listar;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns fully mapped rows from the same joined query as listarTable, plus aviso_viagem.
        /// Arguments go sequencia first and condicao second, and the SQL appends condicao before
        /// sequencia. The three trailing string arguments are copied into every returned row. The
        /// result is null only after a shown NpgsqlException, and an empty list when nothing
        /// matches.
        /// </summary>
        public List<Acompanhamento> listar(string sequencia, string condicao, string informeInicial, string informeFinal, string observacao)
        {
            string SQL = "select a.id, a.data, a.carro, a.carro_confere, a.motorista, a.escala, a.adaptado, a.cancelado";
            SQL += ", a.hora_chegada_terminal, a.hora_saida_terminal, a.click_chegada_terminal, a.click_saida_terminal";
            SQL += ", a.trajeto_ida, a.trajeto_volta, a.itinerario, a.complemento, a.hora_saida, a.hora_volta";
            SQL += ", a.maquina_fiscal, a.observ_fiscal, a.terminal, a.observacao, a.fiscalcmtc, a.kms, a.id_itinerario, a.id_escalas_viagens, a.plataforma, a.excluir_viagem";
            SQL += ", a.ocioso, a.hora_escala, a.horario_dia, a.dia, a.id_escala, a.excluir_catraca, a.local_saida, a.local_chegada, a.substituicao, a.substituicao_id, a.substituicao_kms";
            SQL += ", a.id_tipo, a.id_empresa, a.kms_original, a.aviso_viagem, a.servico, b.tipo as tipoDescricao, c.nome as empresaDescricao";
            SQL += " from public.acompanha a ";
            SQL += " left join public.tipos b on a.id_tipo=b.id";
            SQL += " left join public.empresas c on a.id_empresa=c.id " + condicao + sequencia;
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();
                List<Acompanhamento> listar = new List<Acompanhamento>();
                while (dr.Read())
                {
                    var adicionar = new Acompanhamento()
                    {
                        id = Convert.ToInt32(dr["id"])
                    };
                    try
                    {
                        adicionar.data = Convert.ToDateTime(dr["data"]);
                    }
                    catch { }
                    // terminal falls back to 1 rather than 0, the same default that carregar uses.
                    try
                    {
                        adicionar.terminal = Convert.ToInt32(dr["terminal"]);
                    }
                    catch
                    {
                        adicionar.terminal = 1;
                    }
                    adicionar.carro = dr["carro"].ToString();
                    adicionar.carro_confere = dr["carro_confere"].ToString();
                    adicionar.motorista = dr["motorista"].ToString();
                    adicionar.escala = dr["escala"].ToString();
                    try
                    {
                        adicionar.adaptado = Convert.ToInt32(dr["adaptado"]);
                    }
                    catch
                    {
                        adicionar.adaptado = 0;
                    }
                    adicionar.hora_chegada_terminal = dr["hora_chegada_terminal"].ToString();
                    adicionar.hora_saida_terminal = dr["hora_saida_terminal"].ToString();
                    try
                    {
                        adicionar.click_chegada_terminal = Convert.ToInt32(dr["click_chegada_terminal"]);
                    }
                    catch
                    {
                        adicionar.click_chegada_terminal = 0;
                    }
                    try
                    {
                        adicionar.click_saida_terminal = Convert.ToInt32(dr["click_saida_terminal"]);
                    }
                    catch
                    {
                        adicionar.click_saida_terminal = 0;
                    }
                    adicionar.itinerario = dr["itinerario"].ToString();
                    adicionar.complemento = dr["complemento"].ToString();
                    adicionar.trajeto_ida = dr["trajeto_ida"].ToString();
                    adicionar.trajeto_volta = dr["trajeto_volta"].ToString();
                    adicionar.hora_saida = dr["hora_saida"].ToString();
                    adicionar.hora_volta = dr["hora_volta"].ToString();
                    try
                    {
                        adicionar.kms = Convert.ToDouble(dr["kms"]);
                    }
                    catch
                    {
                        adicionar.kms = 0.0;
                    }
                    try
                    {
                        adicionar.kms_original = Convert.ToDouble(dr["kms_original"]);
                    }
                    catch
                    {
                        adicionar.kms_original = 0.0;
                    }
                    try
                    {
                        adicionar.id_itinerario = Convert.ToInt32(dr["id_itinerario"]);
                    }
                    catch
                    {
                        adicionar.id_itinerario = 0;
                    }
                    try
                    {
                        adicionar.id_escalas_viagens = Convert.ToInt32(dr["id_escalas_viagens"]);
                    }
                    catch
                    {
                        adicionar.id_escalas_viagens = 0;
                    }
                    try
                    {
                        adicionar.excluirViagem = Convert.ToInt32(dr["excluir_viagem"]);
                    }
                    catch
                    {
                        adicionar.excluirViagem = 0;
                    }
                    try
                    {
                        adicionar.cancelado = Convert.ToInt32(dr["cancelado"]);
                    }
                    catch
                    {
                        adicionar.cancelado = 0;
                    }
                    try
                    {
                        adicionar.ocioso = Convert.ToInt32(dr["ocioso"]);
                    }
                    catch
                    {
                        adicionar.ocioso = 0;
                    }
                    try
                    {
                        adicionar.dia = Convert.ToInt32(dr["dia"]);
                    }
                    catch
                    {
                        adicionar.dia = 0;
                    }
                    try
                    {
                        adicionar.id_escala = Convert.ToInt32(dr["id_escala"]);
                    }
                    catch
                    {
                        adicionar.id_escala = 0;
                    }
                    try
                    {
                        adicionar.excluir_catraca = Convert.ToInt32(dr["excluir_catraca"]);
                    }
                    catch
                    {
                        adicionar.excluir_catraca = 0;
                    }
                    try
                    {
                        // Read through Convert.ToInt16 and widened to int. A value outside the
                        // short range, such as 40000, throws OverflowException and ends up as 0.
                        adicionar.substituicao = Convert.ToInt16(dr["substituicao"]);
                    }
                    catch
                    {
                        adicionar.substituicao = 0;
                    }
                    try
                    {
                        adicionar.substituicao_id = Convert.ToInt32(dr["substituicao_id"]);
                    }
                    catch
                    {
                        adicionar.substituicao_id = 0;
                    }
                    try
                    {
                        adicionar.substituicao_kms = Convert.ToDouble(dr["substituicao_kms"]);
                    }
                    catch
                    {
                        adicionar.substituicao_kms = 0.0;
                    }
                    try
                    {
                        adicionar.id_tipo = Convert.ToInt32(dr["id_tipo"]);
                    }
                    catch
                    {
                        adicionar.id_tipo = 0;
                    }
                    try
                    {
                        adicionar.id_empresa = Convert.ToInt32(dr["id_empresa"]);
                    }
                    catch
                    {
                        adicionar.id_empresa = 0;
                    }
                    try
                    {
                        adicionar.servico = Convert.ToInt32(dr["servico"]);
                    }
                    catch
                    {
                        adicionar.servico = 0;
                    }
                    // The reader is asked for the mixed-case alias while PostgreSQL returns the
                    // name folded to lowercase. The lookup relies on the Npgsql reader resolving
                    // column names without regard to case.
                    adicionar.tipoDescricao = dr["tipoDescricao"].ToString();
                    adicionar.empresaDescricao = dr["empresaDescricao"].ToString();
                    // The column maquina_fiscal feeds the property maquina, the same mapping that
                    // incluir uses in the other direction.
                    adicionar.maquina = dr["maquina_fiscal"].ToString();
                    adicionar.observ_fiscal = dr["observ_fiscal"].ToString();
                    adicionar.plataforma = dr["plataforma"].ToString();
                    adicionar.maquina = dr["maquina_fiscal"].ToString();
                    adicionar.hora_escala = dr["hora_escala"].ToString();
                    adicionar.horario_dia = dr["horario_dia"].ToString();
                    adicionar.local_saida = dr["local_saida"].ToString();
                    adicionar.local_chegada = dr["local_chegada"].ToString();
                    adicionar.avisoViagem = dr["aviso_viagem"].ToString();
                    // These three fields come from the method's arguments, not from the database,
                    // so every row of one call shares the same values.
                    adicionar.informe_inicial = informeInicial;
                    adicionar.informe_final = informeFinal;
                    adicionar.observacaoEscala = observacao;

                    listar.Add(adicionar);
                }

                conexao.Desconectar();
                return listar;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns one instance per distinct escala value, with only escala filled and every other
        /// property left at its default. Like listarEscalasViagensTable, no space precedes
        /// condicao, so condicao must start with a space, and sequencia may add an ordering such as
        /// " order by escala".
        /// </summary>
        public List<Acompanhamento> listarEscalas(string sequencia, string condicao)
        {
            string SQL = "select distinct escala ";
            SQL += " from public.acompanha" + condicao + sequencia;
            
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();
                List<Acompanhamento> listar = new List<Acompanhamento>();
                while (dr.Read())
                {
                    var adicionar = new Acompanhamento()
                    {
                        escala = dr["escala"].ToString()
                    };

                    listar.Add(adicionar);
                }

                conexao.Desconectar();
                return listar;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Loads one row by id into a new instance for editing. If no row matches, the loop never
        /// runs and the method returns a fresh instance with every property at its default (id 0),
        /// not null. null is returned only after a shown NpgsqlException, and if several rows
        /// matched, the last one read would win.
        /// </summary>
        public Acompanhamento carregar(int idForm)
        {
            string SQL = "select id, data, carro, carro_confere, motorista, escala, servico, adaptado, cancelado, aviso_viagem";
            SQL += ", hora_chegada_terminal, hora_saida_terminal, click_chegada_terminal, click_saida_terminal, id_tipo";
            SQL += ", trajeto_ida, trajeto_volta, itinerario, complemento, hora_saida, hora_volta, id_empresa, id_motorista, id_itinerario_nome, servico";
            SQL += ", maquina_fiscal, observ_fiscal, terminal, observacao, fiscalcmtc, kms, id_itinerario, id_escalas_viagens, plataforma, excluir_viagem";
            SQL += ", ocioso, hora_escala, horario_dia, dia, id_escala, excluir_catraca, local_saida, local_chegada, substituicao, substituicao_id, substituicao_kms";
            SQL += ", catraca_inicial, catraca_final, hodometro_inicial, hodometro_final";            
            SQL += " from public.acompanha where id = " + idForm + "";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();
                Acompanhamento editar = new Acompanhamento();
                while (dr.Read())
                {
                    // A non-convertible id becomes 999, a value a caller can test for, where a
                    // NULL id in listar would throw instead.
                    try { editar.id = Convert.ToInt32(dr["id"]); } catch { editar.id = 999; }
                    try { editar.data = Convert.ToDateTime(dr["data"]); } catch { }
                    // The same terminal default of 1 as in listar.
                    try { editar.terminal = Convert.ToInt32(dr["terminal"]); } catch { editar.terminal = 1; }
                    editar.carro = dr["carro"].ToString();
                    editar.carro_confere = dr["carro_confere"].ToString();
                    editar.motorista = dr["motorista"].ToString();
                    editar.escala = dr["escala"].ToString();
                    try { editar.adaptado = Convert.ToInt32(dr["adaptado"]); } catch { editar.adaptado = 0; }
                    editar.hora_chegada_terminal = dr["hora_chegada_terminal"].ToString();
                    editar.hora_saida_terminal = dr["hora_saida_terminal"].ToString();
                    try { editar.click_chegada_terminal = Convert.ToInt32(dr["click_chegada_terminal"]); } catch { editar.click_chegada_terminal = 0; }
                    try { editar.click_saida_terminal = Convert.ToInt32(dr["click_saida_terminal"]); } catch { editar.click_saida_terminal = 0; }
                    editar.itinerario = dr["itinerario"].ToString();
                    editar.complemento = dr["complemento"].ToString();
                    editar.trajeto_ida = dr["trajeto_ida"].ToString();
                    editar.trajeto_volta = dr["trajeto_volta"].ToString();
                    editar.hora_saida = dr["hora_saida"].ToString();
                    editar.hora_volta = dr["hora_volta"].ToString();
                    try { editar.kms = Convert.ToDouble(dr["kms"]); } catch { editar.kms = 0.0; }
                    try { editar.id_tipo = Convert.ToInt32(dr["id_tipo"]); } catch { editar.id_tipo = 0; }
                    try { editar.id_itinerario_nome = Convert.ToInt32(dr["id_itinerario_nome"]); } catch { editar.id_itinerario_nome = 0; }
                    try { editar.id_empresa = Convert.ToInt32(dr["id_empresa"]); } catch { editar.id_empresa = 0; }
                    try { editar.id_motorista = Convert.ToInt32(dr["id_motorista"]); } catch { editar.id_motorista = 0; }
                    try { editar.id_itinerario = Convert.ToInt32(dr["id_itinerario"]); } catch { editar.id_itinerario = 0; }
                    try { editar.id_escalas_viagens = Convert.ToInt32(dr["id_escalas_viagens"]); } catch { editar.id_escalas_viagens = 0; }
                    try { editar.excluirViagem = Convert.ToInt32(dr["excluir_viagem"]); } catch { editar.excluirViagem = 0; }
                    try { editar.cancelado = Convert.ToInt32(dr["cancelado"]); } catch { editar.cancelado = 0; }
                    try { editar.ocioso = Convert.ToInt32(dr["ocioso"]); } catch { editar.ocioso = 0; }
                    try { editar.dia = Convert.ToInt32(dr["dia"]); } catch { editar.dia = 0; }
                    try { editar.id_escala = Convert.ToInt32(dr["id_escala"]); } catch { editar.id_escala = 0; }
                    try { editar.excluir_catraca = Convert.ToInt32(dr["excluir_catraca"]); } catch { editar.excluir_catraca = 0; }
                    // Read with Convert.ToInt32 here, where listar uses Convert.ToInt16, so values
                    // above 32767 survive in carregar but become 0 in listar.
                    try { editar.substituicao = Convert.ToInt32(dr["substituicao"]); } catch { editar.substituicao = 0; }
                    try { editar.substituicao_id = Convert.ToInt32(dr["substituicao_id"]); } catch { editar.substituicao_id = 0; }
                    try { editar.servico = Convert.ToInt32(dr["servico"]); } catch { editar.servico = 0; }
                    try { editar.substituicao_kms = Convert.ToDouble(dr["substituicao_kms"]); } catch { editar.substituicao_kms = 0.0; }
                    editar.maquina = dr["maquina_fiscal"].ToString();
                    editar.observ_fiscal = dr["observ_fiscal"].ToString();
                    editar.plataforma = dr["plataforma"].ToString();
                    editar.maquina = dr["maquina_fiscal"].ToString();
                    editar.hora_escala = dr["hora_escala"].ToString();
                    editar.horario_dia = dr["horario_dia"].ToString();
                    editar.local_saida = dr["local_saida"].ToString();
                    editar.local_chegada = dr["local_chegada"].ToString();
                    editar.avisoViagem = dr["aviso_viagem"].ToString();

                    // The catraca and hodometro readings are loaded only by this method. A missing
                    // or non-numeric value becomes 0.
                    try { editar.catraca_inicial = Convert.ToInt32(dr["catraca_inicial"]); } catch { editar.catraca_inicial = 0; }
                    try { editar.catraca_final = Convert.ToInt32(dr["catraca_final"]); } catch { editar.catraca_final = 0; }
                    try { editar.hodometro_inicial = Convert.ToInt32(dr["hodometro_inicial"]); } catch { editar.hodometro_inicial = 0; }
                    try { editar.hodometro_final = Convert.ToInt32(dr["hodometro_final"]); } catch { editar.hodometro_final = 0; }                    
                }

                conexao.Desconectar();
                return editar;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Updates only click_saida_terminal of the row whose id equals acompanha.id. Other
        /// properties of the argument are ignored, and a missing id updates nothing yet still
        /// returns true.
        /// </summary>
        public bool atualizar_viagem(Acompanhamento acompanha)
        {
            string SQL = "update public.acompanha set";
            SQL += " click_saida_terminal = @click_saida_terminal";
            SQL += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Parameters.AddWithValue("@id", acompanha.id);
                command.Parameters.AddWithValue("@click_saida_terminal", acompanha.click_saida_terminal);

                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Updates two columns of the row with acompanha.id: click_chegada_terminal from the
        /// arrival click and hora_saida_terminal from the terminal departure time. The arrival time
        /// property is not written.
        /// </summary>
        public bool atualizar_chegada(Acompanhamento acompanha)
        {
            string SQL = "update public.acompanha set";
            SQL += " click_chegada_terminal = @click_chegada_terminal";
            SQL += ", hora_saida_terminal = @hora_saida_terminal";
            SQL += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Parameters.AddWithValue("@id", acompanha.id);
                command.Parameters.AddWithValue("@click_chegada_terminal", acompanha.click_chegada_terminal);
                command.Parameters.AddWithValue("@hora_saida_terminal", acompanha.hora_saida_terminal);

                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the car and both driver columns (id_motorista and the motorista text) together,
        /// so the two driver columns change as a pair in one statement.
        /// </summary>
        public bool atualizar_motorista_carro(Acompanhamento acompanha)
        {
            string SQL = "update public.acompanha set";
            SQL += " carro = @carro";
            SQL += ", id_motorista = @id_motorista";
            SQL += ", motorista = @motorista";
            SQL += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Parameters.AddWithValue("@id", acompanha.id);
                command.Parameters.AddWithValue("@carro", acompanha.carro);
                command.Parameters.AddWithValue("@id_motorista", acompanha.id_motorista);
                command.Parameters.AddWithValue("@motorista", acompanha.motorista);

                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Changes only the carro column. atualizar_motorista_carro is the variant that also
        /// changes the driver columns.
        /// </summary>
        public bool atualizar_carro(Acompanhamento acompanha)
        {
            string SQL = "update public.acompanha set";
            SQL += " carro = @carro";
            SQL += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Parameters.AddWithValue("@id", acompanha.id);
                command.Parameters.AddWithValue("@carro", acompanha.carro);
                
                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes the driver id and the driver name together so the two columns are changed as a
        /// pair.
        /// </summary>
        public bool atualizarMotorista(Acompanhamento acompanha)
        {
            string SQL = "update public.acompanha set";
            SQL += " id_motorista = @id_motorista";
            SQL += ", motorista = @motorista";
            SQL += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Parameters.AddWithValue("@id", acompanha.id);
                command.Parameters.AddWithValue("@motorista", acompanha.motorista);
                command.Parameters.AddWithValue("@id_motorista", acompanha.id_motorista);

                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Takes the row id and both km values directly instead of an object. The first value is
        /// written to kms and the second to substituicao_kms, while kms_original is left untouched.
        /// </summary>
        public bool atualizarSubstituicaoKms(int id, double kms, double kmsSubst)
        {
            string SQL = "update public.acompanha set";
            SQL += " kms = @kms";
            SQL += ", substituicao_kms = @kmsSubst";
            SQL += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Parameters.AddWithValue("@id", id);
                command.Parameters.AddWithValue("@kms", kms);
                command.Parameters.AddWithValue("@kmsSubst", kmsSubst);                

                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public bool atualizar_carroConfere(Acompanhamento acompanha)
        {
            string SQL = "update public.acompanha set";
            SQL += " carro_confere = @carro_confere";
            SQL += ", id_movim = @id_itinerario";
            SQL += " where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Parameters.AddWithValue("@id", acompanha.id);
                command.Parameters.AddWithValue("@carro_confere", acompanha.carro_confere);
                command.Parameters.AddWithValue("@id_itinerario", acompanha.id_itinerario);

                command.Connection = conexao.c;
                command.CommandText = SQL;
                command.ExecuteNonQuery();

                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public double KmsSomados(string condicao)
        {
            string SQL = "select sum(kms) as kms";
            SQL += " from public.acompanha " + condicao;

            double km = 0.0;

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        km = Convert.ToDouble(dr["kms"].ToString());
                    }
                }
                catch
                {
                    km = 0;
                }

                conexao.Desconectar();
                if (km == 0)
                {
                    var msgErro = SQL;
                    SQL += " ";
                }
                return km;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Counts rows with a non-NULL id under condicao. The aggregate always returns one row, so
        /// an empty match gives 0 directly, and a shown database error also gives 0.
        /// </summary>
        public int totalRegistros(string condicao)
        {
            string SQL = "select count(id) as total";
            SQL += " from public.acompanha " + condicao;

            int total = 0;

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        total = Convert.ToInt32(dr["total"].ToString());
                    }
                }
                catch
                {
                    total = 0;
                }

                conexao.Desconectar();
                if (total == 0)
                {
                    var msgErro = SQL;
                    SQL += " ";
                }
                return total;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Returns the earliest hora_saida after '02:00' for one empresa on one date, with the date
        /// string bound as given, without Validacoes.dataBD. The comparison is on trimmed text, so
        /// "01:30" and "02:00" are excluded and "05:10" qualifies, and it orders correctly only for
        /// zero-padded HH:MM values. With no matching row, min gives NULL and the method returns
        /// "", not "00:00".
        /// </summary>
        public string HoraInicial(int empresa, string data)
        {
            string SQL = "select min(hora_saida) as inicio";
            SQL += " from public.acompanha";
            SQL += " where trim(hora_saida) > '02:00' and id_empresa=" + empresa + " and data=@data";
            string horaInicio = "";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                AdicionarData(command, data);
                NpgsqlDataReader dr = command.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        horaInicio = dr["inicio"].ToString();
                    }
                }
                catch
                {
                    // "00:00" is used only when reading the value fails or a database error
                    // occurs. The no-match case returns "" instead.
                    horaInicio = "00:00";
                }

                conexao.Desconectar();
                return horaInicio;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + SQL + Environment.NewLine + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "00:00";
            }
        }

        /// <summary>
        /// Returns the latest hora_acerto for one empresa on one date, ordered by the column's own
        /// type, with the date string bound as given. No lower-bound filter is applied here, unlike
        /// HoraInicial. With no matching row, max gives NULL and the method returns "".
        /// </summary>
        public string HoraFinal(int empresa, string data)
        {
            string SQL = "select max(hora_acerto) as final";
            SQL += " from public.acompanha";
            SQL += " where id_empresa=" + empresa + " and data=@data";
            string horaFinal = "";

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(SQL, conexao.c);
                AdicionarData(command, data);
                NpgsqlDataReader dr = command.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        horaFinal = dr["final"].ToString();
                    }
                }
                catch
                {
                    horaFinal = "00:00";
                }

                conexao.Desconectar();
                return horaFinal;
            }
            catch (NpgsqlException ex)
            {
                // On a database error the user sees the SQL and the message on separate lines, and
                // the caller gets "00:00" as the fallback time.
                MessageBox.Show("String: " + SQL + Environment.NewLine + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "00:00";
            }
        }
    }
}
