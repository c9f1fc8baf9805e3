/*
 * Handles the NF-e emission form's menu and button actions. These import an authorized XML into
 * the loaded note, look up a product when the search box loses focus, open pending notes, show or
 * pick the digital certificate, export the stored XML, render the DANFE to PDF and fill in default
 * field values. Most handlers share the form's `conn` wrapper, the shared `comando` command and
 * the `parametros` object. `parametros` carries the company code and passes results back from the
 * search dialogs: `codigo` is reset to 0 before a dialog opens and read after it closes. Database
 * work follows the pattern desconectar, conectar, execute, desconectar. The loaded note is
 * identified by `txbCodigo` and its state by `txbStatusNFe`, which most actions check first, and
 * `buscaNotaTudo` reloads the form after a change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using ACBrLib.Core.MDFe;
using ACBrLib.Core.NFe;
using MetroFramework.Controls;
using Principal.Aplicacoes;
using ACBrLib.Core;
using Principal.Classes;
using System.Threading.Tasks;
using ACBrLib.NFe;
using System.Xml;
using Microsoft.Toolkit.Uwp.Notifications;
using ACBrLib.Core.DFe;

using System.Security.Cryptography.X509Certificates;
using System.Speech.Synthesis;
using System.ServiceProcess;
using System.Windows.Controls;

namespace Principal
{
    public partial class EmissaoNFE : Form
    {
        #region Menu

        /// <summary>
        /// Imports an externally produced XML into the loaded note. It needs a note that is not yet
        /// ENVIADA, reads `chNFe`, `nNF` and `nProt` from the chosen file, rejects the file when
        /// the number differs, and then marks the database row as ENVIADA with the XML, access key
        /// and protocol.
        /// </summary>
        private void importarXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!PodeProsseguirComNotaDuranteEdicao()) return;

            // An empty code means no note is loaded, so there is no row for the update below to
            // target.
            if(txbCodigo.Text == "")
            {
                MessageBox.Show("Deve buscar uma nota para importar o XML");
                return;
            }

            // An already sent note keeps its stored XML; importing would overwrite `XmlNFE`,
            // `Chave` and `Protocolo`.
            if(txbStatusNFe.Text == "ENVIADA")
            {
                MessageBox.Show("Nota fiscal já foi enviada, não é possível importar o XML.");
                return;
            }

            var xmldoc = new XmlDocument();

            string localXML = "";

            OpenFileDialog of = new OpenFileDialog();
            of.Filter = "xml (*.xml)|*.xml|All files (*.*)|*.*";
            // If the dialog is cancelled, `localXML` stays empty and the whole import below is
            // skipped with no message.
            if (of.ShowDialog() == DialogResult.OK)
            {
                xmldoc.Load(of.FileName);
                localXML = of.FileName;
            }

            if (localXML != "")
            {
                // The stored text is the document as loaded, serialized by `GetXMLAsString`, not
                // the raw file bytes.
                string xmlString = GetXMLAsString(xmldoc);

                string chave = "";
                // The file is scanned once for each wanted value. Every element named `chNFe`
                // overwrites `chave`, so the last one in document order wins; if none exists, the
                // key is stored as an empty string.
                using (XmlReader xmlReader = XmlReader.Create(localXML))
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.Name.ToString() == "chNFe")
                        {
                            chave = xmlReader.ReadString();
                        }
                    }
                }

                // The number check is an exact string comparison with the text box. For example,
                // an `nNF` of "00123" against a code of "123" is rejected, and the early return
                // leaves the database untouched.
                using(XmlReader xmlReader = XmlReader.Create(localXML))
                {
                    string numeroNota = "";
                    while (xmlReader.Read())
                    {
                        if (xmlReader.Name.ToString() == "nNF")
                        {
                            numeroNota = xmlReader.ReadString();
                        }
                    }

                    if(numeroNota != txbCodigo.Text)
                    {
                        MessageBox.Show("O número da nota no XMl está divergente do número da nota no sistema!");
                        return;
                    }
                }

                // `nProt` is present only in XML that carries an authorization protocol; without
                // it, `Protocolo` is saved as an empty string.
                string protocolo = "";
                using (XmlReader xmlReader = XmlReader.Create(localXML))
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.Name.ToString() == "nProt")
                        {
                            protocolo = xmlReader.ReadString();
                        }
                    }
                }

                // Uses the form's shared `comando`, clearing its parameters first so values from
                // an earlier command can't leak in. The access key fills both `Chave` and
                // `NomeArquivoXML`. Rows are matched by note number and company only.
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "update NotaFiscalC set Status = 'ENVIADA', XmlNFE = @xml, Chave = @chave, NomeArquivoXML = @chave, Protocolo = @protocolo where NumeroNota = @numeroNota and CodEmp = @codEmp";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@xml", xmlString);
                comando.Parameters.AddWithValue("@chave", chave);
                comando.Parameters.AddWithValue("@protocolo", protocolo);
                comando.Parameters.AddWithValue("@numeroNota", txbCodigo.Text);
                comando.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                // Reloads the note so the form shows the new ENVIADA status, key and protocol.
                buscaNotaTudo();
            }
        }

        /// <summary>
        /// Serializes a loaded `XmlDocument` by writing it through an `XmlTextWriter` into an
        /// in-memory `StringWriter` and returning the accumulated text. The writer uses its default
        /// settings, so no indentation is added.
        /// </summary>
        public string GetXMLAsString(XmlDocument myxml)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            myxml.WriteTo(xw);
            string xmlString = sw.ToString();

            return xmlString;
        }

        /// <summary>
        /// Runs when focus leaves the product search box. It validates the customer data, then
        /// resolves the typed text to a product by code or barcode, or by description, and fills
        /// the item fields. It does nothing while the item editor is loading or an existing line is
        /// being edited, so those states don't clear the line's product.
        /// </summary>
        private void txbBuscaProduto_Leave(object sender, EventArgs e)
        {
            if (carregandoEditorItemNFe || linhaEdicaoItemNFe != null)
                return;
            txbCodProduto.Text = "";

            // Customer checks run in this order: code, state, address number, then contributor
            // type (only when `lblClienteFornecedor` is "C"). The first one that fails shows its
            // message, switches to the data tab and focuses the customer name; the product lookup
            // is not run.
            if (txbCodCliente.Text == "")
            {
                MessageBox.Show("Deve ser informado o cliente!");
                tabDados.SelectedTab = tabDadosNFE;
                txbNomeCliente.Focus();
            }

            else if (txbEstado.Text == "")
            {
                MessageBox.Show("Deve ser informado o estado do cliente!");
                tabDados.SelectedTab = tabDadosNFE;
                txbNomeCliente.Focus();
            }

            
            else if (txbNumeroEndereco.Text == "")
            {
                MessageBox.Show("Deve ser informado o número do endereço!");
                tabDados.SelectedTab = tabDadosNFE;
                txbNomeCliente.Focus();
            }

            else if (txbCodTipoContribuinte.Text == "" && lblClienteFornecedor.Text == "C")
            {
                MessageBox.Show("Deve ser informado o tipo de contribuinte do cliente!");
                tabDados.SelectedTab = tabDadosNFE;
                txbNomeCliente.Focus();
            }

            
            else
            {
                try
                {
                    // An empty search resets every item field to blank, or to "0,00" for amounts,
                    // and returns before any connection is opened.
                    if (txbBuscaProduto.Text == "")
                    {
                        txbCodProduto.Text = "";
                        txbPrecoVenda.Text = "";
                        txbNCM.Text = "";
                        txbICMS.Text = "0,00";
                        txbICMSST.Text = "0,00";
                        txbIPI.Text = "0,00";
                        txbPrecoVendaTotal.Text = "0,00";
                        cmbCSTIPI.Text = "";

                        txbRedICMS.Text = "0,00";
                        txbRedICMSST.Text = "0,00";
                        txbDiferido.Text = "0,00";
                        txbIVA.Text = "0,00";
                        cmbCSOSN.Text = "";
                        cmbCSTPISCOFINS.Text = "";

                        txbCFOP.Text = "";
                        txbDescricaoCFOP.Text = "";
                        return;
                    }

                    else
                    {
                        string valor = "";
                        // The first character picks the path. Text such as "7891234" takes the
                        // code/barcode path, while "Parafuso" takes the description search.
                        if(char.IsDigit(txbBuscaProduto.Text[0]))
                        {
                            try
                            {
                                valor = txbBuscaProduto.Text;
                                // A nonzero result means the text matched a barcode and is
                                // replaced by that product's code; otherwise the typed text itself
                                // is used as the product code.
                                int codProd = buscaProd.buscaProdutoEAN(txbBuscaProduto.Text);
                                if (codProd != 0)
                                    valor = codProd.ToString();

                                conn.desconectar();
                                string query = "select prd.Codigo, Descricao, PrecoVenda, PrecoCusto, NCM, prd.CSTPisCofins from Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo where prd.codigo = @codigo " +
                                    "and Ativo = 'S' and pre.CodEmp = @codEmp";
                                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                                cmd.Parameters.AddWithValue("@codigo", valor);
                                cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                                conn.conectar();
                                using (IDataReader dr = cmd.ExecuteReader())
                                {
                                    // The result of `Read` is not checked. When no active product
                                    // matches, reading a column throws, and the catch below clears
                                    // the fields and reports "Registro Não Encontrado".
                                    dr.Read();

                                    decimal precoVenda = decimal.Parse(dr["PrecoVenda"].ToString());
                                    decimal precoCusto = decimal.Parse(dr["PrecoCusto"].ToString());

                                    // When `precoConsiderar` is "C", the cost price replaces the
                                    // sale price for both the unit and total fields.
                                    if (precoConsiderar == "C")
                                        precoVenda = precoCusto;

                                    txbCodProduto.Text = dr["Codigo"].ToString();
                                    txbNomeProduto.Text = dr["Descricao"].ToString();
                                    // "N2" formats with the current culture; under a comma-decimal
                                    // culture, 1234.5 becomes "1.234,50".
                                    txbPrecoVenda.Text = precoVenda.ToString("N2");
                                    txbPrecoVendaTotal.Text = precoVenda.ToString("N2");
                                    txbNCM.Text = dr["NCM"].ToString();
                                    cmbCSTPISCOFINS.Text = dr["CSTPisCofins"].ToString();

                                    // Quantity starts at 1, which is why the total is set equal to
                                    // the unit price above.
                                    txbQuantidade.Text = "1";

                                    // Column 0 is `prd.Codigo`. The tax lookup runs while this
                                    // reader is still open.
                                    buscaTributacaoProduto(Convert.ToInt32(dr[0].ToString()));
                                }
                            }
                            catch (Exception ex)
                            {
                                txbCodProduto.Text = "";
                                txbBuscaProduto.Text = "";
                                txbNomeProduto.Text = "";
                                MessageBox.Show(ex.Message + "Registro Não Encontrado !!!",
                                   "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbBuscaProduto.Focus();
                            }
                            // Runs on both success and failure, so the search box is always
                            // emptied after a code lookup.
                            txbBuscaProduto.Text = "";
                        }

                        else
                        {
                            // Matches the description anywhere, since the parameter is wrapped in
                            // "%" on both sides, and only active products priced for this company.
                            string query = "select prd.Codigo, Descricao, PrecoVenda, PrecoCusto, NCM, prd.CSTPisCofins from Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo where Descricao like " +
                                " @busca and Ativo = 'S' and pre.CodEmp = @codEmp ";
                            SqlCommand cmd = new SqlCommand(query, conn.conectar());
                            cmd.Parameters.AddWithValue("@busca", "%" + txbBuscaProduto.Text + "%");
                            cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                            conn.conectar();
                            SqlDataReader dr = cmd.ExecuteReader();

                            // When there are no matches, the user is told, the item fields are
                            // cleared and the connection is closed before returning, because this
                            // path skips the disconnect at the end of the try.
                            if(!dr.HasRows)
                            {
                                MessageBox.Show("Registro não encontrado!",
                                       "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbCodProduto.Text = "";
                                txbNomeProduto.Text = "";
                                txbBuscaProduto.Text = "";
                                conn.desconectar();
                                txbBuscaProduto.Focus();
                                return;
                            }

                            else
                            {
                                int count = 0;
                                int desc_cod = 0;
                                string desc_nome = "", desc_preco = "", desc_ncm = "", desc_cst = "";
                                // Reads every match and keeps only the last one's values, while
                                // `count` records how many there were. Unlike the code path, the
                                // price string is copied as stored, without "N2" formatting.
                                while (dr.Read())
                                {
                                    desc_cod = Convert.ToInt32(dr["Codigo"].ToString());
                                    desc_nome = dr["Descricao"].ToString();

                                    if (precoConsiderar == "C")
                                        desc_preco = dr["PrecoCusto"].ToString();
                                    else
                                        desc_preco = dr["PrecoVenda"].ToString();

                                    desc_ncm = dr["NCM"].ToString();
                                    desc_cst = dr["CSTPisCofins"].ToString();
                                    desc_cod = Convert.ToInt32(dr[0].ToString());
                                    count++;
                                }

                                // With exactly one match, its values are used directly; two or
                                // more open the product search dialog instead.
                                if (count == 1)
                                {
                                    txbCodProduto.Text = desc_cod.ToString();
                                    txbNomeProduto.Text = desc_nome;
                                    txbPrecoVenda.Text = desc_preco;
                                    txbPrecoVendaTotal.Text = desc_preco;
                                    txbNCM.Text = desc_ncm;
                                    cmbCSTPISCOFINS.Text = desc_cst;
                                    txbQuantidade.Text = "1";
                                    buscaTributacaoProduto(desc_cod);
                                }
                                else
                                {
                                    // The connection is closed before the modal dialog opens.
                                    // `codigo` is reset to 0 so a cancelled dialog can be told
                                    // apart from a choice, and `pesquisa` passes the typed text
                                    // in. On return, `pesquisa` holds the chosen description.
                                    conn.desconectar();
                                    parametros.codigo = 0;
                                    parametros.pesquisa = txbBuscaProduto.Text;
                                    PesquisaProduto form = new PesquisaProduto(parametros.CodEmpresa, false);
                                    form.ShowDialog();

                                    if (parametros.codigo != 0)
                                    {
                                        txbCodProduto.Text = parametros.codigo.ToString();
                                        txbNomeProduto.Text = parametros.pesquisa;

                                        // The dialog returns both prices, and `precoConsiderar`
                                        // picks which one to use, as in the other paths.
                                        if (precoConsiderar == "C")
                                        {
                                            txbPrecoVenda.Text = parametros.precocusto;
                                            txbPrecoVendaTotal.Text = parametros.precocusto;
                                        }
                                        else
                                        {
                                            txbPrecoVenda.Text = parametros.precovendanota;
                                            txbPrecoVendaTotal.Text = parametros.precovendanota;
                                        }
                                        

                                        txbNCM.Text = parametros.ncm;
                                        cmbCSTPISCOFINS.Text = parametros.cstpiscofins;

                                        txbQuantidade.Text = "1";


                                        int codigoProd = parametros.codigo;
                                        buscaTributacaoProduto(codigoProd);
                                    }
                                    else txbBuscaProduto.Focus();

                                    
                                }
                                txbBuscaProduto.Text = "";
                            }

                            
                        }
                    }
                    // Closes the connection opened by either lookup path when it finishes
                    // normally.
                    conn.desconectar();
                }
                catch(Exception ex)
                {
                    // Catches failures not handled above, including those from the description
                    // search and `buscaTributacaoProduto`.
                    MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the pending-notes dialog only when `listaNotas` has entries. A positive
        /// `parametros.codigo` on return is the chosen note, which is then loaded into the form.
        /// </summary>
        private void btnNFEPendente_Click(object sender, EventArgs e)
        {
            if (listaNotas.Count > 0)
            {
                parametros.codigo = 0;
                Principal.Aplicacoes.NotasFiscaisPendentes notas = new NotasFiscaisPendentes(parametros.CodEmpresa);
                notas.ShowDialog();

                if (parametros.codigo > 0)
                {
                    txbCodigo.Text = parametros.codigo.ToString();
                    buscaNotaTudo();
                }
            }
        }

        /// <summary>
        /// Shows the company certificate's validity period, subject, issuer, serial number and
        /// thumbprint. The certificate is loaded first, so a loading error is reported before the
        /// connectivity check runs.
        /// </summary>
        private void informaçõesDoCertificadoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var certificadoEmpresa = new CertificadoEmpresa(conn);

            if (!certificadoEmpresa.Carregar(parametros.CodEmpresa, out var cert, out var mensagemErro))
            {
                MessageBox.Show(mensagemErro, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!IsConnected())
            {
                MessageBox.Show("Não foi possível acessar o serviço da Nota Fiscal, verifique a conexão com a internet");
                return;
            }

            var cert2 = cert;
            var info =
                $"Data validade inicial: " +
                $"{cert2.NotBefore}" +
                $"\r\n" +
                $"\r\n" +
                $"Data validade final: " +
                $"{cert2.NotAfter}" +
                $"\r\n" +
                $"\r\n" +
                $"Sujeito/Pessoa: " +
                $"{cert2.Subject}" +
                $"\r\n" +
                $"\r\n" +
                $"Emissor: " +
                $"{cert2.Issuer}" +
                $"\r\n" +
                $"\r\n" +
                $"Serial Number: " +
                $"{cert2.SerialNumber}" +
                $"\r\n" +
                $"\r\n" +
                $"Thumbprint: " +
                $"{cert2.Thumbprint}";


            MessageBox.Show(info);
        }

        /// <summary>
        /// Releases the ACBr NF-e component when the form closes; nothing on this form should use
        /// `ACBrNFe` after this point.
        /// </summary>
        private void EmissaoNFE_FormClosing(object sender, FormClosingEventArgs e)
        {
            ACBrNFe.Dispose();
        }

        /// <summary>
        /// Writes the stored XML of a sent or cancelled note to a chosen folder. Notes with an
        /// empty, PROCESSANDO or PENDENTE status are refused.
        /// </summary>
        private void exportarXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Pesquise a nota para exportar o XML!");
                txbCodigo.Focus();
            }

            else if (txbStatusNFe.Text == "" || txbStatusNFe.Text == "PROCESSANDO" || txbStatusNFe.Text == "PENDENTE")
            {
                MessageBox.Show("Nota fiscal deve estar enviada para exportar o XML!");
            }

            else
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                string folderPath = "";
                // A cancelled folder dialog leaves `folderPath` empty, which is reported below.
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    folderPath = folderBrowserDialog1.SelectedPath;
                }

                if (folderPath == "")
                {
                    MessageBox.Show("Pasta não pode ficar em branco!");
                }

                else
                {
                    conn.desconectar();
                    string xml = "", xmlCan = "";

                    // This declares a local `comando` that hides the form's shared command inside
                    // this block, so the shared one's parameters are left as they were.
                    string querySelect = "select xmlNfe, xmlCancelamento from NotaFiscalC WHERE CodEmp = @codEmp and NumeroNota = @numeroNota and ModeloNota = 'NFE'";
                    SqlCommand comando = new SqlCommand(querySelect, conn.conectar());
                    comando.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                    comando.Parameters.AddWithValue("@numeroNota", txbCodigo.Text);
                    conn.conectar();
                    SqlDataReader dr = comando.ExecuteReader();

                    // Only the first matching row is read; with no row, `xml` stays empty and the
                    // not-found message is shown.
                    if (dr.Read())
                    {
                        xml = dr["XmlNFE"].ToString();
                        xmlCan = dr["XmlCancelamento"].ToString();
                    }
                    conn.desconectar();

                    if (xml == "")
                    {
                        MessageBox.Show("XML não encontrado para esta nota fiscal!");
                    }

                    else
                    {

                        if (System.IO.Directory.Exists(folderPath))
                        {

                            if(txbStatusNFe.Text == "ENVIADA")
                            {
                                // The writer overwrites any existing file of the same name, so
                                // exporting the same note twice to one folder leaves a single
                                // copy. The file is named after the access key in
                                // txbChaveNFE.
                                using (StreamWriter sw = new StreamWriter(folderPath + "\\" + txbChaveNFE.Text + ".xml", false))
                                {
                                    sw.WriteLine(xml);
                                }
                            }else if (txbStatusNFe.Text == "CANCELADA")
                            {

                                // For a cancelled note, the cancellation XML is written instead,
                                // under the same key-based file name. The emptiness check above
                                // tests only `XmlNFE`.
                                using (StreamWriter sw = new StreamWriter(folderPath + "\\" + txbChaveNFE.Text + ".xml", false))
                                {
                                    sw.WriteLine(xmlCan);
                                }
                                
                            }
                            

                            MessageBox.Show("Xml exportado com sucesso!");
                        }

                        else
                        {
                            MessageBox.Show("Pasta escolhida não existe");
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Delegates to `enviarEmailNFe`, which does the email work.
        /// </summary>
        private void enviarEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            enviarEmailNFe();
        }

        /// <summary>
        /// Puts back the "0,00" default when the reduction field is left empty, so later parsing
        /// sees a number.
        /// </summary>
        private void txbRedICMS_Leave_1(object sender, EventArgs e)
        {
            if(txbRedICMS.Text == "")
            {
                txbRedICMS.Text = "0,00";
            }
        }

        /// <summary>
        /// Lets the user pick a certificate through the Unimake selection screen and saves its
        /// thumbprint in the company's `CertificadoDigital` column. A null result means nothing was
        /// chosen, and nothing is changed.
        /// </summary>
        private void selecionarCertificadoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Unimake.Security.Platform.CertificadoDigital certificado = new Unimake.Security.Platform.CertificadoDigital();
            X509Certificate2 x509Certificate = certificado.AbrirTelaSelecao();

            if (x509Certificate == null)
            {
                return;
            }
            else
            {
                // Only the thumbprint is stored, not the certificate itself.
                string thumbPrint = x509Certificate.Thumbprint;

                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "update Empresa set CertificadoDigital = @certificado where Codigo = @codEmp";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@certificado", thumbPrint);
                    comando.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                    comando.ExecuteNonQuery();
                    comando.Parameters.Clear();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void inutilizarNFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Botões

        /// <summary>
        /// Starts `gerarPDFAsync` without awaiting it, so the click handler returns at the first
        /// await while the rest continues afterwards on the UI context.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e)
        {
            gerarPDFAsync();
        }

        /// <summary>
        /// Renders the DANFE of a sent note to a PDF file. It checks the note, reads the print
        /// orientation, loads the stored XML into ACBr, asks where to save and prints to that file.
        /// </summary>
        private async Task gerarPDFAsync()
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Busque a nota fiscal para salvar em PDF");
                txbCodigo.Focus();
                return;
            }
            if(txbStatusNFe.Text != "ENVIADA")
            {
                MessageBox.Show("A nota fiscal deve estar enviada para gerar o pdf");
                txbCodigo.Focus();
                return;
            }


            ImpressaoDANFE impressaoDanfe = new ImpressaoDANFE();
            impressaoDanfe.ShowDialog();

            // The orientation is read from the ini file after the `ImpressaoDANFE` dialog closes.
            // Any value other than RETRATO or PAISAGEM leaves `ACBrNFe`'s current `TipoDANFE`
            // unchanged.
            string tipoimpressao = ini.IniReadValue("IMPRESSAO", "IMPRESSAODANFE");

            if (tipoimpressao == "RETRATO")
            {
                ACBrNFe.Config.DANFe.TipoDANFE = TipoDANFE.tiRetrato;
            }
            else if (tipoimpressao == "PAISAGEM")
            {
                ACBrNFe.Config.DANFe.TipoDANFE = TipoDANFE.tiPaisagem;
            }

            try
            {
                string nomearquivo = "";
                string dataemissao = "";
                string xml = "";
                string xmlcancelamento = "";
                string nomeCliente = "";

                conn.desconectar();
                // `isnull(NomeArquivoXML,0)` turns a null file name into "0", so both "0" and an
                // empty name below mean no XML was recorded.
                string query2 = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, DataEmissao, XMLNFE, XMLCancelamento, NomeCliente from NotaFiscalC where NumeroNota = @numeroNota and CodEmp = @codEmp and ModeloNota = 'NFE'";
                SqlCommand cmd2 = new SqlCommand(query2, conn.conectar());
                cmd2.Parameters.AddWithValue("@numeroNota", txbCodigo.Text);
                cmd2.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader r2 = cmd2.ExecuteReader();


                // With no matching row, `nomearquivo` stays empty and the method stops at the
                // check below.
                if (r2.Read())
                {
                    dataemissao = r2["DataEmissao"].ToString();
                    nomearquivo = r2["NomeArquivoXML"].ToString();
                    xml = r2["XMLNFE"].ToString();
                    xmlcancelamento = r2["XMLCancelamento"].ToString();
                    nomeCliente = r2["NomeCliente"].ToString();
                }
                conn.desconectar();

                if (nomearquivo == "0" || nomearquivo == "")
                {
                    MessageBox.Show("XML não foi gerado para essa nota!");
                    return;
                }

                // The list is cleared before loading, so only this note's XML is in ACBr when
                // `ImprimirPDF` runs.
                ACBrNFe.LimparLista();
                ACBrNFe.CarregarXML(xml);


                string nomeArquivo = "";
                using (SaveFileDialog salvarDialogo = new SaveFileDialog())
                {
                    salvarDialogo.Title = "Salvar NFe em PDF";
                    salvarDialogo.Filter = "Arquivos PDF (*.pdf)|*.pdf";
                    salvarDialogo.DefaultExt = "pdf";
                    salvarDialogo.AddExtension = true;

                    // Sugere o nome do arquivo (NOTA_FISCAL_{numero}_{cliente}.pdf)
                    string nomeArquivoSugerido = $"NOTA_FISCAL_{txbCodigo.Text}_{nomeCliente}.pdf";
                    // For note 123 and customer "CLIENTE X", this suggests
                    // "NOTA_FISCAL_123_CLIENTE X.pdf"; the customer name is inserted as stored.
                    salvarDialogo.FileName = nomeArquivoSugerido;
                    // Cancelling the save dialog returns before any file is created.
                    if (salvarDialogo.ShowDialog() == DialogResult.OK)
                    {
                        nomeArquivo = salvarDialogo.FileName;
                    }
                    else return;
                }
                // `FileMode.Create` replaces an existing file of that name, and `FileShare.None`
                // keeps other processes out until the stream is disposed.
                using (var aStream = new FileStream(nomeArquivo, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // Use Task.Run para imprimir o PDF em outra thread e não travar a UI
                    await Task.Run(() => ACBrNFe.ImprimirPDF(aStream));
                    // The stream is flushed before the using block closes it, so the whole PDF is
                    // on disk before the success message.
                    await aStream.FlushAsync();
                }
                // Notifica o usuário de que o PDF foi gerado com sucesso.
                MessageBox.Show("PDF gerado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Covers database, ACBr and file errors from the try block. The status checks and
                // the orientation setup run before it.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores the "0,00" default when the deferral field is left empty.
        /// </summary>
        private void txbDiferido_Leave(object sender, EventArgs e)
        {
            if (txbDiferido.Text == "")
            {
                txbDiferido.Text = "0,00";
            }
        }
        /// <summary>
        /// Generates the XML for an unsent note through `doc.emitirNFE`; sent notes are sent to the
        /// export menu item instead. The success message follows whenever the call returns.
        /// </summary>
        private void gerarXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Busque uma nota para gerar o XML!");
            }

            else if (txbStatusNFe.Text == "ENVIADA")
            {
                MessageBox.Show("Para gerar o XML de uma nota enviada, você deve seguir o seguinte passo!\n" +
                    "Menu Fiscal > Exportar XML");
            }

            else
            {
                string caminho_xml = doc.emitirNFE(parametros.CodEmpresa, txbCodigo.Text, false, ACBrNFe, true);
                MessageBox.Show("XML gerado com sucesso!!!");
            }
        }

        /// <summary>
        /// Defaults an empty freight value to "0,00" and parses it with the current culture, so
        /// non-numeric text throws here. A negative value keeps focus in the field and skips
        /// recalculation; otherwise the note totals are updated and then the payment totals.
        /// </summary>
        private void txbValorFrete_Leave(object sender, EventArgs e)
        {
            if (txbValorFrete.Text == "") txbValorFrete.Text = "0,00";

            if (Decimal.Parse(txbValorFrete.Text) < 0)
            {
                MessageBox.Show("Frete não pode ser negativo!");
                txbValorFrete.Focus();
            }
            else
            {
                atualizaTotais();
                atualizaTotaisPagamento();
            }
        }

        #endregion

        /// <summary>
        /// Standard form disposal: designer components are released only on an explicit dispose
        /// (`disposing` true), then the base class finishes the cleanup.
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
