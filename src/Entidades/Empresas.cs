/*
 * Reads and writes rows of public.empresas through a ConexaoPG held by each instance. Every method
 * opens the connection, runs its statement, disconnects, and returns a status flag or newly built
 * Empresas objects. An NpgsqlException is shown in a message box and turned into false or null
 * instead of being rethrown. The contact columns and the frota_operacional, item_re and item_b
 * columns are loaded and saved by separate method pairs. Deletion first counts referencing rows in
 * tipos, carros and motoristas and refuses while any exist.
 */
using System;
using System.Collections.Generic;
using Trafego.DAL;
using Npgsql;
using Trafego.Interface;
using System.Windows.Forms;
using Trafego.Negocio;

namespace Trafego.Entidades
{
    /// <summary>
    /// CLASSE EMPRESAS
    /// </summary>
    /// 
    public class Empresas
    {
        /// <summary>
        /// Shared by every method of this instance; each call opens it before its statement and
        /// closes it after a successful run.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();
        public int id { get; set; }
        public string nome { get; set; }
        public string contato { get; set; }
        public string email { get; set; }
        public string celular { get; set; }
        /// <summary>
        /// These three are filled only by carregarPlanilha and written only by atualizarPlanilha;
        /// carregar and listar leave them at 0.
        /// </summary>
        public int frotaOperacional { get; set; }
        public double itemRE { get; set; }
        public double itemB { get; set; }

