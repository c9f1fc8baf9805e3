/*
 * Supports the goods-receipt form in three ways. It deletes a receipt: first it writes
 * compensating stock rows for the receipt's products, then it reverses bank movements tied to its
 * payables, and then it removes the payables, the items and the header. It recomputes cost totals
 * and a margin figure from the form's text boxes whenever the cost, quantity or sale-price fields
 * are left or confirmed with Enter. It imports a receipt from an NF-e XML. The XML is picked from
 * disk, found by access key in a fixed folder, or downloaded by key after sending a confirmation
 * manifest event. The file is then deserialized into NfeProc and handed with its raw text to
 * criaEntrada.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Xml.NFe;
using Principal.Classes;
using Principal.Classes.Nfe;

namespace Principal
{
    public partial class EntradaMercadoria : Form
    {
        void excluirentrada()
        {
            // With no receipt loaded, the user is warned and focus returns to the code box, and no
            // table is touched.
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Deve buscar uma entrada para excluir!");
                txbCodigo.Focus();
            }
            else
            {
                // Gathers every Estoque row recorded under this receipt code, whatever its
                // movement type, as product code and quantity pairs.
                List<produtosExcluir> listaprodutos = new List<produtosExcluir>();

                conn.desconectar();
                string slct1 = "select CodProduto, Quantidade from Estoque where Entrada = @Entrada";
                SqlCommand cmd = new SqlCommand(slct1, conn.conectar());
                cmd.Parameters.AddWithValue("@Entrada", txbCodigo.Text);
                conn.conectar();
                SqlDataReader rd = cmd.ExecuteReader();
                if (rd.HasRows)
                {
                    while (rd.Read())
                    {
                        produtosExcluir prd = new produtosExcluir();
                        prd.codigoProduto = rd["CodProduto"].ToString();
                        prd.quantidade = decimal.Parse(rd["Quantidade"].ToString());
                        listaprodutos.Add(prd);
                    }
                }
                // The deletion work runs only when the receipt has at least one stock row. A
                // receipt with none keeps its payables, items and header.
                if (listaprodutos.Count > 0)
                {
                    conn.desconectar();
                    // Stock rows are never deleted. Each one gets a matching outflow row of type
                    // "S" with the same quantity and an empty Venda, and DataHora is taken from
                    // the server clock.
                    string insere = "insert into Estoque (CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario) values (@CodProduto, @TipoMovimento, @Quantidade, @Entrada, @Venda, @CodEmp, @Data, @Observacao, getdate(), @Usuario)";

                    try
                    {
                        string hoje = txbDataAtual.Text;
                        // The form's date is reformatted as yyyyMMdd so SQL Server reads the day
                        // and month unambiguously, regardless of its language setting.
                        hoje = DateTime.Parse(txbDataAtual.Text).ToString("yyyyMMdd");
                        conn.conectar();

                        for (int i = 0; i < listaprodutos.Count; i++)
                        {
                            SqlCommand comando = new SqlCommand(insere, conn.conectar());

                            // Turns the quantity into a dot-decimal string with three places.
                            // Under a culture that shows 1234.5 as "1.234,500", the thousands dots
                            // are removed to give "1234,500", and the comma becomes a dot, giving
                            // "1234.500".
                            string quantidade = listaprodutos[i].quantidade.ToString("N3");
                            quantidade = quantidade.Replace(".", "");
                            quantidade = quantidade.Replace(',', '.');

                            comando.Parameters.AddWithValue("@CodProduto", listaprodutos[i].codigoProduto);
                            comando.Parameters.AddWithValue("@TipoMovimento", "S");
                            comando.Parameters.AddWithValue("@Quantidade", quantidade);
                            comando.Parameters.AddWithValue("@Entrada", txbCodigo.Text);
                            comando.Parameters.AddWithValue("@Venda", "");
                            comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                            comando.Parameters.AddWithValue("@Data", hoje);
                            // The note names the deleted receipt, so each compensating row can be
                            // traced back to it.
                            comando.Parameters.AddWithValue("@Observacao", "EXCLUSÃO DA ENTRADA: " + txbCodigo.Text);
                            comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                            comando.CommandText = insere;
                            comando.ExecuteNonQuery();
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failed insert shows a message and stops before the deletes below, so
                        // the receipt is kept.
                        MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        conn.desconectar();
                        return;
                    }

                    //localiza movimentação bancária
                    conn.desconectar();
                    // Each payable linked to the receipt is checked for a bank movement. A nonzero
                    // code from verificaMovimentacaoBancaria is reversed, and zero means there is
                    // nothing to reverse.
                    string cp = "select Codigo from ContaPagar where CodigoEntradaC = @CodigoEntradaC";
                    SqlCommand cmd2 = new SqlCommand(cp, conn.conectar());
                    cmd2.Parameters.AddWithValue("@CodigoEntradaC", txbCodigo.Text);
                    conn.conectar();
                    SqlDataReader rd2 = cmd2.ExecuteReader();
                    if (rd2.HasRows)
                    {
                        while (rd2.Read())
                        {
                            int codigomovimentacaobancaria = movimentacaobancaria.verificaMovimentacaoBancaria(rd2["Codigo"].ToString());
                            if (codigomovimentacaobancaria != 0)
                            {
                                movimentacaobancaria.estornaMovimentacaoBancaria(codigomovimentacaobancaria);
                            }
                        }
                    }



                    conn.desconectar();
                    conn.desconectar();

                    conn.conectar();
                    comando.Parameters.Clear();
                    // One @Codigo parameter, holding the receipt code, serves all three deletes
                    // below, and only the command text changes between them.
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    // Rows go in this order: payables, then items, then the EntradaC header last,
                    // after the rows that point to it through CodigoEntradaC.
                    comando.CommandText = "delete from ContaPagar where CodigoEntradaC = @Codigo";
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                    conn.desconectar();

                    conn.conectar();
                    comando.CommandText = "delete from EntradaD where CodigoEntradaC = @Codigo";
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                    conn.desconectar();

                    conn.conectar();
                    comando.CommandText = "delete from EntradaC where Codigo = @Codigo";
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                    Variaveis.InsereLog log = new Variaveis.InsereLog();
                    // The log entry is written with the supplier text in both descriptive
                    // arguments, not the receipt code. The form is then cleared and its fields
                    // unlocked for a new entry.
                    log.insereLog(txbFornecedor.Text, "ENTRADA", "DELETE", txbFornecedor.Text);
                    limpatela();
                    liberacampos();
                }
            }
        }

        private void txbFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txbNomeProduto_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Multiplies quantity by unit cost and writes the result to both total boxes. It copies
        /// the unit cost into the new-cost box and refreshes the margin. For example, quantity 3
        /// and cost 2,50 give 7,50.
        /// </summary>
        private void calculaPrecoUnitario()
        {
            try
            {
                // An empty cost box is filled with "0,00", so the block below always runs and
                // gives a zero total.
                if (txbPrecoCusto.Text == "") txbPrecoCusto.Text = "0,00";
                if (txbPrecoCusto.Text != "")
                {
                    decimal quantidade = decimal.Parse(txbQuantidade.Text);
                    decimal precoCusto = decimal.Parse(txbPrecoCusto.Text);
                    decimal precoCustoTotal = quantidade * precoCusto;
                    txbPrecoCustoTotal.Text = precoCustoTotal.ToString("N2");
                    txbCustoTotal.Text = precoCustoTotal.ToString("N2");
                    txbNovoPrecoCusto.Text = precoCusto.ToString("N2");
                    margemLucro();
                }
            }
            catch
            {
                // Any parse failure, such as an empty or non-numeric quantity, ends up here, and
                // the totals stay as they were.
                MessageBox.Show("Sem produto", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Recomputes the totals when the quantity changes. It does nothing if the quantity is
        /// empty, and treats an empty or non-numeric cost as zero.
        /// </summary>
        private void Quantidade()
        {
            if (txbQuantidade.Text != "")
            {
                decimal quantidade;
                quantidade = 0;
                if (txbQuantidade.Text == "")
                    MessageBox.Show("Quantidade não pode ficar em brando", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    quantidade = decimal.Parse(txbQuantidade.Text);
                decimal.TryParse(txbPrecoCusto.Text, out decimal precoCusto);
                // For example, quantity 4 and cost "1,25" give "5,00" in both total boxes. Unlike
                // calculaPrecoUnitario, this neither copies the new unit cost nor recomputes the
                // margin.
                decimal precoCustoTotal = quantidade * precoCusto;
                txbPrecoCustoTotal.Text = precoCustoTotal.ToString("N2");
                txbCustoTotal.Text = precoCustoTotal.ToString("N2");
            }
        }

        private void txbQuantidade_Leave(object sender, EventArgs e)
        {
            Quantidade();
        }

        private void BuscaCodigoEntrada()
        {
            // isnull turns an empty EntradaC table into 0, so the aggregate always returns exactly
            // one row. That row holds the highest existing code, not a new one.
            string slct = "select isnull(max(codigo),0) as Codigo from EntradaC";
            SqlCommand cmd = new SqlCommand(slct, conn.conectar());
            conn.conectar();
            SqlDataReader rd = cmd.ExecuteReader();
            if (rd.HasRows)
            {
                while (rd.Read())
                {
                    txbCodigoEntrada.Text = Convert.ToString(rd["Codigo"]);
                    // The same value is kept both in the text box and in the codigoentrada field,
                    // for code elsewhere in the form that reads the field.
                    codigoentrada = Convert.ToInt32(rd["Codigo"]);
                }
            }
            conn.desconectar();
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
            liberacampos();
        }

        /// <summary>
        /// Enter and leaving the field both run the same recomputation, so either way of finishing
        /// the cost entry updates the totals.
        /// </summary>
        private void txbPrecoCusto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                calculaPrecoUnitario();
            }
        }

        private void txbPrecoCusto_Leave(object sender, EventArgs e)
        {
            calculaPrecoUnitario();
        }

        /// <summary>
        /// Works on the per-unit new cost and the cash sale price, and expresses profit as a
        /// percentage of cost. A zero or empty price gives "0,00", and a zero cost gives "100,00".
        /// For example, cost 10 and price 15 give a profit of 5, and 5 / 10 * 100 = 50, shown as
        /// "50,00".
        /// </summary>
        private void margemLucro()
        {
            //Página usada para ver o cálculo de margem de lucro no link a seguir: https://www.pensamentosintegrados.com.br/margem-de-lucro-o-que-e-e-como-calcular.htm



            validapreco(txbPrecoVendaVista.Text, txbPrecoVendaVista);

            // The price is compared as text, so only the exact strings "0,00" and "0" take these
            // branches. Any other zero spelling goes to the division path.
            if (txbPrecoVendaVista.Text == "0,00")
            {
                txbMargem.Text = "0,00";
            }
            else if (txbPrecoVendaVista.Text == "0")
            {
                txbMargem.Text = "0,00";
            }
            else if ((txbNovoPrecoCusto.Text != "") && (txbPrecoVendaVista.Text != ""))
            {
                decimal novoPrecoCusto = decimal.Parse(txbNovoPrecoCusto.Text);
                decimal novoPrevoVendaVista = decimal.Parse(txbPrecoVendaVista.Text);
                if (novoPrecoCusto == 0)
                {
                    txbMargem.Text = "100,00";
                }
                else
                {
                    decimal lucroBruto = novoPrevoVendaVista - novoPrecoCusto;
                    decimal margemLucro = (lucroBruto / novoPrecoCusto) * 100;
                    txbMargem.Text = margemLucro.ToString("N2");
                }
            }
        }

        /// <summary>
        /// Only warns and moves focus for a negative value. It neither clears nor blocks, so the
        /// caller carries on with the negative price. Non-numeric text throws from decimal.Parse.
        /// </summary>
        private void validapreco(string preco, TextBox texto)
        {
            if (preco != "")
            {
                if (decimal.Parse(preco) < 0)
                {
                    MessageBox.Show("Valor não pode ser negativo");
                    texto.Focus();
                }
            }
        }

        /// <summary>
        /// Both handlers refresh the margin, which reads the cash sale price and new cost boxes
        /// rather than this control's own text.
        /// </summary>
        private void txbNovoPrecoVenda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                margemLucro();
            }
        }

        private void txbNovoPrecoVenda_Leave(object sender, EventArgs e)
        {
            margemLucro();
        }

        private async void entradaporxml()
        {
            var Servidor = ini.IniReadValue("CONEXAO", "Servidor");

            // The same folder is searched for an existing file and also receives the downloaded
            // documents, so a key imported once is found locally next time.
            string caminhoarquivo = @"C:\ObvaNo\Documentos Eletronicos\XML Fornecedor";

            string arquivo = "";
            // The key is cleared before the dialog opens. After the dialog closes, "XML" selects a
            // file picker, an empty value stops the import, and any other value is treated as an
            // access key.
            parametros.chavenfeentradamercadoria = "";

            ChaveNFEEntradaMercadoria chave = new ChaveNFEEntradaMercadoria();
            chave.ShowDialog();
            continuaimportando = true;

            BuscaParametrosEmpresa buscaParametroEmpresa = new BuscaParametrosEmpresa();

            // The company's state is read here because the distribution query below needs the
            // author's UF code.
            string ufEmitente = buscaParametroEmpresa.buscaParamentrosEmpresaString("Estado", parametros.CodEmpresa);

            if (parametros.chavenfeentradamercadoria == "XML")
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "XML (*.XML)|*.XML|All files (*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    arquivo = dlg.FileName;
                }
                // Cancelling the picker leaves the path empty, so the import stops with a message.
                if (arquivo == "")
                {
                    MessageBox.Show("Deve escolher um arquivo para continuar");
                    return;
                }
            }
            else
            {
                //faz procura por chave da nfe caso tenha passado
                if (parametros.chavenfeentradamercadoria == "") return;
                //verifica se a chave da nfe existe na pasta
                if (File.Exists(caminhoarquivo + "//" + parametros.chavenfeentradamercadoria + "-procNFe.xml"))
                {
                    arquivo = caminhoarquivo + "//" + parametros.chavenfeentradamercadoria + "-procNFe.xml";
                }
                else
                {

                    CertificadoEmpresa certificadoEmpresa = new CertificadoEmpresa(conn);
                    // Downloading needs the company's digital certificate. Without one, the reason
                    // from Carregar is shown and the import ends.
                    if (!certificadoEmpresa.Carregar(parametros.CodEmpresa, out X509Certificate2 certificadoSelecionado, out string retornoCertificado))
                    {
                        MessageBox.Show(retornoCertificado, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Builds a single confirmation-of-operation manifest event, with sequence 1,
                    // for the typed key. It is addressed to UFBrasil.AN and uses the CNPJ and
                    // environment of the company.
                    var xml = new EnvEvento()
                    {
                        Versao = "1.00",
                        IdLote = "0000000001",
                        Evento = new List<Evento>
                        {
                        new Evento{
                            Versao = "1.00",
                            InfEvento = new InfEvento(new DetEventoManif()
                            {
                                Versao = "1.00",
                                DescEvento = "Confirmacao da Operacao",
                                XJust = "Reconheço a nota fiscal!"
                            }
                            )
                            {
                                COrgao = UFBrasil.AN,
                                ChNFe = parametros.chavenfeentradamercadoria,
                                CNPJ = cnpjemitente,
                                DhEvento = DateTime.Now,
                                TpEvento = TipoEventoNFe.ManifestacaoConfirmacaoOperacao,
                                NSeqEvento = 1,
                                VerEvento = "1.00",
                                TpAmb = buscaAmbiente()
                            }
                        }
                        }
                    };

                    var configuracao = new Configuracao
                    {
                        TipoDFe = TipoDFe.NFe,
                        CertificadoDigital = certificadoSelecionado
                    };
                    var recepcaoEvento = new RecepcaoEvento(xml, configuracao);
                    try
                    {
                        recepcaoEvento.Executar();
                    }
                    catch (Exception ex)
                    {
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.InnerException?.Message);
                        }
                    }

                    // The distribution XML is saved only when the lot status is 128 and the first
                    // event's status is 135. Another event status shows that event's XMotivo, but
                    // the download below is still attempted.
                    if (recepcaoEvento.Result.CStat == 128)
                    {
                        if (recepcaoEvento.Result.RetEvento[0].InfEvento.CStat == 135)
                        {
                            //Grava o XML de distribuição com a manifestação na "pasta de envio"!
                            recepcaoEvento.GravarXmlDistribuicao(caminhoarquivo);
                        }
                        else
                        { //erro de acordo com a tag retorno
                            MessageBox.Show("Evento rejeitado, motivo: " + recepcaoEvento.Result.RetEvento[0].InfEvento.XMotivo);
                        }
                    }

                    //espera 5 segundos
                    await System.Threading.Tasks.Task.Delay(5000);

                    // Asks the distribution service for the single document with this access key,
                    // identifying the company by CNPJ, state and environment.
                    var xmldistribuicao = new DistDFeInt
                    {
                        Versao = "1.01",
                        TpAmb = buscaAmbiente(),
                        CNPJ = cnpjemitente,
                        CUFAutor = UFEmitente(ufEmitente),
                        ConsChNFe = new ConsChNFe
                        {
                            ChNFe = parametros.chavenfeentradamercadoria
                        }  
                    };

                    var configuracao2 = new Configuracao
                    {
                        CertificadoDigital = certificadoSelecionado
                    };

                    // Cleared before the query, and it holds the raw service response only when
                    // the download succeeds.
                    xmlretorno = "";
                    var distribuicaoDFe = new DistribuicaoDFe(xmldistribuicao, configuracao2);
                    try
                    {
                        distribuicaoDFe.Executar();
                    }
                    catch (Exception ex)
                    {
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.InnerException?.Message);
                        }
                    }
                    
                    if (distribuicaoDFe.Result.CStat.Equals(138))
                    {
                        // Writes the returned documents into the folder. The path is then set to
                        // the key-named procNFe file, the same name looked up at the start of the
                        // key branch.
                        distribuicaoDFe.GravarXMLDocZIP(caminhoarquivo, false, false);
                        arquivo = caminhoarquivo + "//" + parametros.chavenfeentradamercadoria + "-procNFe.xml";

                        //So pra deixar o xml na tela e buscar a tag que eu quero.
                        xmlretorno = distribuicaoDFe.RetornoWSString;
                    }
                    else
                    {
                        // Any status other than 138 ends the import and shows the service's
                        // reason.
                        MessageBox.Show("Não foi possível baixar: " + distribuicaoDFe.Result.XMotivo);
                        return;
                    }
                }
            }
            // This is reached with an empty path only if no earlier branch set one.
            if (arquivo == "") return;
            Classes.Nfe.NfeProc nf = new Classes.Nfe.NfeProc();
            // The raw text is kept apart from the parsed object and passed to criaEntrada. It is
            // read inside the try block, so a missing file reaches the message box below.
            string conteudoXml = "";

            try
            {
                string xmlContent = conteudoXml = File.ReadAllText(arquivo);

                // Configura o serializador para o tipo NfeProc
                XmlSerializer serializer = new XmlSerializer(typeof(Classes.Nfe.NfeProc));

                // Lê e desserializa o XML para um objeto do tipo NfeProc
                using (StringReader reader = new StringReader(xmlContent))
                {
                    // If deserialization fails, the error is shown and the import stops before
                    // criaEntrada runs.
                    nf = (Classes.Nfe.NfeProc)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.InnerException?.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            if (nf != null)
            {
                // criaEntrada gets both the deserialized NfeProc and the exact file text, so it
                // can use fields the class model lacks.
                criaEntrada(nf, conteudoXml);
            }
        }
    }
}
