// Escrito a partir do chamador (EmissaoNFE, menu Consulta > Consultar chave NF-e).
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Principal.Classes;
using Unimake.Business.DFe.Servicos;

namespace Principal
{
    /// <summary>
    /// Consulta na SEFAZ a situação de uma NF-e pela chave de acesso, com o certificado e o
    /// ambiente da NF-e da empresa, e mostra a situação e o protocolo.
    /// </summary>
    public partial class ConsultaChaveNFe : Form
    {
        /// <summary>
        /// Used for the environment query, and handed to CertificadoEmpresa to load the
        /// certificate.
        /// </summary>
        Conexao conn = new Conexao();

        public ConsultaChaveNFe()
        {
            InitializeComponent();
        }

        private void ConsultaChaveNFe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // Only digits are kept, so a key pasted with spaces or dots passes if it has 44
            // digits. MaxLength 54 leaves room for those separators.
            string chave = new string(txbChave.Text.Where(char.IsDigit).ToArray());
            if (chave.Length != 44)
            {
                MessageBox.Show("A chave de acesso deve ter 44 dígitos!", "Consulta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbChave.Focus();
                return;
            }
            try
            {
                string ambiente = "";
                SqlCommand comando = new SqlCommand("select isnull(AmbienteNFE,'') from Empresa where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa);
                // A NULL AmbienteNFE comes back as an empty string because of isnull.
                ambiente = Convert.ToString(comando.ExecuteScalar());
                conn.desconectar();

                X509Certificate2 certificado;
                string mensagem;
                // When Carregar returns false, its message is shown and no query is sent. The
                // finally block still closes the connection.
                if (!new CertificadoEmpresa(conn).Carregar(parametros.CodEmpresa, out certificado, out mensagem))
                {
                    MessageBox.Show(mensagem, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Only the exact text "HOMOLOGAÇÃO" selects homologation. Any other value,
                // including empty, queries production.
                TipoAmbiente tipoAmbiente = ambiente == "HOMOLOGAÇÃO" ? TipoAmbiente.Homologacao : TipoAmbiente.Producao;
                // The configuration sets the document type to NF-e and signs the request with the
                // company's loaded certificate.
                var consulta = new Unimake.Business.DFe.Servicos.NFCe.ConsultaProtocolo(chave, tipoAmbiente, new Configuracao { TipoDFe = TipoDFe.NFe, CertificadoDigital = certificado });
                consulta.Executar();
                string texto = "Chave: " + chave + "\r\nSituação: " + consulta.Result.CStat + " - " + consulta.Result.XMotivo;
                // The protocol line is added only when the result carries ProtNFe with InfProt.
                // Otherwise only the status code and reason are shown.
                if (consulta.Result.ProtNFe != null && consulta.Result.ProtNFe.InfProt != null)
                    texto += "\r\nProtocolo: " + consulta.Result.ProtNFe.InfProt.NProt;
                txbRetorno.Text = texto;
            }
            catch (Exception ex)
            {
                // Any exception, from the database, the certificate or the SEFAZ call, replaces
                // the result text instead of opening a message box.
                txbRetorno.Text = "Falha na consulta: " + ex.Message;
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
