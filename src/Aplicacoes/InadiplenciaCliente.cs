/*
 * Lists a client's overdue titles and lets an authorized user release the sale. The constructor
 * keeps the client and company codes and fills the client label. Load asks
 * VerificaInadiplencia.titulosVencidos for the rows and fills the grid and the total. Liberar
 * collects credentials through UsuarioSenha, which hands them back in parametros. It checks them
 * with buscaPermissaoUsuario and sets parametros.liberouinadiplencia and closes only when the
 * answer is "S".
 */
using System;
using System.Data;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Mostra os títulos vencidos do cliente inadimplente. Um usuário com a permissão
    /// LIBERA_INADIPLENCIA libera a venda: parametros.liberouinadiplencia passa a true. Fechar sem
    /// liberar deixa o flag em false e a venda não segue.
    /// </summary>
    public partial class InadiplenciaCliente : Form
    {
        VerificaInadiplencia inadiplencia = new VerificaInadiplencia();
        string codigoCliente = "";
        int codigoEmpresa = 0;
        string terminal = "";
        string usuario = "";

        public InadiplenciaCliente(string codigoCliente, string nomeCliente, int codigoEmpresa, string terminal, string usuario)
        {
            InitializeComponent();
            this.codigoCliente = codigoCliente;
            this.codigoEmpresa = codigoEmpresa;
            this.terminal = terminal;
            this.usuario = usuario;
            lblCliente.Text = codigoCliente + " - " + nomeCliente;
        }

        private void InadiplenciaCliente_Load(object sender, EventArgs e)
        {
            try
            {
                // int.Parse throws on a non-numeric client code, and the catch below then leaves
                // the grid empty and the total label blank.
                DataTable titulos = inadiplencia.titulosVencidos(int.Parse(codigoCliente), codigoEmpresa);
                decimal total = 0;
                foreach (DataRow linha in titulos.Rows)
                {
                    decimal valor = Convert.ToDecimal(linha["Valor"]);
                    total += valor;
                    // Values follow the grid's column order Título, Venda, Vencimento, Tipo,
                    // Valor; the date is shown as dd/MM/yyyy and the value with two decimals in
                    // the current culture.
                    dgvTitulos.Rows.Add(linha["Codigo"].ToString(), linha["CodVendaC"].ToString(),
                        Convert.ToDateTime(linha["DataVencimento"]).ToString("dd/MM/yyyy"), linha["TipoPagamento"].ToString(), valor.ToString("N2"));
                }
                lblTotal.Text = "Total vencido: R$ " + total.ToString("N2");
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possível buscar os títulos do cliente: " + erro.Message);
            }
        }

        private void btnLiberar_Click(object sender, EventArgs e)
        {
            // Cleared first so credentials left from an earlier prompt are not checked again when
            // the dialog returns without filling them.
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha senha = new UsuarioSenha("LIBERAR INADIMPLÊNCIA");
            senha.ShowDialog();

            string nomeusuario = parametros.permissaousuario;
            string senhausuario = parametros.permissaosenha;
            // Both empty means nothing was entered; the form stays open and nothing is released.
            if (nomeusuario == "" && senhausuario == "") return;

            buscaPermissaoUsuario busca = new buscaPermissaoUsuario();
            if (busca.permissaoUsuario("LiberaInadiplencia", "PERMISSAO", "LIBERA_INADIPLENCIA", nomeusuario, senhausuario, "VENDAS", "PERMITE LIBERAR INADIPLÊNCIA QUANDO O CLIENTE ESTÁ DEVENDO") != "S")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para liberar a inadimplência!", "Inadimplência", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Reached only when the permission check returns "S"; a denied attempt returns above
            // and leaves the form open for another try.
            parametros.liberouinadiplencia = true;
            Close();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
