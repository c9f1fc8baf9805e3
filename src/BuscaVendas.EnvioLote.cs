/*
 * Provides a sales search form's actions on the selected sale (codigovenda) or on every row listed
 * in dgvVendas. The single-sale actions queue a reprint of a comanda based on its type, email a
 * boleto, replay TEF card transactions through PagamentoTEF and optionally print their receipts,
 * or emit an NFC-e. The batch actions walk the grid, calling doc.emitirNFCE or doc.inutilizarNFCE
 * for each row while an EnviandoSAT window shows progress, and then reload the grid with
 * chamaBuscaVenda. The product search box turns typed text into a code and name through one of
 * three lookups: barcode or number, a "/"-prefixed manufacturer code, or a description. When the
 * match is not unique, it falls back to the PesquisaProduto dialog, which returns its choice
 * through the shared parametros fields. Every query calls conn.desconectar() before building its
 * command on conn.conectar().
 */
using ACBrLib.Core.PosPrinter;
using Principal.Aplicacoes;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Unimake.Unidanfe;


namespace Principal
{
    public partial class BuscaVendas : Form
    {
        /// <summary>
        /// Reads the Tipo of the comanda in codComandaC and queues a reprint through
        /// comanda.insereImpressao: "IMPDELIVERY" for type D, "IMPBALCAO" for type B. Type C is
        /// refused with a message, and any other or missing type sets no flag, so nothing happens.
        /// </summary>
        private void reimprimirComandaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zero means no sale is selected. The lookup below uses codComandaC, not codigovenda.
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
                return;
            }

            bool imprimirDelivery = false;
            bool imprimirBalcao = false;
            bool imprimirManual = false;

            // The old connection is closed first, and the command is built on the connection
            // returned by conn.conectar(). The same order recurs in every query in this file.
            conn.desconectar();
            string sqlTipoComanda = "SELECT Tipo from ComandaC where Codigo = @codigo";
            SqlCommand comm2 = new SqlCommand(sqlTipoComanda, conn.conectar());
            // A null codComandaC is sent as an empty string, so the parameter itself is never
            // null.
            comm2.Parameters.AddWithValue("@codigo", (object)codComandaC ?? "");
            conn.conectar();

            using (IDataReader dr = comm2.ExecuteReader())
            {
                // With no matching row, Read returns false and tipo stays "". None of the three
                // flags is then set, and the method ends silently.
                string tipo = dr.Read() ? dr["Tipo"].ToString() : "";
                if (tipo == "B")
                    imprimirBalcao = true;
                else if (tipo == "D")
                    imprimirDelivery = true;
                else if (tipo == "C")
                    imprimirManual = true;
            }

