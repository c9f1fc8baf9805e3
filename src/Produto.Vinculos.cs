/*
 * Lets the product form show and change the records linked to a product: its picture, print point,
 * container (Vasilhame), two tax codes, suppliers and per-payment-method discounts, plus menu
 * items that open child dialogs for the product in txbCodigo. Each lookup field resolves on Leave
 * the same way: empty text clears the code box, text starting with a digit is looked up as an
 * exact code, and any other text is a substring search. One match fills the boxes directly, while
 * several open a search dialog whose choice comes back through shared parametros fields or dialog
 * properties. Every query shares the form's conn object, which is disconnected before the command
 * is built and again when the handler ends.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Principal
{
    public partial class Produto : Form
    {

        //metodo para buscar imagem em site na web
        private async Task CarregarImagem()
        {
            // The stored image path comes from the server name and the product code: with Servidor
            // "SRV" and code "123" the verbatim strings yield
            // \\SRV\\ObvaNo\\ImagensProdutos\\123.jpg, separators doubled as written.
            string arquivo = @"\\" + Servidor + @"\\ObvaNo\\ImagensProdutos\\" + txbCodigo.Text + ".jpg";

            // The URL comes only from txbLinkImagem, so this method takes no parameters and reads
            // the form's current state when called.
            string url = txbLinkImagem.Text; // aqui você digita o link aí

            // Empty or whitespace-only input stops here with a message, before any HttpClient is
            // created or any file is touched.
            if (string.IsNullOrWhiteSpace(url))
            {
                MessageBox.Show("Digite uma URL válida.");
                return;
            }

            try
            {
                // A new HttpClient is made and disposed on every call, so no headers or
                // connections carry over between loads.
                using (HttpClient client = new HttpClient())
                {
                    // A browser-style User-Agent header is added to the request before the
                    // download.
                    client.DefaultRequestHeaders.UserAgent.ParseAdd(
                        "Mozilla/5.0 (Windows NT 10.0; Win64; x64)"
                    );

                    // GetByteArrayAsync throws on a non-success HTTP status, so a missing page
                    // ends in the catch below with the previous picture and file unchanged.
                    byte[] imageBytes = await client.GetByteArrayAsync(url);

                    using (MemoryStream ms = new MemoryStream(imageBytes))
                    {
                        // Bytes that are not a decodable image make FromStream throw, which also
                        // lands in the catch before the picture box is touched.
                        Image novaImagem = Image.FromStream(ms);

                        // The old image and its stored file are released only after the new image
                        // has been downloaded and decoded. The old image is disposed before its
                        // file is deleted.
                        Image imagemAnterior = picImagemProduto.Image;
                        // Only the in-memory picture is replaced here; the method writes nothing
                        // to the server path, so after the delete below the new image exists only
                        // in the picture box.
                        picImagemProduto.Image = novaImagem;
                        imagemAnterior?.Dispose();
                        if (System.IO.File.Exists(arquivo))
                            System.IO.File.Delete(arquivo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Network errors and bytes that are not a valid image both end here. The old file
                // is kept in that case.
                MessageBox.Show("Erro ao carregar imagem: " + ex.Message);
            }
        }


        /// <summary>
        /// Opens the print point register as a modal dialog; the Leave lookup below is what puts a
        /// print point into this product's fields.
        /// </summary>
        private void button3_Click_2(object sender, EventArgs e)
        {
            Aplicacoes.CadPontoImpressao cpi = new Aplicacoes.CadPontoImpressao();
            cpi.ShowDialog();
        }

        /// <summary>
        /// Resolves the print point typed in the name box into a code and description, filling
        /// txbCodPontoImpressao and rewriting the name box with the stored description.
        /// </summary>
        private void txbNomePontoImpressao_Leave(object sender, EventArgs e)
        {
            try
            {

                // Clearing the name also clears the code, and returns without querying, so an
                // empty field always means no print point.
                if (txbNomePontoImpressao.Text == "")
                {
                    txbCodPontoImpressao.Text = "";
                    return;
                }
                // Only the first character is tested: "12" goes down the exact-code path and
                // "Cozinha" down the substring path, so text such as "1 andar" is treated as a
                // code and will normally find no row.
                if (char.IsDigit(txbNomePontoImpressao.Text[0]))
                {
                    try
                    {

                        // The connection is reset before building the command; conectar is called
                        // once for the command and again just before executing it.
                        conn.desconectar();
                        string sql = "SELECT Codigo, Descricao FROM PontoImpressao WHERE codigo = @codigo";
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbNomePontoImpressao.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // The result of Read is not checked: when no row exists, reading dr[0]
                            // throws, and that exception is what the catch below reports as "not
                            // found".
                            dr.Read();
                            txbCodPontoImpressao.Text = dr[0].ToString();
                            txbNomePontoImpressao.Text = dr[1].ToString();
                        }


                    }
                    catch (Exception)
                    {

                        // On a failed code lookup both boxes are cleared and focus returns to the
                        // name box so the user can type again.
                        txbCodPontoImpressao.Focus();
                        txbCodPontoImpressao.Text = "";
                        txbNomePontoImpressao.Text = "";
                        System.Windows.Forms.MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomePontoImpressao.Focus();

                    }

                }
                else
                {

                    conn.desconectar();
                    // The text is wrapped in % on both sides, so "PAD" matches any description
                    // containing PAD, such as one starting or ending with it.
                    string sql = "SELECT Codigo, Descricao FROM PontoImpressao WHERE descricao like @descricao";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@descricao", "%" + txbNomePontoImpressao.Text + "%");
                    conn.conectar();
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

                    // With no match both boxes are emptied, the connection is closed and focus
                    // goes back to the name box before returning.
                    if (!dr.HasRows)
                    {
                        System.Windows.Forms.MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomePontoImpressao.Text = "";
                        txbCodPontoImpressao.Text = "";
                        conn.desconectar();
                        txbNomePontoImpressao.Focus();
                        return;
                    }
                    else
                    {

                        // The loop below counts the rows and keeps only the last row's code and
                        // description; these are used only when exactly one row matched.
                        int conta = 0;
                        int codigo = 0;
                        string descricao = "";

                        while (dr.Read())
                        {
                            // The code column is read through its string form and converted with
                            // Convert.ToInt32, so it must hold a whole number.
                            codigo = Convert.ToInt32(dr[0].ToString());
                            descricao = dr[1].ToString();
                            conta++;
                        }

                        // With several matches (a count of zero cannot reach here after the
                        // HasRows check) the search dialog is opened, seeded through
                        // parametros.pesquisa, and parametros.codigo is reset to 0 first so a
                        // closed dialog can be told apart from a choice.
                        if (conta != 1)
                        {
                            conn.desconectar();
                            parametros.codigo = 0;
                            parametros.pesquisa = txbNomePontoImpressao.Text;
                            Aplic_Busca.PesquisaPontoImpressao fp = new Aplic_Busca.PesquisaPontoImpressao();
                            fp.ShowDialog();
                            
                            // A non-zero parametros.codigo means the dialog picked a record; its
                            // description comes back in parametros.pesquisa. Otherwise the boxes
                            // keep the typed text and focus stays on the name box.
                            if (parametros.codigo != 0)
                            {
                                txbNomePontoImpressao.Text = parametros.pesquisa;
                                txbCodPontoImpressao.Text = parametros.codigo.ToString();
                            }
                            else
                                txbNomePontoImpressao.Focus();
                        }
                        else
                        {
                            txbNomePontoImpressao.Text = descricao;
                            txbCodPontoImpressao.Text = codigo.ToString();
                        }

                    }

                }

                // Reached after the exact-code path (found or not) and the multi-match path,
                // closing the shared connection for the next lookup.
                conn.desconectar();
            }
            catch (Exception y)
            {
                // Errors outside the inner code-lookup catch, such as a failed connection or a
                // non-numeric code column, are shown with their own message.
                System.Windows.Forms.MessageBox.Show(y.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Opens the container register as a modal dialog; selection into this product happens in
        /// txbNomeVasilhame_Leave.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Aplicacoes.CadVasilhame cpi = new Aplicacoes.CadVasilhame();
            cpi.ShowDialog();
        }

        /// <summary>
        /// Same lookup pattern as the print point, against the Vasilhame table; the multi-match
        /// dialog differs in how it receives and returns its data.
        /// </summary>
        private void txbNomeVasilhame_Leave(object sender, EventArgs e)
        {
            try
            {

                if (txbNomeVasilhame.Text == "")
                {
                    // An empty container name clears the code and returns with no query.
                    txbCodVasilhame.Text = "";
                    return;
                }
                if (char.IsDigit(txbNomeVasilhame.Text[0]))
                {
                    try
                    {

                        conn.desconectar();
                        string sql = "SELECT Codigo, Descricao FROM Vasilhame WHERE codigo = @codigo";
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbNomeVasilhame.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // If Read finds no row, dr[0] throws and the catch reports "Registro
                            // Não Encontrado".
                            dr.Read();
                            txbCodVasilhame.Text = dr[0].ToString();
                            txbNomeVasilhame.Text = dr[1].ToString();
                        }


                    }
                    catch (Exception)
                    {

                        txbCodVasilhame.Focus();
                        txbCodVasilhame.Text = "";
                        txbNomeVasilhame.Text = "";
                        System.Windows.Forms.MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeVasilhame.Focus();

                    }

                }
                else
                {

                    conn.desconectar();
                    string sql = "SELECT Codigo, Descricao FROM Vasilhame WHERE descricao like @descricao";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                    // Substring search: the typed text is surrounded by % so it can match anywhere
                    // in the description.
                    cmd.Parameters.AddWithValue("@descricao", "%" + txbNomeVasilhame.Text + "%");
                    conn.conectar();
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

                    // No rows: clear both boxes, disconnect and refocus before leaving.
                    if (!dr.HasRows)
                    {
                        System.Windows.Forms.MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeVasilhame.Text = "";
                        txbCodVasilhame.Text = "";
                        conn.desconectar();
                        txbNomeVasilhame.Focus();
                        return;
                    }
                    else
                    {

                        int conta = 0;
                        int codigo = 0;
                        string descricao = "";

                        // Counts all matching rows, keeping the last one's values for the
                        // single-match case.
                        while (dr.Read())
                        {
                            codigo = Convert.ToInt32(dr[0].ToString());
                            descricao = dr[1].ToString();
                            conta++;
                        }

                        if (conta != 1)
                        {
                            conn.desconectar();

                            // Unlike the print point, this dialog takes the search text in its
                            // constructor and returns its choice through its own codigo and
                            // descricao properties, not through parametros.
                            Aplic_Busca.PesquisaVasilhame pforn = new Aplic_Busca.PesquisaVasilhame(txbNomeVasilhame.Text);
                            pforn.ShowDialog();

                            // An empty codigo string means the dialog was closed without a pick,
                            // so focus goes back to the name box and its text is left as typed.
                            if (pforn.codigo != "")
                            {
                                txbNomeVasilhame.Text = pforn.descricao;
                                txbCodVasilhame.Text = pforn.codigo;
                            }
                            else
                                txbNomeVasilhame.Focus();
                        }
                        else
                        {
                            txbNomeVasilhame.Text = descricao;
                            txbCodVasilhame.Text = codigo.ToString();
                        }

                    }

                }

                // Closes the shared connection after either path.
                conn.desconectar();
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// An empty quantity becomes "0,00", written with a comma as the decimal separator like the
        /// other default values on this form.
        /// </summary>
        private void txbQuantidadeEmbalagem_Leave(object sender, EventArgs e)
        {
            if (txbQuantidadeEmbalagem.Text == "") txbQuantidadeEmbalagem.Text = "0,00";
        }

        /// <summary>
        /// Removes the stored picture for the current code; the picture box ends empty on every
        /// path, since it is cleared before the delete and again after the try.
        /// </summary>
        private void btnLimparImagem_Click(object sender, EventArgs e)
        {
            // Same path rule as CarregarImagem, so both methods act on the same file for a given
            // product code.
            string arquivo = @"\\" + Servidor + @"\\ObvaNo\\ImagensProdutos\\" + txbCodigo.Text + ".jpg";
            
            try
            {
                if(System.IO.File.Exists(arquivo))
                {                    

                    // The picture box is emptied before the delete; if File.Delete then throws,
                    // the early return in the catch still leaves it empty.
                    picImagemProduto.Image=null;
                    System.IO.File.Delete(arquivo);
                }
            }
            catch(Exception)
            {
                return;
            }
            picImagemProduto.Image = null;
            
        }

        /// <summary>
        /// Opens the manual stock adjustment only when a product is loaded and permissaoUsuario
        /// returns "S" for the ACERTAR_ESTOQUE permission of the current user.
        /// </summary>
        private void btnAcertarEstoque_Click(object sender, EventArgs e)
        {
            if(txbCodigo.Text!="")
            {
                Classes.buscaPermissaoUsuario buscaPermissaoUsuario = new Classes.buscaPermissaoUsuario();
                // Any answer other than "S" shows the no-permission message; an empty product code
                // does nothing at all.
                if (buscaPermissaoUsuario.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", parametros.usuario, parametros.senhausuario, "ESTOQUE", "PERMITE ACERTAR ESTOQUE DE FORMA MANUAL") == "S")
                {
                    AcertoEstoque acertoEstoque = new AcertoEstoque(txbCodigo.Text, txbDescricao.Text, parametros.usuario);
                    acertoEstoque.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Usuário não encontrado ou sem permissão!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Adds a payment method with its discount or surcharge value to dgvDescontoAcrescimo after
        /// rejecting blank, zero and repeated entries.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {            
            if(txbValorAcrescimoDesconto.Text=="")
            {
                MessageBox.Show("Valor não pode ficar em branco");
                txbValorAcrescimoDesconto.Focus();
            }
            else if(float.Parse(txbValorAcrescimoDesconto.Text)==0)
            {
                MessageBox.Show("Valor não pode ser zero");
                txbValorAcrescimoDesconto.Focus();
            }
            else
            {
                // The first scan rejects a payment method already present in column 0; the
                // comparison is exact and case-sensitive.
                for(int i=0;i< dgvDescontoAcrescimo.RowCount;i++)
                {
                    if(dgvDescontoAcrescimo.Rows[i].Cells[0].Value.ToString()== cmbFormaPagamento.Text)
                    {
                        MessageBox.Show("Forma de pagamento já inserida");
                        cmbFormaPagamento.Focus();
                        return;
                    }
                }

                for (int i = 0; i < dgvDescontoAcrescimo.RowCount; i++)
                {
                    if (dgvDescontoAcrescimo.Rows[i].Cells[0].Value.ToString() == "TODOS")
                    {
                        MessageBox.Show("Forma de pagamento já inserida como TODOS");
                        cmbFormaPagamento.Focus();
                        return;
                    }
                }

                // The value is stored as typed text, not as the parsed float.
                dgvDescontoAcrescimo.Rows.Add(this.cmbFormaPagamento.Text, this.txbValorAcrescimoDesconto.Text);
                dgvDescontoAcrescimo.ClearSelection();
                // Scrolls so the row just added at the end is visible.
                dgvDescontoAcrescimo.FirstDisplayedScrollingRowIndex = dgvDescontoAcrescimo.RowCount - 1;
                // The inputs reset to the "DIN" payment method and an empty value, ready for the
                // next entry.
                cmbFormaPagamento.Text = "DIN";
                txbValorAcrescimoDesconto.Text = "";

                txbValorAcrescimoDesconto.Focus();
            }
        }

        /// <summary>
        /// Opens the help page in the default browser; UseShellExecute is what lets Process.Start
        /// hand a web address to the shell.
        /// </summary>
        private void toolInformacoes_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = "https://www.sistema-gestao.example/blog/como-cadastrar-um-produto-66acd26ce62ea",
                UseShellExecute = true
            });
        }

        /// <summary>
        /// Opens the promotion search dialog, which does not depend on the product loaded in this
        /// form.
        /// </summary>
        private void produtosemPromocaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Principal.BuscaProdutosPromocao BuscaProdutosPromocao = new Principal.BuscaProdutosPromocao();
            BuscaProdutosPromocao.ShowDialog();
        }

        /// <summary>
        /// Shows prices per company for the loaded product, passing the code through the shared
        /// parametros.codigo instead of a constructor argument.
        /// </summary>
        private void preçosPorEmpresaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                // Int32.Parse throws if txbCodigo holds anything but an integer; this handler has
                // no catch.
                parametros.codigo = Int32.Parse(txbCodigo.Text);
                Principal.PrecosEmpresas precosEmpresas = new Principal.PrecosEmpresas();
                precosEmpresas.ShowDialog();
            }
            else
            {
                MessageBox.Show("Escolha um produto para verificar os preços!");
                txbCodigo.Focus();
                return;
            }
        }

        /// <summary>
        /// Shows stock per company, passing the product code to the dialog's constructor as text.
        /// </summary>
        private void estoquePorEmpresaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                Principal.EstoqueEmpresa estoqueEmpresa = new Principal.EstoqueEmpresa(txbCodigo.Text);
                estoqueEmpresa.ShowDialog();
            }
            else
            {
                MessageBox.Show("Escolha um produto para verificar os estoques!");
                txbCodigo.Focus();
                return;
            }
        }

        /// <summary>
        /// Lists product entries for the current company; with no product loaded the dialog opens
        /// with empty code and description, not with an error.
        /// </summary>
        private void entradasPorProdutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                Principal.Aplic_Busca.BuscaEntradaProdutos buscaEntradaProdutos = new Aplic_Busca.BuscaEntradaProdutos(codigoempresa.ToString(), txbCodigo.Text, txbDescricao.Text);
                buscaEntradaProdutos.ShowDialog();
            }
            else
            {
                Principal.Aplic_Busca.BuscaEntradaProdutos buscaEntradaProdutos = new Aplic_Busca.BuscaEntradaProdutos(codigoempresa.ToString(), "", "");
                buscaEntradaProdutos.ShowDialog();
            }
        }

        /// <summary>
        /// Same permission gate as btnAcertarEstoque_Click, but once the adjustment dialog closes
        /// this handler also reloads the stock shown in txbEstoque.
        /// </summary>
        private void acertarEstoqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                Principal.Classes.buscaPermissaoUsuario buscaPermissaoUsuario = new Classes.buscaPermissaoUsuario();
                if (buscaPermissaoUsuario.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", parametros.usuario, parametros.senhausuario, "ESTOQUE", "PERMITE ACERTAR ESTOQUE DE FORMA MANUAL") == "S")
                {
                    AcertoEstoque acertoEstoque = new AcertoEstoque(txbCodigo.Text,txbDescricao.Text,parametros.usuario);
                    acertoEstoque.ShowDialog();

                    conn.desconectar();
                    // isnull turns a null EstoqueAtual into 0; if the product has no row for
                    // company parametros.CodEmpresa, txbEstoque keeps its previous text.
                    string sql = "select isnull(EstoqueAtual,0) EstoqueAtual from ProdutoEstoque where CodProduto = @codProduto and CodEmp = @codEmp";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@codProduto", txbCodigo.Text);
                    cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                    conn.conectar();
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            // The value goes through its string form and float.Parse, then is
                            // shown with three decimal places, so 12.5 appears as 12.500 using the
                            // current culture's separators.
                            float estoque = float.Parse(dr["EstoqueAtual"].ToString());
                            txbEstoque.Text = estoque.ToString("N3");
                            
                        }
                    }
                    conn.desconectar();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Usuário não encontrado ou sem permissão!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Opens the expiry dialog only when a product is loaded; with an empty code it does
        /// nothing and shows no message.
        /// </summary>
        private void validadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(txbCodigo.Text!="")
            {
                Aplicacoes.ValidadeProduto validadeProduto = new Aplicacoes.ValidadeProduto(txbCodigo.Text, txbDescricao.Text);
                validadeProduto.ShowDialog();
            }
        }

        /// <summary>
        /// The statement dialog needs a loaded product; otherwise a message is shown and focus
        /// moves to the code box.
        /// </summary>
        private void extratoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(txbCodigo.Text=="")
            {
                MessageBox.Show("Deve ser buscado um produto para consultar o extrato!");
                txbCodigo.Focus();
                return;
            }
            else
            {
                Aplicacoes.ExtratoProdutos extratoProdutos = new Aplicacoes.ExtratoProdutos(txbCodigo.Text, txbDescricao.Text);
                extratoProdutos.ShowDialog();
                return;
            }
        }

        private void txbDescricaoCompleta_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Duplicates the product: it reloads all fields with BuscaProduto, then clears the code,
        /// EAN grid, supplier grid and consumer description, leaving the rest as a template with no
        /// code.
        /// </summary>
        private void duplicarProdutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(txbCodigo.Text!="")
            {
                // BuscaProduto must run first, because it would refill the fields cleared on the
                // following lines.
                BuscaProduto(txbCodigo.Text);
                txbCodigo.Text = "";
                dgvEAN.Rows.Clear();
                dgvProdutoFornecedor.Rows.Clear();
                txbDescricaoConsumer.Text = "";
                txbDescricao.Focus();
            }
        }

        private void txbNCM_Leave(object sender, EventArgs e)
        {            
        }

        private void Produto_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Offers a suggested sale price computed by the SugestaoPreco dialog from the current cost
        /// text.
        /// </summary>
        private void btnSugestaoPreco_Click(object sender, EventArgs e)
        {

            string margempadrao = "0,00";
            if (margemPadraoSecao > 0)
            {
                margempadrao = margemPadraoSecao.ToString("N2");
            }

            // The dialog receives the cost as text; a returned precoVenda of "0,00" means no
            // suggestion was accepted and the sale price is left unchanged.
            Principal.Aplicacoes.SugestaoPreco sugestaoPreco = new Aplicacoes.SugestaoPreco(txbPrecoCusto.Text);
            sugestaoPreco.ShowDialog();
            if(sugestaoPreco.precoVenda!="0,00")
            {
                txbPrecoVenda.Text = sugestaoPreco.precoVenda;
                // margemLucro is called after the new sale price is set so the margin reflects
                // that price.
                margemLucro();
            }
        }

        /// <summary>
        /// Builds a text prompt from the product fields and asks the sales assistant class for a
        /// promotional image.
        /// </summary>
        private async Task ChamarGerarImagemPromocionalAsync()
        {
            Principal.Classes.IAssistenteDeVendas assistente = new Principal.Classes.IAssistenteDeVendas();

            // The prompt labels txbPrecoCusto as the original price and txbPrecoVenda as the
            // promotional price, inserting both exactly as typed after "R$ ".
            string prompt = "Crie uma imagem promocional em estilo vitrine digital para varejo. \r\n"
                + "Deve conter:\r\n"
                + "- Produto: " + txbDescricao.Text + "\r\n"
                + "- Preço original: R$ " + txbPrecoCusto.Text + "\r\n"
                + "- Preço promocional: R$ " + txbPrecoVenda.Text + "\r\n"
                + "- Fundo colorido vibrante em tons de vermelho e amarelo\r\n"
                + "- Logotipo da loja 'Loja Modelo' no canto inferior direito\r\n"
                + "- Letras grandes e chamativas escritas 'OFERTA IMPERDÍVEL!'";

            string retorno = await assistente.GerarImagemPromocional(prompt);

            // Any result containing "Erro" counts as a failure; both outcomes are written only to
            // the console, so the user sees nothing on the form.
            if (retorno.Contains("Erro"))
            {
                Console.WriteLine(retorno);
            }
            else
            {
                Console.WriteLine("Imagem gerada com sucesso: " + retorno);
            }
        }

        /// <summary>
        /// An async void handler is the form the event signature requires, letting the UI stay
        /// responsive while the image request is awaited.
        /// </summary>
        private async void btnImagemPromocional_Click(object sender, EventArgs e)
        {
            await ChamarGerarImagemPromocionalAsync();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads a picture from a local file into the picture box; it does not copy the file to the
        /// server path used by the other image handlers.
        /// </summary>
        private void btnAdicionarComputador_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Title = "Selecione uma imagem";
                    // The filter limits the dialog to jpg, jpeg, png and bmp files.
                    ofd.Filter = "Arquivos de imagem (*.jpg;*.jpeg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp";

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // cria um Bitmap a partir do arquivo selecionado
                        string caminho = ofd.FileName;
                        // Image.FromFile keeps the chosen file locked for as long as the image is
                        // alive.
                        picImagemProduto.Image = System.Drawing.Image.FromFile(caminho);

                        // ajusta o tamanho se quiser
                        picImagemProduto.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be decoded as an image is reported here and the picture box
                // keeps its previous image.
                MessageBox.Show("Erro ao carregar imagem: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the price change log for the loaded product; without a code it shows a message and
        /// returns.
        /// </summary>
        private void logDeAlteraçãoDePreçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Deve ser buscado um produto para consultar o log de alteração de preço!");
                return;
            }
            Aplicacoes.FrmLogProdutoPreco frmLogProdutoPreco = new Aplicacoes.FrmLogProdutoPreco(txbCodigo.Text);
            frmLogProdutoPreco.ShowDialog();
        }

        /// <summary>
        /// Resolves the CST IBS/CBS tax code typed in the description box; codes are kept as
        /// strings here instead of being converted to int.
        /// </summary>
        private void txbDescricaoCSTIBSCBS_Leave(object sender, EventArgs e)
        {
            try
            {

                // An empty description clears both boxes and returns with no query.
                if (txbDescricaoCSTIBSCBS.Text == "")
                {
                    txbCodCSTIBSCBS.Text = "";
                    txbDescricaoCSTIBSCBS.Text = "";
                    return;
                }
                if (char.IsDigit(txbDescricaoCSTIBSCBS.Text[0]))
                {
                    try
                    {

                        // The exact-code query relies on dr[0] throwing when no row exists to
                        // reach the not-found branch below.
                        conn.desconectar();
                        string sql = "SELECT Codigo, Descricao FROM CSTIBSCBS WHERE codigo = @codigo";
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbDescricaoCSTIBSCBS.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            dr.Read();
                            txbCodCSTIBSCBS.Text = dr[0].ToString();
                            txbDescricaoCSTIBSCBS.Text = dr[1].ToString();
                        }


                    }
                    catch (Exception)
                    {

                        txbDescricaoCSTIBSCBS.Focus();
                        txbCodCSTIBSCBS.Text = "";
                        txbDescricaoCSTIBSCBS.Text = "";
                        System.Windows.Forms.MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoCSTIBSCBS.Focus();
                        // Unlike the print point lookup, this catch returns at once, skipping the
                        // final disconnect.
                        return;

                    }

                }
                else
                {

                    conn.desconectar();
                    string sql = "SELECT Codigo, Descricao FROM CSTIBSCBS WHERE descricao like @descricao";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                    // Substring match on the description using % on both ends.
                    cmd.Parameters.AddWithValue("@descricao", "%" + txbDescricaoCSTIBSCBS.Text + "%");
                    conn.conectar();
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

                    if (!dr.HasRows)
                    {
                        System.Windows.Forms.MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoCSTIBSCBS.Text = "";
                        txbCodCSTIBSCBS.Text = "";
                        conn.desconectar();
                        txbDescricaoCSTIBSCBS.Focus();
                        return;
                    }

                    // codigo and destino keep the last row read; they are used only when exactly
                    // one row matched.
                    int conta = 0;
                    string codigo = "";
                    string destino = "";

                    while (dr.Read())
                    {
                        codigo = dr[0].ToString();
                        destino = dr[1].ToString();
                        conta++;
                    }

                    // Several matches open the CST search dialog; parametros.codigoIBCCBS is reset
                    // to "" first so an empty value afterwards means nothing was chosen.
                    if (conta != 1)
                    {
                        conn.desconectar();

                        parametros.codigoIBCCBS = "";
                        parametros.pesquisa = txbDescricaoCSTIBSCBS.Text;
                        Aplic_Busca.PesquisaCSTIBSCBS ppo = new Aplic_Busca.PesquisaCSTIBSCBS();
                        ppo.ShowDialog();
                        // On a pick, the description returns in parametros.pesquisa and the code
                        // in parametros.codigoIBCCBS.
                        if (parametros.codigoIBCCBS != "")
                        {
                            txbDescricaoCSTIBSCBS.Text = parametros.pesquisa;
                            txbCodCSTIBSCBS.Text = parametros.codigoIBCCBS;
                        }
                        else
                            txbDescricaoCSTIBSCBS.Focus();
                    }
                    else
                    {
                        txbDescricaoCSTIBSCBS.Text = destino;
                        txbCodCSTIBSCBS.Text = codigo.ToString();
                    }
                }
                // Closes the shared connection after a single match or the dialog.
                conn.desconectar();
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Resolves the tax classification from the ClassTributacao table, using the cClassTrib and
        /// Nome_cClassTrib columns instead of Codigo and Descricao.
        /// </summary>
        private void txbDescricaoClassTrib_Leave(object sender, EventArgs e)
        {
            try
            {

                // An empty description clears both classification boxes and returns.
                if (txbDescricaoClassTrib.Text == "")
                {
                    txbCodClassTrib.Text = "";
                    txbDescricaoClassTrib.Text = "";
                    return;
                }
                if (char.IsDigit(txbDescricaoClassTrib.Text[0]))
                {
                    try
                    {

                        conn.desconectar();
                        string sql = "SELECT cClassTrib, Nome_cClassTrib FROM ClassTributacao WHERE cClassTrib = @cClassTrib";
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@cClassTrib", txbDescricaoClassTrib.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // No row makes dr[0] throw, which the catch turns into the not-found
                            // message and an early return.
                            dr.Read();
                            txbCodClassTrib.Text = dr[0].ToString();
                            txbDescricaoClassTrib.Text = dr[1].ToString();
                        }


                    }
                    catch (Exception)
                    {

                        txbDescricaoClassTrib.Focus();
                        txbCodClassTrib.Text = "";
                        txbDescricaoClassTrib.Text = "";
                        System.Windows.Forms.MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoClassTrib.Focus();
                        return;

                    }

                }
                else
                {

                    conn.desconectar();
                    string sql = "SELECT cClassTrib, Nome_cClassTrib FROM ClassTributacao WHERE Nome_cClassTrib like @nome";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                    // Substring search on Nome_cClassTrib.
                    cmd.Parameters.AddWithValue("@nome", "%" + txbDescricaoClassTrib.Text + "%");
                    conn.conectar();
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

                    if (!dr.HasRows)
                    {
                        System.Windows.Forms.MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoClassTrib.Text = "";
                        txbCodClassTrib.Text = "";
                        conn.desconectar();
                        txbDescricaoClassTrib.Focus();
                        return;
                    }

                    int conta = 0;
                    string codigo = "";
                    string destino = "";

                    while (dr.Read())
                    {
                        codigo = dr[0].ToString();
                        destino = dr[1].ToString();
                        conta++;
                    }

                    // The multi-match dialog returns its code through the same
                    // parametros.codigoIBCCBS field as the CST lookup, reset to "" before the
                    // dialog opens.
                    if (conta != 1)
                    {
                        conn.desconectar();

                        parametros.codigoIBCCBS = "";
                        parametros.pesquisa = txbDescricaoClassTrib.Text;
                        Aplic_Busca.PesquisaClassificacaoTributaria ppo = new Aplic_Busca.PesquisaClassificacaoTributaria();
                        ppo.ShowDialog();
                        if (parametros.codigoIBCCBS != "")
                        {
                            txbDescricaoClassTrib.Text = parametros.pesquisa;
                            txbCodClassTrib.Text = parametros.codigoIBCCBS;
                        }
                        else
                            txbDescricaoClassTrib.Focus();
                    }
                    else
                    {
                        txbDescricaoClassTrib.Text = destino;
                        txbCodClassTrib.Text = codigo.ToString();
                    }
                }
                // Shared connection closed after the lookup.
                conn.desconectar();
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the supplier typed in txbFornecedor; both queries return only rows with Inativo
        /// = 'N', so inactive suppliers count as not found.
        /// </summary>
        private void txbFornecedor_Leave(object sender, EventArgs e)
        {
            try
            {

                // An empty supplier name clears the code box and returns.
                if (txbFornecedor.Text == "")
                {
                    txbCodFornecedor.Text = "";
                    return;
                }
                if (char.IsDigit(txbFornecedor.Text[0]))
                {
                    try
                    {

                        conn.desconectar();
                        string sql = "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' and codigo = @codigo";
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbFornecedor.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // If no active supplier has this code, dr[0] throws and the catch
                            // shows "Registro Não Encontrado".
                            dr.Read();
                            txbCodFornecedor.Text = dr[0].ToString();
                            txbFornecedor.Text = dr[1].ToString();
                        }
                    }
                    catch (Exception)
                    {

                        txbFornecedor.Focus();
                        txbCodFornecedor.Text = "";
                        txbFornecedor.Text = "";
                        System.Windows.Forms.MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbFornecedor.Focus();

                    }

                }
                else
                {

                    conn.desconectar();
                    string sql = "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' and nome like @nome";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                    // Substring search over active supplier names.
                    cmd.Parameters.AddWithValue("@nome", "%" + txbFornecedor.Text + "%");
                    conn.conectar();
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

                    if (!dr.HasRows)
                    {
                        System.Windows.Forms.MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbFornecedor.Text = "";
                        txbCodFornecedor.Text = "";
                        conn.desconectar();
                        txbFornecedor.Focus();
                        return;
                    }

                    int conta = 0;
                    int codigo = 0;
                    string descricao = "";

                    // Supplier codes are converted to int, so the single-match branch writes them
                    // back with ToString.
                    while (dr.Read())
                    {
                        codigo = Convert.ToInt32(dr[0].ToString());
                        descricao = dr[1].ToString();
                        conta++;
                    }

                    // Several active matches open PesquisaFornecedor, seeded through
                    // parametros.pesquisa, with parametros.codigo reset to 0 so that 0 afterwards
                    // means no choice.
                    if (conta != 1)
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = txbFornecedor.Text;
                        Principal.PesquisaFornecedor pfor = new PesquisaFornecedor();
                        pfor.ShowDialog();
                        
                        if (parametros.codigo != 0)
                        {
                            txbFornecedor.Text = parametros.pesquisa;
                            txbCodFornecedor.Text = parametros.codigo.ToString();
                        }
                        else
                            txbFornecedor.Focus();
                    }
                    else
                    {
                        txbFornecedor.Text = descricao;
                        txbCodFornecedor.Text = codigo.ToString();
                    }
                }

                // Closes the shared connection after the supplier lookup.
                conn.desconectar();
            }
            catch (Exception y)
            {
                System.Windows.Forms.MessageBox.Show(y.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Adds the resolved supplier to dgvProdutoFornecedor; it needs the code filled by
        /// txbFornecedor_Leave, not just a typed name.
        /// </summary>
        private void btnInserirFornecedor_Click(object sender, EventArgs e)
        {
            if(txbCodFornecedor.Text=="")
            {
                MessageBox.Show("Fornecedor não pode ficar em branco");
                txbFornecedor.Focus();
            }
            else
            {
                // Column 2 holds the supplier code, and a code already in the grid is rejected so
                // each supplier appears once.
                for(int i=0;i< dgvProdutoFornecedor.RowCount;i++)
                {
                    if(dgvProdutoFornecedor.Rows[i].Cells[2].Value.ToString()== txbCodFornecedor.Text)
                    {
                        MessageBox.Show("Fornecedor já inserido");
                        txbFornecedor.Focus();
                        return;
                    }
                }
                // New rows are added with "0" in the first two cells, then the supplier code and
                // name, then "1" in the last cell.
                dgvProdutoFornecedor.Rows.Add("0", "0", this.txbCodFornecedor.Text, this.txbFornecedor.Text,"1");
                dgvProdutoFornecedor.ClearSelection();
                dgvProdutoFornecedor.FirstDisplayedScrollingRowIndex = dgvProdutoFornecedor.RowCount - 1;
                // Both supplier boxes are cleared and focus returns to the name so the next
                // supplier can be looked up.
                txbCodFornecedor.Text = "";
                txbFornecedor.Text = "";                
                txbFornecedor.Focus();
            }

        }
    }
}
