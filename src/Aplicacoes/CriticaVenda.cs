using System;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Mostra a crítica em que a venda caiu. Quando a crítica pode ser liberada no caixa, um usuário
    /// com a permissão LIBERA_CRITICA informa usuário e senha; a ocorrência gravada (codigoCritica)
    /// fica liberada e parametros.liberoucritica passa a true. Fechar sem liberar deixa o flag como
    /// o chamador o deixou (false), e a venda não segue.
    /// </summary>
    public partial class CriticaVenda : Form
    {
        CriticaVendas critica = new CriticaVendas();
        string codigoCritica = "";
        bool permiteLiberar = false;
        int codigoEmpresa = 0;
        string terminal = "";
        string usuario = "";

        public CriticaVenda(string nomeCritica, string descricao, string codigoCritica, bool permiteLiberar, int codigoEmpresa, string terminal, string usuario)
        {
            InitializeComponent();
            this.codigoCritica = codigoCritica;
            this.permiteLiberar = permiteLiberar;
            this.codigoEmpresa = codigoEmpresa;
            this.terminal = terminal;
            this.usuario = usuario;
            lblCritica.Text = nomeCritica;
            lblDescricao.Text = descricao;
        }

        private void CriticaVenda_Load(object sender, EventArgs e)
        {
            btnLiberar.Enabled = permiteLiberar;
            lblAviso.Visible = !permiteLiberar;
        }

        private void btnLiberar_Click(object sender, EventArgs e)
        {
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha senha = new UsuarioSenha("LIBERAR CRÍTICA");
            senha.ShowDialog();

            string nomeusuario = parametros.permissaousuario;
            string senhausuario = parametros.permissaosenha;
            if (nomeusuario == "" && senhausuario == "") return;

            buscaPermissaoUsuario busca = new buscaPermissaoUsuario();
            if (busca.permissaoUsuario("LiberaCriticaVenda", "PERMISSAO", "LIBERA_CRITICA", nomeusuario, senhausuario, "VENDAS", "PERMITE LIBERAR CRÍTICA DE VENDAS") != "S")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para liberar a crítica!", "Crítica", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (codigoCritica != "") critica.liberaCritica(codigoCritica, nomeusuario);
            parametros.liberoucritica = true;
            Close();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
