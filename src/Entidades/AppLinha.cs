/*
 * Plain data holder for one line record: identifiers, code, name, category and direction, plus a
 * list of attached veiculos objects.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Trafego.Entidades
{
    class AppLinha
    {
        public int idLinha { get; set; }
        public String codigo { get; set; }
        public String nome { get; set; }
        public int idCategoriaLinha { get; set; }
        public int idSentido { get; set; }
        public String nomeSentido { get; set; }
        public List<veiculos> AppVeiculos { get; set; }
    }
}
