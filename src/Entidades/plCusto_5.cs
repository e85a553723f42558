/*
 * Holds just a row id and its sheet id, with no database access.
 */
namespace Trafego.Entidades
{
    class plCusto_5
    {
        public int id { get; set; }
        public int id_plcusto { get; set; }
    }
}
