// Written from its callers (frmPrincipal.Telas.cs): the cash-register opening dialog, missing from the
// first commit. It opens the terminal's register (CaixaC, Status 'A') with the opening cash as a
// CaixaD row of Tipo 'ABERTURA', which the PDV and the closing report read back.
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ACBrLib.PosPrinter;
using Principal.Classes;

namespace Principal
{
    public partial class AberturaCaixa : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));

        private readonly int codigoEmpresa;
        private readonly ACBrPosPrinter posPrinter;
        private readonly bool abertoPeloPDV;

        /// <summary>
        /// True quando o caixa foi aberto; false quando a tela foi fechada sem abrir.
        /// </summary>
        public bool abriucaixa = false;

        /// <summary>
        /// pdv: aberto pelo PDV, que imprime o comprovante de abertura na impressora do caixa
        /// (quando há uma).
        /// </summary>
        public AberturaCaixa(int codigoEmpresa, ACBrPosPrinter posPrinter, bool pdv)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            this.posPrinter = posPrinter;
            this.abertoPeloPDV = pdv;
        }

        private void AberturaCaixa_Load(object sender, EventArgs e)
        {
            lblTerminal.Text = "Terminal: " + ini.IniReadValue("CAIXA", "Terminal");
            txbValorAbertura.Text = "0,00";
            ActiveControl = txbValorAbertura;
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            string terminal = ini.IniReadValue("CAIXA", "Terminal");
            int numeroTerminal;
            if (!int.TryParse(terminal, out numeroTerminal))
            {
                MessageBox.Show("Terminal não informado no Parametros.ini ([CAIXA] Terminal)!", "Abertura de Caixa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            decimal valor;
            if (!decimal.TryParse(txbValorAbertura.Text == "" ? "0" : txbValorAbertura.Text, NumberStyles.Number, new CultureInfo("pt-BR"), out valor) || valor < 0)
            {
                MessageBox.Show("Valor de abertura inválido!", "Abertura de Caixa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbValorAbertura.Focus();
                return;
            }

            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "INSERT INTO CaixaC (CodEmp, data, DataHoraAbertura, Status, Terminal) VALUES (@codemp, getdate(), getdate(), 'A', @terminal); SELECT CAST(SCOPE_IDENTITY() AS int);";
                comando.Parameters.AddWithValue("@codemp", codigoEmpresa);
                comando.Parameters.AddWithValue("@terminal", numeroTerminal);
                int codigoCaixa = Convert.ToInt32(comando.ExecuteScalar());

                comando.Parameters.Clear();
                comando.CommandText = "INSERT INTO CaixaD (CodCaixaC, Tipo, DIN, Terminal, DataHora, Historico, Usuario) VALUES (@codcaixa, 'ABERTURA', @valor, @terminal, getdate(), 'ABERTURA DE CAIXA', @usuario)";
                comando.Parameters.AddWithValue("@codcaixa", codigoCaixa);
                comando.Parameters.AddWithValue("@valor", valor);
                comando.Parameters.AddWithValue("@terminal", numeroTerminal);
                comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Erro ao abrir o caixa: " + ex.Message, "Abertura de Caixa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (abertoPeloPDV && posPrinter != null)
            {
                ImpressaoACBR impressao = new ImpressaoACBR();
                impressao.impressaoAberturaCaixa(terminal, valor.ToString("N2", new CultureInfo("pt-BR")), posPrinter);
            }

            abriucaixa = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AberturaCaixa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
