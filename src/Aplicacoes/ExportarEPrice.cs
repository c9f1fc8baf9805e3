/*
 * Loads active products with their current price for the company in parametros.CodEmpresa into the
 * grid when the form opens, and writes the grid rows to a pipe-delimited text file on request.
 * CarregarProdutos runs from the Load handler. btnExportar_Click reads only the grid, so the
 * export reflects what was loaded, not a fresh query.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class ExportarEPrice : Form
    {
        /// <summary>
        /// Shape of one query row, held before it is copied into the grid.
        /// </summary>
        private class ProdutoEPrice
        {
            public string CodBarras { get; set; }
            public string Descricao { get; set; }
            public decimal Preco { get; set; }
        }

        public ExportarEPrice()
        {
            InitializeComponent();
        }

        private void ExportarEPrice_Load(object sender, EventArgs e)
        {
            CarregarProdutos();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // With no loaded rows, the user is told and no save dialog opens.
                if (dgvProdutos.Rows.Count == 0)
                {
                    MessageBox.Show("Nenhum produto encontrado.");
                    return;
                }

                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = "Arquivo (*.txt)|*.txt",
                    Title = "Salvar arquivo"
                };

                if (sfd.ShowDialog() != DialogResult.OK)
                    return;

                // Overwrites any existing file because append is false. Encoding.UTF8 makes the
                // writer emit a byte order mark first.
                using (StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
                {
                    foreach (DataGridViewRow row in dgvProdutos.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            // Each row becomes code|description|price| with a trailing pipe. The
                            // price cell already holds text formatted with N2 at load, so the :N2
                            // here leaves that string unchanged.
                            sw.WriteLine(string.Format("{0}|{1}|{2:N2}|",
                                row.Cells[0].Value,
                                row.Cells[1].Value,
                                row.Cells[2].Value));
                        }
                    }
                }

                MessageBox.Show("Exportação concluída com sucesso!");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao exportar: " + ex.Message);
            }
        }

        private void CarregarProdutos()
        {
            try
            {
                List<ProdutoEPrice> lista = new List<ProdutoEPrice>();

                // The barcode falls back to the product code when no EAN row matches. The
                // promotional price is used only when it is positive, both dates are set and the
                // server time lies between them inclusive; otherwise PrecoVenda is used. Products
                // lacking a ProdutoPreco row for the company are excluded, and a product with
                // several EAN rows yields one row per EAN.
                string sql = @"
                SELECT 
                    ISNULL(e.EAN, CAST(p.Codigo AS VARCHAR)) AS CodBarras,
                    p.Descricao AS Descricao,
                    CASE 
                        WHEN pp.PrecoPromocao > 0 
                             AND pp.DataInicioPromocao IS NOT NULL 
                             AND pp.DataFimPromocao IS NOT NULL 
                             AND GETDATE() BETWEEN pp.DataInicioPromocao AND pp.DataFimPromocao
                        THEN pp.PrecoPromocao
                        ELSE pp.PrecoVenda
                    END AS Preco
                FROM Produto p
                INNER JOIN ProdutoPreco pp ON pp.CodProduto = p.Codigo
                LEFT JOIN EAN e ON e.CodProduto = p.Codigo
                WHERE p.Ativo = 'S' and pp.CodEmp = @CodEmp";

                using (SqlConnection conn = new ConexaoNova().Abrir())
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    // The company code is sent as a string parameter.
                    cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            lista.Add(new ProdutoEPrice
                            {
                                CodBarras = dr["CodBarras"].ToString(),
                                Descricao = dr["Descricao"].ToString(),
                                Preco = Convert.ToDecimal(dr["Preco"])
                            });
                        }
                    }
                }

                for (int i = 0; i < lista.Count; i++)
                {
                    // The price is stored as culture-formatted text, for example 1234.5 shows as
                    // 1,234.50 under en-US.
                    dgvProdutos.Rows.Add(
                        lista[i].CodBarras,                    // Código
                        lista[i].Descricao,                    // Descrição
                        lista[i].Preco.ToString("N2")          // Preço
                    );
                    // Clearing after each add leaves no row shown as selected.
                    dgvProdutos.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                // A failure while querying leaves the grid empty, since rows are added only after
                // the whole result is read.
                MessageBox.Show("Erro ao carregar produtos: " + ex.Message);
            }
        }
    }
}
