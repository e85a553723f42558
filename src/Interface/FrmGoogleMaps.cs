namespace Trafego.Interface
{
    /// <summary>
    /// "Google Maps" (Ferramentas): the same map of the cars as FrmAcompanhamentoMapas.
    /// </summary>
    public class FrmGoogleMaps : FrmAcompanhamentoMapas
    {
        public FrmGoogleMaps()
        {
            Name = "FrmGoogleMaps";
            Text = "Google Maps.";
        }
    }
}
