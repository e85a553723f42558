/*
 * Stores the 2.1.c block of a cost sheet in public.plcusto_2_1c as thirty-four double values named
 * item311 through item3124, with one row per parent sheet keyed by id_plcusto. criarPlanilha
 * inserts a row for a parent key, and carregar reads that row's columns into a fresh object.
 * atualizar writes all thirty-four values plus the key back through one update built from named
 * parameters. Each call runs Conectar on the instance's ConexaoPG, executes a single command and
 * calls Desconectar, and SQL errors appear in a message box instead of being thrown. No value is
 * calculated here; numbers only move between the properties and the table.
 */
using Npgsql;
using System;
using System.Linq;
using System.Text;
using Trafego.DAL;

namespace Trafego.Entidades
{
    /// <summary>
    /// Property names match column names exactly and carry the item numbering as a flat suffix, so
    /// item3710 is a separate column from item371 and is not derived from it.
    /// </summary>
    class plCusto_2_1c
    {
        #region Conexao
        /// <summary>
        /// Initialised for every instance, including the one carregar creates to hold its result.
        /// atualizar uses the caller instance's connection, not obj's.
        /// </summary>
        private ConexaoPG conexao = new ConexaoPG();
        #endregion

        #region Propriedades
        /// <summary>
        /// Loaded by carregar but not used to locate rows; every lookup and update here goes
        /// through id_plcusto.
        /// </summary>
        public Int32 id { get; set; }
        /// <summary>
        /// Parent sheet key: the value criarPlanilha inserts, carregar filters on and atualizar
        /// puts in its where clause.
        /// </summary>
        public Int32 id_plcusto { get; set; }
        /// <summary>
        /// Each item maps to the column of the same name. Adding an item means touching five
        /// places: this property list, carregarParametros, the update set list, the select list and
        /// a try block in carregar.
        /// </summary>
        public double item311 { get; set;}
        public double item321 { get; set;}
        public double item331 { get; set;}
        public double item332 { get; set;}
        public double item341 { get; set;}
        public double item342 { get; set;}
        public double item351 { get; set;}
        public double item361 { get; set;}
        public double item371 { get; set;}
        public double item372 { get; set;}
        public double item373 { get; set;}
        public double item374 { get; set;}
        public double item375 { get; set;}
        public double item376 { get; set;}
        public double item377 { get; set;}
        public double item378 { get; set;}
        public double item379 { get; set;}
        /// <summary>
        /// item3710 to item3714 continue the item37 run after item379. Each must appear under its
        /// full name in the parameters, the set list and the select list.
        /// </summary>
        public double item3710 { get; set; }
        public double item3711 { get; set; }
        public double item3712 { get; set; }
        public double item3713 { get; set; }
        public double item3714 { get; set; }
        public double item391 { get; set; }
        public double item392 { get; set; }
        public double item393 { get; set; }
        public double item3101 { get; set; }
        public double item3102 { get; set; }
        public double item3103 { get; set; }
        public double item3104 { get; set; }
        public double item3111 { get; set; }
        public double item3121 { get; set; }
        public double item3122 { get; set; }
        public double item3123 { get; set; }
        public double item3124 { get; set; }
        #endregion

