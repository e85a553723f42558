/*
 * Exports the grid's contents to a new Excel workbook through COM interop, with a title block, a
 * four-color legend, a header row and one sheet row per grid row. Text from column six on is cut
 * short before any parenthesis and filled with a legend color chosen by its last two characters.
 * Runs of equal neighbouring values are merged into one bordered cell. Progress goes to lblStatus
 * while panel1 is shown. Once the sheet is built the user picks a file; the workbook is saved and
 * then opened through the shell only when IsFileLocked reports it free, and each exit after Excel
 * starts calls Quit.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace Trafego.Interface
{
    public partial class FrmEscalasPlanilha : System.Windows.Forms.Form
    {
        private void excel3()
        {
            string v_linha = cmbTipo.Text;
            string v_dia = "";
            // The day label comes from whichever of rbtDia8, rbtDia2 or rbtDia7 is checked, tested
            // in that order; with none checked v_dia stays empty and the title ends in " - ".
            if(rbtDia8.Checked == true)
            { v_dia = "Domingos e Feriados"; }
            else if(rbtDia2.Checked == true)
            { v_dia = "Segunda à Sexta-Feira";  }
            else if (rbtDia7.Checked == true)
            { v_dia = "Sábados"; }

            // For example, type "101" with rbtDia7 checked gives "Linhas: 101 - Sábados" as the
            // row-2 title.
            string nome = "Linhas: " + v_linha + " - " + v_dia;
            Excel.Application oXL = null;

            try
            {
                this.panel1.Visible = true;
                this.lblStatus.Text = "Criando Excel, aguarde...";
                this.lblStatus.Refresh();

                // The dialog is created here but shown only after the whole sheet is built, so
                // cancelling discards finished work.
                SaveFileDialog x = new SaveFileDialog();

                Excel.Workbook oWB;
                Excel.Worksheet oSheet;
                object misValue = Missing.Value;

                oXL = new Excel.Application();
                // With alerts off, Excel does not stop on its own prompts, such as the overwrite
                // question when SaveAs targets an existing file.
                oXL.DisplayAlerts = false;

                //add a new workbook
                oWB = (Excel.Workbook)(oXL.Workbooks.Add(misValue));
                // Worksheet indexes are 1-based, so this is the first sheet of the new workbook.
                oSheet = (Excel.Worksheet)oWB.Worksheets[1];
                oSheet.Activate();
                // Split at column 2 and row 4 and then frozen, the first two columns and the four
                // title and header rows stay in view while scrolling.
                oSheet.Application.ActiveWindow.SplitColumn = 2;
                oSheet.Application.ActiveWindow.SplitRow = 4;

                oSheet.Application.ActiveWindow.FreezePanes = true;

                // Only columns A to E get fixed widths; later columns keep Excel's default width.
                oSheet.Columns[1, System.Type.Missing].ColumnWidth = 14;
                oSheet.Columns[2, System.Type.Missing].ColumnWidth = 10;
                oSheet.Columns[3, System.Type.Missing].ColumnWidth = 9;
                oSheet.Columns[4, System.Type.Missing].ColumnWidth = 9;
                oSheet.Columns[5, System.Type.Missing].ColumnWidth = 9;

                // Row 1 holds a title merged across A1:C1 and, in E1:H1, a legend whose fill
                // colors match those given to data cells later.
                oSheet.Cells[1, 1] = "Grafico de Marcha.";
                oSheet.Cells[1, 1].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                oSheet.Cells[1, 1].Font.Name = "Arial";
                oSheet.Cells[1, 1].Font.Size = 14;
                oSheet.Cells[1, 1].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DodgerBlue);
                oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[1, 3]].MergeCells = true;

                oSheet.Range["E1:H1"].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                oSheet.Range["E1:H1"].Font.Name = "Arial";
                oSheet.Range["E1:H1"].Font.Size = 8;
                oSheet.Range["E1:H1"].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);

                oSheet.Cells[1, 5].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.RoyalBlue);
                oSheet.Cells[1, 6].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                oSheet.Cells[1, 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Chocolate);
                oSheet.Cells[1, 8].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);

                oSheet.Cells[1, 5].BorderAround(1, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255,192,0)));
                oSheet.Cells[1, 6].BorderAround(1, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));
                oSheet.Cells[1, 7].BorderAround(1, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));
                oSheet.Cells[1, 8].BorderAround(1, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));

                // Each label pairs with a suffix fill used below: CENTRAL blue for C1/C2, ANGÉLICA
                // red for A1/A2, BAIRROS chocolate for B1/B2, OCIOSOS gray for O1/O2.
                oSheet.Cells[1, 5] = "CENTRAL";
                oSheet.Cells[1, 6] = "ANGÉLICA.";
                oSheet.Cells[1, 7] = "BAIRROS";
                oSheet.Cells[1, 8] = "OCIOSOS";

                // The row-2 title spans A2:H2, above both the frozen columns and the legend.
                oSheet.Cells[2, 1] = nome;
                oSheet.Cells[2, 1].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                oSheet.Cells[2, 1].Font.Name = "Arial";
                oSheet.Cells[2, 1].Font.Size = 14;
                oSheet.Cells[2, 1].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DodgerBlue);
                oSheet.Range[oSheet.Cells[2, 1], oSheet.Cells[2, 8]].MergeCells = true;



                // These counts feed only the status text.
                int v_ColCount = dataGridView1.ColumnCount;
                int v_RowCount = dataGridView1.RowCount;

                int m;
                int n;
                // l and c are the 1-based sheet row and column of the current cell; c2 counts how
                // many cells have repeated the last written value.
                int l = 0;
                int c = 0;
                int c2 = 0;

                int x1;

                string x2 = "";
                string temp = "";
                // col holds the last value written; it starts as "xyz", so the first cell counts
                // as new unless it reads exactly that. col and c2 are not reset between grid rows,
                // so column 1 of a row is compared with the last value of the row before.
                string col = "xyz";
                string temp2 = "";

                // Column headers are written once, during the first pass of the row loop; with no
                // grid rows the loop never runs and row 4 stays empty.
                bool primeira_coluna = true;

                //Copia cabeçalho

                for (m = 0; m <= dataGridView1.RowCount - 1; m++)
                {

                    if(primeira_coluna == true)
                    {
                        //Copia Nomes das Colunas
                        for (n = 0; n <= dataGridView1.Columns.Count - 1; n++)
                        {
                            // For m = 0 this is sheet row 4, one above the first data row.
                            l = m + 4;
                            c = n + 1;

                            oSheet.Cells[l, c].Font.Bold = true;
                            oSheet.Cells[l, c].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DodgerBlue);
                            oSheet.Cells[l, c].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Wheat);
                            oSheet.Cells[l, c].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            oSheet.Cells[l, c].BorderAround(1, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));


                            oSheet.Cells[l, c] = dataGridView1.Columns[n].HeaderText;

                            this.lblStatus.Text = "Criando Excel, Coluna: " + c.ToString() + " de " + v_ColCount.ToString();
                            pictureBox1.Refresh();
                            lblStatus.Refresh();

                        }

                        primeira_coluna = false;
                    }
                   
                    for (n = 0; n <= dataGridView1.ColumnCount - 1; n++)
                    {

                        // m is zero-based here, so the status reads "Linha: 0 de N" for the first
                        // row.
                        this.lblStatus.Text = "Criando Excel, Linha: " + m.ToString() + " de " + v_RowCount.ToString();
                        pictureBox1.Refresh();
                        lblStatus.Refresh();

                        // Grid row m lands on sheet row m + 5, below the header at row 4; grid
                        // column n lands on sheet column n + 1.
                        l = m + 5;
                        c = n + 1;

                        DataGridViewCell cell = dataGridView1[n, m];

                        // The cast expects string or null values; any other cell type throws and
                        // ends in the outer catch.
                        x2 = (string)cell.Value;


                        // Column 2 swaps dots for commas, e.g. "12.5" becomes "12,5"; the empty
                        // catch absorbs the null case, which becomes "" just below.
                        if(c == 2)
                        {
                            //Valor HV

                            try
                            {
                                x2 = x2.Replace(".", ",");
                            }
                            catch { }

                        }

                        

                        if (x2 == null)
                        {
                            x2 = "";
                        }

                        x2 = x2.Trim();

                        temp = x2;


                        

                        // A value equal to the last written one is not written: the cell stays
                        // blank and c2 grows, so a run leaves one text cell followed by blanks.
                        if (x2.Equals(col))
                        {
                            c2++;
                           
                        }
                        else
                        {

                            // Before a new value is written, the pending run is closed, but only
                            // when the previous value is longer than one character and the columns
                            // lie beyond E.
                            if(col.Trim().Length > 1)
                            {
                                if ((c2 > 0) && (c > 5)) 
                                {
                                    // The run's first cell is c - (c2 + 1); e.g. equal values in
                                    // columns 6, 7 and 8 and a new one in 9 give c2 = 2 and start
                                    // 9 - 3 = 6. Its stored text is read back, two leading spaces
                                    // included, before merging.
                                    temp2 = oSheet.Cells[l, c - (c2 + 1)].Value;

                                    if (temp2.Trim().Length > 1)
                                    {
                                        // In that example columns 6 to 8 become one merged cell
                                        // with a thick yellow border.
                                        oSheet.Range[oSheet.Cells[l, c - (c2 + 1)], oSheet.Cells[l, c - 1]].MergeCells = true;
                                        oSheet.Range[oSheet.Cells[l, c - (c2 + 1)], oSheet.Cells[l, c - 1]].Cells.BorderAround(1, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 0)));
                                    }

                                }
                            }

                            
                            // x1 is -1 when the value has no parenthesis.
                            x1 = x2.IndexOf('(');
                           
                           
                            try
                            {
                                // Text is cut three characters before the first "(", e.g. "Joao -
                                // (A1)" has "(" at index 7 and keeps "Joao"; two spaces prefix
                                // every written value.
                                oSheet.Cells[l, c] = "  " + x2.Substring(0, x1 - 3);
                            }
                            catch
                            {
                                // When "(" is absent or fewer than three characters from the
                                // start, Substring throws and the full text is written instead.
                                oSheet.Cells[l, c] = "  " + x2;
                            }
                            

                            



                            // Column 1 is styled like the header row: bold blue on wheat, here
                            // with a thick border.
                            if (c == 1)
                            {
                                oSheet.Cells[l, c].BorderAround(1, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));
                                oSheet.Cells[l, c].Font.Bold = true;

                                oSheet.Cells[l, c].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DodgerBlue);
                                oSheet.Cells[l, c].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Wheat);
                                oSheet.Cells[l, c].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;




                            }
                            else if (c == 2)
                            {
                                oSheet.Cells[l, c].BorderAround(1, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));
                                oSheet.Cells[l, c].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            }
                            else if (c > 5 && x2.Trim().Length > 3)
                            {
                                // Styling applies only from column 6 on and only to values over
                                // three characters, which also keeps the two-character suffix
                                // checks below in range.
                                oSheet.Cells[l, c].BorderAround(1, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 0)));
                                oSheet.Cells[l, c].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                oSheet.Cells[l, c].Font.Name = "Arial";
                                oSheet.Cells[l, c].Font.Size = 7;
                                oSheet.Cells[l, c].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);




                                // The suffix comes from the full trimmed value, not the shortened
                                // text in the cell, so "Joao - (A1)" gets a red fill; a value with
                                // none of these suffixes keeps white text with no fill.
                                if (x2.Substring(x2.Length - 2).Equals("A1") || x2.Substring(x2.Length - 2).Equals("A2"))
                                {
                                    oSheet.Cells[l, c].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                                }
                                if (x2.Substring(x2.Length - 2).Equals("B1") || x2.Substring(x2.Length - 2).Equals("B2"))
                                {
                                    oSheet.Cells[l, c].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Chocolate);
                                }
                                if (x2.Substring(x2.Length - 2).Equals("C1") || x2.Substring(x2.Length - 2).Equals("C2"))
                                {
                                    oSheet.Cells[l, c].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.RoyalBlue);
                                }

                                if (x2.Substring(x2.Length - 2).Equals("O1") || x2.Substring(x2.Length - 2).Equals("O2"))
                                {
                                    oSheet.Cells[l, c].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                                } 

                            }

                                            
                            // After a new value is written, the run count restarts and col takes
                            // that value for the next comparison.
                            c2 = 0;

                            col = x2;
                        }



                    }
                }

                // The progress panel is hidden before the save dialog opens.
                panel1.Visible = false;


                //Salva
                x.Title = "Exportar para Excel";
                x.Filter = "Arquivo do Excel *.xls | *.xls";

                //Exibe o Salvamento
                if (x.ShowDialog() != DialogResult.OK)
                {
                    // Cancelled: nothing is saved, and Excel quits.
                    oWB.Close(false, misValue, misValue);
                    oXL.Quit();
                    return;
                }

                //Captura o nome do arquivo



                System.IO.FileInfo fTeste = new System.IO.FileInfo(x.FileName);

                // Saving happens only when IsFileLocked returns false for the chosen path.
                if (IsFileLocked(fTeste) == false)
                {
                    // With alerts off, an existing file at that path is replaced without a prompt.
                    oWB.SaveAs(x.FileName, Excel.XlFileFormat.xlWorkbookNormal, misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);

                    // The workbook is closed and Excel quits before the file is opened below, so
                    // the new file is not held by this Excel instance.
                    oWB.Close(true, misValue, misValue);
                    oXL.Quit();
                    MessageBox.Show("Arquivo Excel criado com sucesso! (" + x.FileName + ")", "Informação",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    // Process.Start with a file path opens it in the program the shell associates
                    // with its extension.
                    System.Diagnostics.Process.Start(x.FileName);
                }
                else
                {
                    // When the file is reported as in use, the workbook is closed unsaved and
                    // Excel quits.
                    oWB.Close(false, misValue, misValue);
                    oXL.Quit();
                    MessageBox.Show("Arquivo (" + x.FileName + ") esta em uso, necessário fechar.", "Informação",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                }
                   
            }
            catch
            {
                // Excel, once started, quits without saving.
                if (oXL != null)
                {
                    oXL.Quit();
                }
                // A single message covers every failure, including a missing Excel, a target
                // that can't be written and a bad cell value.
                MessageBox.Show("ERRO! Talvez EXCEL não esteja instalado neste computador ou arquivo de destino esteja aberto.", "Informação",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }
    }
}
