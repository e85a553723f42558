namespace Trafego.Entidades
{
    /// <summary>
    /// A vehicle of a line in the passengers' app feed (AppLinha.AppVeiculos).
    /// </summary>
    class veiculos
    {
    }
}
