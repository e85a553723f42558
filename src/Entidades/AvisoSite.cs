/*
 * Reads and writes the single notice record, row id 1 of public.aviso_site, which holds a general
 * notice and a fiscal notice, each with a start and end date. Both methods connect through the
 * conexao field, run one command and disconnect. They report database errors in a message box
 * instead of throwing, so callers see failure only through the return value or not at all.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Trafego.DAL;
using Npgsql;

namespace Trafego.Entidades
{
    class AvisoSite
    {
        public int id { get; set; }
        public String aviso { get; set; }
        public DateTime dataInicial { get; set; }
        public DateTime dataFinal { get; set; }
        public String avisoFiscal { get; set; }                          
        public DateTime dataInicialFiscal { get; set; }
        public DateTime dataFinalFiscal { get; set; }
        /// <summary>
        /// Each AvisoSite instance creates its own ConexaoPG, including the object built inside
        /// carregarAviso.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        /// <summary>
        /// Writes all six fields of the given object, not of this instance, over row 1. If that row
        /// does not exist, the update changes nothing and no error is reported.
        /// </summary>
        public void atualizar(AvisoSite aviso)
        {
            String sql = "update public.aviso_site set";
            sql += " aviso = @aviso";
            sql += ", data_inicial = @data_inicial";
            sql += ", data_final = @data_final";
            sql += ", aviso_fiscal = @aviso_fiscal";
            sql += ", data_inicial_fiscal = @data_inicial_fiscal";
            sql += ", data_final_fiscal = @data_final_fiscal";
            sql += " where id = 1";
            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand();
                comm.Parameters.AddWithValue("@aviso", aviso.aviso);
                comm.Parameters.AddWithValue("@data_inicial", aviso.dataInicial);
                comm.Parameters.AddWithValue("@data_final", aviso.dataFinal);
                comm.Parameters.AddWithValue("@aviso_fiscal", aviso.avisoFiscal);
                comm.Parameters.AddWithValue("@data_inicial_fiscal", aviso.dataInicialFiscal);
                comm.Parameters.AddWithValue("@data_final_fiscal", aviso.dataFinalFiscal);
                comm.Connection = conexao.c;
                comm.CommandText = sql;
                // If this throws, the catch closes the connection.
                comm.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException a)
            {
                conexao.Desconectar();
                MessageBox.Show("TRIAR - String: " + sql + " - " + a.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public AvisoSite carregarAviso()
        {
            String sql = "select aviso, data_inicial, data_final, aviso_fiscal, data_inicial_fiscal, data_final_fiscal from public.aviso_site where id = 1";

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(sql, conexao.c);
                NpgsqlDataReader data = comm.ExecuteReader();

                AvisoSite avisosite = new AvisoSite();
                // The query matches only rows with id 1. If several match, the last one wins; if
                // none match, the returned object keeps null strings and DateTime.MinValue dates.
                while (data.Read())
                {
                    avisosite.aviso = data["aviso"].ToString();
                    // A null column turns into an empty string, which DateTime.Parse rejects, so
                    // the empty catch leaves the property at DateTime.MinValue.
                    try { avisosite.dataInicial = DateTime.Parse(data["data_inicial"].ToString()); } catch {}
                    try { avisosite.dataFinal = DateTime.Parse(data["data_final"].ToString()); } catch { }
                    avisosite.avisoFiscal = data["aviso_fiscal"].ToString();
                    try { avisosite.dataInicialFiscal = DateTime.Parse(data["data_inicial_fiscal"].ToString()); } catch { }
                    try { avisosite.dataFinalFiscal = DateTime.Parse(data["data_final_fiscal"].ToString()); } catch { }
                }
                conexao.Desconectar();
                return avisosite;
            }
            catch (NpgsqlException oe)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql + oe.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A null return means a database failure, which is distinct from the empty object
                // returned when the row is missing.
                return null;
            }
        }
    }
}
