// Written from its caller (EmissaoEtiqueta.SelecaoProdutos.cs, escolherEtiquetaToolStripMenuItem_Click): the
// screen that chooses which label models the label screen offers.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista os modelos de etiqueta que a emissão sabe imprimir mais os modelos personalizados de
    /// EtiquetaModelo; os marcados são os habilitados da empresa em ModeloEtiquetaHabilitado
    /// (Ativo = 'S'). Gravar ativa os marcados, desativa os desmarcados e fecha com OK, o que faz a
    /// emissão recarregar a lista de modelos.
    /// </summary>
    public partial class ConfiguracaoModelosEtiqueta : Form
    {
        /// <summary>
        /// conn is shared by the load and the save: each opens it with conectar and closes it with
        /// desconectar, so only one of them holds it at a time.
        /// </summary>
        Conexao conn = new Conexao();
        /// <summary>
        /// The save loop reuses this command for every item, resetting its text and clearing its
        /// parameters each time.
        /// </summary>
        SqlCommand comando = new SqlCommand();

        // Os modelos que EmissaoEtiqueta imprime pelo nome.
        private static readonly string[] modelosSistema =
        {
            "A4_4COLUNAS_PRECO_PRAZO", "CARTAZ_OFERTA_A4_FOLHA_INTEIRA", "CARTAZ_OFERTA_A4_MEIA_FOLHA",
            "DESCRICAO_CODIGO_PRECO_3COLUNAS", "GONDOLA-9X3", "GONDOLA-9X3-2", "GONDOLA-9X3-2-VALIDADE",
            "GONDOLA-9X3_GRAMAS", "GONDOLA-A4", "GONDOLA_BOBINA_TERMICA", "GONDOLA_BOBINA_TERMICA_2",
            "GONDOLA_BOBINA_TERMICA_3", "GONDOLA_BOBINA_TERMICA_4", "GONDOLA_BOBINA_TERMICA_VISTA_PRAZO",
            "PESO_FANTASIA_VALIDADE", "PIMACO-6089", "PIMACO-6180", "PIMACO-A4351", "TERMICA_1COLUNA",
            "TERMICA_1COLUNA_PARCELAS", "TERMICA_1COLUNA_VALIDADE", "TERMICA_2COLUNAS", "TERMICA_3COLUNAS",
            "TERMICA_3COLUNAS_ARGOX", "TERMICA_3COLUNAS_ARGOX_FANTASIA", "TERMICA_3COLUNAS_ARGOX_FANTASIA_2",
            "TERMICA_3COLUNAS_ARGOX_FANTASIA_2_PRECO_PRAZO", "TERMICA_3COLUNAS_PARCELAS",
            "TERMICA_3COLUNAS_SEM_PREÇO", "TERMICA_3_COLUNAS_21X32"
        };

        public ConfiguracaoModelosEtiqueta()
        {
            InitializeComponent();
        }

        private void ConfiguracaoModelosEtiqueta_Load(object sender, EventArgs e)
        {
            // The system models come first, in array order, so they always lead the list; custom
            // models are appended after them.
            List<string> modelos = new List<string>(modelosSistema);
            HashSet<string> habilitados = new HashSet<string>();

            try
            {
                // Because the query sorts by name, custom models appear after the system ones in
                // alphabetical order.
                SqlCommand cmd = new SqlCommand("select NomeModelo from EtiquetaModelo order by NomeModelo", conn.conectar());
                using (SqlDataReader leitor = cmd.ExecuteReader())
                {
                    while (leitor.Read())
                    {
                        string nome = leitor["NomeModelo"].ToString();
                        // Empty names and names already in the list are skipped. The check is
                        // case-sensitive: "GONDOLA-A4" and "MEU_MODELO" in EtiquetaModelo add only
                        // "MEU_MODELO", but "gondola-a4" would be added as a separate entry.
                        if (nome != "" && !modelos.Contains(nome)) modelos.Add(nome);
                    }
                }
                // The connection is closed here because the next query opens it again with
                // conectar.
                conn.desconectar();

                // Only this company's rows with Ativo 'S' count as enabled. An enabled name that
                // is not in the list is never shown, and the save loop does not touch it.
                cmd = new SqlCommand("select NomeModelo from ModeloEtiquetaHabilitado where Ativo = 'S' and CodEmp = @CodEmp", conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                using (SqlDataReader leitor = cmd.ExecuteReader())
                {
                    while (leitor.Read())
                        habilitados.Add(leitor["NomeModelo"].ToString());
                }
            }
            catch (Exception ex)
            {
                // After an error the list is still filled with whatever was gathered, which is at
                // least the system models, possibly with none checked.
                MessageBox.Show("Erro ao carregar os modelos de etiqueta: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }

            // An item is checked only when its exact name is in habilitados.
            clbModelos.Items.Clear();
            foreach (string modelo in modelos)
                clbModelos.Items.Add(modelo, habilitados.Contains(modelo));
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                comando.Connection = conn.conectar();
                // Each visible item gets one statement. Rows for names not in the list keep their
                // current state.
                for (int i = 0; i < clbModelos.Items.Count; i++)
                {
                    string modelo = clbModelos.Items[i].ToString();
                    string ativo = clbModelos.GetItemChecked(i) ? "S" : "N";

                    comando.Parameters.Clear();
                    comando.CommandText = "update ModeloEtiquetaHabilitado set Ativo = @Ativo where NomeModelo = @NomeModelo and CodEmp = @CodEmp";
                    comando.Parameters.AddWithValue("@Ativo", ativo);
                    comando.Parameters.AddWithValue("@NomeModelo", modelo);
                    comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    // Um modelo marcado que ainda não tem linha é inserido; desmarcado sem linha fica sem.
                    if (comando.ExecuteNonQuery() == 0 && ativo == "S")
                    {
                        // The insert reuses the @NomeModelo, @Ativo and @CodEmp parameters already
                        // set for the update, and @Ativo is always 'S' here.
                        comando.CommandText = "insert into ModeloEtiquetaHabilitado (NomeModelo, Ativo, DataCadastro, CodEmp) values (@NomeModelo, @Ativo, getdate(), @CodEmp)";
                        comando.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Each statement runs on its own, so items handled before the failure keep their
                // new state.
                MessageBox.Show("Erro ao gravar os modelos de etiqueta: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips the success message and the OK result, so the form stays
                // open and the caller does not reload.
                return;
            }
            finally
            {
                // The connection is closed on both the success path and the error path.
                conn.desconectar();
            }

            MessageBox.Show("Modelos gravados com sucesso!", "Etiqueta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ConfiguracaoModelosEtiqueta_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without setting OK, so the caller treats it as a cancel.
            if (e.KeyCode == Keys.Escape) Close();
            // F3 runs the same save as the button, including closing with OK when it succeeds.
            if (e.KeyCode == Keys.F3) btnGravar_Click(sender, e);
        }
    }
}
