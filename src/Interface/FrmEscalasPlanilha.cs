/*
 * Builds and inspects a timetable grid with one row per driver. Columns 0 to 4 hold the driver
 * label, km and hour totals, and every later column is named by a slot start time in HH:MM form.
 * Each trip is written into every slot it overlaps, as text that carries the trip id in
 * parentheses and ends in a terminal letter plus an alternating digit. CellFormatting colours
 * cells from those suffixes, and CellEnter parses the id back out to fill the detail boxes.
 * transferir then reads the departure and arrival from those boxes to list rows free over that
 * span; grid building depends on the values tipo, dia and intervalo1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Trafego.Entidades;
using System.Collections.Generic;
using System.Linq;
using Trafego.Negocio;

namespace Trafego.Interface
{
    public partial class FrmEscalasPlanilha : Form
    {
        /// <summary>
        /// Clears and refills the grid: loads the drivers, orders them by first start time, sums
        /// each driver's schedule hours and places every trip into the slot columns. Drivers whose
        /// summed total is 00:00 get no row, so the grid can hold fewer rows than drivers loaded.
        /// </summary>
        public void GridAgendaCriarHoraInicial()
        {
            dataGridView1.Rows.Clear();
            Int32 totalColunas = dataGridView1.ColumnCount;
            string textoLinha = "";


            Funcionarios sFuncionarios = new Funcionarios();
            List<Funcionarios> lFuncionarios = new List<Funcionarios>();
            // Each or-branch repeats the inactive and company tests because and binds tighter than
            // or in SQL; without them in the second branch, every convencional driver of any
            // company or status would match.
            string filtroF = " where a.inativo<>1 and a.empresa=1 and trim(b.funcao)='MOTORISTA ARTICULADO'";
            filtroF += " or a.inativo<>1 and a.empresa=1 and trim(b.funcao)='MOTORISTA CONVENCIONAL'";
            string ordemF = " order by a.nome_escala";
            lFuncionarios = sFuncionarios.listar(filtroF, ordemF);
            Escalas sEscalas = new Escalas();

            foreach (var motorista in lFuncionarios)
            {
                // Each driver's first start time is fetched separately, one query per driver, and
                // is used below to reorder the list.
                motorista.horaInicial = sEscalas.GetHoraInicial(tipo, dia, motorista.id);
            }

            // LINQ OrderBy is stable, so drivers with equal start times keep the nome_escala order
            // of the query.
            lFuncionarios = lFuncionarios.OrderBy(m => m.horaInicial).ToList();

            panel1.Visible = true;


            foreach (var motorista in lFuncionarios)
            {
                String[] row = new String[totalColunas];

                // The -A or -C appended here is the last character that CellFormatting reads to
                // colour column 0.
                textoLinha = motorista.nomeEscala;
                if (motorista.funcao.Trim().Equals("MOTORISTA ARTICULADO"))
                {
                    textoLinha += "-A";
                }
                if (motorista.funcao.Trim().Equals("MOTORISTA CONVENCIONAL"))
                {
                    textoLinha += "-C";
                }
                row[0] = textoLinha;


                int colunaIndex = 0;
                string dGrid = "";
                string dGridHMenos = "";

                Escalas sEscalas2 = new Escalas();
                List<Escalas> lEscala = new List<Escalas>();

                string ordem2 = " e.hora_inicial";
                string filtro2 = " and e.dia=" + dia + " and e.id_motorista=" + motorista.id; ;
                String dataString = DateTime.Now.ToShortDateString();
                dataString = Validacoes.dataBD(dataString);
                // The three totals start at 00:00 and accumulate every schedule entry of this
                // driver and day through HorasSomar.
                string HorasTrabalho = "00:00";
                string HorasIntervalo = "00:00";
                string HorasTotal = "00:00";
                lEscala = sEscalas2.listar(tipo, ordem2, filtro2, dataString);
                foreach (var a in lEscala)
                {
                    HorasTrabalho = Validacoes.HorasSomar(HorasTrabalho, a.horasTrabalho);
                    HorasIntervalo = Validacoes.HorasSomar(HorasIntervalo, a.horasIntervalo);
                    HorasTotal = Validacoes.HorasSomar(HorasTotal, a.horasTotal);
                }

                // Dropping the colon turns HH:MM into an integer, for example 07:30 becomes 730;
                // it serves only as a zero test, so a driver with no entries or entries summing to
                // 00:00 is skipped.
                int HorasTotalCalculo = int.Parse(HorasTotal.Replace(":", ""));

                if (HorasTotalCalculo > 0)
                {
                    row[2] = HorasTrabalho;
                    row[3] = HorasIntervalo;
                    row[4] = HorasTotal;

                    EscalasViagens sx = new EscalasViagens();
                    List<EscalasViagens> lx = new List<EscalasViagens>();
                    string ordemx = " order by e.hora_saida";
                    string filtrox = " where c.dia=" + dia + " and c.id_tipo=" + tipo + " and c.id_motorista=" + motorista.id;
                    // When checked, trips flagged ocultar_marcha = 1 are left out of both the
                    // slots and the km total.
                    if (chkOcultarIntervalos.Checked)
                    {
                        filtrox += " and i.ocultar_marcha <> 1";
                    }
                    lx = sx.listar(filtrox, ordemx);

                    string WSaida = "";
                    string WVolta = "";
                    string WLocal = "";
                    int contaViagem = 0;
                    int resto = 0;
                    double totalKmsGrid = 0;

                    foreach (var a in lx)
                    {
                        WSaida = a.hora_saida;
                        WVolta = a.hora_volta;
                        totalKmsGrid = totalKmsGrid + a.wkms_total;
                        bool local1 = false;
                        bool local2 = false;

                        // The letter is C or A for the two named terminals and B for any other
                        // departure point, with O overriding all three for excluded or idle trips.
                        // Matching is exact, so a name with extra spaces or different case yields
                        // B.
                        WLocal = "B";
                        if (a.wlocal_saida.Equals("TERMINAL CENTRAL"))
                        {
                            WLocal = "C";
                        }
                        if (a.wlocal_saida.Equals("TERMINAL ANGÉLICA"))
                        {
                            WLocal = "A";
                        }

                        if (a.excluirViagem == 1 || a.ocioso == 1)
                        {
                            WLocal = "O";
                        }
                        // The digit alternates with position in hora_saida order, counted over
                        // every listed trip: first trip 2, second 1, third 2. Neighbouring trips
                        // therefore get different text styles in CellFormatting.
                        contaViagem++;
                        resto = contaViagem % 2;
                        if (resto == 0)
                        {
                            WLocal = WLocal + "1";
                        }
                        else
                        {
                            WLocal = WLocal + "2";
                        }
                        // Only trips with both times in five-character HH:MM form are placed; any
                        // other trip still adds to the km total but fills no slot.
                        if (WSaida.Trim().Length == 5 && WVolta.Trim().Length == 5)
                        {
                            foreach (DataGridViewColumn coluna in dataGridView1.Columns)
                            {
                                colunaIndex = coluna.Index;
                                // Slot columns start at index 5, after the fixed label, km and
                                // hour columns, and each slot column's Name is its start time.
                                if (colunaIndex > 4)
                                {

                                    dGrid = coluna.Name;
                                    // The slot end is its start plus intervalo1. HHMM integers
                                    // keep time order within one day, so they can be compared
                                    // directly.
                                    dGridHMenos = Validacoes.HorasSomar(dGrid, intervalo1);
                                    int dInt = int.Parse(dGrid.Replace(":", ""));
                                    int dIntHMenos = int.Parse(dGridHMenos.Replace(":", ""));
                                    int wS = int.Parse(WSaida.Replace(":", ""));
                                    int wV = int.Parse(WVolta.Replace(":", ""));
                                    // local1 means the slot start lies in the trip or the trip
                                    // starts inside the slot. local2 means the slot end lies in
                                    // the trip, the trip ends at the slot start, or the trip ends
                                    // inside an accepted slot. Example with 5-minute slots and a
                                    // 07:42-08:10 trip: slot 07:40 gets local1 from 742 in
                                    // [740,745] and local2 from 745 in [742,810]; slot 08:10 gets
                                    // local1 from 810 in [742,810] and local2 from wV == dInt.
                                    if (dInt >= wS && dInt <= wV)
                                    {
                                        local1 = true;
                                    }
                                    else
                                    {
                                        local1 = false;
                                    }
                                    if (wS >= dInt && wS <= dIntHMenos)
                                    {
                                        local1 = true;
                                    }
                                    if (dIntHMenos >= wS && dIntHMenos <= wV)
                                    {
                                        local2 = true;
                                    }
                                    else
                                    {
                                        local2 = false;
                                    }
                                    if (wV == dInt)
                                    {
                                        local2 = true;
                                    }

                                    if (local1)
                                    {
                                        if (wV >= dInt && wV <= dIntHMenos)
                                        {
                                            local2 = true;
                                        }
                                    }
                                    if (local1)
                                    {
                                        if (dInt >= wS && dIntHMenos <= wV)
                                        {
                                            local2 = true;
                                        }
                                    }
                                    if (local1 && local2)
                                    {
                                        // CellEnter recovers the id from the parentheses and
                                        // CellFormatting reads the last two characters, so this
                                        // format must stay in step with both.
                                        row[colunaIndex] = a.witinerario + " - " + a.hora_saida + "hs - (" + a.id.ToString().Trim() + ") - " + WLocal;
                                    }

                                    // With columns in ascending time order, no later slot can
                                    // overlap a trip once a slot starts after it ends, so the scan
                                    // stops for this trip.
                                    if (dInt > wV)
                                    {
                                        break;
                                    }

                                    // The label changes for each slot examined, but it is
                                    // repainted only by the Refresh after each driver.
                                    lblStatus.Text = "Aguarde,Criando Linhas. (Motorista: " + motorista.nomeEscala.Trim() + "), (Hora: " + dGrid + ")";

                                }
                            }
                        }
                    }
                    // The km figure includes trips that were listed but not placed in any slot.
                    row[1] = totalKmsGrid.ToString();
                    dataGridView1.Rows.Add(row);
                }

                this.Refresh();
            }

            panel1.Visible = false;
            MessageBox.Show("OK! Viagens carregadas com sucesso...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Refresh();
        }

        /// <summary>
        /// Fills the detail boxes with the trip under the entered cell by reading the id between
        /// parentheses and loading that trip with carregar2. A null cell, or any cell without
        /// digits in parentheses (names, km, hours), makes ToString or Convert.ToInt32 throw. The
        /// catch then clears the boxes.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // obter id da viagem
                string textocelula = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
                int tam = textocelula.Length;
                string letra = "";
                string idnumero = "";
                bool contavelor = false;
                // The opening parenthesis is tested after the append, so it is not copied; the
                // closing one is copied before the flag drops, hence the Replace calls below.
                // Example: text ending in "(315) - C2" yields 315, and several parenthesised
                // groups would be concatenated.
                for (int i = 0; i < tam; i++)
                {
                    letra = textocelula.Substring(i, 1);
                    if (contavelor)
                    {
                        idnumero = idnumero + letra;
                    };
                    if (letra.Equals("("))
                    {
                        contavelor = true;
                    }
                    if (letra.Equals(")"))
                    {
                        contavelor = false;
                    }
                }
                idnumero = idnumero.Replace("(", "");
                idnumero = idnumero.Replace(")", "");

                int id = Convert.ToInt32(idnumero);

                EscalasViagens sx = new EscalasViagens();
                string filtrox = " where e.id=" + id;
                sx = sx.carregar2(filtrox);
                txtViagemLinha.Text = sx.witinerario;
                txtViagemComplemento.Text = sx.wcomplemento;
                txtViagemEscala.Text = sx.wescala;
                txtViagemSaida.Text = sx.hora_saida;
                txtViagemChegada.Text = sx.hora_volta;
                txtViagemKms.Text = sx.wkms_total.ToString();
                if (sx.ocioso == 1)
                {
                    chkViagemOcioso.Checked = true;
                }
                else
                {
                    chkViagemOcioso.Checked = false;
                }
                if ((sx.excluirViagem == 1))
                {
                    chkViagemExcluir.Checked = true;
                }
                else
                {
                    chkViagemExcluir.Checked = false;
                }
                if ((sx.ocultarMarcha == 1))
                {
                    chkViagemOcultarMarcha.Checked = true;
                }
                else
                {
                    chkViagemOcultarMarcha.Checked = false;
                }
            }
            catch
            {
                txtViagemLinha.Text = "";
                txtViagemComplemento.Text = "";
                txtViagemEscala.Text = "";
                txtViagemSaida.Text = "";
                txtViagemChegada.Text = "";
                txtViagemKms.Text = "";
                chkViagemExcluir.Checked = false;
                chkViagemOcioso.Checked = false;
            }
        }

        /// <summary>
        /// Styles cells from text suffixes while the grid formats them, without changing stored
        /// values. In column 0 the last character picks a bold white style on its own background.
        /// In slot columns the terminal letter picks the background and the digit picks plain white
        /// (1) or bold yellow (2) text.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            if (e.Value != null && e.ColumnIndex == 0)
            {
                if (e.Value.ToString().Trim().EndsWith("*"))
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Gray;
                }
                if (e.Value.ToString().Trim().EndsWith("A"))
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Firebrick;
                }
                if (e.Value.ToString().Trim().EndsWith("C"))
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Green;
                }
                if (e.Value.ToString().Trim().EndsWith("M"))
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Chocolate;
                }
                if (e.Value.ToString().Trim().EndsWith("O"))
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.RoyalBlue;
                }
            }
            // Only slot columns with more than two characters are styled here, so the km and hour
            // columns keep the default style.
            if (e.Value != null && e.Value.ToString().Length > 2 && e.ColumnIndex > 4)
            {
                string WmudaVALOR = e.Value.ToString().Trim();
                if (WmudaVALOR.Substring(WmudaVALOR.Length - 2).Equals("C1"))
                {
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.RoyalBlue;
                }
                if (WmudaVALOR.Substring(WmudaVALOR.Length - 2).Equals("C2"))
                {
                    e.CellStyle.ForeColor = Color.Yellow;
                    e.CellStyle.BackColor = Color.RoyalBlue;
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                }
                if (WmudaVALOR.Substring(WmudaVALOR.Length - 2).Equals("A1"))
                {
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Red;
                }
                if (WmudaVALOR.Substring(WmudaVALOR.Length - 2).Equals("A2"))
                {
                    e.CellStyle.ForeColor = Color.Yellow;
                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                }

                if (WmudaVALOR.Substring(WmudaVALOR.Length - 2).Equals("B1"))
                {
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Chocolate;
                }
                if (WmudaVALOR.Substring(WmudaVALOR.Length - 2).Equals("B2"))
                {
                    e.CellStyle.ForeColor = Color.Yellow;
                    e.CellStyle.BackColor = Color.Chocolate;
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                }
                if (WmudaVALOR.Substring(WmudaVALOR.Length - 2).Equals("O1"))
                {
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Gray;
                }
                if (WmudaVALOR.Substring(WmudaVALOR.Length - 2).Equals("O2"))
                {
                    e.CellStyle.ForeColor = Color.Yellow;
                    e.CellStyle.BackColor = Color.Gray;
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                }

                // This test runs last, so a trailing dot gives bold yellow on red. Text built by
                // GridAgendaCriarHoraInicial always ends in a letter and digit, so it never has a
                // trailing dot.
                if (WmudaVALOR.Substring(WmudaVALOR.Length - 1).Equals("."))
                {
                    e.CellStyle.ForeColor = Color.Yellow;
                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Needs at least one row and 32 columns; otherwise the cell lookups in MergeCellsInRow
        /// throw.
        /// </summary>
        private void mesclar()
        {
            MergeCellsInRow(0, 30, 31);
        }

        /// <summary>
        /// Paints one rectangle over cells col1 to col2 of a row, as wide as their summed display
        /// widths, showing their non-null values joined by spaces. It draws through CreateGraphics
        /// outside the Paint event, so the grid keeps nothing and the next repaint shows the
        /// separate cells again.
        /// </summary>
        private void MergeCellsInRow(int row, int col1, int col2)
        {
            Graphics g = dataGridView1.CreateGraphics();

            Pen myPen = new Pen(dataGridView1.GridColor);

            Rectangle rect = dataGridView1.GetCellDisplayRectangle(col1, row, true);
            Rectangle rect2 = dataGridView1.GetCellDisplayRectangle(col2, row, true);

            int w = 0;
            string text = string.Empty;

            for (int col = col1; col <= col2; col++)
            {
                w += dataGridView1.GetCellDisplayRectangle(col, row, true).Width;
                if (dataGridView1[col, row].Value != null) text = text + dataGridView1[col, row].Value.ToString() + " ";
            }

            Rectangle r = new Rectangle(rect.X, rect.Y, w, rect.Height);

            g.FillRectangle(new SolidBrush(dataGridView1.DefaultCellStyle.BackColor), r);
            g.DrawRectangle(myPen, r);

            g.DrawString(text, dataGridView1.DefaultCellStyle.Font,
                new SolidBrush(dataGridView1.DefaultCellStyle.ForeColor),
                r.X + 3, r.Y + 3);
        }

        /// <summary>
        /// Same painting as MergeCellsInRow, down one column over rows row1 to row2, summing
        /// heights instead of widths.
        /// </summary>
        private void MergeCellsInColumn(int col, int row1, int row2)
        {
            Graphics g = dataGridView1.CreateGraphics();

            Pen myPen = new Pen(dataGridView1.GridColor);

            Rectangle rect = dataGridView1.GetCellDisplayRectangle(col, row1, true);
            Rectangle rect2 = dataGridView1.GetCellDisplayRectangle(col, row2, true);

            int h = 0;
            string text = string.Empty;

            for (int row = row1; row <= row2; row++)
            {
                h += dataGridView1.GetCellDisplayRectangle(col, row, true).Height;
                if (dataGridView1[col, row].Value != null) text = text + dataGridView1[col, row].Value.ToString() + " ";
            }

            Rectangle r = new Rectangle(rect.X, rect.Y, rect.Width, h);

            g.FillRectangle(new SolidBrush(dataGridView1.DefaultCellStyle.BackColor), r);
            g.DrawRectangle(myPen, r);

            g.DrawString(text, dataGridView1.DefaultCellStyle.Font,
                new SolidBrush(dataGridView1.DefaultCellStyle.ForeColor),
                r.X + 3, r.Y + 3);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            mesclar();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            mesclar();
        }

        private void btnTransferir_Click(object sender, EventArgs e)
        {
            transferir(txtViagemSaida.Text, txtViagemChegada.Text);
        }

        /// <summary>
        /// Reports every row whose slot cells are all empty from the departure slot to the arrival
        /// slot, naming each by its column 0 text. Each name is prefixed with ", ", so the list in
        /// the message starts with a comma.
        /// </summary>
        private void transferir(string WSaidaVerificar, string WVoltaVerificar)
        {
            int colunaIndex = 0;
            int colunaSaida = 0;
            int colunaVolta = 0;

            string dGrid = "";
            string dGridHMenos = "";

            // The times come from the trip cell last entered; any other cell leaves them empty.
            if (WSaidaVerificar == "" || WVoltaVerificar == "")
            {
                MessageBox.Show("Necessário selecionar uma VIAGEM.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A time on a slot boundary lies in two slots, and the later column wins because each
            // match overwrites. Example with 5-minute slots: 07:50 matches 07:45 (745..750) and
            // 07:50 (750..755), giving 07:50. A time that matches no slot leaves its index at 0.
            foreach (DataGridViewColumn coluna in dataGridView1.Columns)
            {
                colunaIndex = coluna.Index;
                if (colunaIndex > 4)
                {

                    dGrid = coluna.Name;
                    // The slot's own length (intervalo1) finds the column whose slot contains a
                    // time. For example, 07:47 falls in the "07:45" column of 5-minute slots
                    // because 745 <= 747 <= 749.
                    dGridHMenos = Validacoes.HorasSomar(dGrid, intervalo1);
                    int dInt = int.Parse(dGrid.Replace(":", ""));
                    int dIntHMenos = int.Parse(dGridHMenos.Replace(":", ""));
                    int wS = int.Parse(WSaidaVerificar.Replace(":", ""));
                    int wV = int.Parse(WVoltaVerificar.Replace(":", ""));

                    if (wS >= dInt && wS <= dIntHMenos)
                    {
                        colunaSaida = colunaIndex;
                    }

                    if (wV >= dInt && wV <= dIntHMenos)
                    {
                        colunaVolta = colunaIndex;
                    }
                }
            }

            // If the arrival column ends up lower than the departure column, the inner loop never
            // runs and every row is reported as free. This happens, for example, when only the
            // arrival matched no slot.
            int totalLinhas = dataGridView1.RowCount;

            string WRetorno = "";
            bool localNao = true;
            for (int a = 0; a < totalLinhas; a++)
            {
                localNao = true;
                // On an empty cell Value.ToString() throws, and the catch moves to the next
                // column. The first cell holding any value, even an empty string, marks the row
                // busy and ends the scan.
                for (int col = colunaSaida; col <= colunaVolta; col++)
                {
                    try
                    {
                        string WTexto = dataGridView1.Rows[a].Cells[col].Value.ToString().Trim();
                        localNao = false;
                    }
                    catch
                    {
                        localNao = true;
                        continue;
                    }
                    break;
                }

                if (localNao)
                {
                    WRetorno = WRetorno + ", " + dataGridView1.Rows[a].Cells[0].Value.ToString().Trim();
                }
            }

            MessageBox.Show("OK! Carros disponiveis: " + WRetorno, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Calls excel3 only when the grid has rows and at most 255 columns, the fixed columns
        /// included.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount == 0)
            {
                MessageBox.Show("Sem dados na planilha para serem exportados, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (dataGridView1.ColumnCount > 255)
                {
                    MessageBox.Show("Planilha com mais de 256 colunas.\r\nLimitações do Excel não permite Planilhas com mais de 256 colunas.\r\nAltere o intervalo de tempo das colunas para 10 MINUTOS.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    excel3();
                }
            }
        }
    }
}
