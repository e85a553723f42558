using System.Data;

namespace Trafego.Entidades
{
    /// <summary>
    /// Typed tables that the roster queries fill; their columns come from the query that fills them.
    /// </summary>
    public class DataSetTrafego : DataSet
    {
        public class DT_EscalasDataTable : DataTable { }

        public class DT_EscalasViagensDataTable : DataTable { }
    }
}
