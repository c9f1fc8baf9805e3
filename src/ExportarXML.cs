// Escrito a partir dos chamadores (menu Fiscal > Exportar XML e o envio de XML ao contador).
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Exporta os XML das notas da empresa no período (NF-e, NFC-e e SAT, ou só um modelo) para a
    /// pasta "Documentos Eletronicos Exportados" dentro da pasta de destino; as canceladas levam
    /// também o XML do cancelamento. Aberta com uma pasta (envio ao contador), exporta sozinha e
    /// fecha; totalExportacao diz quantos arquivos foram gravados.
    /// </summary>
    public partial class ExportarXML : Form
    {
        /// <summary>
        /// Writes the issued and cancelled notes of one company and date range, for every model or
        /// just one, into a freshly emptied subfolder of the chosen folder. The constructor fills
        /// the model list, the dates and the folder. When a folder is passed, Shown exports at once
        /// and closes; otherwise the button starts the export. Exportar reports through
        /// totalExportacao and shows message boxes only when no folder was passed.
        /// </summary>
        Conexao conn = new Conexao();
        readonly string caminho;
        readonly int codigoEmpresa;
        /// <summary>
        /// Holds the number of files written and the folder on success, "Datas inválidas", or the
        /// exception message.
        /// </summary>
        public string totalExportacao = "";

        public ExportarXML(string caminho, string dataInicial, string dataFinal, string tipo, int codigoEmpresa)
        {
            InitializeComponent();
            this.caminho = caminho;
            this.codigoEmpresa = codigoEmpresa;
            cmbTipo.Items.AddRange(new object[] { "TODOS", "NFE", "NFCE", "SAT" });
            cmbTipo.SelectedItem = string.IsNullOrEmpty(tipo) || !cmbTipo.Items.Contains(tipo) ? "TODOS" : tipo;
            txbDataInicial.Text = dataInicial;
            txbDataFinal.Text = dataFinal;
            txbPasta.Text = caminho ?? Path.Combine(Environment.CurrentDirectory, "XML");
        }

        private void ExportarXML_Load(object sender, EventArgs e)
        {
        }

        private void ExportarXML_Shown(object sender, EventArgs e)
        {
            // Chamada pelo envio ao contador: exporta sem esperar o operador e fecha.
            if (caminho != null)
            {
                Exportar();
                Close();
            }
        }

        private void ExportarXML_KeyDown(object sender, KeyEventArgs e)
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
                string pasta = Path.Combine(txbPasta.Text, "Documentos Eletronicos Exportados");
                // The subfolder is deleted with its contents before writing, so files from an
                // earlier run don't remain.
                if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
                Directory.CreateDirectory(pasta);

                string sql = "select ModeloNota, NumeroNota, Chave, Status, XMLNFE, XMLCancelamento from NotaFiscalC where CodEmp = @CodEmp and DataEmissao >= @Inicio and DataEmissao < @Fim and Status in ('ENVIADA', 'CANCELADA') and isnull(XMLNFE,'') <> ''";
                if (cmbTipo.Text != "TODOS") sql += " and ModeloNota = @Modelo";
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@Inicio", inicio.Date);
                // Midnight after the final day, used with <, makes the whole final day inclusive
                // whatever the time of issue.
                comando.Parameters.AddWithValue("@Fim", fim.Date.AddDays(1));
                if (cmbTipo.Text != "TODOS") comando.Parameters.AddWithValue("@Modelo", cmbTipo.Text);
                DataTable notas = new DataTable();
                new SqlDataAdapter(comando).Fill(notas);
                conn.desconectar();

                int arquivos = 0;
                foreach (DataRow nota in notas.Rows)
                {
                    string modelo = nota["ModeloNota"].ToString().ToLower();
                    // The model goes into the name lowercased. A row for NFCE number 123 with a
                    // blank key is written as nfce-123-nfce.xml. Rows sharing a name overwrite one
                    // another.
                    string nome = string.IsNullOrWhiteSpace(nota["Chave"].ToString()) ? modelo + "-" + nota["NumeroNota"] : nota["Chave"].ToString();
                    File.WriteAllText(Path.Combine(pasta, nome + "-" + modelo + ".xml"), nota["XMLNFE"].ToString());
                    arquivos++;
                    // A cancelled note gets a second file, such as nfce-123-canc.xml, only when
                    // its cancellation XML isn't empty. An ENVIADA note gets a single file.
                    if (nota["Status"].ToString() == "CANCELADA" && nota["XMLCancelamento"].ToString() != "")
                    {
                        File.WriteAllText(Path.Combine(pasta, nome + "-canc.xml"), nota["XMLCancelamento"].ToString());
                        arquivos++;
                    }
                }
                // Counts files rather than notes, so one cancelled note with a cancellation XML
                // adds 2.
                totalExportacao = arquivos + " arquivo(s) XML exportado(s) para " + pasta;
                lblStatus.Text = arquivos + " arquivo(s)";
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
                // Also reached after an exception in Fill or a write, so the connection is closed
                // on that path too.
                conn.desconectar();
            }
        }
    }
}
