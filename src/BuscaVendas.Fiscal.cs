/*
 * Loads the selected sale's items, note and receivables into the search form's grids, and runs
 * fiscal actions on that sale: SAT emission, NFC-e emission and printing, SAT preview, sale
 * reprint and manual import of a SAT XML. Form fields such as codigovenda, statusvenda,
 * tipofiscal, codigoempresa and the totals strings carry the selected sale between the handlers,
 * and several actions finish by calling chamaBuscaVenda to reload. The XML import needs a fixed
 * order: insereNotaFiscalC sets codigonota, InsereNotaFiscalD copies the dgvProdutos rows under
 * it, and then the header row is updated with the key and the XML. Each query is wrapped in
 * conn.desconectar and conn.conectar, and several methods reuse the shared comando object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Principal.Classes;
using Principal.Aplicacoes;
using Unimake.Unidanfe.Configurations;
using ACBrLib.NFe;

using ACBrLib.PosPrinter;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Principal
{
    public partial class BuscaVendas : Form
    {
        /// <summary>
        /// Refills dgvProdutos with the items of sale codigo, ordered by Iten. These grid cells are
        /// the data source that InsereNotaFiscalD later reads back by column index.
        /// </summary>
        private void buscaProdutos(int codigo)
        {
            // DataSource is set to null before Rows.Clear because a DataGridView throws when rows
            // are cleared while it is data-bound.
            dgvProdutos.DataSource = null;
            dgvProdutos.Rows.Clear();
            dgvProdutos.Refresh();

            string datainicio = DateTime.Parse(dateInicio.Text).ToString("yyy-MM-dd");
            string datafim = DateTime.Parse(dateFim.Text).ToString("yyy-MM-dd");

            conn.desconectar();
            // isnull turns missing prices, discounts and surcharges into 0, and REPLACE turns a
            // '.' decimal point into ',', which matches a culture that uses a comma as its decimal
            // separator for the decimal.Parse calls below.
            var sql = "SELECT CodProduto, NomeProduto,  Quantidade, isnull(REPLACE(PrecoVenda, '.', ','),0) as PrecoVenda, isnull(REPLACE(PrecoTotal, '.', ','),0) as PrecoTotal, Unidade, isnull(DescontoTotal, 0) DescontoTotal, isnull(AcrescimoTotal,0) AcrescimoTotal FROM VendaD where CodigoVendaC = '" + codigo + "' order by Iten";
            SqlCommand comm = new SqlCommand(sql, conn.conectar());
            conn.conectar();
            SqlDataReader myReader = comm.ExecuteReader();
            if (myReader.HasRows)
            {
                while (myReader.Read())
                {
                    decimal valor = decimal.Parse(myReader["PrecoVenda"].ToString());
                    decimal PrecoTotal = decimal.Parse(myReader["PrecoTotal"].ToString());
                    decimal Desconto = decimal.Parse(myReader["DescontoTotal"].ToString());
                    decimal Acrescimo = decimal.Parse(myReader["AcrescimoTotal"].ToString());
                    decimal Qtd = decimal.Parse(myReader["Quantidade"].ToString());

                    // The cell order is Code, Name, Quantity (N4), Unit price (N2), Total (N2),
                    // Unit, Discount, Surcharge. InsereNotaFiscalD reads cells 0 to 5 in this
                    // order, so reordering them changes what gets inserted. Cells hold formatted
                    // text, so 1234.5 becomes "1.234,50" under a comma culture.
                    dgvProdutos.Rows.Add(Convert.ToInt32(myReader["CodProduto"]),
                        myReader["NomeProduto"].ToString(),
                        Qtd.ToString("N4"),
                        valor.ToString("N2"),
                        PrecoTotal.ToString("N2"),
                        myReader["Unidade"].ToString(),
                        Desconto.ToString("N2"),
                        Acrescimo.ToString("N2")
                        );

                    // Called for every row so the grid ends the fill with no row selected.
                    dgvProdutos.ClearSelection();
                }
            }

            conn.desconectar();
        }
        /// <summary>
        /// Loads the sale's Observacao into txbObservacao and decides whether the reprint-comanda
        /// menu item is offered, storing the comanda code in codComandaC for that action.
        /// </summary>
        private void buscaObservacao(int codigo)
        {
            // Both values are reset first, so a sale with no VendaC row leaves an empty note and
            // no comanda code.
            txbObservacao.Text = "";
            codComandaC = "";
            conn.desconectar();
            var sql = "SELECT Observacao, isnull(CodComandaC,'') as CodComandaC FROM VendaC where Codigo = '" + codigo + "' ";
            SqlCommand comm = new SqlCommand(sql, conn.conectar());
            conn.conectar();
            SqlDataReader myReader = comm.ExecuteReader();
            if (myReader.HasRows)
            {
                while (myReader.Read())
                {
                    txbObservacao.Text = myReader["Observacao"].ToString();
                    var comanda = myReader["CodComandaC"].ToString();

                    // The item is hidden only when the value reads exactly "0". Any other value,
                    // an empty string included, shows the item and is stored as codComandaC.
                    if (comanda == "0")
                    {
                        reimprimirComandaToolStripMenuItem.Visible = false;
                        codComandaC = "";
                    }
                    else
                    {
                        reimprimirComandaToolStripMenuItem.Visible = true;
                        codComandaC = comanda;

                    }
                }
            }

            conn.desconectar();
        }
        /// <summary>
        /// Fills dgvPagamentos with the receivables linked either to a service order or to the sale
        /// itself.
        /// </summary>
        private void buscaReceber(int codigo, string codigoos)
        {
            dgvPagamentos.DataSource = null;
            dgvPagamentos.Rows.Clear();
            dgvPagamentos.Refresh();
            string lancamento = "";

            // A non-empty codigoos that parses to a positive number filters by service order. For
            // example, "15" gives CodOrdemServicoC = '15', while "0" or "" falls back to
            // CodVendaC. Text that is not a number makes int.Parse throw.
            if (codigoos != "")
            {
                if (int.Parse(codigoos) > 0)
                {
                    lancamento = " CodOrdemServicoC = '" + codigoos + "' ";
                   
                }
                else
                    lancamento = " CodVendaC = '" + codigo + "' ";
            }
            else
                lancamento = " CodVendaC = '" + codigo + "' ";


            // The grid has already been cleared, so a codigo of 0 leaves it empty even when a
            // service order code was given.
            if (codigo == 0)
                return;

            string datainicio = DateTime.Parse(dateInicio.Text).ToString("yyy-MM-dd");
            string datafim = DateTime.Parse(dateFim.Text).ToString("yyy-MM-dd");
            conn.desconectar();
            // Situacao is 'ABERTO' while DataPagamento is null and 'PAGO' otherwise. The client's
            // TipoCartao 'C' or 'D' is mapped to a label. The inner join leaves out receivables
            // whose CodCliente has no Cliente row.
            var sql = "select a.Codigo, TipoPagamento, Valor, convert(varchar, DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103) as DataVencimento, case when DataPagamento IS null then 'ABERTO' else 'PAGO' end as Situacao, case when c.TipoCartao = 'C' then 'CRÉDITO' when c.TipoCartao = 'D' then 'DÉBITO' else '' end as TipoCartao from ContaReceber a inner join Cliente c on a.CodCliente = c.codigo where " + lancamento + "";
            SqlCommand comm = new SqlCommand(sql, conn.conectar());
            conn.conectar();
            SqlDataReader myReader = comm.ExecuteReader();
            if (myReader.HasRows)
            {
                while (myReader.Read())
                {
                    decimal valor = decimal.Parse(myReader["Valor"].ToString());

                    // The visibility is set again on each row, so after the loop the TipoCart
                    // column follows the last row read. It is visible only if that row's type is
                    // "CRC", and it is left unchanged when there are no rows.
                    if(myReader["TipoPagamento"].ToString() != "CRC")
                         TipoCart.Visible = false;
                    else
                        TipoCart.Visible = true;


                    dgvPagamentos.Rows.Add(Convert.ToInt32(myReader["Codigo"]),
                        myReader["TipoPagamento"].ToString(),
                        valor.ToString("N2"),
                        myReader["DataMovimento"].ToString(),
                        myReader["DataVencimento"].ToString(),
                        myReader["Situacao"].ToString(),
                        myReader["TipoCartao"].ToString()
                        ); ;


                    dgvPagamentos.ClearSelection();
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Colors the Situacao cell, which is the sixth value added in buscaReceber (index 5).
        /// 'ABERTO' gets white text on red and 'PAGO' white text on blue; any other value keeps the
        /// default style.
        /// </summary>
        private void dgvPagamentos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null && e.ColumnIndex == 5)
            {
                if (e.Value.Equals("ABERTO"))
                {
                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.ForeColor = Color.White;
                }
                else if (e.Value.Equals("PAGO"))
                {
                    e.CellStyle.BackColor = Color.Blue;
                    e.CellStyle.ForeColor = Color.White;
                }
            }
        }
        private void btnEnviarNFCe_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Inserts a PENDENTE NotaFiscalC header for the current sale and stores the new identity
        /// in codigonota, which InsereNotaFiscalD then uses as the parent key.
        /// </summary>
        private void insereNotaFiscalC(int numeronota, string satnfce, int codigocliente, string nomecliente)
        {
            try
            {
                // Display totals are converted to SQL decimal text by removing group dots and then
                // turning the comma into a point. For example, "1.234,56" becomes "1234,56" and
                // then "1234.56". The same steps are applied to subtotal and desconto.
                string totalnota = valortotalvenda;
                totalnota = totalnota.Replace(".", "");
                totalnota = totalnota.Replace(',', '.');

                string totalprodutos = subtotal;
                totalprodutos = totalprodutos.Replace(".", "");
                totalprodutos = totalprodutos.Replace(',', '.');

                string desconto = this.desconto;
                desconto = desconto.Replace(".", "");
                desconto = desconto.Replace(',', '.');

                try
                {
                    conn.desconectar();
                    conn.conectar();
                    // The shared comando may still hold parameters from an earlier use, so they
                    // are cleared before this insert's three parameters are added.
                    comando.Parameters.Clear();
                    comando.CommandText = "insert into NotaFiscalC(NumeroNota, CPF, Status, TotalProdutos, Desconto, TotalNota, ModeloNota, CodEmp, DataHora, Usuario, CodVendaC, DataEmissao, DataHoraEmissao, CodCliente, NomeCliente, EntradaSaida) " +
                      "values ('" + numeronota + "', @CPF , 'PENDENTE','" + totalprodutos + "', '" + desconto + "', '" + totalnota + "', '" + satnfce + "', '" + codigoempresa + "', getdate(), @Usuario, '" + codigovenda + "', getdate(), getdate(), '" + codigocliente + "', @NomeCliente, 'S'); SELECT CAST(SCOPE_IDENTITY() AS int)";
                    // A null CPF, user or client name is sent as DBNull so the column is stored as
                    // NULL.
                    comando.Parameters.AddWithValue("@CPF", (object)parametros.cpfnanota ?? DBNull.Value);
                    comando.Parameters.AddWithValue("@Usuario", (object)usuario ?? DBNull.Value);
                    comando.Parameters.AddWithValue("@NomeCliente", (object)nomecliente ?? DBNull.Value);
                    // ExecuteScalar returns the value of the trailing SELECT CAST(SCOPE_IDENTITY()
                    // AS int), which is the identity of the row inserted by this batch.
                    codigonota = Convert.ToInt32(comando.ExecuteScalar());
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    // Failures are only shown, not rethrown. codigonota keeps its previous value
                    // and the caller carries on.
                    MessageBox.Show(ex.Message);
                }


            }
            catch (Exception ex)
            {
                // Catches errors from the string conversions above, for example when
                // valortotalvenda is null.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies every row shown in dgvProdutos into NotaFiscalD under codigonota. It depends on
        /// buscaProdutos having filled the grid for the same sale and on insereNotaFiscalC
        /// having set codigonota first.
        /// </summary>
        public void InsereNotaFiscalD()
        {
            conn.desconectar();
            string insertSql = "insert into NotaFiscalD (CodNotaFiscalC, CodProduto, NomeProduto, Quantidade, PrecoUnitario, PrecoTotal, CodEmp, Unidade, CodVendaC) values " +
               "(@CodNotaFiscalC, @CodProduto, @NomeProduto, @Quantidade, @PrecoUnitario, @PrecoTotal, @CodEmp, @Unidade, @CodVendaC)";

            try
            {
                conn.conectar();
                // A single row that fails jumps to the catch and stops the loop. Rows inserted
                // before it stay in the table because no transaction is used.
                for (int i = 0; i < dgvProdutos.RowCount; i++)
                {

                    // A new command is built for each row so parameters do not pile up across
                    // iterations.
                    SqlCommand com = new SqlCommand(insertSql, conn.conectar());
                    // Formatted cells are turned back into point-decimal text the same way as the
                    // header totals. For example, a quantity of "1.250,0000" becomes "1250.0000".
                    // The values are sent as strings.
                    string precototal = System.Convert.ToString(dgvProdutos.Rows[i].Cells[4].Value);
                    precototal = precototal.Replace(".", "");
                    precototal = precototal.Replace(',', '.');

                    string precounitario = System.Convert.ToString(dgvProdutos.Rows[i].Cells[3].Value);
                    precounitario = precounitario.Replace(".", "");
                    precounitario = precounitario.Replace(',', '.');

                    string Quantidade = System.Convert.ToString(dgvProdutos.Rows[i].Cells[2].Value);
                    Quantidade = Quantidade.Replace(".", "");
                    Quantidade = Quantidade.Replace(',', '.');

                    com.Parameters.AddWithValue("@CodNotaFiscalC", codigonota);
                    com.Parameters.AddWithValue("@CodProduto", dgvProdutos.Rows[i].Cells[0].Value);
                    com.Parameters.AddWithValue("@NomeProduto", dgvProdutos.Rows[i].Cells[1].Value);
                    com.Parameters.AddWithValue("@Quantidade", Quantidade);
                    com.Parameters.AddWithValue("@PrecoUnitario", precounitario);
                    com.Parameters.AddWithValue("@PrecoTotal", precototal);
                    com.Parameters.AddWithValue("@CodEmp", codigoempresa);
                    com.Parameters.AddWithValue("@Unidade", dgvProdutos.Rows[i].Cells[5].Value);
                    com.Parameters.AddWithValue("@CodVendaC", codigovenda);

                    com.CommandText = insertSql;
                    com.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensagem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnReimprimirNFCE_Click(object sender, EventArgs e)
        {

        }
        private void btnImportarXMLSAT_Click(object sender, EventArgs e)
        {

        }

        private void importaXML()
        {
            // Import is refused for a sale whose status is already ENVIADA.
            if (statusvenda != "ENVIADA")
            {
                string xmlFile = "";

                OpenFileDialog origem = new OpenFileDialog();

                origem.Filter = "Xml Importação|*.xml";
                origem.Title = "Importar XML";

                // If the dialog is cancelled, xmlFile stays empty. The note creation below still
                // runs, and only the XML parsing is skipped.
                if (origem.ShowDialog() == DialogResult.OK)
                {
                    xmlFile = origem.FileName;
                }

                BuscaNFeVenda bngf = new BuscaNFeVenda();

                // When the lookup returns 0 for this sale, a SAT header with number 0 and its
                // items are inserted. If a second lookup still returns 0, the import stops before
                // any items are written.
                if (bngf.buscaNFEpelavenda(codigovenda) == 0)
                {
                    insereNotaFiscalC(0, "SAT", int.Parse(codigocliente), nomecliente);
                    if (bngf.buscaNFEpelavenda(codigovenda) == 0)
                        return;
                    InsereNotaFiscalD();
                }

                // The XML is read from the first CFe element, then infCFe, ide and nCFe. A missing
                // level shows a message and ends the import.
                if (!string.IsNullOrWhiteSpace(xmlFile))
                {
                    string chaveacesso = string.Empty;
                    string nomearquivo = string.Empty;
                   

                    string nCFe = string.Empty;

                    XmlDocument doc = new XmlDocument();
                    doc.Load(xmlFile);

                    XmlNodeList xCFe = doc.GetElementsByTagName("CFe");
                    if (xCFe.Count > 0)
                    {
                        XmlNodeList xide = ((XmlElement)xCFe[0]).GetElementsByTagName("infCFe");
                        if (xide.Count > 0)
                        {
                            // GetAttribute returns an empty string when Id is absent, and
                            // Substring(3) then throws. Any Id shorter than three characters
                            // throws as well.
                            chaveacesso = ((XmlElement)xide[0]).GetAttribute("Id");
                            // The file name is the access key without its first three characters.
                            // For example, an Id of "ABC123" gives "123".
                            nomearquivo = chaveacesso.Substring(3);

                            XmlNodeList xIde = ((XmlElement)xide[0]).GetElementsByTagName("ide");
                            if (xIde.Count > 0)
                            {
                                XmlNodeList xNumNFC = ((XmlElement)xIde[0]).GetElementsByTagName("nCFe");
                                if (xNumNFC.Count > 0)
                                {
                                    nCFe = xNumNFC[0].InnerText;
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível reconhecer o XML, não foi possível localizar a tag <nCFe>.");
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível reconhecer o XML, não foi possível localizar a tag <ide>.");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível reconhecer o XML, não foi possível localizar a tag <infCFe>.");
                            return;
                        }
                    }
                    else
                    {
                        // When a tag is missing, a message is shown and nothing below is
                        // updated.
                        MessageBox.Show("XML selecionado não é um SAT!");
                        return;
                    }

                    string xml = "";
                    try
                    {
                        string XmlSalvar = xmlFile;
                        XmlDocument resultado = new XmlDocument();
                        resultado.Load(XmlSalvar);
                        xml = resultado.OuterXml;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Não encontrou o arquivo específico, msg: " + ex.Message);
                    }

                    try
                    {
                        conn.desconectar();
                        conn.conectar();
                        // The sale itself is marked as sent with SAT as its fiscal type, which the
                        // SAT and NFC-e handlers check through statusvenda and tipofiscal.
                        comando.CommandText = "update VendaC set StatusSAT = 'ENVIADA', TipoFiscal = 'SAT' where Codigo =  '" + codigovenda + "'";
                        comando.ExecuteNonQuery();
                        conn.desconectar();

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    try
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        // Only the SAT-model note of this sale and company is updated. It receives
                        // the key, the derived file name, the full XML text and the number taken
                        // from nCFe.
                        comando.CommandText = "update NotaFiscalC set Status = 'ENVIADA', Chave = @Chave, NomeArquivoXML = @NomeArquivoXML, XMLNFE = @XMLNFE,  NumeroNota = @NumeroNota where CodVendaC = '" + codigovenda + "' and CodEmp = '" + codigoempresa + "' and ModeloNota = 'SAT'";
                        comando.Parameters.AddWithValue("@Chave", chaveacesso);
                        comando.Parameters.AddWithValue("@NomeArquivoXML", nomearquivo);
                        comando.Parameters.AddWithValue("@XMLNFE", doc.OuterXml);
                        comando.Parameters.AddWithValue("@NumeroNota", nCFe);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Não Gravou a Chave: " + ex.Message);
                    }

                    // This success message appears even if one of the two updates above failed,
                    // because each failure only shows its own message.
                    MessageBox.Show("Importação realizada com sucesso!");
                    chamaBuscaVenda();

                }
            }
        }
        /// <summary>
        /// Resolves the client typed in txbNomeCliente into txbCodCliente and txbNomeCliente when
        /// the field loses focus.
        /// </summary>
        private void txbFornecedor_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty name clears the code and skips any search.
                if (txbNomeCliente.Text == "")
                {
                    txbCodCliente.Text = "";
                    return;
                }

                // A leading digit means the whole text is treated as a client code. Text such as
                // "12abc" is still sent as the @codigo value.
                if (Char.IsDigit(txbNomeCliente.Text[0]))
                {
                    //pesquisa pelo número
                    try
                    {
                        conn.desconectar();
                        string sql = "SELECT Codigo, Nome FROM Cliente WHERE codigo = @codigo";
                        SqlCommand comm = new SqlCommand(sql, conn.conectar());
                        comm.Parameters.AddWithValue("@codigo", txbNomeCliente.Text);
                        conn.conectar();
                        using (IDataReader myReader = comm.ExecuteReader())
                        {
                            // When no client matches, Read returns false and reading myReader[0]
                            // throws. The catch below then clears both boxes and reports the
                            // record as not found.
                            myReader.Read(); //IMPORTANTISSIMO!!!
                            txbCodCliente.Text = myReader[0].ToString();
                            txbNomeCliente.Text = myReader[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        txbNomeCliente.Focus();
                        txbCodCliente.Text = "";
                        txbNomeCliente.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbNomeCliente.Focus();
                    }
                }
                else //pesquisa pelo nome
                {
                    conn.desconectar();
                    string sql = "SELECT Codigo, Nome FROM Cliente WHERE nome like @nome";
                    SqlCommand comm = new SqlCommand(sql, conn.conectar());
                    // The name search matches any client whose name contains the typed text,
                    // because the value is wrapped in % on both sides.
                    comm.Parameters.AddWithValue("@nome", "%" + txbNomeCliente.Text + "%");

                    conn.conectar();
                    SqlDataReader myReader = comm.ExecuteReader();
                    int cont = 0;
                    if (!myReader.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbNomeCliente.Text = "";
                        txbCodCliente.Text = "";
                        conn.desconectar();
                        txbNomeCliente.Focus();

                        return;
                    }
                    else
                    {
                        int codigo = 0;
                        string nome = "";
                        // Only the last row's code and name are kept. They are used only when
                        // exactly one row matched.
                        while (myReader.Read())
                        {
                            codigo = Convert.ToInt32(myReader[0].ToString());
                            nome = myReader[1].ToString();
                            cont++;
                        }

                        // Zero matches returned earlier, so this branch covers two or more
                        // matches. It opens PesquisaCliente, preloaded with the typed text through
                        // parametros.pesquisa.
                        if (cont != 1)
                        {
                            conn.desconectar();
                            // parametros.codigo is reset to 0 so that closing the dialog without a
                            // choice can be told apart from picking a client.
                            parametros.codigo = 0;
                            parametros.pesquisa = txbNomeCliente.Text;
                            PesquisaCliente pesquisa = new PesquisaCliente(false, false);
                            pesquisa.ShowDialog();
                            // The dialog returns its choice through parametros.codigo and
                            // parametros.pesquisa.
                            if (parametros.codigo != 0)
                            {
                                txbNomeCliente.Text = parametros.pesquisa;
                                txbCodCliente.Text = parametros.codigo.ToString();
                            }
                            else
                                txbNomeCliente.Focus();
                        }
                        else
                        {
                            txbNomeCliente.Text = nome;
                            txbCodCliente.Text = codigo.ToString();
                        }


                    }
                }
                conn.desconectar();
            }
            catch (Exception m)
            {
                MessageBox.Show(m.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The only change made here before the reload is the toggle of the button color between
        /// yellow and red.
        /// </summary>
        private void btnNFCEPendente_Click(object sender, EventArgs e)
        {
            if (btnNFCEPendente.BackColor == Color.Yellow)
                btnNFCEPendente.BackColor = Color.Red;
            else
                btnNFCEPendente.BackColor = Color.Yellow;

            chamaBuscaVenda();
        }

        private void BuscaVendas_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
            }
            catch (Exception m)
            {
                MessageBox.Show(m.Message);
            }
        }
        private void menuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Reprints the selected sale, either through the PDV printing path or through
        /// impressaoVenda, after a permission check.
        /// </summary>
        private void reimprimirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //verifica se o usuário tem permissão para reimprimir vendas

            buscaPermissaoUsuario buscapermissao = new buscaPermissaoUsuario();


            // A result of "N" for the logged-in user asks for another user's credentials and
            // checks them with the same permission key.
            if (buscapermissao.permissaoUsuario("ReimprimirVendas", "PERMISSAO", "REIMPRIMIR_VENDAS", parametros.usuario, parametros.senhausuario, "VENDAS", "PERMITE REIMPRIMIR VENDAS NA APLICAÇÃO DE BUSCA DE VENDAS") == "N")
            {
                // Both values are cleared before the dialog opens, so a dialog closed without
                // input leaves both empty and the reprint is dropped silently.
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";

                UsuarioSenha usuarioS = new UsuarioSenha("REIMPRIMIR VENDA");
                usuarioS.ShowDialog();

                string usuariopermissao = parametros.permissaousuario;
                string senhapermissao = parametros.permissaosenha;

                if (usuariopermissao == "" && senhapermissao == "")
                    return;

                if (buscapermissao.permissaoUsuario("ReimprimirVendas", "PERMISSAO", "REIMPRIMIR_VENDAS", usuariopermissao, senhapermissao, "VENDAS", "PERMITE REIMPRIMIR VENDAS NA APLICAÇÃO DE BUSCA DE VENDAS") == "N")
                {
                    MessageBox.Show("Usuário não encontrado ou sem permissão para reimprimir vendas!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // The permission check runs before this selection check, so credentials may be
            // requested even when no sale is selected.
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
            }
            else
            {
                // Only "pdv" and "vendas" lead to printing; any other vendaspdv value does
                // nothing.
                if(vendaspdv == "pdv")
                {
                    if (impressaocentralizador == "S")
                    {
                        ImpressaoPDV pdv = new ImpressaoPDV("0");
                        pdv.ShowDialog();

                        int copias = pdv.copias;
                        bool envia = pdv.pdf;
                        bool whats = pdv.whats;

                        // Choosing PDF or WhatsApp forces parametros.imprimepdv to "S". The value
                        // is not reset here, so an "S" left over from earlier also allows
                        // printing.
                        if (whats == true || envia == true)
                            parametros.imprimepdv = "S";

                        if (parametros.imprimepdv == "S")
                        {
                            // impressaoACBR is called once for each copy chosen in ImpressaoPDV.
                            // Any result other than "OK" is shown, and the remaining copies are
                            // still attempted.
                            for (int i = 0; i < copias; i++)
                            {
                                string enviafoco = acbr.impressaoACBR(codigovenda.ToString(), posPrinter, whats, envia, true);

                                if (enviafoco != "OK")
                                    MessageBox.Show(enviafoco);
                            }
                        }
                        else
                            return;

                    }
                    else
                        impressaoVenda("0", codigovenda.ToString(), txbDataAtual.Text);

                }
                else if (vendaspdv == "vendas")
                {
                    impressaoVenda("0", codigovenda.ToString(), txbDataAtual.Text);
                }

              }
        }
        /// <summary>
        /// Emits a SAT for the selected sale unless it is already ENVIADA or has already been
        /// marked as an NFC-e.
        /// </summary>
        private void enviarSATToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
            }
            else
            {
                if (statusvenda == "ENVIADA")
                {
                    MessageBox.Show("Venda já enviada, verifique!");
                }
                else
                {
                    // An empty or "0" tipofiscal means no fiscal document type has been recorded
                    // yet, so either SAT or NFC-e may be emitted.
                    if(tipofiscal == "SAT" || tipofiscal == "" || tipofiscal == "0")
                    {
                        Principal.Aplicacoes.EnviandoSAT enviando = new Principal.Aplicacoes.EnviandoSAT();

                        // The progress window is shown modelessly and hidden after emitirSAT
                        // returns, because that call runs on the UI thread.
                        enviando.Show();
                        string msgRetorno;


                        // msgRetorno equal to "OK" means success; any other text is shown to the
                        // user as the error.
                        doc.emitirSAT(codigoempresa, codigovenda.ToString(), usuario, out msgRetorno);
                        if (msgRetorno != "OK")
                        {
                            MessageBox.Show("Ocorreu um erro ao validar a SAT! \n" + msgRetorno);
                        }

                        enviando.Hide();

                        chamaBuscaVenda();
                    }
                    else
                    {
                        MessageBox.Show("Não pode emitir SAT para pedido que foi gerado NFCE");
                    }
                }
            }
        }
        /// <summary>
        /// Opens a preview of a sent SAT through Unidanfe, using the XML stored in NotaFiscalC.
        /// </summary>
        private void reimprimirSATToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
            }
            else
            {
                // The status check comes first, so any unsent sale gets the "must be sent" message
                // whatever its fiscal type.
                if (statusvenda != "ENVIADA")
                {
                    MessageBox.Show("SAT deve estar enviada para ser impresso!");
                }
                else if (statusvenda == "ENVIADA" && tipofiscal == "NFCE")
                {
                    MessageBox.Show("NFCE não pode ser impresso como SAT!");
                }
                else
                {
                    string nomexml = "";
                    string dataEmissao = "";
                    string xmlNFE = "";
                    conn.desconectar();
                    // isnull turns a missing file name into the text "0", which is why "0" is
                    // treated the same as an empty name below.
                    var sql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, DataEmissao, XMLNFE from NotaFiscalC where CodVendaC = '" + codigovenda + "' and CodEmp = '" + codigoempresa + "'";
                    SqlCommand comm = new SqlCommand(sql, conn.conectar());
                    conn.conectar();
                    SqlDataReader myReader = comm.ExecuteReader();
                    // Only the first matching row is read, even if the sale has more than one note
                    // for this company.
                    if (myReader.Read())
                    {
                        dataEmissao = myReader["DataEmissao"].ToString();
                        nomexml = myReader["NomeArquivoXML"].ToString();
                        xmlNFE = myReader["XMLNFE"].ToString();
                    }
                    conn.desconectar();

                    if (nomexml == "0" || nomexml == "")
                    {
                        MessageBox.Show("XML não foi gerado para essa nota!");
                    }
                    else
                    {
                        // Arquivo receives the XML text itself rather than a file path. The
                        // options turn preview on and printing and e-mail off. The return value is
                        // not checked.
                        var unidanfe = new UnidanfeConfiguration()
                        {
                            Arquivo = xmlNFE,
                            Visualizar = true,
                            Imprimir = false,
                            EnviaEmail = false
                        };

                        var retornoUnidanfe = Unimake.Unidanfe.UnidanfeServices.Execute(unidanfe);
                    }
                }
            }
        }
        /// <summary>
        /// Runs importaXML for the selected sale only after a credentials dialog accepts one fixed
        /// user name and password pair. This check does not use buscaPermissaoUsuario.
        /// </summary>
        private void importarXMLSATToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
            }
            else
            {
                //verifica se o usuário tem permissão a importar XMLSAT
                parametros.permissaousuario = "";
                // Both values are cleared before the dialog opens, so closing it without input
                // leaves them empty and the import is dropped without a message.
                parametros.permissaosenha = "";

                UsuarioSenha usuarioS = new UsuarioSenha("Somente MILAFEN");
                usuarioS.ShowDialog();

                string usuariopermissao = parametros.permissaousuario;
                string senhapermissao = parametros.permissaosenha;

                if (usuariopermissao == "" && senhapermissao == "")
                    return;

                if (usuariopermissao == "MILAFEN" && senhapermissao == "<SENHA_SUPORTE>")
                {
                    importaXML();
                }
                else
                {
                    MessageBox.Show("Usuário não encontrado ou sem permissão!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }

        /// <summary>
        /// Emits an NFC-e for the selected sale and, on success, prints the stored XML according to
        /// impressaonfce.
        /// </summary>
        private void enviarNFCeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
            }
            else
            {
                if (statusvenda == "ENVIADA")
                {
                    MessageBox.Show("Venda já enviada, verifique!");
                }
                else
                {
                    // Sales whose status is INUTILIZADA are blocked here, although the SAT handler
                    // has no such check.
                    if(statusvenda == "INUTILIZADA")
                    {
                        MessageBox.Show("Não é possível enviar uma venda inutilizada!");

                    }
                    else
                    {
                        // An empty or "0" tipofiscal allows NFC-e emission, in the same way as for
                        // SAT.
                        if (tipofiscal == "NFCE" || tipofiscal == "" || tipofiscal == "0")
                        {
                            Principal.Aplicacoes.EnviandoSAT enviando = new Principal.Aplicacoes.EnviandoSAT();

                            enviando.Show();
                            string msgRetorno;


                            // The CPF or CNPJ typed in CPFClientePDV is passed straight to
                            // emitirNFCE. Nothing here checks whether it is empty.
                            CPFClientePDV cpfcpnj = new CPFClientePDV("");
                            cpfcpnj.ShowDialog();
                            string cpfcnpj = cpfcpnj.cpfCliente;

                            doc.emitirNFCE(codigoempresa, codigovenda.ToString(), usuario, cpfcpnj.cpfCliente, false, false, out msgRetorno, null);
                            if (msgRetorno != "OK")
                            {
                                MessageBox.Show("Ocorreu um erro ao validar a NFCe! \n" + msgRetorno);
                            }
                            else
                            {
                                string nomexml = "";
                                conn.desconectar();
                                // The XML is read by sale only, without a company filter. When
                                // several rows match, the last one read is kept.
                                var sql1 = "select XMLNFE from NotaFiscalC where CodVendaC = '" + codigovenda + "'";
                                SqlCommand comm1 = new SqlCommand(sql1, conn.conectar());
                                conn.conectar();
                                SqlDataReader myReader1 = comm1.ExecuteReader();
                                if (myReader1.HasRows)
                                {
                                    while (myReader1.Read())
                                    {
                                        nomexml = myReader1["XMLNFE"].ToString();
                                    }
                                }

                                conn.desconectar();

                                // The printer name comes from the IMPRESSORA key in the IMPRESSORA
                                // section of the ini file.
                                string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");

                                // "I" and "V" differ only in the last argument passed to Imprimir.
                                // Any other impressaonfce value prints nothing.
                                if (impressaonfce == "I")
                                {
                                    // The list is cleared before loading so that only this sale's
                                    // XML is in the component when Imprimir runs.
                                    ACBrNFe.LimparLista();
                                    ACBrNFe.CarregarXML(nomexml);
                                    ACBrNFe.Imprimir(impressora, 1, "", false);

                                }
                                else if(impressaonfce == "V")
                                {
                                    ACBrNFe.LimparLista();
                                    ACBrNFe.CarregarXML(nomexml);
                                    ACBrNFe.Imprimir(impressora, 1, "", true);
                                }
                            }

                            enviando.Hide();

                            chamaBuscaVenda();
                        }
                        else
                        {
                            MessageBox.Show("Não pode emitir NFCE para pedido que foi gerado SAT");
                        }
                    }
                }
            }
        }
    }
}
