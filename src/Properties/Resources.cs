// The program's images. The pictures themselves are not in the repository: each one is a blank
// placeholder of the same name.
using System.Drawing;

namespace Trafego.Properties
{
    /// <summary>
    /// Every property goes through vazio and caches nothing, so each read builds a new Bitmap: two
    /// reads of the same name give two different objects, and disposing one leaves later reads
    /// unaffected. Code that reads a property inside a loop creates a bitmap on every pass.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// All images share one size, 16 by 16 pixels, whatever the picture of that name would be.
        /// A control that sizes itself to its image therefore lays out at 16x16.
        /// </summary>
        static Bitmap vazio()
        {
            // The two-argument Bitmap constructor gives a 32-bit ARGB image. Whoever reads the
            // property owns the returned bitmap and is the one to dispose of it.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Names that start with an underscore or a digit are used exactly as written. Renaming one
        /// breaks every reference to it at compile time.
        /// </summary>
        internal static Bitmap CLOCK02 { get { return vazio(); } }
        internal static Bitmap DATAGRID { get { return vazio(); } }
        internal static Bitmap Gif_Carregando_030_Baixe_Renders { get { return vazio(); } }
        internal static Bitmap MESSAGE_1 { get { return vazio(); } }
        internal static Bitmap _10_aerea_rentelin011 { get { return vazio(); } }
        internal static Bitmap _11 { get { return vazio(); } }
        internal static Bitmap _12 { get { return vazio(); } }
        internal static Bitmap _158b { get { return vazio(); } }
        internal static Bitmap _178 { get { return vazio(); } }
        internal static Bitmap _24 { get { return vazio(); } }
        internal static Bitmap _29 { get { return vazio(); } }
        internal static Bitmap _30 { get { return vazio(); } }
        internal static Bitmap _55 { get { return vazio(); } }
        internal static Bitmap _56 { get { return vazio(); } }
        internal static Bitmap _57 { get { return vazio(); } }
        internal static Bitmap _58 { get { return vazio(); } }
        internal static Bitmap _59 { get { return vazio(); } }
        internal static Bitmap _77 { get { return vazio(); } }
        internal static Bitmap _771 { get { return vazio(); } }
        internal static Bitmap _78 { get { return vazio(); } }
        internal static Bitmap _82 { get { return vazio(); } }
        internal static Bitmap _94 { get { return vazio(); } }
        internal static Bitmap _941 { get { return vazio(); } }
        internal static Bitmap _excluir { get { return vazio(); } }
        internal static Bitmap browse { get { return vazio(); } }
        internal static Bitmap consultar { get { return vazio(); } }
        internal static Bitmap doc_add { get { return vazio(); } }
        internal static Bitmap doc_edit { get { return vazio(); } }
        internal static Bitmap e03 { get { return vazio(); } }
        internal static Bitmap estatistica { get { return vazio(); } }
        internal static Bitmap favicon { get { return vazio(); } }
        internal static Bitmap icone1 { get { return vazio(); } }
        internal static Bitmap icone_busao { get { return vazio(); } }
        internal static Bitmap impressora { get { return vazio(); } }
        internal static Bitmap impressora9 { get { return vazio(); } }
        internal static Bitmap mncaixa { get { return vazio(); } }
        internal static Bitmap mnrelatorios { get { return vazio(); } }
        internal static Bitmap onibus { get { return vazio(); } }
        internal static Bitmap onibus63x62px { get { return vazio(); } }
        internal static Bitmap onibus_escolar2 { get { return vazio(); } }
        internal static Bitmap ponto1 { get { return vazio(); } }
        internal static Bitmap save { get { return vazio(); } }
        internal static Bitmap transpote_online6_64x63px { get { return vazio(); } }
        internal static Bitmap undo { get { return vazio(); } }
        internal static Bitmap visor46 { get { return vazio(); } }
        internal static Bitmap visor6 { get { return vazio(); } }
    }
}
