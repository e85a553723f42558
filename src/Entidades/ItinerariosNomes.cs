/*
 * Reads and writes rows of the PostgreSQL table public.itinerarios_nomes through Npgsql. The class
 * is both the row object, whose properties map to the columns, and the set of operations on that
 * table. Each method except listarTable opens the shared conexao field, runs one command and
 * closes it again. An NpgsqlException is caught, shown in a Windows Forms message box together
 * with the SQL text, and turned into a false, null or sentinel return instead of being thrown.
 * Deletion first asks verificarUso whether any row in public.itinerarios refers to the name, and
 * refuses while one does.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    class ItinerariosNomes
    {
        /// <summary>
        /// Connection holder shared by every method except listarTable. Conectar runs before its c
        /// connection is handed to a command, and Desconectar runs after the command has finished.
        /// </summary>
        private Trafego.DAL.ConexaoPG conexao = new Trafego.DAL.ConexaoPG();

        public int id { get; set; }
        public string nome { get; set; }
        public string mapaUrl { get; set; }
        /// <summary>
        /// exibir and mostrarAvisos are stored as integers. carregar and listar set them to 0 when
        /// the column cannot be converted, for example when it is null.
        /// </summary>
        public int exibir { get; set; }
        public int id_dataprom { get; set; }
        public string horarios_emergencia { get; set; }
        public int mostrarAvisos { get; set; }
        /// <summary>
        /// dataInicial and dataFinal keep their default value, DateTime.MinValue on a new object,
        /// when the column cannot be converted. This happens because the catch blocks in carregar
        /// and listar leave them untouched.
        /// </summary>
        public DateTime dataInicial { get; set; }
        public DateTime dataFinal { get; set; }
        public int id_empresa { get; set; }
        /// <summary>
        /// nome_empresa is not a column of itinerarios_nomes. It comes from the left join with
        /// empresas and is an empty string when no company matches id_empresa.
        /// </summary>
        public string nome_empresa { get; set; }
        /// <summary>
        /// The route texts are written by incluir and atualizarTrajetos only; atualizar leaves them
        /// as they are.
        /// </summary>
        public string trajeto_ida { get; set; }
        public string trajeto_volta { get; set; }

        /// <summary>
        /// Inserts one row from the fields of the argument, not of this instance, and leaves id to
        /// the database. Returns true once the command has run, or false after an NpgsqlException
        /// has been shown to the user.
        /// </summary>
        public bool incluir(ItinerariosNomes nomes)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.itinerarios_nomes ");
            sql.Append("(nome, exibir, mapa_url, id_dataprom, horarios_emergencia, mostrar_avisos, data_inicial, data_final, id_empresa, trajeto_ida, trajeto_volta)");
            sql.Append(" values (@nome, @exibir, @mapa_url, @id_dataprom, @horarios_emergencia, @mostrar_avisos, @data_inicial, @data_final, @id_empresa, @trajeto_ida, @trajeto_volta)");

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();

                // Each parameter name matches a placeholder in the SQL text, and Npgsql binds them
                // by name.
                command.Parameters.AddWithValue("@nome", nomes.nome);
                command.Parameters.AddWithValue("@exibir", nomes.exibir);
                command.Parameters.AddWithValue("@mapa_url", nomes.mapaUrl);
                command.Parameters.AddWithValue("@id_dataprom", nomes.id_dataprom);
                command.Parameters.AddWithValue("@horarios_emergencia", nomes.horarios_emergencia);
                command.Parameters.AddWithValue("@mostrar_avisos", nomes.mostrarAvisos);
                command.Parameters.AddWithValue("@data_inicial", nomes.dataInicial);
                command.Parameters.AddWithValue("@data_final", nomes.dataFinal);
                command.Parameters.AddWithValue("@id_empresa", nomes.id_empresa);
                command.Parameters.AddWithValue("@trajeto_ida", nomes.trajeto_ida);
                command.Parameters.AddWithValue("@trajeto_volta", nomes.trajeto_volta);

                command.Connection = conexao.c;
                command.CommandText = sql.ToString();
                command.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                // Closes the connection before the modal message box is shown and the user is kept
                // waiting.
                conexao.Desconectar();
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Updates, by id, the same columns incluir writes except trajeto_ida and trajeto_volta.
        /// The affected-row count is not checked, so an id that matches no row still returns true.
        /// </summary>
        public bool atualizar(ItinerariosNomes nomes)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.itinerarios_nomes set");
            sql.Append(" nome = @nome");
            sql.Append(", exibir = @exibir");
            sql.Append(", mapa_url = @mapa_url");
            sql.Append(", id_dataprom = @id_dataprom");
            sql.Append(", horarios_emergencia = @horarios_emergencia");
            sql.Append(", mostrar_avisos = @mostrar_avisos");
            sql.Append(", data_inicial = @data_inicial");
            sql.Append(", data_final = @data_final");
            sql.Append(", id_empresa = @id_empresa");
            sql.Append(" where id = @id");

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();

                // @id comes from nomes.id and picks the row to change; the other parameters give
                // its new values.
                command.Parameters.AddWithValue("@id", nomes.id);
                command.Parameters.AddWithValue("@nome", nomes.nome);
                command.Parameters.AddWithValue("@exibir", nomes.exibir);
                command.Parameters.AddWithValue("@mapa_url", nomes.mapaUrl);
                command.Parameters.AddWithValue("@id_dataprom", nomes.id_dataprom);
                command.Parameters.AddWithValue("@horarios_emergencia", nomes.horarios_emergencia);
                command.Parameters.AddWithValue("@mostrar_avisos", nomes.mostrarAvisos);
                command.Parameters.AddWithValue("@data_inicial", nomes.dataInicial);
                command.Parameters.AddWithValue("@data_final", nomes.dataFinal);
                command.Parameters.AddWithValue("@id_empresa", nomes.id_empresa);

                command.Connection = conexao.c;
                command.CommandText = sql.ToString();
                command.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes only the two route texts of row id. The integer id goes into the SQL text, while
        /// the texts are passed as parameters.
        /// </summary>
        public bool atualizarTrajetos(int id, string ida, string volta)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.itinerarios_nomes set");
            sql.Append(" trajeto_ida = @trajeto_ida");
            sql.Append(", trajeto_volta = @trajeto_volta");
            sql.Append(" where id = " + id);

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();

                // A null argument is stored as an empty string rather than as a database null.
                command.Parameters.AddWithValue("@trajeto_ida", ida ?? string.Empty);
                command.Parameters.AddWithValue("@trajeto_volta", volta ?? string.Empty);

                command.Connection = conexao.c;
                command.CommandText = sql.ToString();
                command.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Deletes only when verificarUso reports zero referencing itinerarios. Any other count,
        /// including the sentinel 10000 from a failed count, shows a message and returns false
        /// without running the delete.
        /// </summary>
        public bool excluir(int id)
        {
            int verificarUsoNoItinerario = verificarUso(id);

            if (verificarUsoNoItinerario == 0)
            {
                // For example, id 7 gives "delete from public.itinerarios_nomes where id = 7".
                string sql = "delete from public.itinerarios_nomes where id = " + id;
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
                    MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("ERRO! Nome de itinerário em uso no Cadastro de Itinerários.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns a new object filled from the row with this id, plus the joined company name. If
        /// no row matches, the loop never runs and the object keeps its defaults (id 0, null
        /// strings, MinValue dates). Null is returned only after an NpgsqlException.
        /// </summary>
        public ItinerariosNomes carregar(int id)
        {
            string sql = "select a.id, a.nome, a.exibir, a.mapa_url, a.id_dataprom, a.horarios_emergencia";
            sql += ", a.mostrar_avisos, a.data_inicial, a.data_final, a.id_empresa, b.nome as nome_empresa, a.trajeto_ida, a.trajeto_volta";
            sql += " from public.itinerarios_nomes a";
            sql += " left join empresas b on a.id_empresa=b.id";
            sql += " where a.id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();
                ItinerariosNomes Nomes = new ItinerariosNomes();
                // Several rows would overwrite the same object, so the last row read would win.
                while (dr.Read())
                {
                    Nomes.id = Convert.ToInt32(dr["id"]);
                    Nomes.nome = dr["nome"].ToString();
                    Nomes.mapaUrl = dr["mapa_url"].ToString();
                    Nomes.horarios_emergencia = dr["horarios_emergencia"].ToString();

                    // Each conversion is guarded on its own. Convert.ToInt32 throws on DBNull, and
                    // the catch sets 0, so one null column does not stop the remaining fields from
                    // loading.
                    try { Nomes.exibir = Convert.ToInt32(dr["exibir"]); }
                    catch { Nomes.exibir = 0; }
                    try { Nomes.id_dataprom = Convert.ToInt32(dr["id_dataprom"]); }
                    catch { Nomes.id_dataprom = 0; }
                    try { Nomes.mostrarAvisos = Convert.ToInt32(dr["mostrar_avisos"]); }
                    catch { Nomes.mostrarAvisos = 0; }
                    // The empty catch leaves the date at its default when the column is null or
                    // cannot be converted.
                    try { Nomes.dataInicial = Convert.ToDateTime(dr["data_inicial"]); }
                    catch { }
                    try { Nomes.dataFinal = Convert.ToDateTime(dr["data_final"]); }
                    catch { }
                    try { Nomes.id_empresa = Convert.ToInt32(dr["id_empresa"]); }
                    catch { Nomes.id_empresa = 0; }

                    // Text columns use ToString, which gives an empty string for DBNull, so they
                    // need no guard.
                    Nomes.nome_empresa = dr["nome_empresa"].ToString();
                    Nomes.trajeto_ida = dr["trajeto_ida"].ToString();
                    Nomes.trajeto_volta = dr["trajeto_volta"].ToString();
                }
                conexao.Desconectar();
                return Nomes;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// condicao and order are appended right after the join clause. The caller therefore
        /// supplies the leading space and keywords, e.g. " where a.exibir = 1" and " order by
        /// a.nome"; two empty strings list every row. Returns an empty list when nothing matches,
        /// and null after an error.
        /// </summary>
        public List<ItinerariosNomes> listar(string condicao, string order)
        {
            List<ItinerariosNomes> lista = new List<ItinerariosNomes>();
            string sql = "select a.id, a.nome, a.exibir, a.mapa_url, a.id_dataprom, a.horarios_emergencia";
            sql += ", a.mostrar_avisos, a.data_inicial, a.data_final, a.id_empresa, b.nome as nome_empresa, a.trajeto_ida, a.trajeto_volta";
            sql += " from public.itinerarios_nomes a";
            sql += " left join empresas b on a.id_empresa=b.id" + condicao + order;
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();
                while (dr.Read())
                {
                    // A new object is made for each row, so the list entries do not share state.
                    ItinerariosNomes Nomes = new ItinerariosNomes();
                    Nomes.id = Convert.ToInt32(dr["id"]);
                    Nomes.nome = dr["nome"].ToString();
                    Nomes.mapaUrl = dr["mapa_url"].ToString();
                    Nomes.horarios_emergencia = dr["horarios_emergencia"].ToString();

                    try { Nomes.exibir = Convert.ToInt32(dr["exibir"]); }
                    catch { Nomes.exibir = 0; }
                    try { Nomes.id_dataprom = Convert.ToInt32(dr["id_dataprom"]); }
                    catch { Nomes.id_dataprom = 0; }
                    try { Nomes.mostrarAvisos = Convert.ToInt32(dr["mostrar_avisos"]); }
                    catch { Nomes.mostrarAvisos = 0; }
                    try { Nomes.dataInicial = Convert.ToDateTime(dr["data_inicial"]); }
                    catch { }
                    try { Nomes.dataFinal = Convert.ToDateTime(dr["data_final"]); }
                    catch { }
                    try { Nomes.id_empresa = Convert.ToInt32(dr["id_empresa"]); }
                    catch { Nomes.id_empresa = 0; }

                    Nomes.nome_empresa = dr["nome_empresa"].ToString();
                    Nomes.trajeto_ida = dr["trajeto_ida"].ToString();
                    Nomes.trajeto_volta = dr["trajeto_volta"].ToString();

                    lista.Add(Nomes);
                }
                conexao.Desconectar();
                return lista;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Runs the same query shape as listar but loads it into a DataTable through
        /// DAL.ConexaoDT.Connection instead of the conexao field. Here the trajeto columns come
        /// before mostrar_avisos, so code that reads the table's columns by position must follow
        /// this order. DataAdapter.Fill opens a closed connection for the call and closes it
        /// afterwards; an already open connection stays open.
        /// </summary>
        public DataTable listarTable(string condicao, string order)
        {
            string sql = "select a.id, a.nome, a.exibir, a.mapa_url, a.id_dataprom, a.horarios_emergencia, a.trajeto_ida, a.trajeto_volta";
            sql += ", a.mostrar_avisos, a.data_inicial, a.data_final, a.id_empresa, b.nome as nome_empresa";
            sql += " from public.itinerarios_nomes a";
            sql += " left join empresas b on a.id_empresa=b.id" + condicao + order;
            try
            {
                NpgsqlConnection conn = DAL.ConexaoDT.Connection;
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
                adapter.SelectCommand = new NpgsqlCommand(sql, conn);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;

            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Counts the rows in public.itinerarios whose id_nome equals id. On a conversion or
        /// database error it returns 10000 instead of 0, so excluir treats a failed check as "in
        /// use" and does not delete.
        /// </summary>
        public int verificarUso(int id)
        {
            int total = 0;

            string sql = "select count(*) as total from public.itinerarios where id_nome = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = command.ExecuteReader();

                // count(*) returns exactly one row, so the loop body runs once.
                while (dr.Read())
                {
                    try { total = Convert.ToInt32(dr["total"]); }
                    catch { total = 10000; }
                }

                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                total = 10000;
            }

            return total;
        }

        /// <summary>
        /// Returns true when company idEmpresa already has a row whose trimmed name equals the
        /// trimmed nome. For example, " Linha 1 " matches a stored "Linha 1 " of the same company.
        /// The comparison is case-sensitive. An error also returns true, so a failed check reads as
        /// a duplicate.
        /// </summary>
        public bool verificarNomeNovo(string nome, int idEmpresa)
        {
            List<ItinerariosNomes> lista = new List<ItinerariosNomes>();
            string sql = "select id, id_empresa, nome, exibir, mapa_url" +
                        " from public.itinerarios_nomes where trim(nome)=@nome and id_empresa=" + idEmpresa;
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(sql, conexao.c);
                command.Parameters.AddWithValue("@nome", nome.Trim());
                NpgsqlDataReader dr = command.ExecuteReader();
                // Only id and nome are read, and the list is used only for its count.
                while (dr.Read())
                {
                    ItinerariosNomes Nomes = new ItinerariosNomes();
                    Nomes.id = Convert.ToInt32(dr["id"]);
                    Nomes.nome = dr["nome"].ToString();

                    lista.Add(Nomes);
                }
                conexao.Desconectar();

                if (lista.Count > 0)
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
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return true;
            }
        }
        /// <summary>
        /// Used when editing a row. Returns true when a row with a different id but the same
        /// trimmed name belongs to idEmpresa. The query filters by name only; company and id are
        /// compared in C# for each row. For example, renaming row 5 of company 2 to "Centro" gives
        /// true if row 9 of company 2 is "Centro", and false if only row 5 has that name. An error
        /// returns true.
        /// </summary>
        public bool verificarNomeExistente(string nome, int id, int idEmpresa)
        {
            bool existe = false;

            List<ItinerariosNomes> lista = new List<ItinerariosNomes>();
            string sql = "select id, id_empresa, nome, exibir, mapa_url" +
                        " from public.itinerarios_nomes where trim(nome)=@nome";
            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(sql, conexao.c);
                command.Parameters.AddWithValue("@nome", nome.Trim());
                NpgsqlDataReader dr = command.ExecuteReader();
                while (dr.Read())
                {
                    ItinerariosNomes Nomes = new ItinerariosNomes();
                    Nomes.id = Convert.ToInt32(dr["id"]);
                    Nomes.nome = dr["nome"].ToString();

                    // A null id_empresa becomes 0, so such rows count as company 0.
                    try { Nomes.id_empresa = Convert.ToInt32(dr["id_empresa"]); }
                    catch { Nomes.id_empresa = 0; }

                    // Repeats the SQL trim comparison in C#, then also requires the same company
                    // and a different id.
                    if (Nomes.nome.Trim().Equals(nome.Trim()) && Nomes.id_empresa == idEmpresa && Nomes.id != id)
                    {
                        existe = true;
                    }
                    lista.Add(Nomes);
                }
                conexao.Desconectar();

                return existe;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }
    }
}
