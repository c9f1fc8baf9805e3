/*
 * Lists unpaid credit receivables due within a date range and lets the user act on one selected
 * row: issue its boleto, print it, email it or send it over WhatsApp. Load reads per-company
 * parameters and sets the default filters. Leaving the client box resolves a typed code or name
 * into the disabled code box. Buscar checks the dates and calls buscaVendas, which refills the
 * grid and the total. Grid clicks and key-ups store the chosen sale code, boleto code and due date
 * in fields that every action button reads. Each database step closes the single shared Conexao,
 * runs its query on a fresh connection and closes it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public class CriarBoletos : Form
    {
        // ---------------- CONTROLES -------------------
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.GroupBox groupBox2;
        private txtData dateFim;
        private txtData dateInicio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txbNomeCliente;
        private System.Windows.Forms.TextBox txbCodCliente;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clienteToolStripMenuItem;
        /// <summary>
        /// Filled row by row with eight cells. Other methods read cells by index: 1 is the sale
        /// code, 4 the value, 6 the due date and 7 the boleto code. The column order built in
        /// InitializeComponent must stay as it is.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvVendas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Titulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodVendaC;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataMovimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataVencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodBoleto;

        // NOVOS CONTROLES: Total e Botões
        private System.Windows.Forms.Panel panelTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblTotalDescricao;

        private System.Windows.Forms.Panel panelBotoes;
        private System.Windows.Forms.Button btnEmitirBoleto;
        private System.Windows.Forms.Button btnImprirBoleto;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblStatusSAT;
        
        private System.Windows.Forms.Button btnEnviarBoletoEmail;
        private System.Windows.Forms.Button btnBoletoWhatsApp;

        // --------------- VARIÁVEIS --------------------
        Conexao conn = new Conexao();
        /// <summary>
        /// Its connection is assigned once in Load; the queries in this form build their own
        /// SqlCommand instead.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// Sale code of the selected row. Zero means nothing is selected, and every action button
        /// refuses to run while it is zero.
        /// </summary>
        int codigovenda = 0;

        /// <summary>
        /// Generic boleto handler, used by the print, email and PDF paths whenever the stored bank
        /// matches none of the API branches.
        /// </summary>
        Classes.BoletoBancario boleto = new Classes.BoletoBancario();
        /// <summary>
        /// Reads per-company settings by key, group, description and default value.
        /// </summary>
        Classes.BuscaParametroDinamico pd = new Classes.BuscaParametroDinamico();

        /// <summary>
        /// Gateway API token. When it is empty, the WhatsApp handler falls back to opening the
        /// WhatsApp app on this machine.
        /// </summary>
        private string pdChaveWhatsGW = "";
        /// <summary>
        /// Sender number registered on the gateway, sent as phone_number in every API call.
        /// </summary>
        private string pdTelefoneWhatsGW = "";

        /// <summary>
        /// Taken from grid column 7, which the query fills with isnull(...,0). A row without a
        /// boleto therefore stores "0", which finds no BoletoBancario row, so the actions take
        /// their generic branch.
        /// </summary>
        private string codigoBoletoBancario = "";  // código do boleto gerado
        /// <summary>
        /// Due date of the selected row, in dd/MM/yyyy form as returned by the grid query's convert
        /// style 103.
        /// </summary>
        string dataVencimento = "";  // Salva a data de vencimento para NOME do arquivo

        private System.ComponentModel.IContainer components = null;

        public CriarBoletos()
        {
            InitializeComponent();
        }

        // ============================================================
        // LOAD
        // ============================================================
        private void CriarBoletos_Load(object sender, EventArgs e)
        {
            // Gives the spare command field an open connection when the form loads.
            comando.Connection = conn.conectar();

            string emite = pd.buscaParametroDinamico("REGITRAR_BOLETO_POREM_NAO_EMITIR", parametros.CodEmpresa,
              "FINANCEIRO", "REGISTRAR BOLETO NO TITULO POREM NAO IMPRIMIR (SERA LANÇADO O CODIGO DO BOLETO NO RECEBER, POREM NAO SERA GERADO BOLETO NO BANCO) SOMENTE PARA CONTROLE INTERNO S=SIM, N=NÃO, PADRÃO=N", "N");
            
            // Both gateway settings default to empty, so an unconfigured company gets the manual
            // WhatsApp flow.
            pdChaveWhatsGW = pd.buscaParametroDinamico("CHAVE_TOKEN_WHATS_GW", parametros.CodEmpresa, "API_WHATSGW", "CHAVE TOKEN PARA ENVIO DE MENSAGEM VIA API DO WHATS GW", "");
            pdTelefoneWhatsGW = pd.buscaParametroDinamico("NUMERO_TELEFONE_WHATS_GW", parametros.CodEmpresa, "API_WHATSGW", "NUMERO DO TELEFONE QUE ESTÁ CONECTADO NA PLATAFORMA DO WHTAS GW, EXEMPLO 5511900000000 SEMPRE COLOCAR O 55 ANTES", "");

            // Starts on unissued boletos. The combo is a DropDownList, so this text must match one
            // of its three items exactly.
            cmbStatus.Text = "NÃO EMITIDOS";

            // Both ends default to today, so the first search shows receivables due today only.
            dateInicio.Text = DateTime.Now.ToShortDateString();
            dateFim.Text = DateTime.Now.ToShortDateString();

            // Inicializa o total
            txtTotal.Text = "0,00";
        }

        // ============================================================
        // BUSCAR CLIENTE
        // ============================================================
        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            try
            {
                // Clearing the name also clears the code, which removes the client filter from the
                // next search.
                if (txbNomeCliente.Text == "")
                {
                    txbCodCliente.Text = "";
                    return;
                }

                // A leading digit means the text is a client code. For example, "123" is looked up
                // by code, while "SILVA" goes to the name search below.
                if (Char.IsDigit(txbNomeCliente.Text[0]))
                {
                    try
                    {
                        // Each lookup first closes the shared connection and then takes a fresh
                        // one from conectar for the command.
                        conn.desconectar();

                        string query = "SELECT Codigo, Nome FROM Cliente WHERE codigo = @Codigo";
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, conn.conectar());
                        cmd.Parameters.AddWithValue("@Codigo", txbNomeCliente.Text);
                        conn.conectar();

                        using (System.Data.IDataReader reader = cmd.ExecuteReader())
                        {
                            // When no client has that code, Read returns false and reader[0]
                            // throws. The catch below turns that into the "not found" message and
                            // clears both boxes.
                            reader.Read();
                            txbCodCliente.Text = reader[0].ToString();
                            txbNomeCliente.Text = reader[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        txbNomeCliente.Focus();
                        txbCodCliente.Text = "";
                        txbNomeCliente.Text = "";
                        System.Windows.Forms.MessageBox.Show("Registro Não Encontrado !!!", "Aviso",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                        txbNomeCliente.Focus();
                    }
                }
                else
                {
                    conn.desconectar();

                    string query = "SELECT Codigo, Nome FROM Cliente WHERE nome like @Nome";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, conn.conectar());
                    // The name is wrapped in % so it matches anywhere in the name. For example,
                    // "SIL" finds both "SILVA" and "BASILIO".
                    cmd.Parameters.AddWithValue("@Nome", "%" + txbNomeCliente.Text + "%");
                    conn.conectar();

                    System.Data.SqlClient.SqlDataReader rs = cmd.ExecuteReader();

                    // With no match, the method closes the connection itself and returns early,
                    // skipping the shared close at the end.
                    if (!rs.HasRows)
                    {
                        System.Windows.Forms.MessageBox.Show("Registro não encontrado!", "Aviso",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);

                        txbNomeCliente.Text = "";
                        txbCodCliente.Text = "";
                        conn.desconectar();
                        txbNomeCliente.Focus();
                        return;
                    }

                    // Counts the matches while keeping the last row's code and name. These are
                    // used only when exactly one row matched.
                    int counter = 0;
                    int func = 0;
                    String dado = "";

                    while (rs.Read())
                    {
                        func = System.Convert.ToInt32(rs[0].ToString());
                        dado = rs[1].ToString();
                        counter++;
                    }

                    // Zero-or-many is impossible here because an empty result returned above, so
                    // this branch means several matches. The search dialog then lets the user pick
                    // one.
                    if (counter != 1)
                    {
                        conn.desconectar();
                        // The dialog talks back through the static parametros fields. The code is
                        // reset to 0 first, so a non-zero code after the dialog closes means a
                        // client was chosen, and pesquisa then holds that client's name.
                        parametros.codigo = 0;
                        parametros.pesquisa = txbNomeCliente.Text;
                        Aplicacoes.PesquisaCliente pc = new Aplicacoes.PesquisaCliente(false,false);
                        pc.ShowDialog();

                        if (parametros.codigo != 0)
                        {
                            txbNomeCliente.Text = parametros.pesquisa;
                            txbCodCliente.Text = parametros.codigo.ToString();
                        }
                        else
                        {
                            txbNomeCliente.Focus();
                        }
                    }
                    else
                    {
                        // A single match fills both boxes directly, replacing the partial text
                        // with the full name.
                        txbNomeCliente.Text = dado;
                        txbCodCliente.Text = func.ToString();
                    }
                }

                conn.desconectar();
            }
            catch (Exception erro)
            {
                System.Windows.Forms.MessageBox.Show(erro.Message, "Erro",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
        }

        // ============================================================
        // KEY DOWN
        // ============================================================
        private void CriarBoletos_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 27 is Escape, which closes the form. KeyPreview is on, so this works from
            // any control.
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }

            // Enter moves focus like Tab, and Shift+Enter like Shift+Tab, by sending the key
            // sequence to the focused control.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
        }

        private void CriarBoletos_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the carriage return as handled, so after the KeyDown above turns Enter into
            // Tab, the Enter character is not passed on to the focused control.
            if (e.KeyChar == '\r')
                e.Handled = true;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Both dates are converted before the comparison. A start date later than the end date
            // only shows a warning and runs no search.
            DateTime Data1 = Convert.ToDateTime(dateInicio.Text);
            DateTime Data2 = Convert.ToDateTime(dateFim.Text);

            if (DateTime.Compare((Convert.ToDateTime(Data1)), Data2) > 0)
                System.Windows.Forms.MessageBox.Show("Data1 maior que a data2!", "Aviso",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Information);
            else
            {
                // When no client code was resolved, leftover name text is cleared so the screen
                // does not suggest a filter that the query will not apply.
                if (txbCodCliente.Text == "")
                {
                    txbNomeCliente.Text = "";
                }

                buscaVendas();
            }

        }

        // NOVA FUNÇÃO: Calcula o total da grid
        private void AtualizarTotal()
        {
            // The total is rebuilt from the grid's own text cells rather than from the query. It
            // therefore reflects exactly the rows on screen, and an empty grid gives 0.
            decimal total = 0;
            txtTotal.Text = "0,00";

            // Column 4 holds the value already formatted with "N2". decimal.TryParse reads it back
            // under the same current culture, group separators included. Cells that fail to parse
            // are left out of the sum without an error.
            foreach (DataGridViewRow row in dgvVendas.Rows)
                if (row.Cells[4].Value != null)
                {
                    string valorStr = row.Cells[4].Value.ToString();
                    // Tenta converter o valor
                    if (decimal.TryParse(valorStr, out decimal valor))
                    {
                        total += valor;
                    }
                }
            
            // Exibe o total formatado
            txtTotal.Text = total.ToString("N2");
        }

        // ============================================================
        // BUSCAR VENDAS (Atualizado para chamar o total)
        // ============================================================
        private void buscaVendas()
        { 
            // Detaches any data source and empties the rows before refilling them by hand with
            // Rows.Add.
            dgvVendas.DataSource = null;
            dgvVendas.Rows.Clear();
            dgvVendas.Refresh();
            dgvVendas.Rows.Clear();
            // A refresh drops the previous selection, so the user must click a row again before
            // any action button will run.
            codigovenda = 0;
            codigoBoletoBancario = "";

            string dInicio = dateInicio.Text;
            // Dates are turned into year-month-day text for the between filter, independent of how
            // the date boxes display them.
            dInicio = DateTime.Parse(dateInicio.Text).ToString("yyy-MM-dd");
            string dFim = dateFim.Text;
            dFim = DateTime.Parse(dateFim.Text).ToString("yyy-MM-dd");

            string sAux = "";
            // The client condition and its parameter are added only when a code was resolved;
            // otherwise the query covers all clients.
            if (txbCodCliente.Text != "") sAux = " and rec.CodCliente = @CodCliente ";

            string sAux1 = "";
            // "NÃO EMITIDOS" keeps rows without a boleto code and "EMITIDOS" keeps rows with one.
            // Any other text adds no condition.
            if (cmbStatus.Text == "NÃO EMITIDOS") sAux1 = " and CodBoletoBancario is null ";
            else if (cmbStatus.Text == "EMITIDOS") sAux1 = " and CodBoletoBancario is not null ";

            conn.desconectar();
            // Returns only unpaid receivables of type CRD for the current company, due within the
            // range, whose client has EmiteBoleto set to 'S' or left null. The field order matches
            // the grid columns.
            string query = "select rec.Codigo, CodVendaC, CodCliente, cli.Nome, Valor, convert(varchar, DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103) as DataVencimento, isnull(CodBoletoBancario, 0) CodBoletoBancario from ContaReceber rec " +
                "inner join Cliente cli on cli.Codigo = rec.CodCliente where DataVencimento between @DataInicio and @DataFim and TipoPagamento = 'CRD' and DataPagamento is null and ValorPago is null " + sAux1 + " and rec.CodEmp = @CodEmp " + sAux + " and isnull(cli.EmiteBoleto,'S') = 'S'";

            SqlCommand cmd = new SqlCommand(query, conn.conectar());
            cmd.Parameters.AddWithValue("@DataInicio", dInicio);
            cmd.Parameters.AddWithValue("@DataFim", dFim);
            // The company code and client code are passed as text parameters, and SQL Server
            // converts them when comparing.
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            if (txbCodCliente.Text != "") cmd.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
            conn.conectar();

            SqlDataReader rs = cmd.ExecuteReader();

            if (rs.HasRows)
            {
                while (rs.Read())
                {
                    // The value is parsed and re-formatted with "N2" under the current culture.
                    // For example, 1234.5 becomes "1.234,50" with Brazilian settings, which is the
                    // text AtualizarTotal later parses back.
                    float valor = float.Parse(rs["Valor"].ToString());

                    dgvVendas.Rows.Add(
                        rs["Codigo"].ToString(), rs["CodVendaC"].ToString(), rs["CodCliente"].ToString(), rs["Nome"].ToString(), valor.ToString("N2"), rs["DataMovimento"].ToString(), rs["DataVencimento"].ToString(), rs["CodBoletoBancario"].ToString()
                    );
                    dgvVendas.ClearSelection();

                }
            }

            // Closes the connection after the reader loop, then recomputes the footer total from
            // the rows just added.
            conn.desconectar();
            // Chama o método de cálculo do total após preencher a grid
            AtualizarTotal();
        }

        // ============================================================
        // EMITIR BOLETO 
        // ============================================================
        private void btnEmitirBoleto_Click(object sender, EventArgs e)
        {
            // Issuing needs a selected sale. The issue dialog receives the sale code, the company
            // and an empty third argument.
            if (codigovenda != 0)
            {
                EmissaoBoleto eb = new EmissaoBoleto(codigovenda.ToString(), parametros.CodEmpresa, "");
                eb.ShowDialog();
                // After the modal dialog closes, the grid is reloaded so a newly issued row leaves
                // the "NÃO EMITIDOS" list or shows its boleto code.
                buscaVendas();
                codigovenda = 0;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Selecione uma venda para continuar!");
            }
        }

        private void dgvVendas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1 and is ignored, as is any click on an empty grid.
            if (dgvVendas.Rows.Count > 0 && e.RowIndex >= 0)
            {
                codigoBoletoBancario = dgvVendas.Rows[e.RowIndex].Cells[7].Value.ToString();
                // Reads the selection state from the clicked row by column index, using the layout
                // described at the grid field.
                codigovenda = int.Parse(dgvVendas.Rows[e.RowIndex].Cells[1].Value.ToString());
                dataVencimento = dgvVendas.Rows[e.RowIndex].Cells[6].Value.ToString();
                dgvVendas.EndEdit();
            }
        }

        private void dgvVendas_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow-key navigation moves the current row without a click, so the same three fields
            // are refreshed from CurrentRow on every key release.
            if (dgvVendas.Rows.Count > 0)
            {
                int nRow = dgvVendas.CurrentRow.Index;
                codigoBoletoBancario = dgvVendas.Rows[nRow].Cells[7].Value.ToString();
                codigovenda = int.Parse(dgvVendas.Rows[nRow].Cells[1].Value.ToString());
                dataVencimento = dgvVendas.Rows[nRow].Cells[6].Value.ToString();
                dgvVendas.EndEdit();
            }
        }

        private void btnImprirBoleto_Click(object sender, EventArgs e)
        {
            if (codigovenda != 0)
            {
                string codigoBoleto = "";
                string banco = "";

                // Finds which bank issued the stored boleto. When the code matches no row, such as
                // "0", banco stays empty and the generic print path below is used.
                conn.desconectar();
                String query = "SELECT Codigo, Banco from BoletoBancario where Codigo = @Codigo";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoBoletoBancario);
                conn.conectar();

                SqlDataReader r = cmd.ExecuteReader();

                if (r.Read())
                {
                    codigoBoleto = r["Codigo"].ToString();
                    banco = r["Banco"].ToString();
                }

                conn.desconectar();

                // Each bank value chooses a different API call. Every call returns "OK" on success
                // and otherwise returns message text that is shown to the user.
                if (banco == "cobBancoInter")
                {
                    Classes.BoletoAPI boletoApi = new BoletoAPI();
                    string retorno = boletoApi.ImprimirBoletoVenda(codigovenda.ToString(), parametros.CodEmpresa);

                    if (retorno != "OK")
                        System.Windows.Forms.MessageBox.Show(retorno);
                }
                else if (banco == "cobBancoSafra")
                {
                    Classes.BoletoAPI boletoApi = new BoletoAPI();
                    string retorno = boletoApi.ImprimirBoletoMercadoPagoVenda(codigovenda.ToString(), parametros.CodEmpresa);

                    if (retorno != "OK")
                        System.Windows.Forms.MessageBox.Show(retorno);
                }
                else if (banco == "cobSicred")
                {
                    Classes.BoletoAPI boletoApi = new BoletoAPI();
                    string retorno = boletoApi.ImprimirBoletoSicrediVenda(codigovenda.ToString(), parametros.CodEmpresa);

                    if (retorno != "OK")
                        System.Windows.Forms.MessageBox.Show(retorno);
                }
                else
                {
                    // Any other bank, or no boleto at all, falls through to the generic handler
                    // with the same "OK" convention.
                    string retorno = boleto.imprimirBoletoVenda(codigovenda.ToString(), parametros.CodEmpresa, "");

                    if (retorno != "OK")
                    {
                        System.Windows.Forms.MessageBox.Show(retorno);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Selecione uma venda para continuar!");
            }
        }

        private void btnEnviarBoletoEmail_Click(object sender, EventArgs e)
        {
            if (codigovenda != 0)
            {
                string codigoBoleto = "";
                string banco = "";

                conn.desconectar();
                String query = "SELECT Codigo, Banco from BoletoBancario where Codigo = @Codigo";
                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoBoletoBancario);
                conn.conectar();

                SqlDataReader r = cmd.ExecuteReader();

                if (r.Read())
                {
                    codigoBoleto = r["Codigo"].ToString();
                    banco = r["Banco"].ToString();
                }

                conn.desconectar();

                // Only this API branch reloads the grid and clears the selection after sending.
                // The generic branch keeps the current row selected.
                if (banco == "cobBancoInter")
                {
                    Classes.BoletoAPI boletoApi = new BoletoAPI();
                    string retorno = boletoApi.GerarPdfEEnviarEmailBoletoVenda(codigovenda.ToString(), parametros.CodEmpresa);

                    if (retorno != "OK")
                        System.Windows.Forms.MessageBox.Show(retorno);
                    else
                        System.Windows.Forms.MessageBox.Show("Boleto enviado por e-mail com sucesso!");

                    buscaVendas();
                    codigovenda = 0;
                }
                else
                {

                    // Every bank other than the first uses the generic email sender, which also
                    // returns "OK" on success.
                    string retorno = boleto.enviarBoletoEmail(codigovenda.ToString(), parametros.CodEmpresa, "");
                    if (retorno != "OK")
                    {
                        System.Windows.Forms.MessageBox.Show(retorno);
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("Email enviado com sucesso!");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Selecione uma venda para continuar!");
            }
        }

        /// <summary>
        /// Runs in steps: find the slip's bank, build the PDF (or the link for Safra), read the
        /// phone, name and due date by sale code, check the PDF file, then send. Safra's link goes
        /// as a text message right after the phone is read, with no PDF. If a gateway token
        /// is configured it sends through the API; otherwise it opens WhatsApp and Explorer so the
        /// user can attach the file by hand. Exceptions thrown after the await still reach the
        /// outer catch here.
        /// </summary>
        private async void btnBoletoWhatsApp_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns before the waiting window is created, so nothing has to be closed on
                // this path.
                if (codigovenda == 0)
                {
                    MessageBox.Show("Selecione uma venda para continuar!");
                    return;
                }

                // The waiting window is shown without blocking. DoEvents lets it paint before the
                // synchronous database and PDF work starts. Every early return below closes it
                // first.
                AguardeCarregando aguarde = new AguardeCarregando();
                aguarde.Show();
                System.Windows.Forms.Application.DoEvents();

                string codigoBoleto = "";
                string banco = "";
                string mensagemLink = "";

                // Same bank lookup as printing. An unmatched code leaves banco empty and sends the
                // flow into the generic PDF branch.
                conn.desconectar();
                String query1 = "SELECT Codigo, Banco from BoletoBancario where Codigo = @Codigo";
                SqlCommand cmd1 = new SqlCommand(query1, conn.conectar());
                cmd1.Parameters.AddWithValue("@Codigo", codigoBoletoBancario);
                conn.conectar();

                SqlDataReader r1 = cmd1.ExecuteReader();

                if (r1.Read())
                {
                    codigoBoleto = r1["Codigo"].ToString();
                    banco = r1["Banco"].ToString();
                }

                conn.desconectar();

                // ---------------------------------------------------------
                // 1. GERAR O PDF DO BOLETO
                // ---------------------------------------------------------

                if (banco == "cobBancoInter")
                {
                    BoletoAPI api = new BoletoAPI();

                    // This call returns either the path of the generated PDF or an error text.
                    // File.Exists tells the two apart, and a non-file result is shown as the
                    // error.
                    string caminhoPdf = api.GerarPdfBoletoVenda(codigovenda.ToString(), parametros.CodEmpresa);

                    if (!File.Exists(caminhoPdf))
                    {
                        aguarde.Close();
                        MessageBox.Show(caminhoPdf);
                        return;
                    }
                }
                else if(banco == "cobSicred")
                {
                    BoletoAPI api = new BoletoAPI();

                    string caminhoPdf = api.GerarPdfBoletoSicrediVenda(codigovenda.ToString(), parametros.CodEmpresa);

                    if (!File.Exists(caminhoPdf))
                    {
                        aguarde.Close();
                        MessageBox.Show(caminhoPdf);
                        return;
                    }
                }
                else if (banco == "cobBancoSafra")
                {
                    BoletoAPI api = new BoletoAPI();

                    // Returns either a URL or an error text. Anything not starting with "http" is
                    // treated as the error and shown to the user.
                    string linkBoleto = api.ObterLinkBoletoMercadoPagoVenda(
                        codigovenda.ToString(),
                        parametros.CodEmpresa);

                    if (!linkBoleto.StartsWith("http"))
                    {
                        aguarde.Close();
                        MessageBox.Show(linkBoleto);
                        return;
                    }

                    mensagemLink =
                    "Segue o boleto para pagamento:\n" + linkBoleto;
                }
                else
                {
                    // The generic generator reports success as "OK". On success, the file is
                    // looked for later under the client-name path in step 3.
                    string retorno =
                        boleto.gerarPDFBoletoVenda(codigovenda.ToString(), parametros.CodEmpresa, "");

                    if (retorno != "OK")
                    {
                        aguarde.Close();
                        MessageBox.Show(retorno);
                        return;
                    }
                }

                // ---------------------------------------------------------
                // 2. BUSCAR TELEFONE DO CLIENTE PELO CÓDIGO DA VENDA
                // ---------------------------------------------------------
                string celularDestino = "";
                string nomeCliente = "";
                string dataVencimento = "";

                conn.desconectar();

                // The LEFT JOIN returns one row per receivable of the sale, and only the first row
                // read is used. A sale with no receivable still yields the phone and name, with an
                // empty due date.
                string query = @"
SELECT 
    cli.Celular,
    cli.Nome,
    CONVERT(VARCHAR(10), cr.DataVencimento, 103) AS DataVencimento
FROM Cliente cli
INNER JOIN VendaC vc ON vc.CodCliente = cli.Codigo
LEFT JOIN ContaReceber cr ON cr.CodVendaC = vc.Codigo
WHERE vc.Codigo = @CodigoVenda";

                SqlCommand cmd = new SqlCommand(query, conn.conectar());
                cmd.Parameters.AddWithValue("@CodigoVenda", codigovenda);
                SqlDataReader r = cmd.ExecuteReader();

                if (r.Read())
                {
                    celularDestino = r["Celular"].ToString();
                    nomeCliente = r["Nome"].ToString();
                    dataVencimento = r["DataVencimento"].ToString();
                }

                conn.desconectar();

                // A client without a mobile number stops the flow here, after the PDF or link has
                // already been produced.
                if (string.IsNullOrWhiteSpace(celularDestino))
                {
                    aguarde.Close();
                    MessageBox.Show("Cliente não possui celular cadastrado!");
                    return;
                }

                // Se necessário, padroniza para DDD + número com 55
                celularDestino = LimparTelefoneWhatsApp(celularDestino);

                // Caso o telefone esteja sem 55, tenta arrumar automaticamente
                // Exemplo: 17999999999 -> 5517999999999
                if (!celularDestino.StartsWith("55"))
                    celularDestino = "55" + celularDestino;

                // Safra has no PDF: its link is sent as a text, through the API when the token is
                // set, otherwise by opening WhatsApp with the message.
                if (mensagemLink != "")
                {
                    if (!string.IsNullOrWhiteSpace(pdChaveWhatsGW))
                    {
                        // A text message is sent with the link as its body. The custom id joins
                        // the sale code with a 32-hex-digit GUID (format "N"), so repeated sends
                        // of one sale get distinct ids, for example BOLETO_1234_ followed by the
                        // hex digits. An HTTP failure throws and is shown by the outer catch.
                        await EnviarFormUrlEncodedGrandeWhatsGW(new Dictionary<string, string>
                        {
                            { "apikey", pdChaveWhatsGW },
                            { "phone_number", pdTelefoneWhatsGW },
                            { "contact_phone_number", celularDestino },
                            { "message_custom_id", "BOLETO_" + codigovenda.ToString() + "_" + Guid.NewGuid().ToString("N") },
                            { "message_type", "text" },
                            { "message_body", mensagemLink },
                            { "check_status", "1" },
                            { "message_to_group", "0" },
                            { "message_chat_type", "user" }
                        }, "mensagem");

                        aguarde.Close();
                        MessageBox.Show("Boleto enviado com sucesso pelo WhatsApp!");
                    }
                    else
                    {
                        aguarde.Close();
                        // With no token, the link is handed to the whatsapp: URI scheme through
                        // the shell. EscapeDataString keeps spaces and the line break in the text,
                        // for example "\n" becomes %0A.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = "whatsapp://send?phone=" + celularDestino + "&text=" + Uri.EscapeDataString(mensagemLink),
                            UseShellExecute = true
                        });
                    }
                    // Ends the link flow here, so the PDF steps below run only for banks that
                    // produce a file.
                    return;
                }

                // ---------------------------------------------------------
                // 3. DEFINIR PDF JÁ GERADO
                // ---------------------------------------------------------

                string nomeArquivoPdf =
                    nomeCliente
                    .Replace("/", "")
                    .Replace("\\", "")
                    .Replace(":", "")
                    .Replace("*", "")
                    .Replace("?", "")
                    .Replace("\"", "")
                    .Replace("<", "")
                    .Replace(">", "")
                    .Replace("|", "") + ".pdf";

                // Builds C:\ObvaNo\<client name>.pdf after removing the characters Windows forbids
                // in file names. For example, "A/B: LTDA" becomes "AB LTDA.pdf". The PDF step
                // above must have written the file under this exact name.
                string pdfPath = Path.Combine("C:" + Path.DirectorySeparatorChar, "ObvaNo", nomeArquivoPdf);

                // A missing file stops the flow with the path shown, so the user can see where the
                // PDF was expected.
                if (!File.Exists(pdfPath))
                {
                    aguarde.Close();
                    MessageBox.Show("Arquivo PDF não encontrado:\n" + pdfPath);
                    return;
                }

                // The caption uses the due date from the query above, not the field set by the
                // grid.
                string legenda =
                    "Olá, " + nomeCliente + ", tudo bem?\n\n" +
                    "Segue o boleto com vencimento em " + dataVencimento + ".\n\n" +
                    "Obrigado!";

                // ---------------------------------------------------------
                // 4. SE TIVER TOKEN, ENVIA PELA API DO WHATSGW.
                //    SE NÃO TIVER, ABRE WHATSAPP COM MENSAGEM E O PDF JÁ ACHARÁ SELECIONADO
                // ---------------------------------------------------------
                if (!string.IsNullOrWhiteSpace(pdChaveWhatsGW))
                {
                    System.Windows.Forms.Application.DoEvents();

                    // The whole PDF is loaded into memory. It travels Base64-encoded inside the
                    // form body.
                    byte[] pdfBytes = File.ReadAllBytes(pdfPath);

                    string messageCustomId =
                        "BOLETO_" +
                        codigovenda.ToString() + "_" +
                        Guid.NewGuid().ToString("N");

                    // The returned body text is not inspected here. A non-success HTTP status
                    // throws inside the sender and skips the delete and the success message.
                    string retornoApi = await EnviarDocumentoWhatsGW(
                        celularDestino,
                        pdfBytes,
                        legenda,
                        nomeArquivoPdf,
                        "application/pdf",
                        messageCustomId
                    );

                    // The local PDF is removed only after an API send. A failed delete is
                    // swallowed, so it cannot reach the outer catch and report a send that already
                    // succeeded as an error.
                    try { File.Delete(pdfPath); } catch (Exception exDelete) { }

                    aguarde.Close();

                    MessageBox.Show("Boleto enviado com sucesso pelo WhatsApp!");
                }
                else
                {
                    // ---------------------------------------------------------
                    // 5. FALLBACK MANUAL:
                    // abre WhatsApp com mensagem e abre a pasta do PDF selecionado.
                    // ---------------------------------------------------------
                    aguarde.Close();
                    
                    // In the manual path the PDF is kept on disk, because the user attaches it by
                    // hand from the Explorer window opened below.
                    try
                    {
                        string textoUrl = Uri.EscapeDataString(legenda);

                        // Abre o WhatsApp com a mensagem pronta
                        string urlWhatsApp =
                            "whatsapp://send?phone=" + celularDestino + "&text=" + textoUrl;
                        // Explorer's /select argument opens the folder with the PDF highlighted.
                        // The path is quoted because client names may contain spaces.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = urlWhatsApp,
                            UseShellExecute = true
                        });

                        // Abre a pasta e deixa o arquivo selecionado
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = "explorer.exe",
                            Arguments = "/select,\"" + pdfPath + "\"",
                            UseShellExecute = true
                        });
                    }
                    catch (Exception exManual)
                    {
                        MessageBox.Show(
                            "Não foi possível abrir o WhatsApp automaticamente.\n\n" +
                            "PDF salvo em:\n" + pdfPath +
                            "\n\nErro:\n" + exManual.Message
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the database steps, the file reads and the gateway calls,
                // including HTTP errors raised after an await.
                MessageBox.Show("Erro ao enviar boleto:\n" + ex.Message);
            }
        }

        private async Task<string> EnviarDocumentoWhatsGW(
            string contatoDestino,
            byte[] documentoBytes,
            string legenda,
            string nomeArquivo,
            string mimeType,
            string messageCustomId)
        {
            // Base64 grows the data by about a third; for example, 300 KB of PDF becomes 400 KB of
            // text before URL encoding.
            string base64Documento = Convert.ToBase64String(documentoBytes);

            var dados = new Dictionary<string, string>
            {
                { "apikey", pdChaveWhatsGW },
                { "phone_number", pdTelefoneWhatsGW },
                { "contact_phone_number", LimparTelefoneWhatsApp(contatoDestino) },
                { "message_custom_id", messageCustomId },
                { "message_type", "document" },
                { "message_caption", legenda ?? "" },
                { "message_body_mimetype", mimeType },
                { "message_body_filename", nomeArquivo },
                { "message_body", base64Documento },
                { "check_status", "1" },
                { "message_to_group", "0" },
                { "simule_typing", "1" },
                { "message_chat_type", "user" }
            };

            // The string passed here only labels the error message when the post fails.
            return await EnviarFormUrlEncodedGrandeWhatsGW(dados, "documento");
        }

        private async Task<string> EnviarFormUrlEncodedGrandeWhatsGW(Dictionary<string, string> dados, string tipo)
        {
            // A new HttpClient is created and disposed for each send.
            using (HttpClient client = new HttpClient())
            {
                string url = "https://app.whatsgw.com.br/api/WhatsGw/Send";

                // Builds the form body by hand, encoding each key and value and treating a null
                // value as empty. For example, the value "a b/c" becomes "a+b%2Fc".
                string body = string.Join("&", dados.Select(x =>
                    WebUtility.UrlEncode(x.Key) + "=" + WebUtility.UrlEncode(x.Value ?? "")));

                using (StringContent conteudo = new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded"))
                {
                    HttpResponseMessage resposta = await client.PostAsync(url, conteudo);
                    string retorno = await resposta.Content.ReadAsStringAsync();

                    // Success is judged only by the HTTP status. On failure, the exception carries
                    // the status code and the response body.
                    if (!resposta.IsSuccessStatusCode)
                    {
                        throw new Exception(
                            "Erro ao enviar " + tipo + " WhatsGW: " +
                            resposta.StatusCode + Environment.NewLine + retorno);
                    }

                    // Returns the raw response text without parsing it.
                    return retorno;
                }
            }
        }

        /// <summary>
        /// Normalises a phone number for WhatsApp: digits only, no leading zeros, country code 55
        /// in front. For example, "(017) 99999-9999" gives 017999999999, then 17999999999, then
        /// 5517999999999.
        /// </summary>
        private string LimparTelefoneWhatsApp(string telefone)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(telefone))
                    return "";

                // Drops every non-digit, including spaces, brackets, hyphens and a leading +.
                telefone = new string(telefone.Where(char.IsDigit).ToArray());

                // Leading zeros, such as a trunk prefix, are removed one at a time until the first
                // digit is not zero.
                while (telefone.StartsWith("0"))
                    telefone = telefone.Substring(1);

                // Numbers already starting with 55 are left as they are. All others get the
                // prefix.
                if (!telefone.StartsWith("55"))
                {
                    telefone = "55" + telefone;
                }

                return telefone;
            }
            catch
            {
                // Any failure gives an empty string rather than an exception.
                return "";
            }
        }

        /// <summary>
        /// Standard form disposal: the designer container is disposed first, then the base form and
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers. It sets KeyPreview,
        /// which the form key handlers depend on, and adds the grid columns in the order the cell
        /// indexes rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal.Aplicacoes.CriarBoletos));

            // CONFIGURAÇÃO DA JANELA PRINCIPAL
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblStatusSAT = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dateFim = new Principal.txtData();
            this.dateInicio = new Principal.txtData();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txbNomeCliente = new System.Windows.Forms.TextBox();
            this.txbCodCliente = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvVendas = new System.Windows.Forms.DataGridView();
            this.Titulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodVendaC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataMovimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodBoleto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTotal = new System.Windows.Forms.Panel();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblTotalDescricao = new System.Windows.Forms.Label();
            this.panelBotoes = new System.Windows.Forms.Panel();
            this.btnEmitirBoleto = new System.Windows.Forms.Button();
            this.btnImprirBoleto = new System.Windows.Forms.Button();
            this.btnEnviarBoletoEmail = new System.Windows.Forms.Button();
            this.btnBoletoWhatsApp = new System.Windows.Forms.Button();

            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).BeginInit();
            this.panelTotal.SuspendLayout();
            this.panelBotoes.SuspendLayout();
            this.SuspendLayout();

            // 
            // panel1 (Filtros)
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel1.Controls.Add(this.cmbStatus);
            this.panel1.Controls.Add(this.lblStatusSAT);
            this.panel1.Controls.Add(this.btnBuscar);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.txbNomeCliente);
            this.panel1.Controls.Add(this.txbCodCliente);
            this.panel1.Location = new System.Drawing.Point(-1, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(942, 54);
            this.panel1.TabIndex = 1;

            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "NÃO EMITIDOS",
            "EMITIDOS",
            "TODOS"});
            this.cmbStatus.Location = new System.Drawing.Point(728, 17);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbStatus.Size = new System.Drawing.Size(122, 21);
            this.cmbStatus.TabIndex = 5;

            // 
            // lblStatusSAT
            // 
            this.lblStatusSAT.AutoSize = true;
            this.lblStatusSAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblStatusSAT.ForeColor = System.Drawing.Color.White;
            this.lblStatusSAT.Location = new System.Drawing.Point(688, 21);
            this.lblStatusSAT.Name = "lblStatusSAT";
            this.lblStatusSAT.Size = new System.Drawing.Size(37, 13);
            this.lblStatusSAT.TabIndex = 611;
            this.lblStatusSAT.Text = "Status";

            // 
            // btnBuscar
            // 
            this.btnBuscar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnBuscar.ForeColor = System.Drawing.Color.White;
            this.btnBuscar.Location = new System.Drawing.Point(856, 14);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(70, 27);
            this.btnBuscar.TabIndex = 6;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);

            // 
            // groupBox2 (Data Vencimento)
            // 
            this.groupBox2.Controls.Add(this.dateFim);
            this.groupBox2.Controls.Add(this.dateInicio);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox2.Location = new System.Drawing.Point(445, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(235, 36);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Período de Vencimento";

            // 
            // dateFim
            // 
            this.dateFim.Location = new System.Drawing.Point(140, 13);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(84, 20);
            this.dateFim.TabIndex = 4;

            // 
            // dateInicio
            // 
            this.dateInicio.Location = new System.Drawing.Point(27, 13);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(84, 20);
            this.dateInicio.TabIndex = 3;

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 89;
            this.label2.Text = "Até";

            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 89;
            this.label1.Text = "De";

            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label17.Location = new System.Drawing.Point(8, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(46, 13);
            this.label17.TabIndex = 132;
            this.label17.Text = "Cliente";

            // 
            // txbNomeCliente
            // 
            this.txbNomeCliente.BackColor = System.Drawing.SystemColors.Window;
            this.txbNomeCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbNomeCliente.Location = new System.Drawing.Point(107, 18);
            this.txbNomeCliente.Name = "txbNomeCliente";
            this.txbNomeCliente.Size = new System.Drawing.Size(334, 20);
            this.txbNomeCliente.TabIndex = 1;
            this.txbNomeCliente.Leave += new System.EventHandler(this.txbNomeCliente_Leave);

            // 
            // txbCodCliente
            // 
            this.txbCodCliente.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txbCodCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodCliente.Enabled = false;
            this.txbCodCliente.Location = new System.Drawing.Point(56, 18);
            this.txbCodCliente.Name = "txbCodCliente";
            this.txbCodCliente.Size = new System.Drawing.Size(53, 20);
            this.txbCodCliente.TabIndex = 1;

            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(933, 24);
            this.menuStrip1.TabIndex = 134;
            this.menuStrip1.Text = "menuStrip1";

            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
             this.clienteToolStripMenuItem});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.menuToolStripMenuItem.Text = "Acesso";
            // 
            // clienteToolStripMenuItem
            // 
            this.clienteToolStripMenuItem.Name = "clienteToolStripMenuItem";
            this.clienteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.clienteToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.clienteToolStripMenuItem.Text = "Buscar";

            
            // 
            // dgvVendas (Grid)
            // 
            this.dgvVendas.AllowUserToAddRows = false;
            this.dgvVendas.AllowUserToDeleteRows = false;
            this.dgvVendas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvVendas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVendas.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvVendas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvVendas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVendas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Titulo,
            this.CodVendaC,
            this.CodCliente,
            this.Cliente,
            this.Valor,
            this.DataMovimento,
            this.DataVencimento,
            this.CodBoleto});
            this.dgvVendas.Location = new System.Drawing.Point(12, 80);
            this.dgvVendas.Name = "dgvVendas";
            this.dgvVendas.ReadOnly = true;
            this.dgvVendas.RowHeadersVisible = false;
            this.dgvVendas.RowHeadersWidth = 51;
            this.dgvVendas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVendas.Size = new System.Drawing.Size(909, 335); // Altura ajustada para caber o total e botões
            this.dgvVendas.TabIndex = 135;
            this.dgvVendas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVendas_CellClick);
            this.dgvVendas.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvVendas_KeyUp);

            // 
            // Titulo
            // 
            this.Titulo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Titulo.HeaderText = "Título";
            this.Titulo.Name = "Titulo";
            this.Titulo.ReadOnly = true;
            this.Titulo.Width = 80;
            // 
            // CodVendaC
            // 
            this.CodVendaC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CodVendaC.HeaderText = "Venda";
            this.CodVendaC.Name = "CodVendaC";
            this.CodVendaC.ReadOnly = true;
            this.CodVendaC.Width = 80;
            // 
            // CodCliente
            // 
            this.CodCliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CodCliente.HeaderText = "CodCli";
            this.CodCliente.Name = "CodCliente";
            this.CodCliente.ReadOnly = true;
            this.CodCliente.Width = 50;
            // 
            // Cliente
            // 
            this.Cliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Cliente.HeaderText = "Cliente";
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            this.Cliente.Width = 280;
            // 
            // Valor
            // 
            this.Valor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Valor.HeaderText = "Valor";
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            // 
            // DataMovimento
            // 
            this.DataMovimento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataMovimento.HeaderText = "Data Movimento";
            this.DataMovimento.Name = "DataMovimento";
            this.DataMovimento.ReadOnly = true;
            this.DataMovimento.Width = 120;
            // 
            // DataVencimento
            // 
            this.DataVencimento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataVencimento.HeaderText = "Data Vencimento";
            this.DataVencimento.Name = "DataVencimento";
            this.DataVencimento.ReadOnly = true;
            this.DataVencimento.Width = 120;

            // 
            // CodBoleto (Coluna Extra)
            // 
            this.CodBoleto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CodBoleto.HeaderText = "CodBoleto";
            this.CodBoleto.Name = "CodBoleto";
            this.CodBoleto.ReadOnly = true;
            this.CodBoleto.Width = 60;

            // 
            // panelTotal (Soma)
            // 
            this.panelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTotal.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.panelTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTotal.Controls.Add(this.txtTotal);
            this.panelTotal.Controls.Add(this.lblTotalDescricao);
            this.panelTotal.Location = new System.Drawing.Point(12, 421); // Posição abaixo da grid
            this.panelTotal.Name = "panelTotal";
            this.panelTotal.Size = new System.Drawing.Size(909, 35);
            this.panelTotal.TabIndex = 136;

            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.ForeColor = System.Drawing.Color.White;
            this.txtTotal.Location = new System.Drawing.Point(765, 5);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(130, 24);
            this.txtTotal.TabIndex = 1;
            this.txtTotal.Text = "0,00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // lblTotalDescricao
            // 
            this.lblTotalDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalDescricao.AutoSize = true;
            this.lblTotalDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDescricao.ForeColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.lblTotalDescricao.Location = new System.Drawing.Point(644, 9);
            this.lblTotalDescricao.Name = "lblTotalDescricao";
            this.lblTotalDescricao.Size = new System.Drawing.Size(114, 16);
            this.lblTotalDescricao.TabIndex = 0;
            this.lblTotalDescricao.Text = "TOTAL GERAL:";

            // 
            // panelBotoes (Rodapé de Ações)
            // 
            this.panelBotoes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBotoes.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.panelBotoes.Controls.Add(this.btnEmitirBoleto);
            this.panelBotoes.Controls.Add(this.btnImprirBoleto);
            this.panelBotoes.Controls.Add(this.btnEnviarBoletoEmail);
            this.panelBotoes.Controls.Add(this.btnBoletoWhatsApp);
            this.panelBotoes.Location = new System.Drawing.Point(12, 462);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new System.Drawing.Size(909, 45);
            this.panelBotoes.TabIndex = 137;

            // 
            // btnEmitirBoleto
            // 
            this.btnEmitirBoleto.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnEmitirBoleto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmitirBoleto.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(1, 120, 140);
            this.btnEmitirBoleto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmitirBoleto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnEmitirBoleto.ForeColor = System.Drawing.Color.White;
            this.btnEmitirBoleto.Location = new System.Drawing.Point(10, 7);
            this.btnEmitirBoleto.Name = "btnEmitirBoleto";
            this.btnEmitirBoleto.Size = new System.Drawing.Size(160, 32);
            this.btnEmitirBoleto.TabIndex = 142;
            this.btnEmitirBoleto.Text = "📄 Emitir Boleto";
            this.btnEmitirBoleto.UseVisualStyleBackColor = false;
            this.btnEmitirBoleto.Click += new System.EventHandler(this.btnEmitirBoleto_Click);

            // 
            // btnImprirBoleto
            // 
            this.btnImprirBoleto.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnImprirBoleto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprirBoleto.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(1, 120, 140);
            this.btnImprirBoleto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprirBoleto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnImprirBoleto.ForeColor = System.Drawing.Color.White;
            this.btnImprirBoleto.Location = new System.Drawing.Point(185, 7);
            this.btnImprirBoleto.Name = "btnImprirBoleto";
            this.btnImprirBoleto.Size = new System.Drawing.Size(160, 32);
            this.btnImprirBoleto.TabIndex = 143;
            this.btnImprirBoleto.Text = "🖨\uFE0F Imprimir Boleto";
            this.btnImprirBoleto.UseVisualStyleBackColor = false;
            this.btnImprirBoleto.Click += new System.EventHandler(this.btnImprirBoleto_Click);

            // 
            // btnEnviarBoletoEmail
            // 
            this.btnEnviarBoletoEmail.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnEnviarBoletoEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviarBoletoEmail.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(1, 120, 140);
            this.btnEnviarBoletoEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviarBoletoEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnEnviarBoletoEmail.ForeColor = System.Drawing.Color.White;
            this.btnEnviarBoletoEmail.Location = new System.Drawing.Point(360, 7);
            this.btnEnviarBoletoEmail.Name = "btnEnviarBoletoEmail";
            this.btnEnviarBoletoEmail.Size = new System.Drawing.Size(160, 32);
            this.btnEnviarBoletoEmail.TabIndex = 144;
            this.btnEnviarBoletoEmail.Text = "✉\uFE0F Enviar por Email";
            this.btnEnviarBoletoEmail.UseVisualStyleBackColor = false;
            this.btnEnviarBoletoEmail.Click += new System.EventHandler(this.btnEnviarBoletoEmail_Click);

            // 
            // btnBoletoWhatsApp
            // 
            this.btnBoletoWhatsApp.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnBoletoWhatsApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBoletoWhatsApp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(1, 120, 140);
            this.btnBoletoWhatsApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBoletoWhatsApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnBoletoWhatsApp.ForeColor = System.Drawing.Color.White;
            this.btnBoletoWhatsApp.Location = new System.Drawing.Point(535, 7);
            this.btnBoletoWhatsApp.Name = "btnBoletoWhatsApp";
            this.btnBoletoWhatsApp.Size = new System.Drawing.Size(180, 32);
            this.btnBoletoWhatsApp.TabIndex = 145;
            this.btnBoletoWhatsApp.Text = "💬 Enviar por WhatsApp";
            this.btnBoletoWhatsApp.UseVisualStyleBackColor = false;
            this.btnBoletoWhatsApp.Click += new System.EventHandler(this.btnBoletoWhatsApp_Click);

            // 
            // CriarBoletos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(933, 507);
            this.Controls.Add(this.panelBotoes); // Rodapé
            this.Controls.Add(this.panelTotal); // Total
            this.Controls.Add(this.dgvVendas);  // Grid
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel1);     // Filtros
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CriarBoletos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Emissão de Boletos";
            this.Load += new System.EventHandler(this.CriarBoletos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CriarBoletos_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CriarBoletos_KeyPress);

            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).EndInit();
            this.panelTotal.ResumeLayout(false);
            this.panelTotal.PerformLayout();
            this.panelBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
