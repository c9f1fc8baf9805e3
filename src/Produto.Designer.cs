using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System;
using ACBrLib.ETQ;
using Principal.Aplicacoes;
using System.Collections.Generic;
using Principal.Classes;

namespace Principal
{
    public partial class Produto : Form
    {
        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbEstoqueMinimo.Text == "")
                txbEstoqueMinimo.Text = "0,00";

            if (txbEstoqueMaximo.Text == "")
                txbEstoqueMaximo.Text = "0,00";

            if (txbQuantidadeEmbalagem.Text == "")
                txbQuantidadeEmbalagem.Text = "0,00";

            if (txbNCM.Text != "")
            {
                txbDescricaoNCM.Text = campo.buscaDescricaoNCM(txbNCM.Text);
            }
 
            if (txbCEST.Text != "")
            {
                if(txbCEST.Text.Length != 7)
                {
                    MessageBox.Show("CEST inválido ou faltando numeração, verifique!!!");
                    txbCEST.Focus();
                    return;
                }
            }

            if (txbDescricao.Text == "")
            {
                MessageBox.Show("Descrição não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabProduto.SelectedTab = tabGerais;
                txbDescricao.Focus();
            }

            else if (txbCodSecao.Text == "" || txbSecao.Text == "")
            {
                MessageBox.Show("Seção não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabProduto.SelectedTab = tabGerais;
                txbSecao.Focus();
            }

            else if (txbPrecoCusto.Text == "")
            {
                MessageBox.Show("Preço não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabProduto.SelectedTab = tabGerais;
                txbPrecoCusto.Focus();
            }

            else if (txbPrecoVenda.Text == "")
            {
                MessageBox.Show("Preço não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabProduto.SelectedTab = tabGerais;
                txbPrecoVenda.Focus();
            }
            else
            {
                if(obrigaDadosFiscais == "S")
                {
                    if (emiteFiscal == "S" && txbNCM.Text == "" || (emiteFiscal == "S" && txbDescricaoNCM.Text == ""))
                    {
                        MessageBox.Show("Quando emite fiscal, o NCM não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabProduto.SelectedTab = tabGerais;
                        txbNCM.Focus();
                        return;
                    }

                    if (emiteFiscal == "S" && txbCodTributacao.Text == "" || (emiteFiscal == "S" && txbDescricaoNCM.Text == "") || (emiteFiscal == "S" && txbCodTributacao.Text == "0"))
                    {
                        MessageBox.Show("Quando emite fiscal, a tributação não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabProduto.SelectedTab = tabGerais;
                        txbNomeTributacao.Focus();
                        return;
                    }

                    if (emiteFiscal == "S" && txbUnidade.Text == "")
                    {
                        MessageBox.Show("Quando emite fiscal, a unidade não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabProduto.SelectedTab = tabGerais;
                        txbUnidade.Focus();
                        return;
                    }
                   
                }

                if (txbNCM.Text != "")
                {
                    if (txbNCM.Text != "0")
                    {
                        conn.desconectar();
                        string sql = "SELECT Descricao from NCM where NCM = @NCM";
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@NCM", txbNCM.Text);
                        conn.conectar();
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            dr.Read();
                            txbDescricaoNCM.Text = dr["Descricao"].ToString();
                        }
                        
                        else
                        {
                            MessageBox.Show("NCM não encontrado, verifique se o cadastro existe!!!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.desconectar();
                    }
                }

                float pCusto = float.Parse(txbPrecoCusto.Text);
                float pVenda = float.Parse(txbPrecoVenda.Text);

                if (chkBotaoConsumer.Checked)
                {
                    if (txbDescricaoConsumer.Text == "")
                    {
                        MessageBox.Show("Descrição Consumer não pode ficar em branco quando escolhido botão Consumer!");
                        tabProduto.SelectedTab = tabConsumer;
                        txbDescricaoConsumer.Focus();
                        return;
                    }
                }

                VericaRegistro verifica = new VericaRegistro();

                if (txbCodigo.Text == "")
                {
                    int codProdEAN = buscaProd.verificaEANExiste(txbEAN.Text, "");

                    if (codProdEAN != 0)
                    {
                        MessageBox.Show("EAN já existente para o produto " + codProdEAN.ToString());
                        return;
                    }

                    if (pdPermiteDuplicarDescricao == "N")
                    {
                        if (verifica.buscaRegistro("Descricao", "Produto", txbDescricao.Text, ""))
                        {
                            MessageBox.Show("Essa descrição de produto já existe no sistema!\n Será necessário verificar esse produto, ou\n alterar a descrição para gravar, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }                    

                    string pDataInicial = txbDataInicialPromocao.Text;
                    if (txbDataInicialPromocao.Text != "")
                    {
                        pDataInicial = DateTime.Parse(txbDataInicialPromocao.Text).ToString("yyyy-MM-dd");
                    }
                    string pDataFinal = txbDataFinalPromocao.Text;
                    if (txbDataFinalPromocao.Text != "")
                    {
                        pDataFinal = DateTime.Parse(txbDataFinalPromocao.Text).ToString("yyyy-MM-dd");
                    }
                    string pPrecoPromocao = txbPrecoPromocao.Text;
                    pPrecoPromocao = pPrecoPromocao.Replace(".", "");
                    pPrecoPromocao = pPrecoPromocao.Replace(',', '.');
                    string pPrecoCusto = txbPrecoCusto.Text;
                    pPrecoCusto = pPrecoCusto.Replace(".", "");
                    pPrecoCusto = pPrecoCusto.Replace(',', '.');
                    string pPrecoVenda = txbPrecoVenda.Text;
                    pPrecoVenda = pPrecoVenda.Replace(".", "");
                    pPrecoVenda = pPrecoVenda.Replace(',', '.');
                    string pPrecoPrazo = txbPrecoPrazo.Text;
                    pPrecoPrazo = pPrecoPrazo.Replace(".", "");
                    pPrecoPrazo = pPrecoPrazo.Replace(',', '.');
                    string pPrecoDiferencaGelado = txbPrecoDiferenciaGelado.Text;
                    pPrecoDiferencaGelado = pPrecoDiferencaGelado.Replace(".", "");
                    pPrecoDiferencaGelado = pPrecoDiferencaGelado.Replace(',', '.');
                    string pEstoqueMinimo = txbEstoqueMinimo.Text;
                    pEstoqueMinimo = pEstoqueMinimo.Replace(".", "");
                    pEstoqueMinimo = pEstoqueMinimo.Replace(',', '.');
                    string pEstoqueMaximo = txbEstoqueMaximo.Text;
                    pEstoqueMaximo = pEstoqueMaximo.Replace(".", "");
                    pEstoqueMaximo = pEstoqueMaximo.Replace(',', '.');
                    string pQuantidadeEmbalagem = txbQuantidadeEmbalagem.Text;
                    pQuantidadeEmbalagem = pQuantidadeEmbalagem.Replace(".", "");
                    pQuantidadeEmbalagem = pQuantidadeEmbalagem.Replace(',', '.');

                    string pProdutoBal = "";
                    string pTipoBalanca = "";
                    int pCodBal = 0;
                    string pAtivo = "";

                    if (chkProdutoBalanca.Checked)
                    {
                        if (txbDescricaoBalanca.Text == "")
                        {
                            MessageBox.Show("Descricao da balança não pode ficar em branco!");
                            txbDescricaoBalanca.Focus();
                            return;
                        }

                        pProdutoBal = "S";

                        if (pdAlteraCodigoBalancaManual == "N")
                        {
                            conn.desconectar();
                            string codigoBal = "select isnull(max(CodigoBalanca),0) as Codigo from Produto";
                            SqlCommand cmdCodigoBal = new SqlCommand(codigoBal, conn.conectar());
                            conn.conectar();
                            SqlDataReader drCodigoBal = cmdCodigoBal.ExecuteReader();
                            if (drCodigoBal.HasRows)
                            {
                                while (drCodigoBal.Read())
                                {
                                    pCodBal = (Convert.ToInt32(drCodigoBal["Codigo"]) + 1);
                                }
                            }
                            conn.desconectar();
                        }
                        else
                        {
                            if(txbCodigoBal.Text == "")
                            {
                                conn.desconectar();
                                string codigoBal = "select isnull(max(CodigoBalanca),0) as Codigo from Produto";
                                SqlCommand cmdCodigoBal = new SqlCommand(codigoBal, conn.conectar());
                                conn.conectar();
                                SqlDataReader drCodigoBal = cmdCodigoBal.ExecuteReader();
                                if (drCodigoBal.HasRows)
                                {
                                    while (drCodigoBal.Read())
                                    {
                                        pCodBal = (Convert.ToInt32(drCodigoBal["Codigo"]) + 1);
                                    }
                                }
                                conn.desconectar();
                            }
                            else
                            {
                                string temProd = "";
                                conn.desconectar();
                                string contemBalanca = "select Codigo from Produto where CodigoBalanca = @CodigoBalanca";
                                SqlCommand cmdTemBalanca = new SqlCommand(contemBalanca, conn.conectar());
                                cmdTemBalanca.Parameters.AddWithValue("@CodigoBalanca", txbCodigoBal.Text);
                                conn.conectar();
                                SqlDataReader drCodigoBal = cmdTemBalanca.ExecuteReader();
                                if (drCodigoBal.HasRows)
                                {
                                    while (drCodigoBal.Read())
                                    {
                                        temProd = drCodigoBal["Codigo"].ToString();
                                    }
                                }
                                conn.desconectar();
                                if (temProd != "")
                                {
                                    MessageBox.Show("Código de balança já informado no produto: " + temProd);
                                    txbCodigoBal.Focus();
                                    return;
                                }
                                pCodBal = int.Parse(txbCodigoBal.Text);
                            }
                        }
                    }
                    else
                    {
                        pProdutoBal = "N";
                    }

                    if (radioPeso.Checked)
                    {
                        pTipoBalanca = "P";
                    }

                    else if (radioUnidade.Checked)
                    {
                        pTipoBalanca = "U";
                    }

                    if (chkInativo.Checked)
                    {
                        pAtivo = "N";
                    }

                    else
                    {
                        pAtivo = "S";
                    }
                    string pUsoContinuo = "";
                    if (chkUsoContinuo.Checked)
                        pUsoContinuo = "S";
                    else
                        pUsoContinuo = "N";
                    string pDescricaoNCM = txbDescricaoNCM.Text;
                    if(pDescricaoNCM != "")
                        if(pDescricaoNCM.Length >= 150)
                            pDescricaoNCM = pDescricaoNCM.ToString().Substring(0, 150);

                    string pTipoProd = cmbTipoProduto.Text.Remove(1,cmbTipoProduto.Text.Length-1);

                    try
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "INSERT INTO Produto(Descricao, CodSecao, NomeSecao, Unidade, NCM, DescricaoNCM, ProdutoBal, TipoBalanca, CodigoBalanca, Ativo, Margem, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodTributacao, NomeTributacao, DescricaoBalanca, PermiteDecimal, MargemPrazo, DescricaoResumida, BotaoConsumer, DescricaoConsumer, CodFabricante, UtilizaUsoContinuo, DiasUsoContinuo, CodFamilia, DescricaoCompleta, CSTPisCofins, CodPontoImpressao, CodVasilhame, QuantidadeEmbalagem, EnviaForcaVendas, CodProdutoANP, DescricaoProdutoANP, TipoProduto, ValidadeBalanca, Corredor, Prateleira, CodCSTIBSCBC, CodClassificacaoTributaria, ImprimirFicha, CEST) " +
                            "VALUES (@Descricao, @CodSecao, @NomeSecao, @Unidade, @NCM, @DescricaoNCM, " +
                            "@ProdutoBal, @TipoBalanca, @CodigoBalanca, @Ativo, '0', getdate(), @Usuario, @CodTributacao, @NomeTributacao, " +
                            "@DescricaoBalanca, @PermiteDecimal, '0', @DescricaoResumida, @BotaoConsumer, @DescricaoConsumer, @CodFabricante, @UsoContinuo, " +
                            "@DiasUsoContinuo, @CodFamilia, @DescricaoCompleta, @CSTPisCofins, @CodPontoImpressao, @CodVasilhame, " +
                            "@QuantidadeEmbalagem, @EnviaForcaVendas, @CodProdutoANP, @DescricaoProdutoANP, @TipoProduto, " +
                            "@ValidadeBalanca, @Corredor, @Prateleira, @CodCSTIBSCBC, @CodClassificacaoTributaria, @ImprimirFicha, @CEST); " +
                            "SELECT CAST(SCOPE_IDENTITY() AS int)";
                        comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text);
                        comando.Parameters.AddWithValue("@CodSecao", txbCodSecao.Text);
                        comando.Parameters.AddWithValue("@NomeSecao", txbSecao.Text);
                        comando.Parameters.AddWithValue("@Unidade", txbUnidade.Text);
                        comando.Parameters.AddWithValue("@NCM", txbNCM.Text);
                        comando.Parameters.AddWithValue("@DescricaoNCM", pDescricaoNCM);
                        comando.Parameters.AddWithValue("@ProdutoBal", pProdutoBal);
                        comando.Parameters.AddWithValue("@TipoBalanca", pTipoBalanca);
                        comando.Parameters.AddWithValue("@CodigoBalanca", pCodBal.ToString());
                        comando.Parameters.AddWithValue("@Ativo", pAtivo);
                        comando.Parameters.AddWithValue("@Usuario", "" + parametros.usuario);
                        comando.Parameters.AddWithValue("@CodTributacao", txbCodTributacao.Text);
                        comando.Parameters.AddWithValue("@NomeTributacao", txbNomeTributacao.Text);
                        comando.Parameters.AddWithValue("@DescricaoBalanca", txbDescricaoBalanca.Text);
                        comando.Parameters.AddWithValue("@PermiteDecimal", chkPermiteDecimal.Checked ? "S" : "N");
                        comando.Parameters.AddWithValue("@DescricaoResumida", txbDescricaoResumida.Text);
                        comando.Parameters.AddWithValue("@BotaoConsumer", chkBotaoConsumer.Checked ? "S" : "N");
                        comando.Parameters.AddWithValue("@DescricaoConsumer", txbDescricaoConsumer.Text);
                        comando.Parameters.AddWithValue("@CodFabricante", txbCodFabricante.Text);
                        comando.Parameters.AddWithValue("@UsoContinuo", pUsoContinuo);
                        comando.Parameters.AddWithValue("@DiasUsoContinuo", txbDiasUsoContinuo.Text);
                        comando.Parameters.AddWithValue("@CodFamilia", txbCodFamilia.Text);
                        comando.Parameters.AddWithValue("@DescricaoCompleta", txbDescricaoCompleta.Text);
                        comando.Parameters.AddWithValue("@CSTPisCofins", cmbCSTPISCOFINS.Text);
                        comando.Parameters.AddWithValue("@CodPontoImpressao", txbCodPontoImpressao.Text);
                        comando.Parameters.AddWithValue("@CodVasilhame", txbCodVasilhame.Text);
                        comando.Parameters.AddWithValue("@QuantidadeEmbalagem", pQuantidadeEmbalagem);
                        comando.Parameters.AddWithValue("@EnviaForcaVendas", chkEnviaForcaVendas.Checked ? "S" : "N");
                        comando.Parameters.AddWithValue("@CodProdutoANP", txbCodProdutoANP.Text);
                        comando.Parameters.AddWithValue("@DescricaoProdutoANP", txbDescricaoProdutoANP.Text);
                        comando.Parameters.AddWithValue("@TipoProduto", pTipoProd);
                        comando.Parameters.AddWithValue("@ValidadeBalanca", txbDiasValidade.Text);
                        comando.Parameters.AddWithValue("@Corredor", txbCorredor.Text);
                        comando.Parameters.AddWithValue("@Prateleira", txbPrateleira.Text);
                        comando.Parameters.AddWithValue("@CodCSTIBSCBC", txbCodCSTIBSCBS.Text);
                        comando.Parameters.AddWithValue("@CodClassificacaoTributaria", txbCodClassTrib.Text);
                        comando.Parameters.AddWithValue("@ImprimirFicha", chkImprimirFicha.Checked ? "S" : "N");
                        comando.Parameters.AddWithValue("@CEST", txbCEST.Text);
                        codigoproduto = Convert.ToInt32(comando.ExecuteScalar());
                        conn.desconectar();
                    }
                    catch (Exception t)
                    {
                        MessageBox.Show(t.Message);
                        return;
                    }

                    parametros.cadastrouproduto = true;

                    int qtdemp = buscaQuantidadeEmpresa();
                    string pCodPro = txbCodPromocao.Text;
                    if (precopromocao != txbPrecoPromocao.Text || datainiciopromocao != txbDataInicialPromocao.Text || datafimpromocao != txbDataFinalPromocao.Text)
                    {
                        pCodPro = "0";
                    }
                    for (int codEmp = 1; codEmp <= qtdemp; codEmp++)
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "INSERT INTO ProdutoPreco(CodProduto, CodEmp, PrecoCusto, PrecoVenda, PrecoVendaPrazo, PrecoPromocao, DataInicioPromocao, DataFimPromocao, DiferencaGelado, CodPromocaoC) VALUES ('" + codigoproduto.ToString() + "','" + codEmp.ToString() + "', 0, 0, 0, 0, '1900-01-01', '1900-01-01', 0 , 0)";
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }

                    if(atualizaprecosoutrasempresas == "S")
                    {
                        for (int i = 1; i <= qtdemp; i++)
                        {
                            atualizaPreco(pPrecoCusto, pPrecoVenda, pPrecoPrazo, pPrecoPromocao, pDataInicial, pDataFinal, pPrecoDiferencaGelado, pCodPro, codigoproduto, i);
                        }
                    }
                    else
                        atualizaPreco(pPrecoCusto, pPrecoVenda, pPrecoPrazo, pPrecoPromocao, pDataInicial, pDataFinal, pPrecoDiferencaGelado, pCodPro, codigoproduto, codigoempresa);


                    for (int codEmp = 1; codEmp <= qtdemp; codEmp++)
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "INSERT INTO ProdutoEstoque(CodProduto, CodEmp, EstoqueAtual, EstoqueMinimo, EstoqueMaximo, EstoqueCongelado) VALUES ('" + codigoproduto.ToString() + "','"+codEmp.ToString()+"', 0, @EstoqueMinimo, @EstoqueMaximo, 'N')";
                        comando.Parameters.AddWithValue("@EstoqueMinimo", pEstoqueMinimo);
                        comando.Parameters.AddWithValue("@EstoqueMaximo", pEstoqueMaximo);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }

                    if (txbEstoque.Text != "")
                    {
                        string pQuantidade = txbEstoque.Text;
                        pQuantidade = pQuantidade.Replace(".", "");
                        pQuantidade = pQuantidade.Replace(',', '.');

                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "INSERT INTO Estoque(CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora) VALUES ('" + codigoproduto.ToString() + "','E', @Quantidade, 0, 0, '" + codigoempresa.ToString() + "', getdate(), 'ENTRADA ESTOQUE PELO CADASTRO', getdate())";
                        comando.Parameters.AddWithValue("@Quantidade", pQuantidade);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }

                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "DELETE FROM EAN where CodProduto = '" + codigoproduto.ToString() + "'";
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                    if (txbEAN.Text != "")
                    {
                        bool existe = false;
                        for (int i = 0; i < dgvEAN.RowCount; i++)
                        {
                            if (dgvEAN.Rows[i].Cells[0].Value.ToString() == txbEAN.Text)
                                existe = true;
                        }
                        if (!existe)
                            dgvEAN.Rows.Add(new object[] { txbEAN.Text});
                    }

                    for (int linha = 0; linha < dgvEAN.RowCount; linha++)
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "insert into EAN (EAN, CodProduto) values (@EAN, '" + codigoproduto.ToString() + "')";
                        comando.Parameters.AddWithValue("@EAN", dgvEAN.Rows[linha].Cells[0].Value.ToString());
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }

                    if (picImagemProduto.Image != null)
                    {
                        byte[] arte = edit.ImagemParaByte(picImagemProduto.Image);
                        conn.desconectar();
                        string sql = "update Produto set Imagem = @arte where Codigo = '" + codigoproduto.ToString() + "' ";

                        try
                        {
                            conn.conectar();
                            SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                            cmd.Parameters.Add("@Arte", System.Data.SqlDbType.Image, arte.Length).Value = arte;
                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message, "Erro");
                        }
                    }

                    if(pdAgendamentoEtiqueta == "S")
                    {
                        AgendamentoEtiquetas frmAgendamentoEtiquetas = new AgendamentoEtiquetas(codigoproduto.ToString(), txbDescricao.Text, txbDescricaoResumida.Text, txbPrecoVenda.Text, parametros.usuario, txbUnidade.Text, txbCodFabricante.Text, txbPrecoPrazo.Text);
                        frmAgendamentoEtiquetas.ShowDialog();
                    }

                    gravaAcrescimoDesconto(codigoproduto.ToString(), codigoempresa);

                    if(pdMostrarCodigoProdutoCadastro == "S")
                    {
                        MessageBox.Show("Código do produto: " + codigoproduto.ToString());
                    }

                    insereProdutoFornecedor(codigoproduto.ToString());

                    limpatela();
                }
                else
                {
                    int codProdEAN = buscaProd.verificaEANExiste(txbEAN.Text, txbCodigo.Text);

                    if(codProdEAN != 0)
                    {
                        MessageBox.Show("EAN já existente para o produto " + codProdEAN.ToString());
                        return;
                    }

                    if (pdPermiteDuplicarDescricao == "N")
                    {
                        if (verifica.buscaRegistro("Descricao", "Produto", txbDescricao.Text, txbCodigo.Text))
                        {
                            MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    
                    string pDataInicial = txbDataInicialPromocao.Text;
                    string pDataFinal = txbDataFinalPromocao.Text;
                    if (txbDataInicialPromocao.Text != "")
                    {
                        pDataInicial = DateTime.Parse(txbDataInicialPromocao.Text).ToString("yyyy-MM-dd");
                        if (txbDataFinalPromocao.Text != "")
                        {
                            pDataFinal = DateTime.Parse(txbDataFinalPromocao.Text).ToString("yyyy-MM-dd");
                        }
                        if (txbDataFinalPromocao.Text != "")
                        {
                            DateTime dt = Convert.ToDateTime(txbDataInicialPromocao.Text);
                            DateTime dt1 = Convert.ToDateTime(txbDataFinalPromocao.Text);
                            if (DateTime.Compare(Convert.ToDateTime(dt), dt1) > 0)
                            {
                                MessageBox.Show("Data fim da promoção menor que a data inicio da promoção", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txbDataFinalPromocao.Focus();
                                return;
                            }
                        }
                    }

                    string pPrecoPromocao = txbPrecoPromocao.Text;
                    pPrecoPromocao = pPrecoPromocao.Replace(".", "");
                    pPrecoPromocao = pPrecoPromocao.Replace(',', '.');
                    string pPrecoCusto = txbPrecoCusto.Text;
                    pPrecoCusto = pPrecoCusto.Replace(".", "");
                    pPrecoCusto = pPrecoCusto.Replace(',', '.');
                    string pPrecoVenda = txbPrecoVenda.Text;
                    pPrecoVenda = pPrecoVenda.Replace(".", "");
                    pPrecoVenda = pPrecoVenda.Replace(',', '.');
                    string pPrecoPrazo = txbPrecoPrazo.Text;
                    pPrecoPrazo = pPrecoPrazo.Replace(".", "");
                    pPrecoPrazo = pPrecoPrazo.Replace(',', '.');
                    string pPrecoDiferencaGelado = txbPrecoDiferenciaGelado.Text;
                    pPrecoDiferencaGelado = pPrecoDiferencaGelado.Replace(".", "");
                    pPrecoDiferencaGelado = pPrecoDiferencaGelado.Replace(',', '.');
                    string pEstoqueMinimo = txbEstoqueMinimo.Text;
                    pEstoqueMinimo = pEstoqueMinimo.Replace(".", "");
                    pEstoqueMinimo = pEstoqueMinimo.Replace(',', '.');
                    string pEstoqueMaximo = txbEstoqueMaximo.Text;
                    pEstoqueMaximo = pEstoqueMaximo.Replace(".", "");
                    pEstoqueMaximo = pEstoqueMaximo.Replace(',', '.');
                    string pQuantidadeEmbalagem = txbQuantidadeEmbalagem.Text;
                    pQuantidadeEmbalagem = pQuantidadeEmbalagem.Replace(".", "");
                    pQuantidadeEmbalagem = pQuantidadeEmbalagem.Replace(',', '.');

                    string pProdutoBal = "";
                    string pTipoBalanca = "";
                    string pAtivo = "";
                    int pCodBal = 0;

                    string pCodigoBal = "";

                    if (chkProdutoBalanca.Checked)
                    {
                        if (txbDescricaoBalanca.Text == "")
                        {
                            MessageBox.Show("Descricao da balança não pode ficar em branco!");
                            txbDescricaoBalanca.Focus();
                            return;
                        }
                        pProdutoBal = "S";

                        if (pdAlteraCodigoBalancaManual == "N")
                        {
                            if (txbCodigoBal.Text == "" || txbCodigoBal.Text == "0")
                            {
                                conn.desconectar();
                                string codigoBal = "select isnull(max(CodigoBalanca),0) as Codigo from Produto";
                                SqlCommand cmdCodigoBal = new SqlCommand(codigoBal, conn.conectar());
                                conn.conectar();
                                SqlDataReader drCodigoBal = cmdCodigoBal.ExecuteReader();
                                if (drCodigoBal.HasRows)
                                {
                                    while (drCodigoBal.Read())
                                    {
                                        pCodBal = (Convert.ToInt32(drCodigoBal["Codigo"]) + 1);
                                        pCodigoBal = "CodigoBalanca = '" + pCodBal.ToString() + "',";
                                    }
                                }
                                conn.desconectar();
                            }
                        }
                        else
                        {
                            if(txbCodigoBal.Text == "")
                            {
                                conn.desconectar();
                                string codigoBal = "select isnull(max(CodigoBalanca),0) as Codigo from Produto";
                                SqlCommand cmdCodigoBal = new SqlCommand(codigoBal, conn.conectar());
                                conn.conectar();
                                SqlDataReader drCodigoBal = cmdCodigoBal.ExecuteReader();
                                if (drCodigoBal.HasRows)
                                {
                                    while (drCodigoBal.Read())
                                    {
                                        pCodBal = (Convert.ToInt32(drCodigoBal["Codigo"]) + 1);
                                        pCodigoBal = "CodigoBalanca = '" + pCodBal.ToString() + "',";
                                    }
                                }
                                conn.desconectar();
                            }
                            else
                            {
                                string temProd = "";
                                conn.desconectar();
                                string contemBalanca = "select Codigo from Produto where CodigoBalanca = @CodigoBalanca and Codigo != @Codigo";
                                SqlCommand cmdTemBalanca = new SqlCommand(contemBalanca, conn.conectar());
                                cmdTemBalanca.Parameters.AddWithValue("@CodigoBalanca", txbCodigoBal.Text);
                                cmdTemBalanca.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                                conn.conectar();
                                SqlDataReader drCodigoBal = cmdTemBalanca.ExecuteReader();
                                if (drCodigoBal.HasRows)
                                {
                                    while (drCodigoBal.Read())
                                    {
                                        temProd = drCodigoBal["Codigo"].ToString();
                                    }
                                }
                                conn.desconectar();
                                if (temProd != "")
                                {
                                    MessageBox.Show("Código de balança já informado no produto: " + temProd);
                                    txbCodigoBal.Focus();
                                    return;
                                }
                                pCodBal = int.Parse(txbCodigoBal.Text);
                                pCodigoBal = "CodigoBalanca = '" + pCodBal.ToString() + "',";
                            }
                        }
                    }
                    else
                    {
                        pProdutoBal = "N";
                        pCodigoBal = "";
                    }
                    if (chkProdutoBalanca.Checked)
                        pProdutoBal = "S";
                    else
                        pProdutoBal = "N";
                    if (radioPeso.Checked)
                    {
                        pTipoBalanca = "P";
                    }

                    else if (radioUnidade.Checked)
                    {
                        pTipoBalanca = "U";
                    }

                    if (chkInativo.Checked)
                    {
                        pAtivo = "N";
                    }

                    else
                    {
                        pAtivo = "S";
                    }
                    string pUsoContinuo = "";
                    if (chkUsoContinuo.Checked)
                        pUsoContinuo = "S";
                    else
                        pUsoContinuo = "N";
                    string pDescricaoNCM = txbDescricaoNCM.Text;
                    if (pDescricaoNCM != "")
                        if (pDescricaoNCM.Length >= 150)
                            pDescricaoNCM = pDescricaoNCM.ToString().Substring(0, 150);

                    string pTipoProd = cmbTipoProduto.Text.Remove(1, cmbTipoProduto.Text.Length - 1);

                    try
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "update Produto set "+pCodigoBal+" Descricao = @Descricao, CodSecao = @CodSecao, NomeSecao = @NomeSecao, Unidade = @Unidade, NCM = @NCM, DescricaoNCM = @DescricaoNCM" +
                            ", ProdutoBal = @ProdutoBal, TipoBalanca = @TipoBalanca, Ativo = @Ativo, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario, CodTributacao = @CodTributacao, NomeTributacao = @NomeTributacao, DescricaoBalanca = @DescricaoBalanca, PermiteDecimal = @PermiteDecimal, DescricaoResumida = @DescricaoResumida, BotaoConsumer = @BotaoConsumer, DescricaoConsumer = @DescricaoConsumer, CodFabricante = @CodFabricante, UtilizaUsoContinuo = @UsoContinuo" +
                            ", DiasUsoContinuo = @DiasUsoContinuo, CodFamilia = @CodFamilia, DescricaoCompleta = @DescricaoCompleta, CSTPisCofins = @CSTPisCofins, CodPontoImpressao = @CodPontoImpressao, CodVasilhame = @CodVasilhame" +
                            ", QuantidadeEmbalagem = @QuantidadeEmbalagem, EnviaForcaVendas = @EnviaForcaVendas, CodProdutoANP = @CodProdutoANP, DescricaoProdutoANP = @DescricaoProdutoANP, TipoProduto = @TipoProduto, ValidadeBalanca = @ValidadeBalanca, Corredor = @Corredor" +
                            ", Prateleira = @Prateleira, CodCSTIBSCBC = @CodCSTIBSCBC, CodClassificacaoTributaria = @CodClassificacaoTributaria, ImprimirFicha = @ImprimirFicha, CEST = @CEST where codigo = @Codigo";
                        comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text);
                        comando.Parameters.AddWithValue("@CodSecao", txbCodSecao.Text);
                        comando.Parameters.AddWithValue("@NomeSecao", txbSecao.Text);
                        comando.Parameters.AddWithValue("@Unidade", txbUnidade.Text);
                        comando.Parameters.AddWithValue("@NCM", txbNCM.Text);
                        comando.Parameters.AddWithValue("@DescricaoNCM", pDescricaoNCM);
                        comando.Parameters.AddWithValue("@ProdutoBal", pProdutoBal);
                        comando.Parameters.AddWithValue("@TipoBalanca", pTipoBalanca);
                        comando.Parameters.AddWithValue("@Ativo", pAtivo);
                        comando.Parameters.AddWithValue("@Usuario", "" + parametros.usuario);
                        comando.Parameters.AddWithValue("@CodTributacao", txbCodTributacao.Text);
                        comando.Parameters.AddWithValue("@NomeTributacao", txbNomeTributacao.Text);
                        comando.Parameters.AddWithValue("@DescricaoBalanca", txbDescricaoBalanca.Text);
                        comando.Parameters.AddWithValue("@PermiteDecimal", chkPermiteDecimal.Checked ? "S" : "N");
                        comando.Parameters.AddWithValue("@DescricaoResumida", txbDescricaoResumida.Text);
                        comando.Parameters.AddWithValue("@BotaoConsumer", chkBotaoConsumer.Checked ? "S" : "N");
                        comando.Parameters.AddWithValue("@DescricaoConsumer", txbDescricaoConsumer.Text);
                        comando.Parameters.AddWithValue("@CodFabricante", txbCodFabricante.Text);
                        comando.Parameters.AddWithValue("@UsoContinuo", pUsoContinuo);
                        comando.Parameters.AddWithValue("@DiasUsoContinuo", txbDiasUsoContinuo.Text);
                        comando.Parameters.AddWithValue("@CodFamilia", txbCodFamilia.Text);
                        comando.Parameters.AddWithValue("@DescricaoCompleta", txbDescricaoCompleta.Text);
                        comando.Parameters.AddWithValue("@CSTPisCofins", cmbCSTPISCOFINS.Text);
                        comando.Parameters.AddWithValue("@CodPontoImpressao", txbCodPontoImpressao.Text);
                        comando.Parameters.AddWithValue("@CodVasilhame", txbCodVasilhame.Text);
                        comando.Parameters.AddWithValue("@QuantidadeEmbalagem", pQuantidadeEmbalagem);
                        comando.Parameters.AddWithValue("@EnviaForcaVendas", chkEnviaForcaVendas.Checked ? "S" : "N");
                        comando.Parameters.AddWithValue("@CodProdutoANP", txbCodProdutoANP.Text);
                        comando.Parameters.AddWithValue("@DescricaoProdutoANP", txbDescricaoProdutoANP.Text);
                        comando.Parameters.AddWithValue("@TipoProduto", pTipoProd);
                        comando.Parameters.AddWithValue("@ValidadeBalanca", txbDiasValidade.Text);
                        comando.Parameters.AddWithValue("@Corredor", txbCorredor.Text);
                        comando.Parameters.AddWithValue("@Prateleira", txbPrateleira.Text);
                        comando.Parameters.AddWithValue("@CodCSTIBSCBC", txbCodCSTIBSCBS.Text);
                        comando.Parameters.AddWithValue("@CodClassificacaoTributaria", txbCodClassTrib.Text);
                        comando.Parameters.AddWithValue("@ImprimirFicha", chkImprimirFicha.Checked ? "S" : "N");
                        comando.Parameters.AddWithValue("@CEST", txbCEST.Text);
                        comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                        comando.ExecuteNonQuery();
                        conn.desconectar();

                        string pCodPro = txbCodPromocao.Text;
                        if (precopromocao != txbPrecoPromocao.Text || datainiciopromocao != txbDataInicialPromocao.Text || datafimpromocao != txbDataFinalPromocao.Text)
                        {
                            pCodPro = "0";
                        }

                        int qtdemp = buscaQuantidadeEmpresa();
                        if (atualizaprecosoutrasempresas == "S")
                        {
                            for (int i = 1; i <= qtdemp; i++)
                            {
                                atualizaPreco(pPrecoCusto, pPrecoVenda, pPrecoPrazo, pPrecoPromocao, pDataInicial, pDataFinal, pPrecoDiferencaGelado, pCodPro, int.Parse(txbCodigo.Text), i);
                            }
                        }
                        else
                            atualizaPreco(pPrecoCusto, pPrecoVenda, pPrecoPrazo, pPrecoPromocao, pDataInicial, pDataFinal, pPrecoDiferencaGelado, pCodPro, int.Parse(txbCodigo.Text), codigoempresa);

                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "delete from ProdutoFornecedor where CodProduto = @Codigo";
                        comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                        comando.ExecuteNonQuery();
                        conn.desconectar();

                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "update ProdutoEstoque set EstoqueMinimo = @EstoqueMinimo, EstoqueMaximo = @EstoqueMaximo where  CodProduto = @Codigo and CodEmp = '" + codigoempresa.ToString() + "'";
                        comando.Parameters.AddWithValue("@EstoqueMinimo", pEstoqueMinimo);
                        comando.Parameters.AddWithValue("@EstoqueMaximo", pEstoqueMaximo);
                        comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                        comando.ExecuteNonQuery();
                        conn.desconectar();

                        conn.desconectar();
                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.CommandText = "DELETE FROM EAN where CodProduto = @Codigo";
                        comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                        comando.ExecuteNonQuery();
                        conn.desconectar();

                        if (txbEAN.Text != "")
                        {
                            bool existe = false;
                            for (int i = 0; i < dgvEAN.RowCount; i++)
                            {
                                if (dgvEAN.Rows[i].Cells[0].Value.ToString() == txbEAN.Text)
                                    existe = true;
                            }
                            if (!existe)
                                dgvEAN.Rows.Add(new object[] { txbEAN.Text });
                        }

                        for (int linha = 0; linha < dgvEAN.RowCount; linha++)
                        {
                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "insert into EAN (EAN, CodProduto) values (@EAN, @Codigo)";
                            comando.Parameters.AddWithValue("@EAN", dgvEAN.Rows[linha].Cells[0].Value.ToString());
                            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }

                        Componentes componente = new Componentes();
                        List<Componentes.produtosComponente> produtos = componente.verificaProdutoComponente(txbCodigo.Text);
                        if (produtos.Count > 0)
                        {
                            for(int i = 0; i < produtos.Count; i++)
                            {
                                componente.atualizaCustoProdutoComponentes(produtos[i].codigoProdutoBase, decimal.Parse(txbPrecoCusto.Text));
                            }
                        }

                        List<DocumentosEletronicos.listagemNota> listaNotaProduto = new List<DocumentosEletronicos.listagemNota>();
                        if (ncmAtual != txbNCM.Text || codTributacaoAtual != txbCodTributacao.Text || cstPisCofinsAtual != cmbCSTPISCOFINS.Text)
                        {
                            listaNotaProduto = documento.verificaProdutoPendenteNFE(txbCodigo.Text, codigoempresa);
                            if (listaNotaProduto.Count > 0)
                            {
                                if (MessageBox.Show("Existem notas fiscais pendentes com este produto, deseja atualizar os dados fiscais das notas?", "Nota Fiscal Eletrônica", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                                {
                                    string listaNotas = "";
                                    if (ncmAtual != txbNCM.Text)
                                    {
                                        if (!documento.atualizaNCMProdutosNotas(listaNotaProduto, txbCodigo.Text, codigoempresa))
                                        {

                                        }
                                    }
                                    if (cstPisCofinsAtual != cmbCSTPISCOFINS.Text)
                                    {
                                        if (!documento.atualizaCSTPisCofinsProdutosNotas(listaNotaProduto, txbCodigo.Text, codigoempresa))
                                        {

                                        }
                                    }
                                    if (codTributacaoAtual != txbCodTributacao.Text)
                                    {
                                        if (!documento.atualizaDadosFiscaisProdutoNota(listaNotaProduto, txbCodigo.Text, codigoempresa))
                                        {

                                        }
                                    }
                                    for(int i = 0; i < listaNotaProduto.Count; i++)
                                    {
                                        listaNotas = listaNotas + " / " + listaNotaProduto[i].numeroNota;
                                    }
                                    MessageBox.Show("Atualização dos produtos realizadas com sucesso! \nLista de Notas Afetadas: \n\n" + listaNotas + "\n\nBUSQUE A NOTA NOVAMENTE NO EMISSOR PARA ATUALIZAR AS INFORMAÇÕES", "Atualização");
                                }
                            }
                        }

                        if (picImagemProduto.Image != null)
                        {
                            byte[] arte = edit.ImagemParaByte(picImagemProduto.Image);
                            conn.desconectar();
                            string sql = "update Produto set Imagem = @arte where Codigo = @Codigo ";

                            try
                            {
                                conn.conectar();
                                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                                cmd.Parameters.Add("@Arte", System.Data.SqlDbType.Image, arte.Length).Value = arte;
                                cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                                cmd.CommandText = sql;
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message, "Erro");
                            }
                        }
                        else
                        {
                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            comando.CommandText = "update Produto set Imagem = null where Codigo = @Codigo";
                            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }
                    }
                    catch (Exception t)
                    {
                        MessageBox.Show(t.Message);
                        return;
                    }

                    insereProdutoFornecedor(txbCodigo.Text);

                    if (pdAgendamentoEtiqueta == "S")
                    {
                        AgendamentoEtiquetas frmAgendamentoEtiquetas = new AgendamentoEtiquetas(txbCodigo.Text, txbDescricao.Text, txbDescricaoResumida.Text, txbPrecoVenda.Text, parametros.usuario, txbUnidade.Text, txbCodFabricante.Text, txbPrecoPrazo.Text);
                        frmAgendamentoEtiquetas.ShowDialog();
                    }

                    gravaAcrescimoDesconto(txbCodigo.Text, codigoempresa);

                    limpatela();
                }

                if (entradaMercadoria)
                {
                    this.Close();
                }
            }
        }
    }
}
