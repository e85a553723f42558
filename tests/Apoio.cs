using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Trafego.Entidades;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Trafego.Tests
{
    /// <summary>The test database (TRAFEGO_DB, or the program's local connection).</summary>
    public static class Banco
    {
        public static readonly string Conexao = Environment.GetEnvironmentVariable("TRAFEGO_DB")
            ?? "Server=localhost;Port=5433;Database=trafego;Uid=app_user;Password=<DB_PASSWORD_LOCAL>;pooling=false";

        /// <summary>Points the program at the test database and empties the tables named.</summary>
        public static void Limpar(params string[] tabelas)
        {
            BancoDados.stringConexao = Conexao;
            if (tabelas.Length > 0)
                Executar("truncate " + string.Join(", ", tabelas.Select(t => "public." + t)) + " restart identity");
        }

        public static void Executar(string sql)
        {
            using (var c = new NpgsqlConnection(Conexao))
            {
                c.Open();
                new NpgsqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public static object Valor(string sql)
        {
            using (var c = new NpgsqlConnection(Conexao))
            {
                c.Open();
                return new NpgsqlCommand(sql, c).ExecuteScalar();
            }
        }
    }

    /// <summary>Drives a screen: its private controls, and the message boxes it opens.</summary>
    public static class Tela
    {
        public static T Campo<T>(object form, string nome)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new ArgumentException(nome);
        }

        /// <summary>
        /// Runs acao and answers each modal window it opens (message boxes) with resposta;
        /// returns their texts.
        /// </summary>
        public static List<string> Responder(Action acao, DialogResult resposta = DialogResult.OK)
        {
            var textos = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    textos.Add(Texto(f));
                    f.DialogResult = resposta;
                    f.Close();
                }
            };
            timer.Start();
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
            return textos;
        }

        /// <summary>Runs acao on a machine whose dates read month first (en-US), as the database's DateStyle does not.</summary>
        public static void MesPrimeiro(Action acao)
        {
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try { acao(); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
        }

        static string Texto(Form f)
        {
            FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return campo != null ? (string)campo.GetValue(f) : f.Text;
        }
    }
}
