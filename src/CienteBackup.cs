// Written from its caller (Backup.cs, VerificarCiencia): the acknowledgement the user gives before
// a database backup.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Explica que a cópia de segurança é responsabilidade da empresa e pede o "ciente". Confirmar
    /// com a caixa marcada põe parametros.marcouciente = true, que o Backup lê em seguida; com
    /// "não perguntar por 30 dias" grava Parametros_tb.DataCienteBackup daqui a 30 dias, e o Backup
    /// só volta a perguntar depois dessa data. Fechar sem confirmar deixa o flag false.
    /// </summary>
    public partial class CienteBackup : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public CienteBackup()
        {
            InitializeComponent();
        }

        private void chkCiente_CheckedChanged(object sender, EventArgs e)
        {
            btnConfirmar.Enabled = chkCiente.Checked;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (!chkCiente.Checked)
            {
                MessageBox.Show("Marque que está ciente para continuar!", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (chkNaoPerguntar.Checked)
            {
                try
                {
                    comando.Connection = conn.conectar();
                    comando.Parameters.Clear();
                    comando.CommandText = "update Parametros_tb set DataCienteBackup = @Data";
                    comando.Parameters.AddWithValue("@Data", DateTime.Today.AddDays(30));
                    comando.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Não foi possível gravar a ciência: " + ex.Message, "Backup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    conn.desconectar();
                }
            }

            parametros.marcouciente = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
