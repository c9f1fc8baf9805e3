/*
 * Loads the active products flagged for the scale, with their current price, into a read-only grid
 * that can be filtered by section, and turns those rows into text load files, a PDF listing or an
 * Excel sheet. The export folder, scale type and model are kept in an INI file. Load reads them
 * into the controls, and each generation writes the controls back before it checks the folder.
 * buscaProdutosBalanca fills the grid and rebuilds the section combo. The file writers read grid
 * cells by position, so the order of values in Rows.Add must match the column order.
 * ExecutarCargaAutomatica repeats the read, reload and generate steps without the success message.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using Principal.Classes;
using OfficeOpenXml;
using System.ServiceProcess;
using System.Collections.Generic;

namespace Principal
{
    public partial class CargaBalanca : Form
    {
        /// <summary>
        /// Only builds the controls; the saved settings and the product list are loaded later, in
        /// CargaBalanca_Load.
        /// </summary>
        public CargaBalanca()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used by buscaProdutosBalanca for every product query; the connection is closed through
        /// desconectar once the reader has been consumed.
        /// </summary>
        Conexao conn = new Conexao();
        BuscaCampoTabela buscaCampo = new BuscaCampoTabela();
        /// <summary>
        /// The path is built from the process's current working directory, so the settings file
        /// read and written depends on where the program was started, not on where the executable
        /// lives.
        /// </summary>
        IniFile Ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\" + "Parametros.ini");

        /// <summary>
        /// Becomes true only after a search returns rows. While it is false, changing the section
        /// combo does not reload the grid.
        /// </summary>
        bool finalizouBusca = false;
        /// <summary>
        /// Set while AtualizarComboSecao clears and refills the combo, so the SelectedIndexChanged
        /// events raised by that rebuild do not start a nested search.
        /// </summary>
        bool atualizandoSecoes = false;

        /// <summary>
        /// Saves the current path, type and model, then generates interactively (false), so the
        /// validation errors and the success message are shown.
        /// </summary>
        private void btnGerarCarga_Click(object sender, EventArgs e)
        {
            Ini.IniWriteValue("BALANCA", "CAMINHOCARGA", txbCaminhoCarga.Text);

            // radioFilizola and radioToledo share groupBox1, so at most one is checked. If neither
            // is checked, the stored TIPO is left as it was.
            if (radioFilizola.Checked)
                Ini.IniWriteValue("BALANCA", "TIPO", "FILIZOLA");
            else if (radioToledo.Checked)
                Ini.IniWriteValue("BALANCA", "TIPO", "TOLEDO");

            if (radioMGV5.Checked)
                Ini.IniWriteValue("BALANCA", "MODELO", "MGV5");

            GerarArquivoCargaBalanca(false);
        }

        /// <summary>
        /// Keeps only the characters for which char.IsDigit is true, in order. For example,
        /// "12-3a4" gives "1234". Null or empty input gives "", which the callers then pad with
        /// zeros.
        /// </summary>
        private string SomenteNumeros(string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return "";

            string resultado = "";
            for (int i = 0; i < valor.Length; i++)
            {
                if (char.IsDigit(valor[i]))
                    resultado += valor[i].ToString();
            }

            return resultado;
        }

        /// <summary>
        /// Writes the current grid to fixed-name files in the chosen folder. The checks run in
        /// order: empty path, then missing folder, then the scale type. radioToledo selects the
        /// TxItens.txt writer; any other state writes CADTXT.txt and SETORTXT.txt. Existing files
        /// are deleted first, so each run replaces them.
        /// </summary>
        private void GerarArquivoCargaBalanca(bool automatico)
        {
            Ini.IniWriteValue("BALANCA", "CAMINHOCARGA", txbCaminhoCarga.Text);

            if (radioFilizola.Checked)
                Ini.IniWriteValue("BALANCA", "TIPO", "FILIZOLA");
            else if (radioToledo.Checked)
                Ini.IniWriteValue("BALANCA", "TIPO", "TOLEDO");

            if (radioMGV5.Checked)
                Ini.IniWriteValue("BALANCA", "MODELO", "MGV5");

            // An empty path stops before the folder check, which keeps Directory.Exists from being
            // called with "".
            if (txbCaminhoCarga.Text == "")
            {
                MessageBox.Show("Deve ser informado um caminho para geração da carga!", "Erro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                txbCaminhoCarga.Focus();
            }
            else if (System.IO.Directory.Exists(txbCaminhoCarga.Text) == false)
            {
                MessageBox.Show("Pasta especificado no caminho não existe!");
                txbCaminhoCarga.Focus();
            }
            else if (radioToledo.Checked)
            {
                // Output file for the radioToledo case. An existing copy is removed so the
                // append-mode writer below starts from an empty file.
                string tToledoCaminho = txbCaminhoCarga.Text + "\\" + "TxItens.txt";
                bool tToledo = System.IO.File.Exists(tToledoCaminho);

                if (tToledo == true)
                {
                    System.IO.File.Delete(tToledoCaminho);
                }

                //-----------------------------------------------------------PROCESSO TOLEDO

                if (radioToledo.Checked)
                {
                    if (System.IO.File.Exists(tToledoCaminho))
                    {
                        System.IO.File.Delete(tToledoCaminho);
                    }

                    // Only the radioMGV5 model has a line layout here. When it is unchecked, no
                    // file is written after the deletion, and the success message below still
                    // follows.
                    if (radioMGV5.Checked)
                    {
                        // Written in Windows-1252, so accented characters in the last field are
                        // kept as single bytes.
                        using (System.IO.StreamWriter file = new StreamWriter(tToledoCaminho, true, System.Text.Encoding.GetEncoding(1252)))
                        {
                            for (int i = 0; i < dgvProdutos.RowCount; i++)
                            {
                                if (!dgvProdutos.Rows[i].IsNewRow)
                                {
                                    string tabela = "01";
                                    string operacao = "00";

                                    string tipoBalanca = Convert.ToString(dgvProdutos.Rows[i].Cells[1].Value);
                                    // Any type other than "UNIDADE" (the query produces "PESO" for
                                    // 'P') is written as "0".
                                    string tipoNumero = tipoBalanca == "UNIDADE" ? "1" : "0";

                                    // Cell 0 is the first grid column (Cód. Balança). It is
                                    // reduced to digits and fixed at six: 25 gives "000025", and
                                    // digits "1234567" keep the last six, "234567".
                                    string codigoInterno = Convert.ToString(dgvProdutos.Rows[i].Cells[0].Value);
                                    codigoInterno = SomenteNumeros(codigoInterno);
                                    codigoInterno = codigoInterno.PadLeft(6, '0');
                                    if (codigoInterno.Length > 6)
                                        codigoInterno = codigoInterno.Substring(codigoInterno.Length - 6, 6);

                                    // Cell 5 is the Preço column, filled as formatted text. Its
                                    // digits are fixed at six the same way: "12,90" gives "1290",
                                    // then "001290".
                                    string codigoBalanca = Convert.ToString(dgvProdutos.Rows[i].Cells[5].Value);
                                    codigoBalanca = SomenteNumeros(codigoBalanca);
                                    codigoBalanca = codigoBalanca.PadLeft(6, '0');
                                    if (codigoBalanca.Length > 6)
                                        codigoBalanca = codigoBalanca.Substring(codigoBalanca.Length - 6, 6);

                                    // The shelf-life value is fixed at three digits, keeping the
                                    // rightmost ones: "15" gives "015" and "1234" gives "234".
                                    string validade = Convert.ToString(dgvProdutos.Rows[i].Cells[6].Value);
                                    validade = SomenteNumeros(validade);
                                    validade = validade.PadLeft(3, '0');
                                    if (validade.Length > 3)
                                        validade = validade.Substring(validade.Length - 3, 3);

                                    // Cell 4 is the Descrição Balança column. It is appended as it
                                    // is, without padding, so the line length varies with the
                                    // text.
                                    string consideraValidade = Convert.ToString(dgvProdutos.Rows[i].Cells[4].Value);

                                    // Example: a UNIDADE row with cell 0 = 25, price "12,90" and
                                    // shelf life 15 gives "01" + "00" + "1" + "000025" + "001290"
                                    // + "015", followed by the cell 4 text.
                                    file.WriteLine(tabela + operacao + tipoNumero + codigoInterno + codigoBalanca + validade + consideraValidade);
                                }
                            }
                        }
                    }
                }

                // Automatic runs pass true here so that no dialog interrupts them.
                if (!automatico)
                {
                    MessageBox.Show("Arquivo exportado com sucesso, siga as instruções do suporte para realizar a carga no sistema da balança!", "Carga realizada com sucesso!",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Reached when radioToledo is unchecked, which after Load normally means
                // radioFilizola.
                string caminhoArquivo = System.IO.Path.Combine(txbCaminhoCarga.Text, "CADTXT.txt");
                if (System.IO.File.Exists(caminhoArquivo)) System.IO.File.Delete(caminhoArquivo);

                // With ASCII encoding, any character outside 7-bit ASCII, such as an accented
                // letter, is written as '?'.
                using (var writer = new System.IO.StreamWriter(caminhoArquivo, false, System.Text.Encoding.ASCII))
                {
                    for (int i = 0; i < dgvProdutos.RowCount; i++)
                    {
                        // Código interno (6 caracteres)
                        string codigo = Convert.ToString(dgvProdutos.Rows[i].Cells[0].Value).PadLeft(6, '0');

                        // Tipo de balança: "U" ou "P"
                        string tipo = Convert.ToString(dgvProdutos.Rows[i].Cells[1].Value) == "UNIDADE" ? "U" : "P";

                        // Descrição (22 caracteres)
                        string descricao = Convert.ToString(dgvProdutos.Rows[i].Cells[4].Value);
                        // Pads or cuts to exactly 22 characters: "QUEIJO" gets 16 trailing spaces,
                        // and a 30-character text loses its last 8.
                        descricao = descricao.PadRight(22).Substring(0, 22);

                        // Preço (7 caracteres: ex 000.000 → "0000000")
                        decimal precoDecimal = Convert.ToDecimal(dgvProdutos.Rows[i].Cells[5].Value);
                        // The grid text is parsed back to decimal with the current culture and
                        // then reprinted with two decimals. Removing both separators leaves the
                        // value in cents: 12.90 gives "1290", padded to "0001290". 1234.56 gives
                        // "0123456".
                        string preco = precoDecimal.ToString("0.00").Replace(",", "").Replace(".", "");
                        preco = preco.PadLeft(7, '0');

                        // Validade (3 caracteres, números ou zero se vazio)
                        string validade = Convert.ToString(dgvProdutos.Rows[i].Cells[6].Value)?.Trim();
                        // An empty value becomes "000". Otherwise it is left-padded and the first
                        // three characters are kept, so "5" gives "005" but "1234" gives "123".
                        if (string.IsNullOrEmpty(validade))
                            validade = "000"; // assume zero se vazio
                        else
                            validade = validade.PadLeft(3, '0').Substring(0, 3);

                        // Montar linha exatamente conforme especificação
                        string linha = codigo + tipo + descricao + preco + validade;

                        // Unlike the other writers, this loop has no IsNewRow check and no digit
                        // filtering, so a code longer than six characters makes the line longer.
                        writer.WriteLine(linha);
                    }
                }

                // Second file of this branch: one line per row with a fixed 12-character prefix.
                string diToledoCaminho = txbCaminhoCarga.Text + "\\" + "SETORTXT.txt";
                bool diToledo = System.IO.File.Exists(diToledoCaminho);

                if (diToledo == true)
                {
                    System.IO.File.Delete(diToledoCaminho);
                }

                // Appends to a file deleted just above, using StreamWriter's default UTF-8
                // encoding.
                using (StreamWriter file = new StreamWriter(txbCaminhoCarga.Text + "\\" + "SETORTXT.txt", true))
                {
                    for (int i = 0; i < dgvProdutos.RowCount; i++)
                    {
                        if (!dgvProdutos.Rows[i].IsNewRow)
                        {
                            // "GERAL" padded with spaces to 12 characters, the same on every line.
                            string reservado = "GERAL".PadRight(12, ' ');

                            string codigoInterno = Convert.ToString(dgvProdutos.Rows[i].Cells[0].Value)?.Trim();
                            // Rows with an empty first cell are left out of this file, although
                            // CADTXT.txt still got a line for them.
                            if (string.IsNullOrEmpty(codigoInterno)) continue;

                            string codigo = codigoInterno.PadLeft(6, '0');

                            // Keeps the last four characters, then pads: "12345" gives "2345" and
                            // "7" gives "0007".
                            string codigoBalanca = codigoInterno;
                            if (codigoBalanca.Length > 4)
                                codigoBalanca = codigoBalanca.Substring(codigoBalanca.Length - 4);
                            codigoBalanca = codigoBalanca.PadLeft(4, '0');

                            string validade = "000";

                            // Example: cell 0 = "12345" gives "GERAL" + 7 spaces + "012345" +
                            // "2345" + "000".
                            file.WriteLine(reservado + codigo + codigoBalanca + validade);
                        }
                    }
                }

                if (!automatico)
                {
                    MessageBox.Show("Arquivo exportado com sucesso, siga as instruções do suporte para realizar a carga no sistema da balança!", "Carga realizada com sucesso!",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Sets the controls from the INI values and then loads the products, so the section combo
        /// is filled from the first result.
        /// </summary>
        private void CargaBalanca_Load(object sender, EventArgs e)
        {
            // Defaults that stay in effect when the INI has no saved path or holds unknown values.
            radioFilizola.Checked = true;
            radioMGV5.Checked = true;

            string caminhoCarga = "";
            string tipoBalanca = "";
            string modeloBalanca = "";

            // TIPO and MODELO are read only when CAMINHOCARGA is set. With no saved path, the
            // defaults above are kept even if a type was stored.
            if (Ini.IniReadValue("BALANCA", "CAMINHOCARGA") == "")
            {
                caminhoCarga = "";
            }
            else
            {
                caminhoCarga = Ini.IniReadValue("BALANCA", "CAMINHOCARGA");
                tipoBalanca = Ini.IniReadValue("BALANCA", "TIPO");
                modeloBalanca = Ini.IniReadValue("BALANCA", "MODELO");
            }

            txbCaminhoCarga.Text = caminhoCarga;

            // Checking radioToledo here raises radioToledo_CheckedChanged, which shows the model
            // group.
            if (tipoBalanca == "FILIZOLA")
                radioFilizola.Checked = true;
            else if (tipoBalanca == "TOLEDO")
                radioToledo.Checked = true;

            if (modeloBalanca == "MGV5")
                radioMGV5.Checked = true;

            buscaProdutosBalanca();
        }

        /// <summary>
        /// KeyPreview is enabled, so the form handles these keys before the focused control does.
        /// </summary>
        private void CargaBalanca_KeyDown(object sender, KeyEventArgs e)
        {
            // 27 is the Escape key value.
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus forward like Tab; Shift+Enter sends Shift+Tab and moves back.
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        /// <summary>
        /// Runs a load without user interaction. It returns silently when no path is saved or the
        /// folder is gone, then applies the saved type and model, reloads the products and
        /// generates the files with the success message suppressed. An empty query result still
        /// shows its own message box in buscaProdutosBalanca.
        /// </summary>
        public void ExecutarCargaAutomatica()
        {
            string caminhoCarga = Ini.IniReadValue("BALANCA", "CAMINHOCARGA");

            if (string.IsNullOrWhiteSpace(caminhoCarga)) return;
            if (!System.IO.Directory.Exists(caminhoCarga)) return;

            txbCaminhoCarga.Text = caminhoCarga;

            string tipoBalanca = Ini.IniReadValue("BALANCA", "TIPO");
            string modeloBalanca = Ini.IniReadValue("BALANCA", "MODELO");

            // Any TIPO other than "TOLEDO", including empty, selects radioFilizola.
            radioFilizola.Checked = (tipoBalanca != "TOLEDO");
            radioToledo.Checked = (tipoBalanca == "TOLEDO");
            radioMGV5.Checked = (modeloBalanca == "MGV5");

            buscaProdutosBalanca();
            // Runs after the reload so that the files reflect the current database rows.
            GerarArquivoCargaBalanca(true);
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Selecione a pasta onde os arquivos de carga serão gerados";
            folderBrowserDialog1.ShowNewFolderButton = true;

            // The dialog opens at the current path only if that folder exists; otherwise it uses
            // its default start location.
            if (!string.IsNullOrEmpty(txbCaminhoCarga.Text) && Directory.Exists(txbCaminhoCarga.Text))
            {
                folderBrowserDialog1.SelectedPath = txbCaminhoCarga.Text;
            }

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txbCaminhoCarga.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Marks the Return character as handled, so the focused control does not also act on it
        /// while KeyDown turns Enter into Tab.
        /// </summary>
        private void CargaBalanca_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replaces the grid contents with the query result for the selected section. On success it
        /// rebuilds the section combo from the sections found and updates the total label.
        /// </summary>
        void buscaProdutosBalanca()
        {
            // Cleared first so that combo changes made before this search finishes cannot start
            // another one.
            finalizouBusca = false;

            dgvProdutos.DataSource = null;
            dgvProdutos.Rows.Clear();
            dgvProdutos.Refresh();

            HashSet<string> listaSecoes = new HashSet<string>();
            string dataAtual = DateTime.Now.ToString("yyyy-MM-dd");
            string secaoSelecionada = "";

            if (cmbSecao.SelectedItem != null && cmbSecao.SelectedItem.ToString() != "TODOS")
            {
                secaoSelecionada = cmbSecao.SelectedItem.ToString();
            }

            conn.desconectar();

            // The promotion price is used when today's date, passed as yyyy-MM-dd text, falls
            // inside the promotion range, both ends included. A null ValidadeBalanca becomes 0,
            // and any TipoBalanca other than 'P' is reported as UNIDADE.
            string query = "select prd.Codigo, prd.CodSecao, CodigoBalanca, case when TipoBalanca = 'P' then 'PESO' else 'UNIDADE' end as TipoBalanca, prd.Descricao, s.Descricao DescricaoSecao, DescricaoBalanca, " +
                   "case when DataInicioPromocao <= @dataAtual and DataFimPromocao >= @dataAtual then PrecoPromocao else PrecoVenda end as PrecoVenda, " +
                   "isnull(ValidadeBalanca,0) ValidadeBalanca, s.Descricao as SecaoDescricao " +
                   "from produto as prd inner join produtopreco as pre on pre.CodProduto = prd.Codigo inner join Secao s on s.Codigo = prd.CodSecao " +
                   "where ProdutoBal = 'S' and Ativo = 'S' and pre.CodEmp = @codEmp";

            if (!string.IsNullOrEmpty(secaoSelecionada) && secaoSelecionada != "TODOS")
            {
                query += " and s.Descricao = @secao";
            }

            query += " order by prd.Descricao";

            SqlCommand cmd = new SqlCommand(query, conn.conectar());

            cmd.Parameters.AddWithValue("@dataAtual", dataAtual);
            // Prices are taken only for the company in parametros.CodEmpresa.
            cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());

            if (!string.IsNullOrEmpty(secaoSelecionada) && secaoSelecionada != "TODOS")
            {
                cmd.Parameters.AddWithValue("@secao", secaoSelecionada);
            }

            conn.conectar();
            SqlDataReader dr = cmd.ExecuteReader();

            if (!dr.HasRows)
            {
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                conn.desconectar();
                cmbSecao.Items.Clear();
                cmbSecao.Items.Add("TODOS");
                cmbSecao.SelectedIndex = 0;
                lblTotalProdutos.Text = "Total de produtos: 0";
            }
            else
            {
                while (dr.Read())
                {
                    // The price is parsed with the current culture and shown with N2. In pt-BR,
                    // 1234.5 is displayed as "1.234,50", which is the text that the file and PDF
                    // writers later read.
                    float precoVenda = float.Parse(dr["PrecoVenda"].ToString());
                    string secaoDescricao = dr["SecaoDescricao"].ToString();

                    listaSecoes.Add(secaoDescricao);

                    // The values follow the column order CodBal, PesoUnidade, CodProduto,
                    // Descricao, DescricaoBal, Valor, Validade, Secao. The exporters depend on
                    // these positions. Convert.ToInt32 expects CodigoBalanca and Codigo to be
                    // non-null.
                    dgvProdutos.Rows.Add(
                        Convert.ToInt32(dr["CodigoBalanca"]),
                        dr["TipoBalanca"].ToString(),
                        Convert.ToInt32(dr["Codigo"]),
                        dr["Descricao"].ToString(),
                        dr["DescricaoBalanca"].ToString(),
                        precoVenda.ToString("N2"),
                        dr["ValidadeBalanca"].ToString(),
                        secaoDescricao
                    );

                    // Keeps the grid without a highlighted row while it is being filled.
                    dgvProdutos.ClearSelection();
                }

                conn.desconectar();
                // Set before the combo rebuild. During the rebuild, atualizandoSecoes is what
                // blocks the change event.
                finalizouBusca = true;

                AtualizarComboSecao(listaSecoes);
                lblTotalProdutos.Text = string.Format("Total de produtos: {0}", dgvProdutos.Rows.Count);
            }
        }

        private void AtualizarComboSecao(HashSet<string> secoes)
        {
            atualizandoSecoes = true;

            // Read before Clear, because clearing drops the selection.
            string selecionado = cmbSecao.SelectedItem != null ? cmbSecao.SelectedItem.ToString() : "TODOS";
            cmbSecao.Items.Clear();
            cmbSecao.Items.Add("TODOS");

            // The HashSet has already removed duplicate section names, so each section appears
            // once.
            foreach (string secao in secoes.OrderBy(s => s))
            {
                cmbSecao.Items.Add(secao);
            }

            if (cmbSecao.Items.Contains(selecionado))
                cmbSecao.SelectedItem = selecionado;
            else
                cmbSecao.SelectedIndex = 0;

            atualizandoSecoes = false;
        }

        private void btnAtualizarLista_Click(object sender, EventArgs e)
        {
            buscaProdutosBalanca();
        }

        /// <summary>
        /// Builds the PDF only when the grid has rows.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (dgvProdutos.Rows.Count <= 0)
            {
                MessageBox.Show("Nenhum produto para ser impresso");
            }
            else
                gerarRelatorioPDF();
        }

        /// <summary>
        /// Writes the grid to an A4 PDF under a fixed folder on drive C, overwriting any earlier
        /// copy, and then starts it. Any exception, such as a missing folder or a file held open by
        /// a viewer, ends the build and is shown in a message box.
        /// </summary>
        void gerarRelatorioPDF()
        {
            try
            {
                int quantidadePaginas = 1;
                int quantidadeRows = 1;

                if (quantidadeRows > 49)
                    quantidadePaginas += (int)Math.Ceiling((quantidadeRows - 49) / 29.0f);

                float fatorDePixel = 2.857142857f;

                // Each margin is 8 × 2.857142857, about 22.86 points.
                Document pdfDoc = new Document(PageSize.A4, (8 * fatorDePixel), (8 * fatorDePixel), (8 * fatorDePixel), (8 * fatorDePixel));

                string pdfName = "ProdutosBalanca.pdf";

                FileStream file = new FileStream(@"C:\ObvaNo\" + pdfName, FileMode.Create);

                PdfWriter writer = PdfWriter.GetInstance(pdfDoc, file);

                writer.PageEvent = new EventosDePagina(quantidadePaginas);

                pdfDoc.Open();

                Font tituloFont = new Font(fonteBase, 17, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                Paragraph titulo = new Paragraph("Produtos de Balança", tituloFont);
                titulo.Alignment = Element.ALIGN_LEFT;
                titulo.SpacingAfter = 1f;
                pdfDoc.Add(titulo);

                Font dadosFont = new Font(fonteBase, 9, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                Paragraph dadosEmpresa = new Paragraph("Empresa: " + parametros.empresa, dadosFont);
                dadosEmpresa.Alignment = Element.ALIGN_LEFT;
                dadosEmpresa.SpacingAfter = 4f;
                pdfDoc.Add(dadosEmpresa);

                PdfPTable tabelaDados = new PdfPTable(1);
                tabelaDados = new PdfPTable(5);

                // Relative widths: the description column gets 3/7 of the table width and each
                // other column 1/7.
                float[] larguraColunas = new float[] { 1f, 3f, 1f, 1f, 1f };

                tabelaDados.SetWidths(larguraColunas);

                tabelaDados.DefaultCell.BorderWidth = 0;   // Retira a linha das divisões de células dessa tabela
                tabelaDados.WidthPercentage = 100;

                // Header row in bold. It goes through the same helper as the data, so it takes
                // part in the row shading.
                CriarCelulaTexto(tabelaDados, "Cod Prod", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                CriarCelulaTexto(tabelaDados, "Descrição", PdfPCell.ALIGN_LEFT, true, false, 8, 15);
                CriarCelulaTexto(tabelaDados, "Unidade", PdfPCell.ALIGN_LEFT, true, false, 8, 15);
                CriarCelulaTexto(tabelaDados, "Cod Bal", PdfPCell.ALIGN_CENTER, true, false, 8, 15);
                CriarCelulaTexto(tabelaDados, "Preço", PdfPCell.ALIGN_CENTER, true, false, 8, 15);

                for (int i = 0; i < dgvProdutos.Rows.Count; i++)
                {
                    // Maps grid cells 2, 3, 1, 0 and 5 to the PDF columns. Each cell value must be
                    // non-null for ToString.
                    insereLinha(tabelaDados, dgvProdutos.Rows[i].Cells[2].Value.ToString(), dgvProdutos.Rows[i].Cells[3].Value.ToString(), dgvProdutos.Rows[i].Cells[1].Value.ToString(), dgvProdutos.Rows[i].Cells[0].Value.ToString(), dgvProdutos.Rows[i].Cells[5].Value.ToString());
                }

                pdfDoc.Add(tabelaDados);

                // The document is closed before the stream, so the PDF is complete when the file
                // is released and started.
                pdfDoc.Close();

                file.Close();

                // Abre o PDF gerado
                if (File.Exists(@"C:\ObvaNo\" + pdfName))
                {
                    ProcessStartInfo pdfProcess = new ProcessStartInfo()
                    {
                        Arguments = "/c start " + @"C:\ObvaNo\" + pdfName,
                        FileName = @"C:\ObvaNo\" + pdfName,
                        CreateNoWindow = true
                    };
                    Process.Start(pdfProcess);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Adds one PDF table row. The five cells must be added in this order, because the table
        /// has five columns and wraps to a new row after the fifth.
        /// </summary>
        void insereLinha(PdfPTable tabela, string codigoProduto, string nomeProduto, string unidade, string codBalanca, string preco)
        {
            CriarCelulaTexto(tabela, codigoProduto, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
            CriarCelulaTexto(tabela, nomeProduto, PdfPCell.ALIGN_LEFT, false, false, 8, 15);
            CriarCelulaTexto(tabela, unidade, PdfPCell.ALIGN_LEFT, false, false, 8, 15);
            CriarCelulaTexto(tabela, codBalanca, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
            CriarCelulaTexto(tabela, preco, PdfPCell.ALIGN_CENTER, false, false, 8, 15);
        }

        /// <summary>
        /// Created once and shared by every cell: Helvetica with Windows-1252 encoding, not
        /// embedded in the file.
        /// </summary>
        private static readonly BaseFont fonteBase = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);

        /// <summary>
        /// Adds one cell with the chosen style and size. The background alternates using the number
        /// of completed rows at the time of the call. On the header row that number is 0, so it is
        /// white; the first data row sees 1 and is gray, the second white, and so on.
        /// </summary>
        private static void CriarCelulaTexto(PdfPTable tabela, string texto,
          int alinhamentoHorz = PdfPCell.ALIGN_LEFT,
          bool negrito = false, bool italico = false,
          int tamanhoFonte = 8, int alturaCelula = 15)
        {
            int estilo = iTextSharp.text.Font.NORMAL;

            // The style flags are added together, so bold plus italic gives the combined style.
            if (negrito && italico)
            {
                estilo = iTextSharp.text.Font.BOLD + iTextSharp.text.Font.ITALIC;
            }
            else if (negrito)
            {
                estilo = iTextSharp.text.Font.BOLD;
            }
            else if (italico)
            {
                estilo = iTextSharp.text.Font.ITALIC;
            }

            Font fonte = new Font(fonteBase, tamanhoFonte, estilo, BaseColor.Black);

            BaseColor corDeFundo = BaseColor.White;

            if (tabela.Rows.Count % 2 == 1) // Alterna a cor de postagem da tabela
                corDeFundo = new BaseColor(242, 242, 242); // Cinza bem clarinho

            PdfPCell cela = new PdfPCell(new Phrase(texto, fonte));

            cela.HorizontalAlignment = alinhamentoHorz;
            cela.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            // Removes all borders and then keeps a 1-point bottom line, so rows are separated by
            // horizontal rules only.
            cela.Border = 0;
            cela.BorderWidthBottom = 1f;

            cela.FixedHeight = alturaCelula;
            cela.PaddingBottom = 5f;
            cela.BackgroundColor = corDeFundo;

            tabela.AddCell(cela);
        }

        /// <summary>
        /// Runs on both check and uncheck, so the model group is visible only while radioToledo is
        /// checked.
        /// </summary>
        private void radioToledo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioToledo.Checked)
                groupModeloToledo.Visible = true;
            else
                groupModeloToledo.Visible = false;
        }

        /// <summary>
        /// Writes the grid to an .xlsx file chosen by the user: headers in row 1, then one sheet
        /// row per grid row, with every column including Seção.
        /// </summary>
        private void btnExportarExel_Click(object sender, EventArgs e)
        {
            if (dgvProdutos.Rows.Count == 0)
            {
                MessageBox.Show("Nenhum produto para exportar.");
                return;
            }

            using (SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Excel Workbook|*.xlsx",
                FileName = "ProdutosBalanca.xlsx"
            })
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {

                    using (ExcelPackage excelPackage = new ExcelPackage())
                    {
                        var worksheet = excelPackage.Workbook.Worksheets.Add("Produtos");

                        // Cabeçalho
                        for (int i = 0; i < dgvProdutos.Columns.Count; i++)
                        {
                            worksheet.Cells[1, i + 1].Value = dgvProdutos.Columns[i].HeaderText;
                        }

                        // Dados
                        for (int i = 0; i < dgvProdutos.Rows.Count; i++)
                        {
                            for (int j = 0; j < dgvProdutos.Columns.Count; j++)
                            {
                                // Cell values are copied as they are, so the price arrives as the
                                // formatted text from the grid, not as a number.
                                worksheet.Cells[i + 2, j + 1].Value = dgvProdutos.Rows[i].Cells[j].Value;
                            }
                        }

                        // Dimension covers the used range, which always includes the header row,
                        // so it is not null here.
                        worksheet.Cells[worksheet.Dimension.Address].AutoFitColumns();

                        excelPackage.SaveAs(new System.IO.FileInfo(saveFileDialog.FileName));
                    }

                    MessageBox.Show("Exportação concluída com sucesso!", "Exportar Excel",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Reloads only for a change made by the user after a successful search. The rebuild in
        /// AtualizarComboSecao and the reset after an empty result are both blocked.
        /// </summary>
        private void cmbSecao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!atualizandoSecoes && finalizouBusca)
            {
                buscaProdutosBalanca();
            }
        }
    }
}
