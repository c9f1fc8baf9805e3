// Escrito a partir do chamador (envio de XML ao contador).
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Exporta os XML das notas de fornecedores (NotaFiscalFornecedor) emitidas no período para a
    /// pasta "Documentos Eletronicos Fornecedores" dentro da pasta de destino e marca
    /// parametros.notafiscalfornecedor quando gravou algum. Aberta com uma pasta, exporta sozinha
    /// e fecha; totalExportacao diz quantos arquivos foram gravados.
    /// </summary>
    public partial class ExportaXMLFornecedor : Form
    {
        /// <summary>
        /// Writes the stored XML of supplier notes for one company and date range into a freshly
        /// emptied subfolder of the chosen folder. When a folder is passed, Shown runs Exportar at
        /// once and closes the form; otherwise the operator presses the button. The caller reads
        /// the outcome from totalExportacao after the form closes.
        /// </summary>
        Conexao conn = new Conexao();
        readonly string caminho;
        readonly int codigoEmpresa;
        /// <summary>
        /// Holds the file count and folder on success, "Datas inválidas" when a date box can't be
        /// parsed, or the exception message.
        /// </summary>
        public string totalExportacao = "";

        public ExportaXMLFornecedor(string caminho, string dataInicial, string dataFinal, int codigoEmpresa)
        {
            InitializeComponent();
            this.caminho = caminho;
            this.codigoEmpresa = codigoEmpresa;
            txbDataInicial.Text = dataInicial;
            txbDataFinal.Text = dataFinal;
            // A null caminho means interactive use, and the box then starts at the XML folder
            // under the current directory.
            txbPasta.Text = caminho ?? Path.Combine(Environment.CurrentDirectory, "XML");
        }

        private void ExportaXMLFornecedor_Load(object sender, EventArgs e)
        {
        }

        private void ExportaXMLFornecedor_Shown(object sender, EventArgs e)
        {
            // In automatic mode Exportar shows no message boxes, so failures are reported only in
            // totalExportacao.
            if (caminho != null)
            {
                Exportar();
                Close();
            }
        }

        private void ExportaXMLFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (Exportar())
                MessageBox.Show(totalExportacao, "Exportar XML", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private bool Exportar()
        {
            DateTime inicio, fim;
            if (!DateTime.TryParse(txbDataInicial.Text, out inicio) || !DateTime.TryParse(txbDataFinal.Text, out fim))
            {
                totalExportacao = "Datas inválidas";
                if (caminho == null) MessageBox.Show("Informe datas válidas!", "Exportar XML", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                string pasta = Path.Combine(txbPasta.Text, "Documentos Eletronicos Fornecedores");
                // Deleting the subfolder with its contents first means it holds only this run's
                // files.
                if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
                Directory.CreateDirectory(pasta);

                SqlCommand comando = new SqlCommand("select Codigo, Chave, XML from NotaFiscalFornecedor where CodEmp = @CodEmp and DataEmissao >= @Inicio and DataEmissao < @Fim and isnull(XML,'') <> ''", conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@Inicio", inicio.Date);
                // The end date becomes midnight after the final day and is compared with <. A note
                // issued at 23:59 on the final day is still included.
                comando.Parameters.AddWithValue("@Fim", fim.Date.AddDays(1));
                DataTable notas = new DataTable();
                new SqlDataAdapter(comando).Fill(notas);
                conn.desconectar();

                foreach (DataRow nota in notas.Rows)
                {
                    // A row with a blank key is named by its code, so code 57 becomes
                    // fornecedor-57-nfe.xml. Rows with the same key write the same path, and the
                    // later one replaces the earlier.
                    string nome = string.IsNullOrWhiteSpace(nota["Chave"].ToString()) ? "fornecedor-" + nota["Codigo"] : nota["Chave"].ToString();
                    File.WriteAllText(Path.Combine(pasta, nome + "-nfe.xml"), nota["XML"].ToString());
                }
                // Set to true only when at least one row was written, and to false for an empty
                // period.
                parametros.notafiscalfornecedor = notas.Rows.Count > 0;
                totalExportacao = notas.Rows.Count + " arquivo(s) XML de fornecedores exportado(s) para " + pasta;
                lblStatus.Text = notas.Rows.Count + " arquivo(s)";
                return true;
            }
            catch (Exception ex)
            {
                totalExportacao = ex.Message;
                if (caminho == null) MessageBox.Show(ex.Message, "Exportar XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Also runs when Fill or a write throws, so the connection is closed on that path
                // too.
                conn.desconectar();
            }
        }
    }
}
