// FuncoesPDV: the PDV functions menu; funcao holds the number of the chosen function (the PDV's
// switch: 1 cancel item ... 14 surcharge), 0 when closed without choosing.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class FuncoesPDV : Form
    {
        public int funcao = 0;
        string digitado = "";
        static readonly string[] funcoes =
        {
            "Cancelar Item", "Cancelar Venda", "Consultar Vendas", "Emitir NFC-e", "Desconto na Venda",
            "Consulta Preço", "Abrir Gaveta", "Fechar Caixa", "Acréscimo no Caixa", "Retirada do Caixa",
            "Transferência de Caixa", "Troca de Produtos", "Produtos sem Código de Barras", "Acréscimo na Venda"
        };

        public FuncoesPDV()
        {
            InitializeComponent();
        }

        private void FuncoesPDV_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < funcoes.Length; i++)
                lstFuncoes.Items.Add((i + 1).ToString("00") + " - " + funcoes[i]);
            lstFuncoes.SelectedIndex = 0;
            lstFuncoes.Focus();
        }

        void escolhe(int numero)
        {
            if (numero < 1 || numero > funcoes.Length)
                return;
            funcao = numero;
            this.Close();
        }

        private void lstFuncoes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 || e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
            {
                int n = e.KeyCode >= Keys.NumPad0 ? e.KeyCode - Keys.NumPad0 : e.KeyCode - Keys.D0;
                digitado += n.ToString();
                int numero = int.Parse(digitado);
                if (numero >= 1 && numero <= funcoes.Length)
                    lstFuncoes.SelectedIndex = numero - 1;
                if (digitado.Length >= 2)
                    digitado = "";
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                escolhe(lstFuncoes.SelectedIndex + 1);
            }
        }

        private void lstFuncoes_DoubleClick(object sender, EventArgs e)
        {
            escolhe(lstFuncoes.SelectedIndex + 1);
        }

        private void FuncoesPDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                funcao = 0;
                this.Close();
            }
        }
    }
}
