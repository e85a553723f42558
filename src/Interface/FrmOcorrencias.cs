/*
 * Maintains occurrence records, listed by period, company and type, together with their replies
 * and attached files. On Load the form fills the combos and sets the period from the first of the
 * current month to today. It then clears the editor and runs pesquisar, which binds the main grid.
 * Entering a grid row loads that record into the editor and fills the replies and files grids. The
 * field idOcorrencia holds the loaded record's id (0 when none) and is shared by save, delete,
 * reply and attach. Every write action checks the license first. After saving or replying, the
 * list is rebound and selecionar returns to the record.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Trafego.Entidades;
using Trafego.Negocio;

namespace Trafego.Interface
{
    /// <summary>
    /// Operational occurrences, complaints and suggestions, with their replies and attached
    /// files, listed by period, company and type.
    /// </summary>
    public class FrmOcorrencias : Form
    {
        private Label label1;
        private DateTimePicker txtDataInicial;
        private Label label2;
        private DateTimePicker txtDataFinal;
        private Label label3;
        private ComboBox cmbEmpresaFiltro;
        private Label label4;
        private ComboBox cmbTipoFiltro;
        private Button btnPesquisar;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnId;
        private DataGridViewTextBoxColumn ColumnData;
        private DataGridViewTextBoxColumn ColumnHora;
        private DataGridViewTextBoxColumn ColumnEmpresa;
        private DataGridViewTextBoxColumn ColumnTipo;
        private DataGridViewTextBoxColumn ColumnTitulo;
        private DataGridViewTextBoxColumn ColumnCarro;
        private DataGridViewTextBoxColumn ColumnFiscal;
        private DataGridViewTextBoxColumn ColumnRespostas;
        private GroupBox gboxOcorrencia;
        private Label label5;
        private TextBox txtId;
        private Label label6;
        private DateTimePicker txtData;
        private Label label7;
        private TextBox txtHora;
        private Label label8;
        private ComboBox cmbEmpresa;
        private Label label9;
        private ComboBox cmbTipo;
        private Label label10;
        private TextBox txtCarro;
        private Label label11;
        private TextBox txtMotorista;
        private Label label12;
        private TextBox txtTitulo;
        private CheckBox chkInfracao;
        private TextBox txtInfracaoNumero;
        private CheckBox chkNotificarEmail;
        private Label label13;
        private TextBox txtRelato;
        private Button btnNovo;
        private Button btnGravar;
        private Button btnExcluir;
        private GroupBox gboxRespostas;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn ColumnRespostaData;
        private DataGridViewTextBoxColumn ColumnRespostaHora;
        private DataGridViewTextBoxColumn ColumnRespostaUsuario;
        private DataGridViewTextBoxColumn ColumnRespostaRelato;
        private TextBox txtResposta;
        private Button btnResponder;
        private GroupBox gboxArquivos;
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn ColumnArquivoId;
        private DataGridViewTextBoxColumn ColumnArquivoNome;
        private DataGridViewTextBoxColumn ColumnArquivoCaminho;
        private DataGridViewTextBoxColumn ColumnArquivoFuncionario;
        private Button btnAnexar;
        private Button btnExcluirArquivo;

        /// <summary>Type codes as Ocorrencias.listarDT names them: 1, 2, 3.</summary>
        private static readonly string[] tipos = { "OCORRÊNCIA", "SUGESTÃO", "RECLAMAÇÃO" };
        /// <summary>
        /// 0 means no record is loaded (a new one); selecionar sets it to -1 for a moment so
        /// CellEnter cannot skip the reload.
        /// </summary>
        private int idOcorrencia = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmOcorrencias()
        {
            InitializeComponent();
        }

        private void FrmOcorrencias_Load(object sender, EventArgs e)
        {
            Empresas empresas = new Empresas();
            List<Empresas> lista = empresas.listar("");
            // The editor combo gets a copy of the list, so the "TODAS" entry inserted next goes
            // only into the filter combo's list.
            cmbEmpresa.DataSource = new List<Empresas>(lista);
            cmbEmpresa.ValueMember = "id";
            cmbEmpresa.DisplayMember = "nome";
            // Id 0 marks "all companies"; pesquisar adds the company filter only when the selected
            // value is above 0.
            lista.Insert(0, new Empresas { id = 0, nome = "TODAS" });
            cmbEmpresaFiltro.DataSource = lista;
            cmbEmpresaFiltro.ValueMember = "id";
            cmbEmpresaFiltro.DisplayMember = "nome";

            cmbTipo.Items.AddRange(tipos);
            cmbTipoFiltro.Items.Add("TODOS");
            cmbTipoFiltro.Items.AddRange(tipos);
            cmbTipoFiltro.SelectedIndex = 0;

            Escalas esc = new Escalas();
            DateTime hoje = esc.dataAtual();
            txtDataFinal.Value = hoje;
            // AddDays(1 - Day) goes back to day 1 of the same month, e.g. on day 17 it adds -16.
            txtDataInicial.Value = hoje.AddDays(1 - hoje.Day);

            // limpar sets cmbTipo.SelectedIndex to 0, which would throw on an empty combo, so the
            // types must already be added at this point.
            limpar();
            pesquisar();

            // The buttons are only disabled here for display; each write handler still checks
            // licenca itself.
            if (Perfil.somenteConsultar == true)
            {
                btnNovo.Enabled = false;
                btnGravar.Enabled = false;
                btnExcluir.Enabled = false;
                btnResponder.Enabled = false;
                btnAnexar.Enabled = false;
                btnExcluirArquivo.Enabled = false;
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        private void pesquisar()
        {
            // "between" includes both ends, so records on the initial and final dates are listed.
            string condicao = " where o.data between '" + Validacoes.dataBD(txtDataInicial.Text) + "' and '" + Validacoes.dataBD(txtDataFinal.Text) + "'";
            int empresa = Convert.ToInt32(cmbEmpresaFiltro.SelectedValue);
            if (empresa > 0)
            {
                condicao += " and o.empresa = " + empresa;
            }
            if (cmbTipoFiltro.SelectedIndex > 0)
            {
                condicao += " and o.tipo = " + cmbTipoFiltro.SelectedIndex;
            }

            Ocorrencias ocorrencias = new Ocorrencias();
            dataGridView1.AutoGenerateColumns = false;
            // The grid is unbound before Rows.Clear, because clearing the rows of a data-bound
            // grid throws.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = ocorrencias.listarDT(" order by o.data desc, o.hora desc", condicao);
        }

        private void limpar()
        {
            idOcorrencia = 0;
            txtId.Text = "";
            // A new record defaults to today's date and the current time as 24-hour "HH:mm".
            txtData.Value = DateTime.Today;
            txtHora.Text = DateTime.Now.ToString("HH:mm");
            // Selects the first company, or nothing when the company list is empty.
            cmbEmpresa.SelectedIndex = cmbEmpresa.Items.Count > 0 ? 0 : -1;
            cmbTipo.SelectedIndex = 0;
            txtCarro.Text = "";
            txtMotorista.Text = "";
            txtTitulo.Text = "";
            chkInfracao.Checked = false;
            txtInfracaoNumero.Text = "";
            chkNotificarEmail.Checked = false;
            txtRelato.Text = "";
            txtResposta.Text = "";
            dataGridView2.DataSource = null;
            dataGridView3.DataSource = null;
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 0 is the hidden Id column. CellEnter fires for every cell entered, so moving
            // across cells of the already loaded record returns early.
            int id = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            if (id == idOcorrencia)
            {
                return;
            }
            Ocorrencias ocorrencia = new Ocorrencias();
            ocorrencia = ocorrencia.carregar(id);

            idOcorrencia = ocorrencia.id;
            txtId.Text = ocorrencia.id.ToString();
            txtData.Value = ocorrencia.data;
            txtHora.Text = ocorrencia.hora.Trim();
            cmbEmpresa.SelectedValue = ocorrencia.empresa;
            // Stored type codes 1..3 map to combo indexes 0..2.
            cmbTipo.SelectedIndex = ocorrencia.tipo - 1;
            txtCarro.Text = ocorrencia.carro.Trim();
            txtMotorista.Text = ocorrencia.motorista.Trim();
            txtTitulo.Text = ocorrencia.titulo.Trim();
            chkInfracao.Checked = ocorrencia.infracao == 1;
            txtInfracaoNumero.Text = ocorrencia.infracao_numero.ToString();
            chkNotificarEmail.Checked = ocorrencia.notificar_email == 1;
            txtRelato.Text = ocorrencia.relato;
            carregarRespostas();
            carregarArquivos();
        }

        private void carregarRespostas()
        {
            OcorrenciasRelatos relatos = new OcorrenciasRelatos();
            dataGridView2.AutoGenerateColumns = false;
            dataGridView2.DataSource = null;
            // Replies are listed oldest first by date and then time.
            dataGridView2.DataSource = relatos.listar(" order by o.data, o.hora", " where o.id_ocorrencia = " + idOcorrencia);
        }

        private void carregarArquivos()
        {
            OcorrenciasArquivos arquivos = new OcorrenciasArquivos();
            dataGridView3.AutoGenerateColumns = false;
            dataGridView3.DataSource = null;
            dataGridView3.DataSource = arquivos.listarDT(idOcorrencia);
        }

        /// <summary>
        /// Returns false and warns when the profile can only consult; every write handler checks
        /// this first.
        /// </summary>
        private bool licenca()
        {
            if (Perfil.somenteConsultar == true)
            {
                MessageBox.Show("Licença expirou, entre em contato com o Administrador.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false and warns while no record is loaded (idOcorrencia 0).
        /// </summary>
        private bool selecionada()
        {
            if (idOcorrencia == 0)
            {
                MessageBox.Show("Necessário selecionar OCORRÊNCIA, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            limpar();
            txtTitulo.Focus();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (!licenca())
            {
                return;
            }
            // Only company and title are required; the other fields may be empty.
            if (cmbEmpresa.SelectedIndex < 0 || string.IsNullOrWhiteSpace(txtTitulo.Text))
            {
                MessageBox.Show("Necessário informar EMPRESA e TÍTULO, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Ocorrencias ocorrencia = new Ocorrencias();
            // An edit reloads the stored record first, so fields not on the form, such as idFiscal
            // and the existing log, keep their values. A new record instead takes the current user
            // as idFiscal and starts with an empty log.
            if (idOcorrencia > 0)
            {
                ocorrencia = ocorrencia.carregar(idOcorrencia);
            }
            else
            {
                ocorrencia.idFiscal = Perfil.idUsuario;
                ocorrencia.logs = "";
            }
            ocorrencia.data = txtData.Value.Date;
            ocorrencia.hora = txtHora.Text.Trim();
            ocorrencia.empresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            ocorrencia.tipo = cmbTipo.SelectedIndex + 1;
            ocorrencia.carro = txtCarro.Text.Trim();
            ocorrencia.motorista = txtMotorista.Text.Trim();
            ocorrencia.titulo = txtTitulo.Text.Trim();
            ocorrencia.infracao = chkInfracao.Checked ? 1 : 0;
            ocorrencia.infracao_numero = Validacoes.valorInt(txtInfracaoNumero.Text);
            ocorrencia.notificar_email = chkNotificarEmail.Checked ? 1 : 0;
            ocorrencia.relato = txtRelato.Text;

            // The log line takes its date and time from Sistema.carregar rather than the local
            // clock.
            Sistema sistema = new Sistema();
            sistema = sistema.carregar();
            // The new line is placed before the old log, so the newest entry comes first; after an
            // insert and one edit, the ALTEROU line sits above the INCLUIU line.
            ocorrencia.logs = "EM: " + sistema.data.ToShortDateString() + " às " + sistema.hora + " - Usuário: " + Perfil.usuario + " - Computador: " + Environment.MachineName
                + (idOcorrencia > 0 ? " - ALTEROU" : " - INCLUIU") + Environment.NewLine + ocorrencia.logs;

            bool gravado;
            if (idOcorrencia > 0)
            {
                gravado = ocorrencia.atualizar(ocorrencia);
            }
            else
            {
                // A new record gets its id from getId before it is inserted, so the id is known
                // for selecionar afterwards.
                ocorrencia.id = ocorrencia.getId();
                gravado = ocorrencia.incluir(ocorrencia);
            }

            if (gravado)
            {
                MessageBox.Show("OK! Ocorrência gravada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The grid is rebound, which loses the selection, so selecionar goes back to the
                // saved record.
                pesquisar();
                selecionar(ocorrencia.id);
            }
            else
            {
                MessageBox.Show("ERRO! Ocorrência não gravada, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Goes back to an occurrence after the list was reloaded.
        private void selecionar(int id)
        {
            // Setting -1 keeps CellEnter from returning early when it finds the same id, so
            // entering the row reloads the editor, replies and files.
            idOcorrencia = -1;
            foreach (DataGridViewRow linha in dataGridView1.Rows)
            {
                if (Convert.ToInt32(linha.Cells[0].Value) == id)
                {
                    // Cell 1 is used because cell 0 is the hidden Id column, and a hidden cell
                    // cannot become the current cell.
                    dataGridView1.CurrentCell = linha.Cells[1];
                    break;
                }
            }
            // The id still differs when the record is not in the filtered list, or when CellEnter
            // did not fire because that cell was already current; the fallback then loads only the
            // id, replies and files.
            if (idOcorrencia != id)
            {
                idOcorrencia = id;
                txtId.Text = id.ToString();
                carregarRespostas();
                carregarArquivos();
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (!licenca() || !selecionada())
            {
                return;
            }
            // Button2 makes "No" the default answer.
            if (DialogResult.Yes == MessageBox.Show("Confirma exclusão da Ocorrência " + txtTitulo.Text.Trim() + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                Ocorrencias ocorrencia = new Ocorrencias();
                if (ocorrencia.excluir(idOcorrencia))
                {
                    MessageBox.Show("OK! Ocorrência excluída com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // limpar sets idOcorrencia back to 0 before the list is reloaded.
                    limpar();
                    pesquisar();
                }
            }
        }

        private void btnResponder_Click(object sender, EventArgs e)
        {
            if (!licenca() || !selecionada())
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(txtResposta.Text))
            {
                MessageBox.Show("Necessário informar RESPOSTA, verifique...", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Sistema sistema = new Sistema();
            sistema = sistema.carregar();
            OcorrenciasRelatos relato = new OcorrenciasRelatos();
            relato.idOcorrencia = idOcorrencia;
            relato.idUsuario = Perfil.idUsuario;
            // The reply's date and time also come from Sistema.
            relato.data = sistema.data;
            relato.hora = sistema.hora;
            relato.relato = txtResposta.Text.Trim();
            if (relato.incluir(relato))
            {
                txtResposta.Text = "";
                // The id is kept in a local because rebinding the grid in pesquisar can fire
                // CellEnter on another row and change idOcorrencia.
                int id = idOcorrencia;
                pesquisar();
                selecionar(id);
            }
        }

        private void btnAnexar_Click(object sender, EventArgs e)
        {
            if (!licenca() || !selecionada())
            {
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                OcorrenciasArquivos arquivo = new OcorrenciasArquivos();
                arquivo.id_ocorrencia = idOcorrencia;
                arquivo.nome_arquivo = Path.GetFileName(ofd.FileName);
                // The record keeps the chosen file's full path; a double-click on the files grid
                // later opens that path.
                arquivo.caminho_arquivo = ofd.FileName;
                // A null user name is stored as an empty string.
                arquivo.funcionario = Perfil.usuario ?? "";
                arquivo.maquina = Environment.MachineName;
                arquivo.incluir(arquivo);
                carregarArquivos();
            }
        }

        private void btnExcluirArquivo_Click(object sender, EventArgs e)
        {
            // Deleting a file needs only a current row in the files grid, not a loaded occurrence.
            if (!licenca() || dataGridView3.CurrentRow == null)
            {
                return;
            }
            // Cell 1 holds the file name; cell 0 is the hidden file id that excluir receives.
            if (DialogResult.Yes == MessageBox.Show("Confirma exclusão do Arquivo " + dataGridView3.CurrentRow.Cells[1].Value + "?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                OcorrenciasArquivos arquivo = new OcorrenciasArquivos();
                arquivo.excluir(Convert.ToInt32(dataGridView3.CurrentRow.Cells[0].Value));
                carregarArquivos();
            }
        }

        private void dataGridView3_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Cell 2 is the hidden path column. The file is opened through Process.Start only if
            // it exists at that stored path; otherwise the error shows the path.
            string caminho = dataGridView3.Rows[e.RowIndex].Cells[2].Value.ToString();
            if (File.Exists(caminho))
            {
                Process.Start(caminho);
            }
            else
            {
                MessageBox.Show("ERRO! Arquivo não localizado: " + caminho, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DataPropertyName ties the column to the bound source's field of that name, which the
        /// grids need because they do not auto-generate columns.
        /// </summary>
        private DataGridViewTextBoxColumn coluna(string nome, string propriedade, string titulo, int largura)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = nome;
            c.DataPropertyName = propriedade;
            c.HeaderText = titulo;
            c.Width = largura;
            return c;
        }

        /// <summary>
        /// Builds a read-only grid with single full-row selection that shows only the given columns
        /// and does not let the user add or delete rows.
        /// </summary>
        private DataGridView grade(string nome, Point local, Size tamanho, DataGridViewColumn[] colunas)
        {
            DataGridView g = new DataGridView();
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AutoGenerateColumns = false;
            g.BackgroundColor = Color.White;
            g.Columns.AddRange(colunas);
            g.Location = local;
            g.MultiSelect = false;
            g.Name = nome;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.Size = tamanho;
            return g;
        }

        /// <summary>
        /// Adds the label to the given parent 4 pixels lower than y, so it lines up with controls
        /// placed at the same y.
        /// </summary>
        private void rotulo(Control pai, Label label, string texto, int x, int y)
        {
            label.AutoSize = true;
            label.Location = new Point(x, y + 4);
            label.Text = texto;
            pai.Controls.Add(label);
        }

        /// <summary>
        /// The labels are added to their parents by rotulo, which is why they are missing from the
        /// AddRange lists below.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            txtDataInicial = new DateTimePicker();
            label2 = new Label();
            txtDataFinal = new DateTimePicker();
            label3 = new Label();
            cmbEmpresaFiltro = new ComboBox();
            label4 = new Label();
            cmbTipoFiltro = new ComboBox();
            btnPesquisar = new Button();
            ColumnId = coluna("ColumnId", "id", "Id", 40);
            ColumnData = coluna("ColumnData", "data", "Data", 80);
            ColumnHora = coluna("ColumnHora", "hora", "Hora", 50);
            ColumnEmpresa = coluna("ColumnEmpresa", "nomeempresa", "Empresa", 90);
            ColumnTipo = coluna("ColumnTipo", "nometipo", "Tipo", 95);
            ColumnTitulo = coluna("ColumnTitulo", "titulo", "Título", 200);
            ColumnCarro = coluna("ColumnCarro", "carro", "Carro", 55);
            ColumnFiscal = coluna("ColumnFiscal", "nome", "Usuário", 100);
            ColumnRespostas = coluna("ColumnRespostas", "respostas", "Resp.", 45);
            dataGridView1 = grade("dataGridView1", new Point(12, 48), new Size(760, 300), new DataGridViewColumn[] { ColumnId, ColumnData, ColumnHora, ColumnEmpresa, ColumnTipo, ColumnTitulo, ColumnCarro, ColumnFiscal, ColumnRespostas });
            gboxOcorrencia = new GroupBox();
            label5 = new Label();
            txtId = new TextBox();
            label6 = new Label();
            txtData = new DateTimePicker();
            label7 = new Label();
            txtHora = new TextBox();
            label8 = new Label();
            cmbEmpresa = new ComboBox();
            label9 = new Label();
            cmbTipo = new ComboBox();
            label10 = new Label();
            txtCarro = new TextBox();
            label11 = new Label();
            txtMotorista = new TextBox();
            label12 = new Label();
            txtTitulo = new TextBox();
            chkInfracao = new CheckBox();
            txtInfracaoNumero = new TextBox();
            chkNotificarEmail = new CheckBox();
            label13 = new Label();
            txtRelato = new TextBox();
            btnNovo = new Button();
            btnGravar = new Button();
            btnExcluir = new Button();
            gboxRespostas = new GroupBox();
            ColumnRespostaData = coluna("ColumnRespostaData", "data", "Data", 80);
            ColumnRespostaHora = coluna("ColumnRespostaHora", "hora", "Hora", 50);
            ColumnRespostaUsuario = coluna("ColumnRespostaUsuario", "nomeUsuario", "Usuário", 100);
            ColumnRespostaRelato = coluna("ColumnRespostaRelato", "relato", "Resposta", 340);
            dataGridView2 = grade("dataGridView2", new Point(10, 20), new Size(330, 180), new DataGridViewColumn[] { ColumnRespostaData, ColumnRespostaHora, ColumnRespostaUsuario, ColumnRespostaRelato });
            txtResposta = new TextBox();
            btnResponder = new Button();
            gboxArquivos = new GroupBox();
            ColumnArquivoId = coluna("ColumnArquivoId", "id", "Id", 40);
            ColumnArquivoNome = coluna("ColumnArquivoNome", "nome_arquivo", "Arquivo", 200);
            ColumnArquivoCaminho = coluna("ColumnArquivoCaminho", "caminho_arquivo", "Caminho", 200);
            ColumnArquivoFuncionario = coluna("ColumnArquivoFuncionario", "funcionario", "Usuário", 100);
            dataGridView3 = grade("dataGridView3", new Point(10, 20), new Size(330, 110), new DataGridViewColumn[] { ColumnArquivoId, ColumnArquivoNome, ColumnArquivoCaminho, ColumnArquivoFuncionario });
            btnAnexar = new Button();
            btnExcluirArquivo = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView3).BeginInit();
            gboxOcorrencia.SuspendLayout();
            gboxRespostas.SuspendLayout();
            gboxArquivos.SuspendLayout();
            SuspendLayout();

            rotulo(this, label1, "Período:", 12, 14);
            txtDataInicial.Format = DateTimePickerFormat.Short;
            txtDataInicial.Location = new Point(70, 14);
            txtDataInicial.Name = "txtDataInicial";
            txtDataInicial.Size = new Size(105, 21);
            rotulo(this, label2, "a", 182, 14);
            txtDataFinal.Format = DateTimePickerFormat.Short;
            txtDataFinal.Location = new Point(198, 14);
            txtDataFinal.Name = "txtDataFinal";
            txtDataFinal.Size = new Size(105, 21);
            rotulo(this, label3, "Empresa:", 320, 14);
            cmbEmpresaFiltro.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpresaFiltro.Location = new Point(382, 14);
            cmbEmpresaFiltro.Name = "cmbEmpresaFiltro";
            cmbEmpresaFiltro.Size = new Size(160, 23);
            rotulo(this, label4, "Tipo:", 555, 14);
            cmbTipoFiltro.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipoFiltro.Location = new Point(592, 14);
            cmbTipoFiltro.Name = "cmbTipoFiltro";
            cmbTipoFiltro.Size = new Size(130, 23);
            btnPesquisar.Location = new Point(735, 11);
            btnPesquisar.Name = "btnPesquisar";
            btnPesquisar.Size = new Size(100, 28);
            btnPesquisar.Text = "Pesquisar";
            btnPesquisar.Click += new EventHandler(btnPesquisar_Click);
            ColumnId.Visible = false;
            dataGridView1.CellEnter += new DataGridViewCellEventHandler(dataGridView1_CellEnter);

            gboxOcorrencia.Location = new Point(12, 354);
            gboxOcorrencia.Size = new Size(760, 320);
            gboxOcorrencia.Text = "Ocorrência.";
            rotulo(gboxOcorrencia, label5, "Nº:", 10, 22);
            txtId.Location = new Point(40, 22);
            txtId.Name = "txtId";
            txtId.ReadOnly = true;
            txtId.Size = new Size(50, 21);
            rotulo(gboxOcorrencia, label6, "Data:", 105, 22);
            txtData.Format = DateTimePickerFormat.Short;
            txtData.Location = new Point(145, 22);
            txtData.Name = "txtData";
            txtData.Size = new Size(105, 21);
            rotulo(gboxOcorrencia, label7, "Hora:", 265, 22);
            txtHora.Location = new Point(305, 22);
            txtHora.MaxLength = 10;
            txtHora.Name = "txtHora";
            txtHora.Size = new Size(55, 21);
            rotulo(gboxOcorrencia, label8, "Empresa:", 375, 22);
            cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpresa.Location = new Point(437, 22);
            cmbEmpresa.Name = "cmbEmpresa";
            cmbEmpresa.Size = new Size(150, 23);
            rotulo(gboxOcorrencia, label9, "Tipo:", 600, 22);
            cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipo.Location = new Point(637, 22);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new Size(113, 23);
            rotulo(gboxOcorrencia, label10, "Carro:", 10, 54);
            txtCarro.Location = new Point(55, 54);
            txtCarro.MaxLength = 20;
            txtCarro.Name = "txtCarro";
            txtCarro.Size = new Size(70, 21);
            rotulo(gboxOcorrencia, label11, "Motorista:", 140, 54);
            txtMotorista.Location = new Point(210, 54);
            txtMotorista.MaxLength = 100;
            txtMotorista.Name = "txtMotorista";
            txtMotorista.Size = new Size(200, 21);
            chkInfracao.Location = new Point(425, 54);
            chkInfracao.Name = "chkInfracao";
            chkInfracao.Size = new Size(80, 22);
            chkInfracao.Text = "Infração";
            txtInfracaoNumero.Location = new Point(505, 54);
            txtInfracaoNumero.Name = "txtInfracaoNumero";
            txtInfracaoNumero.Size = new Size(80, 21);
            chkNotificarEmail.Location = new Point(600, 54);
            chkNotificarEmail.Name = "chkNotificarEmail";
            chkNotificarEmail.Size = new Size(150, 22);
            chkNotificarEmail.Text = "Notificar por e-mail";
            rotulo(gboxOcorrencia, label12, "Título:", 10, 86);
            txtTitulo.Location = new Point(55, 86);
            txtTitulo.MaxLength = 255;
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new Size(695, 21);
            rotulo(gboxOcorrencia, label13, "Relato:", 10, 116);
            txtRelato.Location = new Point(10, 138);
            txtRelato.Multiline = true;
            txtRelato.Name = "txtRelato";
            txtRelato.ScrollBars = ScrollBars.Vertical;
            txtRelato.Size = new Size(740, 132);
            btnNovo.Location = new Point(10, 280);
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new Size(130, 30);
            btnNovo.Text = "Nova Ocorrência";
            btnNovo.Click += new EventHandler(btnNovo_Click);
            btnGravar.Location = new Point(150, 280);
            btnGravar.Name = "btnGravar";
            btnGravar.Size = new Size(130, 30);
            btnGravar.Text = "Gravar";
            btnGravar.Click += new EventHandler(btnGravar_Click);
            btnExcluir.Location = new Point(620, 280);
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new Size(130, 30);
            btnExcluir.Text = "Excluir";
            btnExcluir.Click += new EventHandler(btnExcluir_Click);
            gboxOcorrencia.Controls.AddRange(new Control[] { txtId, txtData, txtHora, cmbEmpresa, cmbTipo, txtCarro, txtMotorista, chkInfracao, txtInfracaoNumero, chkNotificarEmail, txtTitulo, txtRelato, btnNovo, btnGravar, btnExcluir });

            gboxRespostas.Location = new Point(785, 48);
            gboxRespostas.Size = new Size(350, 300);
            gboxRespostas.Text = "Respostas.";
            txtResposta.Location = new Point(10, 208);
            txtResposta.Multiline = true;
            txtResposta.Name = "txtResposta";
            txtResposta.Size = new Size(330, 50);
            btnResponder.Location = new Point(210, 264);
            btnResponder.Name = "btnResponder";
            btnResponder.Size = new Size(130, 28);
            btnResponder.Text = "Gravar Resposta";
            btnResponder.Click += new EventHandler(btnResponder_Click);
            gboxRespostas.Controls.AddRange(new Control[] { dataGridView2, txtResposta, btnResponder });

            gboxArquivos.Location = new Point(785, 354);
            gboxArquivos.Size = new Size(350, 180);
            gboxArquivos.Text = "Arquivos.";
            ColumnArquivoId.Visible = false;
            ColumnArquivoCaminho.Visible = false;
            dataGridView3.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView3_CellDoubleClick);
            btnAnexar.Location = new Point(10, 140);
            btnAnexar.Name = "btnAnexar";
            btnAnexar.Size = new Size(130, 28);
            btnAnexar.Text = "Anexar Arquivo";
            btnAnexar.Click += new EventHandler(btnAnexar_Click);
            btnExcluirArquivo.Location = new Point(210, 140);
            btnExcluirArquivo.Name = "btnExcluirArquivo";
            btnExcluirArquivo.Size = new Size(130, 28);
            btnExcluirArquivo.Text = "Excluir Arquivo";
            btnExcluirArquivo.Click += new EventHandler(btnExcluirArquivo_Click);
            gboxArquivos.Controls.AddRange(new Control[] { dataGridView3, btnAnexar, btnExcluirArquivo });

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(1148, 686);
            Controls.AddRange(new Control[] { txtDataInicial, txtDataFinal, cmbEmpresaFiltro, cmbTipoFiltro, btnPesquisar, dataGridView1, gboxOcorrencia, gboxRespostas, gboxArquivos });
            Font = new Font("Arial", 9F);
            ForeColor = Color.FromArgb(0, 64, 128);
            MaximizeBox = false;
            Name = "FrmOcorrencias";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ocorrências.";
            Load += new EventHandler(FrmOcorrencias_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView3).EndInit();
            gboxOcorrencia.ResumeLayout(false);
            gboxRespostas.ResumeLayout(false);
            gboxArquivos.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
