/*
 * Handles part of the point-of-sale form's work: it works out the cash drawer balance for the
 * terminal's open cash session, records the change given on a payment as a withdrawal, runs the
 * PIX checkout and the goods-exchange entry point, and looks up the sale's customer by code or by
 * partial name. The two balance methods first find the open CaixaC row for the terminal and
 * company. They then read one summed CaixaD value per movement type through the shared comando
 * object, clearing its parameters when they finish. The customer lookup and cashback handlers pass
 * data to and from modal dialogs through the shared parametros fields, and they rewrite desconto,
 * descontoCashBack and the sale total text box. Small helpers strip line breaks from a scanned
 * entry before inserting a quantity, wrap a string in a UTF-8 stream, and paint a coloured status
 * circle.
 */
using ACBrLib.BAL;
using ACBrLib.Core;
using ACBrLib.Core.BAL;
using ACBrLib.Core.PosPrinter;
using ACBrLib.PosPrinter;
using MetroFramework;
using MetroFramework.Controls;
using Microsoft.Toolkit.Uwp.Notifications;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Principal.Aplicacoes;
using Principal.Classes;
using QRCoder;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Principal
{
    public partial class PDV : Form
    {

        /// <summary>
        /// Returns abertura + venda + recebimento + acrescimo − retirada for the open cash session
        /// and stores the session code in the CodigoCaixa field. For example, opening 100, sales
        /// 250.50, receipts 30, additions 5 and withdrawals 80 give 305.50. If any query or parse
        /// fails, it shows a message and returns 0.
        /// </summary>
        private decimal verificaSaldoCaixa()
        {
            conn.desconectar();
            // Only a session with Status 'A' for this terminal and company counts. If no row is
            // found, CodigoCaixa keeps whatever value it already held.
            string sql = "SELECT Codigo from CaixaC where Terminal = @terminal and Status = 'A' and CodEmp = @codEmp";
            SqlCommand con = new SqlCommand(sql, conn.conectar());
            con.Parameters.AddWithValue("@terminal", txbTerminal.Text);
            con.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader leitura = con.ExecuteReader();
            if (leitura.HasRows == true)
            {
                // Each row overwrites CodigoCaixa, so when several open sessions match, the last
                // row read wins.
                while (leitura.Read() == true)
                {
                    CodigoCaixa = Convert.ToString(leitura["Codigo"]);

                }
               conn.desconectar();
            }
            //BUSCA ABERTURA
            try
            {
                conn.conectar();
                // comando is shared with other methods, so parameters left from an earlier command
                // are removed before this set is added.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@terminal", txbTerminal.Text);
                // A null parameter value would leave @caixa unsupplied when the command runs, so a
                // missing code is sent as an empty string.
                comando.Parameters.AddWithValue("@caixa", CodigoCaixa ?? "");
                // isnull turns "no rows" into 0, so the decimal.Parse below always receives a
                // number for this type.
                comando.CommandText = "select isnull(sum(DIN),0) as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'ABERTURA'";
                SqlDataReader leitura1 = comando.ExecuteReader();
                leitura1.Read();
                // The SQL decimal is turned into text and parsed back with the same current
                // culture, so the separators match.
                decimal abertura = decimal.Parse(leitura1["Valor"].ToString());
                conn.desconectar();

                //BUSCA VENDAS
                conn.conectar();
                comando.CommandText = "select isnull(sum(DIN),0) as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'VENDA'";
                SqlDataReader leituraVenda = comando.ExecuteReader();
                leituraVenda.Read();
                decimal saldoVenda = decimal.Parse(leituraVenda["Valor"].ToString());
                conn.desconectar();
                //BUSCA RECEBIMENTOS

                conn.conectar();
                // This CASE gives 0 when there are no rows and the sum when it is positive. A zero
                // or negative sum yields NULL, which becomes an empty string and makes
                // decimal.Parse throw. Control then goes to the catch, and the method returns 0.
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) > 0 then sum(DIN)end as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'RECEBIMENTO'";
                SqlDataReader leitura2 = comando.ExecuteReader();
                leitura2.Read();
                decimal recebimento = decimal.Parse(leitura2["Valor"].ToString());
                conn.desconectar();

                conn.conectar();
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) > 0 then sum(DIN)end as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'RETIRADA'";
                SqlDataReader leitura3 = comando.ExecuteReader();
                leitura3.Read();
                decimal retirada = decimal.Parse(leitura3["Valor"].ToString());
                conn.desconectar();

                conn.conectar();
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) > 0 then sum(DIN)end as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'ACRESCIMO'";
                SqlDataReader leitura4 = comando.ExecuteReader();
                leitura4.Read();
                decimal acrescimo = decimal.Parse(leitura4["Valor"].ToString());
                conn.desconectar();
                // Parameters are cleared so the next user of comando does not inherit @terminal
                // and @caixa.
                comando.Parameters.Clear();

                return ((saldoVenda + recebimento + abertura + acrescimo) - retirada);
            }
            catch
            {
                // Parameters are cleared on the failure path too, because an exception can come
                // after they were added.
                comando.Parameters.Clear();
                MessageBox.Show("Não existe valor a ser retirado");
                return 0;
            }

        }

        /// <summary>
        /// Computes the same session balance as verificaSaldoCaixa, but keeps the session code in a
        /// local variable. If the change amount fits within the balance, it inserts a RETIRADA row
        /// in CaixaD and returns true. It returns false when the balance query fails or the balance
        /// is too small, so the caller can react to either case.
        /// </summary>
        private bool geraTrocoPagamentos(string formaPagamento, string codigoVenda, string valorTroco)
        {
            decimal saldoacaixa;

            saldoacaixa = 0;
            string caixa = "";

            conn.desconectar();
            string sql = "SELECT Codigo from CaixaC where Terminal = @terminal and Status = 'A' and CodEmp = @codEmp";
            SqlCommand con = new SqlCommand(sql, conn.conectar());
            con.Parameters.AddWithValue("@terminal", txbTerminal.Text);
            con.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader leitura = con.ExecuteReader();
            if (leitura.HasRows == true)
            {
                while (leitura.Read() == true)
                {
                    caixa = Convert.ToString(leitura["Codigo"]);

                }
            }
            conn.desconectar();

            try
            {
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@terminal", txbTerminal.Text);
                comando.Parameters.AddWithValue("@caixa", caixa ?? "");
                comando.CommandText = "select isnull(sum(DIN),0) as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'ABERTURA'";
                SqlDataReader leitura1 = comando.ExecuteReader();
                leitura1.Read();
                decimal abertura = decimal.Parse(leitura1["Valor"].ToString());
                conn.desconectar();

                //BUSCA VENDAS
                conn.conectar();
                comando.CommandText = "select isnull(sum(DIN),0) as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'VENDA'";
                SqlDataReader leituraVenda = comando.ExecuteReader();
                leituraVenda.Read();
                decimal saldoVenda = decimal.Parse(leituraVenda["Valor"].ToString());
                conn.desconectar();
                //BUSCA RECEBIMENTOS

                conn.conectar();
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) > 0 then sum(DIN)end as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'RECEBIMENTO'";
                SqlDataReader leitura2 = comando.ExecuteReader();
                leitura2.Read();
                decimal recebimento = decimal.Parse(leitura2["Valor"].ToString());
                conn.desconectar();

                conn.conectar();
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) > 0 then sum(DIN)end as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'RETIRADA'";
                SqlDataReader leitura3 = comando.ExecuteReader();
                leitura3.Read();
                decimal retirada = decimal.Parse(leitura3["Valor"].ToString());
                conn.desconectar();

                conn.conectar();
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) > 0 then sum(DIN)end as Valor from CaixaD where Terminal = @terminal and CodCaixaC = @caixa and Tipo = 'ACRESCIMO'";
                SqlDataReader leitura4 = comando.ExecuteReader();
                leitura4.Read();
                decimal acrescimo = decimal.Parse(leitura4["Valor"].ToString());
                conn.desconectar();
                comando.Parameters.Clear();

                // Withdrawals are subtracted, so each change row inserted below lowers the balance
                // seen by later calls.
                saldoacaixa = (saldoVenda + recebimento + abertura + acrescimo) - retirada;
            }
            catch
            {
                comando.Parameters.Clear();
                MessageBox.Show("Não existe valor a ser retirado");
                return false;
            }

            // The change amount is parsed with the current culture. This parse sits outside the
            // try above.
            decimal valorRetirada = decimal.Parse(valorTroco);

            // An amount equal to the balance is accepted. With a balance of 50.00, a change of
            // 50.00 is recorded, but 50.01 is refused.
            if (valorRetirada <= saldoacaixa)
            {
                string valorTrocoString = valorTroco;
                // The amount is rewritten from comma-decimal text with dot thousands into
                // dot-decimal text for SQL Server. For example, "1.234,56" becomes "1234,56" and
                // then "1234.56".
                valorTrocoString = valorTrocoString.Replace(".", "");
                valorTrocoString = valorTrocoString.Replace(',', '.');
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@caixa", caixa ?? "");
                comando.Parameters.AddWithValue("@valor", valorTrocoString);
                comando.Parameters.AddWithValue("@terminal", txbTerminal.Text);
                // NomeCli tags the withdrawal with the payment form, for example "TROCO PGTO
                // DINHEIRO", and CodVenda links it to the sale.
                comando.Parameters.AddWithValue("@nomeCli", "TROCO PGTO " + formaPagamento);
                comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@codVenda", codigoVenda ?? "");
                // getdate() stamps the row with the database server's clock, not the terminal's.
                comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, DIN, Terminal, NomeCli, DataHora, Usuario, CodVenda) VALUES (@caixa, 'RETIRADA', @valor, @terminal, @nomeCli, getdate(), @usuario, @codVenda)";
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                return true;
            }
            else
            {
                MessageBox.Show("Valor da retirada não permitido! \nSaldo insuficiente para troco!", "Retirada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

        }

        /// <summary>
        /// Flips nfce between 0 and 1. The label shows "NFCE" while nfce is 0 and is blank while it
        /// is 1, so it reflects the value just set.
        /// </summary>
        private void menuEmiteNFCe_Click(object sender, EventArgs e)
        {

            if (nfce == 0)
            {
                lblSAT.Text = "";
                nfce = 1;

            }
            else
            {
                lblSAT.Text = "NFCE";
                nfce = 0;
            }
        }

     
        /// <summary>
        /// Encodes the XML text as UTF-8 and returns a readable stream over those bytes. The caller
        /// owns the stream.
        /// </summary>
        public static MemoryStream StringXmlToStreamUTF8(string strXml)
        {
            byte[] encodedString = new byte[strXml.Length];

            UTF8Encoding encoding = new UTF8Encoding();
            // GetBytes returns its own array sized to the encoded byte count, which can exceed the
            // character count. For example, "ção" takes 5 bytes.
            encodedString = encoding.GetBytes(strXml);

            MemoryStream ms = new MemoryStream(encodedString);
            // Puts the stream at its start so a reader gets the whole document.
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }

        /// <summary>
        /// Runs the PIX checkout. It applies the discount checks and refreshes the totals, checks
        /// container items, optionally asks for a salesperson, and then opens the payment dialog.
        /// The sale is saved only when that dialog reports a finished payment.
        /// </summary>
        private void pIXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvProdutoaa.RowCount > 0)
            {
               
                verificaDescontoAcrescimoProduto("PIX", txbVenda.Text);
                verificaDescontoScanntech(txbVenda.Text);
                verificaDescontoProgressivo(txbVenda.Text);
                // Totals are refreshed after the three discount checks and before
                // txbValorTotalVenda is read for the payment dialog.
                atualizaTotais();
                // A failed container check ends the checkout before any dialog opens.
                if (!verificaVasilhame()) return;

                if (pdUtilizaVendedorPDV == "S")
                {
                    VendedorPDV vendedor = new VendedorPDV();
                    vendedor.ShowDialog();
                    // A salesperson code of 0 means the dialog was closed without a choice, so the
                    // checkout stops.
                    if (vendedor.codigoVendedor != 0)
                        codigoVendedor = vendedor.codigoVendedor;
                    else
                        return;
                }
                FormaPagamentoPDV obj = new FormaPagamentoPDV("PIX", txbValorTotalVenda.Text, txbTerminal.Text, parametros.CodEmpresa, parametros.usuario, txbVenda.Text);
                    obj.ShowDialog();
                
                // The list is cleared whether or not payment finished, so a cancelled dialog
                // leaves nothing to record.
                listaPagamento.Clear();
                if (obj.finalizouPagamento)
                {
                    listaPagamento = obj.listaPagamento;
                    // listaPagamento must hold the dialog's payments before
                    // gravaVendaPagamentosSeguro runs.
                    gravaVendaPagamentosSeguro();
                }
            }
            else
            {
                MessageBox.Show("Insira um produto para finalizar a venda!");
            }
            
        }


        /// <summary>
        /// Returns the balance of one bank account as credits minus debits, counting only movements
        /// with estornado = 'N'. The result is dot-decimal text, for example credits 1500 and
        /// debits 250.75 give "1249.25".
        /// </summary>
        private string buscaSaldoAnterior(int codigoconta)
        {
            conn.desconectar();
            conn.conectar();
            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria where estornado = 'N' and tipocreditodebito = 'C' and CodConta = '" + codigoconta + "'";
            SqlDataReader leitura = comando.ExecuteReader();
            leitura.Read();

            // isnull makes an account with no movements contribute 0 instead of failing the parse.
            decimal creditos = decimal.Parse(leitura["Valor"].ToString());
            conn.desconectar();


            conn.desconectar();
            conn.conectar();
            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria where estornado = 'N' and tipocreditodebito = 'D' and CodConta = '" + codigoconta + "'";
            SqlDataReader leitura1 = comando.ExecuteReader();
            leitura1.Read();

            decimal debitos = decimal.Parse(leitura1["Valor"].ToString());
            conn.desconectar();

            // A negative result means debits exceed credits; it is passed on with its sign.
            decimal saldoanterior = (creditos - debitos);

            string valor = saldoanterior.ToString();
            // decimal.ToString writes no thousands separator, so with a comma decimal separator
            // "1249,25" becomes "1249.25".
            valor = valor.Replace(".", "");
            valor = valor.Replace(',', '.');
            return valor;

        }

        /// <summary>
        /// Asks for a user and password, checks the TROCA_MERCADORIA permission, and opens the
        /// exchange form with the shared printer, scale and scale-ready flag.
        /// </summary>
        private void trocaDeProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buscaPermissaoUsuario buspermgerente = new buscaPermissaoUsuario();
            // The credential fields are reset first so values left by an earlier dialog are not
            // read as a new login.
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha senhagerente = new UsuarioSenha("TROCA PDV");
            senhagerente.ShowDialog();

            string usuario = parametros.permissaousuario;
            string senha = parametros.permissaosenha;
            // UsuarioSenha fills these shared fields. Both being empty is treated as a cancelled
            // dialog.
            if (usuario == "" && senha == "") return;

            // A result of "N" means the user was not found or lacks the permission; any other
            // result opens the exchange form.
            if (buspermgerente.permissaoUsuario("permTrocaPDV", "PERMISSAO", "TROCA_MERCADORIA", usuario, senha, "VENDAS", "PERMITE CRIAR TROCA DE MERCADORIA") == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                TrocaPDV obj = new TrocaPDV(usuario, posPrinter, bal, balancaPDVIniciada);
                obj.ShowDialog();
            }

        }

        /// <summary>
        /// On Enter, resolves the typed text to an active NORMAL customer. Text that starts with a
        /// digit is looked up as an exact code; anything else is searched by name. When the sale
        /// already has items, the discount is then reset and the total redisplayed.
        /// </summary>
        private void txbNomeClienteInivioVendas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {

            }
            if (e.KeyCode == Keys.Return)
            {
                bool tem = false;
                conn.desconectar();
                try
                {
                    // An empty field clears the customer code and moves focus on; Shift+Enter
                    // sends "+{TAB}", which moves backwards.
                    if (txbNomeClienteInivioVendas.Text == "")
                    {
                        txbCodClienteInicioVendas.Text = "";
                        SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                        return;
                    }

                    // Text[0] is reachable only because the empty case returned above.
                    if (char.IsDigit(txbNomeClienteInivioVendas.Text[0]))
                    {
                        try
                        {
                            conn.desconectar();
                            string sql = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' and codigo = @codigo and TipoCliente = 'NORMAL'";
                            SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                            cmd.Parameters.AddWithValue("@codigo", txbNomeClienteInivioVendas.Text);
                            conn.conectar();
                            using (IDataReader rdr = cmd.ExecuteReader())
                            {
                                // When no customer has that code, Read returns false and reading
                                // rdr[0] throws. The catch then clears both fields and shows the
                                // not-found message.
                                rdr.Read();
                                txbCodClienteInicioVendas.Text = rdr[0].ToString();
                                txbNomeClienteInivioVendas.Text = rdr[1].ToString();
                                tem = true;
                            }
                            txbProduto.Focus();
                        }
                        catch (Exception)
                        {
                            txbNomeClienteInivioVendas.Focus();
                            txbCodClienteInicioVendas.Text = "";
                            txbNomeClienteInivioVendas.Text = "";
                            MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbNomeClienteInivioVendas.Focus();
                        }
                    }
                    else
                    {
                        // The name is matched as a substring, so "SIL" finds "SILVA" and "MARIA
                        // SILVEIRA".
                        string sql = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' and nome like '%' + @nome + '%' and TipoCliente = 'NORMAL'";
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@nome", txbNomeClienteInivioVendas.Text);
                        conn.conectar();
                        SqlDataReader dr = cmd.ExecuteReader();

                        if (dr.HasRows == false)
                        {
                            MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbCodClienteInicioVendas.Text = "";
                            txbNomeClienteInivioVendas.Text = "";
                            txbNomeClienteInivioVendas.Focus();
                            conn.desconectar();
                            return;
                        }
                        int qtd = 0;
                        int codigo = 0;
                        string nomecli = "";
                        // Counts the matches and keeps the last one, which is used only when the
                        // count is exactly 1.
                        while (dr.Read() == true)
                        {
                            codigo = Convert.ToInt32(dr[0].ToString());
                            nomecli = dr[1].ToString();
                            qtd++;
                        }
                        // HasRows was true, so reaching here means two or more matches. The search
                        // dialog then opens pre-filled with the typed text.
                        if (qtd != 1)
                        {
                            conn.desconectar();

                            parametros.codigo = 0;
                            parametros.pesquisa = txbNomeClienteInivioVendas.Text;
                            PesquisaCliente obj = new PesquisaCliente(false,false);
                            obj.ShowDialog();

                            // PesquisaCliente reports its choice through parametros.codigo and
                            // parametros.pesquisa; a code of 0 means nothing was chosen.
                            if (parametros.codigo != 0)
                            {
                                txbNomeClienteInivioVendas.Text = parametros.pesquisa;
                                txbCodClienteInicioVendas.Text = parametros.codigo.ToString();
                                txbProduto.Focus();
                            }
                            else
                                txbNomeClienteInivioVendas.Focus();
                        }
                        else
                        {
                            txbNomeClienteInivioVendas.Text = nomecli;
                            txbCodClienteInicioVendas.Text = codigo.ToString();
                            txbProduto.Focus();
                        }
                    }


                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (dgvProdutoaa.RowCount > 0)
                {
                    // Changing the customer drops any cashback discount. With desconto at 0, a
                    // total of 80 is rewritten as "80.00" in N2 format under the current culture.
                    // A zero total instead shows the message below.
                    desconto = 0;
                    descontoCashBack = "";
                    decimal valorvenda = decimal.Parse(txbValorTotalVenda.Text);
                    if (desconto < valorvenda)
                    {
                        lblDesconto.Text = desconto.ToString("N2");
                        decimal valor = valorvenda - desconto;
                        txbValorTotalVenda.Text = valor.ToString("N2");
                        txbProduto.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Desconto não pode ser maior ou igual ao valor da venda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
        }

        /// <summary>
        /// Marks Enter as handled so the key does not also reach the TextBox as a character once
        /// KeyDown has done the lookup.
        /// </summary>
        private void txbNomeClienteInivioVendas_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void btnAplicarCashback_Click(object sender, EventArgs e)
        {
            aplicaCashBack();
        }

        /// <summary>
        /// Applies a cashback amount as a discount on the current sale. It requires a customer
        /// chosen at the start of the sale, no customer incentive in use, at least one item, and a
        /// user with the APLICA_CASHBACK permission.
        /// </summary>
        private void aplicaCashBack()
        {
            if (txbCodClienteInicioVendas.Text == "")
            {
                MessageBox.Show("Cliente não pode ficar vazio, lembrando que para utilizar o Cashback, o cliente deve ser inserido no inicio da venda!");
                txbNomeClienteInivioVendas.Focus();
                return;
            }
            if (utilizaincentivocliente)
            {
                MessageBox.Show("Está sendo calculado incentivo para esse cliente, não é possível aplicar desconto cashback!");
                txbNomeClienteInivioVendas.Focus();
                return;
            }
            if (dgvProdutoaa.RowCount == 0)
            {
                MessageBox.Show("Deve ser lançado um produto para aplicar o Cashback");
                txbProduto.Focus();
                return;
            }

            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha senhagerente = new UsuarioSenha("Aplicar Cashback");
            senhagerente.ShowDialog();

            string usuario = parametros.permissaousuario;
            string senha = parametros.permissaosenha;
            if (usuario == "" && senha == "") return;

            buscaPermissaoUsuario buspermgerente = new buscaPermissaoUsuario();
            if (buspermgerente.permissaoUsuario("AplicarCashback", "PERMISSAO", "APLICA_CASHBACK", usuario, senha, "FINANCEIRO", "PERMITE APLICAR CASHBACK PARA DAR DESCONTO NA VENDA") == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            descontoCashBack = "";
            AplicarCashback obj = new AplicarCashback(txbCodClienteInicioVendas.Text, txbNomeClienteInivioVendas.Text, txbValorTotalVenda.Text,parametros.CodEmpresa);
            obj.ShowDialog();
            // A null valorCashBack means the dialog closed without an amount, and the sale is left
            // unchanged.
            if (obj.valorCashBack != null)
            {
                descontoCashBack = obj.valorCashBack;
                desconto = decimal.Parse(obj.valorCashBack);
                decimal valorvenda = decimal.Parse(txbValorTotalVenda.Text);
                // The discount must be strictly below the total. With a total of 120.00, cashback
                // 20 leaves 100.00 and the label shows 20.00, while cashback 120 is refused.
                if (desconto < valorvenda)
                {
                    lblDesconto.Text = desconto.ToString("N2");
                    decimal valor = valorvenda - desconto;
                    txbValorTotalVenda.Text = valor.ToString("N2");
                    txbProduto.Focus();
                }
                else
                {
                    MessageBox.Show("Desconto não pode ser maior ou igual ao valor da venda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Runs the same customer resolution as the Enter handler when focus leaves the field, but
        /// it does not move focus to the product box on success. An empty field just clears the
        /// code.
        /// </summary>
        private void txbNomeClienteInivioVendas_Leave(object sender, EventArgs e)
        {
            bool tem = false;
            conn.desconectar();
            try
            {
                if (txbNomeClienteInivioVendas.Text == "")
                {
                    txbCodClienteInicioVendas.Text = "";
                    return;
                }

                // Text[0] is safe here because the empty case returned above.
                if (char.IsDigit(txbNomeClienteInivioVendas.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        string sql = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' and codigo = @codigo and TipoCliente = 'NORMAL'";
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbNomeClienteInivioVendas.Text);
                        conn.conectar();
                        using (IDataReader rdr = cmd.ExecuteReader())
                        {
                            // No matching code makes Read return false, and the indexer then
                            // throws into the catch below.
                            rdr.Read();
                            txbCodClienteInicioVendas.Text = rdr[0].ToString();
                            txbNomeClienteInivioVendas.Text = rdr[1].ToString();
                            tem = true;
                        }
                    }
                    catch (Exception)
                    {
                        txbNomeClienteInivioVendas.Focus();
                        txbCodClienteInicioVendas.Text = "";
                        txbNomeClienteInivioVendas.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeClienteInivioVendas.Focus();
                    }
                }
                else
                {
                    string sql = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' and nome like '%' + @nome + '%' and TipoCliente = 'NORMAL'";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@nome", txbNomeClienteInivioVendas.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();

                    if (dr.HasRows == false)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbCodClienteInicioVendas.Text = "";
                        txbNomeClienteInivioVendas.Text = "";
                        txbNomeClienteInivioVendas.Focus();
                        conn.desconectar();
                        return;
                    }
                    int qtd = 0;
                    int codigo = 0;
                    string nomecli = "";
                    while (dr.Read() == true)
                    {
                        codigo = Convert.ToInt32(dr[0].ToString());
                        nomecli = dr[1].ToString();
                        qtd++;
                    }
                    // Two or more name matches hand the choice to PesquisaCliente, with the typed
                    // text as its starting search.
                    if (qtd != 1)
                    {
                        conn.desconectar();

                        parametros.codigo = 0;
                        parametros.pesquisa = txbNomeClienteInivioVendas.Text;
                        PesquisaCliente obj = new PesquisaCliente(false,false);
                        obj.ShowDialog();

                        if (parametros.codigo != 0)
                        {
                            txbNomeClienteInivioVendas.Text = parametros.pesquisa;
                            txbCodClienteInicioVendas.Text = parametros.codigo.ToString();
                        }
                        else
                            txbNomeClienteInivioVendas.Focus();
                    }
                    else
                    {
                        txbNomeClienteInivioVendas.Text = nomecli;
                        txbCodClienteInicioVendas.Text = codigo.ToString();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (dgvProdutoaa.RowCount > 0)
            {
                // The discount is reset and the total rewritten whenever items exist, which
                // mirrors the Enter handler.
                desconto = 0;
                descontoCashBack = "";
                decimal valorvenda = decimal.Parse(txbValorTotalVenda.Text);
                if (desconto < valorvenda)
                {
                    lblDesconto.Text = desconto.ToString("N2");
                    decimal valor = valorvenda - desconto;
                    txbValorTotalVenda.Text = valor.ToString("N2");
                    txbProduto.Focus();
                }
                else
                {
                    MessageBox.Show("Desconto não pode ser maior ou igual ao valor da venda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Cleans a scanned or typed product entry and, when it starts with a digit, calls
        /// insereQuantidade. The box is then emptied and focused for the next entry.
        /// </summary>
        private void calculaQuantidade()
        {
            if (txbProduto.Text == "") return;

            string verCodProduto = txbProduto.Text;
            // Carriage returns and line feeds, as sent by scanners that end with Enter, are
            // removed before the digit check.
            verCodProduto = verCodProduto.Replace("\n", "");
            verCodProduto = verCodProduto.Replace("\r", "");
            txbProduto.Text = verCodProduto;


            if (char.IsDigit(txbProduto.Text[0]))
            {

                insereQuantidade();
                txbProduto.Text = "";
                txbProduto.Focus();
            }
        }

        private void DefinirCorRetirada(Color cor)
        {
            // Garante que o PictureBox tenha tamanho mínimo
            int width = Math.Max(picRetirada.ClientSize.Width, 20);
            // For example, a 16×30 client area yields a 20×30 bitmap.
            int height = Math.Max(picRetirada.ClientSize.Height, 20);

            // Draws a filled circle in the given colour with a thin grey outline into a new
            // bitmap. The bitmap then replaces the picture box image and the box is made visible.
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // The ellipse is inset by margin on every side, so a 20×30 bitmap gets a 16×26
                // ellipse at (2,2).
                int margin = 2; // MENOS RECUO = CÍRCULO MAIOR

                using (Brush b = new SolidBrush(cor))
                {
                    g.FillEllipse(
                        b,
                        margin,
                        margin,
                        width - (margin * 2),
                        height - (margin * 2)
                    );
                }

                using (Pen p = new Pen(Color.DimGray, 1f))
                {
                    g.DrawEllipse(
                        p,
                        margin,
                        margin,
                        width - (margin * 2),
                        height - (margin * 2)
                    );
                }
            }

            // Só libera a imagem anterior depois que a nova já foi criada
            Image oldImg = picRetirada.Image;
            // After this assignment the PictureBox owns bmp, which is disposed on the next call as
            // oldImg.
            picRetirada.Image = bmp;
            oldImg?.Dispose();

            // StretchImage scales the bitmap to the control, so the circle still fills it if the
            // control is later resized.
            picRetirada.SizeMode = PictureBoxSizeMode.StretchImage;

            picRetirada.Visible = true;
        }
    }
}
