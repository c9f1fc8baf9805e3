// The program's form Principal.AgendamentoEtiquetas: after a product is
// saved, offers to schedule its shelf label: the label goes into a user's pending queue (EtiquetaD
// rows with that Usuario and no batch), which the label printing screen (EmissaoEtiqueta) loads by
// user.
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class AgendamentoEtiquetas : Form
    {
        /// <summary>
        /// Shared by the load and schedule handlers, each of which calls desconectar before
        /// conectar and again in its finally block, so each use starts and ends with that call.
        /// </summary>
        Conexao conn = new Conexao();

        private readonly string codigoProduto;
        private readonly string descricao;
        private readonly string descricaoResumida;
        private readonly string precoVenda;
        private readonly string usuario;
        private readonly string unidade;
        private readonly string codigoFabricante;
        private readonly string precoPrazo;

        public AgendamentoEtiquetas(string codigoProduto, string descricao, string descricaoResumida, string precoVenda, string usuario,
            string unidade, string codigoFabricante, string precoPrazo)
        {
            InitializeComponent();
            // Null arguments become "", so the labels below never print "null", the user check in
            // Load compares against "", and an absent codigoFabricante later parses to 0.
            this.codigoProduto = codigoProduto ?? "";
            this.descricao = descricao ?? "";
            this.descricaoResumida = descricaoResumida ?? "";
            this.precoVenda = precoVenda ?? "";
            this.usuario = usuario ?? "";
            this.unidade = unidade ?? "";
            this.codigoFabricante = codigoFabricante ?? "";
            this.precoPrazo = precoPrazo ?? "";
            lblProduto.Text = this.codigoProduto + " - " + this.descricao;
            lblPrecos.Text = "Preço à vista: " + this.precoVenda + "   Preço a prazo: " + this.precoPrazo + "   Un: " + this.unidade;
        }

        private void AgendamentoEtiquetas_Load(object sender, EventArgs e)
        {
            try
            {
                conn.desconectar();
                // Only active users are listed, where Inativo is 'N' or null, sorted by name.
                SqlCommand cmd = new SqlCommand("select Usuario from Usuario where Inativo = 'N' or Inativo is null order by Usuario", conn.conectar());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        cmbUsuario.Items.Add(dr["Usuario"].ToString());
                }
            }
            finally
            {
                conn.desconectar();
            }
            // A given user missing from the active list, such as an inactive one, is added so the
            // DropDownList can select it; an empty user adds nothing and leaves no selection.
            if (!cmbUsuario.Items.Contains(usuario) && usuario != "")
                cmbUsuario.Items.Add(usuario);
            cmbUsuario.Text = usuario;
            btnAgendar.Focus();
        }

        /// <summary>
        /// Parses with the current culture and allows thousands separators, so under pt-BR
        /// "1.234,50" gives 1234.50; empty or unparseable text gives 0 instead of throwing.
        /// </summary>
        private static decimal valor(string texto)
        {
            decimal numero;
            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out numero) ? numero : 0;
        }

        /// <summary>Grava uma linha de EtiquetaD por etiqueta pedida, na fila do usuário escolhido.</summary>
        private void btnAgendar_Click(object sender, EventArgs e)
        {
            // The text is empty when no item is selected, which happens when the form was opened
            // without a user.
            if (cmbUsuario.Text == "")
            {
                MessageBox.Show("Escolha o usuário!", "Etiquetas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int fabricante;
            // The return value is ignored, so a non-numeric code such as "ABC" leaves fabricante
            // at 0 and that is what gets stored.
            int.TryParse(codigoFabricante, out fabricante);
            try
            {
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                // Writes one row per label, from 1 to 999 as the NumericUpDown allows. Each insert
                // runs by itself, so after an error the rows already written stay.
                for (int i = 0; i < (int)nudQuantidade.Value; i++)
                {
                    // CodEtiquetaC 0 marks the row as queued, and PrecoPromocao and PrecoGelado go
                    // in as 0.
                    SqlCommand cmd = new SqlCommand("insert into EtiquetaD (CodEtiquetaC, CodProduto, NomeProduto, Unidade, PrecoVenda, PrecoPromocao, PrecoGelado, CodEmp, " +
                        "DescricaoResumida, CodFabricante, PrecoPrazo, Usuario) values (0, @CodProduto, @NomeProduto, @Unidade, @PrecoVenda, 0, 0, @CodEmp, " +
                        "@DescricaoResumida, @CodFabricante, @PrecoPrazo, @Usuario)", conexao);
                    cmd.Parameters.AddWithValue("@CodProduto", codigoProduto);
                    cmd.Parameters.AddWithValue("@NomeProduto", descricao);
                    cmd.Parameters.AddWithValue("@Unidade", unidade);
                    // A price string that does not parse is stored as 0.
                    cmd.Parameters.AddWithValue("@PrecoVenda", valor(precoVenda));
                    cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    cmd.Parameters.AddWithValue("@DescricaoResumida", descricaoResumida);
                    cmd.Parameters.AddWithValue("@CodFabricante", fabricante);
                    cmd.Parameters.AddWithValue("@PrecoPrazo", valor(precoPrazo));
                    // Uses the user chosen in the combo, which may differ from the one passed to
                    // the constructor.
                    cmd.Parameters.AddWithValue("@Usuario", cmbUsuario.Text);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception erro)
            {
                // Returning here leaves the dialog open with no DialogResult set, so the user can
                // retry or cancel; the finally block still runs.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.desconectar();
            }
            // OK tells the caller the labels were queued; btnNaoAgendar_Click returns Cancel
            // instead.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnNaoAgendar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void AgendamentoEtiquetas_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler from any control.
            if (e.KeyCode == Keys.Escape)
                btnNaoAgendar_Click(sender, e);
        }
    }
}
