/*
 * Event handlers for the classification part of the product form: NCM, section and family lookups,
 * price and date field input, supplier-row removal, an assistant-based tax suggestion, and buttons
 * that open related forms. The lookups share one pattern: blank input clears the paired code box;
 * input starting with a digit is matched exactly on the code; any other text is matched with LIKE
 * '%text%'. A single match fills both boxes. Several matches open a search dialog, passing the
 * text in and the chosen code back through the shared static parametros object. Each query runs
 * conn.desconectar(), builds the command on conn.conectar(), and calls conectar() again before
 * executing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Principal.Classes;
using System.Text.Json.Nodes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using static OfficeOpenXml.ExcelErrorValue;
using System.Net.Http;
using System.Text.Json;
using System.Net.Http.Headers;
using System.Web;

namespace Principal
{
    public partial class Produto : Form
    {
        /// <summary>
        /// On Enter, resolves the NCM box against the NCM table and fills the NCM description box.
        /// Exceptions from the lookup itself are shown in a message box, so a failed query leaves
        /// the form usable.
        /// </summary>
        private void txbNCM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // An empty NCM box also empties the description, so the two boxes never
                    // disagree.
                    if (txbNCM.Text == "")
                    {
                        txbDescricaoNCM.Text = "";
                        return;
                    }

                    // A leading digit means the user typed a code. For example, "22021000" is
                    // matched exactly. Text such as "agua" goes to the description search below.
                    if (char.IsDigit(txbNCM.Text[0]))
                    {
                        try
                        {
                            conn.desconectar();
                            var str = "SELECT NCM, Descricao FROM NCM WHERE NCM = @ncm";
                            var sql = new SqlCommand(str, conn.conectar());
                            sql.Parameters.AddWithValue("@ncm", txbNCM.Text);
                            conn.conectar();
                            using (var dr = sql.ExecuteReader())
                            {
                                // Read() is not checked. When no row matches, reading dr[0]
                                // throws, and the catch below treats that as "not found".
                                dr.Read();
                                txbNCM.Text = dr[0].ToString();
                                txbDescricaoNCM.Text = dr[1].ToString();
                            }
                        }
                        catch (Exception ed)
                        {
                            // Both boxes are cleared so that an unmatched code is not left in
                            // place, and the exception text is prefixed to the not-found message.
                            txbNCM.Focus();
                            txbNCM.Text = "";
                            txbDescricaoNCM.Text = "";
                            MessageBox.Show(ed.Message + "Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        conn.desconectar();
                        // Free text is wrapped in % on both sides, so "agua" matches any NCM whose
                        // description contains it.
                        var str = "SELECT NCM, Descricao FROM NCM WHERE descricao like  @descricao";
                        var cmd = new SqlCommand(str, conn.conectar());
                        cmd.Parameters.AddWithValue("@descricao", "%" + txbNCM.Text + "%");
                        conn.conectar();
                        SqlDataReader dr = cmd.ExecuteReader();
                        // No rows means the search text matched nothing; both boxes are cleared
                        // and the method stops here.
                        if (!dr.HasRows)
                        {
                            MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txbDescricaoNCM.Text = "";
                            txbNCM.Text = "";
                            conn.desconectar();
                            return;
                        }

                        // Keeps the first row, then calls Read() a second time only to learn
                        // whether there is more than one match; the result decides between a
                        // dialog and direct filling.
                        dr.Read();
                        string ncmUnico = Convert.ToString(dr[0]);
                        string descricaoUnica = dr[1].ToString();
                        if (dr.Read())
                        {
                            conn.desconectar();
                            // PesquisaNCM receives the typed text through parametros.pesquisa and
                            // exposes the chosen code and description as fields once it closes.
                            parametros.pesquisa = txbNCM.Text;
                            PesquisaNCM pesquisa = new PesquisaNCM();
                            pesquisa.ShowDialog();
                            // An empty returned code means nothing was chosen, so the form is left
                            // as it was.
                            if (pesquisa.codigoncmretornado != "")
                            {
                                txbDescricaoNCM.Text = pesquisa.descricaoncmretornado;
                                txbNCM.Text = pesquisa.codigoncmretornado;
                                // After a pick, a Tab is sent to move focus onward, or Shift+Tab
                                // when Shift was held with Enter.
                                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
                            }
                        }
                        else
                        {
                            // Exactly one match: its code and description are copied in directly,
                            // replacing the typed text.
                            txbDescricaoNCM.Text = descricaoUnica;
                            txbNCM.Text = ncmUnico;
                        }
                    }
                }
                catch (Exception erro)
                {
                    MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Enter in the promotion price box runs validapreco on that box's text.
        /// </summary>
        private void txbPrecoPromocao_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                validapreco(txbPrecoPromocao.Text, txbPrecoPromocao);
            }
        }
        /// <summary>
        /// Leaving the promotion price box also revalidates it and then recalculates the profit
        /// margin through margemLucro, so the margin reflects the new price.
        /// </summary>
        private void txbPrecoPromocao_Leave_1(object sender, EventArgs e)
        {
            validapreco(txbPrecoPromocao.Text, txbPrecoPromocao);
            margemLucro();
        }

        /// <summary>
        /// Enter in the price-difference box runs the same validapreco check as the promotion
        /// price.
        /// </summary>
        private void txbPrecoDiferenciaGelado_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                validapreco(txbPrecoDiferenciaGelado.Text, txbPrecoDiferenciaGelado);
            }
        }

        /// <summary>
        /// Leaving the price-difference box revalidates it, without recalculating the margin.
        /// </summary>
        private void txbPrecoDiferenciaGelado_Leave_1(object sender, EventArgs e)
        {
            validapreco(txbPrecoDiferenciaGelado.Text, txbPrecoDiferenciaGelado);
        }

        /// <summary>
        /// The price-difference box is editable only while the checkbox is ticked. Unticking resets
        /// it to "0,00" before disabling it, so no stale value remains.
        /// </summary>
        private void chkDiferenciaGelado_Click_1(object sender, EventArgs e)
        {
            if (chkDiferenciaGelado.Checked == true)
            {
                txbPrecoDiferenciaGelado.Enabled = true;
            }
            else
            {
                txbPrecoDiferenciaGelado.Text = "0,00";
                txbPrecoDiferenciaGelado.Enabled = false;
            }
        }
        /// <summary>
        /// Opens the NCM registration form without blocking, passing the current NCM text, or an
        /// empty string when the box is empty.
        /// </summary>
        private void btnCadNCM_Click(object sender, EventArgs e)
        {
            if (txbNCM.Text != "")
            {
                NCM ncm = new NCM(txbNCM.Text);
                ncm.Show();
            }
            else
            {
                NCM ncm = new NCM("");
                ncm.Show();
            }
        }
        /// <summary>
        /// Leaving the EAN box starts verificaexisteeanAsync; this handler does not wait for it to
        /// finish.
        /// </summary>
        private void txbEAN_Leave_1(object sender, EventArgs e)
        {
            verificaexisteeanAsync();
        }
        /// <summary>
        /// On leaving the description: first the duplicate check, then the description panel
        /// refresh, then the tax suggestion. The order matters because a rejected duplicate returns
        /// early and skips the last two steps.
        /// </summary>
        private void txbDescricao_Leave(object sender, EventArgs e)
        {
            // carrega produtos que existem com mesma descrição.
            if (pdPermiteDuplicarDescricao == "N")
            {
                // verificaRegistroExiste returns false when a product with this description is
                // found, so false here means a duplicate.
                if (verificaRegistroExiste() == false)
                {
                    MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txbDescricao.Focus();
                    return;
                }
            }
            // atualiza rich com produto analisado
            atualizaInformacoesDescricao();
            buscaSugestaoFiscalProduto();
        }

        /// <summary>
        /// Asks the assistant for tax data for the product and fills the form if the user accepts
        /// it. Every condition must hold: system level 1 or 3, a non-empty description, the
        /// pdBuscaSugestaoFiscalIA flag set to "S", and an empty tax code.
        /// </summary>
        private void buscaSugestaoFiscalProduto()
        {
            // Reads the dynamic parameter, passing "3" and a description as the last arguments of
            // buscaParametroDinamico.
            string nivelUtilizacaoSistema = pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL DE UTILIZACAO DO SISTEMA (AQUI SERÁ LIMITADO ALGUMAS USABILIDADES) 1=NÍVEL 1, 2=NÍVEL 2, 3=NÍVEL 3", "3");

            // Level "2" skips the suggestion entirely.
            if (nivelUtilizacaoSistema == "1" || nivelUtilizacaoSistema == "3")
            {
                if (txbDescricao.Text != "")
                {
                    if (pdBuscaSugestaoFiscalIA == "S")
                    {
                        // An existing tax code blocks the suggestion, so data the user already
                        // entered is not overwritten.
                        if (txbCodTributacao.Text == "")
                        {
                            // roda integração com IA para buscar sugestão de tributação
                            var assistente = new Principal.Classes.IAssistenteDeVendas();
                            // The company state, the description and the EAN are sent; the reply
                            // is a text block later parsed by PreencherTextBox.
                            string resposta = assistente.GerarSugestaoProduto(estadoEmpresa, txbDescricao.Text, txbEAN.Text);

                            // A null reply ends the process quietly, with no dialog.
                            if (resposta != null)
                            {
                                // Exibe a resposta em um formulário
                                Aplicacoes.SugestaoProduto sugestaoProduto = new Aplicacoes.SugestaoProduto(resposta, estadoEmpresa);
                                // The dialog shows the raw reply. The form is filled only if the
                                // user applies it, which the dialog reports through its aplicou
                                // field.
                                sugestaoProduto.ShowDialog();
                                // Chama o método e popula os campos na tela principal
                                if (sugestaoProduto.aplicou == true)
                                {
                                    PreencherTextBox(resposta);
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Parses the assistant's reply as "KEY: value" lines and applies CFOP, NCM and CEST to the
        /// form. Other keys are ignored, apart from "DESCRIÇÃO NCM", which the NCM step reads.
        /// </summary>
        private void PreencherTextBox(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return;

            // Splitting on both \r and \n with empty entries removed handles Windows and Unix line
            // endings alike.
            string[] linhas = texto.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string linha in linhas)
            {
                // Divide a linha em chave e valor
                string[] partes = linha.Split(new[] { ':' });

                // Verifica se a linha contém pelo menos uma parte
                if (partes.Length < 2)
                {
                    // Lida com a situação em que a linha não contém o formato esperado
                    continue;
                }
                // Keys are trimmed and upper-cased so "cfop", " CFOP " and "Cfop" are all treated
                // the same.
                string chave = partes[0].Trim().ToUpper();
                // Only the text between the first and second colon is kept, so anything after a
                // second colon in a value is dropped.
                string valor = partes[1].Trim();

                // For CFOP "5.102", the dots are removed to give "5102". That string is searched
                // inside the TributacaoC descriptions, and only the first matching row fills the
                // tax code and name.
                if (chave == "CFOP")
                {
                    // Remover pontos da string
                    string cfopSemPontos = valor.Replace(".", "");

                    conn.desconectar();
                    string q = "select Codigo, Descricao from TributacaoC where Descricao like @descricao";
                    SqlCommand cmd = new SqlCommand(q, conn.conectar());
                    cmd.Parameters.AddWithValue("@descricao", "%" + cfopSemPontos + "%");
                    conn.conectar();

                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Read();
                        txbCodTributacao.Text = dr["Codigo"].ToString();
                        txbNomeTributacao.Text = dr["Descricao"].ToString();
                    }
                    conn.desconectar();
                }
                // For NCM "2202.10.00", the lookup value is "22021000". The description comes from
                // a separate "DESCRIÇÃO NCM" line anywhere in the reply.
                if (chave == "NCM")
                {
                    // Remover pontos da string
                    string ncmValor = valor.Replace(".", "");

                    // Obter a descrição NCM
                    string descricaoNCM = "";
                    // Scans every line again, not only later ones, because the description line
                    // may come before or after the NCM line; the first match wins.
                    foreach (string l2 in linhas)
                    {
                        string[] p2 = l2.Split(new[] { ':' });
                        if (p2.Length >= 2 && p2[0].Trim().ToUpper() == "DESCRIÇÃO NCM")
                        {
                            descricaoNCM = p2[1].Trim();
                            break;
                        }
                    }

                    // An empty NCM or a literal "0" is skipped, so no NCM row is looked up or
                    // created for it.
                    if (!string.IsNullOrWhiteSpace(ncmValor) && ncmValor != "0")
                    {
                        // Verificar se o NCM já existe no banco de dados
                        conn.desconectar();
                        string queryCheck = "SELECT Descricao FROM NCM WHERE NCM = @NCM";
                        SqlCommand cmdCheck = new SqlCommand(queryCheck, conn.conectar());
                        cmdCheck.Parameters.AddWithValue("@NCM", ncmValor);
                        conn.conectar();
                        SqlDataReader drCheck = cmdCheck.ExecuteReader();

                        // A known NCM keeps the description stored in the database instead of the
                        // assistant's wording.
                        if (drCheck.HasRows)
                        {
                            // Se o NCM já existir, carregar o valor na tela principal
                            drCheck.Read();
                            txbNCM.Text = ncmValor;
                            txbDescricaoNCM.Text = drCheck["Descricao"].ToString();
                            drCheck.Close();
                        }
                        else
                        {
                            // The reader is closed before the insert runs on the connection.
                            drCheck.Close();
                            // Caso contrário, inserir o NCM no banco de dados
                            string queryInsert = "INSERT INTO NCM (NCM, CEST, Descricao) VALUES (@NCM, '', @Descricao)";
                            SqlCommand cmdInsert = new SqlCommand(queryInsert, conn.conectar());
                            cmdInsert.Parameters.AddWithValue("@NCM", ncmValor);
                            // The description parameter is declared as VarChar of length 900
                            // rather than having its type inferred.
                            cmdInsert.Parameters.Add("@Descricao", SqlDbType.VarChar, 900).Value = descricaoNCM;
                            cmdInsert.ExecuteNonQuery();
                            txbNCM.Text = ncmValor;
                            txbDescricaoNCM.Text = descricaoNCM;
                        }
                        conn.desconectar();
                    }
                }
                // CEST is copied as given, dots included, with no database check.
                if (chave == "CEST")
                {
                    txbCEST.Text = valor;
                }
            }
        }
        /// <summary>
        /// Returns true when the description is free to use and false when vr.buscaRegistro finds
        /// it in the Produto table.
        /// </summary>
        private bool verificaRegistroExiste()
        {
            VericaRegistro vr = new VericaRegistro();
            // se for incluir novo valida campo
            if (txbCodigo.Text == "")
            {
                // A new product (empty code) passes "" as the last argument, while an edited
                // product passes its own code; both cases return the same inverted result.
                if (vr.buscaRegistro("Descricao", "Produto", txbDescricao.Text, ""))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (vr.buscaRegistro("Descricao", "Produto", txbDescricao.Text, txbCodigo.Text))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Masks the promotion end date as dd/mm/yyyy while typing. Only digit keys reach the inner
        /// checks, because the negated chain is true for 0–8 and the extra test admits 9.
        /// </summary>
        private void txbDataFinalPromocao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ao digitar números, insere "/" automaticamente na data
            if (!(e.KeyChar != '0' && e.KeyChar != '1' && e.KeyChar != '2' && e.KeyChar != '3' && e.KeyChar != '4' && e.KeyChar != '5' && e.KeyChar != '6' && e.KeyChar != '7' && e.KeyChar != '8')
                || e.KeyChar == '9')
            {
                // The comparison with 8 is the backspace character; neither it nor '.' triggers
                // the mask.
                if (e.KeyChar != '.' && e.KeyChar != 8)
                {
                    // KeyPress fires before the digit is added, so length 1 means the second day
                    // digit is being typed and length 4 ("dd/m") the second month digit. In both
                    // cases a "/" is sent after it.
                    if (txbDataFinalPromocao.Text.Length == 1)
                    {
                        SendKeys.Send("/");
                    }
                    if (txbDataFinalPromocao.Text.Length == 4)
                    {
                        SendKeys.Send("/");
                    }
                }
            }
        }

        /// <summary>
        /// Same dd/mm/yyyy typing mask as the end date, applied to the promotion start date box.
        /// </summary>
        private void txbDataInicialPromocao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ao digitar números, insere "/" automaticamente na data
            if (!(e.KeyChar != '0' && e.KeyChar != '1' && e.KeyChar != '2' && e.KeyChar != '3' && e.KeyChar != '4' && e.KeyChar != '5' && e.KeyChar != '6' && e.KeyChar != '7' && e.KeyChar != '8')
                || e.KeyChar == '9')
            {
                if (e.KeyChar != '.' && e.KeyChar != 8)
                {
                    if (txbDataInicialPromocao.Text.Length == 1)
                    {
                        SendKeys.Send("/");
                    }
                    if (txbDataInicialPromocao.Text.Length == 4)
                    {
                        SendKeys.Send("/");
                    }
                }
            }
        }
        private void txbNomeTributacao_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void button1_Click(object sender, EventArgs e)
        {
            Aplicacoes.CadCategorias cadCategorias = new Aplicacoes.CadCategorias();
            cadCategorias.ShowDialog();
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Remembers the value in the first cell of the clicked supplier row; the header row
        /// (RowIndex -1) is ignored.
        /// </summary>
        private void dgvProdutoFornecedor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The first cell must hold an integer; Int32.Parse throws on anything else.
            linhaprodutofornecedor = Int32.Parse(this.dgvProdutoFornecedor.Rows[e.RowIndex].Cells[0].Value.ToString());
        }
        /// <summary>
        /// Removes the grid row whose first cell equals the value stored by the last cell click.
        /// </summary>
        private void btnExcluirProdutoFornecedor_Click(object sender, EventArgs e)
        {

            int line = -1;

            for (int i = 0; i < dgvProdutoFornecedor.RowCount; i++)
            {
                // Values are compared as strings. The loop does not stop early, so if several rows
                // match, the last one is the one removed.
                if (this.dgvProdutoFornecedor.Rows[i].Cells[0].Value.ToString() == System.Convert.ToString(linhaprodutofornecedor))
                {
                    line = System.Convert.ToInt32(this.dgvProdutoFornecedor.Rows[i].Index);
                }
            }

            // -1 means no row carried the stored value, for example after that row was already
            // removed.
            if (line == -1)
            {
                MessageBox.Show("Intem não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                dgvProdutoFornecedor.ClearSelection();
                dgvProdutoFornecedor.Rows.RemoveAt(line);
                line = -1;
            }
        }
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        /// <summary>
        /// The stock-by-company form needs a product code; without one, focus goes back to the code
        /// box.
        /// </summary>
        private void btnEstoqueEmpresa_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                EstoqueEmpresa estoque = new EstoqueEmpresa(txbCodigo.Text);
                estoque.ShowDialog();
            }
            else
            {
                MessageBox.Show("Escolha um produto para verificar os estoques!");
                txbCodigo.Focus();
            }
        }
        /// <summary>
        /// Resolves the section box to a section code. The search is limited to sections at the
        /// tree depth given by parametros.nivelSecao, and the section's profit margin may then be
        /// applied to the product.
        /// </summary>
        private void txbSecao_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txbSecao.Text))
                {
                    txbCodSecao.Text = "";
                    return;
                }

                // As with NCM, a leading digit selects an exact match on Codigo instead of a
                // description search.
                bool isDigit = char.IsDigit(txbSecao.Text[0]);
                conn.desconectar();

                string query = "";
                SqlCommand cmd;

                if (isDigit)
                {
                    // Level 1 accepts only root sections, those with no parent.
                    if (parametros.nivelSecao == 1)
                    {
                        query = "SELECT Codigo, Descricao, ParentCodigo FROM Secao WHERE Codigo = @codigo AND Inativo = 'N' AND ParentCodigo IS NULL";
                    }
                    else if (parametros.nivelSecao == 2)
                    {
                        // Level 2 accepts a section only when its parent is a root section.
                        query = @"SELECT Codigo, Descricao, ParentCodigo FROM Secao s 
                  WHERE Codigo = @codigo AND Inativo = 'N'
                    AND EXISTS (SELECT 1 FROM Secao p WHERE p.Codigo = s.ParentCodigo AND p.ParentCodigo IS NULL)";
                    }
                    else if (parametros.nivelSecao == 3)
                    {
                        // Level 3 accepts a section only when its grandparent is a root section,
                        // checked through two nested EXISTS.
                        query = @"SELECT Codigo, Descricao, ParentCodigo FROM Secao s 
                  WHERE Codigo = @codigo AND Inativo = 'N'
                    AND EXISTS (
                        SELECT 1 FROM Secao p 
                        WHERE p.Codigo = s.ParentCodigo 
                          AND EXISTS (SELECT 1 FROM Secao g WHERE g.Codigo = p.ParentCodigo AND g.ParentCodigo IS NULL)
                    )";
                    }
                    cmd = new SqlCommand(query, conn.conectar());
                    cmd.Parameters.AddWithValue("@codigo", txbSecao.Text);
                }
                else
                {
                    // The description branch applies the same three depth rules, with LIKE on
                    // Descricao in place of the exact code.
                    if (parametros.nivelSecao == 1)
                    {
                        query = "SELECT Codigo, Descricao, ParentCodigo FROM Secao WHERE Descricao LIKE @descricao AND Inativo = 'N' AND ParentCodigo IS NULL";
                    }
                    else if (parametros.nivelSecao == 2)
                    {
                        query = @"SELECT Codigo, Descricao, ParentCodigo FROM Secao s 
                  WHERE Descricao LIKE @descricao AND Inativo = 'N'
                    AND EXISTS (SELECT 1 FROM Secao p WHERE p.Codigo = s.ParentCodigo AND p.ParentCodigo IS NULL)";
                    }
                    else if (parametros.nivelSecao == 3)
                    {
                        query = @"SELECT Codigo, Descricao, ParentCodigo FROM Secao s 
                  WHERE Descricao LIKE @descricao AND Inativo = 'N'
                    AND EXISTS (
                        SELECT 1 FROM Secao p 
                        WHERE p.Codigo = s.ParentCodigo 
                          AND EXISTS (SELECT 1 FROM Secao g WHERE g.Codigo = p.ParentCodigo AND g.ParentCodigo IS NULL)
                    )";
                    }
                    cmd = new SqlCommand(query, conn.conectar());
                    cmd.Parameters.AddWithValue("@descricao", $"%{txbSecao.Text}%");
                }

                conn.conectar();
                SqlDataReader dr = cmd.ExecuteReader();

                // All matching rows are buffered and the reader closed first, so the count can be
                // known before any dialog opens.
                var resultados = new List<dynamic>();
                while (dr.Read())
                {
                    resultados.Add(new
                    {
                        Codigo = Convert.ToInt32(dr["Codigo"]),
                        Descricao = dr["Descricao"].ToString(),
                        ParentCodigo = dr["ParentCodigo"] == DBNull.Value ? (int?)null : Convert.ToInt32(dr["ParentCodigo"])
                    });
                }
                dr.Close();
                conn.desconectar();

                // Registro não encontrado
                if (resultados.Count == 0)
                {
                    MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbSecao.Text = "";
                    txbCodSecao.Text = "";
                    txbSecao.Focus();
                    return;
                }

                // Se mais de um registro foi encontrado, abre PesquisaSecao
                if (resultados.Count > 1)
                {
                    // parametros.codigo is set to 0 before PesquisaSecao opens, so a non-zero
                    // value afterwards can only come from the user's choice.
                    parametros.codigo = 0;
                    parametros.pesquisa = txbSecao.Text;
                    PesquisaSecao pesquisa = new PesquisaSecao();
                    pesquisa.ShowDialog();

                    if (parametros.codigo != 0)
                    {
                        txbSecao.Text = parametros.pesquisa;
                        txbCodSecao.Text = parametros.codigo.ToString();
                    }
                    else
                    {
                        txbSecao.Focus();
                        return; // Sai do método se nenhum valor foi selecionado
                    }
                }
                else
                {
                    // Se encontrou um único registro, carrega direto
                    txbCodSecao.Text = resultados[0].Codigo.ToString();
                    txbSecao.Text = resultados[0].Descricao;
                }

                // The section margin defaults to 0; ISNULL in the query also turns a NULL margin
                // into 0.
                float margemLucroSecao = 0;
                // Buscar MargemLucro da Secao e preencher se apropriado
                if (!string.IsNullOrWhiteSpace(txbCodSecao.Text))
                {
                    // Reads the margin of whichever section was chosen, whether it came directly
                    // or from the dialog.
                    query = "SELECT ISNULL(MargemLucro,0) AS MargemLucro FROM Secao WHERE Codigo = @codigo";
                    cmd = new SqlCommand(query, conn.conectar());
                    cmd.Parameters.AddWithValue("@codigo", txbCodSecao.Text);
                    conn.conectar();
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        margemLucroSecao = float.Parse(dr["MargemLucro"].ToString());
                    }
                    dr.Close();
                    conn.desconectar();
                }

                // The section margin is used only while the product margin still shows "0,00" and
                // the section's margin is positive, so a margin the user already typed is kept.
                // For a section margin of 30 the box becomes "30,00" and calculaVendaMargem
                // recomputes the sale price.
                if (txbMargem.Text == "0,00" && margemLucroSecao > 0)
                {
                    txbMargem.Text = margemLucroSecao.ToString("N2");
                    calculaVendaMargem();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Leaving a non-empty code box loads that product through BuscaProduto.
        /// </summary>
        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
                this.BuscaProduto(txbCodigo.Text);
        }
        private void button3_Click_1(object sender, EventArgs e)
        {
            // Opens the family registration form modally, passing 0.
            Aplicacoes.CadFamilia cadfamilia = new Aplicacoes.CadFamilia(0);
            cadfamilia.ShowDialog();
        }
        /// <summary>
        /// Resolves the family box to a family code, with the same digit/text rule and search
        /// dialog as the section lookup, then pulls the family's tax defaults.
        /// </summary>
        private void txbNomeFamilia_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txbNomeFamilia.Text == "")
                {
                    txbCodFamilia.Text = "";
                    return;
                }

                // Code branch: as in the NCM lookup, an unmatched code makes dr[0] throw, and the
                // catch clears both boxes.
                if (char.IsDigit(txbNomeFamilia.Text[0])) //  isDigit Indica se o caractere especificado pertence à categoria de números decimais.                
                {
                    try
                    {
                        conn.desconectar();
                        var str = "SELECT Codigo, Descricao FROM Familia WHERE codigo = @codigo";
                        var sql = new SqlCommand(str, conn.conectar());
                        sql.Parameters.AddWithValue("@codigo", txbNomeFamilia.Text);
                        conn.conectar();
                        using (var dr = sql.ExecuteReader())
                        {
                            dr.Read();
                            txbCodFamilia.Text = dr[0].ToString();
                            txbNomeFamilia.Text = dr[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        txbCodFamilia.Focus();
                        txbCodFamilia.Text = "";
                        txbNomeFamilia.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeFamilia.Focus();
                    }
                }
                else
                {
                    conn.desconectar();
                    var str = "SELECT Codigo, Descricao FROM Familia WHERE descricao like  @descricao";
                    var cmd = new SqlCommand(str, conn.conectar());
                    cmd.Parameters.AddWithValue("@descricao", "%" + txbNomeFamilia.Text + "%");
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (!dr.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeFamilia.Text = "";
                        txbCodFamilia.Text = "";
                        conn.desconectar();
                        txbNomeFamilia.Focus();
                        return;
                    }

                    // Counts the matches while keeping the last row; only the count matters when
                    // it differs from 1.
                    int cont = 0;
                    int codigo = 0;
                    string nome = "";
                    while (dr.Read())
                    {
                        codigo = Convert.ToInt32(dr[0].ToString());
                        nome = dr[1].ToString();
                        cont++;
                    }
                    // HasRows was already true here, so cont != 1 means two or more families
                    // matched.
                    if (cont != 1)
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = txbNomeFamilia.Text;
                        PesquisaFamilia pesquisa = new PesquisaFamilia();
                        pesquisa.ShowDialog();
                        // A code of 0 means the dialog closed without a choice; focus returns to
                        // the family box and the boxes keep what they held.
                        if (parametros.codigo != 0)
                        {
                            txbNomeFamilia.Text = parametros.pesquisa;
                            txbCodFamilia.Text = parametros.codigo.ToString();
                        }
                        else
                            txbNomeFamilia.Focus();
                    }
                    else
                    {
                        txbNomeFamilia.Text = nome;
                        txbCodFamilia.Text = codigo.ToString();
                    }
                }
                conn.desconectar();

            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after the try block, so family tax defaults load whenever a family code is
            // present, including one left from before this edit.
            if (txbCodFamilia.Text != "")
            {
                buscaTributacaoFamilia();
            }
        }
        /// <summary>
        /// Copies NCM, tax code and unit from the selected family into empty product fields.
        /// </summary>
        private void buscaTributacaoFamilia()
        {
            // busca as informaçoes da tributação dos produtos pela Familia caso esteja em branco
            conn.desconectar();
            // The inner join with Produto means rows come back only when at least one product
            // already belongs to the family. The query returns one row per such product.
            var qry = "select fa.NCM, fa.DescricaoNCM, CodTributacaoC, fa.Unidade" +
                " from Familia as fa inner join Produto as prd on fa.Codigo = prd.CodFamilia where fa.Codigo = @codigo ";
            var showqry = new SqlCommand(qry, conn.conectar());
            showqry.Parameters.AddWithValue("@codigo", txbCodFamilia.Text);
            conn.conectar();
            SqlDataReader dr = showqry.ExecuteReader();
            while (dr.Read())
            {

                // NCM and tax code are filled only when still empty, so the first row sets them
                // and later rows leave them alone.
                if (txbNCM.Text == "")
                {
                    txbNCM.Text = dr["NCM"].ToString();
                    txbDescricaoNCM.Text = dr["DescricaoNCM"].ToString();
                }
                if (txbCodTributacao.Text == "")
                {
                    txbCodTributacao.Text = dr["CodTributacaoC"].ToString();
                    // The tax name is looked up separately with campo.buscaCampoTabela, using the
                    // code from the current row.
                    txbNomeTributacao.Text = campo.buscaCampoTabela("Descricao", "TributacaoC", dr["CodTributacaoC"].ToString());
                }
                // The unit is overwritten on every row, so the last row read decides it, even when
                // the user had already typed a unit.
                txbUnidade.Text = dr["Unidade"].ToString();
            }
        }
        /// <summary>
        /// Opens the family registration form for the current family code; with no code, nothing
        /// happens.
        /// </summary>
        private void btnCadastroFamilia_Click(object sender, EventArgs e)
        {
            if (txbCodFamilia.Text != "")
            {
                Aplicacoes.CadFamilia cadfamilia = new Aplicacoes.CadFamilia(Int32.Parse(txbCodFamilia.Text));
                cadfamilia.Show();
            }
        }
        /// <summary>
        /// Opens the Secao form for the current section code; with no code, nothing happens.
        /// </summary>
        private void btnCadastroSecao_Click(object sender, EventArgs e)
        {
            if (txbCodSecao.Text != "")
            {
                Secao secao = new Secao(Int32.Parse(txbCodSecao.Text));
                secao.Show();
            }
        }

        /// <summary>
        /// Opens the product entry search for the current company, pre-filtered to this product
        /// when a code is loaded and unfiltered otherwise.
        /// </summary>
        private void btnBuscarEntradas_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                Aplic_Busca.BuscaEntradaProdutos buscaentradas = new Aplic_Busca.BuscaEntradaProdutos(codigoempresa.ToString(), txbCodigo.Text, txbDescricao.Text);
                buscaentradas.ShowDialog();
            }
            else
            {
                Aplic_Busca.BuscaEntradaProdutos BuscaEan = new Aplic_Busca.BuscaEntradaProdutos(codigoempresa.ToString(), "", "");
                BuscaEan.ShowDialog();
            }
        }

        /// <summary>
        /// Opens price simulation with the current product's code and description, or with empty
        /// values when no product is loaded.
        /// </summary>
        private void btnSimulaPreco_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                SimulaPreco simulaPreco = new SimulaPreco(codigoempresa.ToString(), txbCodigo.Text, txbDescricao.Text);
                simulaPreco.ShowDialog();
            }
            else
            {
                SimulaPreco simulaPreco = new SimulaPreco(codigoempresa.ToString(), "", "");
                simulaPreco.ShowDialog();
            }
        }
        /// <summary>
        /// Same action as the family registration button: opens CadFamilia for the current family
        /// code.
        /// </summary>
        private void btnFamilia_Click(object sender, EventArgs e)
        {
            if (txbCodFamilia.Text != "")
            {
                Aplicacoes.CadFamilia cadfamilia = new Aplicacoes.CadFamilia(Int32.Parse(txbCodFamilia.Text));
                cadfamilia.Show();
            }
        }
        /// <summary>
        /// Picks a section through the category selector; an empty returned codSecao means nothing
        /// was chosen and the section boxes stay unchanged.
        /// </summary>
        private void btnSecao_Click(object sender, EventArgs e)
        {
            Aplicacoes.SelecionaCategoriaProduto sql = new Aplicacoes.SelecionaCategoriaProduto();
            sql.ShowDialog();
            if (sql.codSecao != "")
            {
                txbCodSecao.Text = sql.codSecao;
                txbSecao.Text = sql.nomeSecao;
            }
        }
        /// <summary>
        /// Opens the product consultation for the current company and parametros.empresa,
        /// pre-filled with this product when one is loaded.
        /// </summary>
        private void btnConsultaProduto_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                Aplicacoes.ConsultaProduto consultaproduto = new Aplicacoes.ConsultaProduto(codigoempresa.ToString(), parametros.empresa, txbCodigo.Text, txbDescricao.Text);
                consultaproduto.ShowDialog();
            }
            else
            {
                Aplicacoes.ConsultaProduto consultaproduto = new Aplicacoes.ConsultaProduto(codigoempresa.ToString(), parametros.empresa, "", "");
                consultaproduto.ShowDialog();
            }
        }

        /// <summary>
        /// Leaving the margin box recomputes the cash sale price from it.
        /// </summary>
        private void txbMargem_Leave(object sender, EventArgs e)
        {
            calculaVendaMargem();
        }

        /// <summary>
        /// Leaving the term-sale margin box recomputes the term sale price through
        /// calculaVendaPrazoMargem.
        /// </summary>
        private void txbMargemPrazo_Leave(object sender, EventArgs e)
        {
            calculaVendaPrazoMargem();
        }

        /// <summary>
        /// Passes the link's LinkData string to Process.Start to open the tutorial.
        /// </summary>
        private void linkVideoTutorial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void btnConsultarGTIN_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads a product image through CarregarImagem.
        /// </summary>
        private void btnBaixarImagem_Click(object sender, EventArgs e)
        {
            if (picImagemProduto.Image != null)
            {
                // Replacing an image asks for confirmation first. The old image is disposed only
                // once the new one has loaded. With no image present, it loads without asking.
                if (MessageBox.Show("Confirma substituição da imagem:", "Produto", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                {
                    CarregarImagem();
                }
            }
            else
                CarregarImagem();
        }
    }
}
