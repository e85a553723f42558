/*
 * Maps rows of the public.tipos table to Tipos objects and back, with each instance both holding
 * one row's values and running the queries through its own ConexaoPG. Every method opens the
 * connection, runs one SQL statement built by string concatenation (only the tipo text is passed
 * as a parameter), reads any result with a data reader and then disconnects. An NpgsqlException is
 * shown in a MessageBox and turned into a false, 0 or null return instead of being rethrown.
 * delete first runs three count queries on itinerarios, escalas and movimento and refuses while
 * any of them references the id. insert writes whatever id it is given, and getId computes the
 * next value as MAX(id) + 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Trafego.DAL;
using Npgsql;

namespace Trafego.Entidades
{
    public class Tipos
    {
        /// <summary>
        /// Key of the row, used in every where clause that targets a single type.
        /// </summary>
        public int id { get; set; }
        public string tipo { get; set; }
        /// <summary>
        /// 1 marks an active type; every filtering query tests ativo=1, so any other value counts
        /// as inactive.
        /// </summary>
        public int ativo { get; set; }
        /// <summary>
        /// Company id, joined against public.empresas.id to fill empresaDescricao.
        /// </summary>
        public int empresa { get; set; }

        /// <summary>
        /// Only the read methods fill this, from the joined empresas.nome; insert and atualizar
        /// never write it. With no matching empresa row the left join yields DBNull, whose
        /// ToString() gives an empty string.
        /// </summary>
        public string empresaDescricao { get; set; }

        /// <summary>
        /// Each Tipos instance, including those built per row while reading, creates its own
        /// connection wrapper; the methods of one instance reuse it one call at a time, each
        /// pairing Conectar with Desconectar.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        /// <summary>
        /// Returns true after the row is written and clears Global.msg. On an NpgsqlException it
        /// shows the message and returns false; other exception types reach the caller.
        /// </summary>
        public bool insert(Tipos tipo)
        {
            string strsql = "insert into public.tipos (id, tipo, ativo, empresa) ";

            strsql = strsql + "values (";
            strsql = strsql + tipo.id;
            strsql = strsql + ",@tipo";
            strsql = strsql + "," + tipo.ativo;
            strsql = strsql + "," + tipo.empresa + ")";

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand();
                comm.Connection = conexao.c;
                comm.CommandText = strsql;
                // A null tipo is stored as an empty string, so this method never writes NULL to
                // that column.
                comm.Parameters.AddWithValue("@tipo", tipo.tipo ?? "");
                comm.ExecuteNonQuery();
                conexao.Desconectar();

                Global.msg = "";
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        /// <summary>
        /// Overwrites tipo, ativo and empresa of the row whose id matches. Nothing is returned, so
        /// a call whose id matches no row cannot be told apart from a successful update.
        /// </summary>
        public void atualizar(Tipos tipo)
        {
            string strsql = "update public.tipos set";
            strsql = strsql + " tipo = @tipo";
            strsql = strsql + ", ativo = " + tipo.ativo;
            strsql = strsql + ", empresa = " + tipo.empresa;
            // id only selects the row, so this method cannot change a type's id.
            strsql = strsql + " where id = " + tipo.id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand();
                comm.Connection = conexao.c;
                comm.CommandText = strsql;
                comm.Parameters.AddWithValue("@tipo", tipo.tipo ?? "");
                comm.ExecuteNonQuery();
                conexao.Desconectar();
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + strsql + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// True when no route references this type, that is, when it may be deleted.
        /// </summary>
        public bool aceitarDeleteItinerarios(int id)
        {
            // count() always yields exactly one row, so the loop below runs once. Example: two
            // itinerarios with id_tipo=5 give total=2 and the method returns false.
            string strsql = "select count(id) as total from public.itinerarios";
            strsql = strsql + " where id_tipo=" + id;

            int total = 0;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // Any error while reading or parsing is ignored, leaving total at 0, so the method
                // then answers true.
                try
                {
                    while (dr.Read())
                    {
                        total = int.Parse(dr["total"].ToString());

                    }
                }
                catch { }
                conexao.Desconectar();

                if (total > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + strsql + System.Environment.NewLine + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A database error returns false, which delete treats as "in use" and refuses the
                // deletion.
                return false;
            }
        }

        /// <summary>
        /// Same check as aceitarDeleteItinerarios, against public.escalas.id_tipo: true only when
        /// the count is zero, and false on a positive count or a database error.
        /// </summary>
        public bool aceitarDeleteEscalas(int id)
        {
            string strsql = "select count(id) as total from public.escalas";
            strsql = strsql + " where id_tipo=" + id;

            int total = 0;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        total = int.Parse(dr["total"].ToString());

                    }
                }
                catch { }
                conexao.Desconectar();

                if (total > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + strsql + System.Environment.NewLine + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Same check against public.movimento.id_tipo, with the same true/false and error rules as
        /// the two methods above.
        /// </summary>
        public bool aceitarDeleteMovimento(int id)
        {
            string strsql = "select count(id) as total from public.movimento";
            strsql = strsql + " where id_tipo=" + id;

            int total = 0;
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                try
                {
                    while (dr.Read())
                    {
                        total = int.Parse(dr["total"].ToString());

                    }
                }
                catch { }
                conexao.Desconectar();

                if(total > 0)
                {
                    return false;
                } else
                {
                    return true;
                }
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + strsql + System.Environment.NewLine + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Deletes the type only when none of the three tables references it. Returns true and
        /// clears Global.msg on success. It returns false after showing a message when the type is
        /// in use or the delete fails.
        /// </summary>
        public bool delete(int id)
        {
            bool aceitarDelete = true;

            // && short-circuits in this order. Example: id 7 with no itinerarios but 3 escalas
            // makes the first check true and the second false. The movimento check is then never
            // queried, and the refusal message below is shown.
            if(aceitarDeleteItinerarios(id) && aceitarDeleteEscalas(id) && aceitarDeleteMovimento(id))
            {
                aceitarDelete = true;
            }
            else
            {
                aceitarDelete = false;
            }

            if (aceitarDelete)
            {
                string strsql = "delete from public.tipos";
                strsql = strsql + " where id = " + id;

                try
                {
                    conexao.Conectar();
                    NpgsqlCommand comm = new NpgsqlCommand();
                    comm.Connection = conexao.c;
                    comm.CommandText = strsql;
                    comm.ExecuteNonQuery();
                    conexao.Desconectar();

                    Global.msg = "";
                    return true;
                }
                catch (NpgsqlException ex)
                {
                    MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            } else
            {
                // A single message covers all three tables and does not say which one blocked the
                // deletion.
                MessageBox.Show("ERRO! TIPO sendo utilizado em ITINERÁRIOS / ESCALAS / MOVIMENTO.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Tells whether a different active type already exists for tipoVerificar's empresa. All
        /// active rows of that company are read, but t keeps only the last one. Example: empresa 2
        /// has active id 4. Checking id 9 gives t.id=4 and ativo=1, so the method returns true;
        /// checking id 4 returns false. With no active rows t.ativo stays 0 and the result is
        /// false. With several active rows, the one kept depends on the order the database returns,
        /// as there is no ORDER BY.
        /// </summary>
        public bool verificarAtivo(Tipos tipoVerificar)
        {
            string strsql = "select id, tipo, empresa, ativo";
            strsql += " from public.tipos where empresa=" + tipoVerificar.empresa + " and ativo=1";

            bool ativo = false;
            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();
                Tipos t = new Tipos();
                while (dr.Read())
                {
                    t.id = Convert.ToInt32(dr["id"]);
                    t.tipo = dr["tipo"].ToString();
                    // Convert.ToInt32 throws on a NULL (DBNull) column; the empty catch leaves the
                    // field at 0.
                    try { t.ativo = Convert.ToInt32(dr["ativo"]); } catch { }
                    try { t.empresa = Convert.ToInt32(dr["empresa"]); } catch { }
                }
                conexao.Desconectar();

                if (t.id != tipoVerificar.id && t.ativo == 1)
                {
                    ativo = true;
                }
                else
                {
                    ativo = false;
                }

                return ativo;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + strsql + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ativo;
            }
        }

        /// <summary>
        /// Returns the empresa of the type with this id. The result is 0 when no row matches, when
        /// the column is NULL or on a database error, and these cases cannot be told apart.
        /// </summary>
        public int tipoEmpresa(int id)
        {
            string strsql = "select a.id, a.empresa";
            strsql += " from public.tipos a";
            strsql = strsql + " where a.id = " + id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();
                Tipos t = new Tipos();
                while (dr.Read())
                {
                    t.id = Convert.ToInt32(dr["id"]);
                    try { t.empresa = Convert.ToInt32(dr["empresa"]); } catch { }
                }
                conexao.Desconectar();

                return t.empresa;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + strsql + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Loads one type with its company name. When no row matches, it returns a fresh Tipos with
        /// default values (id 0, tipo null) rather than null. Null is returned only after a
        /// database error.
        /// </summary>
        public Tipos carregar(int id)
        {
            string strsql = "select a.id, a.tipo, a.empresa, b.nome as empresadescricao, a.ativo";
            strsql += " from public.tipos a left join public.empresas b on a.empresa = b.id";
            strsql = strsql + " where a.id = " + id;

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();
                Tipos t = new Tipos();
                while (dr.Read())
                {
                    // id and tipo have no guard: a NULL id raises InvalidCastException, which the
                    // NpgsqlException handler below does not catch, so it reaches the caller. A
                    // NULL tipo becomes an empty string through ToString().
                    t.id = Convert.ToInt32(dr["id"]);
                    t.tipo = dr["tipo"].ToString();
                    t.empresaDescricao = dr["empresadescricao"].ToString();
                    try { t.ativo = Convert.ToInt32(dr["ativo"]); } catch { }
                    try { t.empresa = Convert.ToInt32(dr["empresa"]); } catch { }
                }
                conexao.Desconectar();

                return t;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show("String: " + strsql + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// All types of all companies, active ones first because ativo desc puts 1 before 0, then
        /// by tipo descending. An empty table gives an empty list, while a database error gives
        /// null.
        /// </summary>
        public List<Tipos> listar()
        {
            List<Tipos> list = new List<Tipos>();
            string strsql = "select a.id, a.tipo, a.empresa, b.nome as empresadescricao, a.ativo";
            strsql += " from public.tipos a left join public.empresas b on a.empresa = b.id";
            strsql += " order by a.ativo desc, a.tipo desc";

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();

                while (dr.Read())
                {
                    Tipos t = new Tipos();
                    t.id = Convert.ToInt32(dr["id"]);
                    t.tipo = dr["tipo"].ToString();
                    t.empresaDescricao = dr["empresadescricao"].ToString();
                    try { t.ativo = Convert.ToInt32(dr["ativo"]); } catch { }
                    try { t.empresa = Convert.ToInt32(dr["empresa"]); } catch { }

                    list.Add(t);
                }

                conexao.Desconectar();

                return list;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Active types of every company, ordered by tipo descending. The result is an empty list
        /// when none exist and null on a database error.
        /// </summary>
        public List<Tipos> listarTodosAtivos()
        {
            List<Tipos> list = new List<Tipos>();
            string strsql = "select a.id, a.tipo, a.empresa, b.nome as empresadescricao, a.ativo";
            strsql += " from public.tipos a left join public.empresas b on a.empresa = b.id";
            strsql += " where a.ativo=1 order by a.tipo desc";

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();

                while (dr.Read())
                {
                    Tipos t = new Tipos();
                    t.id = Convert.ToInt32(dr["id"]);
                    t.tipo = dr["tipo"].ToString();
                    t.empresaDescricao = dr["empresadescricao"].ToString();
                    try { t.ativo = Convert.ToInt32(dr["ativo"]); } catch { }
                    try { t.empresa = Convert.ToInt32(dr["empresa"]); } catch { }

                    list.Add(t);
                }

                conexao.Desconectar();

                return list;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Active types of one company. There is no ORDER BY, so the order is whatever the database
        /// returns.
        /// </summary>
        public List<Tipos> listarAtivo(int empresa)
        {
            List<Tipos> list = new List<Tipos>();
            string strsql = "select a.id, a.tipo, a.empresa, b.nome as empresadescricao, a.ativo";
            strsql += " from public.tipos a left join public.empresas b on a.empresa = b.id";
            strsql += " where ativo=1 and empresa=" + empresa;

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();

                while (dr.Read())
                {
                    Tipos t = new Tipos();
                    t.id = Convert.ToInt32(dr["id"]);
                    t.tipo = dr["tipo"].ToString();
                    t.empresaDescricao = dr["empresadescricao"].ToString();
                    try { t.ativo = Convert.ToInt32(dr["ativo"]); } catch { }
                    try { t.empresa = Convert.ToInt32(dr["empresa"]); } catch { }

                    list.Add(t);
                }

                conexao.Desconectar();

                return list;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// All types of one company, active or not, ordered by tipo ascending, unlike the
        /// descending order in listar.
        /// </summary>
        public List<Tipos> listarEmpresa(int empresa)
        {
            List<Tipos> list = new List<Tipos>();
            string strsql = "select a.id, a.tipo, a.empresa, b.nome as empresadescricao, a.ativo";
            strsql += " from public.tipos a left join public.empresas b on a.empresa = b.id";
            strsql = strsql + " where empresa=" + empresa + " order by a.tipo";

            try
            {
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();

                while (dr.Read())
                {
                    Tipos t = new Tipos();
                    t.id = Convert.ToInt32(dr["id"]);
                    t.tipo = dr["tipo"].ToString();
                    t.empresaDescricao = dr["empresadescricao"].ToString();
                    try { t.ativo = Convert.ToInt32(dr["ativo"]); } catch { }
                    try { t.empresa = Convert.ToInt32(dr["empresa"]); } catch { }

                    list.Add(t);
                }

                conexao.Desconectar();

                return list;
            }
            catch (NpgsqlException e)
            {
                MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Next id as MAX(id) + 1, for example MAX 12 gives 13. On an empty table MAX returns NULL
        /// and the result is 1. Because a successful call returns at least 1, the 0 returned on a
        /// database error marks failure; that message is also stored in Global.msg.
        /// </summary>
        public int getId()
        {

            string strsql = "SELECT MAX(id) as id from public.tipos";

            try
            {
                // Unlike most methods here, Desconectar runs before Conectar, so the instance's
                // connection is closed first and then reopened.
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();
                int c = 0;

                while (dr.Read())
                {
                    // MAX always returns one row, so this assignment runs once and sets c.
                    c = dr["id"] == DBNull.Value ? 1 : Convert.ToInt32(dr["id"]) + 1;
                }
                conexao.Desconectar();

                return c;
            }
            catch (NpgsqlException e)
            {
                // The error path also disconnects and records the message in Global.msg before
                // showing it.
                conexao.Desconectar();
                Global.msg = e.Message;
                MessageBox.Show("ERRO! (" + strsql + ") - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Id of an active type with empresa=1. The result is 0 when there is none or on a database
        /// error. With several active rows, the last one read is returned.
        /// </summary>
        public int getAtivoSolmenix()
        {

            string strsql = "select id from public.tipos where empresa=1 and ativo = 1";

            try
            {
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();
                int c = 0;

                while (dr.Read())
                {
                    // Each row overwrites c, so only the final row's id survives the loop.
                    c = Convert.ToInt32(dr["id"]);
                }
                conexao.Desconectar();

                return c;
            }
            catch (NpgsqlException e)
            {
                conexao.Desconectar();
                Global.msg = e.Message;
                MessageBox.Show("ERRO! (" + strsql + ") - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Same lookup as getAtivoSolmenix for empresa=2, with the same 0 result when nothing
        /// matches or an error occurs.
        /// </summary>
        public int getAtivoZenreTro()
        {

            string strsql = "select id from public.tipos where empresa=2 and ativo = 1";

            try
            {
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand comm = new NpgsqlCommand(strsql, conexao.c);
                NpgsqlDataReader dr = comm.ExecuteReader();
                int c = 0;

                while (dr.Read())
                {
                    c = Convert.ToInt32(dr["id"]);
                }
                conexao.Desconectar();

                return c;
            }
            catch (NpgsqlException e)
            {
                conexao.Desconectar();
                Global.msg = e.Message;
                MessageBox.Show("ERRO! (" + strsql + ") - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }
    }
}
