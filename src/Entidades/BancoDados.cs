/*
 * Static properties hold database connection settings shared across the whole process; all are
 * null until assigned, and this class never builds stringConexao from the others.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace Trafego.Entidades
{
    public class BancoDados
    {
        public static String servidor { get; set; }
        public static String banco { get; set; }
        public static String porta { get; set; }
        public static String nome { get; set; }
        public static String usuario { get; set; }
        public static String senha { get; set; }
        public static String stringConexao { get; set; }
    }
}
