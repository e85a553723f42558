/*
 * Inserts, deletes and lists rows of the PostgreSQL table public.motoristas, and the class is also
 * the shape of one row (id, nomeEscala, empresa). Each method opens the shared connection, runs
 * one command and closes the connection again. An NpgsqlException is shown to the user in a
 * message box and not rethrown, so a failed insert or delete looks like a call with no effect, and
 * a failed listar returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Npgsql;

namespace Trafego.Entidades
{
    class Motoristas
    {
        public int id { get; set; }
        public string nomeEscala { get; set; }
        public int empresa { get; set; }

        /// <summary>
        /// Shared by all three methods, and Conectar must run before its c property is used.
        /// Desconectar is called on both the success path and the NpgsqlException path.
        /// </summary>
        Trafego.DAL.ConexaoPG conexao = new Trafego.DAL.ConexaoPG();

        public void incluir(Motoristas motorista)
        {
            string query = "insert into public.motoristas (";
            query += "nome_escala, empresa";
            query += ") values (";
            query += "@nomeEscala," + motorista.empresa;
            query += ")";

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Connection = conexao.c;
                command.CommandText = query;
                // A null nomeEscala is stored as an empty string, not sent as a null parameter.
                command.Parameters.AddWithValue("@nomeEscala", motorista.nomeEscala ?? "");
                command.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException e)
            {
                conexao.Desconectar();
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void excluir(int id)
        {
            string query = "delete from public.motoristas";
            query += " where id = " + id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand();
                command.Connection = conexao.c;
                command.CommandText = query;
                command.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException e)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO!"+e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public List<Motoristas> listar(string condicao)
        {
            List<Motoristas> listaMotoristas = new List<Motoristas>();

            string query = "select id, nome_escala, empresa from public.motoristas";
            query += " order by empresa, nome_escala";

            try
            {
                conexao.Conectar();
                NpgsqlCommand command = new NpgsqlCommand(query, conexao.c);
                // Rows come back ordered by empresa and then nome_escala, and the list keeps that
                // order.
                NpgsqlDataReader dr = command.ExecuteReader();

                while (dr.Read())
                {
                    Motoristas motorista = new Motoristas();
                    motorista.id = Convert.ToInt32(dr["id"]);
                    motorista.nomeEscala = dr["nome_escala"].ToString();

                    try
                    {
                        // If empresa cannot be converted, for example a database null, the error
                        // is ignored and empresa keeps its default of 0.
                        motorista.empresa = Convert.ToInt32(dr["empresa"]);
                    }
                    catch { }

                    listaMotoristas.Add(motorista);
                }
                conexao.Desconectar();
                return listaMotoristas;
            }
            catch (NpgsqlException e)
            {
                conexao.Desconectar();
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Callers get null here, not an empty list, so they must check for it.
                return null;
            }
        }
    }
}
