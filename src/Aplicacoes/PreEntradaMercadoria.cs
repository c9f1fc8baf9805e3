/*
 * Loads the current company's pending pre-entry items into a grid with a check column, lets the
 * user tick rows one by one or all at once, and on import copies the ticked rows into
 * ProdutosSelecionados and closes the form. Loading and import both address grid cells by index,
 * so they depend on the column order set in the designer: check, product code, description,
 * quantity, unit cost, total cost, user, hidden item code, inclusion date.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Principal.Aplicacoes;

public partial class PreEntradaMercadoria : Form
{
    public PreEntradaMercadoria()
    {
        InitializeComponent();
    }

    private void PreEntradaMercadoria_Load(object sender, EventArgs e)
    {
        BuscaProdutosPendentes();
    }

    private void PreEntradaMercadoria_KeyDown(object sender, KeyEventArgs e)
    {
        // Escape (key value 27) closes the form.
        if (e.KeyValue.Equals(27))
        {
            Close();
        }

        if (e.KeyCode == Keys.Return)
        {
            // Enter acts as Tab and moves focus forward; Shift+Enter sends Shift+Tab and moves it
            // back.
            SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
        }
    }

    private void PreEntradaMercadoria_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == (char)13)
        {
            // Marks the Enter character as handled so it is not passed on after KeyDown has
            // already turned it into a Tab.
            e.Handled = true;
        }
    }

    private void BuscaProdutosPendentes()
    {
        // Empties the grid so that reloading never adds duplicate rows.
        dgvCondicional.DataSource = null;
        dgvCondicional.Rows.Clear();
        dgvCondicional.Refresh();

        // The grid is opened for editing so the check column at index 0 can be ticked, and columns
        // 1 to 7 are locked again by index.
        dgvCondicional.ReadOnly = false;
        dgvCondicional.Columns[1].ReadOnly = true;
        dgvCondicional.Columns[2].ReadOnly = true;
        dgvCondicional.Columns[3].ReadOnly = true;
        dgvCondicional.Columns[4].ReadOnly = true;
        dgvCondicional.Columns[5].ReadOnly = true;
        dgvCondicional.Columns[6].ReadOnly = true;
        dgvCondicional.Columns[7].ReadOnly = true;

        conn.desconectar();

        // Only items with status 'P' are returned, and the same @CodEmp filters both the items and
        // the price rows. The total cost is computed in SQL as cost times quantity.
        string queryString = "select d.Codigo, prd.Codigo as CodProduto, prd.Descricao, d.Quantidade, pre.PrecoCusto, pre.PrecoCusto * d.Quantidade as CustoTotal, d.Usuario, d.DataHoraInclusao from PreEntradaMercadoriaD d join Produto prd on prd.Codigo = d.CodProduto  join ProdutoPreco pre on prd.Codigo = pre.CodProduto " +
                             "where d.Status = 'P' and pre.CodEmp = @CodEmp and d.CodEmp = @CodEmp";

        SqlCommand cmd = new SqlCommand(queryString, conn.conectar());
        cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
        conn.conectar();
        using (SqlDataReader reader = cmd.ExecuteReader())
            if (!reader.HasRows)
            {
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                conn.desconectar();
            }
            else
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Values are parsed and formatted with the current culture, and
                        // btnImportar_Click later parses these display strings back.
                        var vQtde = decimal.Parse(reader["Quantidade"].ToString());
                        var vCusto = decimal.Parse(reader["PrecoCusto"].ToString());
                        var vTotal = decimal.Parse(reader["CustoTotal"].ToString());

                        // Values go in column order. The leading null leaves the box unticked, and
                        // the item's Codigo goes to the hidden column 7. Quantity shows three
                        // decimals and costs show two, so a cost of 1.2345 shows as 1.23, and 1.23
                        // is what the import reads back.
                        dgvCondicional.Rows.Add(
                            null,
                            reader["CodProduto"].ToString(),
                            reader["Descricao"].ToString(),
                            vQtde.ToString("N3"),
                            vCusto.ToString("N2"),
                            vTotal.ToString("N2"),
                            reader["Usuario"].ToString(),
                            reader["Codigo"].ToString(),
                            reader["DataHoraInclusao"].ToString()
                        );
                        // Clears selection after each added row so that no row starts out
                        // highlighted.
                        dgvCondicional.ClearSelection();
                    }
                }
                conn.desconectar();
            }
    }

    private void dgvCondicional_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.ColumnIndex == dgvCondicional.Columns["x"].Index)
        {
            // Commits the click right away, so the cell's Value already holds the new tick when
            // the import reads it.
            dgvCondicional.EndEdit();
        }
    }

    private void btnImportar_Click(object sender, EventArgs e)
    {
        int countCheck = 0;
        // A new list is built on each click, so only the current ticks count.
        ProdutosSelecionados = new List<PreEntradaMercadoriaD>();
        // Iterar sobre as linhas do DataGridView
        foreach (DataGridViewRow row in dgvCondicional.Rows)
        {
            // Verificar se a célula da coluna x é uma DataGridViewCheckBoxCell
            if (row.Cells["x"] is DataGridViewCheckBoxCell checkBoxCell)
            {
                // Verificar se a checkbox está marcada
                bool isChecked = checkBoxCell.Value != null && (bool)checkBoxCell.Value;
                // A null value means the box was never touched, and it counts as unticked.
                if (isChecked)
                {
                    // Reads by index: 1 is the product code, 4 the unit cost, 3 the quantity and 7
                    // the hidden item code. Usuario is not filled in.
                    string codigoProduto = dgvCondicional.Rows[checkBoxCell.RowIndex].Cells[1].Value.ToString();
                    decimal precoCusto = decimal.Parse(dgvCondicional.Rows[checkBoxCell.RowIndex].Cells[4].Value.ToString());
                    string quantidade = dgvCondicional.Rows[checkBoxCell.RowIndex].Cells[3].Value.ToString();
                    string codEntradaMercadoriaD = dgvCondicional.Rows[checkBoxCell.RowIndex].Cells[7].Value.ToString();

                    PreEntradaMercadoriaD produto = new PreEntradaMercadoriaD
                    {
                        CodProduto = codigoProduto,
                        PrecoCusto = precoCusto,
                        Quantidade = decimal.Parse(quantidade),
                        CodigoEntradaMercadoriaD = codEntradaMercadoriaD
                    };

                    // Adicionar à lista de produtos selecionados
                    ProdutosSelecionados.Add(produto);

                    countCheck++;
                }
            }
        }

        if (countCheck == 0)
        {
            MessageBox.Show("Nenhum produto selecionado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            if (ProdutosSelecionados.Count > 0)
            {
                // Closing leaves ProdutosSelecionados filled for the code that opened the form.
                this.Close();
            }
            else
            {
                MessageBox.Show("Nenhum produto selecionado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }

    private void chkSelecionarTodos_Click(object sender, EventArgs e)
    {
        // Click fires after Checked has toggled, so this reads the new state and copies it to
        // column 0 of every row.
        if (chkSelecionarTodos.Checked)
        {
            foreach (DataGridViewRow r in dgvCondicional.Rows)
            {
                var check = (DataGridViewCheckBoxCell)r.Cells[0];
                check.Value = true;
            }
        }
        else
        {
            foreach (DataGridViewRow r in dgvCondicional.Rows)
            {
                var check = (DataGridViewCheckBoxCell)r.Cells[0];
                check.Value = false;
            }
        }
    }
}
