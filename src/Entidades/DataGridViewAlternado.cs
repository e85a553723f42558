/*
 * A DataGridView that styles itself on layout with alternating light-blue rows, a dark-blue
 * selection with white text, and whole-row selection.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    class DataGridViewAlternado : DataGridView
    {
        protected override void InitLayout()
        {
            base.InitLayout();

            this.DefaultCellStyle.BackColor = Color.FromArgb(184, 204, 228);
            this.DefaultCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            this.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(219, 229, 241);
            this.AlternatingRowsDefaultCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            // RowsDefaultCellStyle overrides DefaultCellStyle, and the alternating style sets no
            // selection colours, so both kinds of row share this highlight.
            this.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(78, 129, 189);
            this.RowsDefaultCellStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
            this.BackgroundColor = Color.FromArgb(220, 220, 220);
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
    }
}
