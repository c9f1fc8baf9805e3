// Escrito a partir do chamador (EmissaoNFE, menu Consulta > Disponibilidade SEFAZ).
using System;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Principal.Classes;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;

namespace Principal
{
    /// <summary>
    /// Consulta o status do serviço de NF-e da SEFAZ da UF escolhida (a da empresa ao abrir), com o
    /// certificado e o ambiente da NF-e da empresa, e mostra o código e o motivo da resposta.
    /// </summary>
    public partial class DisponibilidadeSEFAZ : Form
    {
        Conexao conn = new Conexao();
        string ambiente = "";

        public DisponibilidadeSEFAZ()
        {
            InitializeComponent();
        }

        private void DisponibilidadeSEFAZ_Load(object sender, EventArgs e)
        {
            cmbUF.Items.AddRange(Enum.GetNames(typeof(UFBrasil)));
            string uf = "";
            try
            {
                SqlCommand comando = new SqlCommand("select isnull(Estado,'') Estado, isnull(AmbienteNFE,'') AmbienteNFE from Empresa where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa);
                SqlDataReader dr = comando.ExecuteReader();
                if (dr.Read()) { uf = dr["Estado"].ToString().Trim().ToUpper(); ambiente = dr["AmbienteNFE"].ToString(); }
                dr.Close();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { conn.desconectar(); }
            cmbUF.SelectedItem = cmbUF.Items.Contains(uf) ? uf : "SP";
        }

        private void DisponibilidadeSEFAZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            try
            {
                X509Certificate2 certificado;
                string mensagem;
                if (!new CertificadoEmpresa(conn).Carregar(parametros.CodEmpresa, out certificado, out mensagem))
                {
                    MessageBox.Show(mensagem, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var consulta = new ConsStatServ
                {
                    Versao = "4.00",
                    CUF = (UFBrasil)Enum.Parse(typeof(UFBrasil), cmbUF.Text),
                    TpAmb = ambiente == "HOMOLOGAÇÃO" ? TipoAmbiente.Homologacao : TipoAmbiente.Producao
                };
                var status = new Unimake.Business.DFe.Servicos.NFe.StatusServico(consulta, new Configuracao { TipoDFe = TipoDFe.NFe, CertificadoDigital = certificado });
                status.Executar();
                txbRetorno.Text = "UF: " + cmbUF.Text + "\r\nAmbiente: " + consulta.TpAmb + "\r\nSituação: " + status.Result.CStat + " - " + status.Result.XMotivo;
            }
            catch (Exception ex)
            {
                txbRetorno.Text = "Falha na consulta: " + ex.Message;
            }
        }
    }
}