        #region Metodo Privado de Carregar Parametros
        /// <summary>
        /// Binds 36 parameters: id, id_plcusto and the 34 items. Each is named after its property
        /// with an @ prefix and read from obj. The same command instance is returned, so the
        /// reassignment in atualizar keeps the object it passed in.
        /// </summary>
        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_2_1c obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            // Each item is a double, so AddWithValue sends it as double precision.
            cmd.Parameters.AddWithValue("@item311", obj.item311);
            cmd.Parameters.AddWithValue("@item321", obj.item321);
            cmd.Parameters.AddWithValue("@item331", obj.item331);
            cmd.Parameters.AddWithValue("@item332", obj.item332);
            cmd.Parameters.AddWithValue("@item341", obj.item341);
            cmd.Parameters.AddWithValue("@item342", obj.item342);
            cmd.Parameters.AddWithValue("@item351", obj.item351);
            cmd.Parameters.AddWithValue("@item361", obj.item361);
            cmd.Parameters.AddWithValue("@item371", obj.item371);
            cmd.Parameters.AddWithValue("@item372", obj.item372);
            cmd.Parameters.AddWithValue("@item373", obj.item373);
            cmd.Parameters.AddWithValue("@item374", obj.item374);
            cmd.Parameters.AddWithValue("@item375", obj.item375);
            cmd.Parameters.AddWithValue("@item376", obj.item376);
            cmd.Parameters.AddWithValue("@item377", obj.item377);
            cmd.Parameters.AddWithValue("@item378", obj.item378);
            cmd.Parameters.AddWithValue("@item379", obj.item379);
            cmd.Parameters.AddWithValue("@item3710", obj.item3710);
            cmd.Parameters.AddWithValue("@item3711", obj.item3711);
            cmd.Parameters.AddWithValue("@item3712", obj.item3712);
            cmd.Parameters.AddWithValue("@item3713", obj.item3713);
            cmd.Parameters.AddWithValue("@item3714", obj.item3714);
            cmd.Parameters.AddWithValue("@item391", obj.item391);
            cmd.Parameters.AddWithValue("@item392", obj.item392);
            cmd.Parameters.AddWithValue("@item393", obj.item393);
            cmd.Parameters.AddWithValue("@item3101", obj.item3101);
            cmd.Parameters.AddWithValue("@item3102", obj.item3102);
            cmd.Parameters.AddWithValue("@item3103", obj.item3103);
            cmd.Parameters.AddWithValue("@item3104", obj.item3104);
            cmd.Parameters.AddWithValue("@item3111", obj.item3111);
            cmd.Parameters.AddWithValue("@item3121", obj.item3121);
            cmd.Parameters.AddWithValue("@item3122", obj.item3122);
            cmd.Parameters.AddWithValue("@item3123", obj.item3123);
            cmd.Parameters.AddWithValue("@item3124", obj.item3124);
            return cmd;
        }
        #endregion

