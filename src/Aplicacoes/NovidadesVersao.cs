// Written from its caller (frmPrincipal.Inicio.cs): the window that tells the user the system was
// updated to a new version, shown while Usuario.VersaoNovidade differs from the running version.
// Closing it records the running version for the user (Usuario.VersaoNovidade), so it is not shown
// again until the next version.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class NovidadesVersao : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        private readonly int codigoEmpresaObvaNo;

        public NovidadesVersao(int codigoEmpresaObvaNo)
        {
            InitializeComponent();
            this.codigoEmpresaObvaNo = codigoEmpresaObvaNo;
        }

        private void NovidadesVersao_Load(object sender, EventArgs e)
        {
            string versao = parametros.versaoatual.ToString();
            if (versao.Length >= 6)
                versao = versao.Insert(2, ".").Insert(5, ".");
            lblTitulo.Text = "Novidades da versão " + versao;
            lblMensagem.Text = "O sistema foi atualizado para a versão " + versao + "." + Environment.NewLine + Environment.NewLine +
                "As novidades e melhorias desta versão podem ser consultadas com o suporte" +
                (codigoEmpresaObvaNo > 0 ? " (cliente " + codigoEmpresaObvaNo + ")" : "") + ".";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void NovidadesVersao_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "update Usuario set VersaoNovidade = @versao where Usuario = @usuario";
                comando.Parameters.AddWithValue("@versao", parametros.versaoatual.ToString());
                comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao gravar a leitura das novidades: " + ex.Message, "Novidades", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
