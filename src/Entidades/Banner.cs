/*
 * Simple data holder pairing a numeric id with a message text.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class Banner
    {
        public int id { get; set; }
        public String mensagem { get; set; }
    }
}
