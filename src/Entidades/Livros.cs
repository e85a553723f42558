using System;
using System.IO;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// A PDF file kept in the database with its title.
    /// </summary>
    class Livros
    {
        ConexaoPG conexao = new ConexaoPG();

        public string Titulo { get; set; }
        public byte[] Pdf { get; set; } = new byte[0];

        /// <summary>
        /// Stores the title and the bytes of the file at caminho. Returns false, after showing
        /// the error, when the file can't be read or the row can't be written.
        /// </summary>
        public bool Salvar(Livros livros, string caminho)
        {
            string sql = "insert into public.livros (titulo, pdf) values (@titulo, @pdf)";
            try
            {
                livros.Pdf = File.ReadAllBytes(caminho);
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                cmd.Parameters.AddWithValue("@titulo", livros.Titulo ?? "");
                cmd.Parameters.AddWithValue("@pdf", livros.Pdf);
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Exception ex)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO! " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Fills livros with the title and bytes of row id; an unknown id leaves an empty Pdf.
        /// </summary>
        public bool Get(int id, Livros livros)
        {
            string sql = "select titulo, pdf from public.livros where id = @id";
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao.c);
                cmd.Parameters.AddWithValue("@id", id);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    livros.Titulo = dr["titulo"].ToString();
                    livros.Pdf = (byte[])dr["pdf"];
                }
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO! (" + sql + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
