/*
 * Keeps service records on a WinForms screen: it loads a service by code, edits its description,
 * flags, fiscal codes and prices, and saves, deletes or clears it. Writes go through the shared
 * SqlCommand comando and the Conexao wrapper, where each database step is bracketed by conectar
 * and desconectar. A record is loaded when txbCodigo loses focus (buscaServico), whether the code
 * was typed or written there after the search dialog. Saving inserts a Servico row plus one
 * ServicoPreco row per company number, or updates the Servico row and the current company's price
 * row. The margin is recalculated whenever a price box is left or gets Enter, and limpatela
 * returns every field to the empty-record state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class CadServico : Form
    {
        //Declaração das classes do banco de dados

        Conexao conn = new Conexao();

        /// <summary>
        /// Used by the save and delete handlers. Its connection is assigned once in
        /// CadServico_Load, and each use clears Parameters first so values from the previous
        /// statement never carry over.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// Holds the code of the service just inserted. The insert returns it, and the save loop
        /// writes it as CodServico on every price row.
        /// </summary>
        int codigoproduto = 0;

        public string valor;

        /// <summary>
        /// Used by buscaServico to fetch the description of the stored tributação code from
        /// TributacaoServicoC.
        /// </summary>
        Classes.BuscaCampoTabela campo = new Classes.BuscaCampoTabela();

        public CadServico()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the screen. It hides the per-company price button when there is at most one
        /// company, seeds the price boxes, focuses the code box and attaches a connection to the
        /// shared command.
        /// </summary>
        private void CadServico_Load(object sender, EventArgs e)
        {
            BuscaParametros parametros = new BuscaParametros();

            int resquantidade = buscaQuantidadeEmpresa();

            //Verifica se existe mais de uma empresa e da a opção de preços em empresas
            if (resquantidade <= 1)
            {
                btnPrecosEmpresas.Visible = false;
            }

            // These exact strings matter, because margemLucro and limpatela both treat the literal
            // text 0,00 as a zero price.
            txbPrecoCusto.Text = "0,00";
            txbPrecoVenda.Text = "0,00";
            txbMargem.Text = "0,00";


            txbCodigo.Focus();

            // The shared command keeps the connection object returned here. Later handlers call
            // conectar before executing on it and desconectar afterwards.
            comando.Connection = conn.conectar();

            // Only a SqlException from this conectar call is caught and shown. The connection is
            // then closed again, and the handlers reopen it when they need it.
            try
            {
                conn.conectar();
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                MessageBox.Show("Falha ao efetuar a conexão. Erro: " + erro);
            }

            conn.desconectar();
        }




        /// <summary>
        /// Wired to the Salvar menu item and the Gravar toolbar button. After validation and a
        /// duplicate-description check, it inserts when txbCodigo is empty and updates otherwise.
        /// Both paths call limpatela on success, so the form is cleared after each save.
        /// </summary>
        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbDescricao.Text == "" || txbPrecoCusto.Text == "")
            {
                MessageBox.Show("Descrição, Preço de Custo Não Podem Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Prices are parsed with float.Parse under the current culture only for this
            // comparison. For example, cost 100,00 and sale 80,00 stop the save and return focus
            // to the cost box, while equal cost and sale are allowed.
            float preco1 = float.Parse(txbPrecoCusto.Text);
            float preco2 = float.Parse(txbPrecoVenda.Text);

            if (preco1 > preco2)
            {
                Volume.Off();
                MessageBox.Show("Preço de custo não pode ser maior do que a venda!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Volume.On();
                txbPrecoCusto.Focus();
                return;
            }


            // AQUI É VERIFICADO SE O REGISTRO EXISTE PELA DESCRIÇÃO, CONTUDO APENAS NA INCLUSÃO

            Principal.VericaRegistro verifica = new Principal.VericaRegistro();

            //Se encontrar algum registro então não pode gravar registro

            if (verifica.buscaRegistro("Descricao", "Servico", txbDescricao.Text, txbCodigo.Text))
            {
                //situação de registro duplicado
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                //situação sem registro duplicado
                //então, se for uma inclusão ou uma edição...

                if (txbCodigo.Text == "")
                {
                    //insert

                    string _preco = txbPrecoCusto.Text;
                    // Turns the displayed value into a dot-decimal string for SQL. For example,
                    // 1.234,56 loses its thousands dot (1234,56), then its comma becomes a dot
                    // (1234.56). Swapping the two Replace calls would also delete the decimal
                    // point.
                    _preco = _preco.Replace(".", "");
                    _preco = _preco.Replace(',', '.');

                    string _preco2 = txbPrecoVenda.Text;
                    _preco2 = _preco2.Replace(".", "");
                    _preco2 = _preco2.Replace(',', '.');

                    string _preco3 = txbMargem.Text;
                    _preco3 = _preco3.Replace(".", "");
                    _preco3 = _preco3.Replace(',', '.');

                    // Inativo and ServicoTerceiro are stored as the single characters S or N.
                    string _inativo = "";

                    if (chkInativo.Checked == true)
                    {
                        _inativo = "S";
                    }
                    else
                    {
                        _inativo = "N";
                    }

                    string ServicoTerceiro = "";
                    if (chkServicoTerceiro.Checked)
                        ServicoTerceiro = "S";
                    else
                        ServicoTerceiro = "N";

                    // An empty days box stores 0. Any other text must be an integer, or int.Parse
                    // throws.
                    int dias = 0;

                    if (txbDiasAlertaNovoServico.Text != "")
                        dias = int.Parse(txbDiasAlertaNovoServico.Text);

                    conn.desconectar();

                    conn.conectar();

                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text);
                    comando.Parameters.AddWithValue("@Inativo", _inativo);
                    // The ?? supplies an empty string if the conversion returns null, so the
                    // parameter always has a value.
                    comando.Parameters.AddWithValue("@Usuario", Convert.ToString(parametros.usuario) ?? "");
                    comando.Parameters.AddWithValue("@DiasAlerta", dias.ToString());
                    comando.Parameters.AddWithValue("@ServicoTerceiro", ServicoTerceiro);
                    comando.Parameters.AddWithValue("@CodTributacaoServico", txbCodTributacaoServico.Text);
                    comando.Parameters.AddWithValue("@CodigoTributacaoNacional", txbCodigoTributacaoNacional.Text);
                    comando.Parameters.AddWithValue("@CodigoNBS", txbCodigoNBS.Text);

                    // getdate() fills DataHoraUltimaGravacao from the server clock.
                    // SCOPE_IDENTITY() returns the identity generated in this scope, so an insert
                    // made by another session is not picked up.
                    comando.CommandText = "INSERT INTO Servico(Descricao, Inativo, UsuarioUltimaGravacao, DataHoraUltimaGravacao, DiasAlerta, ServicoTerceiro, CodTributacaoServico, CodigoTributacaoNacional, CodigoNBS) VALUES " +
                        "(@Descricao, @Inativo, @Usuario, getdate(), @DiasAlerta, @ServicoTerceiro, @CodTributacaoServico, @CodigoTributacaoNacional, @CodigoNBS); " +
                        "SELECT SCOPE_IDENTITY()";

                    // The new code is returned by the same batch as the insert.
                    codigoproduto = System.Convert.ToInt32(comando.ExecuteScalar());

                    conn.desconectar();

                    // One price row is written per company number, from 1 to the count returned
                    // here, each with the same prices. With 3 companies the rows get CodEmp 1, 2
                    // and 3. These numbers come from the loop counter, not from the Empresa codes.
                    int quantidade = buscaQuantidadeEmpresa();

                    for (int i = 1; i <= quantidade; i++)
                    {
                        // The connection is cycled and the parameters cleared for each row,
                        // because the same command object is reused for every insert.
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@CodServico", codigoproduto);
                        comando.Parameters.AddWithValue("@PrecoCusto", _preco);
                        comando.Parameters.AddWithValue("@PrecoVenda", _preco2);
                        comando.Parameters.AddWithValue("@Margem", _preco3);
                        comando.Parameters.AddWithValue("@CodEmp", i);
                        comando.CommandText = "INSERT INTO ServicoPreco(CodServico, PrecoCusto, PrecoVenda, Margem, CodEmp) VALUES " +
                            "(@CodServico, @PrecoCusto, @PrecoVenda, @Margem, @CodEmp)";
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }

                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    limpatela();

                }

                //update

                else
                {
                    // Uses the same conversions as the insert path. The update then writes the
                    // Servico row by Codigo and only the price row of parametros.CodEmpresa,
                    // leaving other companies' price rows unchanged.
                    string _preco = txbPrecoCusto.Text;
                    _preco = _preco.Replace(".", "");
                    _preco = _preco.Replace(',', '.');

                    string _preco2 = txbPrecoVenda.Text;
                    _preco2 = _preco2.Replace(".", "");
                    _preco2 = _preco2.Replace(',', '.');

                    string _preco3 = txbMargem.Text;
                    _preco3 = _preco3.Replace(".", "");
                    _preco3 = _preco3.Replace(',', '.');

                    string _inativo = "";

                    if (chkInativo.Checked == true)
                    {
                        _inativo = "S";
                    }
                    else
                    {
                        _inativo = "N";
                    }

                    string ServicoTerceiro = "";
                    if (chkServicoTerceiro.Checked)
                        ServicoTerceiro = "S";
                    else
                        ServicoTerceiro = "N";

                    int dias = 0;

                    if (txbDiasAlertaNovoServico.Text != "")
                        dias = int.Parse(txbDiasAlertaNovoServico.Text);

                    conn.desconectar();

                    conn.conectar();

                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text);
                    comando.Parameters.AddWithValue("@Inativo", _inativo);
                    comando.Parameters.AddWithValue("@Usuario", Convert.ToString(parametros.usuario) ?? "");
                    comando.Parameters.AddWithValue("@DiasAlerta", dias.ToString());
                    comando.Parameters.AddWithValue("@ServicoTerceiro", ServicoTerceiro);
                    comando.Parameters.AddWithValue("@CodTributacaoServico", txbCodTributacaoServico.Text);
                    comando.Parameters.AddWithValue("@CodigoTributacaoNacional", txbCodigoTributacaoNacional.Text);
                    comando.Parameters.AddWithValue("@CodigoNBS", txbCodigoNBS.Text);
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);

                    comando.CommandText = "update Servico set Descricao = @Descricao, Inativo = @Inativo, " +
                        "DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario, DiasAlerta = @DiasAlerta, ServicoTerceiro = @ServicoTerceiro, " +
                        "CodTributacaoServico = @CodTributacaoServico, CodigoTributacaoNacional = @CodigoTributacaoNacional, CodigoNBS = @CodigoNBS where codigo = @Codigo";

                    comando.ExecuteNonQuery();

                    conn.desconectar();

                    conn.conectar();

                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@PrecoCusto", _preco);
                    comando.Parameters.AddWithValue("@PrecoVenda", _preco2);
                    comando.Parameters.AddWithValue("@Margem", _preco3);
                    comando.Parameters.AddWithValue("@CodServico", txbCodigo.Text);
                    // Only the current company's price row changes. If that row does not exist,
                    // the update affects no rows and raises no error.
                    comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                    comando.CommandText = "update ServicoPreco set PrecoCusto = @PrecoCusto, PrecoVenda = @PrecoVenda, Margem = @Margem where CodServico = @CodServico and CodEmp = @CodEmp";

                    comando.ExecuteNonQuery();

                    conn.desconectar();

                    limpatela();

                    MessageBox.Show("Alteração Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }

            }
        }

        /// <summary>
        /// Counts the rows in Empresa. The count query yields a single row, so the loop keeps that
        /// one value, and 0 is returned if nothing is read.
        /// </summary>
        int buscaQuantidadeEmpresa()
        {
            string strsql = "select count(Codigo) as Codigo from Empresa";

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strsql, conn.conectar());
            conn.conectar();
            System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();

            int quant = 0;

            if (rdr.HasRows)
            {
                while (rdr.Read())
                {
                    quant = System.Convert.ToInt32(rdr[0]);
                }
            }
            return quant;
        }

        /// <summary>
        /// Form-level key handler. KeyPreview is set, so it sees keys before the focused control.
        /// Esc tries to focus txbCodigo: when that succeeds the form closes, and when it fails the
        /// screen is cleared instead.
        /// </summary>
        private void CadServico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
                if (txbCodigo.Focus())
                    this.Close();
                else
                    limpatela();

            if (e.KeyCode == Keys.Return)
            {
                // Enter moves to the next control by sending Tab, or Shift+Tab when Shift is held,
                // which gives the form Enter-to-advance navigation.
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");

                return;
            }

        }

        /// <summary>
        /// Wired to the Excluir menu item and toolbar button. After confirmation, it refuses to
        /// delete a service referenced in OrdemServicoS. Otherwise it deletes the Servico row, then
        /// its ServicoPreco rows for every company, logs the description and clears the screen.
        /// </summary>
        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialog;

            dialog = MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            // DialogResult.Yes renders as Yes, so the uppercased text equals YES only when the Yes
            // button was pressed.
            if (dialog.ToString().ToUpper() == "YES")
            {

                // AQUI É VERIFICADO SE O REGISTRO JÁ FOI MOVIMENTADO, NESSE CASO EM OS
                //Caso tenha movimentação não poderá excluir

                Principal.VericaRegistro verifica = new Principal.VericaRegistro();

                //Se encontrar algum registro das tabelas relacionadas, não pode realizar a exclusão

                if ((verifica.buscaRegistro("CodServico", "OrdemServicoS", txbCodigo.Text, "")))
                {
                    //situação de registro movimentado
                    //não pode excluir
                    MessageBox.Show("Serviço não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                {
                    //situação sem registro movimento
                    //então pode excluir
                    conn.conectar();

                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);

                    comando.CommandText = "delete from Servico where Codigo = @Codigo";

                    comando.ExecuteNonQuery();

                    conn.desconectar();

                    conn.conectar();

                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodServico", txbCodigo.Text);

                    comando.CommandText = "delete from ServicoPreco where CodServico = @CodServico";

                    comando.ExecuteNonQuery();
                    conn.desconectar();

                    //Será feito o log da exclusão

                    Variaveis.InsereLog log = new Variaveis.InsereLog();
                    
                    // The description is read before limpatela runs, since clearing the form would
                    // leave it empty.
                    log.insereLog(txbDescricao.Text, "SERVICO", "DELETE", txbDescricao.Text);

                    limpatela();

                    MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            else
            {
                // Answering No only shows this warning, and nothing is deleted.
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Opens the BuscaServico search dialog. parametros.codigo is reset to 0 first, so closing
        /// the dialog without a choice leaves the code box empty. The chosen code is only written
        /// into txbCodigo; the record itself is loaded by txbCodigo_Leave when focus leaves the
        /// box.
        /// </summary>
        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            parametros.codigo = 0;

            limpatela();
                       
            Principal.BuscaServico telaproduto = new Principal.BuscaServico();

            limpatela();

            telaproduto.ShowDialog();

            if (parametros.codigo != 0)
                txbCodigo.Text = parametros.codigo.ToString();

        }

        /// <summary>
        /// Marks the Enter character as handled so the focused control does not process it. The
        /// navigation itself is done in CadServico_KeyDown.
        /// </summary>
        private void CadServico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                return;
            }

        }

        /// <summary>
        /// Esc in the code box closes the form when the box is empty and clears the screen
        /// otherwise. With KeyPreview set, the form's own KeyDown handler has already run for the
        /// same key.
        /// </summary>
        private void txbCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                if (txbCodigo.Text == "")
                {
                    this.Close();
                }

                else
                {
                    limpatela();
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                return;
            }

        }

        /// <summary>
        /// Loads one service for the current company into the form. The inner join with
        /// servicopreco, filtered on parametros.CodEmpresa, means a service without a price row for
        /// that company is reported as not found. CONVERT styles 103 and 14 give dd/mm/yyyy and a
        /// time cut to 8 characters (hh:mi:ss), joined for the status bar.
        /// </summary>
        void buscaServico(int codigoservico)
        {

            try
            {
                conn.desconectar();

                string sql = "select a.Codigo, a.descricao, a.inativo, " +
                    "a.UsuarioUltimaGravacao, CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' '  + " +
                    "convert(VARCHAR(8), DataHoraUltimaGravacao, 14) as DataHoraUltimaGravacao, PrecoCusto, PrecoVenda, Margem, " +
                    "DiasAlerta, isnull(ServicoTerceiro, 'N') ServicoTerceiro, CodTributacaoServico, CodigoTributacaoNacional, CodigoNBS " +
                    "from servico a inner join servicopreco b on a.Codigo = b.CodServico " +
                    "where a.Codigo = '" + codigoservico + "' and b.CodEmp = '" + parametros.CodEmpresa + "'";

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn.conectar());
                conn.conectar();
                System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                                
                // With no rows, the form is cleared and the method returns early, so txbCodigo
                // stays enabled for another attempt.
                if (!rdr.HasRows)
                {
                    limpatela();
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    conn.desconectar();
                    return;
                }

                if (rdr.HasRows)
                {
                    //Obtendo os dados do registro selecionado, e convertendo os resultados da coluna PrecoCusto e PrecoVenda
                    //Eles tem que ser convertidos por casa decimais
                    while (rdr.Read())
                    {
                        float precoCusto = float.Parse(rdr["PrecoCusto"].ToString());

                        float precoVenda = float.Parse(rdr["PrecoVenda"].ToString());

                        txbCodigo.Text = rdr["Codigo"].ToString();

                        txbDescricao.Text = rdr["Descricao"].ToString();

                        // N2 formats with two decimals and the current culture's group separators,
                        // the shape the save path later strips back to dot-decimal.
                        txbPrecoCusto.Text = precoCusto.ToString("N2");

                        txbPrecoVenda.Text = precoVenda.ToString("N2");

                        txbDiasAlertaNovoServico.Text = rdr["DiasAlerta"].ToString();

                        if (rdr["Inativo"].ToString() == "S")
                        {
                            chkInativo.Checked = true;
                        }
                        else
                        {
                            chkInativo.Checked = false;
                        }

                        toolUsuariodata.Text = rdr["UsuarioUltimaGravacao"].ToString() + " " + rdr["DataHoraUltimaGravacao"].ToString();

                        //Para não pegar valor dar erro na conversão precisa ser por variavels
                        float precoCusto1 = float.Parse(rdr["PrecoCusto"].ToString());

                        float precoVenda2 = float.Parse(rdr["PrecoVenda"].ToString());

                        // The margin is profit over cost in percent, and the zero cases below
                        // override it. For example, cost 50 and sale 80 give (80 - 50) / 50 * 100
                        // = 60. Float division by zero gives infinity or NaN rather than throwing,
                        // so computing it before the checks does not fail.
                        float preco3 = precoVenda2 - precoCusto1;

                        float margem = (preco3 / precoCusto1) * 100;

                        if (precoVenda2 == 0 && precoCusto1 == 0)
                            margem = 0;

                        if (precoCusto1 == 0 && precoVenda2 > 0)
                            margem = 100;

                        if (precoVenda2 == 0 && precoCusto1 > 0)
                            margem = 0;

                        txbMargem.Text = margem.ToString("N2");

                        if (rdr["ServicoTerceiro"].ToString() == "S")
                            chkServicoTerceiro.Checked = true;
                        else
                            chkServicoTerceiro.Checked = false;

                        txbCodTributacaoServico.Text = rdr["CodTributacaoServico"].ToString();

                        // The tributação name is looked up separately by code through campo, not
                        // joined into the query.
                        txbNomeTributacaoServico.Text = campo.buscaCampoTabela("Descricao", "TributacaoServicoC", txbCodTributacaoServico.Text);

                        txbCodigoTributacaoNacional.Text = rdr["CodigoTributacaoNacional"].ToString();

                        txbCodigoNBS.Text = rdr["CodigoNBS"].ToString();

                    }
                }
                // Disabling the code box after a load stops the key from being edited. limpatela
                // is what re-enables it.
                txbCodigo.Enabled = false;

            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure in the reads above, clears the form and
                // shows the error text with the message.
                limpatela();
                MessageBox.Show(ex.Message + "Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCodigo.Focus();

            }

            conn.desconectar();
        }

        /// <summary>
        /// Resets every field to the empty-record state. The code box is enabled before it is
        /// focused, since a disabled control cannot take focus. The price boxes end at 0,00 even
        /// though they are first blanked.
        /// </summary>
        void limpatela()
        {
            txbCodigo.Enabled = true;
            txbCodigo.Focus();

            txbCodigo.Text = "";
            txbDescricao.Text = "";
            txbPrecoCusto.Text = "";
            txbPrecoVenda.Text = "";
            txbMargem.Text = "";

            chkInativo.Checked = false;

            toolUsuariodata.Text = "";

            txbPrecoCusto.Text = "0,00";
            txbPrecoVenda.Text = "0,00";
            txbMargem.Text = "0,00";
            txbCodTributacaoServico.Text = "";
            txbNomeTributacaoServico.Text = "";
            txbCodigoTributacaoNacional.Text = "";
            txbCodigoNBS.Text = "";
            txbDiasAlertaNovoServico.Text = "";
            chkServicoTerceiro.Checked = false;          
        }

        /// <summary>
        /// Recomputes txbMargem as (sale - cost) / cost * 100, so cost 40,00 and sale 50,00 give
        /// 25,00. The checks compare exact text, so only the literal 0,00 counts as zero. Sale 0,00
        /// gives margin 0,00, and cost 0,00 with any other sale gives 100,00.
        /// </summary>
        void margemLucro()
        {
            //Verifica se o preço é negativo, caso seja exibe aviso e aponta para o campo

            validapreco(txbPrecoVenda.Text, txbPrecoVenda);
            // validapreco only warns and moves focus for a negative value; the margin below is
            // still calculated.
            validapreco(txbPrecoCusto.Text, txbPrecoCusto);

            if (txbPrecoVenda.Text == "0,00")
            {
                txbMargem.Text = "0,00";
            }
            else
            {
                if (txbPrecoCusto.Text == "0,00")
                {
                    txbMargem.Text = "100,00";
                }
                else if (txbPrecoCusto.Text != "" && txbPrecoVenda.Text != "")
                {
                    // These parses run only when both boxes have text. Text that is not a number
                    // under the current culture makes float.Parse throw.
                    float custo = float.Parse(txbPrecoCusto.Text);
                    float venda = float.Parse(txbPrecoVenda.Text);

                    float valor = venda - custo;

                    float margemlucro = (valor / custo) * 100;

                    txbMargem.Text = margemlucro.ToString("N2");
                }
            }
        }

        /// <summary>
        /// Both Enter and leaving either price box recalculate the margin, so it stays in step with
        /// whichever price was edited.
        /// </summary>
        private void txbPrecoCusto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                margemLucro();
            }
        }

        private void txbPrecoVenda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                margemLucro();
            }
        }

        private void txbPrecoCusto_Leave(object sender, EventArgs e)
        {
            margemLucro();
        }

        private void txbPrecoVenda_Leave(object sender, EventArgs e)
        {
            margemLucro();
        }

        /// <summary>
        /// Opens the per-company price screen for the loaded service, handing over its code through
        /// parametros.codigo. With no code loaded, it asks the user to choose a service first.
        /// </summary>
        private void btnPrecosEmpresas_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                parametros.codigo = int.Parse(txbCodigo.Text);

                Principal.PrecoServicoEmpresa fsp = new Principal.PrecoServicoEmpresa();

                fsp.ShowDialog();
            }
            else
            {
                MessageBox.Show("Escolha um serviço para verificar os preços!");
                txbCodigo.Focus();
            }

        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        /// <summary>
        /// Accepts any text. Unparseable input is ignored, and only a value below zero triggers the
        /// warning.
        /// </summary>
        private void validapreco(string preco, TextBox texto)
        {
            if (float.TryParse(preco, out float valorPreco) && valorPreco < 0)
            {
                MessageBox.Show("Valor não pode ser negativo");
                texto.Focus();
            }
        }

        /// <summary>
        /// Leaving the code box is what loads a record, both after typing and after the search
        /// dialog sets a code. Text that Convert.ToInt32 cannot read throws here, outside
        /// buscaServico's try block.
        /// </summary>
        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
                buscaServico(System.Convert.ToInt32(txbCodigo.Text));
        }

        /// <summary>
        /// Resolves the text in the name box to an active TributacaoServicoC row in up to three
        /// tries: exact description, then exact code if the text is an integer, then any
        /// description containing the text. One match fills both boxes, several open a pick list,
        /// and none shows a warning and refocuses the box.
        /// </summary>
        private void txbNomeTributacaoServico_Leave(object sender, EventArgs e)
        {
            string pesquisa = txbNomeTributacaoServico.Text.Trim();

            // The code is cleared first, so a failed or cancelled lookup never leaves the previous
            // code paired with new text.
            txbCodTributacaoServico.Clear();

            if (pesquisa == "")
            {
                txbNomeTributacaoServico.Clear();
                return;
            }

            try
            {
                DataTable tabelaFiltrada = new DataTable();

                conn.desconectar();

                using (SqlCommand comandoConsulta = new SqlCommand())
                {
                    comandoConsulta.Connection = conn.conectar();

                    comandoConsulta.Parameters.Add("@Pesquisa", SqlDbType.NVarChar, 120).Value = pesquisa;

                    comandoConsulta.CommandText = @"
                SELECT Codigo, Descricao
                FROM dbo.TributacaoServicoC
                WHERE Descricao = @Pesquisa
                  AND Inativo = 'N'
                ORDER BY Descricao;";

                    using (SqlDataAdapter adaptador = new SqlDataAdapter(comandoConsulta))
                    {
                        adaptador.Fill(tabelaFiltrada);
                    }

                    // For example, typing 12 when no description equals 12 looks up Codigo 12. If
                    // that is also missing, the substring search below runs.
                    if (tabelaFiltrada.Rows.Count == 0 && int.TryParse(pesquisa, out int codigoPesquisa))
                    {
                        // @Pesquisa stays on the command alongside @Codigo, so the substring query
                        // below can still use it.
                        comandoConsulta.Parameters.Add("@Codigo", SqlDbType.Int).Value = codigoPesquisa;

                        comandoConsulta.CommandText = @"
                    SELECT Codigo, Descricao
                    FROM dbo.TributacaoServicoC
                    WHERE Codigo = @Codigo
                      AND Inativo = 'N';";

                        using (SqlDataAdapter adaptador = new SqlDataAdapter(comandoConsulta))
                        {
                            adaptador.Fill(tabelaFiltrada);
                        }
                    }

                    if (tabelaFiltrada.Rows.Count == 0)
                    {
                        // CHARINDEX > 0 matches the text anywhere in Descricao. This is the
                        // broadest of the three searches and may return several rows.
                        comandoConsulta.CommandText = @"
                    SELECT Codigo, Descricao
                    FROM dbo.TributacaoServicoC
                    WHERE CHARINDEX(@Pesquisa, Descricao) > 0
                      AND Inativo = 'N'
                    ORDER BY Descricao;";

                        using (SqlDataAdapter adaptador = new SqlDataAdapter(comandoConsulta))
                        {
                            adaptador.Fill(tabelaFiltrada);
                        }
                    }
                }

                conn.desconectar();

                if (tabelaFiltrada.Rows.Count == 0)
                {
                    txbNomeTributacaoServico.Clear();
                    MessageBox.Show("Tributação de serviço não encontrada ou inativa!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Focus is queued with BeginInvoke so it is set after the current Leave event
                    // has finished, not during it.
                    BeginInvoke((Action)(() =>
                    {
                        txbNomeTributacaoServico.Focus();
                    }));

                    return;
                }

                DataRow linhaSelecionada = null;

                if (tabelaFiltrada.Rows.Count == 1)
                {
                    linhaSelecionada = tabelaFiltrada.Rows[0];
                }
                else
                {
                    // A dialog built in code lists the matches in a read-only, single-selection
                    // grid. The choice is captured into linhaSelecionada by the selecionar
                    // handler.
                    using (Form telaSelecao = new Form())
                    {
                        telaSelecao.Text = "Selecionar tributação de serviço";
                        telaSelecao.StartPosition = FormStartPosition.CenterParent;
                        telaSelecao.Size = new Size(650, 380);
                        telaSelecao.MinimizeBox = false;
                        telaSelecao.MaximizeBox = false;

                        DataGridView grade = new DataGridView
                        {
                            Dock = DockStyle.Fill,
                            DataSource = tabelaFiltrada,
                            ReadOnly = true,
                            AllowUserToAddRows = false,
                            AllowUserToDeleteRows = false,
                            MultiSelect = false,
                            RowHeadersVisible = false,
                            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                        };

                        Button botaoSelecionar = new Button
                        {
                            Text = "Selecionar",
                            Dock = DockStyle.Bottom,
                            Height = 35
                        };

                        // Shared by the button, Enter (through AcceptButton) and a double-click on
                        // a data row. It does nothing without a selected row; otherwise it records
                        // the row and closes the dialog by setting DialogResult to OK.
                        EventHandler selecionar = (remetente, argumentos) =>
                        {
                            if (grade.SelectedRows.Count == 0)
                                return;

                            DataRowView itemSelecionado = grade.SelectedRows[0].DataBoundItem as DataRowView;

                            if (itemSelecionado == null)
                                return;

                            linhaSelecionada = itemSelecionado.Row;
                            telaSelecao.DialogResult = DialogResult.OK;
                        };

                        botaoSelecionar.Click += selecionar;

                        grade.CellDoubleClick += (origem, args) =>
                        {
                            // RowIndex is -1 for the header row, so a double-click on a header is
                            // ignored.
                            if (args.RowIndex >= 0)
                                selecionar(origem, EventArgs.Empty);
                        };

                        telaSelecao.Controls.Add(grade);
                        telaSelecao.Controls.Add(botaoSelecionar);
                        telaSelecao.AcceptButton = botaoSelecionar;

                        // Closing the list without choosing clears the name; the code was already
                        // cleared above.
                        if (telaSelecao.ShowDialog(this) != DialogResult.OK)
                        {
                            txbNomeTributacaoServico.Clear();
                            return;
                        }
                    }
                }

                if (linhaSelecionada != null)
                {
                    txbCodTributacaoServico.Text = linhaSelecionada["Codigo"].ToString();
                    txbNomeTributacaoServico.Text = linhaSelecionada["Descricao"].ToString();
                }
            }
            catch (Exception erro)
            {
                // On any error both boxes are cleared so no partial selection remains. The finally
                // block closes the connection on every path, including the early returns.
                txbCodTributacaoServico.Clear();
                txbNomeTributacaoServico.Clear();

                MessageBox.Show(erro.Message, "Erro ao buscar tributação de serviço", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
