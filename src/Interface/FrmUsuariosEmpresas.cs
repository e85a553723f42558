namespace Trafego.Interface
{
    /// <summary>
    /// The register of FrmUsuarios for the logged-in company (Global.idEmpresa): it lists and saves
    /// that company's users only, and its administrator grants fiscal, ocorrências, web operadora
    /// and web controlador; the internal rights stay hidden.
    /// </summary>
    public class FrmUsuariosEmpresas : FrmUsuarios
    {
        public FrmUsuariosEmpresas() : base(Global.idEmpresa, true)
        {
            Text = "Cadastro de Usuários do Sistema.";
        }
    }
}
