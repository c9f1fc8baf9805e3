/*
 * Main-window launcher code: each menu handler creates and shows a child or standalone form, and
 * the point-of-sale, sales and service-order launchers first check whether this terminal has an
 * open cash register. Those three read the terminal id from Parametros.ini, count open CaixaC rows
 * for that terminal and company, and then open the register-opening dialog, demand closing a
 * register not opened today, or show the target form. Restricted items share one pattern: clear
 * the credential fields on parametros, show UsuarioSenha modally, read back what it stored, and
 * ask buscaPermissaoUsuario for an S/N answer. Dynamic parameters read through pd gate several
 * items, and every query reuses the shared conn/comando pair, so its parameters are cleared before
 * each new command.
 */
using Principal.Classes;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Principal
{
    public partial class frmPrincipal : Form
    {    
        /// <summary>
        /// Keeps one BaixaReceber window: an open one is brought forward, otherwise a new one opens
        /// as an MDI child for the current company. The lookup by name in OpenForms finds the form
        /// only when its Name is "BaixaReceber", so the check by type and the lookup by name must
        /// agree.
        /// </summary>
        void abrebaixareceber()
        {
            if (Application.OpenForms.OfType<BaixaReceber>().Count() > 0)
            {
                Application.OpenForms["BaixaReceber"].BringToFront();
            }
            else
            {
                BaixaReceber frm = new BaixaReceber(parametros.CodEmpresa, posPrinter, false);
                frm.MdiParent = this;
                frm.Show();
            }
        }
        /// <summary>
        /// Opens the PDV screen after checking this terminal's cash register. With no open
        /// register, AberturaCaixa runs first. With a register not opened today and daily control
        /// on, it asks for credentials and shows the register-closing screen. Otherwise PDV opens
        /// directly. Only one PDV instance is kept, and a second call brings it forward.
        /// </summary>
        void abrepdv()
        {
            Principal.Classes.BuscaDadosMilafen bd = new Principal.Classes.BuscaDadosMilafen();

            if (bd.verificaValidade() == false)
            {
                MessageBox.Show("Validade do sistema expirada! Feche o sistema e abra novamente para realizar a liberação!");
            }
            if (Application.OpenForms.OfType<PDV>().Count() > 0)
            {
                Application.OpenForms["PDV"].BringToFront();
            }
            else
            {
                /*
                * Inclusão informações de variaveis para multi estação
                */
                #region Multi Estação
                //buscar o terminal.

                if (AssistenteIA.GerenciadorTutorial.TutorialEmExecucao)
                {
                    // While a tutorial runs, this flag marks the PDV step as the next one. It is
                    // set before any dialog below can return early, so it is set even if no PDV
                    // opens.
                    AssistenteIA.GerenciadorTutorial.TutorialInternoAguardando = "tutorial-pdv";
                }

                // Records in the shared parameters that the PDV flow launched the screens opened
                // below.
                parametros.qualtelaabriu = "PDV";
                // The terminal identity comes from Parametros.ini in the current working directory
                // (section CAIXA, key Terminal). If it yields null, the queries bind an empty
                // string instead, because ADO.NET treats a null AddWithValue value as a parameter
                // with no value supplied.
                IniFile ini = new IniFile(System.IO.Directory.GetCurrentDirectory().ToString() + "\\Parametros.ini");
                string terminal = ini.IniReadValue("CAIXA", "Terminal");

                // The connection is reset before reuse. The parameters are cleared because comando
                // is shared by every handler in this class and would otherwise still hold the
                // previous call's values.
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // COUNT always returns exactly one row, so the single Read() succeeds even when no
                // register is open; the value is then 0.
                comando.CommandText = "SELECT count(Terminal) as codigo FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                SqlDataReader leitura;
                leitura = comando.ExecuteReader();
                leitura.Read();
                // totalenter is the number of open registers (Status 'A') for this terminal and
                // company. A value of 0 sends the flow to AberturaCaixa below.
                int totalenter = Int32.Parse(leitura["codigo"].ToString());
                conn.desconectar();
                // Daily-closing control is read with default S. Only the exact value S turns it on
                // below.
                string controla_fechamento_caixa_diariamente = pd.buscaParametroDinamico("CONTROLA_FECHAMENTO_CAIXA_DIARIAMENTE", parametros.CodEmpresa, "PDV", "CONTROLA FECHAMENTO DE CAIXA DIÁRIO, SE CONTROLAR, ELE VAI EXIGIR QUE FECHE O CAIXA QUANDO A DATA DE ABERTURA FOR ANTERIOR A DATA ATUAL. S=SIM N=NÃO, PADRÃO:S", "S");
                #endregion Multi Estação

                if (totalenter >= 1)
                {
                    conn.conectar();
                    comando.Parameters.Clear();
                    // Style 103 formats the register date as dd/mm/yyyy text. The query has no
                    // ORDER BY, so if more than one register is open, only whichever row comes
                    // back first is read.
                    comando.CommandText = "SELECT convert(varchar, data, 103) as data FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                    comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                    comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());
                    SqlDataReader leitura1;
                    leitura1 = comando.ExecuteReader();
                    leitura1.Read();
                    string data = leitura1["data"].ToString();
                    conn.desconectar();
                    bool expirado = true;

                    DateTime vencimento1 = DateTime.Now;
                    // Both sides become day-month-year digits parsed as integers, so the test is
                    // an exact same-calendar-day match that ignores the time of day. Text
                    // 05/03/yyyy loses its slashes to 0503yyyy and parses to 503yyyy, the same
                    // value today's ddMMyyyy string gives on that day. A register opened on any
                    // other day, earlier or later, counts as expired.
                    int VenciOriginal1 = Convert.ToInt32(vencimento1.ToString("ddMMyyyy"));
                    int d1 = Convert.ToInt32(data.Replace("/", ""));
                    if (d1 == VenciOriginal1)
                    {
                        expirado = false;
                    }
                    else
                    {
                        expirado = true;
                    }                    

                    // With daily control set to anything other than S, the date result is ignored
                    // and PDV opens on any open register.
                    if (controla_fechamento_caixa_diariamente == "S")
                    {
                        //verifica se passou mais de 1 dia, se passou, exige o fechamento
                        if (expirado == true)
                        {
                            // Clearing the shared credential fields first means a cancelled prompt
                            // leaves them empty instead of holding a previous prompt's answers.
                            // UsuarioSenha writes the typed values back into them.
                            parametros.permissaousuario = "";
                            parametros.permissaosenha = "";

                            UsuarioSenha uss = new UsuarioSenha("Fechar o Caixa");
                            uss.ShowDialog();
                            string usuario = parametros.permissaousuario;
                            string senha = parametros.permissaosenha;
                            //SE USUÁRIO E SENHA FOREM IGUAIS VAZIO, manda um return
                            if (usuario == "" && senha == "")
                            { return; }
                            Principal.Classes.buscaPermissaoUsuario pu = new Principal.Classes.buscaPermissaoUsuario();
                            // Only an exact S grants access here; any other answer shows the
                            // denial message. After the register screen, PDV is not opened in this
                            // call, so the user must launch it again.
                            if (pu.permissaoUsuario("PermAbrirFecharCaixa", "PERMISSAO", "ABRIR_CAIXA", usuario, senha, "VENDAS", "PERMITE ABRIR O CAIXA") == "S")
                            {
                                //verificar se utiliza caixa cego
                                string caixa_cego = pd.buscaParametroDinamico("UTILIZA_CAIXA_CEGO", parametros.CodEmpresa, "CAIXA", "UTILIZA MODALIDADE DE CAIXA CEGO, O CAIXA QUE NÃO APARECEM OS VALORES PARA O USUÁRIO QUE ESTÁ FECHANDO. S=SIM, N=NÃO, PADRÃO:N", "N");
                                // In blind mode CaixaCego opens modally. Otherwise Caixa is shown
                                // modeless, so this method returns while it is still open.
                                if (caixa_cego == "S")
                                {
                                    Principal.Aplicacoes.CaixaCego cego = new Principal.Aplicacoes.CaixaCego(parametros.CodEmpresa, parametros.empresa, parametros.usuario, posPrinter);
                                    cego.ShowDialog();
                                }
                                else
                                {
                                    Caixa cx = new Caixa(parametros.CodEmpresa, parametros.empresa, parametros.usuario, posPrinter);
                                    cx.Show();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            // The register was opened today, so PDV starts with false as its first
                            // argument, unlike the freshly opened case below.
                            PDV pdv = new PDV(false, posPrinter, bal, balancaPDVIniciada);
                            pdv.Show();
                        }
                    }
                    else
                    {
                        PDV pdv = new PDV(false, posPrinter, bal, balancaPDVIniciada);
                        pdv.Show();
                    }

                }
                else
                {
                    // No open register: the opening dialog is modal, and PDV opens only if the
                    // dialog reports abriucaixa. The third argument here is true, while the sales
                    // and service-order flows pass false.
                    AberturaCaixa ac = new AberturaCaixa(parametros.CodEmpresa, posPrinter, true);
                    ac.ShowDialog();
                    if (ac.abriucaixa)
                    {
                        PDV pdv = new PDV(true, posPrinter, bal, balancaPDVIniciada);
                        pdv.Show();
                    }
                }
                // Final disconnect after every branch that did not return early. The queries above
                // already disconnect after each read.
                conn.desconectar();
            }
        }
        /// <summary>
        /// Plain MDI child launchers like this one open a new instance on every click, with no
        /// permission or level check.
        /// </summary>
        private void vendedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Vendedor vendedor = new Vendedor();
            vendedor.MdiParent = this;
            vendedor.Show();
        }

        private void frmPrincipal_Shown(object sender, EventArgs e)
        {   
        }

        /// <summary>
        /// Keeps one Orcamento window. The new one gets no MdiParent, so it opens as a separate
        /// top-level window with the receipt printer object.
        /// </summary>
        private void orçamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<Orcamento>().Count() > 0)
            {
                Application.OpenForms["Orcamento"].BringToFront();
            }
            else
            {
                Orcamento orcamento = new Orcamento(posPrinter);
                orcamento.Show();
            }
        }

        /// <summary>
        /// Report windows without MdiParent open top-level, and a new one opens on every click.
        /// </summary>
        private void vendasNoPeríodoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RelVendasPeriodo rel = new RelVendasPeriodo();
            rel.Show();
        }

        private void vendasComLucratividadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RelVendasLucratividade rel = new RelVendasLucratividade(parametros.CodEmpresa);
            rel.Show();
        }

        /// <summary>
        /// Opens the register search after the credential prompt. Here only an exact N denies, so
        /// any other answer from permissaoUsuario opens BuscaCaixa. This is the reverse of the S
        /// test used in abrepdv.
        /// </summary>
        private void buscarCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";

            UsuarioSenha uss = new UsuarioSenha("Caixa");
            uss.ShowDialog();
            string usuario = parametros.permissaousuario;
            string senha = parametros.permissaosenha;
            //SE USUÁRIO E SENHA FOREM IGUAIS VAZIO, manda um return
            if (usuario == "" && senha == "")
            { return; }

            Principal.Classes.buscaPermissaoUsuario pu = new Principal.Classes.buscaPermissaoUsuario();
            if (pu.permissaoUsuario("PermAbrirFecharCaixa", "PERMISSAO", "ABRIR_CAIXA", usuario, senha, "VENDAS", "PERMITE ABRIR O CAIXA") == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                BuscaCaixa bc = new BuscaCaixa(posPrinter);
                bc.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the same prompt-then-check pattern with the stock-adjustment permission. The user
        /// name typed at the prompt is passed to AcertoEstoque, and the first two arguments are
        /// empty.
        /// </summary>
        private void acertoDeEstoqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";

            UsuarioSenha uss = new UsuarioSenha("Acerto de Estoque");
            uss.ShowDialog();
            string usuario = parametros.permissaousuario;
            string senha = parametros.permissaosenha;
            //SE USUÁRIO E SENHA FOREM IGUAIS VAZIO, manda um return
            if (usuario == "" && senha == "")
            { return; }
            Principal.Classes.buscaPermissaoUsuario pu = new Principal.Classes.buscaPermissaoUsuario();
            if (pu.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", usuario, senha, "ESTOQUE", "PERMITE ACERTAR ESTOQUE DE FORMA MANUAL") == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para desconto!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                AcertoEstoque frm = new AcertoEstoque("", "", usuario);
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void receberPorPeríodoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RelReceberPeriodo rel = new RelReceberPeriodo();
            rel.Show();
        }

        private void baixaCartãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // NIVEL_UTILIZACAO_SISTEMA is read with company 0 and default 3. Only the value 1
            // blocks the item, so 2, 3 or any other value let it through.
            string nivelutilizacao = pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL DE UTILIZACAO DO SISTEMA (AQUI SERÁ LIMITADO ALGUMAS USABILIDADES) 1=NÍVEL 1, 2=NÍVEL 2, 3=NÍVEL 3", "3");
            if (nivelutilizacao == "1")
            {
                MessageBox.Show("Funcionalidade não permitida no nível 1");
            }
            else
            {
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";

                UsuarioSenha uss = new UsuarioSenha("BAIXAR CARTÃO");
                uss.ShowDialog();
                string usuario = parametros.permissaousuario;
                string senha = parametros.permissaosenha;
                //SE USUÁRIO E SENHA FOREM IGUAIS VAZIO, manda um return
                if (usuario == "" && senha == "")
                { return; }
                Principal.Classes.buscaPermissaoUsuario pu = new Principal.Classes.buscaPermissaoUsuario();
                // Reached only at levels other than 1. Only an exact N denies card settlement; any
                // other answer opens BaixaCartao as an MDI child.
                if (pu.permissaoUsuario("PermBaixarCartao", "PERMISSAO", "BAIXAR_CARTAO", usuario, senha, "FINANCEIRO", "PERMITE BAIXAR CARTÃO (REALIZAR A CONCILIAÇÃO DOS CARTÕES)") == "N")
                {
                    MessageBox.Show("Usuário não encontrado ou sem permissão para desconto!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    BaixaCartao frm = new BaixaCartao();
                    frm.MdiParent = this;
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// Opens the Vendas screen. When fechamento_venda_separado is N, the register checks apply.
        /// With CONTROLA_ABERTURA_CAIXA at S, the open register must be dated today; otherwise any
        /// open register is enough. With no open register, AberturaCaixa must succeed first. Any
        /// exception along the way ends in a message box with its text.
        /// </summary>
        private void buscaVendas()
        {
           try
           {
                Principal.Classes.BuscaDadosMilafen bd = new Principal.Classes.BuscaDadosMilafen();

                if (bd.verificaValidade() == false)
                {
                    MessageBox.Show("Validade do sistema expirada! Feche o sistema e abra novamente para realizar a liberação!");
                }
                // An open Vendas window is brought forward, and the method returns before reading
                // the terminal or any parameter.
                if (Application.OpenForms.OfType<Vendas>().Count() > 0)
                {
                    Application.OpenForms["Vendas"].BringToFront();
                    return;
                }

                // Records that the sales flow launched the screens opened below.
                parametros.qualtelaabriu = "VENDAS";


                /*
                * Inclusão informações de variaveis para multi estação
                */
                #region Multi Estação
                IniFile ini = new IniFile(System.IO.Directory.GetCurrentDirectory().ToString() + "\\Parametros.ini");
                string terminal = ini.IniReadValue("CAIXA", "Terminal");


                #endregion Multi Estação

                    // Any value of fechamento_venda_separado other than N skips every register
                    // check and opens Vendas directly.
                    if (fechamento_venda_separado == "N")
                    {
                        // CONTROLA_ABERTURA_CAIXA defaults to S. At S, both the presence and the
                        // day of the open register are checked; any other value checks presence
                        // only.
                        string venda_exige_caixa = pd.buscaParametroDinamico("CONTROLA_ABERTURA_CAIXA", parametros.CodEmpresa, "VENDA", "CONTROLA A ABERTURA DE CAIXA NA ABERTURA DA APLICAÇÃO, SE CONTROLAR, VAI VERIFICAR SE O CAIXA ESTÁ ABERTO OU FECHADO, SE ESTIVER FECHADO, VAI EXIGIR ABRIR, S=SIM N=NÃO PADRÃO:S", "S");
                        if (venda_exige_caixa == "S")
                        {
                            conn.desconectar();
                            conn.conectar();
                            #region Multi Estação
                            comando.Parameters.Clear();
                            comando.CommandText = "SELECT count(Terminal) as codigo FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                            comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                            comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());

                            #endregion Multi Estação
                            SqlDataReader leitura;
                            leitura = comando.ExecuteReader();
                            leitura.Read();


                            // The count query always yields one row. A value of 1 or more means
                            // this terminal and company have an open register.
                            int totalenter = Int32.Parse(leitura["codigo"].ToString());
                            conn.desconectar();
                            if (totalenter >= 1)
                            {
                                conn.desconectar();
                                conn.conectar();
                                #region Multi Estação
                                comando.Parameters.Clear();
                                // Style 103 gives dd/mm/yyyy text. Only the first returned row is
                                // read if several registers are open.
                                comando.CommandText = "SELECT convert(varchar, data, 103) as data FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                                comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());

                                #endregion Multi Estação
                                SqlDataReader leitura1;
                                leitura1 = comando.ExecuteReader();
                                leitura1.Read();
                                string data = leitura1["data"].ToString();
                                conn.desconectar();

                                bool expirado = true;

                                DateTime vencimento1 = DateTime.Now;
                                // This is the same integer same-day comparison as in abrepdv:
                                // equal ddMMyyyy digits mean the register was opened today.
                                int VenciOriginal1 = Convert.ToInt32(vencimento1.ToString("ddMMyyyy"));
                                int d1 = Convert.ToInt32(data.Replace("/", ""));
                                if (d1 == VenciOriginal1)
                                {
                                    expirado = false;
                                }
                                else
                                {
                                    expirado = true;
                                }

                                // Unlike abrepdv, this path has no blind-register option and
                                // always shows Caixa after an exact S. Vendas is not opened in
                                // this call either way, and a denial returns at once.
                                if (expirado)
                                {
                                    parametros.permissaousuario = "";
                                    parametros.permissaosenha = "";
                                    UsuarioSenha uss = new UsuarioSenha("Fechar o Caixa");
                                    uss.ShowDialog();
                                    string usuario = parametros.permissaousuario;
                                    string senha = parametros.permissaosenha;
                                    //SE USUÁRIO E SENHA FOREM IGUAIS VAZIO, manda um return
                                    if (usuario == "" && senha == "")
                                    { return; }
                                    Principal.Classes.buscaPermissaoUsuario pu = new Principal.Classes.buscaPermissaoUsuario();
                                    if (pu.permissaoUsuario("PermAbrirFecharCaixa", "PERMISSAO", "ABRIR_CAIXA", usuario, senha, "VENDAS", "PERMITE ABRIR O CAIXA") == "S")
                                    {
                                        Caixa cx = new Caixa(parametros.CodEmpresa, parametros.empresa, parametros.usuario, posPrinter);
                                        cx.Show();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                }
                                else
                                {
                                    Vendas vds = new Vendas(posPrinter, bal);
                                    vds.Show();
                                }


                            }
                            else
                            {
                                // AberturaCaixa gets false as its third argument here. Vendas
                                // opens only when the dialog reports abriucaixa, so cancelling the
                                // opening leaves nothing open.
                                AberturaCaixa ac = new AberturaCaixa(parametros.CodEmpresa, posPrinter, false);
                                ac.ShowDialog();
                                if (ac.abriucaixa)
                                {
                                    Vendas vds = new Vendas(posPrinter, bal);
                                    vds.Show();
                                }
                            }
                        }
                        else
                        {
                            // With the control parameter off, only presence matters. The
                            // register's date is never read, so a register left open from an
                            // earlier day still lets Vendas open.
                            conn.desconectar();
                            conn.conectar();
                            #region Multi Estação
                            comando.Parameters.Clear();
                            comando.CommandText = "SELECT count(Terminal) as codigo FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                            comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                            comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());

                            #endregion Multi Estação
                            SqlDataReader leitura;
                            leitura = comando.ExecuteReader();
                            leitura.Read();
                            int totalenter = Int32.Parse(leitura["codigo"].ToString());
                            conn.desconectar();
                            if (totalenter >= 1)
                            {
                                Vendas vds = new Vendas(posPrinter, bal);
                                vds.Show();
                            }
                            else
                            {
                                AberturaCaixa ac = new AberturaCaixa(parametros.CodEmpresa, posPrinter, false);
                                ac.ShowDialog();
                                if (ac.abriucaixa)
                                {
                                    Vendas vds = new Vendas(posPrinter, bal);
                                    vds.Show();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Separate sale closing is on, so Vendas opens without touching the
                        // database here.
                        Vendas vds = new Vendas(posPrinter, bal);
                        vds.Show();

                    }
            }
            catch (Exception d)
            {
                // The catch covers the whole method. A failure in a query, in Int32.Parse of the
                // count or in Convert.ToInt32 of the date digits shows its message, and nothing
                // further opens.
                MessageBox.Show(d.Message);
            }
        }

        /// <summary>
        /// Bank account registration is blocked at usage level 1, like the other financial items
        /// gated by the same parameter.
        /// </summary>
        private void cadastroContaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string nivelutilizacao = pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL DE UTILIZACAO DO SISTEMA (AQUI SERÁ LIMITADO ALGUMAS USABILIDADES) 1=NÍVEL 1, 2=NÍVEL 2, 3=NÍVEL 3", "3");
            if (nivelutilizacao == "1")
            {
                MessageBox.Show("Funcionalidade não permitida no nível 1");
            }
            else
            {
                CadastroContaBancos cb = new CadastroContaBancos();
                cb.MdiParent = this;
                cb.Show();
            }
        }

        /// <summary>
        /// Bank balance and movement screen, under the same level-1 block as account registration.
        /// </summary>
        private void movimentaçãoBancáriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string nivelutilizacao = pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL DE UTILIZACAO DO SISTEMA (AQUI SERÁ LIMITADO ALGUMAS USABILIDADES) 1=NÍVEL 1, 2=NÍVEL 2, 3=NÍVEL 3", "3");
            if (nivelutilizacao == "1")
            {
                MessageBox.Show("Funcionalidade não permitida no nível 1");
            }
            else
            {
                Principal.Aplicacoes.SaldoBancario sb = new Principal.Aplicacoes.SaldoBancario();
                sb.MdiParent = this;
                sb.Show();
            }
        }

        /// <summary>
        /// Unlike the other bank items, this one has no level check and opens at every usage level.
        /// </summary>
        private void operaçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
                OutrasOperacoesBancarias op = new OutrasOperacoesBancarias();
                op.MdiParent = this;
                op.Show();
        }

        private void cidadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadCidade cidade = new CadCidade();
            cidade.MdiParent = this;
            cidade.Show();
        }

        private void tributaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadTributacao tributa = new CadTributacao();
            tributa.MdiParent = this;
            tributa.Show();
        }

        private void tipoDeNotaFiscalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadTipoNotaFiscal tipo = new CadTipoNotaFiscal();
            tipo.MdiParent = this;
            tipo.Show();
        }

        private void tipoDeContribuinteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadTipoContribuinte tipo = new CadTipoContribuinte();
            tipo.MdiParent = this;
            tipo.Show();
        }

        private void gerarCargaBalançaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CargaBalanca carga = new CargaBalanca();
            carga.MdiParent = this;
            carga.Show();
        }

        private void controleMensalistaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ControleMensalista cm = new ControleMensalista();
            cm.Show();
        }

        /// <summary>
        /// At levels other than 1, ExportarXML opens with today's short date string, in the current
        /// culture's format, as both range bounds and with the current company code. The other two
        /// arguments are null.
        /// </summary>
        private void exportarXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string nivelutilizacao = pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL DE UTILIZACAO DO SISTEMA (AQUI SERÁ LIMITADO ALGUMAS USABILIDADES) 1=NÍVEL 1, 2=NÍVEL 2, 3=NÍVEL 3", "3");
            if (nivelutilizacao == "1")
            {
                MessageBox.Show("Funcionalidade não permitida no nível 1");
            }
            else
            {
                ExportarXML xml = new ExportarXML(null, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortDateString(), null, parametros.CodEmpresa);
                xml.MdiParent = this;
                xml.Show();
            }
        }

        private void relatórioFiscalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RelatoriosFiscais rel = new RelatoriosFiscais();
            rel.MdiParent = this;
            rel.Show();
        }

        /// <summary>
        /// Service-order launcher that follows the register rules of buscaVendas, with
        /// qualtelaabriu set to OS. It has no separate-closing switch, so the register checks
        /// always depend only on CONTROLA_ABERTURA_CAIXA. Only one OrdemServico instance is kept.
        /// </summary>
        private void ordemDeServiçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Principal.Classes.BuscaDadosMilafen bd = new Principal.Classes.BuscaDadosMilafen();

            if (bd.verificaValidade() == false)
            {
                MessageBox.Show("Validade do sistema expirada! Feche o sistema e abra novamente para realizar a liberação!");
            }
            if (Application.OpenForms.OfType<OrdemServico>().Count() > 0)
            {
                Application.OpenForms["OrdemServico"].BringToFront();
            }
            else
            {
                parametros.qualtelaabriu = "OS";
                


                /*
                * Inclusão informações de variaveis para multi estação
                */
                #region Multi Estação  
                IniFile ini = new IniFile(System.IO.Directory.GetCurrentDirectory().ToString() + "\\Parametros.ini");
                // The terminal is read the same way as in the other launchers; a null value is
                // bound as an empty string in the queries below.
                string terminal = ini.IniReadValue("CAIXA", "Terminal");
                #endregion Multi Estação

                string venda_exige_caixa = pd.buscaParametroDinamico("CONTROLA_ABERTURA_CAIXA", parametros.CodEmpresa, "VENDA", "CONTROLA A ABERTURA DE CAIXA NA ABERTURA DA APLICAÇÃO, SE CONTROLAR, VAI VERIFICAR SE O CAIXA ESTÁ ABERTO OU FECHADO, SE ESTIVER FECHADO, VAI EXIGIR ABRIR, S=SIM N=NÃO PADRÃO:S", "S");
                if (venda_exige_caixa == "S")
                {
                    conn.conectar();
                    #region Multi Estação
                    comando.Parameters.Clear();
                    comando.CommandText = "SELECT count(Terminal) as codigo FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                    comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                    comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());

                    #endregion Multi Estação
                    SqlDataReader leitura;
                    leitura = comando.ExecuteReader();
                    leitura.Read();
                    // The number of open registers for this terminal and company; 0 leads to
                    // AberturaCaixa.
                    int totalenter = Int32.Parse(leitura["codigo"].ToString());
                    conn.desconectar();
                    if (totalenter >= 1)
                    {
                        conn.conectar();
                        #region Multi Estação
                        comando.Parameters.Clear();
                        // Style 103 gives dd/mm/yyyy text, compared below with today's ddMMyyyy
                        // digits.
                        comando.CommandText = "SELECT convert(varchar, data, 103) as data FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                        comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                        comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());

                        #endregion Multi Estação
                        SqlDataReader leitura1;
                        leitura1 = comando.ExecuteReader();
                        leitura1.Read();
                        string data = leitura1["data"].ToString();
                        conn.desconectar();

                        bool expirado = true;

                        DateTime vencimento1 = DateTime.Now;
                        int VenciOriginal1 = Convert.ToInt32(vencimento1.ToString("ddMMyyyy"));
                        // An exact same-day match clears expirado. Any other day, earlier or
                        // later, requires closing.
                        int d1 = Convert.ToInt32(data.Replace("/", ""));
                        if (d1 == VenciOriginal1)
                        {
                            expirado = false;
                        }
                        else
                        {
                            expirado = true;
                        }

                        // Expired: the credential prompt is titled FECHAR CAIXA, and Caixa opens
                        // after an exact S. The order screen does not open in this call.
                        if (expirado == true)
                        {
                            parametros.permissaousuario = "";
                            parametros.permissaosenha = "";

                            UsuarioSenha uss = new UsuarioSenha("FECHAR CAIXA");
                            uss.ShowDialog();
                            string usuario = parametros.permissaousuario;
                            string senha = parametros.permissaosenha;
                            //SE USUÁRIO E SENHA FOREM IGUAIS VAZIO, manda um return
                            if (usuario == "" && senha == "")
                            { return; }

                            Principal.Classes.buscaPermissaoUsuario pu = new Principal.Classes.buscaPermissaoUsuario();
                            if (pu.permissaoUsuario("PermAbrirFecharCaixa", "PERMISSAO", "ABRIR_CAIXA", usuario, senha, "VENDAS", "PERMITE ABRIR O CAIXA") == "S")
                            {
                                Caixa cx = new Caixa(parametros.CodEmpresa, parametros.empresa, parametros.usuario, posPrinter);
                                cx.Show();
                            }
                            else
                            {
                                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            // The register was opened today, so OrdemServico opens with an empty
                            // second argument.
                            OrdemServico os = new OrdemServico(posPrinter, "");
                            os.Show();
                        }

                    }
                    else
                    {
                        // No open register: the order screen opens only after AberturaCaixa
                        // reports abriucaixa.
                        AberturaCaixa ac = new AberturaCaixa(parametros.CodEmpresa, posPrinter, false);
                        ac.ShowDialog();
                        if (ac.abriucaixa)
                        {
                            OrdemServico os = new OrdemServico(posPrinter, "");
                            os.Show();
                        }
                    }
                    conn.desconectar();
                }
                else
                {
                    // Control off: only the count is checked, as in buscaVendas, so a register
                    // open from an earlier day is accepted.
                    conn.conectar();
                    #region Multi Estação
                    comando.Parameters.Clear();
                    comando.CommandText = "SELECT count(Terminal) as codigo FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                    comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                    comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa.ToString());

                    #endregion Multi Estação
                    SqlDataReader leitura;
                    leitura = comando.ExecuteReader();
                    leitura.Read();
                    int totalenter = Int32.Parse(leitura["codigo"].ToString());
                    conn.desconectar();
                    if (totalenter >= 1)
                    {
                        OrdemServico os = new OrdemServico(posPrinter, "");
                        os.Show();
                    }
                    else
                    {
                        AberturaCaixa ac = new AberturaCaixa(parametros.CodEmpresa, posPrinter, false);
                        ac.ShowDialog();
                        if (ac.abriucaixa)
                        {
                            OrdemServico os = new OrdemServico(posPrinter, "");
                            os.Show();
                        }
                    }
                }
            }
        }

        private void serviçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadServico servico = new CadServico();
            servico.MdiParent = this;
            servico.Show();
        }

        /// <summary>
        /// Keeps one NFe-creation window, opened top-level rather than as an MDI child.
        /// </summary>
        private void criarNFeDeVendasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<CriarNFeVendas>().Count() > 0)
            {
                Application.OpenForms["CriarNFeVendas"].BringToFront();
            }
            else
            {
                CriarNFeVendas frm = new CriarNFeVendas();
                frm.Show();
            }
        }

        /// <summary>
        /// The ad-creation window opens top-level, a new instance on every click.
        /// </summary>
        private void criarAnúncioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CriarAnuncioMarketingDigital c = new CriarAnuncioMarketingDigital();
            c.Show();
        }

        private void pIXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadPIX pix = new CadPIX();
            pix.MdiParent = this;
            pix.Show();
        }

        private void emissãoDeEtiquetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmissaoEtiqueta pix = new EmissaoEtiqueta();
            pix.MdiParent = this;
            pix.Show();
        }

        /// <summary>
        /// The return and exchange screens receive the company code and the posPrinter object
        /// shared by this form's launchers. Troca also gets the current user and an empty last
        /// argument.
        /// </summary>
        private void devoluçãoDeProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DevolucaoProdutos dev = new DevolucaoProdutos(parametros.CodEmpresa, posPrinter);
            dev.MdiParent = this;
            dev.Show();
        }

        private void trocaDeProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Troca dev = new Troca(parametros.CodEmpresa, parametros.usuario, posPrinter, "");
            dev.MdiParent = this;
            dev.Show();
        }

        private void transportadoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadTransportadora dev = new CadTransportadora();
            dev.MdiParent = this;
            dev.Show();
        }

        private void vendasPorClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RelVendasClientePeriodo dev = new RelVendasClientePeriodo();
            dev.Show();
        }

        private void estoqueDeUmDiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RelEstoqueDiaEspecifico dev = new RelEstoqueDiaEspecifico();
            dev.MdiParent = this;
            dev.Show();
        }

        private void centroDeCustoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CentroCusto dev = new CentroCusto();
            dev.MdiParent = this;
            dev.Show();
        }

        private void planoDeContasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PlanoContas dev = new PlanoContas();
            dev.MdiParent = this;
            dev.Show();
        }

        /// <summary>
        /// The dynamic-parameter editor uses the shared prompt but not buscaPermissaoUsuario. Only
        /// one fixed user name and password pair written in this method opens it, compared exactly,
        /// so case and spacing must match.
        /// </summary>
        private void parâmetroDinâmicoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";

            UsuarioSenha uss = new UsuarioSenha("Parâmetro Dinâmico");
            uss.ShowDialog();
            string usuario = parametros.permissaousuario;
            string senha = parametros.permissaosenha;
            //SE USUÁRIO E SENHA FOREM IGUAIS VAZIO, manda um return
            if (usuario == "" && senha == "")
            { return; }

            if (usuario == "MILAFEN" && senha == "SENHA_SUPORTE_PLACEHOLDER")
            {
                ParametroDinamico par = new ParametroDinamico();
                par.MdiParent = this;
                par.Show();
            }
            else
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Customer wallet screen, opened as an MDI child with no level or permission check.
        /// </summary>
        private void carteiraDoClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CarteiraCliente cli = new CarteiraCliente();
            cli.MdiParent = this;
            cli.Show();
        }
    }
}
