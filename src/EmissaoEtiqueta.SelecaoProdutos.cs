/*
 * Fills the label list from several sources and prints a gondola label. Menu handlers take a
 * chosen goods-entry record, every active product, products on promotion today or products with
 * stock, and pass each product code to insereProduto; the search box instead resolves one product
 * into the code, name and quantity boxes. Values move between this form and its lookup dialogs
 * through the shared parametros object: the code is reset to 0 before a dialog opens, and a
 * nonzero value afterwards means the user picked something. Queries on conn follow one order
 * (desconectar, build the command on conectar(), conectar again, read, desconectar), while the
 * newer handlers open their own ConexaoNova connection instead. Printing builds a PrintDocument
 * whose PrintPage handler lays out the description, the price and a Code128 barcode.
 */
using BarcodeLib;
using Principal;
using Principal.Aplicacoes;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Unimake.Business.DFe.Servicos;
using ZXing;
using ZXing.Common;

namespace Principal
{
    /// <summary>
    /// Formulário para emissão de etiquetas de produtos a partir de busca e listagem.
    /// </summary>
    public partial class EmissaoEtiqueta : Form
    {
        /// <summary>
        /// Loads the items of the goods-entry record chosen in BuscaEntrada and queues their
        /// labels. parametros.codigo is zeroed first, so closing the dialog without a choice leaves
        /// 0 and nothing is queried. Each EntradaD row gives a product code and a quantity, and a
        /// NULL quantity is read as 0 through isnull.
        /// </summary>
        private void entradaDeMercadoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.codigo = 0;
            BuscaEntrada a = new BuscaEntrada();
            a.ShowDialog();

            string map = "";
            if (parametros.codigo != 0)
            {
                map = parametros.codigo.ToString();
                List<Entrada> codigo = new List<Entrada>();
                conn.desconectar();
                // CodProduto is kept as text in codigproduto and passed unchanged to
                // insereProduto.
                string text = "SELECT CodProduto, isnull(Quantidade,0) as Quantidade FROM EntradaD WHERE CodigoEntradaC  = '" + map + "'";
                SqlCommand command = new SqlCommand(text, conn.conectar());
                conn.conectar();
                SqlDataReader sqlDataReader = command.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    Entrada entrada2 = new Entrada();
                    decimal quantidade = decimal.Parse(sqlDataReader["Quantidade"].ToString());
                    entrada2.quantidade = quantidade;
                    entrada2.codigproduto = sqlDataReader["CodProduto"].ToString();
                    codigo.Add(entrada2);
                }

