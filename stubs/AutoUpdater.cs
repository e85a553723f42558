// Stand-in for AutoUpdater.NET (AutoUpdaterDotNET): there is no update server here, so Start
// checks nothing; when errors are to be reported it says that no update server is reachable.
using System.Windows.Forms;

namespace AutoUpdaterDotNET
{
    public enum Mode { Normal, Forced, ForcedDownload }

    public static class AutoUpdater
    {
        public static bool ReportErrors { get; set; }
        public static bool RunUpdateAsAdmin { get; set; }
        public static bool Mandatory { get; set; }
        public static Mode UpdateMode { get; set; }
        public static string DownloadPath { get; set; }

        public static void Start(string appCastUrl)
        {
            if (ReportErrors)
            {
                MessageBox.Show("Nenhum servidor de atualização acessível (" + appCastUrl + ").", "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
