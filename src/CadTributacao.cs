/*
 * Maintains one product tax setup: a description row in TributacaoC plus a grid of rules in
 * TributacaoD, each keyed by company, UF, note type and contributor type. Saving ends the grid
 * edit, checks the description, turns the grid into validated dictionaries through lerRegras, and
 * only then opens a transaction that writes the header, deletes every rule of that code and
 * inserts the grid again. Loading fills the header and the grid, shows percentages as pt-BR text
 * with two decimals, and disables the code box until limpatela resets the screen. The shared
 * comando is reused by save and delete, with its parameters cleared before each statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro das tributações de produto: o cabeçalho em TributacaoC (Descricao, que o produto
    /// guarda em CodTributacao) e as regras em TributacaoD, uma por empresa, UF de destino, tipo de
    /// nota fiscal e tipo de contribuinte, com CFOP, CSOSN/CST e alíquotas que a NF-e e a NFC-e
    /// leem. As regras são editadas na grade e gravadas junto com o cabeçalho.
    /// </summary>
    public partial class CadTributacao : Form
    {
        /// <summary>
        /// Shared connection helper; each method calls desconectar before conectar, so every
        /// operation starts on a newly obtained connection.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// Reused by save and delete; Connection is reassigned on each use and Transaction is set
        /// only while a save is running.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// Holds the 27 state codes plus "EX", 28 entries. lerRegras accepts only these values, and
        /// the replicate button uses every entry except "EX".
        /// </summary>
        static readonly string[] ufs = { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO", "EX" };

        // Colunas de percentual da grade e da tabela, na mesma ordem.
        static readonly string[] percentuais = { "ICMS", "RedICMS", "ICMSST", "RedICMSST", "IVA", "IPI", "AliquotaIBSUF" };

        /// <summary>
        /// Used both to parse typed percentages and to format loaded ones, so "12,50" reads as 12.5
        /// and 12.5 is shown as "12,50".
        /// </summary>
        CultureInfo ptBR = new CultureInfo("pt-BR");

        public CadTributacao()
        {
            InitializeComponent();
        }

        private void CadTributacao_Load(object sender, EventArgs e)
        {
            // Only stores the connection object in comando; the connection is closed again
            // straight away and reopened when needed.
            comando.Connection = conn.conectar();
            conn.desconectar();
            limpatela();
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so a value typed but not yet confirmed is
            // included in the save.
            dgvRegras.EndEdit();

            if (txbDescricao.Text.Trim() == "")
            {
                MessageBox.Show("Descrição Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDescricao.Focus();
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            // When the check reports a match, the save stops before any grid validation or
            // database write.
            if (verifica.buscaRegistro("Descricao", "TributacaoC", txbDescricao.Text.Trim(), txbCodigo.Text))
            {
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<Dictionary<string, object>> regras;
            try
            {
                // Validation runs before any connection is opened, so an invalid row leaves the
                // database untouched; the message names the bad row.
                regras = lerRegras();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SqlTransaction transacao = null;
            try
            {
                // Every statement below joins this one transaction, so the header, the product
                // rename and the rules are committed or rolled back together.
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                comando.Transaction = transacao;

                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());

                int codigo;
                // An empty code means a new record; SCOPE_IDENTITY returns the identity generated
                // by this INSERT, and that value becomes the key for the rules.
                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO TributacaoC(Descricao) VALUES (@Descricao); SELECT CAST(SCOPE_IDENTITY() AS int);";
                    codigo = Convert.ToInt32(comando.ExecuteScalar());
                }
                else
                {
                    // On an update, @Descricao and @Codigo stay in the parameter list and are
                    // reused by the Produto statement below.
                    codigo = int.Parse(txbCodigo.Text);
                    comando.Parameters.AddWithValue("@Codigo", codigo);
                    comando.CommandText = "UPDATE TributacaoC SET Descricao = @Descricao WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();

                    // O produto guarda o nome da tributação; a alteração acompanha.
                    comando.CommandText = "UPDATE Produto SET NomeTributacao = @Descricao WHERE CodTributacao = @Codigo";
                    comando.ExecuteNonQuery();
                }

                // As regras são regravadas inteiras a cada gravação.
                comando.Parameters.Clear();
                // Deleting before inserting is why the loop cannot clash with old rows; lerRegras
                // has already rejected repeated keys within the grid.
                comando.Parameters.AddWithValue("@CodTributacaoC", codigo);
                comando.CommandText = "DELETE FROM TributacaoD WHERE CodTributacaoC = @CodTributacaoC";
                comando.ExecuteNonQuery();

                foreach (Dictionary<string, object> regra in regras)
                {
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodTributacaoC", codigo);
                    // Each dictionary key becomes a parameter name, so a new column has to be
                    // added both in lerRegras and in the INSERT text.
                    foreach (KeyValuePair<string, object> campo in regra)
                        comando.Parameters.AddWithValue("@" + campo.Key, campo.Value);

                    comando.CommandText = "INSERT INTO TributacaoD(CodTributacaoC, CodEmp, UF, CodTipoNotaFiscal, CodTipoContribuinte, CFOP, CSOSN, ICMS, RedICMS, ICMSST, RedICMSST, IVA, IPI, CSTIPI, CodigoBeneficioFiscal, AliquotaIBSUF) " +
                        "VALUES (@CodTributacaoC, @CodEmp, @UF, @CodTipoNotaFiscal, @CodTipoContribuinte, @CFOP, @CSOSN, @ICMS, @RedICMS, @ICMSST, @RedICMSST, @IVA, @IPI, @CSTIPI, @CodigoBeneficioFiscal, @AliquotaIBSUF)";
                    comando.ExecuteNonQuery();
                }

                // Clearing transacao after Commit keeps the catch block from calling Rollback on a
                // committed transaction if the message or limpatela throws.
                transacao.Commit();
                transacao = null;

                // txbCodigo still holds its old text here because limpatela runs afterwards, so an
                // empty value still means this was an insert.
                MessageBox.Show(txbCodigo.Text == "" ? "Cadastro Realizado com Sucesso!" : "Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);

                limpatela();
            }
            catch (Exception erro)
            {
                // transacao stays null if conectar or BeginTransaction failed, and in that case
                // there is nothing to roll back.
                if (transacao != null)
                    transacao.Rollback();
                MessageBox.Show("Erro ao gravar a tributação: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Detaches the finished transaction so the delete statements, which run on comando
                // without one, do not carry it.
                comando.Transaction = null;
                conn.desconectar();
            }
        }

        /// <summary>
        /// Valida as linhas da grade e devolve os valores prontos para gravar. Linhas totalmente
        /// vazias são ignoradas; empresa, UF, tipos e CFOP são obrigatórios e a combinação não pode
        /// se repetir.
        /// </summary>
        List<Dictionary<string, object>> lerRegras()
        {
            List<Dictionary<string, object>> regras = new List<Dictionary<string, object>>();
            HashSet<string> chaves = new HashSet<string>();

            foreach (DataGridViewRow linha in dgvRegras.Rows)
            {
                if (linha.IsNewRow)
                    continue;

                // A row counts as empty only if every cell is null or blank; such rows are skipped
                // without an error.
                bool vazia = true;
                foreach (DataGridViewCell celula in linha.Cells)
                {
                    if (celula.Value != null && celula.Value.ToString().Trim() != "")
                        vazia = false;
                }
                if (vazia)
                    continue;

                // Messages use a 1-based number that follows the grid position, so index 0 is
                // "Linha 1" even when earlier empty rows were skipped.
                int numero = linha.Index + 1;
                Dictionary<string, object> regra = new Dictionary<string, object>();

                if (!int.TryParse(texto(linha, "colCodEmp"), out int empresa) || empresa <= 0)
                    throw new InvalidOperationException("Linha " + numero + ": informe o código da empresa.");
                string uf = texto(linha, "colUF").ToUpper();
                // The value is uppercased first, so "sp" is accepted and stored as "SP".
                if (Array.IndexOf(ufs, uf) < 0)
                    throw new InvalidOperationException("Linha " + numero + ": UF inválida.");
                if (!int.TryParse(texto(linha, "colCodTipoNotaFiscal"), out int tipoNota) || tipoNota <= 0)
                    throw new InvalidOperationException("Linha " + numero + ": informe o tipo de nota fiscal.");
                if (!int.TryParse(texto(linha, "colCodTipoContribuinte"), out int tipoContribuinte) || tipoContribuinte <= 0)
                    throw new InvalidOperationException("Linha " + numero + ": informe o tipo de contribuinte.");
                string cfop = texto(linha, "colCFOP");
                // The CFOP must be exactly four characters and parse as an integer: "5102" passes
                // and "510" fails.
                if (cfop.Length != 4 || !int.TryParse(cfop, out int _))
                    throw new InvalidOperationException("Linha " + numero + ": CFOP deve ter 4 dígitos.");

                // The key joins the four fields, for example "1|SP|2|1". HashSet.Add returns false
                // for a repeat, which rejects the second row with that key.
                if (!chaves.Add(empresa + "|" + uf + "|" + tipoNota + "|" + tipoContribuinte))
                    throw new InvalidOperationException("Linha " + numero + ": já existe regra para essa empresa, UF, tipo de nota e tipo de contribuinte.");

                regra["CodEmp"] = empresa;
                regra["UF"] = uf;
                regra["CodTipoNotaFiscal"] = tipoNota;
                regra["CodTipoContribuinte"] = tipoContribuinte;
                regra["CFOP"] = cfop;
                // CSOSN, CSTIPI and the benefit code are stored as trimmed text with no checks and
                // may be empty strings.
                regra["CSOSN"] = texto(linha, "colCSOSN");

                // An empty percentage becomes 0. Any other value must parse in pt-BR and fall
                // between 0 and 100, so "18,00" gives 18 and "150" is rejected with the column
                // header in the message.
                foreach (string campo in percentuais)
                {
                    string valor = texto(linha, "col" + campo);
                    decimal percentual = 0;
                    if (valor != "" && (!decimal.TryParse(valor, NumberStyles.Number, ptBR, out percentual) || percentual < 0 || percentual > 100))
                        throw new InvalidOperationException("Linha " + numero + ": percentual inválido em " + dgvRegras.Columns["col" + campo].HeaderText + ".");
                    regra[campo] = percentual;
                }

                regra["CSTIPI"] = texto(linha, "colCSTIPI");
                regra["CodigoBeneficioFiscal"] = texto(linha, "colCodigoBeneficioFiscal");

                regras.Add(regra);
            }

            // A grid with no rows, or with only blank rows, is refused, so a tax setup is never
            // saved without rules.
            if (regras.Count == 0)
                throw new InvalidOperationException("Adicione pelo menos uma regra de tributação!");

            return regras;
        }

        /// <summary>
        /// Looks up the cell by column name, and returns an empty string for null, otherwise the
        /// trimmed text.
        /// </summary>
        string texto(DataGridViewRow linha, string coluna)
        {
            object valor = linha.Cells[coluna].Value;
            return valor == null ? "" : valor.ToString().Trim();
        }

        /// <summary>
        /// Copies the current row to every UF that has no rule yet for the same company, note type
        /// and contributor type. The model row's own UF counts as taken, so a model for SP with an
        /// existing RJ row adds 25 rows.
        /// </summary>
        private void btnReplicarUF_Click(object sender, EventArgs e)
        {
            dgvRegras.EndEdit();

            if (dgvRegras.CurrentRow == null || dgvRegras.CurrentRow.IsNewRow)
            {
                MessageBox.Show("Escolha a regra que será replicada!", "Tributação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataGridViewRow modelo = dgvRegras.CurrentRow;
            string empresa = texto(modelo, "colCodEmp");
            string tipoNota = texto(modelo, "colCodTipoNotaFiscal");
            string tipoContribuinte = texto(modelo, "colCodTipoContribuinte");

            // Só entram as UFs que ainda não têm regra para a mesma empresa e tipos.
            HashSet<string> existentes = new HashSet<string>();
            foreach (DataGridViewRow linha in dgvRegras.Rows)
            {
                // The comparison uses trimmed text, so "01" and "1" count as different companies
                // or types here.
                if (!linha.IsNewRow && texto(linha, "colCodEmp") == empresa && texto(linha, "colCodTipoNotaFiscal") == tipoNota && texto(linha, "colCodTipoContribuinte") == tipoContribuinte)
                    existentes.Add(texto(linha, "colUF").ToUpper());
            }

            foreach (string uf in ufs)
            {
                if (uf == "EX" || existentes.Contains(uf))
                    continue;

                // Rows.Add returns the index of the new row; every cell is copied by column index,
                // then only the UF is replaced.
                int indice = dgvRegras.Rows.Add();
                foreach (DataGridViewColumn coluna in dgvRegras.Columns)
                    dgvRegras.Rows[indice].Cells[coluna.Index].Value = modelo.Cells[coluna.Index].Value;
                dgvRegras.Rows[indice].Cells["colUF"].Value = uf;
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selection returns null when nothing is chosen, and in that case no record is
            // loaded.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar tributação",
                SelecaoRegistro.Consultar("SELECT Codigo, Descricao FROM TributacaoC ORDER BY Descricao"));

            if (linha != null)
                buscaTributacao(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma tributação para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Any answer other than Yes only shows a warning and leaves the record in place.
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            // Deletion is refused while any product still refers to this code.
            if (verifica.buscaRegistro("CodTributacao", "Produto", txbCodigo.Text, ""))
            {
                MessageBox.Show("Tributação não pode ser excluida, pois existe produto com ela!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Rules are deleted before the header, in two separate statements that run outside any
            // transaction.
            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM TributacaoD WHERE CodTributacaoC = @Codigo";
            comando.ExecuteNonQuery();
            comando.CommandText = "DELETE FROM TributacaoC WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            // The log uses the description before limpatela clears it.
            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbDescricao.Text, "TRIBUTACAO", "DELETE", txbDescricao.Text);

            limpatela();

            MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // Loads only when the typed code is numeric; other text is left in the box.
            if (txbCodigo.Text != "" && int.TryParse(txbCodigo.Text, out int codigo))
                buscaTributacao(codigo);
        }

        private void CadTributacao_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape does nothing while a cell is being edited. With no record loaded it closes
            // the form; otherwise it clears the screen.
            if (e.KeyCode == Keys.Escape && !dgvRegras.IsCurrentCellInEditMode)
            {
                if (txbCodigo.Text == "")
                    Close();
                else
                    limpatela();
            }

            // Na grade o Enter segue o comportamento dela (próxima linha).
            if (e.KeyCode == Keys.Return && !dgvRegras.Focused && !dgvRegras.ContainsFocus)
            {
                // Suppressing the key stops the Enter from reaching the text box, and focus moves
                // to the next control, or to the previous one with Shift.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        void buscaTributacao(int codigo)
        {
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Descricao FROM TributacaoC WHERE Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                SqlDataReader rdr = cmd.ExecuteReader();

                // An unknown code clears the screen before the message, so no stale rules stay in
                // the grid.
                if (!rdr.Read())
                {
                    rdr.Close();
                    limpatela();
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                txbCodigo.Text = rdr["Codigo"].ToString();
                txbDescricao.Text = rdr["Descricao"].ToString();
                // The reader is closed and the connection released before
                // SelecaoRegistro.Consultar runs its own query.
                rdr.Close();
                conn.desconectar();

                dgvRegras.Rows.Clear();
                // Percentages come back as 0 when null, so the Convert.ToDecimal call below never
                // receives DBNull. Each query column name matches a grid column named "col" plus
                // that name.
                DataTable regras = SelecaoRegistro.Consultar("SELECT CodEmp, UF, CodTipoNotaFiscal, CodTipoContribuinte, CFOP, CSOSN, ISNULL(ICMS, 0) ICMS, ISNULL(RedICMS, 0) RedICMS, " +
                    "ISNULL(ICMSST, 0) ICMSST, ISNULL(RedICMSST, 0) RedICMSST, ISNULL(IVA, 0) IVA, ISNULL(IPI, 0) IPI, CSTIPI, CodigoBeneficioFiscal, ISNULL(AliquotaIBSUF, 0) AliquotaIBSUF " +
                    "FROM TributacaoD WHERE CodTributacaoC = @Codigo ORDER BY CodEmp, UF, CodTipoNotaFiscal, CodTipoContribuinte", "@Codigo", codigo);

                foreach (DataRow regra in regras.Rows)
                {
                    int indice = dgvRegras.Rows.Add();
                    DataGridViewRow linha = dgvRegras.Rows[indice];
                    foreach (DataColumn coluna in regras.Columns)
                    {
                        object valor = regra[coluna];
                        // Percentages are formatted as "N2" in pt-BR, so 18 shows as "18,00", the
                        // format lerRegras parses back on save.
                        if (Array.IndexOf(percentuais, coluna.ColumnName) >= 0)
                            valor = Convert.ToDecimal(valor).ToString("N2", ptBR);
                        // Null text fields such as CSOSN or CSTIPI become empty cells.
                        linha.Cells["col" + coluna.ColumnName].Value = valor == DBNull.Value ? "" : valor.ToString();
                    }
                }

                // The key stays locked while a record is loaded, so a save updates this code;
                // limpatela enables it again.
                txbCodigo.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure while loading clears the screen, so a half-filled header or grid is
                // never left for saving.
                limpatela();
                MessageBox.Show(ex.Message + " Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                conn.desconectar();
            }
        }

        void limpatela()
        {
            // Returns the form to new-record mode: an empty, enabled code box means the next save
            // inserts.
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbDescricao.Text = "";
            dgvRegras.Rows.Clear();
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
