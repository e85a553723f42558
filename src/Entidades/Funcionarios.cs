/*
 * Holds one employee record from public.funcionarios and also does that table's database work:
 * inserting, updating, changing senha, deleting and reading rows. Every method except listarTable
 * opens the shared conexao field with Conectar, runs one command on conexao.c and closes it with
 * Desconectar. listarTable instead fills a DataTable through ConexaoDT.Connection. Reads join
 * funcoes for funcao, trafego, salario and gratificacao, and the list queries also join empresas
 * for nomeempresa. An NpgsqlException is shown in a message box and becomes a plain return, false
 * or null rather than being rethrown, and excluir deletes only after usoEscalasViagens finds no
 * escalas_viagens row using the id.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    public class Funcionarios
    {
        /// <summary>
        /// Each Funcionarios gets its own wrapper, including the objects that carregar and the list
        /// methods create with new, so every method here opens and closes this one instance around
        /// its single command.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        /// <summary>
        /// Primary key. atualizar, atualizarSenha and excluir find the row by it, and incluir does
        /// not write it.
        /// </summary>
        public int id { get; set; }
        public int id_funcao { get; set; }
        public string nome { get; set; }
        public string nomeEscala { get; set; }
        public DateTime admissao { get; set; }
        /// <summary>
        /// Kept as an integer and written into the SQL text as a number, not as a parameter.
        /// </summary>
        public int inativo { get; set; }
        /// <summary>
        /// Reads as DateTime.MinValue when the column is NULL, because the empty catch in carregar
        /// and listar leaves the default.
        /// </summary>
        public DateTime inativo_data { get; set; }
        public int empresa { get; set; }
        /// <summary>
        /// Filled only by listar and listarCombo from the empresas join, and never written back.
        /// </summary>
        public string nomeEmpresa { get; set; }
        public string matricula { get; set; }
        public string log { get; set; }
        /// <summary>
        /// trafego and funcao come from the joined funcoes row, so the write methods ignore both.
        /// </summary>
        public int trafego { get; set; }
        public string funcao { get; set; }
        public int anosTrabalho { get; set; }
        public int anuenio { get; set; }
        public string trabalho { get; set; }
        /// <summary>
        /// salario and gratificacao also come from funcoes and fall back to 0 when the join finds
        /// no function.
        /// </summary>
        public double salario { get; set; }
        public double gratificacao { get; set; }
        public double salarioTotal { get; set; }
        public string horaInicial { get; set; }
        public double wkms { get; set; }
        public string whsTrabalho { get; set; }
        public string whsIntervalo { get; set; }
        public string whsTotal { get; set; }
        public string cpf { get; set; }
        public string email { get; set; }
        public string senha { get; set; }

        /// <summary>
        /// Inserts a new row from the given object, not from this instance. id_funcao, inativo and
        /// empresa are ints concatenated into the SQL text. The text columns go in as parameters,
        /// with null replaced by an empty string. The two dates go in as Date parameters.
        /// </summary>
        public void incluir(Funcionarios funcionario)
        {
            string sql = "insert into public.funcionarios (";
            sql = sql + "id_funcao, nome, admissao, inativo, empresa, matricula, log, nome_escala, inativo_data, trabalho, cpf, email, senha";
            sql = sql + ") values (";
            sql = sql + funcionario.id_funcao + ",@nome,@admissao";
            sql = sql + "," + funcionario.inativo + "," + funcionario.empresa + ",@matricula";
            sql = sql + ",@log,@nome_escala,@inativo_data,@trabalho";
            sql = sql + ",@cpf,@email,@senha";
            sql = sql + ")";
            // Only NpgsqlException is caught. Its message is shown and the method returns normally
            // with nothing inserted, while any other exception reaches the caller.
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@nome", funcionario.nome ?? "");
                cmd.Parameters.AddWithValue("@matricula", funcionario.matricula ?? "");
                cmd.Parameters.AddWithValue("@log", funcionario.log ?? "");
                cmd.Parameters.AddWithValue("@nome_escala", funcionario.nomeEscala ?? "");
                cmd.Parameters.AddWithValue("@trabalho", funcionario.trabalho ?? "");
                cmd.Parameters.AddWithValue("@cpf", funcionario.cpf ?? "");
                cmd.Parameters.AddWithValue("@email", funcionario.email ?? "");
                cmd.Parameters.AddWithValue("@senha", funcionario.senha ?? "");
                // NpgsqlDbType.Date sends only the day part, so a DateTime at 10:30 on some day is
                // stored as that day alone.
                cmd.Parameters.AddWithValue("@admissao", NpgsqlTypes.NpgsqlDbType.Date, funcionario.admissao);
                cmd.Parameters.AddWithValue("@inativo_data", NpgsqlTypes.NpgsqlDbType.Date, funcionario.inativo_data);
                // The command is built empty and bound to the already opened conexao.c before it
                // runs.
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Overwrites every editable column, including senha, in the row whose id equals
        /// funcionario.id. Null text fields become empty strings, so the object should be fully
        /// loaded (for example by carregar) before changes are saved.
        /// </summary>
        public void atualizar(Funcionarios funcionario)
        {
            string sql = "update public.funcionarios set";
            sql = sql + " nome = @nome";
            sql = sql + ", admissao = @admissao";
            sql = sql + ", matricula = @matricula";
            sql = sql + ", inativo = " + funcionario.inativo;
            sql = sql + ", id_funcao = " + funcionario.id_funcao;
            sql = sql + ", empresa = " + funcionario.empresa;
            sql = sql + ", log = @log";
            sql = sql + ", nome_escala = @nome_escala";
            sql = sql + ", inativo_data = @inativo_data";
            sql = sql + ", trabalho = @trabalho";
            sql = sql + ", cpf = @cpf";
            sql = sql + ", email = @email";
            sql = sql + ", senha = @senha";
            // The id goes straight into the text. If no row has that id, the update changes
            // nothing and raises no error.
            sql = sql + " where id = " + funcionario.id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@nome", funcionario.nome ?? "");
                cmd.Parameters.AddWithValue("@matricula", funcionario.matricula ?? "");
                cmd.Parameters.AddWithValue("@log", funcionario.log ?? "");
                cmd.Parameters.AddWithValue("@nome_escala", funcionario.nomeEscala ?? "");
                cmd.Parameters.AddWithValue("@trabalho", funcionario.trabalho ?? "");
                cmd.Parameters.AddWithValue("@cpf", funcionario.cpf ?? "");
                cmd.Parameters.AddWithValue("@email", funcionario.email ?? "");
                cmd.Parameters.AddWithValue("@senha", funcionario.senha ?? "");
                cmd.Parameters.AddWithValue("@admissao", NpgsqlTypes.NpgsqlDbType.Date, funcionario.admissao);
                cmd.Parameters.AddWithValue("@inativo_data", NpgsqlTypes.NpgsqlDbType.Date, funcionario.inativo_data);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Changes only the senha column of one row and leaves the others untouched, unlike
        /// atualizar, which rewrites them all. A null senha is stored as an empty string.
        /// </summary>
        public void atualizarSenha(int id, string senha)
        {
            string sql = "update public.funcionarios set";
            sql = sql + " senha = @senha";
            sql = sql + " where id = " + id;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@senha", senha ?? "");
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when the delete ran without an NpgsqlException. If any escalas_viagens
        /// row refers to the id, nothing is deleted and an in-use message is shown instead.
        /// </summary>
        public bool excluir(int id)
        {
            // usoEscalasViagens also returns false after its own query error, so in that case the
            // delete is still attempted.
            if (!usoEscalasViagens(id))
            {
                string sql = "delete from public.funcionarios";
                sql = sql + " where id = " + id;
                try
                {
                    conexao.Conectar();
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    cmd.Connection = conexao.c;
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    conexao.Desconectar();
                    // true is returned even when no row had this id, because the row count from
                    // ExecuteNonQuery is not checked.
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
                MessageBox.Show("ERRO! Motorista em uso nas Escalas de Viagens.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Counts escalas_viagens rows whose id_motorista equals id and reports whether there is at
        /// least one. A count of 3 gives true and a count of 0 gives false.
        /// </summary>
        public bool usoEscalasViagens(int id)
        {
            string sql = "SELECT count(id) as total FROM public.escalas_viagens where id_motorista=" + id;

            try
            {
                //abrir comexão
                //chamar dados da base
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                int r = 0;
                // count() without grouping always yields exactly one row, so this loop reads it
                // once, and r stays 0 only when the count is 0.
                while (dr.Read())
                {
                    r = Convert.ToInt32(dr["total"]);
                }
                conexao.Desconectar();
                if (r == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A database error gives false here, the same answer as "not in use".
                return false;
            }
        }

        /// <summary>
        /// Loads one employee by id with its funcoes data. When no row matches, it still returns a
        /// new object with id 0 and null strings, so callers can test id. It returns null only on
        /// an NpgsqlException.
        /// </summary>
        public Funcionarios carregar(int id)
        {
            string sql = "select a.id, a.id_funcao, b.funcao, b.trafego, a.nome, a.admissao, a.inativo, a.empresa, a.matricula, a.log, a.nome_escala, a.inativo_data";
            sql = sql + " , a.trabalho, a.cpf, a.email, a.senha, b.salario, b.gratificacao from public.funcionarios a ";
            sql = sql + " left join public.funcoes b on a.id_funcao = b.id";
            sql = sql + " where a.id =" + id;
            try
            {
                //abrir comexão
                //chamar dados da base
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // Created before reading so that it can be returned unfilled when the query finds
                // nothing.
                Funcionarios c = new Funcionarios();

                while (dr.Read())
                {

                    c.id = Convert.ToInt32(dr["id"]);
                    // ToString on a database NULL gives an empty string, so the text fields are
                    // never null once a row is found.
                    c.nome = dr["nome"].ToString();
                    c.nomeEscala = dr["nome_escala"].ToString();
                    c.matricula = dr["matricula"].ToString();
                    c.funcao = dr["funcao"].ToString();
                    c.log = dr["log"].ToString();
                    c.trabalho = dr["trabalho"].ToString();
                    c.cpf = dr["cpf"].ToString();
                    c.email = dr["email"].ToString();
                    c.senha = dr["senha"].ToString();
                    // Convert throws on a database NULL, and the empty catch keeps the type's
                    // default: 0 for ints and DateTime.MinValue for dates. For example, an
                    // employee with no matching funcoes row keeps trafego at 0.
                    try { c.id_funcao = Convert.ToInt32(dr["id_funcao"]); } catch { }
                    try { c.admissao = Convert.ToDateTime(dr["admissao"]); } catch { }
                    try { c.inativo = Convert.ToInt32(dr["inativo"]); } catch { }
                    try { c.empresa = Convert.ToInt32(dr["empresa"]); } catch { }
                    try { c.trafego = Convert.ToInt32(dr["trafego"]); } catch { }
                    try { c.inativo_data = Convert.ToDateTime(dr["inativo_data"]); } catch { }
                    // salario and gratificacao are set to 0 explicitly when the join yields NULL.
                    try { c.salario = Convert.ToDouble(dr["salario"]); } catch { c.salario = 0; }
                    try { c.gratificacao = Convert.ToDouble(dr["gratificacao"]); } catch { c.gratificacao = 0; }

                }

                conexao.Desconectar();
                return c;

            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


        }

        /// <summary>
        /// Returns the employees that match condicao, sorted by order, with the company name added.
        /// Both strings are appended as raw SQL right after the last join, so each must begin with
        /// a space, e.g. " where a.inativo = 0" and " order by a.nome". Empty strings mean no
        /// filter and no sort.
        /// </summary>
        public List<Funcionarios> listar(string condicao, string order)
        {
            List<Funcionarios> lista = new List<Funcionarios>();
            // The id is aliased idfunc, so the reader below must use that name, not id.
            string sql = "select a.id as idfunc, a.id_funcao, b.funcao, b.trafego, a.nome, a.admissao, a.inativo, a.empresa, c.nome as nomeempresa, a.matricula, a.log, a.nome_escala, a.inativo_data";
            sql = sql + " , a.trabalho, a.cpf, a.email, a.senha, b.salario, b.gratificacao from public.funcionarios a";
            sql = sql + " left join public.funcoes b on a.id_funcao = b.id";
            sql = sql + " left join public.empresas c on a.empresa = c.id";
            sql = sql + condicao + order;

            try
            {
                //abrir comexão
                //chamar dados da base
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    Funcionarios c = new Funcionarios();

                    c.id = Convert.ToInt32(dr["idfunc"]);
                    // nome and nome_escala are trimmed here, while carregar keeps any padding.
                    c.nome = dr["nome"].ToString().Trim();
                    c.nomeEscala = dr["nome_escala"].ToString().Trim();
                    c.matricula = dr["matricula"].ToString();
                    c.log = dr["log"].ToString();
                    c.funcao = dr["funcao"].ToString();
                    c.trabalho = dr["trabalho"].ToString();
                    c.nomeEmpresa = dr["nomeempresa"].ToString();
                    c.cpf = dr["cpf"].ToString();
                    c.email = dr["email"].ToString();
                    c.senha = dr["senha"].ToString();
                    try { c.id_funcao = Convert.ToInt32(dr["id_funcao"]); } catch { }
                    try { c.admissao = Convert.ToDateTime(dr["admissao"]); } catch { }
                    try { c.inativo = Convert.ToInt32(dr["inativo"]); } catch { }
                    try { c.empresa = Convert.ToInt32(dr["empresa"]); } catch { }
                    try { c.trafego = Convert.ToInt32(dr["trafego"]); } catch { }
                    try { c.inativo_data = Convert.ToDateTime(dr["inativo_data"]); } catch { }
                    try { c.salario = Convert.ToDouble(dr["salario"]); } catch { c.salario = 0; }
                    try { c.gratificacao = Convert.ToDouble(dr["gratificacao"]); } catch { c.gratificacao = 0; }
                    lista.Add(c);
                }

                conexao.Desconectar();
                return lista;

            }
            catch (NpgsqlException ex)
            {
                // The message includes the full SQL text, which shows what condicao and order
                // produced, and null is returned instead of a list.
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


        }

        /// <summary>
        /// A lighter query for selection lists. It skips admissao, matricula, log, trabalho, cpf,
        /// email, senha and the salary columns, and fills only id, nome, nomeEscala, nomeEmpresa,
        /// id_funcao, inativo and empresa. condicao and order follow the same raw-text rule as in
        /// listar.
        /// </summary>
        public List<Funcionarios> listarCombo(string condicao, string order)
        {
            List<Funcionarios> lista = new List<Funcionarios>();
            string sql = "select a.id, a.id_funcao, b.funcao, b.trafego, a.nome, a.inativo, a.empresa, c.nome as nomeempresa, a.nome_escala, a.inativo_data";
            sql = sql + " from public.funcionarios a";
            sql = sql + " left join public.funcoes b on a.id_funcao = b.id";
            sql = sql + " left join public.empresas c on a.empresa = c.id";
            sql = sql + condicao + order;

            try
            {
                //abrir comexão
                //chamar dados da base
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    Funcionarios c = new Funcionarios();

                    c.id = Convert.ToInt32(dr["id"]);
                    c.nome = dr["nome"].ToString().Trim();
                    // Builds a display label with the company in brackets: nome_escala "MOT1 " and
                    // nomeempresa "EMP" give "MOT1 (EMP)", and an employee without a company gives
                    // "MOT1 ()".
                    c.nomeEscala = dr["nome_escala"].ToString().Trim() + " (" + dr["nomeempresa"].ToString().Trim() + ")";
                    c.nomeEmpresa = dr["nomeempresa"].ToString();
                    try { c.id_funcao = Convert.ToInt32(dr["id_funcao"]); } catch { }
                    try { c.inativo = Convert.ToInt32(dr["inativo"]); } catch { }
                    try { c.empresa = Convert.ToInt32(dr["empresa"]); } catch { }
                    
                    lista.Add(c);
                }

                conexao.Desconectar();
                return lista;

            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


        }
        /// <summary>
        /// Lists the drivers in simulados for one tipo, dia and data, each with the nome_escala
        /// from funcionarios. order is appended raw after the where clause and must begin with a
        /// space.
        /// </summary>
        public List<Funcionarios> listarSimulados(int tipo, int dia, string data, string order)
        {
            List<Funcionarios> lista = new List<Funcionarios>();
            // data goes into the SQL as a quoted literal, so each single quote is doubled first:
            // a'b becomes 'a''b'.
            string dataSegura = data?.Replace("'", "''");
            // distinct compares the whole selected row, including hora_inicial, so a driver on two
            // carros with different start times comes back twice.
            string sql = "select distinct s.motorista_id, f.nome_escala";
            // hora_inicial is the earliest escala_inicio among simulados rows of the same tipo,
            // dia and data whose carro matches this row's carro after trimming.
            sql = sql + ", (select min(escala_inicio) from simulados b where b.id_tipo = " + tipo + " and b.dia = " + dia + " and b.data = '" + dataSegura + "' and trim(b.carro)=trim(s.carro)) as hora_inicial";
            sql = sql + " from public.simulados s";
            sql = sql + " left join public.funcionarios f on s.motorista_id=f.id";
            sql = sql + " where s.id_tipo = " + tipo + " and s.dia = " + dia + " and s.data = '" + dataSegura + "'" + order;

            try
            {
                //abrir comexão
                //chamar dados da base
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    Funcionarios c = new Funcionarios();

                    // motorista_id must be non-NULL here, because Convert.ToInt32 on NULL throws
                    // an exception that this catch does not handle.
                    c.id = Convert.ToInt32(dr["motorista_id"]);
                    // nome and nomeEscala both get the trimmed nome_escala. A driver missing from
                    // funcionarios gets empty strings through the left join.
                    c.nome = dr["nome_escala"].ToString().Trim();
                    c.nomeEscala = dr["nome_escala"].ToString().Trim();
                    
                    lista.Add(c);
                }

                conexao.Desconectar();
                return lista;

            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


        }

        /// <summary>
        /// Runs the listar query but returns the rows as a DataTable for direct binding, with the
        /// id column left as id and the company name under nomeempresa. It uses
        /// ConexaoDT.Connection instead of conexao; the adapter's Fill opens that connection if it
        /// is closed and restores its earlier state afterwards.
        /// </summary>
        public DataTable listarTable(string condicao, string order)
        {
            string sql = "select a.id, a.id_funcao, b.funcao, b.trafego, a.nome, a.admissao, a.inativo, a.empresa, c.nome as nomeempresa, a.matricula, a.log, a.nome_escala, a.inativo_data";
            sql = sql + " , a.trabalho, a.cpf, a.email, a.senha, b.salario, b.gratificacao from public.funcionarios a ";
            sql = sql + " left join public.funcoes b on a.id_funcao = b.id";
            sql = sql + " left join public.empresas c on a.empresa = c.id";
            sql = sql + condicao + order;
            try
            {
                NpgsqlConnection co = ConexaoDT.Connection;
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                da.SelectCommand = new NpgsqlCommand(sql, co);
                DataTable DT = new DataTable();
                da.Fill(DT);

                return DT;

            }
            catch (NpgsqlException ex)
            {
                // On error the SQL text is shown and null is returned, so callers that bind the
                // result must handle null.
                MessageBox.Show("DATATABLE String: " + sql + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
                
            }

        }
    }
}
