/*
 * Manages a label batch on the EmissaoEtiqueta form: it loads a saved batch (an EtiquetaC header
 * plus its EtiquetaD rows) into dgvProduto, saves the grid rows, deletes a batch, resolves a typed
 * product code or name, and prints the grid through a label model stored in EtiquetaModelo and
 * EtiquetaModeloItem. dgvProduto is the shared state, and saving, loading, printing and drawing
 * all rely on the same fixed column positions. Printing reads the model's sheet geometry and loads
 * its items. A PrintDocument handler then walks the grid through the _indiceProdutoAtual field and
 * draws every visible item on each label until the rows run out. Most database calls call
 * conn.desconectar before a command is built on conn.conectar().
 */
using Principal.Etiquetas;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class EmissaoEtiqueta : Form
    {
        /// <summary>
        /// Inserts one EtiquetaD row for each grid row, all linked to the header code codetiqueta.
        /// Each row gets its own SqlCommand. Any exception ends the loop and is only shown in a
        /// message box, so rows inserted before the failing one stay in the table.
        /// </summary>
        public void InsereEtiquetaD(int codetiqueta)
        {

            string sql = "insert into EtiquetaD (CodEtiquetaC, CodProduto, NomeProduto, Unidade, PrecoVenda, PrecoPromocao, PrecoGelado, CodEmp, DescricaoResumida, CodFabricante, PrecoPrazo, Fabricante, DiasValidade) " +
                                         "values (@CodEtiquetaC, @CodProduto, @NomeProduto, @Unidade, @PrecoVenda, @PrecoPromocao, @PrecoGelado, @CodEmp, @DescricaoResumida, @CodFabricante, @PrecoPrazo, @Fabricante, @DiasValidade)";


            try
            {
                // The connection is closed and then reopened before the loop, and each command in
                // the loop is also built on conn.conectar().
                conn.desconectar();
                conn.conectar();

                for (int i = 0; i < dgvProduto.RowCount; i++)
                {
                    SqlCommand Comandoo = new SqlCommand(sql, conn.conectar());


                    // The grid holds prices as N2 text. Dots are removed and the comma becomes a
                    // decimal point, so "1.234,56" becomes "1234,56" and then "1234.56". This only
                    // matches numbers written with dot grouping and a comma decimal separator.
                    string PrecoVenda = Convert.ToString(dgvProduto.Rows[i].Cells[5].Value);
                    PrecoVenda = PrecoVenda.Replace(".", "");
                    PrecoVenda = PrecoVenda.Replace(',', '.');

                    string PrecoPromocao = Convert.ToString(dgvProduto.Rows[i].Cells[6].Value);
                    PrecoPromocao = PrecoPromocao.Replace(".", "");
                    PrecoPromocao = PrecoPromocao.Replace(',', '.');

                    string PrecoGelado = Convert.ToString(dgvProduto.Rows[i].Cells[7].Value);
                    PrecoGelado = PrecoGelado.Replace(".", "");
                    PrecoGelado = PrecoGelado.Replace(',', '.');

                    string PrecoPrazo = Convert.ToString(dgvProduto.Rows[i].Cells[10].Value);
                    PrecoPrazo = PrecoPrazo.Replace(".", "");
                    PrecoPrazo = PrecoPrazo.Replace(',', '.');

                    // Column map used throughout this class: 1 code, 2 name, 3 short description,
                    // 4 unit, 5 sale price, 6 promotion price, 7 PrecoGelado, 8 manufacturer, 9
                    // days of validity, 10 PrecoPrazo.
                    Comandoo.Parameters.AddWithValue("@CodEtiquetaC", codetiqueta);
                    Comandoo.Parameters.AddWithValue("@CodProduto", dgvProduto.Rows[i].Cells[1].Value);
                    Comandoo.Parameters.AddWithValue("@NomeProduto", dgvProduto.Rows[i].Cells[2].Value);
                    Comandoo.Parameters.AddWithValue("@DescricaoResumida", dgvProduto.Rows[i].Cells[3].Value);
                    Comandoo.Parameters.AddWithValue("@Unidade", dgvProduto.Rows[i].Cells[4].Value);
                    Comandoo.Parameters.AddWithValue("@PrecoVenda", PrecoVenda);
                    Comandoo.Parameters.AddWithValue("@PrecoPromocao", PrecoPromocao);
                    Comandoo.Parameters.AddWithValue("@PrecoGelado", PrecoGelado);
                    // The company code comes from parametros.CodEmpresa and not from the grid, so
                    // every row is stored under the current company.
                    Comandoo.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    Comandoo.Parameters.AddWithValue("@CodFabricante", dgvProduto.Rows[i].Cells[8].Value);
                    Comandoo.Parameters.AddWithValue("@Fabricante", dgvProduto.Rows[i].Cells[8].Value);
                    Comandoo.Parameters.AddWithValue("@DiasValidade", dgvProduto.Rows[i].Cells[9].Value);
                    Comandoo.Parameters.AddWithValue("@PrecoPrazo", PrecoPrazo);


                    Comandoo.CommandText = sql;
                    Comandoo.ExecuteNonQuery();

                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Opens the BuscaEtiqueta search dialog, which returns its choice through
        /// parametros.codigo. The field is reset to 0 first so that closing without a choice can be
        /// detected. Only the code box is filled here. Loading the batch happens in
        /// txbCodigo_Leave, which calls buscaEtiqueta when the box is left with text.
        /// </summary>
        private void buscarVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.codigo = 0;
            BuscaEtiqueta Busca = new BuscaEtiqueta();
            Busca.ShowDialog();
            if (parametros.codigo != 0)
            {
                // The screen is cleared before the new code is written, so any rows left from an
                // earlier batch are removed.
                LimpaTela();
                txbCodigo.Text = parametros.codigo.ToString();
            }
        }

        private void txbCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

            }
        }
        /// <summary>
        /// Loads the batch whose code is in txbCodigo for the current company. First it reads the
        /// header (description, last user and timestamp), then the detail rows into dgvProduto. On
        /// any error the screen is cleared, the message is shown and focus returns to the code box.
        /// When the load succeeds, the code box is disabled so the loaded batch cannot be swapped
        /// by typing.
        /// </summary>
        private void buscaEtiqueta()
        {
            conn.desconectar();
            try
            {
                dgvProduto.Rows.Clear();
                conn.desconectar();

                // Style 103 formats dates as dd/mm/yyyy and style 14 formats times as
                // hh:mi:ss:mmm; VARCHAR(8) cuts this to hh:mi:ss. The two parts are joined with a
                // space into one display string.
                string querySelect = "select Codigo, Descricao, convert(varchar, DataMovimento, 103) as DataMovimento, CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103)" +
                                     " + ' '  + convert(VARCHAR(8), DataHoraUltimaGravacao, 14) as DataHoraUltimaGravacao, UsuarioUltimaGravacao " +
                                     "from EtiquetaC WHERE codigo = @Codigo and CodEmp = @CodEmp";

                SqlCommand cmd = new SqlCommand(querySelect, conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                conn.conectar();
                using (var reader = cmd.ExecuteReader())
                {
                    // The result of Read is not checked. If no header matches, reading the columns
                    // throws, and the catch below clears the screen and reports the error.
                    reader.Read();

                    txbDescricaoEtiqueta.Text = reader["Descricao"].ToString();
                    toolUsuariodata.Text = reader["UsuarioUltimaGravacao"].ToString() + " " + reader["DataHoraUltimaGravacao"].ToString();

                }
                conn.desconectar();

                // The detail query filters only by CodEtiquetaC, not by company. isnull turns a
                // missing DiasValidade or PrecoPrazo into 0 so the decimal parsing below still
                // works.
                string queryProduto = @"SELECT CodProduto, NomeProduto, Unidade, PrecoVenda, PrecoPromocao, PrecoGelado, DescricaoResumida, Fabricante, isnull(DiasValidade,0) DiasValidade, isnull(PrecoPrazo,0) PrecoPrazo FROM EtiquetaD WHERE CodEtiquetaC  = @Codigo";
                SqlCommand _cmd = new SqlCommand(queryProduto, conn.conectar());
                _cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                conn.conectar();
                int Contador = 1;
                SqlDataReader dr = _cmd.ExecuteReader();

                while (dr.Read())
                {

                    // Prices are parsed from their string form under the current culture and
                    // written back to the grid as N2 text. This is the format InsereEtiquetaD
                    // later converts for SQL.
                    decimal precoVenda = decimal.Parse(dr["PrecoVenda"].ToString());
                    decimal precoPromocao = decimal.Parse(dr["PrecoPromocao"].ToString());
                    decimal precoGelado = decimal.Parse(dr["PrecoGelado"].ToString());
                    decimal precoPrazo = decimal.Parse(dr["PrecoPrazo"].ToString());

                    // The row values must follow the column order listed in InsereEtiquetaD.
                    // Column 0 takes the running counter iten, which is increased after each row.
                    dgvProduto.Rows.Add(iten, Convert.ToInt32(dr["CodProduto"]), dr["NomeProduto"].ToString(), dr["DescricaoResumida"].ToString(), dr["Unidade"].ToString(), precoVenda.ToString("N2"), precoPromocao.ToString("N2"), precoGelado.ToString("N2"), dr["Fabricante"].ToString(), dr["DiasValidade"].ToString(), precoPrazo.ToString("N2"));
                    dgvProduto.ClearSelection();

                    iten++;
                    Contador++;
                }
                conn.desconectar();
                txbCodigo.Enabled = false;
                // After loading, the totals are recalculated from the newly filled grid.
                atualizaTotais();
            }
            catch (Exception ex)
            {
                LimpaTela();
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbCodigo.Focus();
            }

            // Runs whether or not the load failed, so the connection is released on both paths.
            conn.desconectar();
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            excluiEtiqueta();
        }
        /// <summary>
        /// Deletes after a Yes/No confirmation. The DialogResult is compared through its
        /// upper-cased name, so only "YES" proceeds. With a code present, the batch's detail rows
        /// are deleted before its header, and the deletion is logged with the description and code.
        /// With no code, EtiquetaD rows are deleted by the user chosen in cmbUsuario and by
        /// company. The screen is cleared on both branches.
        /// </summary>
        private void excluiEtiqueta()
        {
            if (MessageBox.Show("Confirma Exclusão da Etiqueta?", "Etiqueta", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
            {
                if (txbCodigo.Text != "")
                {
                    conn.desconectar();
                    conn.conectar();
                    // comando is a shared command object. Its parameters are cleared before each
                    // statement so values from the previous use are not carried over.
                    comando.CommandText = "delete from EtiquetaD where CodEtiquetaC = @Codigo";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "delete from EtiquetaC where Codigo = @Codigo";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                    //----------- INSERE LOG ---------------
                    Principal.Variaveis.InsereLog log = new Variaveis.InsereLog();
                    // The log entry is written only on the branch that deletes a batch by code,
                    // not when rows are deleted by user.
                    log.insereLog(txbDescricaoEtiqueta.Text, "ETIQUETA", "DELETE", "DELETOU ETIQUETA: " + txbCodigo.Text);
                }
                else
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "delete from EtiquetaD where Usuario = @Usuario and CodEmp = @CodEmp";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Usuario", cmbUsuario.Text);
                    comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                LimpaTela();
            }
            else
            {
                // Answering No leaves the data untouched and only shows a warning.
                MessageBox.Show("Cuidado, você pode perder a etiqueta", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void txbNomeProduto_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            LimpaTela();
        }
        /// <summary>
        /// Keeps the totals in step with the grid whenever rows are removed, including by
        /// dgvProduto.Rows.Clear in buscaEtiqueta.
        /// </summary>
        private void dgvProduto_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            atualizaTotais();
        }

        /// <summary>
        /// Resolves what was typed in txbNomeProduto into a product code and name once the box
        /// loses focus. Text starting with a digit is looked up as an exact active product code for
        /// the current company. Any other text is matched with LIKE against the description. When
        /// the name search finds several matches, PesquisaProduto opens and returns its choice
        /// through parametros.codigo and parametros.pesquisa.
        /// </summary>
        private void txbNomeProduto_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty name clears the code and resets the quantity to 1 without querying the
                // database.
                if (txbNomeProduto.Text == "")
                {                    
                    txbCodProduto.Text = "";
                    txbQuantidade.Text = "1";
                    return;        

                }

                int codproduto = 0;
                string nomeproduto = "";
                decimal precocusto = 0;                
                decimal valorvenda = 0;
                if (char.IsDigit(txbNomeProduto.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        // REPLACE turns the stored decimal point into a comma so the later
                        // decimal.Parse calls read the prices under a comma-decimal culture.
                        string readerQuery = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo " +
                                             "WHERE prd.codigo = @Codigo " +
                                             "and Ativo = 'S' and pre.CodEmp = @CodEmp";
                        SqlCommand cmd = new SqlCommand(readerQuery, conn.conectar());
                        cmd.Parameters.AddWithValue("@Codigo", txbNomeProduto.Text);
                        cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                        conn.conectar();
                        using (var reader = cmd.ExecuteReader())
                        {
                            // If no product matches, reading the columns throws. The inner catch
                            // then clears both boxes, reports "not found" and returns.
                            reader.Read();

                            codproduto = int.Parse(reader[0].ToString());
                            nomeproduto = reader[1].ToString();                            
                            valorvenda = decimal.Parse(reader[3].ToString());
                            // precovendadigitado is a field, so the sale price looked up here
                            // stays available to other code on the form.
                            precovendadigitado = decimal.Parse(reader[3].ToString());
                            precocusto = decimal.Parse(reader[2].ToString());                            
                            txbQuantidade.Text = "1";

                        }
                    }
                    catch (Exception)
                    {
                        txbNomeProduto.Focus();
                        txbCodProduto.Text = "";
                        txbNomeProduto.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbNomeProduto.Focus();

                        return;
                    }

                    VerificaPrecoPromocaoProduto verificapromocao = new VerificaPrecoPromocaoProduto();

                    // A nonzero promotion price replaces both local price values.
                    // buscaPrecoPromocao is called again for each assignment, so it runs up to
                    // three times with the same arguments.
                    if (verificapromocao.buscaPrecoPromocao(int.Parse(txbNomeProduto.Text), parametros.CodEmpresa) != 0)
                    {
                        valorvenda = verificapromocao.buscaPrecoPromocao(int.Parse(txbNomeProduto.Text), parametros.CodEmpresa);
                        precocusto = verificapromocao.buscaPrecoPromocao(int.Parse(txbNomeProduto.Text), parametros.CodEmpresa);
                    }       


                    // The typed code is replaced by the product's name, and the resolved code goes
                    // to txbCodProduto.
                    txbNomeProduto.Text = nomeproduto;
                    txbCodProduto.Text = codproduto.ToString();
                    txbQuantidade.Text = "1";
                    
                }
                else
                {
                    conn.desconectar();
                    string readerQuery = "SELECT prd.Codigo, Descricao, REPLACE(PrecoCusto, '.', ','), REPLACE(PrecoVenda, '.', ','), NCM FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo " +
                                         "WHERE Descricao like @Descricao and Ativo = 'S' and pre.CodEmp = @CodEmp ";

                    SqlCommand cmd = new SqlCommand(readerQuery, conn.conectar());
                    // The text is wrapped in % on both sides, so "arroz" matches any description
                    // that contains it.
                    cmd.Parameters.AddWithValue("@Descricao", "%" + txbNomeProduto.Text + "%");
                    cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                    conn.conectar();
                    SqlDataReader data = cmd.ExecuteReader();
                    if (data.HasRows)
                    {
                        int linhas = 0;
                        int codproduto1 = 0;
                        string nomeproduto1 = "";
                        string precocusto1 = "";
                        string valorvenda1 = "";


                        // The loop reads every match. The local values and precovendadigitado end
                        // up holding the last row read, and linhas counts the matches.
                        while (data.Read())
                        {
                            codproduto1 = Convert.ToInt32(data[0].ToString());
                            nomeproduto1 = data[1].ToString();
                            precocusto1 = data[2].ToString();
                            valorvenda1 = data[3].ToString();
                            precovendadigitado = decimal.Parse(data[3].ToString());
                            linhas += 1;
                        }
                        // Exactly one match is used directly. Two or more open the search dialog,
                        // pre-filled through parametros.pesquisa.
                        if (linhas == 1)
                        {
                            txbNomeProduto.Text = nomeproduto1;
                            txbCodProduto.Text = codproduto1.ToString();
                            txbQuantidade.Text = "1";
                        }
                        else
                        {
                            conn.desconectar();
                            // parametros.codigo is reset to 0 so that closing the dialog without a
                            // choice leaves it at 0 and sends focus back to the name box.
                            parametros.codigo = 0;
                            parametros.pesquisa = txbNomeProduto.Text;
                            PesquisaProduto frm = new PesquisaProduto(parametros.CodEmpresa, false);
                            frm.ShowDialog();
                            if (parametros.codigo != 0)//se tiver valor no codproduto
                            {
                                txbNomeProduto.Text = parametros.pesquisa;
                                txbCodProduto.Text = parametros.codigo.ToString();
                                txbQuantidade.Text = "1";
                            }
                            else
                                txbNomeProduto.Focus();
                        }

                    }
                    else
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txbCodProduto.Text = "";
                        txbNomeProduto.Text = "";
                        conn.desconectar();
                        txbNomeProduto.Focus();

                        return;
                    }

                }
                conn.desconectar();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// A non-empty code loads the batch when the box loses focus. An empty code does nothing.
        /// </summary>
        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
            }
            else
            {
                buscaEtiqueta();
            }
        }

        // Método auxiliar para verificar se o modelo existe
        public bool ExisteModeloPersonalizado(string nomeModelo)
        {
            // Counts models with this exact name. Any error also returns false, so a failed query
            // looks the same as a missing model. The finally block disconnects on every path.
            try
            {
                conn.desconectar();
                string query = @"SELECT COUNT(*) 
                       FROM EtiquetaModelo 
                       WHERE NomeModelo = @NomeModelo 
                       ";

                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@NomeModelo", nomeModelo);
                conn.conectar();
                int count = (int)cmd.ExecuteScalar();
                return count > 0;
            }
            catch
            {
                return false;
            }
            finally
            {
                conn.desconectar();
            }
        }

        // Método principal de impressão personalizada
        public void ImprimirModeloPersonalizado(string nomeModelo, bool servicoImpressao)
        {
            // Prints the grid rows as labels using the named model. When servicoImpressao is true,
            // the check for an empty grid is skipped. The model supplies sheet geometry in
            // millimetres plus the printer and copy count. Any exception is shown in a message
            // box, and the finally block disconnects.
            try
            {
                if (servicoImpressao == false)
                {
                    if (dgvProduto.Rows.Count == 0)
                    {
                        MessageBox.Show("Adicione produtos antes de imprimir!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // _indiceProdutoAtual is the next grid row to draw. It is shared between this
                // method and the PrintPage handler and survives across page events, so it must be
                // 0 before every print or preview.
                _indiceProdutoAtual = 0;
                conn.desconectar();
                string sql = @"
        SELECT 
            Codigo,
            LarguraEtiqueta,
            AlturaEtiqueta,
            Colunas,
            Linhas,
            EspacoH,
            EspacoV,
            MargemEsq,
            MargemDir,
            MargemSup,
            MargemInf,
            Impressora,
            VisualizarAntes,
            Copias
        FROM EtiquetaModelo 
        WHERE NomeModelo = @NomeModelo";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@NomeModelo", nomeModelo);

                SqlDataReader r = cmd.ExecuteReader();
                if (!r.Read())
                {
                    MessageBox.Show("Modelo não encontrado!");
                    conn.desconectar();
                    return;
                }

                // Every geometry value is read before the reader is closed, because
                // BuscarItensModelo then reconnects for its own query.
                int codigoModelo = Convert.ToInt32(r["Codigo"]);
                decimal largura = Convert.ToDecimal(r["LarguraEtiqueta"]);
                decimal altura = Convert.ToDecimal(r["AlturaEtiqueta"]);
                int colunas = Convert.ToInt32(r["Colunas"]);
                int linhas = Convert.ToInt32(r["Linhas"]);
                decimal espacoH = Convert.ToDecimal(r["EspacoH"]);
                decimal espacoV = Convert.ToDecimal(r["EspacoV"]);
                decimal margemEsq = Convert.ToDecimal(r["MargemEsq"]);
                decimal margemDir = Convert.ToDecimal(r["MargemDir"]);
                decimal margemSup = Convert.ToDecimal(r["MargemSup"]);
                decimal margemInf = Convert.ToDecimal(r["MargemInf"]);
                string impressora = r["Impressora"].ToString();
                bool visualizar = false;
                int copias = Convert.ToInt32(r["Copias"]);

                r.Close();
                conn.desconectar();

                var itensModelo = BuscarItensModelo(codigoModelo);

                PrintDocument pd = new PrintDocument();

                // A blank printer name leaves the PrintDocument on its default printer.
                if (!string.IsNullOrWhiteSpace(impressora))
                    pd.PrinterSettings.PrinterName = impressora;

                // Page margins are zeroed, so labels are offset only by the model's own margins.
                pd.OriginAtMargins = false;
                pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.DefaultPageSettings.Landscape = false;


                // The page width covers all columns, the gaps between them and both side margins.
                // For example, 3 columns of 30 mm with 2 mm gaps and 1 mm margins give 3*30 + 2*2
                // + 1 + 1 = 96 mm. The result is converted for PaperSize, which takes hundredths
                // of an inch. The height uses rows, vertical gaps and top and bottom margins in
                // the same way.
                int larguraPapel = MmToCentesimoPolegada((decimal)colunas * largura + (decimal)(colunas - 1) * espacoH + margemEsq + margemDir);
                int alturaPapel = MmToCentesimoPolegada((decimal)linhas * altura + (decimal)(linhas - 1) * espacoV + margemSup + margemInf);


                PaperSize papel = new PaperSize("EtiquetaPersonalizada", larguraPapel, alturaPapel);
                pd.DefaultPageSettings.PaperSize = papel;
                // Called once per page. It fills the grid row by row and, within each row, column
                // by column, starting at the model's top-left margin. Each label slot takes the
                // next grid row, and drawing stops once the grid runs out. With 3 columns, 2 rows
                // and 14 grid rows, the pages hold 6, 6 and 2 labels.
                pd.PrintPage += (s, ev) =>
                {
                    System.Drawing.RectangleF areaImpressao = ev.PageSettings.PrintableArea;

                    int larguraEtiqueta = MmToPrinterUnit(largura);
                    int alturaEtiqueta = MmToPrinterUnit(altura);
                    int espacoHImpressao = MmToPrinterUnit(espacoH);
                    int espacoVImpressao = MmToPrinterUnit(espacoV);
                    int margemEsqImpressao = MmToPrinterUnit(margemEsq);
                    int margemSupImpressao = MmToPrinterUnit(margemSup);
                    int origemX = 0;
                    int origemY = 0;

                    // Smoothing is set at the start of every page because drawing a barcode
                    // switches the same Graphics to no smoothing.
                    ev.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                    for (int linha = 0, yAtual = margemSupImpressao + origemY; linha < linhas && _indiceProdutoAtual < dgvProduto.Rows.Count; linha++)
                    {
                        for (int coluna = 0, xAtual = margemEsqImpressao + origemX; coluna < colunas && _indiceProdutoAtual < dgvProduto.Rows.Count; coluna++)
                        {
                            System.Drawing.Rectangle areaEtiquetaAtual = new System.Drawing.Rectangle(xAtual, yAtual, larguraEtiqueta, alturaEtiqueta);

                            // Only visible items are drawn, in ascending Ordem, so items drawn
                            // later paint over earlier ones.
                            foreach (var item in itensModelo.Where(x => x.Visivel).OrderBy(x => x.Ordem))
                            {
                                DesenharItemImpressao(ev.Graphics, item, areaEtiquetaAtual, _indiceProdutoAtual, altura, largura);
                            }

                            _indiceProdutoAtual++;
                            xAtual += larguraEtiqueta + espacoHImpressao;
                        }

                        yAtual += alturaEtiqueta + espacoVImpressao;
                    }

                    // Another page is requested while grid rows are left. This is how one Print
                    // call covers the whole grid.
                    ev.HasMorePages = _indiceProdutoAtual < dgvProduto.Rows.Count;
                };

                // Previewing runs the PrintPage handler, which moves the shared index forward. The
                // index is therefore reset before the preview and again before each printed copy.
                if (visualizar)
                {
                    _indiceProdutoAtual = 0;
                    using (PrintPreviewDialog preview = new PrintPreviewDialog())
                    {
                        preview.Document = pd;
                        preview.Width = 1000;
                        preview.Height = 700;
                        preview.ShowDialog();
                    }

                    DialogResult resp = MessageBox.Show("Deseja enviar para impressão?", "Imprimir", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resp == DialogResult.Yes)
                    {
                        for (int i = 0; i < copias; i++)
                        {
                            _indiceProdutoAtual = 0;
                            pd.Print();
                        }
                    }
                }
                else
                {
                    // Each copy is a full separate print job over the whole grid, with the index
                    // reset so every copy starts at the first row.
                    for (int i = 0; i < copias; i++)
                    {
                        _indiceProdutoAtual = 0;
                        pd.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao imprimir:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Draws one model item inside one label rectangle, using the data of grid row
        /// indiceProduto. Item coordinates are treated as a design space of 4 units per millimetre
        /// and scaled to the label's size on the page. Lines, rectangles and barcodes draw
        /// themselves and return early. Every other item is drawn as text, taken either from the
        /// item's fixed text or from a product field.
        /// </summary>
        private void DesenharItemImpressao(System.Drawing.Graphics g, ItemModeloPersonalizado item, System.Drawing.Rectangle areaEtiqueta, int indiceProduto, decimal numAltura, decimal numLargura)
        {
            string nomeProduto = Convert.ToString(dgvProduto.Rows[indiceProduto].Cells[2].Value);
            string descricao = Convert.ToString(dgvProduto.Rows[indiceProduto].Cells[3].Value);

            string precoVenda = Convert.ToString(dgvProduto.Rows[indiceProduto].Cells[5].Value);
            string precoPromocao = Convert.ToString(dgvProduto.Rows[indiceProduto].Cells[6].Value);
            string codigo = Convert.ToString(dgvProduto.Rows[indiceProduto].Cells[1].Value);
            string unidade = Convert.ToString(dgvProduto.Rows[indiceProduto].Cells[4].Value);
            string precoGelado = Convert.ToString(dgvProduto.Rows[indiceProduto].Cells[7].Value);
            string diasvalidade = dgvProduto.Rows[indiceProduto].Cells[9].Value.ToString();

            // Configuracoes.tipodepreco decides which price is passed on as precoVenda: PROMOCAO
            // uses the promotion price and GELADO uses column 7. Any other value keeps the sale
            // price. The promotion price is still passed separately as well.
            if (Configuracoes.tipodepreco == "VENDA")
                precoVenda = precoVenda;
            else
            if (Configuracoes.tipodepreco == "PROMOCAO")
                precoVenda = precoPromocao;
            else
            if (Configuracoes.tipodepreco == "GELADO")
                precoVenda = precoGelado;


            
            // Converts the label's millimetre size into design units, at least 1 so the division
            // below never divides by zero. For example, a label 40 mm wide has 160 units. If it is
            // drawn 320 page units wide, escalaX is 2, and an item at X=10 starts 20 units in from
            // the label's left edge.
            float pixelsPorMmLargura = Math.Max(1f, (float)(numLargura * 4));
            float pixelsPorMmAltura = Math.Max(1f, (float)(numAltura * 4));

            float escalaX = areaEtiqueta.Width / pixelsPorMmLargura;
            float escalaY = areaEtiqueta.Height / pixelsPorMmAltura;

            int left = areaEtiqueta.X + (int)Math.Round(item.X * escalaX);
            int top = areaEtiqueta.Y + (int)Math.Round(item.Y * escalaY);
            int width = Math.Max(1, (int)Math.Round(item.Width * escalaX));
            int height = Math.Max(1, (int)Math.Round(item.Height * escalaY));

            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(left, top, width, height);

            // "Linha" draws a single horizontal line along the top edge of the item's rectangle.
            // The item's height does not affect it.
            if (item.TipoItem == "Linha")
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f))
                {
                    g.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
                }
                return;
            }

            if (item.TipoItem == "Retangulo")
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f))
                {
                    g.DrawRectangle(pen, rect);
                }
                return;
            }

            // For every other item type the border is drawn before the content, so the content can
            // paint over it.
            if (item.Borda)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f))
                {
                    g.DrawRectangle(pen, rect);
                }
            }

            // The rectangle is split into the barcode image above and a band of text below. The
            // band's height comes from the scaled font size, with a minimum of 8. If the padding
            // and band leave no room for the bars, nothing more is drawn.
            if (item.TipoItem == "CodigoBarras")
            {
                string valorCodigoBarras = PrepararCodigoBarras(codigo);
                int paddingCodigoBarras = 2;
                int alturaTextoCodigoBarras = Math.Max(8, (int)(item.TamanhoFonte * Math.Min(escalaX, escalaY)));

                System.Drawing.Rectangle areaCodigoBarras = new System.Drawing.Rectangle(
                    rect.Left + paddingCodigoBarras,
                    rect.Top + paddingCodigoBarras,
                    rect.Width - (paddingCodigoBarras * 2),
                    rect.Height - alturaTextoCodigoBarras - (paddingCodigoBarras * 2));

                if (areaCodigoBarras.Width <= 0 || areaCodigoBarras.Height <= 0)
                    return;

                // The bitmap is rendered at the printer's resolution, assuming page units of
                // hundredths of an inch, with a minimum of 180 by 40 pixels. For example, 150
                // units at 300 DPI gives 450 pixels.
                int larguraCodigoBarrasPixels = Math.Max(180, (int)Math.Round(areaCodigoBarras.Width * g.DpiX / 100f));
                int alturaCodigoBarrasPixels = Math.Max(40, (int)Math.Round(areaCodigoBarras.Height * g.DpiY / 100f));

                using (BarcodeLib.Barcode barcode = new BarcodeLib.Barcode())
                {
                    barcode.IncludeLabel = false;
                    barcode.Alignment = BarcodeLib.AlignmentPositions.CENTER;

                    using (System.Drawing.Image imagemCodigoBarras = barcode.Encode(
                        BarcodeLib.TYPE.CODE128,
                        valorCodigoBarras,
                        System.Drawing.Color.Black,
                        System.Drawing.Color.White,
                        larguraCodigoBarrasPixels,
                        alturaCodigoBarrasPixels))
                    {
                        // Nearest-neighbour scaling without smoothing keeps bar edges sharp when
                        // the bitmap is stretched into the area. These settings stay on the
                        // Graphics for the rest of the page.
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                        g.DrawImage(imagemCodigoBarras, areaCodigoBarras);
                    }
                }

                // The readable code is drawn centred in the band below the bars, with a font size
                // of at least 5.
                using (System.Drawing.Font fonteTextoCodigoBarras = new System.Drawing.Font(
                    "Arial",
                    Math.Max(5f, item.TamanhoFonte * Math.Min(escalaX, escalaY)),
                    System.Drawing.FontStyle.Regular))
                using (System.Drawing.StringFormat formatoTextoCodigoBarras = new System.Drawing.StringFormat())
                {
                    formatoTextoCodigoBarras.Alignment = System.Drawing.StringAlignment.Center;
                    formatoTextoCodigoBarras.LineAlignment = System.Drawing.StringAlignment.Center;

                    System.Drawing.Rectangle rectTextoCodigoBarras = new System.Drawing.Rectangle(
                        rect.Left,
                        rect.Bottom - alturaTextoCodigoBarras,
                        rect.Width,
                        alturaTextoCodigoBarras);

                    g.DrawString(valorCodigoBarras, fonteTextoCodigoBarras, System.Drawing.Brushes.Black, rectTextoCodigoBarras, formatoTextoCodigoBarras);
                }

                return;
            }

            // "Texto" items print their fixed text. Every other type is resolved from CampoOrigem
            // through ObterValorCampo, using the row values and the price chosen above.
            string valor = item.TipoItem == "Texto"
                ? item.TextoFixo
                : ObterValorCampo(item.CampoOrigem, nomeProduto, precoVenda, precoPromocao, codigo, unidade, descricao, diasvalidade);

            System.Drawing.FontStyle estilo = System.Drawing.FontStyle.Regular;
            if (item.Negrito) estilo |= System.Drawing.FontStyle.Bold;
            if (item.Italico) estilo |= System.Drawing.FontStyle.Italic;

            // The font scales by the smaller of the two axis scales so text keeps its proportions
            // inside a non-square label, with a minimum size of 3.
            float tamanhoFonte = Math.Max(3f, item.TamanhoFonte * Math.Min(escalaX, escalaY));

            using (System.Drawing.Font fonte = new System.Drawing.Font(item.NomeFonte, tamanhoFonte, estilo))
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
            {
                System.Drawing.StringFormat formato = new System.Drawing.StringFormat();
                formato.Alignment = ObterAlinhamento(item.Alinhamento);
                // Text is anchored to the top of the rectangle and trimmed at word boundaries when
                // it does not fit. The horizontal alignment comes from the item's setting.
                formato.LineAlignment = System.Drawing.StringAlignment.Near;
                formato.Trimming = System.Drawing.StringTrimming.Word;
                formato.FormatFlags = 0;

                g.DrawString(valor, fonte, brush, rect, formato);
            }
        }

        /// <summary>
        /// Trims the product code and left-pads it with zeros to at least 4 characters. "7" becomes
        /// "0007", while "12345" is unchanged.
        /// </summary>
        private string PrepararCodigoBarras(string codigo)
        {
            codigo = codigo.Trim();

            if (codigo.Length < 4)
                codigo = codigo.PadLeft(4, '0');

            return codigo;
        }
        
        /// <summary>
        /// Loads the model's items in Ordem, converting each column into an
        /// ItemModeloPersonalizado. There is no catch here, so a failed query or conversion reaches
        /// the catch in ImprimirModeloPersonalizado. The finally block still disconnects.
        /// </summary>
        private List<ItemModeloPersonalizado> BuscarItensModelo(int codigoModelo)
        {
            List<ItemModeloPersonalizado> lista = new List<ItemModeloPersonalizado>();

            try
            {
                conn.desconectar();
                string sql = @"
            SELECT 
                TipoItem,
                CampoOrigem,
                TextoFixo,
                PosX,
                PosY,
                Largura,
                Altura,
                NomeFonte,
                TamanhoFonte,
                Negrito,
                Italico,
                Borda,
                Visivel,
                Alinhamento,
                Ordem
            FROM EtiquetaModeloItem 
            WHERE CodEtiquetaModelo = @Codigo
            ORDER BY Ordem";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoModelo);

                conn.conectar();
                SqlDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    ItemModeloPersonalizado item = new ItemModeloPersonalizado
                    {
                        TipoItem = r["TipoItem"].ToString(),
                        CampoOrigem = r["CampoOrigem"].ToString(),
                        TextoFixo = r["TextoFixo"].ToString(),
                        X = Convert.ToInt32(r["PosX"]),
                        Y = Convert.ToInt32(r["PosY"]),
                        Width = Convert.ToInt32(r["Largura"]),
                        Height = Convert.ToInt32(r["Altura"]),
                        NomeFonte = r["NomeFonte"].ToString(),
                        TamanhoFonte = Convert.ToSingle(r["TamanhoFonte"]),
                        Negrito = Convert.ToBoolean(r["Negrito"]),
                        Italico = Convert.ToBoolean(r["Italico"]),
                        Borda = Convert.ToBoolean(r["Borda"]),
                        Visivel = Convert.ToBoolean(r["Visivel"]),
                        Alinhamento = r["Alinhamento"].ToString(),
                        Ordem = Convert.ToInt32(r["Ordem"])
                    };

                    lista.Add(item);
                }

                r.Close();
            }
            finally
            {
                conn.desconectar();
            }

            return lista;
        }

        /// <summary>
        /// Pads codes of 1 to 3 characters to 4 with leading zeros and wraps the result in
        /// asterisks, so "12" becomes "*0012*". Codes of 4 or more characters are only wrapped.
        /// </summary>
        private string FormatarCodigoBarras(string codigo)
        {
            string valor = codigo;
            if (valor.Length == 1) valor = "000" + valor;
            else if (valor.Length == 2) valor = "00" + valor;
            else if (valor.Length == 3) valor = "0" + valor;

            return "*" + valor + "*";
        }

    }
}
