/*
 * Stores and edits places in public.itinerarios_locais, each just an id and a local text, with one
 * object serving as both a row and the table's data access. Each method opens the instance's
 * conexao, runs one command and closes the connection again, including inside the catch. An
 * NpgsqlException is reported in a message box and becomes false or a null list.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class ItinerariosLocais
    {
        private ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }

        public string local { get; set; }

        /// <summary>
        /// Inserts the local text of the given object without writing id, and returns true on
        /// success.
        /// </summary>
        public bool insert(ItinerariosLocais local)
        {

            string sql = "insert into public.itinerarios_locais (local) ";
            sql = sql + "values (@local)";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();


                cmd.Parameters.AddWithValue("@local", local.local);

                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();

                return true;
            }
            catch (NpgsqlException ex)
            {
                // Closing inside the catch too means a failed command does not leave conexao open
                // before the message is shown.
                conexao.Desconectar();
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Renames the row with local.id, with both values passed as parameters. An id that matches
        /// no row still returns true.
        /// </summary>
        public bool atualizar(ItinerariosLocais local)
        {
            string sql = "update public.itinerarios_locais set";
            sql = sql + " local = @local ";
            sql = sql + " where id = @id";


            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();

                cmd.Parameters.AddWithValue("@local", local.local);

                cmd.Parameters.AddWithValue("@id", local.id);


                cmd.Connection = conexao.c;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;

            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Deletes by id and clears Global.msg only on success. A failure shows the error and
        /// leaves Global.msg as it was.
        /// </summary>
        public bool delete(int id)
        {
            string sql = "delete from public.itinerarios_locais";
            sql = sql + " where id = " + id;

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
                conexao.Desconectar();
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns every place sorted by local, one new object per row, or null on an
        /// NpgsqlException.
        /// </summary>
        public List<ItinerariosLocais> listar()
        {
            List<ItinerariosLocais> lista = new List<ItinerariosLocais>();
            string sql = "select id, local from public.itinerarios_locais order by local";

            try
            {
                //abrir comexão
                //chamar dados da base
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    ItinerariosLocais c = new ItinerariosLocais();
                    c.id = Convert.ToInt32(dr["id"]);
                    c.local = dr["local"].ToString();

                    lista.Add(c);

                }

                conexao.Desconectar();
                return lista;

            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


        }

    }
}
