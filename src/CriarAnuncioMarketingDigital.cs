/*
 * Edits a marketing ad, which is a header plus a list of products with prices, stores it as one
 * AnuncioC row and its AnuncioD rows, and builds its artwork. Products are looked up through
 * SelecaoRegistro and added to dgvItens with a pt-BR formatted price. That grid is the only source
 * of items when saving and when building the art. Saving runs in one transaction that writes the
 * header and then replaces every item row. Loading reverses this, rebuilding the combos from the
 * pipe-separated Configuracao string. Art can only be generated once the ad has a saved code.
 */
using Principal.Anuncios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Criação de anúncios de ofertas para redes sociais e WhatsApp: título, subtítulo, modelo,
    /// tema, formato, cores e os produtos com preço (AnuncioC e AnuncioD). "Gerar arte" monta a
    /// imagem com AnuncioDinamico (dados, logo e imagens dos produtos vindos do cadastro), grava a
    /// arte no anúncio e abre a prévia, de onde a imagem pode ser salva em arquivo.
    /// </summary>
    public partial class CriarAnuncioMarketingDigital : Form
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// One command object is shared by saving and deleting. Each use clears its parameters and
        /// sets CommandText before executing, so values from an earlier call are not carried over.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// The same culture formats prices with "N2" (1234.5 becomes "1.234,50") and parses them
        /// back from txbPreco and the grid cells, so formatting and parsing must keep using it.
        /// </summary>
        CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Holds the product last found by resolveProduto. btnInserir_Click compares its Codigo
        /// with txbProduto to decide whether to look the product up again. It is cleared after each
        /// insert and by limpatela.
        /// </summary>
        DataRow produtoAtual;

        public CriarAnuncioMarketingDigital()
        {
            InitializeComponent();
        }

        private void CriarAnuncioMarketingDigital_Load(object sender, EventArgs e)
        {
            // Gives the shared command a connection at load; saving replaces it with a fresh
            // connection.
            comando.Connection = conn.conectar();
            conn.desconectar();
            limpatela();
        }

        private void CriarAnuncioMarketingDigital_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form only when there is no code and no item; otherwise it
                // clears the screen first, so a second Escape closes it.
                if (txbCodigo.Text == "" && dgvItens.Rows.Count == 0)
                    Close();
                else
                    limpatela();
            }

            // Enter behaves like Tab everywhere except the grid, and Shift+Enter moves backwards.
            // On the price box, Enter inserts the item instead.
            if (e.KeyCode == Keys.Return && !dgvItens.Focused)
            {
                e.SuppressKeyPress = true;
                if (ActiveControl == txbPreco)
                    btnInserir_Click(sender, EventArgs.Empty);
                else
                    SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        #region Produtos

        /// <summary>
        /// Resolving on leave fills the description and a suggested price before the user reaches
        /// the price box.
        /// </summary>
        private void txbProduto_Leave(object sender, EventArgs e)
        {
            if (txbProduto.Text.Trim() != "")
                resolveProduto();
        }

        /// <summary>
        /// Searches the typed text for the current company. If nothing is found, it clears the
        /// field, refocuses it and returns false with produtoAtual left null. If found, it replaces
        /// the typed text with the stored Codigo and prefills the price from PrecoVenda.
        /// </summary>
        bool resolveProduto()
        {
            produtoAtual = null;
            lblDescricaoProduto.Text = "";

            DataRow produto = SelecaoRegistro.Produto(this, txbProduto.Text, parametros.CodEmpresa);
            if (produto == null)
            {
                MessageBox.Show("Produto não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Text = "";
                txbProduto.Focus();
                return false;
            }

            produtoAtual = produto;
            txbProduto.Text = produto["Codigo"].ToString();
            lblDescricaoProduto.Text = produto["Descricao"].ToString();
            txbPreco.Text = Convert.ToDecimal(produto["PrecoVenda"]).ToString("N2", ptBR);
            return true;
        }

        private void btnInserir_Click(object sender, EventArgs e)
        {
            if (txbProduto.Text.Trim() == "")
            {
                MessageBox.Show("Informe o produto!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            // A lookup runs only when the cached product no longer matches the typed code, for
            // example after the code was edited without leaving the field. If that lookup fails,
            // nothing is inserted.
            if ((produtoAtual == null || produtoAtual["Codigo"].ToString() != txbProduto.Text.Trim()) && !resolveProduto())
                return;

            // Parses pt-BR number text, so "1.234,50" gives 1234.50. Unparsable, zero and negative
            // prices are all rejected.
            if (!decimal.TryParse(txbPreco.Text, NumberStyles.Number, ptBR, out decimal preco) || preco <= 0)
            {
                MessageBox.Show("Preço deve ser maior que zero!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbPreco.Focus();
                return;
            }

            // The item number is the next sequential value. The price is kept as formatted text
            // and parsed again when saving.
            dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), produtoAtual["Codigo"].ToString(), produtoAtual["Descricao"].ToString(),
                produtoAtual["Unidade"].ToString(), preco.ToString("N2", ptBR));

            produtoAtual = null;
            txbProduto.Text = "";
            txbPreco.Text = "0,00";
            lblDescricaoProduto.Text = "";
            atualizaTotal();
            txbProduto.Focus();
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            if (dgvItens.CurrentRow == null)
                return;

            // After a removal the item numbers are rewritten in grid order, so removing item 2 of
            // 3 turns the old item 3 into item 2.
            dgvItens.Rows.Remove(dgvItens.CurrentRow);
            for (int i = 0; i < dgvItens.Rows.Count; i++)
                dgvItens.Rows[i].Cells["colItem"].Value = (i + 1).ToString();
            atualizaTotal();
        }

        void atualizaTotal()
        {
            lblTotal.Text = "Produtos: " + dgvItens.Rows.Count;
        }

        #endregion

        /// <summary>
        /// Opções do AnuncioDinamico no formato "ANUNCIO|Chave=Valor|...".
        /// </summary>
        string configuracao()
        {
            // An empty Tema means the first, automatic entry. Validade is S only when a validity
            // text exists. Pipes in that text become spaces so that buscaAnuncio can split the
            // string on '|' again. With everything blank, the keys still appear, as in
            // "ANUNCIO|Tema=|Formato=…|Validade=N|TextoValidade=|Destaque=".
            return "ANUNCIO|Tema=" + (cmbTema.SelectedIndex <= 0 ? "" : cmbTema.Text) +
                "|Formato=" + cmbFormato.Text +
                "|Validade=" + (txbTextoValidade.Text.Trim() == "" ? "N" : "S") +
                "|TextoValidade=" + txbTextoValidade.Text.Trim().Replace("|", " ") +
                "|Destaque=" + (chkDestaque.Checked ? "Produto Estrela" : "");
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both a title and at least one item are required before anything is written.
            if (txbTitulo.Text.Trim() == "")
            {
                MessageBox.Show("Título Não Pode Ficar em Branco!", "Anúncio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbTitulo.Focus();
                return;
            }

            if (dgvItens.Rows.Count == 0)
            {
                MessageBox.Show("Anúncio sem produto não pode ser gravado!", "Anúncio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProduto.Focus();
                return;
            }

            SqlTransaction transacao = null;
            try
            {
                // Closes any open connection and opens a new one, so the transaction starts on the
                // connection the command will use.
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                // Header and items are written under one transaction, so a failure on any item
                // undoes the header change too.
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                comando.Transaction = transacao;

                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Titulo", txbTitulo.Text.Trim());
                comando.Parameters.AddWithValue("@SubTitulo", txbSubTitulo.Text.Trim());
                comando.Parameters.AddWithValue("@Modelo", cmbModelo.Text);
                comando.Parameters.AddWithValue("@Configuracao", configuracao());
                comando.Parameters.AddWithValue("@CorTitulo", cmbCorTitulo.Text);
                comando.Parameters.AddWithValue("@CorPreco", cmbCorPreco.Text);
                comando.Parameters.AddWithValue("@CorFundoPreco", cmbCorFundoPreco.Text);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                // An empty code means a new ad; otherwise the typed code is updated.
                bool novo = txbCodigo.Text == "";
                int codigo;
                if (novo)
                {
                    // SCOPE_IDENTITY returns the identity created by this INSERT, which becomes
                    // the ad's code.
                    comando.CommandText = "INSERT INTO AnuncioC(Titulo, SubTitulo, Modelo, Configuracao, CorTitulo, CorPreco, CorFundoPreco, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodEmp) " +
                        "VALUES (@Titulo, @SubTitulo, @Modelo, @Configuracao, @CorTitulo, @CorPreco, @CorFundoPreco, getdate(), @Usuario, @CodEmp); SELECT CAST(SCOPE_IDENTITY() AS int);";
                    codigo = Convert.ToInt32(comando.ExecuteScalar());
                }
                else
                {
                    codigo = int.Parse(txbCodigo.Text);
                    comando.Parameters.AddWithValue("@Codigo", codigo);
                    comando.CommandText = "UPDATE AnuncioC SET Titulo = @Titulo, SubTitulo = @SubTitulo, Modelo = @Modelo, Configuracao = @Configuracao, CorTitulo = @CorTitulo, " +
                        "CorPreco = @CorPreco, CorFundoPreco = @CorFundoPreco, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();

                    // Items are not matched one by one; all stored items are deleted and the grid
                    // is inserted again, so the grid's content becomes exactly the stored set.
                    comando.CommandText = "DELETE FROM AnuncioD WHERE CodAnuncioC = @Codigo";
                    comando.ExecuteNonQuery();
                }

                foreach (DataGridViewRow linha in dgvItens.Rows)
                {
                    // Parameters are rebuilt for each row, since the header parameters are no
                    // longer needed.
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodAnuncioC", codigo);
                    comando.Parameters.AddWithValue("@CodProduto", Convert.ToString(linha.Cells["colCodProduto"].Value));
                    comando.Parameters.AddWithValue("@NomeProduto", Convert.ToString(linha.Cells["colNomeProduto"].Value));
                    comando.Parameters.AddWithValue("@Unidade", Convert.ToString(linha.Cells["colUnidade"].Value));
                    // Turns the pt-BR cell text back into a decimal, so "12,90" is stored as
                    // 12.90.
                    comando.Parameters.AddWithValue("@PrecoVenda", decimal.Parse(Convert.ToString(linha.Cells["colPrecoVenda"].Value), NumberStyles.Number, ptBR));
                    comando.CommandText = "INSERT INTO AnuncioD(CodAnuncioC, CodProduto, NomeProduto, Unidade, PrecoVenda) VALUES (@CodAnuncioC, @CodProduto, @NomeProduto, @Unidade, @PrecoVenda)";
                    comando.ExecuteNonQuery();
                }

                transacao.Commit();
                // Setting the transaction to null after the commit keeps the catch block from
                // rolling back a committed transaction if a later step throws.
                transacao = null;

                txbCodigo.Text = codigo.ToString();
                // Locking the code field stops txbCodigo_Leave from reloading the ad that was just
                // saved.
                txbCodigo.Enabled = false;

                MessageBox.Show(novo ? "Anúncio " + codigo + " Gravado com Sucesso!" : "Alteração Realizada com Sucesso!", "Anúncio", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception erro)
            {
                // The transaction is null when the failure happened before BeginTransaction, so
                // the rollback is skipped then.
                if (transacao != null)
                    transacao.Rollback();
                MessageBox.Show("Erro ao gravar o anúncio: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Detaches the transaction from the shared command so the next delete or save does
                // not carry it.
                comando.Transaction = null;
                conn.desconectar();
            }
        }

        private void toolGerarArte_Click(object sender, EventArgs e)
        {
            // The code is passed to AnuncioDinamico and the art is stored against that ad, so an
            // unsaved ad is refused.
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Grave o anúncio antes de gerar a arte!", "Anúncio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                AnuncioDinamico anuncio = montaAnuncio();

                // A arte fica gravada no anúncio (AnuncioC.Arte) e a prévia permite salvar a imagem.
                anuncio.SalvarArteBanco();
                anuncio.ShowDialog(this);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possível gerar a arte: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Monta o AnuncioDinamico com os dados da tela, a empresa (nome, endereço, telefone e
        /// logo) e a imagem de cada produto do cadastro.
        /// </summary>
        AnuncioDinamico montaAnuncio()
        {
            // These defaults are used when no company row exists: the name comes from parametros
            // and the address, phone and logo stay empty.
            string fantasia = parametros.empresa;
            string endereco = "";
            string telefone = "";
            string logo = "";

            DataTable empresa = SelecaoRegistro.Consultar("SELECT Fantasia, Endereco, NumeroEndereco, Bairro, Cidade, Telefone, Logo FROM Empresa WHERE Codigo = @Codigo", "@Codigo", parametros.CodEmpresa);
            if (empresa.Rows.Count > 0)
            {
                DataRow dados = empresa.Rows[0];
                fantasia = dados["Fantasia"].ToString();
                // Null parts concatenate as empty text, and Trim removes separators left only at
                // the ends. For example, "Rua A", no number, "Centro" and no city gives "Rua A,  -
                // Centro - ", which becomes "Rua A,  - Centro".
                endereco = (dados["Endereco"] + ", " + dados["NumeroEndereco"] + " - " + dados["Bairro"] + " - " + dados["Cidade"]).Trim(' ', ',', '-');
                telefone = dados["Telefone"].ToString();
                // The logo is passed to AnuncioDinamico as Base64 text, or as an empty string when
                // there is no logo.
                if (dados["Logo"] != DBNull.Value)
                    logo = Convert.ToBase64String((byte[])dados["Logo"]);
            }

            List<produtos_anuncio> produtos = new List<produtos_anuncio>();
            foreach (DataGridViewRow linha in dgvItens.Rows)
            {
                string imagem = "";
                // Runs one query per grid row. A missing product or a null image gives an empty
                // image string.
                DataTable produto = SelecaoRegistro.Consultar("SELECT Imagem FROM Produto WHERE Codigo = @Codigo", "@Codigo", Convert.ToString(linha.Cells["colCodProduto"].Value));
                if (produto.Rows.Count > 0 && produto.Rows[0]["Imagem"] != DBNull.Value)
                    imagem = Convert.ToBase64String((byte[])produto.Rows[0]["Imagem"]);

                produtos.Add(new produtos_anuncio
                {
                    Descricao = Convert.ToString(linha.Cells["colNomeProduto"].Value),
                    Preco = "R$ " + Convert.ToString(linha.Cells["colPrecoVenda"].Value),
                    Unidade = Convert.ToString(linha.Cells["colUnidade"].Value),
                    Imagem = imagem
                });
            }

            // The arguments are positional and must follow the constructor's parameter order. The
            // literal color names and both fonts are fixed rather than read from the screen, and
            // the configuration string is the same one that is saved.
            return new AnuncioDinamico(txbTitulo.Text.Trim(), txbSubTitulo.Text.Trim(), fantasia, endereco, telefone, produtos, cmbModelo.Text,
                cmbCorTitulo.Text, cmbCorTitulo.Text, "Preto", cmbCorPreco.Text, cmbCorFundoPreco.Text, "Cinza", "Branco", txbCodigo.Text,
                new Font("Segoe UI", 48, FontStyle.Bold), new Font("Segoe UI", 26, FontStyle.Regular), configuracao(), logo);
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists only the current company's ads, newest code first. The date is shown in style
            // 103 (dd/mm/yyyy).
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar anúncio",
                SelecaoRegistro.Consultar("SELECT Codigo, Titulo, Modelo, CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) Data FROM AnuncioC WHERE CodEmp = @CodEmp ORDER BY Codigo DESC",
                    "@CodEmp", parametros.CodEmpresa));

            if (linha != null)
                buscaAnuncio(Convert.ToInt32(linha["Codigo"]));
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // Loads only while the field is enabled, that is before an ad is loaded or saved.
            // Non-numeric text is ignored.
            if (txbCodigo.Text != "" && txbCodigo.Enabled && int.TryParse(txbCodigo.Text, out int codigo))
                buscaAnuncio(codigo);
        }

        void buscaAnuncio(int codigo)
        {
            DataTable cabecalho = SelecaoRegistro.Consultar("SELECT Codigo, Titulo, SubTitulo, Modelo, Configuracao, CorTitulo, CorPreco, CorFundoPreco FROM AnuncioC WHERE Codigo = @Codigo",
                "@Codigo", codigo);
            if (cabecalho.Rows.Count == 0)
            {
                limpatela();
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Clearing before filling empties the grid, so item numbering restarts at 1, and
            // resets any option that is absent from the stored data to its default.
            limpatela();
            DataRow anuncio = cabecalho.Rows[0];
            txbCodigo.Text = anuncio["Codigo"].ToString();
            txbTitulo.Text = anuncio["Titulo"].ToString();
            txbSubTitulo.Text = anuncio["SubTitulo"].ToString();
            // When a stored value is not among the combo's items, seleciona leaves the default
            // that limpatela selected.
            seleciona(cmbModelo, anuncio["Modelo"].ToString());
            seleciona(cmbCorTitulo, anuncio["CorTitulo"].ToString());
            seleciona(cmbCorPreco, anuncio["CorPreco"].ToString());
            seleciona(cmbCorFundoPreco, anuncio["CorFundoPreco"].ToString());

            // Splitting on '=' at most once keeps any '=' inside a value. Segments without '=',
            // such as the leading "ANUNCIO", are skipped. Validade is not read because it follows
            // from TextoValidade. An empty Tema selects the "AUTOMÁTICO" item.
            foreach (string opcao in anuncio["Configuracao"].ToString().Split('|'))
            {
                string[] par = opcao.Split(new[] { '=' }, 2);
                if (par.Length != 2)
                    continue;
                if (par[0] == "Tema")
                    seleciona(cmbTema, par[1] == "" ? "AUTOMÁTICO" : par[1]);
                else if (par[0] == "Formato")
                    seleciona(cmbFormato, par[1]);
                else if (par[0] == "TextoValidade")
                    txbTextoValidade.Text = par[1];
                else if (par[0] == "Destaque")
                    chkDestaque.Checked = par[1] == "Produto Estrela";
            }

            // ISNULL makes a null price load as 0,00.
            DataTable itens = SelecaoRegistro.Consultar("SELECT CodProduto, NomeProduto, Unidade, ISNULL(PrecoVenda, 0) PrecoVenda FROM AnuncioD WHERE CodAnuncioC = @Codigo", "@Codigo", codigo);
            foreach (DataRow item in itens.Rows)
            {
                dgvItens.Rows.Add((dgvItens.Rows.Count + 1).ToString(), item["CodProduto"].ToString(), item["NomeProduto"].ToString(), item["Unidade"].ToString(),
                    Convert.ToDecimal(item["PrecoVenda"]).ToString("N2", ptBR));
            }

            atualizaTotal();
            txbCodigo.Enabled = false;
        }

        static void seleciona(ComboBox combo, string valor)
        {
            // Requires an exact match with an item's text; with no match the current selection is
            // kept.
            int indice = combo.Items.IndexOf(valor);
            if (indice >= 0)
                combo.SelectedIndex = indice;
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um anúncio para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Any answer other than Yes shows a warning and keeps the ad.
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            // Items are deleted before the header that they reference.
            comando.CommandText = "DELETE FROM AnuncioD WHERE CodAnuncioC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM AnuncioC WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            // The log reads the title and code before limpatela clears them, so it must stay
            // before that call.
            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbTitulo.Text, "ANUNCIO", "DELETE", "ANÚNCIO: " + txbCodigo.Text);

            limpatela();

            MessageBox.Show("Anúncio Excluido com Sucesso!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        void limpatela()
        {
            // Re-enables the code field so that a code can be typed or a new ad started. The three
            // color defaults apply only when those names exist in their combos.
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbTitulo.Text = "";
            txbSubTitulo.Text = "";
            cmbModelo.SelectedIndex = 0;
            cmbTema.SelectedIndex = 0;
            cmbFormato.SelectedIndex = 0;
            seleciona(cmbCorTitulo, "Branco");
            seleciona(cmbCorPreco, "Vermelho");
            seleciona(cmbCorFundoPreco, "Amarelo");
            txbTextoValidade.Text = "";
            chkDestaque.Checked = false;
            txbProduto.Text = "";
            txbPreco.Text = "0,00";
            lblDescricaoProduto.Text = "";
            produtoAtual = null;
            dgvItens.Rows.Clear();
            atualizaTotal();
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