        /// <summary>
        /// Inserts only the four contact columns; the frota and item columns are set later through
        /// atualizarPlanilha. The text values are passed as Npgsql parameters. Returns false after
        /// showing the SQL and the error.
        /// </summary>
        public bool incluir(Empresas empresa)
        {
            string sql = "insert into public.empresas (";
            sql += "nome, contato, email, celular";
            sql += ") values (";
            sql += "@nome, @contato, @email, @celular";
            sql += ")";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@nome", empresa.nome);
                cmd.Parameters.AddWithValue("@contato", empresa.contato);
                cmd.Parameters.AddWithValue("@email", empresa.email);
                cmd.Parameters.AddWithValue("@celular", empresa.celular);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Rewrites the contact columns of the row whose id equals empresa.id. The id is written
        /// into the SQL text, while the text fields are parameters. An id that matches no row still
        /// returns true, since the affected-row count is not read.
        /// </summary>
        public bool atualizar(Empresas empresa)
        {
            string sql = "update public.empresas set";
            sql += " nome = @nome";
            sql += ", contato = @contato";
            sql += ", email = @email";
            sql += ", celular = @celular";
            sql += " where id = " + empresa.id;


            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@nome", empresa.nome);
                cmd.Parameters.AddWithValue("@contato", empresa.contato);
                cmd.Parameters.AddWithValue("@email", empresa.email);
                cmd.Parameters.AddWithValue("@celular", empresa.celular);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Loads only id, nome and the three planilha columns. If no row matches, the returned
        /// object is still non-null, with id 0 and nome null, so a missing row is not signalled by
        /// null.
        /// </summary>
        public Empresas carregarPlanilha(int id)
        {
            string sql = "select id, nome, frota_operacional, item_re, item_b";
            sql += " from public.empresas where id =" + id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                Empresas empresa = new Empresas();
                while (reader.Read())
                {
                    empresa.id = Convert.ToInt32(reader["id"]);
                    empresa.nome = reader["nome"].ToString();
                    // A NULL column becomes an empty string through ToString, which int.Parse
                    // rejects, so the value falls back to 0; item_re and item_b below behave the
                    // same way.
                    try
                    {
                        empresa.frotaOperacional = int.Parse(reader["frota_operacional"].ToString());
                    }
                    catch
                    {
                        empresa.frotaOperacional = 0;
                    }
                    try
                    {
                        empresa.itemRE = double.Parse(reader["item_re"].ToString());
                    }
                    catch
                    {
                        empresa.itemRE = 0;
                    }
                    try
                    {
                        empresa.itemB = double.Parse(reader["item_b"].ToString());
                    }
                    catch
                    {
                        empresa.itemB = 0;
                    }
                }
                conexao.Desconectar();
                return empresa;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Counterpart of carregarPlanilha: writes frota, itemRE and itemB as typed parameters to
        /// the row with the given id and leaves the contact columns untouched.
        /// </summary>
        public bool atualizarPlanilha(int id, int frota, double itemRE, double itemB)
        {
            string sql = "update public.empresas set";
            sql += " frota_operacional = @frota";
            sql += ", item_re = @itemRE";
            sql += ", item_b = @itemB";
            sql += " where id = " + id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@frota", frota);
                cmd.Parameters.AddWithValue("@itemRE", itemRE);
                cmd.Parameters.AddWithValue("@itemB", itemB);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Contact-only load. As with carregarPlanilha, an id that is not found gives an empty
        /// Empresas with id 0 rather than null, and NULL contact columns become empty strings.
        /// </summary>
        public Empresas carregar(int id)
        {
            string sql = "select id, nome, contato, email, celular";
            sql += " from public.empresas where id =" + id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                Empresas empresa = new Empresas();
                while (reader.Read())
                {
                    empresa.id = Convert.ToInt32(reader["id"]);
                    empresa.nome = reader["nome"].ToString();
                    empresa.contato = reader["contato"].ToString();
                    empresa.email = reader["email"].ToString();
                    empresa.celular = reader["celular"].ToString();
                }
                conexao.Desconectar();
                return empresa;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Returns true when no tipos row references this id. A count that fails to parse is
        /// swallowed and left at 0, which allows deletion, while a database error returns false,
        /// which blocks it.
        /// </summary>
        public bool aceitarDeleteTipos(int id)
        {
            string sql = "select count(id) as total from public.tipos";
            sql += " where empresa=" + id;

            int totalTipos = 0;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();
                try {
                    while (reader.Read())
                    {
                        totalTipos = int.Parse(reader["total"].ToString());
                    }
                }
                catch
                {

                }
                conexao.Desconectar();
                if (totalTipos > 0)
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
                MessageBox.Show("String: " + sql + Environment.NewLine + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Same check as aceitarDeleteTipos, run against public.carros: zero referencing rows gives
        /// true.
        /// </summary>
        public bool aceitarDeleteCarros(int id)
        {
            string sql = "select count(id) as total from public.carros";
            sql += " where empresa=" + id;

            int totalCarros = 0;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();
                try
                {
                    while (reader.Read())
                    {
                        totalCarros = int.Parse(reader["total"].ToString());
                    }
                }
                catch
                {

                }
                conexao.Desconectar();
                if (totalCarros > 0)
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
                MessageBox.Show("String: " + sql + Environment.NewLine + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Same check run against public.motoristas; any referencing row makes excluir refuse.
        /// </summary>
        public bool aceitarDeleteMotoristas(int id)
        {
            string sql = "select count(id) as total from public.motoristas";
            sql += " where empresa=" + id;

            int totalMotoristas = 0;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();
                try
                {
                    while (reader.Read())
                    {
                        totalMotoristas = int.Parse(reader["total"].ToString());
                    }
                }
                catch
                {

                }
                conexao.Desconectar();
                if (totalMotoristas > 0)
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
                MessageBox.Show("String: " + sql + Environment.NewLine + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// The three checks are joined with &amp;&amp;, so once one returns false the later queries
        /// are skipped. Each check opens and closes the connection on its own before the delete
        /// opens it again. On success Global.msg is reset to an empty string.
        /// </summary>
        public bool excluir(int id)
        {
            bool permiteDelete = false;
            if (aceitarDeleteTipos(id) && aceitarDeleteCarros(id) && aceitarDeleteMotoristas(id))
            {
                permiteDelete = true;
            }
            if (permiteDelete)
            {
                string sql = "delete from public.empresas";
                sql += " where id = " + id;

                try
                {
                    conexao.Conectar();
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    cmd.Connection = conexao.c;
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    conexao.Desconectar();
                    Global.msg = "";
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
                // The same combined message appears whichever table blocked the delete, and also
                // when a check failed with a database error after showing its own message.
                MessageBox.Show("ERRO! TIPO sendo utilizado em TIPOS / CARROS / MOTORISTAS.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// condicao is inserted as raw SQL between the table name and order by nome, so it must
        /// start with its own where, and an empty string lists every row. No matching rows gives an
        /// empty list, while an Npgsql error gives null.
        /// </summary>
        public List<Empresas> listar(string condicao)
        {
            List<Empresas> empresas = new List<Empresas>();
            string sql = "select id, nome, contato, email, celular";
            sql += " from public.empresas " + condicao + " order by nome";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Empresas empresa = new Empresas();
                    empresa.id = Convert.ToInt32(reader["id"]);
                    empresa.nome = reader["nome"].ToString();
                    empresa.contato = reader["contato"].ToString();
                    empresa.email = reader["email"].ToString();
                    empresa.celular = reader["celular"].ToString();
                    empresas.Add(empresa);
                }
                conexao.Desconectar();
                return empresas;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