            // Only one flag can be true, because the checks above set at most one.
            if(imprimirManual == true)
            {
                MessageBox.Show("Não é possível reimprimir comanda para mensa, somente para Delivery e Balcão");
                return;
            }
            else if (imprimirDelivery == true)
            {
                try
                {
                    // A false return shows a message. An exception from the call is caught and
                    // ignored, so in that case the user sees nothing.
                    if (comanda.insereImpressao(codComandaC, "IMPDELIVERY", "TESTE", "", codigoempresa, "", codComandaC) == false)
                    {
                        MessageBox.Show("Não foi possível enviar a impressão para o servidor");
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (imprimirBalcao == true)
            {
                try
                {
                    // Same as the delivery branch, but with the "IMPBALCAO" tag.
                    if (comanda.insereImpressao(codComandaC, "IMPBALCAO", "TESTE", "", codigoempresa, "", codComandaC) == false)
                    {
                        MessageBox.Show("Não foi possível enviar a impressão para o servidor");
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Acts only when pdEmiteBoletoVenda is "S"; otherwise the click does nothing.
        /// boleto.enviarBoletoEmail returns "OK" on success, and any other string it returns is
        /// shown to the user as the error text.
        /// </summary>
        private void enviarBoletoEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pdEmiteBoletoVenda == "S")
            {
                string rtnBol = boleto.enviarBoletoEmail(codigovenda.ToString(), codigoempresa, "");
                if (rtnBol != "OK")
                    MessageBox.Show(rtnBol);
                else
                    MessageBox.Show("Email enviado com sucesso!");
            }
        }
        /// <summary>
        /// Loads every ContaReceber row tied to the selected sale and replays each card entry in
        /// the PagamentoTEF dialog. The replay uses the stored NSU, amount and original date and
        /// time. The returned customer and merchant receipts are printed only when
        /// impressaocentralizador is "S".
        /// </summary>
        private void reimprimirTEFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<receberCancelaTEF> tefs = new List<receberCancelaTEF>();

            conn.desconectar();
            // The join with VendaC gives each payment row the sale's DataHora and Usuario, which
            // the replay needs.
            string query = "select rec.TipoPagamento, rec.NSUHost, rec.Bandeira, rec.Valor, vc.DataHora, vc.Usuario, vc.Codigo, rec.DebitoCredito from ContaReceber rec inner join VendaC vc on rec.CodVendaC = vc.Codigo where codvendac = '" + codigovenda.ToString() + "'";
            SqlCommand comm = new SqlCommand(query, conn.conectar());
            conn.conectar();
            // Rows are copied into receberCancelaTEF objects so the connection can be closed
            // before any dialog opens.
            SqlDataReader dr = comm.ExecuteReader();
            if (dr.HasRows == true)
            {
                while (dr.Read())
                {
                    receberCancelaTEF item = new receberCancelaTEF();
                    item.bandeira = dr["Bandeira"].ToString();
                    // A NULL DataHora or Valor becomes an empty string, which Convert.ToDateTime
                    // and decimal.Parse reject with a FormatException. The loop has no catch
                    // around it.
                    item.dataHora = Convert.ToDateTime(dr["DataHora"].ToString());
                    item.usuario = dr["Usuario"].ToString();
                    item.codigoVenda = dr["Codigo"].ToString();
                    item.valorReceber = decimal.Parse(dr["Valor"].ToString());
                    item.creditoDebito = dr["DebitoCredito"].ToString();
                    item.tipoPagamento = dr["TipoPagamento"].ToString();
                    item.nsuHost = dr["NSUHost"].ToString();
                    tefs.Add(item);
                }
            }
            conn.desconectar();
            if (tefs.Count > 0)
            {
                for (int i = 0; i < tefs.Count; i++)
                {
                    // Rows with an empty Bandeira and rows whose TipoPagamento is PIX are skipped;
                    // only the remaining entries are replayed.
                    if (tefs[i].bandeira != "")
                    {
                        if (tefs[i].tipoPagamento != "PIX")
                        {
                            // The original sale moment is split into yyyyMMdd and HHmmss parts;
                            // for example, 14:05:09 becomes "140509".
                            string dataVendaFormatada = tefs[i].dataHora.ToString("yyyyMMdd");
                            string horaVendaFormatada = tefs[i].dataHora.ToString("HHmmss");
                            string rede = "";
                            string formatado = tefs[i].valorReceber.ToString("0.00");
                            string ipSitef = pd.buscaParametroDinamico("IP_TEF", codigoempresa, "TEF", "NÚMERO DO IP DO TEF FORNECIDO PELA SITEF", "");
                            string numeroEmpresaSitef = pd.buscaParametroDinamico("NUMERO_EMPRESA_TEF", codigoempresa, "TEF", "NÚMERO DA EMPRESA FORNECIDO PELA SITEF", "");
                            // The terminal number from txbTerminal is zero-padded to eight digits,
                            // so "12" becomes "00000012". Non-numeric text makes int.Parse throw.
                            string numeroTerminalSitef = int.Parse(txbTerminal.Text).ToString("D8");
                            // The formatted amount is passed both as a double and as text,
                            // together with the stored NSU, the date and time parts, the user and
                            // the DebitoCredito value.
                            PagamentoTEF finalizarPagamento = new PagamentoTEF(Convert.ToDouble(formatado), null, false, null, "", false, formatado, tefs[i].nsuHost, dataVendaFormatada, horaVendaFormatada, tefs[i].usuario, rede, ipSitef, numeroEmpresaSitef, numeroTerminalSitef, string.Empty, tefs[i].creditoDebito, 113, 1);
                            finalizarPagamento.ShowDialog();
                            // A single unapproved replay stops the whole loop, so later card
                            // entries of the same sale are not reprinted.
                            if (finalizarPagamento.aprovada == false)
                            {
                                MessageBox.Show("Não foi possível reimprimir o TEF, verifique!!!");
                                return;
                            }

                            // When impressaocentralizador is not "S", the dialog is the only
                            // output of the reprint.
                            if (impressaocentralizador == "S")
                            {
                                ImpressaoACBR imp = new ImpressaoACBR();
                                try
                                {
                                    // Each receipt prints only if it is neither null nor empty.
                                    // Both prints share one try, so a failure on the customer copy
                                    // also skips the merchant copy.
                                    if (finalizarPagamento.comprovanteCliente != null)
                                        if (finalizarPagamento.comprovanteCliente != "")
                                        {
                                            imp.impressaoTEF(finalizarPagamento.comprovanteCliente, posPrinter);
                                        }

                                    if (finalizarPagamento.comprovanteEstabelecimento != null)
                                        if (finalizarPagamento.comprovanteEstabelecimento != "")
                                        {
                                            imp.impressaoTEF(finalizarPagamento.comprovanteEstabelecimento, posPrinter);
                                        }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Não foi possível imprimir o TEF, verifique a impressora: " + ex.Message);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs only on Enter. Depending on the first character, it resolves the typed text by
        /// barcode or code, by manufacturer code after "/", or by description, and fills
        /// txbCodProduto and txbNomeProduto. Ambiguous text searches hand over to the
        /// PesquisaProduto dialog.
        /// </summary>
        private void txbBuscaProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string precomedio = "";
                try
                {
                    // Empty input just clears both result boxes.
                    if (txbBuscaProduto.Text == "")
                    {
                        txbCodProduto.Text = "";
                        txbNomeProduto.Text = "";
                        return;
                    }

                    int codigo = 0;
                    string nome = "";
                    decimal preco = 0;
                    decimal precocusto = 0;

                    // The first character picks the path: "789..." goes to barcode or code, "/ABC"
                    // to manufacturer, and "arroz" to description.
                    if (char.IsDigit(txbBuscaProduto.Text[0]))
                    {
                        try
                        {
                            // A nonzero result from the barcode lookup is used as the product code.
                            // A zero result leaves the typed text to be used as the internal
                            // product code.
                            int tem = buscaProd.buscaProdutoEAN(txbBuscaProduto.Text);
                            // Text that is not all digits, such as "12a", makes int.Parse throw.
                            // The catch below then reports the record as not found.
                            if (tem != 0)
                                codigo = tem;
                            else
                                codigo = int.Parse(txbBuscaProduto.Text);
                            conn.desconectar();
                            // Price columns have '.' replaced by ',' in SQL before decimal.Parse
                            // reads them with the current culture. Only active products with a
                            // price row for parametros.CodEmpresa match.
                            string query = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM, REPLACE(PrecoVendaPrazo, '.', ',')as PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE prd.codigo = '" + codigo.ToString() + "' and Ativo = 'S'" +  " and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                            SqlCommand comm2 = new SqlCommand(query, conn.conectar());
                            conn.conectar();
                            using (IDataReader dr = comm2.ExecuteReader())
                            {
                                // If no row matches, Read returns false and reading dr[0] throws.
                                // The catch then shows the "not found" message.
                                dr.Read();
                                codigo = int.Parse(dr[0].ToString());
                                nome = dr[1].ToString();
                                preco = decimal.Parse(dr[3].ToString());
                                precocusto = decimal.Parse(dr[2].ToString());
                            }
                        }
                        catch (Exception)
                        {
                            txbNomeProduto.Focus();
                            txbCodProduto.Text = "";
                            txbNomeProduto.Text = "";
                            MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txbBuscaProduto.Focus();
                            return;
                        }
                        VerificaPrecoPromocaoProduto promocao = new VerificaPrecoPromocaoProduto();
                        // A nonzero promotional price replaces both preco and precocusto.
                        // buscaPrecoPromocao is called again for each value it supplies.
                        if (promocao.buscaPrecoPromocao(codigo, parametros.CodEmpresa) != 0)
                        {
                            preco = promocao.buscaPrecoPromocao(codigo, parametros.CodEmpresa);
                            precocusto = promocao.buscaPrecoPromocao(codigo, parametros.CodEmpresa);
                            precomedio = "S";
                        }
                        txbNomeProduto.Text = nome;
                        txbCodProduto.Text = codigo.ToString();
                    }
                    else
                    {
                        bool pesqFabricante = txbBuscaProduto.Text.ToCharArray()[0].ToString() == "/";
                        if (pesqFabricante)
                        {
                            string aux = txbBuscaProduto.Text;
                            // Strips the leading slash, so "/ABC123" searches for CodFabricante
                            // "ABC123".
                            aux = aux.Remove(0, 1);
                            conn.desconectar();
                            // TOP 3 is enough to tell exactly one match apart from several.
                            string query = "SELECT top 3 prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ',') as PrecoVenda, NCM FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE CodFabricante = @fabricante and Ativo = 'S'" + " and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "' ";
                            SqlCommand comm2 = new SqlCommand(query, conn.conectar());
                            comm2.Parameters.AddWithValue("@fabricante", aux);
                            conn.conectar();
                            SqlDataReader dr = comm2.ExecuteReader();
                            if (dr.HasRows == false)
                            {
                                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbCodProduto.Text = "";
                                txbNomeProduto.Text = "";
                                conn.desconectar();
                                txbNomeProduto.Focus();
                                return;
                            }
                            int tot = 0;
                            int cod = 0;
                            string nom = "";
                            string ncm = "";
                            string prv = "";
                            // Counts the rows, at most three, and keeps the values of the last row
                            // read.
                            while (dr.Read())
                            {
                                cod = System.Convert.ToInt32(dr[0].ToString());
                                nom = dr[1].ToString();
                                ncm = dr[2].ToString();
                                prv = dr[3].ToString();
                                tot += 1;
                            }
                            // Here tot is 2 or 3, since zero rows returned earlier.
                            // parametros.codigo is reset to 0 before the dialog, so a cancelled
                            // dialog leaves it at 0 and focus goes back to the search box.
                            if (tot != 1)
                            {
                                conn.desconectar();
                                parametros.codigo = 0;
                                parametros.pesquisa = aux;
                                PesquisaProduto frm = new PesquisaProduto(parametros.CodEmpresa, true);
                                frm.ShowDialog();
                                if (parametros.codigo != 0)
                                {
                                    VerificaPrecoPromocaoProduto promocao = new VerificaPrecoPromocaoProduto();
                                    if (promocao.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa) != 0)
                                    {
                                        // "N2" gives grouped two-decimal text, e.g. 1234.5 becomes
                                        // "1,234.50" under en-US. The description branch below
                                        // uses plain ToString instead.
                                        parametros.precovendanota = promocao.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString("N2");
                                        parametros.precocusto = promocao.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString("N2");
                                        precomedio = "S";
                                    }
                                    // The name shown is whatever parametros.pesquisa holds after
                                    // the dialog closes.
                                    txbNomeProduto.Text = parametros.pesquisa;
                                    txbCodProduto.Text = parametros.codigo.ToString();
                                    // Sends Tab, or Shift+Tab if Shift was held, to move focus
                                    // past the search box.
                                    SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                                }
                                else
                                    txbBuscaProduto.Focus();
                            }
                            else
                            {
                                // Exactly one match: its code and name are shown directly, without
                                // the dialog.
                                txbNomeProduto.Text = nom;
                                txbCodProduto.Text = cod.ToString();
                            }
                        }
                        else
                        {
                            conn.desconectar();
                            // The parameter is wrapped in '%' on both sides, so "arroz" matches
                            // any active description that contains it.
                            string query = "SELECT top 3 prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM,  REPLACE(PrecoVendaPrazo, '.', ',')as PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE Descricao like  '%' + @descricao + '%' and Ativo = 'S'" + " and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                            SqlCommand comm2 = new SqlCommand(query, conn.conectar());
                            comm2.Parameters.AddWithValue("@descricao", txbBuscaProduto.Text);
                            conn.conectar();
                            SqlDataReader dr = comm2.ExecuteReader();
                            if (dr.HasRows == false)
                            {
                                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbCodProduto.Text = "";
                                txbNomeProduto.Text = "";
                                conn.desconectar();
                                txbNomeProduto.Focus();
                                return;
                            }
                            int tot = 0;
                            int cod = 0;
                            string nom = "";
                            string ncm = "";
                            string prv = "";
                            while (dr.Read())
                            {
                                cod = System.Convert.ToInt32(dr[0].ToString());
                                nom = dr[1].ToString();
                                ncm = dr[2].ToString();
                                prv = dr[3].ToString();
                                tot += 1;
                            }
                            if (tot != 1)
                            {
                                conn.desconectar();
                                parametros.codigo = 0;
                                parametros.pesquisa = txbBuscaProduto.Text;
                                // Opened with false here, while the manufacturer branch passes
                                // true.
                                PesquisaProduto frm = new PesquisaProduto(parametros.CodEmpresa, false);
                                frm.ShowDialog();
                                if (parametros.codigo != 0)
                                {
                                    VerificaPrecoPromocaoProduto promocao = new VerificaPrecoPromocaoProduto();
                                    if (promocao.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa) != 0)
                                    {
                                        // The promotional price is stored unformatted here, unlike
                                        // the "N2" text in the manufacturer branch.
                                        parametros.precovendanota = promocao.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString();
                                        parametros.precocusto = promocao.buscaPrecoPromocao(parametros.codigo, parametros.CodEmpresa).ToString();
                                        precomedio = "S";
                                    }
                                    txbNomeProduto.Text = parametros.pesquisa;
                                    txbCodProduto.Text = parametros.codigo.ToString();
                                    SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                                }
                                else
                                    txbBuscaProduto.Focus();
                            }
                            else
                            {
                                txbNomeProduto.Text = nom;
                                txbCodProduto.Text = cod.ToString();
                            }
                        }
                    }
                    // Closes the connection for every path that reaches the end of the try.
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    // Errors not caught earlier, including those from the dialog path, are shown
                    // with their message.
                    MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Clearing runs after success and after a caught error. The early returns inside
                // the try skip it and leave the typed text in place.
                txbBuscaProduto.Text = "";
            }
        }
        /// <summary>
        /// Emits the NFC-e for the selected sale unless no sale is selected or statusvenda is
        /// already "ENVIADA". The fifth argument is true here, while the batch handler passes
        /// false.
        /// </summary>
        private void gerarXMLNFCeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
                return;
            }
            if (statusvenda == "ENVIADA")
            {
                MessageBox.Show("Venda já enviada, verifique!");
                return;
            }
            string retorno = "";
            doc.emitirNFCE(codigoempresa, codigovenda.ToString(), usuario, "", true, false, out retorno, null);
        }
        /// <summary>
        /// Sends an NFC-e for each grid row whose fiscal status is not ENVIADA, INUTILIZADA or
        /// CONTINGENCIA. The EnviandoSAT window is updated before and after each send, and the grid
        /// is reloaded at the end.
        /// </summary>
        private async void enviarNFCeemLoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvVendas.Rows.Count <= 0)
            {
                MessageBox.Show("É necessário buscar as vendas para enviar a NFCe em lote!");
                return;
            }

            DialogResult confirm = MessageBox.Show(
                "Confirma envio de notas fiscais em lote?\n" +
                "Todas as notas fiscais listadas serão enviadas para SEFAZ!",
                "PDV",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1
            );

            if (confirm != DialogResult.Yes)
                return;

            EnviandoSAT telaStatus = new EnviandoSAT();
            telaStatus.Show();
            telaStatus.BringToFront();

            try
            {
                // The total is fixed before the loop, and the percentage uses integer division:
                // row 3 of 8 gives 300 / 8 = 37.
                int total = dgvVendas.Rows.Count;
                int processadas = 0;

                for (int i = 0; i < dgvVendas.Rows.Count; i++)
                {
                    // The sale code and fiscal status are read by column index, 0 and 5, so
                    // reordering grid columns changes what is read.
                    string codigoVenda = dgvVendas.Rows[i].Cells[0].Value?.ToString();
                    string statusFiscal = dgvVendas.Rows[i].Cells[5].Value?.ToString();

                    processadas++;
                    int progresso = (processadas * 100) / total;

                    // ✅ ATUALIZAÇÃO INICIAL
                    telaStatus.AtualizarStatus(
                        $"Preparando NFC-e da venda {codigoVenda} ({processadas} de {total})...",
                        progresso);

                    // Awaiting the delay hands control back to the message loop, so the status
                    // window can repaint.
                    await Task.Delay(300);

                    // ✅ IGNORA SE JÁ ENVIADA OU INUTILIZADA
                    if (statusFiscal == "ENVIADA" ||
                        statusFiscal == "INUTILIZADA" ||
                        statusFiscal == "CONTINGENCIA")
                    {
                        telaStatus.AtualizarStatus(
                            $"⚠️ Venda {codigoVenda} ignorada - Status: {statusFiscal}",
                            progresso);

                        await Task.Delay(3000);
                        continue;
                    }

                    // ✅ ATUALIZAÇÃO ANTES DO ENVIO REAL
                    telaStatus.AtualizarStatus(
                        $"Enviando NFC-e da venda {codigoVenda} para SEFAZ...",
                        progresso);

                    string retorno = "";

                    // ✅ EXECUÇÃO REAL DO ENVIO (roda em thread)
                    await Task.Run(() =>
                    {
                        doc.emitirNFCE(
                            codigoempresa,
                            codigoVenda,
                            usuario,
                            "",
                            false,
                            false,
                            out retorno,
                            null);
                    });

                    // ✅ ATUALIZAÇÃO DE SUCESSO OU ERRO
                    if (retorno == "OK")
                    {
                        telaStatus.AtualizarStatus(
                            $"✅ NFC-e da venda {codigoVenda} enviada com sucesso!",
                            progresso);
                    }
                    else
                    {
                        telaStatus.AtualizarStatus(
                            $"⚠️ Erro ao enviar NFC-e da venda {codigoVenda}\n{retorno}",
                            progresso);
                    }

                    // ✅ PAUSA VISUAL PARA O USUÁRIO VER O STATUS
                    await Task.Delay(3000);
                }

                // ✅ FINALIZAÇÃO
                telaStatus.AtualizarStatus(
                    "✅ Envio em lote finalizado com sucesso!",
                    100);

                await Task.Delay(2000);

                telaStatus.Close();

                // ✅ RECARREGA A TELA PARA ATUALIZAR STATUS VISUALMENTE
                chamaBuscaVenda();
            }
            catch (Exception ex)
            {
                // An exception from any row stops the remaining rows and closes the status window
                // before the error message.
                telaStatus.Close();

                MessageBox.Show(
                    "Erro ao enviar NFC-e em lote!\n\n" +
                    ex.Message,
                    "PDV",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same skip rules and progress arithmetic as the batch emission. Only rows with status
        /// PENDENTE are sent to doc.inutilizarNFCE, and Application.DoEvents pumps messages between
        /// status updates.
        /// </summary>
        private async void inutilizarNFCeEmLoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvVendas.Rows.Count <= 0)
                {
                    MessageBox.Show("É necessário buscar as vendas para inutilizar a NFCe em lote!");
                    return;
                }

                DialogResult confirm = MessageBox.Show(
                    "Confirma inutilização das NFCes em lote?\n" +
                    "Todas as notas fiscais listadas serão enviadas para SEFAZ!",
                    "PDV",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1
                );

                if (confirm != DialogResult.Yes)
                    return;

                EnviandoSAT telaStatus = new EnviandoSAT();
                telaStatus.Show();
              telaStatus.BringToFront();

                // As in the emission handler, row 3 of 8 reports 37 percent.
                int total = dgvVendas.Rows.Count;
                int processadas = 0;

                for (int i = 0; i < dgvVendas.Rows.Count; i++)
                {
                    string codigoVenda = dgvVendas.Rows[i].Cells[0].Value?.ToString();
                    string statusFiscal = dgvVendas.Rows[i].Cells[5].Value?.ToString();

                    processadas++;
                    int progresso = (processadas * 100) / total;

                    telaStatus.AtualizarStatus(
                        $"Processando venda {codigoVenda} ({processadas} de {total})...",
                        progresso);

                    // Lets the status window repaint before the next step.
                    Application.DoEvents();

                    // ✅ IGNORA SE JÁ ENVIADA OU INUTILIZADA
                    if (statusFiscal == "ENVIADA" ||
                        statusFiscal == "INUTILIZADA" ||
                        statusFiscal == "CONTINGENCIA")
                    {
                        telaStatus.AtualizarStatus(
                            $"⚠️ Venda {codigoVenda} ignorada - Status: {statusFiscal}",
                            progresso);

                        await Task.Delay(3000);
                        continue;
                    }

                    telaStatus.AtualizarStatus(
                        $"Enviando inutilização NFCe da venda {codigoVenda} para SEFAZ...",
                        progresso);

                    Application.DoEvents();

                    string retorno = "";

                    // Only PENDENTE rows are sent. For any other status not skipped above, retorno
                    // stays "" and the row is reported as an error with no detail.
                    if (statusFiscal == "PENDENTE")
                    {
                        await Task.Run(() =>
                        {
                            // Runs on a pool thread; the assignment to retorno is seen after the
                            // await returns.
                            retorno = doc.inutilizarNFCE(
                                codigoVenda,
                                codigoempresa);
                        });
                    }

                    // Only the exact text "OK" counts as success; otherwise the returned text is
                    // shown under the error line.
                    if (retorno == "OK")
                    {
                        telaStatus.AtualizarStatus(
                            $"✅ Venda {codigoVenda} inutilizada com sucesso!",
                            progresso);
                    }
                    else
                    {
                        telaStatus.AtualizarStatus(
                            $"⚠️ Erro ao inutilizar venda {codigoVenda}\n{retorno}",
                            progresso);
                    }

                    Application.DoEvents();
                    await Task.Delay(3000);
                }

                telaStatus.AtualizarStatus(
                    "✅ Processo finalizado com sucesso!",
                    100);

                // Keeps the final message visible for two seconds before the window closes and the
                // grid reloads.
                await Task.Delay(2000);

                telaStatus.Close();

                // ✅ RECARREGA GRID PARA ATUALIZAR STATUS VISUAL
                chamaBuscaVenda();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Erro ao inutilizar NFCes em lote!\n\n" +
                    ex.Message,
                    "PDV",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
