/*
 * Keeps one current note in the field nota, and every action reads or replaces it. A new draft
 * comes from the repository, services and a customer are picked from searches, and saving copies
 * the form's boxes into the note before storing it. Emitting, querying and cancelling go through
 * executa, which requires a saved note, swaps in the note that comes back and refreshes the screen
 * and the list. mostraNota repaints the screen from nota, so each step that replaces nota calls it
 * afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Emissão de NFS-e (padrão nacional): a nota (tomador, serviços, discriminação) é montada e gravada
    /// pelo NFSeRepositorio; emissão, consulta, cancelamento e DANFSe pelo DocumentosEletronicos; a lista
    /// traz as notas da empresa e um duplo clique abre a nota.
    /// </summary>
    public partial class EmissaoNFSe : Form
    {
        NFSeRepositorio repositorio = new NFSeRepositorio();
        DocumentosEletronicos documentos = new DocumentosEletronicos();
        /// <summary>
        /// The note being edited or shown. It is set in Load, so every handler after a successful
        /// load can dereference it.
        /// </summary>
        NFSeDocumento nota;

        public EmissaoNFSe()
        {
            InitializeComponent();
        }

        private void EmissaoNFSe_Load(object sender, EventArgs e)
        {
            // Picks a first reason so the cancel handler has text whose first character it can
            // take.
            cmbMotivo.SelectedIndex = 0;
            try
            {
                novaNota();
                pesquisarNotas();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Close is queued with BeginInvoke so it runs after the Load handler returns, not
                // while the form is still being shown.
                BeginInvoke(new Action(Close));
            }
        }

        void novaNota()
        {
            nota = repositorio.Novo(parametros.CodEmpresa);
            // Clearing the customer list leaves SelectedValue null, so a save keeps the new note's
            // own Tomador.
            cmbCliente.DataSource = null;
            txbDiscriminacao.Text = "";
            txbTributosSN.Text = "";
            txbJustificativa.Text = "";
            mostraNota();
        }

        void mostraNota()
        {
            // A Codigo of zero means no customer is set yet, and the label stays blank.
            lblTomador.Text = nota.Tomador.Codigo > 0 ? nota.Tomador.Nome + " - " + nota.Tomador.Documento : "";
            dgvItens.Rows.Clear();
            foreach (NFSeItem item in nota.Itens)
                dgvItens.Rows.Add(item.Descricao, item.Quantidade.ToString("N2"), item.ValorUnitario.ToString("N2"), item.Total.ToString("N2"));
            // These boxes are filled only for a stored note. For a new one, novaNota has already
            // emptied them.
            if (nota.Codigo > 0)
            {
                txbDiscriminacao.Text = nota.Discriminacao;
                // A null percentage shows as an empty box, which the save handler turns back into
                // null.
                txbTributosSN.Text = nota.PercentualTributosSN.HasValue ? nota.PercentualTributosSN.Value.ToString("N2") : "";
            }
            // For example, note 15 with status ENVIADA and number 42 reads "Nota 15: ENVIADA -
            // NFS-e nº 42". executa reuses this text in its message.
            lblSituacao.Text = nota.Codigo == 0 ? "Nova nota" : "Nota " + nota.Codigo + ": " + nota.Status + (string.IsNullOrEmpty(nota.NumeroNFSe) ? "" : " - NFS-e nº " + nota.NumeroNFSe);
        }

        void pesquisarNotas()
        {
            dgvNotas.DataSource = repositorio.PesquisarNotas(parametros.CodEmpresa, txbPesquisa.Text.Trim());
        }

        private void btnBuscarCliente_Click(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before DataSource so the list shows Nome and
            // SelectedValue yields the Codigo the save handler reads.
            cmbCliente.DisplayMember = "Nome";
            cmbCliente.ValueMember = "Codigo";
            cmbCliente.DataSource = repositorio.PesquisarClientes(txbBuscaCliente.Text);
        }

        private void btnBuscarServico_Click(object sender, EventArgs e)
        {
            cmbServico.DisplayMember = "Descricao";
            cmbServico.ValueMember = "Codigo";
            cmbServico.DataSource = repositorio.PesquisarServicos(parametros.CodEmpresa, txbBuscaServico.Text.Trim());
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            // There is no selection before any search, or after a search that found nothing.
            if (cmbServico.SelectedValue == null)
            {
                MessageBox.Show("Escolha o serviço!", "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The repository builds the item for the note's place of provision. Only the
                // quantity is filled in here.
                NFSeItem item = repositorio.Servico(parametros.CodEmpresa, Convert.ToInt32(cmbServico.SelectedValue), nota.MunicipioPrestacao);
                // Parsing uses the current culture. A blank or non-numeric quantity throws, and
                // the catch below skips adding the item.
                item.Quantidade = decimal.Parse(txbQuantidade.Text);
                nota.Itens.Add(item);
                // Only the new row is appended, instead of repainting every item through
                // mostraNota.
                dgvItens.Rows.Add(item.Descricao, item.Quantidade.ToString("N2"), item.ValorUnitario.ToString("N2"), item.Total.ToString("N2"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void toolNovo_Click(object sender, EventArgs e)
        {
            try
            {
                novaNota();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void toolGravar_Click(object sender, EventArgs e)
        {
            try
            {
                // The customer chosen in the list replaces the note's; a loaded note keeps its own.
                if (cmbCliente.SelectedValue != null)
                    nota.Tomador = repositorio.Cliente(Convert.ToInt32(cmbCliente.SelectedValue));
                nota.Discriminacao = txbDiscriminacao.Text;
                // An empty box stores null. Any other text must parse, or the catch stops the save
                // before Salvar runs.
                nota.PercentualTributosSN = txbTributosSN.Text == "" ? (decimal?)null : decimal.Parse(txbTributosSN.Text);
                // The note returned by Salvar replaces the one in memory, so a new note gets the
                // Codigo the repository gave it.
                nota = repositorio.Salvar(nota);
                mostraNota();
                pesquisarNotas();
                MessageBox.Show("Nota gravada!", "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>Runs an operation on the saved note and shows the status it left; on failure the note is read again.</summary>
        void executa(Func<NFSeDocumento> operacao)
        {
            // A Codigo of zero means the note was never stored.
            if (nota.Codigo == 0)
            {
                MessageBox.Show("Grave a nota primeiro!", "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                nota = operacao();
                mostraNota();
                // The return text is added only when the status is neither ENVIADA nor CANCELADA,
                // so an outcome such as a rejection shows its reason.
                MessageBox.Show(lblSituacao.Text + (nota.Status == "ENVIADA" || nota.Status == "CANCELADA" ? "" : "\n" + nota.Retorno), "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The note is read again so the screen shows what is stored, not the in-memory
                // copy from before the failed call.
                nota = repositorio.Carregar(parametros.CodEmpresa, nota.Codigo);
                mostraNota();
                MessageBox.Show(ex.Message, "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The list is refreshed after success and after failure alike.
            pesquisarNotas();
        }

        private void toolEmitir_Click(object sender, EventArgs e)
        {
            executa(() => documentos.emitirNFSe(parametros.CodEmpresa, nota.Codigo));
        }

        private void toolConsultar_Click(object sender, EventArgs e)
        {
            executa(() => documentos.consultarNFSe(parametros.CodEmpresa, nota.Codigo));
        }

        private void toolCancelar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja realmente cancelar a NFS-e?", "Cancelar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Only the first character of the chosen reason is sent. For example, an entry whose
            // text begins with 2 sends "2".
            executa(() => documentos.cancelarNFSe(parametros.CodEmpresa, nota.Codigo, cmbMotivo.Text.Substring(0, 1), txbJustificativa.Text));
        }

        private void toolPdf_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF is fetched before the dialog opens, so a fetch error shows before any
                // path is asked for. An empty NumeroNFSe gives the name "NFSe_.pdf".
                byte[] pdf = documentos.obterPdfNFSe(parametros.CodEmpresa, nota.Codigo);
                using (SaveFileDialog salvar = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", FileName = "NFSe_" + nota.NumeroNFSe + ".pdf" })
                {
                    if (salvar.ShowDialog() != DialogResult.OK)
                        return;
                    // WriteAllBytes overwrites a file that already exists at the chosen path.
                    File.WriteAllBytes(salvar.FileName, pdf);
                    MessageBox.Show("DANFSe salvo em " + salvar.FileName, "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void toolExcluir_Click(object sender, EventArgs e)
        {
            // An unsaved note returns without asking. The dialog's default button is No.
            if (nota.Codigo == 0 || MessageBox.Show("Deseja realmente excluir o rascunho?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            try
            {
                // The version held in the form is passed along with the code.
                repositorio.ExcluirRascunho(parametros.CodEmpresa, nota.Codigo, nota.Versao);
                // After the draft is deleted, the form starts a fresh one.
                novaNota();
                pesquisarNotas();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            pesquisarNotas();
        }

        private void dgvNotas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the header row gives RowIndex -1.
            if (e.RowIndex < 0)
                return;
            nota = repositorio.Carregar(parametros.CodEmpresa, Convert.ToInt32(dgvNotas.Rows[e.RowIndex].Cells["Codigo"].Value));
            // Clearing the list keeps a customer from an earlier search from replacing the loaded
            // note's customer on the next save.
            cmbCliente.DataSource = null;
            mostraNota();
        }
    }
}
