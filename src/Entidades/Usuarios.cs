/*
 * Maps rows of the public.usuarios table to Usuarios objects and back through Npgsql. One instance
 * serves both as a data record and as the gateway that runs insert, update, delete and select
 * statements. Each operation builds its SQL text, calls Conectar on the instance's ConexaoPG, runs
 * the command, calls Desconectar and reports the outcome as a Boolean, an object or a list. Reads
 * join public.empresas on empresas_tipo to fill empresas_nome, which writes never send back. On an
 * NpgsqlException every operation shows the error in a WinForms message box and returns false or
 * null instead of throwing.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// Holds one user row as public properties: nome, senha, setor and empresas_nome are strings
    /// and the rest are integers. The CRUD methods take their data from a parameter or a condition
    /// string rather than from this instance's own properties, so any instance can be the entry
    /// point, for example new Usuarios().listar("").
    /// </summary>
    public class Usuarios
    {
        /// <summary>
        /// Each Usuarios gets its own ConexaoPG when constructed, including the objects that
        /// carregar and listar create for the rows they read. The methods use only the connection
        /// of the instance they are called on.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();
        /// <summary>
        /// Key used by the where clause of atualizar and by excluir. incluir does not send it, so
        /// after an insert the object keeps whatever id it already had.
        /// </summary>
        public int id
        {
            get; set;
        }
        public string nome
        {
            get; set;
        }
        public string senha
        {
            get; set;
        }
        public string setor
        {
            get; set;
        }
        /// <summary>
        /// Stored in the column conexaobd; the property name differs from the column only in letter
        /// case.
        /// </summary>
        public int conexaoBD
        {
            get; set;
        }
        /// <summary>
        /// Integer column that shares its name with the table; the read queries qualify it as
        /// a.usuarios.
        /// </summary>
        public int usuarios
        {
            get; set;
        }
        public int gerente
        {
            get; set;
        }
        public int movimento
        {
            get; set;
        }
        public int fiscal
        {
            get; set;
        }
        public int fiscal_gerente
        {
            get; set;
        }
        public int controlador_central
        {
            get; set;
        }
        public int controlador_vila
        {
            get; set;
        }
        /// <summary>
        /// Stored as given and read back; unlike empresas_tipo, it plays no part in the join to
        /// public.empresas.
        /// </summary>
        public int empresas
        {
            get; set;
        }
        /// <summary>
        /// The read queries join this value to public.empresas.id to obtain the company name placed
        /// in empresas_nome.
        /// </summary>
        public int empresas_tipo
        {
            get; set;
        }
        /// <summary>
        /// Filled only by carregar and listar from b.nome. It has no column in public.usuarios, so
        /// incluir and atualizar ignore it. A user with no matching company row gets an empty
        /// string, because the left join yields NULL and DBNull.ToString returns an empty string.
        /// </summary>
        public string empresas_nome
        {
            get; set;
        }
        public int ocorrencias
        {
            get; set;
        }
        public int confere_movimento
        {
            get; set;
        }
        public int confere_operacional
        {
            get; set;
        }
        public int confere_financeiro
        {
            get; set;
        }
        public int web_triar1
        {
            get; set;
        }
        public int web_triar2
        {
            get; set;
        }
        public int web_triar3
        {
            get; set;
        }
        public int web_operadora
        {
            get; set;
        }
        /// <summary>
        /// Last of the integer columns. Each of them appears in the insert column list, its
        /// placeholder and parameter, the update set list and parameter, both select lists and a
        /// read block in each reader loop, so adding or renaming a column means editing all of
        /// these.
        /// </summary>
        public int web_controlador
        {
            get; set;
        }
        // -----------------------------------------------------------
        // Função Incluir
        // -----------------------------------------------------------
        public Boolean incluir(Usuarios usuario)
        {
            // The column list and the placeholder list must stay in step: every column named here
            // needs a matching @ placeholder and a parameter of the same name below, or the
            // statement fails with an NpgsqlException.
            StringBuilder sqlComando = new StringBuilder();
            sqlComando.Append("insert into public.usuarios (");
            sqlComando.Append("nome, senha, setor, conexaobd, usuarios, gerente, fiscal, fiscal_gerente");
            sqlComando.Append(", movimento, controlador_central, controlador_vila, empresas, empresas_tipo, ocorrencias");
            sqlComando.Append(", confere_movimento, confere_operacional, confere_financeiro");
            sqlComando.Append(", web_triar1, web_triar2, web_triar3, web_operadora, web_controlador");
            sqlComando.Append(") values (@nome, @senha, @setor, @conexaobd, @usuarios, @gerente, @fiscal, @fiscal_gerente");
            sqlComando.Append(", @movimento, @controlador_central, @controlador_vila, @empresas, @empresas_tipo, @ocorrencias");
            sqlComando.Append(", @confere_movimento, @confere_operacional, @confere_financeiro");
            sqlComando.Append(", @web_triar1, @web_triar2, @web_triar3, @web_operadora, @web_controlador)");
            try
            {
                conexao.Conectar();
                // The command is created without a connection and is bound to one just before it
                // runs, after Conectar has been called.
                var cmd = new NpgsqlCommand();
                // Parameters are matched to placeholders by name, not by position. For example,
                // movimento is added here right after fiscal, while the SQL lists it after
                // fiscal_gerente, and the insert still works.
                cmd.Parameters.AddWithValue("@nome", usuario.nome);
                cmd.Parameters.AddWithValue("@senha", usuario.senha);
                cmd.Parameters.AddWithValue("@setor", usuario.setor);
                cmd.Parameters.AddWithValue("@conexaobd", usuario.conexaoBD);
                cmd.Parameters.AddWithValue("@usuarios", usuario.usuarios);
                cmd.Parameters.AddWithValue("@gerente", usuario.gerente);
                cmd.Parameters.AddWithValue("@fiscal", usuario.fiscal);
                cmd.Parameters.AddWithValue("@movimento", usuario.movimento);
                cmd.Parameters.AddWithValue("@fiscal_gerente", usuario.fiscal_gerente);
                cmd.Parameters.AddWithValue("@controlador_central", usuario.controlador_central);
                cmd.Parameters.AddWithValue("@controlador_vila", usuario.controlador_vila);
                cmd.Parameters.AddWithValue("@empresas", usuario.empresas);
                cmd.Parameters.AddWithValue("@empresas_tipo", usuario.empresas_tipo);
                cmd.Parameters.AddWithValue("@ocorrencias", usuario.ocorrencias);
                cmd.Parameters.AddWithValue("@confere_movimento", usuario.confere_movimento);
                cmd.Parameters.AddWithValue("@confere_operacional", usuario.confere_operacional);
                cmd.Parameters.AddWithValue("@confere_financeiro", usuario.confere_financeiro);
                cmd.Parameters.AddWithValue("@web_triar1", usuario.web_triar1);
                cmd.Parameters.AddWithValue("@web_triar2", usuario.web_triar2);
                cmd.Parameters.AddWithValue("@web_triar3", usuario.web_triar3);
                cmd.Parameters.AddWithValue("@web_operadora", usuario.web_operadora);
                cmd.Parameters.AddWithValue("@web_controlador", usuario.web_controlador);
                cmd.Connection = conexao.c;
                cmd.CommandText = sqlComando.ToString();
                // The affected row count is ignored; reaching the next lines without an exception
                // is all that makes the method return true.
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                // Only NpgsqlException is caught, so other exception types reach the caller. The
                // message shows the SQL text with its @ placeholders, not the values that were
                // sent.
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sqlComando.ToString(),
                    "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        // -----------------------------------------------------------
        // Função U - Atualizar
        // -----------------------------------------------------------
        public Boolean atualizar(Usuarios usuario)
        {
            // Every column is overwritten, so the caller must pass a fully populated object, such
            // as one returned by carregar. A property left at 0 is written as 0.
            StringBuilder sqlComando = new StringBuilder();
            sqlComando.Append("update public.usuarios set");
            sqlComando.Append(" nome = @nome");
            sqlComando.Append(", senha = @senha");
            sqlComando.Append(", setor = @setor");
            sqlComando.Append(", conexaobd = @conexaobd");
            sqlComando.Append(", usuarios = @usuarios");
            sqlComando.Append(", gerente = @gerente");
            sqlComando.Append(", movimento = @movimento");
            sqlComando.Append(", fiscal = @fiscal");
            sqlComando.Append(", fiscal_gerente = @fiscal_gerente");
            sqlComando.Append(", controlador_central = @controlador_central");
            sqlComando.Append(", controlador_vila = @controlador_vila");
            sqlComando.Append(", empresas = @empresas");
            sqlComando.Append(", empresas_tipo = @empresas_tipo");
            sqlComando.Append(", ocorrencias = @ocorrencias");
            sqlComando.Append(", confere_movimento = @confere_movimento");
            sqlComando.Append(", confere_financeiro = @confere_financeiro");
            sqlComando.Append(", confere_operacional = @confere_operacional");
            sqlComando.Append(", web_triar1 = @web_triar1");
            sqlComando.Append(", web_triar2 = @web_triar2");
            sqlComando.Append(", web_triar3 = @web_triar3");
            sqlComando.Append(", web_operadora = @web_operadora");
            sqlComando.Append(", web_controlador = @web_controlador");
            // Only the row whose id equals usuario.id changes. With id 0 or an id not in the
            // table, no row matches and the method still returns true, because the ExecuteNonQuery
            // result is not checked.
            sqlComando.Append(" where id = @id");
            try
            {
                conexao.Conectar();
                var cmd = new NpgsqlCommand();
                // As in incluir, these are bound by name, so the order of parameters need not
                // follow the set list.
                cmd.Parameters.AddWithValue("@id", usuario.id);
                cmd.Parameters.AddWithValue("@nome", usuario.nome);
                cmd.Parameters.AddWithValue("@senha", usuario.senha);
                cmd.Parameters.AddWithValue("@setor", usuario.setor);
                cmd.Parameters.AddWithValue("@movimento", usuario.movimento);
                cmd.Parameters.AddWithValue("@conexaobd", usuario.conexaoBD);
                cmd.Parameters.AddWithValue("@usuarios", usuario.usuarios);
                cmd.Parameters.AddWithValue("@gerente", usuario.gerente);
                cmd.Parameters.AddWithValue("@fiscal", usuario.fiscal);
                cmd.Parameters.AddWithValue("@fiscal_gerente", usuario.fiscal_gerente);
                cmd.Parameters.AddWithValue("@controlador_central", usuario.controlador_central);
                cmd.Parameters.AddWithValue("@controlador_vila", usuario.controlador_vila);
                cmd.Parameters.AddWithValue("@empresas", usuario.empresas);
                cmd.Parameters.AddWithValue("@empresas_tipo", usuario.empresas_tipo);
                cmd.Parameters.AddWithValue("@ocorrencias", usuario.ocorrencias);
                cmd.Parameters.AddWithValue("@confere_movimento", usuario.confere_movimento);
                cmd.Parameters.AddWithValue("@confere_operacional", usuario.confere_operacional);
                cmd.Parameters.AddWithValue("@confere_financeiro", usuario.confere_financeiro);
                cmd.Parameters.AddWithValue("@web_triar1", usuario.web_triar1);
                cmd.Parameters.AddWithValue("@web_triar2", usuario.web_triar2);
                cmd.Parameters.AddWithValue("@web_triar3", usuario.web_triar3);
                cmd.Parameters.AddWithValue("@web_operadora", usuario.web_operadora);
                cmd.Parameters.AddWithValue("@web_controlador", usuario.web_controlador);
                cmd.Connection = conexao.c;
                cmd.CommandText = sqlComando.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                // Unlike incluir, this message puts the SQL text first and the driver message
                // after it.
                MessageBox.Show("String: " + sqlComando.ToString() + " - " + ex.Message,
                    "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        // -----------------------------------------------------------
        //  Função D - Excluir
        // -----------------------------------------------------------
        public Boolean excluir(int id)
        {
            // The id is an int, so the concatenated text holds only digits and an optional minus
            // sign. For id 42 the command becomes delete from public.usuarios where id = 42.
            string stringComando = "delete from public.usuarios where id = " + id;
            try
            {
                conexao.Conectar();
                var cmd = new NpgsqlCommand();
                cmd.Connection = conexao.c;
                cmd.CommandText = stringComando;
                // Deleting an id that does not exist affects no rows and still returns true.
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                // A failure shows only the driver message, without the SQL text, and returns
                // false.
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        // -----------------------------------------------------------
        //  Função C - Carregar os dados
        // -----------------------------------------------------------
        public Usuarios carregar(string condicao)
        {
            StringBuilder sqlComando = new StringBuilder();
            // The select list must expose every name read below through rdr[...]. The company name
            // is aliased as empresa_nome, which is the key the reader uses, while the property it
            // fills is empresas_nome.
            sqlComando.Append("select a.id, a.nome, a.senha, a.setor, a.conexaobd, a.usuarios, a.gerente, a.fiscal, a.fiscal_gerente");
            sqlComando.Append(", a.movimento, a.controlador_central, a.controlador_vila, a.empresas, a.empresas_tipo, a.ocorrencias");
            sqlComando.Append(", a.confere_movimento, a.confere_operacional, a.confere_financeiro, b.nome as empresa_nome");
            sqlComando.Append(", a.web_triar1, a.web_triar2, a.web_triar3, a.web_operadora, a.web_controlador");
            // condicao is appended right after the join, with only a space before it, so it must
            // be a complete clause of its own, such as where a.id = 7. Column names need the a. or
            // b. prefix where both tables have them, as with id and nome. An empty string selects
            // every user.
            sqlComando.Append(" from public.usuarios a left join public.empresas b on a.empresas_tipo=b.id " + condicao);
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sqlComando.ToString(), conexao.c);
                NpgsqlDataReader rdr = cmd.ExecuteReader();
                // A single object is created before the loop, and each row read overwrites its
                // fields, so with several matches the last row read wins. With no match, this
                // untouched object is returned (id 0, strings null) rather than null.
                Usuarios u = new Usuarios();
                while (rdr.Read())
                {
                    // These five reads have no guard. A NULL id makes Convert.ToInt32 throw
                    // InvalidCastException, which the outer catch does not handle. A NULL string
                    // column becomes an empty string, because DBNull.ToString returns
                    // String.Empty.
                    u.id = Convert.ToInt32(rdr["id"]);
                    u.nome = rdr["nome"].ToString();
                    u.senha = rdr["senha"].ToString();
                    u.setor = rdr["setor"].ToString();
                    u.empresas_nome = rdr["empresa_nome"].ToString();
                    // Each integer column has its own try block. A NULL, which Convert.ToInt32
                    // cannot turn into an int, or a value outside the Int32 range becomes 0 for
                    // that field alone instead of abandoning the whole row.
                    try
                    {
                        u.conexaoBD = Convert.ToInt32(rdr["conexaobd"]);
                    }
                    catch (Exception)
                    {
                        u.conexaoBD = 0;
                    }
                    try
                    {
                        u.usuarios = Convert.ToInt32(rdr["usuarios"]);
                    }
                    catch (Exception)
                    {
                        u.usuarios = 0;
                    }
                    try
                    {
                        u.gerente = Convert.ToInt32(rdr["gerente"]);
                    }
                    catch (Exception)
                    {
                        u.gerente = 0;
                    }
                    try
                    {
                        u.movimento = Convert.ToInt32(rdr["movimento"]);
                    }
                    catch (Exception)
                    {
                        u.movimento = 0;
                    }
                    try
                    {
                        u.fiscal = Convert.ToInt32(rdr["fiscal"]);
                    }
                    catch (Exception)
                    {
                        u.fiscal = 0;
                    }
                    try
                    {
                        u.fiscal_gerente = Convert.ToInt32(rdr["fiscal_gerente"]);
                    }
                    catch (Exception)
                    {
                        u.fiscal_gerente = 0;
                    }
                    try
                    {
                        u.controlador_central = Convert.ToInt32(rdr["controlador_central"]);
                    }
                    catch (Exception)
                    {
                        u.controlador_central = 0;
                    }
                    try
                    {
                        u.controlador_vila = Convert.ToInt32(rdr["controlador_vila"]);
                    }
                    catch (Exception)
                    {
                        u.controlador_vila = 0;
                    }
                    try
                    {
                        u.empresas = Convert.ToInt32(rdr["empresas"]);
                    }
                    catch (Exception)
                    {
                        u.empresas = 0;
                    }
                    try
                    {
                        u.empresas_tipo = Convert.ToInt32(rdr["empresas_tipo"]);
                    }
                    catch (Exception)
                    {
                        u.empresas_tipo = 0;
                    }
                    try
                    {
                        u.ocorrencias = Convert.ToInt32(rdr["ocorrencias"]);
                    }
                    catch (Exception)
                    {
                        u.ocorrencias = 0;
                    }
                    try
                    {
                        u.confere_movimento = Convert.ToInt32(rdr["confere_movimento"]);
                    }
                    catch (Exception)
                    {
                        u.confere_movimento = 0;
                    }
                    try
                    {
                        u.confere_operacional = Convert.ToInt32(rdr["confere_operacional"]);
                    }
                    catch (Exception)
                    {
                        u.confere_operacional = 0;
                    }
                    try
                    {
                        u.confere_financeiro = Convert.ToInt32(rdr["confere_financeiro"]);
                    }
                    catch (Exception)
                    {
                        u.confere_financeiro = 0;
                    }
                    try
                    {
                        u.web_triar1 = Convert.ToInt32(rdr["web_triar1"]);
                    }
                    catch (Exception)
                    {
                        u.web_triar1 = 0;
                    }
                    try
                    {
                        u.web_triar2 = Convert.ToInt32(rdr["web_triar2"]);
                    }
                    catch (Exception)
                    {
                        u.web_triar2 = 0;
                    }
                    try
                    {
                        u.web_triar3 = Convert.ToInt32(rdr["web_triar3"]);
                    }
                    catch (Exception)
                    {
                        u.web_triar3 = 0;
                    }
                    try
                    {
                        u.web_operadora = Convert.ToInt32(rdr["web_operadora"]);
                    }
                    catch (Exception)
                    {
                        u.web_operadora = 0;
                    }
                    try
                    {
                        u.web_controlador = Convert.ToInt32(rdr["web_controlador"]);
                    }
                    catch (Exception)
                    {
                        u.web_controlador = 0;
                    }
                }
                // Desconectar is reached only after every row has been read. Any field left unset
                // keeps the default of a new object.
                conexao.Desconectar();
                return u;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sqlComando.ToString() + " - " + ex.Message,
                    "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // null comes back only when Npgsql reports an error, so callers tell failure
                // (null) apart from no match (an empty object) by this.
                return null;
            }
        }
        // -----------------------------------------------------------
        //  Função Listar
        // -----------------------------------------------------------
        public List<Usuarios> listar(string condicao)
        {
            StringBuilder sqlComando = new StringBuilder();
            // Same select list as carregar; the two must be kept in step with each other and with
            // the reads in each loop.
            sqlComando.Append("select a.id, a.nome, a.senha, a.setor, a.conexaobd, a.usuarios, a.gerente, a.fiscal, a.fiscal_gerente");
            sqlComando.Append(", a.movimento, a.controlador_central, a.controlador_vila, a.empresas, a.empresas_tipo, a.ocorrencias");
            sqlComando.Append(", a.confere_movimento, a.confere_operacional, a.confere_financeiro, b.nome as empresa_nome");
            sqlComando.Append(", a.web_triar1, a.web_triar2, a.web_triar3, a.web_operadora, a.web_controlador");
            // Here condicao sits between the join and order by a.nome, so it may hold a where
            // clause but no ordering of its own. With where a.setor = 'ADM', the statement ends in
            // where a.setor = 'ADM' order by a.nome. With an empty string, every user is returned
            // sorted by name.
            sqlComando.Append(" from public.usuarios a left join public.empresas b on a.empresas_tipo = b.id " + condicao + " order by a.nome" );
            // The list is created before the try, so a query with no rows returns an empty list,
            // while an NpgsqlException returns null.
            List<Usuarios> usuarios = new List<Usuarios>();
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sqlComando.ToString(), conexao.c);
                NpgsqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // A fresh object is created for every row, unlike in carregar, so each row
                    // read becomes its own entry in the result.
                    Usuarios u = new Usuarios();
                    // As in carregar, a NULL id throws an exception that escapes the method, while
                    // NULL text columns become empty strings.
                    u.id = Convert.ToInt32(rdr["id"]);
                    u.nome = rdr["nome"].ToString();
                    u.senha = rdr["senha"].ToString();
                    u.setor = rdr["setor"].ToString();
                    u.empresas_nome = rdr["empresa_nome"].ToString();
                    // The same per-field fallback as in carregar: a NULL or out-of-range value
                    // sets only this field to 0.
                    try
                    {
                        u.conexaoBD = Convert.ToInt32(rdr["conexaobd"]);
                    }
                    catch (Exception)
                    {
                        u.conexaoBD = 0;
                    }
                    try
                    {
                        u.usuarios = Convert.ToInt32(rdr["usuarios"]);
                    }
                    catch (Exception)
                    {
                        u.usuarios = 0;
                    }
                    try
                    {
                        u.gerente = Convert.ToInt32(rdr["gerente"]);
                    }
                    catch (Exception)
                    {
                        u.gerente = 0;
                    }
                    try
                    {
                        u.movimento = Convert.ToInt32(rdr["movimento"]);
                    }
                    catch (Exception)
                    {
                        u.movimento = 0;
                    }
                    try
                    {
                        u.fiscal = Convert.ToInt32(rdr["fiscal"]);
                    }
                    catch (Exception)
                    {
                        u.fiscal = 0;
                    }
                    try
                    {
                        u.fiscal_gerente = Convert.ToInt32(rdr["fiscal_gerente"]);
                    }
                    catch (Exception)
                    {
                        u.fiscal_gerente = 0;
                    }
                    try
                    {
                        u.controlador_central = Convert.ToInt32(rdr["controlador_central"]);
                    }
                    catch (Exception)
                    {
                        u.controlador_central = 0;
                    }
                    try
                    {
                        u.controlador_vila = Convert.ToInt32(rdr["controlador_vila"]);
                    }
                    catch (Exception)
                    {
                        u.controlador_vila = 0;
                    }
                    try
                    {
                        u.empresas = Convert.ToInt32(rdr["empresas"]);
                    }
                    catch (Exception)
                    {
                        u.empresas = 0;
                    }
                    try
                    {
                        u.empresas_tipo = Convert.ToInt32(rdr["empresas_tipo"]);
                    }
                    catch (Exception)
                    {
                        u.empresas_tipo = 0;
                    }
                    try
                    {
                        u.ocorrencias = Convert.ToInt32(rdr["ocorrencias"]);
                    }
                    catch (Exception)
                    {
                        u.ocorrencias = 0;
                    }
                    try
                    {
                        u.confere_movimento = Convert.ToInt32(rdr["confere_movimento"]);
                    }
                    catch (Exception)
                    {
                        u.confere_movimento = 0;
                    }
                    try
                    {
                        u.confere_operacional = Convert.ToInt32(rdr["confere_operacional"]);
                    }
                    catch (Exception)
                    {
                        u.confere_operacional = 0;
                    }
                    try
                    {
                        u.confere_financeiro = Convert.ToInt32(rdr["confere_financeiro"]);
                    }
                    catch (Exception)
                    {
                        u.confere_financeiro = 0;
                    }
                    try
                    {
                        u.web_triar1 = Convert.ToInt32(rdr["web_triar1"]);
                    }
                    catch (Exception)
                    {
                        u.web_triar1 = 0;
                    }
                    try
                    {
                        u.web_triar2 = Convert.ToInt32(rdr["web_triar2"]);
                    }
                    catch (Exception)
                    {
                        u.web_triar2 = 0;
                    }
                    try
                    {
                        u.web_triar3 = Convert.ToInt32(rdr["web_triar3"]);
                    }
                    catch (Exception)
                    {
                        u.web_triar3 = 0;
                    }
                    try
                    {
                        u.web_operadora = Convert.ToInt32(rdr["web_operadora"]);
                    }
                    catch (Exception)
                    {
                        u.web_operadora = 0;
                    }
                    try
                    {
                        u.web_controlador = Convert.ToInt32(rdr["web_controlador"]);
                    }
                    catch (Exception)
                    {
                        u.web_controlador = 0;
                    }
                    // Rows are added in the order the reader returns them, which is ascending by
                    // a.nome because of the order by clause.
                    usuarios.Add(u);
                }
                conexao.Desconectar();
                return usuarios;
            }
            catch (NpgsqlException ex)
            {
                // Concatenating the StringBuilder calls its ToString, so the message shows the
                // same SQL text that was run.
                MessageBox.Show("String: " + sqlComando + " - " + ex.Message,
                    "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
    }
}