        #region Metodo Criar Planilha 2.1.c
        /// <summary>
        /// Metodo para criar uma nova planilha de vigencia
        /// </summary>
        /// <param name="idPlanilha">id da Planilha Vigencia</param>
        /// <returns></returns>
        public Boolean criarPlanilha(Int32 idPlanilha)
        {
            //Criando Sql de Inclusão
            StringBuilder sb = new StringBuilder();
            // Only the parent key is inserted; each item column starts from the table's own
            // default, and an existing row for the same key is not looked for.
            sb.Append("insert into public.plcusto_2_1c (id_plcusto) values (@id_plcusto)");

            try
            {
                //Abrindo Conexão
                conexao.Conectar();
                //Criando Comando
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Example: criarPlanilha(12) binds 12, giving a row that both carregar(12) and
                // atualizar for an object with id_plcusto 12 will address.
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                cmd.Connection = conexao.c;
                cmd.CommandText = sb.ToString();
                //Executando
                cmd.ExecuteNonQuery();
                //Fechando Conexão
                conexao.Desconectar();
                // true only reports that ExecuteNonQuery returned without an NpgsqlException; the
                // row count it returns is discarded.
                return true;
            }
            catch (NpgsqlException ex)
            {
                // The insert error shows the database message first and the SQL text after a line
                // break, then closes the connection and returns false.
                System.Windows.Forms.MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sb.ToString(), "Informação", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }
        #endregion

        #region Metodo Atualizar Planilha 2.1.c
        /// <summary>
        /// Metodo para Atualizar uma planilha de 2.1.c
        /// </summary>
        /// <param name="obj">Objeto da Planilha de 2.1.c</param>
        /// <returns></returns>
        public Boolean atualizar(plCusto_2_1c obj)
        {
            //Criando Sql de Atualização
            StringBuilder sb = new StringBuilder();
            // The set list is built piece by piece. Every fragment after the first starts with a
            // comma and a space, so the joined text reads set id_plcusto = ..., item311 = ...; a
            // fragment added without that leading comma would break the statement.
            sb.Append("update public.plcusto_2_1c set");
            // No leading comma, because this assignment follows set directly. The leading space
            // keeps set and id_plcusto from running together.
            sb.Append(" id_plcusto = @id_plcusto");
            sb.Append(", item311 = @item311");
            sb.Append(", item321 = @item321");
            sb.Append(", item331 = @item331");
            sb.Append(", item332 = @item332");
            sb.Append(", item341 = @item341");
            sb.Append(", item342 = @item342");
            sb.Append(", item351 = @item351");
            sb.Append(", item361 = @item361");
            sb.Append(", item371 = @item371");
            sb.Append(", item372 = @item372");
            sb.Append(", item373 = @item373");
            sb.Append(", item374 = @item374");
            sb.Append(", item375 = @item375");
            sb.Append(", item376 = @item376");
            sb.Append(", item377 = @item377");
            sb.Append(", item378 = @item378");
            sb.Append(", item379 = @item379");
            sb.Append(", item3710 = @item3710");
            sb.Append(", item3711 = @item3711");
            sb.Append(", item3712 = @item3712");
            sb.Append(", item3713 = @item3713");
            sb.Append(", item3714 = @item3714");
            sb.Append(", item391 = @item391");
            sb.Append(", item392 = @item392");
            sb.Append(", item393 = @item393");
            sb.Append(", item3101 = @item3101");
            sb.Append(", item3102 = @item3102");
            sb.Append(", item3103 = @item3103");
            sb.Append(", item3104 = @item3104");
            sb.Append(", item3111 = @item3111");
            sb.Append(", item3121 = @item3121");
            sb.Append(", item3122 = @item3122");
            sb.Append(", item3123 = @item3123");
            sb.Append(", item3124 = @item3124");
            // The where clause reuses @id_plcusto, so obj.id_plcusto both picks the rows and is
            // written back unchanged. An object with id_plcusto 0, as carregar returns when no row
            // was found, updates only rows whose key is 0.
            sb.Append(" where id_plcusto = @id_plcusto");

            try
            {
                //Abrindo Conexão
                conexao.Conectar();
                //Criando Comando
                NpgsqlCommand cmd = new NpgsqlCommand();
                // Binds every placeholder in the statement from obj's current values.
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sb.ToString();
                //Executando
                cmd.ExecuteNonQuery();
                //Fechando Conexão
                conexao.Desconectar();
                // Reports success even when no row matched, since the count from ExecuteNonQuery
                // is not examined.
                return true;
            }
            catch (NpgsqlException ex)
            {
                // SQL text first, database message second. The connection is closed and false
                // tells the caller nothing was saved.
                System.Windows.Forms.MessageBox.Show("String: " + sb.ToString() + " - " + ex.Message, "Informação", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }
        #endregion

        #region Metodo Carregar Planilha 2.1.c
        /// <summary>
        /// Metodo para carregar dados da Planilha de 2.1.c
        /// </summary>
        /// <param name="idPlanilha">Id da Pelanilha de Vigencia</param>
        /// <returns></returns>
        public plCusto_2_1c carregar(Int32 idPlanilha)
        {
            //Criando Sql de Carregar
            StringBuilder sb = new StringBuilder();
            // Selects thirty-six columns, the key pair plus the 34 items, across several Append
            // calls. Fragments without a space after a comma are still valid SQL.
            sb.Append("select id, id_plcusto");
            sb.Append(", item311, item321, item331, item332, item341, item342,item351, item361");
            sb.Append(", item371, item372, item373, item374, item375, item376, item377, item378, item379, item3710");
            sb.Append(", item3711, item3712, item3713, item3714, item391,item392, item393");
            sb.Append(", item3101, item3102, item3103, item3104, item3111, item3121, item3122, item3123, item3124");
            // Filtering by id_plcusto rather than id means the result depends on how many rows
            // carry that key.
            sb.Append(" from public.plcusto_2_1c where id_plcusto=@id_plcusto");

            try
            {
                //Abrindo Conexão
                conexao.Conectar();
                //Criando Comando
                NpgsqlCommand cmd = new NpgsqlCommand(sb.ToString(), conexao.c);
                // The same key value that criarPlanilha stored in the row.
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);

                //Executando
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // Created before the loop, so an empty result still returns an object whose items
                // are all 0 and whose id_plcusto is 0, not the requested key.
                plCusto_2_1c obj = new plCusto_2_1c();
                // Each row read overwrites all 36 properties. With duplicate keys the last row
                // returned wins, and without an order by that row is not fixed.
                while (dr.Read())
                {
                    #region Dados
                    // Per-column try blocks: DBNull makes Convert.ToInt32 throw
                    // InvalidCastException, the catch stores id = 0, and the remaining columns
                    // still load.
                    try
                    {
                        obj.id = Convert.ToInt32(dr["id"]);
                    }
                    catch
                    {
                        obj.id = 0;
                    }
                    try
                    {
                        obj.id_plcusto = Convert.ToInt32(dr["id_plcusto"]);
                    }
                    catch
                    {
                        obj.id_plcusto = 0;
                    }

                    try
                    {
                        obj.item311 = Convert.ToDouble(dr["item311"]);
                    }
                    catch
                    {
                        obj.item311 = 0d;
                    }
                    try
                    {
                        obj.item321 = Convert.ToDouble(dr["item321"]);
                    }
                    catch
                    {
                        obj.item321 = 0d;
                    }
                    try
                    {
                        obj.item331 = Convert.ToDouble(dr["item331"]);
                    }
                    catch
                    {
                        obj.item331 = 0d;
                    }
                    try
                    {
                        obj.item332 = Convert.ToDouble(dr["item332"]);
                    }
                    catch
                    {
                        obj.item332 = 0d;
                    }
                    try
                    {
                        obj.item341 = Convert.ToDouble(dr["item341"]);
                    }
                    catch
                    {
                        obj.item341 = 0d;
                    }
                    try
                    {
                        obj.item342 = Convert.ToDouble(dr["item342"]);
                    }
                    catch
                    {
                        obj.item342 = 0d;
                    }
                    try
                    {
                        obj.item351 = Convert.ToDouble(dr["item351"]);
                    }
                    catch
                    {
                        obj.item351 = 0d;
                    }
                    try
                    {
                        obj.item361 = Convert.ToDouble(dr["item361"]);
                    }
                    catch
                    {
                        obj.item361 = 0d;
                    }

                    // Blank lines split the reads into item groups. The order of reads does not
                    // matter, because each one looks its column up by name, not by position.
                    try
                    {
                        obj.item371 = Convert.ToDouble(dr["item371"]);
                    }
                    catch
                    {
                        obj.item371 = 0d;
                    }
                    try
                    {
                        obj.item372 = Convert.ToDouble(dr["item372"]);
                    }
                    catch
                    {
                        obj.item372 = 0d;
                    }
                    try
                    {
                        obj.item373 = Convert.ToDouble(dr["item373"]);
                    }
                    catch
                    {
                        obj.item373 = 0d;
                    }
                    try
                    {
                        obj.item374 = Convert.ToDouble(dr["item374"]);
                    }
                    catch
                    {
                        obj.item374 = 0d;
                    }
                    try
                    {
                        obj.item375 = Convert.ToDouble(dr["item375"]);
                    }
                    catch
                    {
                        obj.item375 = 0d;
                    }

                    try
                    {
                        obj.item376 = Convert.ToDouble(dr["item376"]);
                    }
                    catch
                    {
                        obj.item376 = 0d;
                    }
                    try
                    {
                        obj.item377 = Convert.ToDouble(dr["item377"]);
                    }
                    catch
                    {
                        obj.item377 = 0d;
                    }
                    try
                    {
                        obj.item378 = Convert.ToDouble(dr["item378"]);
                    }
                    catch
                    {
                        obj.item378 = 0d;
                    }
                    try
                    {
                        obj.item379 = Convert.ToDouble(dr["item379"]);
                    }
                    catch
                    {
                        obj.item379 = 0d;
                    }
                    try
                    {
                        // Looked up by its full name. A misspelt suffix would make dr[...] throw
                        // IndexOutOfRangeException and quietly store 0d.
                        obj.item3710 = Convert.ToDouble(dr["item3710"]);
                    }
                    catch
                    {
                        obj.item3710 = 0d;
                    }

                    try
                    {
                        obj.item3711 = Convert.ToDouble(dr["item3711"]);
                    }
                    catch
                    {
                        obj.item3711 = 0d;
                    }
                    try
                    {
                        obj.item3712 = Convert.ToDouble(dr["item3712"]);
                    }
                    catch
                    {
                        obj.item3712 = 0d;
                    }
                    try
                    {
                        obj.item3713 = Convert.ToDouble(dr["item3713"]);
                    }
                    catch
                    {
                        obj.item3713 = 0d;
                    }
                    try
                    {
                        obj.item3714 = Convert.ToDouble(dr["item3714"]);
                    }
                    catch
                    {
                        obj.item3714 = 0d;
                    }
                    try
                    {
                        obj.item391 = Convert.ToDouble(dr["item391"]);
                    }
                    catch
                    {
                        obj.item391 = 0d;
                    }
                    try
                    {
                        obj.item392 = Convert.ToDouble(dr["item392"]);
                    }
                    catch
                    {
                        obj.item392 = 0d;
                    }
                    try
                    {
                        obj.item393 = Convert.ToDouble(dr["item393"]);
                    }
                    catch
                    {
                        obj.item393 = 0d;
                    }

                    try
                    {
                        obj.item3101 = Convert.ToDouble(dr["item3101"]);
                    }
                    catch
                    {
                        obj.item3101 = 0d;
                    }
                    try
                    {
                        obj.item3102 = Convert.ToDouble(dr["item3102"]);
                    }
                    catch
                    {
                        obj.item3102 = 0d;
                    }
                    try
                    {
                        obj.item3103 = Convert.ToDouble(dr["item3103"]);
                    }
                    catch
                    {
                        obj.item3103 = 0d;
                    }
                    try
                    {
                        obj.item3104 = Convert.ToDouble(dr["item3104"]);
                    }
                    catch
                    {
                        obj.item3104 = 0d;
                    }
                    try
                    {
                        obj.item3111 = Convert.ToDouble(dr["item3111"]);
                    }
                    catch
                    {
                        obj.item3111 = 0d;
                    }
                    try
                    {
                        obj.item3121 = Convert.ToDouble(dr["item3121"]);
                    }
                    catch
                    {
                        obj.item3121 = 0d;
                    }
                    try
                    {
                        obj.item3122 = Convert.ToDouble(dr["item3122"]);
                    }
                    catch
                    {
                        obj.item3122 = 0d;
                    }
                    try
                    {
                        obj.item3123 = Convert.ToDouble(dr["item3123"]);
                    }
                    catch
                    {
                        obj.item3123 = 0d;
                    }
                    try
                    {
                        obj.item3124 = Convert.ToDouble(dr["item3124"]);
                    }
                    catch
                    {
                        obj.item3124 = 0d;
                    }
                    #endregion
                }
                //Fechando Conexão
                conexao.Desconectar();
                // Reached once the reader has no more rows; the object holds the last row read or
                // zeros.
                return obj;
            }
            catch (NpgsqlException ex)
            {
                // null comes only from this branch, so testing for null separates a failed query
                // from the all-zero object of an empty result.
                System.Windows.Forms.MessageBox.Show("String: " + sb.ToString() + " - " + ex.Message, "Informação", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }
        #endregion
    }
}