                conn.desconectar();
                if (codigo.Count >= 1)
                {
                    // Choosing Yes queues one label per entry row whatever its quantity; No queues
                    // one label per unit.
                    if (MessageBox.Show("Lançar somente 1 quantidade de cada produto?", "Etiqueta", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                    {
                        for (int i = 0; i < codigo.Count; i++)
                        {
                            insereProduto(codigo[i].codigproduto);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < codigo.Count; j++)
                        {
                            // The int counter is compared with the decimal quantity, so a
                            // fractional amount rounds up: 2.5 runs k = 0, 1, 2 for three labels,
                            // and a quantity of 0 queues none.
                            for (int k = 0; k < codigo[j].quantidade; k++)
                            {
                                insereProduto(codigo[j].codigproduto);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the label list for the user now shown in the combo, passing its text rather than
        /// an index or value.
        /// </summary>
        private void cmbUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            buscaEtiquetasUsuario(cmbUsuario.Text);
        }

        /// <summary>
        /// On Enter, resolves the search box to a single product and fills the code, name and
        /// quantity boxes. The first character picks the lookup: a digit means product code or EAN,
        /// a slash means manufacturer code, and anything else means a description search. Several
        /// matches open the PesquisaProduto dialog so the user can choose.
        /// </summary>
        private void txbBuscaProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string emPromocao = "";

                try
                {
                    // An empty box only clears the code and resets the quantity, then returns
                    // before the search-box reset at the end.
                    if (!(txbBuscaProduto.Text == ""))
                    {
                        string cod = "";
                        string nome = "";

                        Decimal vlVenda = 0;
                        Decimal vlCusto = 0;

                        if (char.IsDigit(txbBuscaProduto.Text[0])) //Se o primeiro carácter for número
                        {
                            try
                            {
                                // The typed text is the product code by default; buscaProdutoEAN
                                // may swap in the code of a product whose barcode matches.
                                cod = txbBuscaProduto.Text;
                                var codBarras = buscaProd.buscaProdutoEAN(txbBuscaProduto.Text);
                                // The EAN result replaces cod only when it is non-empty and parses
                                // to a nonzero int, so a result of 0 keeps the typed code. A
                                // result that is not an int makes int.Parse throw, which lands in
                                // the catch below and is reported as not found.
                                if (codBarras.ToString() != "") if (int.Parse(codBarras.ToString()) != 0) cod = codBarras.ToString();


                                conn.desconectar();
                                // Price columns come back as text with the dot replaced by a comma
                                // before Decimal.Parse reads them. Only active products with a
                                // price row for the current company match; the company code is
                                // written into the SQL text, while the product code goes in as
                                // @codigo.
                                string query = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM, REPLACE(PrecoVendaPrazo, '.', ',')as PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE prd.codigo = @codigo and Ativo = 'S' and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";

                                SqlCommand comando = new SqlCommand(query, conn.conectar());
                                comando.Parameters.AddWithValue("@codigo", cod);
                                conn.conectar();
                                using (IDataReader reader = comando.ExecuteReader())
                                {
                                    // Read() is not checked. With no matching row, reader[0]
                                    // throws and the catch below turns that into the not-found
                                    // message, so this branch needs no HasRows test.
                                    reader.Read();
                                    cod = reader[0].ToString();
                                    nome = reader[1].ToString();
                                    vlVenda = Decimal.Parse(reader[3].ToString());
                                    vlCusto = Decimal.Parse(reader[2].ToString());
                                }
                            }
                            catch (Exception)
                            {
                                // Any failure in the code lookup, including a missing product or
                                // an unparsable price, clears the fields and returns before the
                                // search box is emptied, so the typed text stays for correction.
                                txbNomeProduto.Focus();
                                txbCodProduto.Text = "";
                                txbNomeProduto.Text = "";
                                txbQuantidade.Text = "1";
                                MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbBuscaProduto.Focus();
                                return;
                            }

                            txbNomeProduto.Text = nome;
                            txbCodProduto.Text = cod.ToString();
                            txbQuantidade.Text = "1";
                        }
                        else
                        {

                            //Se o primeiro carácter for barra
                            bool temPontoBarra = txbBuscaProduto.Text.ToCharArray()[0].ToString() == "/";
                            if (temPontoBarra)
                            {
                                // The manufacturer code is the text after the leading slash, so
                                // "/ABC" is searched as "ABC".
                                string valorInformado = txbBuscaProduto.Text;
                                valorInformado = valorInformado.Remove(0, 1); // Remove a barra do texto
                                conn.desconectar();

                                // TOP 3 is enough to tell no match, exactly one match and several
                                // matches apart; the row count decides what happens below.
                                string procura1 = "SELECT top 3 prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ',') as PrecoVenda, NCM FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE CodFabricante = @codFabricante and Ativo = 'S' and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "' ";
                                SqlCommand executa1 = new SqlCommand(procura1, conn.conectar());
                                executa1.Parameters.AddWithValue("@codFabricante", valorInformado);
                                conn.conectar();
                                SqlDataReader redator1 = executa1.ExecuteReader();
                                // With no rows the fields are cleared and the method returns,
                                // skipping the search-box reset at the end.
                                if (!redator1.HasRows)
                                {
                                    MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    txbCodProduto.Text = "";
                                    txbNomeProduto.Text = "";
                                    txbQuantidade.Text = "1";
                                    conn.desconectar();
                                    txbNomeProduto.Focus();
                                    return;
                                }
                                else
                                {
                                    int i = 0;
                                    int h = 0;
                                    string text1 = "";
                                    string text2 = "";
                                    string text3 = "";
                                    // Each read overwrites h and the texts, so after the loop they
                                    // hold the last row. i holds the row count, which is between 1
                                    // and 3 here because HasRows was true.
                                    while (redator1.Read())
                                    {
                                        h = Convert.ToInt32(redator1[0].ToString());
                                        text1 = redator1[1].ToString();
                                        text2 = redator1[2].ToString();
                                        text3 = redator1[3].ToString();
                                        i++;
                                    }

                                    // Two or three matches hand the choice to PesquisaProduto,
                                    // seeded with the stripped manufacturer code through
                                    // parametros.pesquisa and opened with its second argument
                                    // true. Exactly one match fills the boxes directly from that
                                    // row.
                                    if (i != 1)
                                    {
                                        conn.desconectar();
                                        parametros.codigo = 0;
                                        parametros.pesquisa = valorInformado;
                                        PesquisaProduto pesquisa = new PesquisaProduto(parametros.CodEmpresa, true);
                                        pesquisa.ShowDialog();
                                        // A nonzero parametros.codigo after the dialog is taken as
                                        // the chosen product, and parametros.pesquisa is then
                                        // shown as its name.
                                        if (parametros.codigo != 0)
                                        {
                                            txbNomeProduto.Text = parametros.pesquisa;
                                            txbCodProduto.Text = parametros.codigo.ToString();
                                            txbQuantidade.Text = "1";
                                            // Sends Tab to move focus on, prefixed with + when
                                            // Shift is held so that Shift+Enter moves backwards:
                                            // with Shift the string is "+{TAB}", without it
                                            // "{TAB}".
                                            string strVariavel = new string('+', e.Shift ? 1 : 0) + "{TAB}";
                                            SendKeys.Send(strVariavel);
                                        }
                                        else
                                        {
                                            // Cancelling the dialog returns focus to the search
                                            // box without touching the other fields.
                                            txbBuscaProduto.Focus();
                                        }
                                    }
                                    else
                                    {
                                        txbNomeProduto.Text = text1;
                                        txbCodProduto.Text = h.ToString();
                                        txbQuantidade.Text = "1";
                                    }
                                }
                            }
                            else
                            {
                                // The description search wraps the typed text in % so LIKE matches
                                // it anywhere in Descricao; "cafe" becomes "%cafe%".
                                conn.desconectar();

                                string procura3 = "SELECT top 3 prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM,  REPLACE(PrecoVendaPrazo, '.', ',')as PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE Descricao like  @descricao and Ativo = 'S' and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                                SqlCommand executa3 = new SqlCommand(procura3, conn.conectar());
                                executa3.Parameters.AddWithValue("@descricao", "%" + txbBuscaProduto.Text + "%");
                                conn.conectar();
                                SqlDataReader redator3 = executa3.ExecuteReader();
                                if (!redator3.HasRows)
                                {
                                    MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    txbCodProduto.Text = "";
                                    txbNomeProduto.Text = "";
                                    txbQuantidade.Text = "1";
                                    conn.desconectar();
                                    txbNomeProduto.Focus();
                                    return;
                                }
                                else
                                {
                                    int i = 0;
                                    int h = 0;
                                    string text1 = "";
                                    string text2 = "";
                                    string text3 = "";
                                    while (redator3.Read())
                                    {
                                        h = Convert.ToInt32(redator3[0].ToString());
                                        text1 = redator3[1].ToString();
                                        text2 = redator3[2].ToString();
                                        text3 = redator3[3].ToString();
                                        i++;
                                    }

                                    // Same count rule as the manufacturer branch, but
                                    // PesquisaProduto opens with false and the full typed text as
                                    // its search.
                                    if (i != 1)
                                    {
                                        conn.desconectar();
                                        parametros.codigo = 0;
                                        parametros.pesquisa = txbBuscaProduto.Text;
                                        PesquisaProduto pesquisa = new PesquisaProduto(parametros.CodEmpresa, false);
                                        pesquisa.ShowDialog();
                                        if (parametros.codigo != 0)
                                        {
                                            VerificaPrecoPromocaoProduto promoc = new VerificaPrecoPromocaoProduto();
                                            // A nonzero promotion price is stored as text in both
                                            // parametros.precovendanota and parametros.precocusto.
                                            // buscaPrecoPromocao is called once for the test and
                                            // once more for each of the two values.
                                            if (promoc.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa) != 0)
                                            {
                                                parametros.precovendanota = promoc.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString();
                                                parametros.precocusto = promoc.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString();

                                                emPromocao = "S";
                                            }
                                            txbNomeProduto.Text = parametros.pesquisa;
                                            txbCodProduto.Text = parametros.codigo.ToString();
                                            txbQuantidade.Text = "1";
                                            string strVariavel = new string('+', e.Shift ? 1 : 0) + "{TAB}";
                                            SendKeys.Send(strVariavel);
                                        }
                                        else
                                        {
                                            txbBuscaProduto.Focus();
                                        }
                                    }
                                    else
                                    {
                                        txbNomeProduto.Text = text1;
                                        txbCodProduto.Text = h.ToString();
                                        txbQuantidade.Text = "1";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        txbCodProduto.Text = "";
                        txbQuantidade.Text = "1";
                        return;
                    }

                    // Closes the connection after a lookup that finished without returning early.
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    // Errors outside the code-lookup catch, such as a failed query or
                    // Convert.ToInt32 on the product code, are shown with their message, and the
                    // search box is still cleared below.
                    MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                txbBuscaProduto.Text = "";
            }
        }

        /// <summary>
        /// Queues a label for every active product; the query filters only on Ativo. Codes are read
        /// into a list first, and the reader is disposed before insereProduto runs, because a
        /// SqlConnection without MARS cannot run other commands while a reader is open on it. The
        /// still-open cx is then passed to the overload that reuses it.
        /// </summary>
        private void todosOsProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inicializa a lista que vai armazenar os códigos dos produtos encontrados
            List<Entrada> codigo = new List<Entrada>();

            try
            {
                // Usa conexão nova
                using (var cx = new ConexaoNova().Abrir())
                {
                    // Busca todos os produtos que estão ativos
                    string sql = "SELECT Codigo from Produto where Ativo = 'S'";

                    using (SqlCommand command = new SqlCommand(sql, cx))
                    {
                        // Allows 120 seconds instead of the 30-second default, since the query
                        // reads the whole product table.
                        command.CommandTimeout = 120;

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // Para cada registro lido, adiciona o código do produto na lista
                            while (reader.Read())
                            {
                                Entrada entrada = new Entrada();
                                entrada.codigproduto = reader["Codigo"].ToString();
                                codigo.Add(entrada);
                            }
                        }
                    }

                    // Se encontrou produtos, insere cada um deles na etiqueta
                    if (codigo.Count >= 1)
                    {
                        for (int i = 0; i < codigo.Count; i++)
                        {
                            // Sobrecarga que recebe a conexão aberta
                            insereProduto(codigo[i].codigproduto, cx);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Em caso de erro, mostra a mensagem para o usuário
                MessageBox.Show("Erro ao buscar produtos: " + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases acbrEtq as the form closes.
        /// </summary>
        private void EmissaoEtiqueta_FormClosing(object sender, FormClosingEventArgs e)
        {
            acbrEtq.Dispose();
        }

        /// <summary>
        /// Queues a label for each product of the current company whose promotion window covers
        /// today, using the date from the local clock.
        /// </summary>
        private void produtosEmPromoçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<Entrada> codigo = new List<Entrada>();

            string dataAtual = DateTime.Now.ToString("yyyyMMdd");

            conn.desconectar();
            // Both dates are inclusive, so a promotion ending today still counts. Rows with
            // 1900-01-01 in either date are left out. The date text is in yyyyMMdd form, which
            // SQL Server reads regardless of its language setting.
            string query = "select CodProduto from produtopreco where DataInicioPromocao <= '" + dataAtual + "' and DataFimPromocao >= '" + dataAtual + "' and DataInicioPromocao <> '1900-01-01' and DataFimPromocao <> '1900-01-01' and CodEmp = '" + parametros.CodEmpresa.ToString() + "'";

            SqlCommand command = new SqlCommand(query, conn.conectar());
            conn.conectar();
            SqlDataReader sqlDataReader2 = command.ExecuteReader();
            while (sqlDataReader2.Read())
            {
                Entrada entrada = new Entrada();
                entrada.codigproduto = sqlDataReader2["CodProduto"].ToString();
                codigo.Add(entrada);
            }
            conn.desconectar();

            // Each matching produtopreco row yields one insereProduto call, so a product listed in
            // several matching rows for the company is queued once per row.
            if (codigo.Count >= 1)
            {
                for (int i = 0; i < codigo.Count; i++)
                {
                    insereProduto(codigo[i].codigproduto);
                }
            }
        }

        /// <summary>
        /// Queues a label for each active product with positive stock at the current company; zero
        /// and negative stock are left out. Unlike the all-products handler, the connection closes
        /// once the list is built, and the single-argument insereProduto is used.
        /// </summary>
        private void todosOsProdutosComEstoqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<Entrada> codigo = new List<Entrada>();

            try
            {
                // Usa conexão nova
                using (var cx = new ConexaoNova().Abrir())
                {
                    // Busca produtos ativos que tenham estoque na empresa atual
                    string sql = @"
SELECT prd.Codigo
FROM Produto prd
INNER JOIN ProdutoEstoque est 
    ON est.CodProduto = prd.Codigo
WHERE prd.Ativo = 'S'
  AND est.CodEmp = @CodEmp
  AND est.EstoqueAtual > 0";

                    using (SqlCommand command = new SqlCommand(sql, cx))
                    {
                        command.CommandTimeout = 120;
                        // The company goes in as a parameter here. A product with more than one
                        // ProdutoEstoque row meeting the filter appears once per row.
                        command.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                Entrada entrada = new Entrada();
                                entrada.codigproduto = reader["Codigo"].ToString();
                                codigo.Add(entrada);
                            }
                        }
                    }
                }

                // Se encontrou produtos, adiciona na etiqueta
                if (codigo.Count >= 1)
                {
                    for (int i = 0; i < codigo.Count; i++)
                    {
                        insereProduto(codigo[i].codigproduto);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao buscar produtos com estoque: " + ex.Message, "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets a 90 by 30 mm page with no margins on doc. PaperSize takes hundredths of an inch,
        /// hence the conversion: 90 mm is about 3.54 inches, near 354, and 30 mm is near 118.
        /// OriginAtMargins false makes drawing coordinates start from the printable area rather
        /// than from the margin box.
        /// </summary>
        private void ConfigurarEtiqueta90x30(PrintDocument doc)
        {
            doc.DefaultPageSettings.PaperSize = new PaperSize(
                "Etiqueta 90x30mm",
                MmToHundredthsInch(90), // Largura
                MmToHundredthsInch(30)  // Altura
            );

            // Margens zeradas (opcional)
            doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            doc.OriginAtMargins = false;
        }

        /// <summary>
        /// Opens the template configuration dialog and reloads the enabled label templates only
        /// when it closes with OK; the using block disposes the dialog either way.
        /// </summary>
        private void escolherEtiquetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new ConfiguracaoModelosEtiqueta())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    CarregarModelosEtiquetaHabilitados();
                }
            }
        }

        /// <summary>
        /// Prints one label straight to the named printer. The page is 393 by 118 hundredths of an
        /// inch, about 99.8 by 30 mm. Drawing happens in the PrintPage handler, which doc.Print
        /// runs, and failures raised by Print are shown in a message box instead of propagating.
        /// </summary>
        private void ImprimirEtiquetaGondolaTermica3(string descricao, decimal preco, string codigoBarras, string impressora)
        {
            PrintDocument doc = new PrintDocument();
            // The printer is chosen by name, with no print dialog shown.
            doc.PrinterSettings.PrinterName = impressora;

            PaperSize tamanho = new PaperSize("Etiqueta100x30", 393, 118);
            doc.DefaultPageSettings.PaperSize = tamanho;
            doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            doc.DefaultPageSettings.Landscape = false;

            doc.PrintPage += (sender, e) =>
            {
                System.Drawing.Graphics g = e.Graphics;
                g.Clear(System.Drawing.Color.White);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                int largura = e.PageBounds.Width;
                int altura = e.PageBounds.Height;

                // Sets insets of 8 left and right and 4 top and bottom, in page units (hundredths
                // of an inch by default). On a 393 by 118 page this gives an area at X 8, Y 4, 377
                // wide and 110 high.
                int margemEsquerda = 8;
                int margemTopo = 4;
                int margemDireita = 8;
                int margemFundo = 4;

                System.Drawing.Rectangle area = new System.Drawing.Rectangle(
                    margemEsquerda,
                    margemTopo,
                    largura - margemEsquerda - margemDireita,
                    altura - margemTopo - margemFundo
                );

                using (Font fonteDescricao = new Font("Arial", 12, FontStyle.Bold))
                using (Font fontePreco = new Font("Arial", 32, FontStyle.Regular, GraphicsUnit.Pixel))
                using (Font fonteCodigo = new Font("Arial", 6, FontStyle.Regular))
                using (Brush preto = new SolidBrush(System.Drawing.Color.Black))
                {
                    // The description gets a fixed 18-unit band at the top, centred both ways;
                    // longer text wraps and is clipped to that band.
                    const int alturaDescricao = 18;

                    System.Drawing.Rectangle rectDescricao = new System.Drawing.Rectangle(
                        area.X,
                        area.Y,
                        area.Width,
                        alturaDescricao
                    );

                    StringFormat fmtCentroHorizontalVertical = new StringFormat();
                    fmtCentroHorizontalVertical.Alignment = StringAlignment.Center;
                    fmtCentroHorizontalVertical.LineAlignment = StringAlignment.Center;

                    g.DrawString(descricao, fonteDescricao, preto, rectDescricao, fmtCentroHorizontalVertical);

                    // The rest of the area splits into a price column and a barcode column. With
                    // the area above, yLinha1 = 22 + 2 = 24, the height is 114 - 24 = 90, the
                    // price width is (int)(377 * 0.55) = 207 and the barcode width is 170.
                    int yLinha1 = rectDescricao.Bottom + 2;
                    int alturaLinha1 = area.Bottom - yLinha1;

                    int larguraLinha1 = (int)(area.Width * 0.55);
                    int larguraLinha2 = area.Width - larguraLinha1;

                    System.Drawing.Rectangle rectPreco = new System.Drawing.Rectangle(
                        area.X,
                        yLinha1,
                        larguraLinha1,
                        alturaLinha1
                    );

                    System.Drawing.Rectangle rectCodigoBarras = new System.Drawing.Rectangle(
                        area.X + larguraLinha1,
                        yLinha1,
                        larguraLinha2,
                        alturaLinha1
                    );

                    // N2 gives two decimals with the current culture's separators, so 1234.5
                    // prints as "R$ 1,234.50" under en-US and as "R$ 1.234,50" under pt-BR.
                    string textoPreco = $"R$ {preco:N2}";

                    StringFormat fmtEsquerdaCentro = new StringFormat();
                    fmtEsquerdaCentro.Alignment = StringAlignment.Near;
                    fmtEsquerdaCentro.LineAlignment = StringAlignment.Center;

                    g.DrawString(textoPreco, fontePreco, preto, rectPreco, fmtEsquerdaCentro);
                    DesenharCodigoDeBarrasSimples(g, rectCodigoBarras, codigoBarras);

                    // The human-readable code takes the bottom 12 units of the barcode column,
                    // which DesenharCodigoDeBarrasSimples largely keeps clear because its bars
                    // stop 10 units above the column bottom.
                    System.Drawing.Rectangle rectTextoCodigoBarras = new System.Drawing.Rectangle(
                        rectCodigoBarras.X,
                        rectCodigoBarras.Bottom - 12,
                        rectCodigoBarras.Width,
                        12
                    );

                    StringFormat fmtCentroInferior = new StringFormat();
                    fmtCentroInferior.Alignment = StringAlignment.Center;
                    fmtCentroInferior.LineAlignment = StringAlignment.Center;

                    g.DrawString(FormatarCodigoBarrasVisual(codigoBarras), fonteCodigo, preto, rectTextoCodigoBarras, fmtCentroInferior);
                }

                // Each Print call produces a single label page.
                e.HasMorePages = false;
            };

            try
            {
                doc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao imprimir etiqueta: " + ex.Message);
            }
        }

        /// <summary>
        /// Draws codigo as a Code128 barcode inside area, leaving the bottom free for the printed
        /// digits. A blank code draws nothing, and so does an area too small once the insets are
        /// taken.
        /// </summary>
        private void DesenharCodigoDeBarrasSimples(Graphics g, System.Drawing.Rectangle area, string codigo)
        {
            if (string.IsNullOrWhiteSpace(codigo))
                return;

            codigo = codigo.Trim();

            // Mantém espaço livre para o texto centralizado na parte debaixo.
            System.Drawing.Rectangle areaBarcode = new System.Drawing.Rectangle(
                area.X + 3,
                area.Y + 2,
                area.Width - 6,
                area.Height - 12
            );

            // With the 170 by 90 column traced in the label method, the bar area is 164 by 78; it
            // starts 3 in and 2 down and ends 10 above the column bottom.
            if (areaBarcode.Width <= 0 || areaBarcode.Height <= 0)
                return;

            // Corrige a distorção horizontal/vertical considerando o DPI da saída atual.
            int larguraPixels = Math.Max(220, (int)Math.Round(areaBarcode.Width * g.DpiX / 100f));
            // Page units become device pixels, with minimums of 220 by 45. At an example 203 dpi,
            // 164 * 2.03 rounds to 333 and 78 * 2.03 to 158, so the image is encoded near the
            // printer's resolution and DrawImage barely rescales it.
            int alturaPixels = Math.Max(45, (int)Math.Round(areaBarcode.Height * g.DpiY / 100f));

            using (Barcode barcode = new Barcode())
            {
                // The library's own label is turned off because the caller draws the
                // FormatarCodigoBarrasVisual text separately.
                barcode.IncludeLabel = false;
                barcode.Alignment = AlignmentPositions.CENTER;

                using (Image imgCodigoBarras = barcode.Encode(
                    TYPE.CODE128,
                    codigo,
                    System.Drawing.Color.Black,
                    System.Drawing.Color.White,
                    larguraPixels,
                    alturaPixels))
                {
                    // Nearest-neighbour sampling with smoothing off keeps bar edges hard instead
                    // of blending them into grey when the image is stretched into areaBarcode.
                    // These modes stay set on g after the method returns.
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                    g.DrawImage(imgCodigoBarras, areaBarcode);
                }
            }
        }

        /// <summary>
        /// Spaces a 13-character code into groups of 1, 6 and 6 characters separated by three
        /// spaces, the usual EAN-13 layout: "1234567890123" becomes "1   234567   890123". Other
        /// lengths are only trimmed, and null or blank input gives an empty string.
        /// </summary>
        private string FormatarCodigoBarrasVisual(string codigo)
        {
            if (string.IsNullOrWhiteSpace(codigo))
                return "";

            codigo = codigo.Trim();

            if (codigo.Length == 13)
            {
                return
                    codigo.Substring(0, 1) + "   " +
                    codigo.Substring(1, 6) + "   " +
                    codigo.Substring(7, 6);
            }

            return codigo;
        }

        /// <summary>
        /// Disposes the components container when called from Dispose() rather than from a
        /// finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
