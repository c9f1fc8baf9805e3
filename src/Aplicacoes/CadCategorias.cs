// The program's form Principal.Aplicacoes.CadCategorias: register of the
// product categories: the section tree (Secao with ParentCodigo) in up to three levels, as the
// category picker (SelecionaCategoriaProduto) shows it. A category is added at the top or under
// the selected one, renamed, given a default margin, deactivated or deleted.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class CadCategorias : Form
    {
        /// <summary>
        /// Reads every Secao row once, builds a category tree from the ParentCodigo links and shows
        /// the selected category in the edit fields, where it can be saved as a new or existing row
        /// or deleted. Each tree node carries its category code in Name and its depth in Tag, and
        /// the subcategory button reads that depth to refuse a fourth level. The field
        /// codigoSuperior carries the chosen parent from the selection or the subcategory button to
        /// the save. After a successful save or delete the tree is rebuilt and the fields are
        /// cleared. Every database step calls desconectar before conectar and again in finally.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>Categoria superior de uma categoria nova (0 = no topo).</summary>
        private int codigoSuperior = 0;

        public CadCategorias()
        {
            InitializeComponent();
        }

        private void CadCategorias_Load(object sender, EventArgs e)
        {
            montaArvore();
            limpatela();
        }

        /// <summary>Monta a árvore a partir de Secao; cada nó guarda o código em Name.</summary>
        private void montaArvore()
        {
            // Clearing first keeps a rebuild after a save or delete from adding duplicate nodes.
            treeCategorias.Nodes.Clear();
            // Each entry holds Codigo, Descricao, ParentCodigo and Inativo as strings, in that
            // order; the rows are all read before the connection closes, and the tree is then
            // built from memory.
            List<string[]> secoes = new List<string[]>();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao, ParentCodigo, Inativo from Secao order by Descricao", conn.conectar());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        secoes.Add(new[] { dr["Codigo"].ToString(), dr["Descricao"].ToString(), dr["ParentCodigo"].ToString(), dr["Inativo"].ToString() });
                }
            }
            finally
            {
                conn.desconectar();
            }
            // A null ParentCodigo turns into an empty string through ToString, so passing "" as
            // the parent picks out the top-level rows.
            adicionaFilhos(treeCategorias.Nodes, "", secoes, 1);
            treeCategorias.ExpandAll();
            // This counts every row read, including rows left out of the tree because they sit
            // below the third level or under a parent code that matches no row.
            lblQuantidade.Text = secoes.Count.ToString() + " categoria(s)";
        }

        private void adicionaFilhos(TreeNodeCollection nos, string superior, List<string[]> secoes, int nivel)
        {
            // Rows deeper than three levels are dropped: in a chain A > B > C > D, C is added at
            // level 3, the call for its children runs with level 4 and returns at once, so D never
            // appears.
            if (nivel > 3)
                return;
            // Each call scans the whole list; siblings keep the query's order by Descricao.
            foreach (string[] secao in secoes)
            {
                if (secao[2] != superior)
                    continue;
                // Name is later used as the query parameter and as the parent code, and Tag is the
                // boxed depth that btnNovaSubcategoria casts back to int.
                TreeNode no = new TreeNode(secao[1] + (secao[3] == "S" ? " (inativa)" : "")) { Name = secao[0], Tag = nivel };
                nos.Add(no);
                adicionaFilhos(no.Nodes, secao[0], secoes, nivel + 1);
            }
        }

        private void limpatela()
        {
            txbCodigo.Text = "";
            txbDescricao.Text = "";
            txbSuperior.Text = "";
            txbMargemLucro.Text = "0,00";
            chkInativo.Checked = false;
            // With the parent reset to 0, a save that follows inserts the category at the top
            // level.
            codigoSuperior = 0;
            txbDescricao.Focus();
        }

        private void treeCategorias_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select s.Codigo, s.Descricao, s.ParentCodigo, isnull(s.MargemLucro, 0) MargemLucro, s.Inativo, p.Descricao as Superior " +
                    "from Secao s left join Secao p on p.Codigo = s.ParentCodigo where s.Codigo = @codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@codigo", e.Node.Name);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        txbCodigo.Text = dr["Codigo"].ToString();
                        txbDescricao.Text = dr["Descricao"].ToString();
                        txbSuperior.Text = dr["Superior"].ToString();
                        // A null parent becomes 0, the same top-level marker that toolGravar turns
                        // back into DBNull.
                        codigoSuperior = dr["ParentCodigo"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ParentCodigo"]);
                        // The isnull in the query keeps Convert.ToDecimal from receiving DBNull;
                        // N2 writes two decimals in the current culture, which toolGravar also
                        // uses to parse the value.
                        txbMargemLucro.Text = Convert.ToDecimal(dr["MargemLucro"]).ToString("N2");
                        chkInativo.Checked = dr["Inativo"].ToString() == "S";
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void btnNovaCategoria_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        /// <summary>A subcategoria fica abaixo da categoria selecionada; a árvore tem até três níveis.</summary>
        private void btnNovaSubcategoria_Click(object sender, EventArgs e)
        {
            TreeNode selecionado = treeCategorias.SelectedNode;
            if (selecionado == null)
            {
                MessageBox.Show("Selecione a categoria superior!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A node at level 3 can't take children, because adicionaFilhos would not show a
            // fourth level.
            if ((int)selecionado.Tag >= 3)
            {
                MessageBox.Show("A categoria selecionada já está no terceiro nível!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            limpatela();
            // The parent is set after limpatela because limpatela resets it to 0.
            codigoSuperior = int.Parse(selecionado.Name);
            txbSuperior.Text = selecionado.Text;
        }

        private void toolGravar_Click(object sender, EventArgs e)
        {
            if (txbDescricao.Text.Trim() == "")
            {
                MessageBox.Show("Descrição não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbDescricao.Focus();
                return;
            }
            decimal margem;
            // If the text doesn't parse, TryParse leaves margem at 0 and the save goes on with a
            // zero margin.
            decimal.TryParse(txbMargemLucro.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out margem);
            try
            {
                conn.desconectar();
                // An empty code means a new row. The update doesn't set ParentCodigo, so an
                // existing category keeps its place in the tree.
                string sql = txbCodigo.Text == ""
                    ? "insert into Secao (Descricao, ParentCodigo, MargemLucro, Inativo) values (@Descricao, @ParentCodigo, @MargemLucro, @Inativo)"
                    : "update Secao set Descricao = @Descricao, MargemLucro = @MargemLucro, Inativo = @Inativo where Codigo = @Codigo";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                // A parent of 0 is stored as NULL, which is how montaArvore recognises a top-level
                // row.
                cmd.Parameters.AddWithValue("@ParentCodigo", codigoSuperior == 0 ? (object)DBNull.Value : codigoSuperior);
                cmd.Parameters.AddWithValue("@MargemLucro", margem);
                cmd.Parameters.AddWithValue("@Inativo", chkInativo.Checked ? "S" : "N");
                // Both statements receive every parameter; the insert doesn't use @Codigo and the
                // update doesn't use @ParentCodigo.
                cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                cmd.ExecuteNonQuery();
            }
            catch (Exception erro)
            {
                // After an error the tree is not rebuilt and the fields keep what was typed.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.desconectar();
            }
            montaArvore();
            limpatela();
        }

        private void toolExcluir_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
                return;
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            VericaRegistro verifica = new VericaRegistro();
            // Before deleting, VericaRegistro is asked about Produto.CodSecao and about
            // Secao.ParentCodigo for this code; if either call returns true, the delete stops.
            if (verifica.buscaRegistro("CodSecao", "Produto", txbCodigo.Text, "") || verifica.buscaRegistro("ParentCodigo", "Secao", txbCodigo.Text, ""))
            {
                MessageBox.Show("Categoria não pode ser excluída, pois possui produtos ou subcategorias!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                conn.desconectar();
                // This block has no catch, so an error in the delete reaches the caller after the
                // finally disconnects.
                SqlCommand cmd = new SqlCommand("delete from Secao where Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
            montaArvore();
            limpatela();
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void CadCategorias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
