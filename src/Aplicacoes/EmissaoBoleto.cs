// EmissaoBoleto: issues the bank slips (boletos) of a sale's or service order's CRD titles: lists
// the titles and the slip configurations (BoletoBancario), and sends them to the chosen bank
// through BoletoAPI (Inter, C6, Mercado Pago under "cobBancoSafra", Sicredi), which registers the
// slip, writes NossoNumero/LinhaDigitavel on the titles and links the configuration to the sale.
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class EmissaoBoleto : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        private string codigoVendaC = "";
        private int codigoEmpresa = 0;
        private string codigoOrdemC = "";
        /// <summary>
        /// Set by buscaTitulos when at least one listed title already has a NossoNumero; emitir
        /// then asks for confirmation before issuing again.
        /// </summary>
        private bool jaEmitido = false;

        public EmissaoBoleto(string codigoVendaC, int codigoEmpresa, string codigoOrdemC)
        {
            InitializeComponent();
            this.codigoVendaC = codigoVendaC;
            this.codigoEmpresa = codigoEmpresa;
            // A null order code becomes "" because Load, buscaTitulos and emitir all test it
            // against "" to choose between the service order and the sale.
            this.codigoOrdemC = codigoOrdemC ?? "";
        }

        private void EmissaoBoleto_Load(object sender, EventArgs e)
        {
            try
            {
                lblVenda.Text = codigoOrdemC != "" ? "Ordem de Serviço: " + codigoOrdemC : "Venda: " + codigoVendaC;

                DataTable boletos = new DataTable();
                // Each query calls desconectar before conectar and again after reading, so the
                // shared Conexao and comando are released between queries.
                conn.desconectar();
                // Descricao is built as "Descricao (Banco)". The Banco column is kept separately
                // so emitir can read it from the selected DataRowView.
                comando = new SqlCommand("select Codigo, isnull(Descricao,'') + ' (' + isnull(Banco,'') + ')' as Descricao, Banco from BoletoBancario order by Descricao", conn.conectar());
                boletos.Load(comando.ExecuteReader());
                conn.desconectar();
                cmbBoleto.DisplayMember = "Descricao";
                cmbBoleto.ValueMember = "Codigo";
                cmbBoleto.DataSource = boletos;

                // Titles are loaded even when no slip configuration exists; the warning comes
                // after.
                buscaTitulos();

                if (boletos.Rows.Count == 0)
                    MessageBox.Show("Nenhuma configuração de boleto bancário cadastrada!", "Boleto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Releases the connection if a query threw partway.
                conn.desconectar();
                MessageBox.Show(ex.Message);
            }
        }

        private void buscaTitulos()
        {
            dgvTitulos.Rows.Clear();
            jaEmitido = false;
            conn.desconectar();
            // A non-empty service order code takes priority over the sale code. Only the column
            // name is concatenated into the SQL; the code itself goes in as a parameter.
            string filtro = codigoOrdemC != "" ? "CodOrdemServicoC = @Codigo" : "CodVendaC = @Codigo";
            comando = new SqlCommand("select Codigo, convert(varchar, DataVencimento, 103) as DataVencimento, isnull(Valor,0) Valor, isnull(NossoNumero,'') NossoNumero from ContaReceber where " + filtro + " and TipoPagamento = 'CRD' order by DataVencimento, Codigo", conn.conectar());
            comando.Parameters.AddWithValue("@Codigo", codigoOrdemC != "" ? codigoOrdemC : codigoVendaC ?? "");
            SqlDataReader dr = comando.ExecuteReader();
            while (dr.Read())
            {
                // Valor is formatted with N2 in the current culture, so 1234.5 shows as "1,234.50"
                // or "1.234,50" depending on regional settings.
                dgvTitulos.Rows.Add(dr["Codigo"].ToString(), dr["DataVencimento"].ToString(), Convert.ToDecimal(dr["Valor"]).ToString("N2"), dr["NossoNumero"].ToString());
                if (dr["NossoNumero"].ToString() != "")
                    jaEmitido = true;
            }
            conn.desconectar();
        }

        private void btnEmitir_Click(object sender, EventArgs e)
        {
            emitir();
        }

        private void emitir()
        {
            // SelectedValue is null when BoletoBancario returned no rows.
            if (cmbBoleto.SelectedValue == null)
            {
                MessageBox.Show("Selecione a configuração do boleto!");
                cmbBoleto.Focus();
                return;
            }
            if (dgvTitulos.Rows.Count == 0)
            {
                MessageBox.Show("Não foi encontrado títulos em crediário para emissão do boleto");
                return;
            }
            if (jaEmitido && MessageBox.Show("Já existe boleto emitido para este(s) título(s). Deseja emitir novamente?", "Boleto", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string codigoBoleto = cmbBoleto.SelectedValue.ToString();
            // ValueMember only holds Codigo, so Banco has to come from the bound row.
            string banco = ((DataRowView)cmbBoleto.SelectedItem)["Banco"].ToString();

            Cursor = Cursors.WaitCursor;
            btnEmitir.Enabled = false;
            lblStatus.Text = "Emitindo boleto, aguarde...";
            // DoEvents lets the wait cursor, the disabled button and the status text repaint
            // before the blocking API call.
            Application.DoEvents();

            string retorno;
            try
            {
                BoletoAPI api = new BoletoAPI();
                // The three bank codes are matched exactly. Any other code containing "C6", in any
                // case, goes to the C6 method, and that check runs last so the exact codes win. An
                // unknown bank yields a message, not an exception.
                if (banco == "cobBancoInter")
                    retorno = api.EmitirBoletoVendaInter(codigoVendaC, codigoBoleto, codigoEmpresa, codigoOrdemC);
                else if (banco == "cobBancoSafra")
                    retorno = api.EmitirBoletoMercadoPagoVenda(codigoVendaC, codigoBoleto, codigoEmpresa, codigoOrdemC);
                else if (banco == "cobSicred")
                    retorno = api.EmitirBoletoSicrediVenda(codigoVendaC, codigoBoleto, codigoEmpresa, codigoOrdemC);
                else if (banco.ToUpper().Contains("C6"))
                    retorno = api.EmitirBoletoC6Venda(codigoVendaC, codigoBoleto, codigoEmpresa, codigoOrdemC);
                else
                    retorno = "O banco " + banco + " não possui emissão de boleto integrada.";
            }
            catch (Exception ex)
            {
                // An exception is handled like any non-OK return: its text is shown to the user.
                retorno = ex.Message;
            }

            // The UI is restored before the result is shown, whether or not the call succeeded.
            Cursor = Cursors.Default;
            btnEmitir.Enabled = true;
            lblStatus.Text = "";

            // Only the literal "OK" counts as success. Any other text is shown as a warning, and
            // the grid is reloaded so that it and jaEmitido reflect whatever the API wrote to the
            // titles.
            if (retorno == "OK")
            {
                MessageBox.Show("Boleto emitido com sucesso!", "Boleto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show(retorno, "Boleto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                buscaTitulos();
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void EmissaoBoleto_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in the designer, so these keys reach the form even while the
            // grid or combo has focus; Esc and F3 mirror the Sair and Emitir buttons.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F3)
                emitir();
        }
    }
}
