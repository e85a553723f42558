/*
 * Stores and reads e-mail contacts for occurrences in public.ocorrencias_emails. Each instance is
 * both the data record and the object that runs its own SQL. incluir, atualizar and excluir each
 * call Conectar on the conexao field, run one parameterised statement and call Desconectar. A
 * database error is shown in a message box and the method returns false. carregar and listar build
 * records from rows, adding a label that the query derives from the numeric empresa code. Apart
 * from the per-field guards, only NpgsqlException is caught, so any other failure reaches the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class OcorrenciasEmails
    {
        public int id { get; set; }

        /// <summary>
        /// Numeric company code. The queries map 1 to 4 onto fixed labels; any other value,
        /// including the 0 set when the column cannot be converted, gives an empty nomeEmpresa.
        /// </summary>
        public int empresa { get; set; }

        public string nome { get; set; }

        public string funcao { get; set; }

        public string email { get; set; }

        /// <summary>
        /// Set only by carregar and listar, from the query's CASE column. incluir and atualizar
        /// never write it back.
        /// </summary>
        public string nomeEmpresa { get; set; }


        /// <summary>
        /// Each instance owns its own helper, so a record loaded through one object and saved
        /// through another goes through two separate helpers.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();

        /// <summary>
        /// id is left out of the column list, so the row's key comes from the table, and the passed
        /// object's id is not updated afterwards.
        /// </summary>
        public bool incluir(OcorrenciasEmails email)
        {
            string sql = "insert into public.ocorrencias_emails (";
            sql += "empresa, nome, funcao, email";
            sql += ") values (";
            sql += "@empresa, @nome, @funcao, @email";
            sql += ")";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();

                cmd.Parameters.AddWithValue("@empresa", email.empresa);
                cmd.Parameters.AddWithValue("@nome", email.nome);
                cmd.Parameters.AddWithValue("@funcao", email.funcao);
                cmd.Parameters.AddWithValue("@email", email.email);

                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                // The affected-row count is ignored; reaching this line without an exception is
                // what makes the method return true.
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                return true;

            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Overwrites all four data columns of the row whose id matches email.id. An id with no row
        /// updates nothing and still returns true.
        /// </summary>
        public bool atualizar(OcorrenciasEmails email)
        {

            string sql = "update public.ocorrencias_emails set";
            sql += " empresa = @empresa";
            sql += ", nome = @nome";
            sql += ", funcao = @funcao";
            sql += ", email = @email";
            sql += " where id = @id";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();

                cmd.Parameters.AddWithValue("@empresa", email.empresa);
                cmd.Parameters.AddWithValue("@nome", email.nome);
                cmd.Parameters.AddWithValue("@funcao", email.funcao);
                cmd.Parameters.AddWithValue("@email", email.email);
                cmd.Parameters.AddWithValue("@id", email.id);

                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                return true;

            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns a new object, not this one. When no row matches, the loop never runs and the
        /// caller gets an object with id 0 and null strings, so a null return means only a database
        /// error.
        /// </summary>
        public OcorrenciasEmails carregar(int id)
        {
            string sql = "select id, empresa, nome, funcao, email";
            // The label is computed in SQL. For example, empresa 3 yields the third label, while 5
            // or NULL makes the CASE return NULL, which reads back as an empty string.
            sql += ", CASE empresa when 1 then 'VALRALOR' when 2 then 'SOLMENIX' when 3 then 'ZENRETRO' when 4 then 'SUPORTE' end as nomeempresa";
            sql += " from public.ocorrencias_emails where id = @id";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                cmd.Parameters.AddWithValue("@id", id);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                OcorrenciasEmails email = new OcorrenciasEmails();

                while (dr.Read())
                {
                    email.id = Convert.ToInt32(dr["id"]);
                    try
                    {
                        // Convert.ToInt32 throws on DBNull, so a NULL empresa lands in the catch
                        // and becomes 0.
                        email.empresa = Convert.ToInt32(dr["empresa"]);
                    }
                    catch { email.empresa = 0; }
                    email.nome = dr["nome"].ToString();
                    email.funcao = dr["funcao"].ToString();
                    email.email = dr["email"].ToString();
                    email.nomeEmpresa = dr["nomeempresa"].ToString();
                }

                conexao.Desconectar();
                return email;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return null;
            }
        }

        public bool excluir(int id)
        {
            string sql = "delete from public.ocorrencias_emails";
            sql += " where id = @id";

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id", id);

                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// condicao and order are pasted verbatim after the table name with no separator between
        /// them, so each must carry its own keywords and spacing. For example, "where empresa = 2 "
        /// plus "order by nome" ends the query with "ocorrencias_emails where empresa = 2 order by
        /// nome". Empty strings give every row in table order.
        /// </summary>
        public List<OcorrenciasEmails> listar(String order, String condicao)
        {
            List<OcorrenciasEmails> emails = new List<OcorrenciasEmails>();
            string sql = "select id, empresa, nome, funcao, email";
            sql += ", CASE empresa when 1 then 'VALRALOR' when 2 then 'SOLMENIX' when 3 then 'ZENRETRO' when 4 then 'SUPORTE' end as nomeempresa";
            sql += " from public.ocorrencias_emails " + condicao + order;

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();


                while (dr.Read())
                {
                    // A fresh object per row is needed; reusing one instance would fill the list
                    // with references to the last row.
                    OcorrenciasEmails email = new OcorrenciasEmails();
                    email.id = Convert.ToInt32(dr["id"]);
                    try
                    {
                        email.empresa = Convert.ToInt32(dr["empresa"]);
                    }
                    catch { email.empresa = 0; }
                    email.nome = dr["nome"].ToString();
                    email.funcao = dr["funcao"].ToString();
                    email.email = dr["email"].ToString();
                    email.nomeEmpresa = dr["nomeempresa"].ToString();

                    emails.Add(email);
                }

                conexao.Desconectar();
                return emails;

            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An empty result gives an empty list, so null here signals only a database error.
                return null;
            }
        }
    }
}
