/*
 * Records and lists the files attached to an occurrence in public.ocorrencias_arquivos, each row
 * linking id_ocorrencia to a file name, a path and the given funcionario and maquina values.
 * incluir and excluir run on the instance's ConexaoPG between Conectar and Desconectar, while
 * listarDT reads through the static ConexaoDT.Connection with a data adapter. Npgsql errors are
 * shown in a MessageBox and turned into false or null.
 */
using System;
using Npgsql;
using System.Data;
using Trafego.DAL;
using System.Windows.Forms;
using System.Text;

namespace Trafego.Entidades
{
    class OcorrenciasArquivos
    {
        private ConexaoPG conexao = new ConexaoPG();
        public int id { get; set; }
        public int id_ocorrencia { get; set; }
        public string nome_arquivo { get; set; }
        public string caminho_arquivo { get; set; }
        public string funcionario { get; set; }
        public string maquina { get; set; }

        /// <summary>
        /// Writes the five columns other than id, taken from the arquivos argument rather than this
        /// instance. On an NpgsqlException it calls Desconectar before showing the message and
        /// returns false.
        /// </summary>
        public bool incluir(OcorrenciasArquivos arquivos)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.ocorrencias_arquivos (");
            sql.Append(" id_ocorrencia, nome_arquivo, caminho_arquivo, funcionario, maquina");
            sql.Append(") values (");
            sql.Append(" @id_ocorrencia, @nome_arquivo, @caminho_arquivo, @funcionario, @maquina");
            sql.Append(")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();

                cmd.Parameters.AddWithValue("@id_ocorrencia", arquivos.id_ocorrencia);
                cmd.Parameters.AddWithValue("@nome_arquivo", arquivos.nome_arquivo);
                cmd.Parameters.AddWithValue("@caminho_arquivo", arquivos.caminho_arquivo);
                cmd.Parameters.AddWithValue("@funcionario", arquivos.funcionario);
                cmd.Parameters.AddWithValue("@maquina", arquivos.maquina);

                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException err)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql.ToString() + Environment.NewLine + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Deletes one attachment row by id, written into the SQL as an integer; only the database
        /// row is touched here. Returns true even when no row matched.
        /// </summary>
        public bool excluir(int id)
        {

            string sql = "delete from public.ocorrencias_arquivos";
            sql = sql + " where id = " + id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand excluir_ocorrencias = new NpgsqlCommand();
                excluir_ocorrencias.Connection = conexao.c;
                excluir_ocorrencias.CommandText = sql;
                excluir_ocorrencias.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("ERRO!" + err.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Lists one occurrence's attachments, highest id first; an occurrence without attachments
        /// gives an empty table, and null is returned only after an NpgsqlException. As with
        /// Ocorrencias.listarDT, Fill opens and closes the shared connection when it is closed.
        /// </summary>
        public System.Data.DataTable listarDT(int idOcorrencia)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_ocorrencia, nome_arquivo, caminho_arquivo, funcionario, maquina");
            sql.Append(" from public.ocorrencias_arquivos where id_ocorrencia=" + idOcorrencia + " order by id desc");

            try
            {

                NpgsqlConnection oCon = ConexaoDT.Connection;
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                da.SelectCommand = new NpgsqlCommand(sql.ToString(), oCon);

                DataTable tabela = new DataTable();
                da.Fill(tabela);
                return tabela;

            }
            catch (NpgsqlException err)
            {
                MessageBox.Show("DATATABLE String: " + sql + " - " + err.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
