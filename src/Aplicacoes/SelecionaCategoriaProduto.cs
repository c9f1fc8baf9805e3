/*
 * Loads the section hierarchy from the Secao table into a tree of up to three levels and lets the
 * user pick a section with Enter, or collect checked nodes with btnGravar_Click. Load and the
 * section-registration button both rebuild the tree through buscaTudo, which clears it and queries
 * again. The caller reads codSecao and nomeSecao, or alterouCatgoria and codigosMarcados, after
 * the form closes. How deep the tree is built, and which level may be picked, both depend on
 * parametros.nivelSecao.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Data.Odbc;
using System.Management;

using Principal.Classes;



namespace Principal.Aplicacoes
{
    public partial class SelecionaCategoriaProduto : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Set to true only by btnGravar_Click, after the checked-node rules pass.
        /// </summary>
        public bool alterouCatgoria = false;

        string pdPermiteMultiplasCategorias = "";
        /// <summary>
        /// Stays "" when Enter is pressed with no node selected, so the caller can tell that
        /// nothing was chosen.
        /// </summary>
        public string codSecao = "";
        public string nomeSecao = "";
        /// <summary>
        /// Rebuilt from scratch on each btnGravar_Click, holding the codes of all checked nodes at
        /// any depth.
        /// </summary>
        public List<categorias> codigosMarcados = new List<categorias>();
        
        /// <summary>
        /// Holds one section code, parsed from a tree node's Name.
        /// </summary>
        public class categorias
        {
            public int Codigo { get; set; }

        }

        public SelecionaCategoriaProduto()
        {
            InitializeComponent();
        }


        private void SelecionaCategoriaProduto_Load(object sender, EventArgs e)
        {
            buscaTudo();
        }

        void buscaTudo()
        {
           

            buscaSecoes();
        }

        /// <summary>
        /// Each result row is a path from a root section to a child and a grandchild. A root with
        /// no children still yields one row, with the level-2 and level-3 columns null.
        /// DBNull.ToString() gives "", so the empty-text checks skip those levels.
        /// </summary>
        void buscaSecoes()
        {
            treeView1.Nodes.Clear();
            conn.desconectar();
            // Ordering by all three descriptions makes nodes appear alphabetically at every level,
            // because each node is appended in row order.
            string sSql = "SELECT "
                       + " c1.Codigo as CodigoNivel1,  "
                       + " c1.Descricao AS Nivel1, "
                       + " c2.Codigo as CodigoNivel2, "
                       + " c2.Descricao AS Nivel2, "
                       + " c3.Codigo as CodigoNivel3, "
                       + " c3.Descricao AS Nivel3 "
                       + " FROM Secao c1 "
                       + " LEFT JOIN Secao c2 ON c2.ParentCodigo = c1.Codigo "
                       + " LEFT JOIN Secao c3 ON c3.ParentCodigo = c2.Codigo "
                       + " WHERE c1.ParentCodigo IS NULL order by c1.Descricao, c2.Descricao, c3.Descricao";

            comando = new SqlCommand(sSql, conn.conectar());
           
            conn.conectar();
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {


                    // A root with two grandchildren comes back as two rows that repeat the same
                    // level-1 and level-2 codes. Node Name holds the code, so ContainsKey finds
                    // the node already built instead of duplicating it.
                    if (dr["Nivel1"].ToString() != "")
                    {

                        string k1 = dr["CodigoNivel1"].ToString();

                        TreeNode g1;

                        // Verifica se o nó já existe
                        if (!treeView1.Nodes.ContainsKey(k1))
                        {
                            g1 = new TreeNode(dr["Nivel1"].ToString())
                            {
                                Name = k1,
                                ImageIndex = 0,
                                SelectedImageIndex = 0
                            };

                            treeView1.Nodes.Add(g1);
                        }
                        else
                        {
                            g1 = treeView1.Nodes[k1]; // já existe, usa ele
                        }

                        // Only levels up to nivelSecao are built: a value of 1 gives roots only, 2
                        // adds children, and 3 or more adds grandchildren.
                        if (parametros.nivelSecao > 1)
                        {
                            if (dr["Nivel2"].ToString() != "")
                            {
                                string k2 = dr["CodigoNivel2"].ToString();
                                TreeNode g2;

                                if (!g1.Nodes.ContainsKey(k2))
                                {
                                    // ImageIndex is set to the depth minus one (0, 1, 2), and
                                    // treeView1_KeyDown reads SelectedImageIndex back as the
                                    // node's level.
                                    g2 = new TreeNode(dr["Nivel2"].ToString())
                                    {
                                        Name = k2,
                                        ImageIndex = 1,
                                        SelectedImageIndex = 1
                                    };

                                    g1.Nodes.Add(g2);
                                }
                                else
                                {
                                    g2 = g1.Nodes[k2];
                                }

                                if (parametros.nivelSecao > 2)
                                {
                                    if (dr["Nivel3"].ToString() != "")
                                    {
                                        string k3 = dr["CodigoNivel3"].ToString();

                                        if (!g2.Nodes.ContainsKey(k3))
                                        {
                                            TreeNode g3 = new TreeNode(dr["Nivel3"].ToString())
                                            {
                                                Name = k3,
                                                ImageIndex = 2,
                                                SelectedImageIndex = 2
                                            };

                                            g2.Nodes.Add(g3);
                                        }
                                    }
                                }
                            }
                        }
                    }   
                }
                treeView1.ExpandAll();
            }
            conn.desconectar();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // Cleared first so repeated clicks don't pile up codes from earlier attempts.
            codigosMarcados.Clear();
            GetCheckedNodes(treeView1.Nodes, codigosMarcados);
            // With "N", more than one checked node keeps the form open, and alterouCatgoria stays
            // false.
            if (pdPermiteMultiplasCategorias == "N")
            {
                if (codigosMarcados.Count > 1)
                {
                    MessageBox.Show("Escolha somente uma categoria!");
                    return;
                }

            }

            alterouCatgoria = true;
            Close();

          
        }

        /// <summary>
        /// Walks the whole tree depth-first, so a checked child is found even when its parent is
        /// unchecked. Each node Name must be an integer code, or int.Parse throws.
        /// </summary>
        private void GetCheckedNodes(TreeNodeCollection nodes, List<categorias> lista)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    categorias c = new categorias();
                    c.Codigo = int.Parse(node.Name);
                    lista.Add(c);
                }

                if (node.Nodes.Count > 0)
                    GetCheckedNodes(node.Nodes, lista); // chamada recursiva
            }
        }


        /// <summary>
        /// ShowDialog blocks until the registration form closes. The tree is then reloaded so that
        /// new or changed sections appear.
        /// </summary>
        private void btnCadastroCategoria_Click(object sender, EventArgs e)
        {
            CadCategorias c = new CadCategorias();
            c.ShowDialog();

            buscaTudo();
        }

        private void SelecionaCategoriaProduto_KeyDown(object sender, KeyEventArgs e)
        {
            // 27 is the Escape key; it closes without setting any result.
            if (e.KeyValue.Equals(27))
            {
                Close();
            }
            // KeyPreview is on, so this also runs for Enter pressed inside the tree, before
            // treeView1_KeyDown.
            if (e.KeyCode == Keys.Return) // verifica se a tecla é a ENTER
            {
                // manda para o form a TECLA TAB (faz a mesma coisa que o ENTER)
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}"); // verifica se shift está pressionado
            }
            
        }

        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // verifica se a ENTER foi pressionada
            {
                if (treeView1.SelectedNode != null)
                {
                   
                    int nivelForm = parametros.nivelSecao;
                    // Example: nodes at depth 1, 2 and 3 have SelectedImageIndex 0, 1 and 2, which
                    // the increment turns into levels 1, 2 and 3.
                    int nivelSelecionado = treeView1.SelectedNode.SelectedImageIndex;

                    // Ajusta caso esteja usando ImageIndex base 0
                    nivelSelecionado++;

                    // Only nodes at or below the configured depth may be chosen. With nivelSecao =
                    // 3, a level-2 node gives 2 < 3 and is refused, while a level-3 node is
                    // accepted.
                    if (nivelSelecionado < nivelForm)
                    {
                        MessageBox.Show("Nível não permitido seleção!");
                        return;
                    }


                    // obtém o valor do nó selecionado
                    codSecao = treeView1.SelectedNode.Name;
                    nomeSecao = treeView1.SelectedNode.Text;

                }

                // Reached with or without a selection; without one, codSecao and nomeSecao keep
                // their previous values.
                Close();
            }
        }

      

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void SelecionaCategoriaProduto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the Enter character as handled, so only the KeyDown handling above acts on
            // Enter.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }
    }
}
