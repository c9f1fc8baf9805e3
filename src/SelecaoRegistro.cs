/*
 * Looks up clients and products for the menu's screens and lets the user pick one row. Consultar
 * runs a parameterised query and returns its rows. Cliente and Produto try several queries in
 * turn, each only when the one before returned nothing. They hand the result to Selecionar, which
 * returns a lone row at once or shows a modal grid when there are several. Produto then puts the
 * promotion price into the chosen row when one applies.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista de escolha montada em código, como a de CadServico (txbNomeTributacaoServico_Leave):
    /// uma grade com as linhas de uma consulta e o botão Selecionar. As telas de cadastro do menu a
    /// usam no Buscar (F2) e nas pesquisas por nome.
    /// </summary>
    public static class SelecaoRegistro
    {
        /// <summary>
        /// Executa a consulta (com os parâmetros nome/valor dados em pares) e devolve a tabela.
        /// </summary>
        public static DataTable Consultar(string sql, params object[] parametrosConsulta)
        {
            // Each call makes its own Conexao, and there is no catch: a failing query reaches the
            // caller after the finally block has run desconectar.
            Conexao conn = new Conexao();
            DataTable tabela = new DataTable();
            try
            {
                conn.desconectar();
                using (SqlCommand comando = new SqlCommand(sql, conn.conectar()))
                {
                    // Arguments come as name, value pairs, so ("@codEmp", 1, "@codigo", 42) adds
                    // two parameters at i = 0 and i = 2. A trailing name with no value is skipped,
                    // and a null value is sent as an empty string.
                    for (int i = 0; i + 1 < parametrosConsulta.Length; i += 2)
                        comando.Parameters.AddWithValue(parametrosConsulta[i].ToString(), parametrosConsulta[i + 1] ?? "");

                    using (SqlDataAdapter adaptador = new SqlDataAdapter(comando))
                    {
                        adaptador.Fill(tabela);
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }
            return tabela;
        }

        /// <summary>
        /// Cliente ativo (TipoCliente NORMAL) pelo código, pelo CPF/CNPJ ou por parte do nome ou
        /// apelido. Colunas: Codigo, Nome, Cpf, Celular.
        /// </summary>
        public static DataRow Cliente(IWin32Window dono, string pesquisa)
        {
            pesquisa = (pesquisa ?? "").Trim();
            if (pesquisa == "")
                return null;

            const string colunas = "SELECT Codigo, Nome, ISNULL(Cpf, '') Cpf, ISNULL(Celular, '') Celular FROM Cliente WHERE TipoCliente = 'NORMAL' AND ISNULL(Inativo, 'N') = 'N' ";
            DataTable tabela = new DataTable();
            // Only numeric text of up to 9 characters is tried as a code, so an 11-digit CPF goes
            // straight to the CPF search.
            if (long.TryParse(pesquisa, out long numero) && pesquisa.Length <= 9)
                tabela = Consultar(colunas + "AND Codigo = @codigo", "@codigo", numero);
            // Dots, hyphens and slashes are removed on both sides, so a formatted or unformatted
            // number matches either stored form.
            if (tabela.Rows.Count == 0)
                tabela = Consultar(colunas + "AND REPLACE(REPLACE(REPLACE(Cpf, '.', ''), '-', ''), '/', '') = @cpf", "@cpf", pesquisa.Replace(".", "").Replace("-", "").Replace("/", ""));
            // The text stays a parameter, but a % or _ typed in it still acts as a LIKE wildcard.
            if (tabela.Rows.Count == 0)
                tabela = Consultar(colunas + "AND (Nome LIKE '%' + @nome + '%' OR Apelido LIKE '%' + @nome + '%') ORDER BY Nome", "@nome", pesquisa);

            return Selecionar(dono, "Selecionar cliente", tabela);
        }

        /// <summary>
        /// Produto pelo código, pelo código de barras ou por parte da descrição, com o preço da
        /// empresa (o de promoção quando vigente). Colunas: Codigo, Descricao, Unidade, EAN,
        /// PrecoVenda, PrecoCusto.
        /// </summary>
        public static DataRow Produto(IWin32Window dono, string pesquisa, int codigoEmpresa)
        {
            pesquisa = (pesquisa ?? "").Trim();
            if (pesquisa == "")
                return null;

            // The LEFT JOIN on the company keeps products that have no price row for it, and their
            // prices come out as 0. This is why every query below passes @codEmp.
            const string colunas = "SELECT prd.Codigo, prd.Descricao, ISNULL(prd.Unidade, 'UN') Unidade, ISNULL(prd.EAN, '') EAN, " +
                "ISNULL(pre.PrecoVenda, 0) PrecoVenda, ISNULL(pre.PrecoCusto, 0) PrecoCusto FROM Produto prd " +
                "LEFT JOIN ProdutoPreco pre ON pre.CodProduto = prd.Codigo AND pre.CodEmp = @codEmp ";
            DataTable tabela = new DataTable();
            // Numeric text tries the code (up to 9 characters) and then the barcode, in the EAN
            // table or in the product's own column. Any other text goes only to the description
            // search.
            if (long.TryParse(pesquisa, out long numero))
            {
                if (pesquisa.Length <= 9)
                    tabela = Consultar(colunas + "WHERE prd.Codigo = @codigo", "@codEmp", codigoEmpresa, "@codigo", numero);
                if (tabela.Rows.Count == 0)
                    tabela = Consultar(colunas + "WHERE prd.Codigo IN (SELECT CodProduto FROM EAN WHERE EAN = @ean) OR prd.EAN = @ean", "@codEmp", codigoEmpresa, "@ean", pesquisa);
            }
            // Only this search leaves out products marked Ativo = 'N', and a null counts as
            // active. A code or barcode match returns inactive products too.
            if (tabela.Rows.Count == 0)
                tabela = Consultar(colunas + "WHERE prd.Descricao LIKE '%' + @descricao + '%' AND ISNULL(prd.Ativo, 'S') <> 'N' ORDER BY prd.Descricao", "@codEmp", codigoEmpresa, "@descricao", pesquisa);

            DataRow linha = Selecionar(dono, "Selecionar produto", tabela);
            if (linha != null)
            {
                // The promotion price is looked up only for the chosen row and is used when it is
                // above zero. ReadOnly is cleared first so the write is accepted, and the change
                // stays in the returned DataTable.
                decimal promocao = new VerificaPrecoPromocaoProduto().buscaPrecoPromocao(Convert.ToInt32(linha["Codigo"]), codigoEmpresa);
                if (promocao > 0)
                {
                    linha.Table.Columns["PrecoVenda"].ReadOnly = false;
                    linha["PrecoVenda"] = promocao;
                }
            }
            return linha;
        }

        /// <summary>
        /// Uma linha só é devolvida direto; várias abrem a lista. Devolve null quando não há linhas
        /// ou a lista é fechada sem escolha.
        /// </summary>
        public static DataRow Selecionar(IWin32Window dono, string titulo, DataTable tabela)
        {
            if (tabela == null || tabela.Rows.Count == 0)
                return null;

            if (tabela.Rows.Count == 1)
                return tabela.Rows[0];

            DataRow linhaSelecionada = null;

            using (Form telaSelecao = new Form())
            {
                telaSelecao.Text = titulo;
                telaSelecao.StartPosition = FormStartPosition.CenterParent;
                telaSelecao.Size = new Size(650, 380);
                telaSelecao.MinimizeBox = false;
                telaSelecao.MaximizeBox = false;

                // The grid is bound to tabela itself, so the DataRowView picked in it wraps a row
                // of that table, and that row is what the caller receives.
                DataGridView grade = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    DataSource = tabela,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    MultiSelect = false,
                    RowHeadersVisible = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                };

                Button botaoSelecionar = new Button
                {
                    Text = "Selecionar",
                    Dock = DockStyle.Bottom,
                    Height = 35
                };

                // The button, the Enter key (through AcceptButton) and double-clicks all share
                // this handler. Setting DialogResult closes the modal form with OK.
                EventHandler selecionar = (remetente, argumentos) =>
                {
                    if (grade.SelectedRows.Count == 0)
                        return;

                    DataRowView itemSelecionado = grade.SelectedRows[0].DataBoundItem as DataRowView;

                    if (itemSelecionado == null)
                        return;

                    linhaSelecionada = itemSelecionado.Row;
                    telaSelecao.DialogResult = DialogResult.OK;
                };

                botaoSelecionar.Click += selecionar;

                grade.CellDoubleClick += (origem, args) =>
                {
                    // RowIndex is -1 for the column header, so a double-click there selects
                    // nothing.
                    if (args.RowIndex >= 0)
                        selecionar(origem, EventArgs.Empty);
                };

                // Adding the Fill grid before the Bottom button lets the button take its strip
                // first, so the grid fills the rest without covering it.
                telaSelecao.Controls.Add(grade);
                telaSelecao.Controls.Add(botaoSelecionar);
                telaSelecao.AcceptButton = botaoSelecionar;

                if (telaSelecao.ShowDialog(dono) != DialogResult.OK)
                    return null;
            }

            return linhaSelecionada;
        }
    }
}
