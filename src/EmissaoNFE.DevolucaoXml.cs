/*
 * Fills the NF-e form's product and referenced-key grids from a return context built from an XML
 * invoice, recalculates its totals, and saves the return note in one serializable transaction.
 * Each grid row and each saved detail row pairs context item i with XML element i from
 * TotaisDevolucaoXml.Itens, so those two lists must stay in the same order and length. The
 * preenchendoDevolucaoXml flag holds back total recalculation while the grids are being rebuilt.
 * The rest of the file snapshots and restores the item editor fields and running totals, creates
 * the item edit Cancel button, and decides whether a note may still be changed manually.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Principal.Classes;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using Control = System.Windows.Forms.Control;
using CheckBox = System.Windows.Forms.CheckBox;
using Image = System.Drawing.Image;
using Application = System.Windows.Forms.Application;


namespace Principal
{
    public partial class EmissaoNFE : Form
    {
        /// <summary>
        /// Rebuilds both grids from contextoDevolucaoXml. Column values come from the context item
        /// where it has one (code, description, unit, price, quantity, CFOP) and from the matching
        /// det element for everything else. The two literal 0m columns are the per-item state and
        /// national tax estimates.
        /// </summary>
        private void PreencherItensDevolucaoXml()
        {
            TotaisDevolucaoXml totais = new TotaisDevolucaoXml(contextoDevolucaoXml);
            // While this flag is set, any call to AtualizarTotaisDevolucaoXml returns at once,
            // including calls triggered by adding rows. The finally block clears it even if a row
            // fails to load.
            preenchendoDevolucaoXml = true;
            try
            {
                dgvProduto.Rows.Clear();
                dgvChaveReferenciada.Rows.Clear();
                for (int i=0;i<contextoDevolucaoXml.Itens.Count;i++)
                {
                    ItemDevolucaoXml item=contextoDevolucaoXml.Itens[i];
                    XElement det=totais.Itens[i];
                    XElement icms=DevolucaoXml.GrupoICMS(det);
                    string cst=DevolucaoXml.Texto(icms, "CST");
                    // When the ICMS group has no CST, its CSOSN is shown instead. A
                    // CodigoTributacaoICMS set on the item still takes priority over both.
                    if (cst=="") cst=DevolucaoXml.Texto(icms, "CSOSN");
                    dgvProduto.Rows.Add(i + 1, item.CodigoProduto, item.Descricao, item.Unidade, item.ValorUnitario, item.Quantidade, DevolucaoXml.Numero(det, "prod/vProd"), item.CodigoTributacaoICMS ?? cst, DevolucaoXml.Numero(icms, "pICMS"), DevolucaoXml.Numero(icms, "pRedBC"), DevolucaoXml.Numero(icms, "pICMSST"), DevolucaoXml.Numero(icms, "pRedBCST"), DevolucaoXml.Numero(icms, "pMVAST"), CstContribuicaoDevolucao(det, "PIS"), DevolucaoXml.Texto(det, "imposto/IPI/IPITrib/CST"), DevolucaoXml.Numero(det, "imposto/IPI/IPITrib/pIPI"), DevolucaoXml.Texto(det, "prod/NCM"), item.Cfop, item.DescricaoCfop, DevolucaoXml.Numero(icms, "vBC"), DevolucaoXml.Numero(icms, "vICMS"), DevolucaoXml.Numero(icms, "vBCST"), DevolucaoXml.Numero(icms, "vICMSST"), 0m, 0m, DevolucaoXml.Texto(det, "prod/CEST"), DevolucaoXml.Texto(det, "prod/cEAN"), DevolucaoXml.Numero(det, "impostoDevol/IPI/vIPIDevol"), DevolucaoXml.Numero(det, "impostoDevol/pDevol"), DevolucaoXml.Numero(det, "imposto/IPI/IPITrib/vIPI"), DevolucaoXml.Texto(icms, "orig"), DevolucaoXml.Numero(det, "imposto/IPI/IPITrib/vBC"), DevolucaoXml.Texto(det, "imposto/IBSCBS/CST"), DevolucaoXml.Texto(det, "imposto/IBSCBS/cClassTrib"), DevolucaoXml.Numero(icms, "pDif"));
                    // The row Tag keeps the item's Identidade, which QuantidadeEstoqueDevolucaoXml
                    // uses to find the item again.
                    dgvProduto.Rows[i].Tag=item.Identidade;
                }
                int chave=0;
                // Numbers each distinct access key once, in first-seen order. For example, items
                // with keys A, A, B give rows 1 A and 2 B, and chave ends at 2.
                foreach (string c in contextoDevolucaoXml.Itens.Select(i=> i.Chave).Distinct()) dgvChaveReferenciada.Rows.Add(chave=chave + 1, c);
                // iten becomes the next item number and indice the count of key rows, so later
                // manual additions continue both sequences.
                iten=contextoDevolucaoXml.Itens.Count + 1;
                indice=chave;
            } finally
            {
                preenchendoDevolucaoXml=false;
            }
            // Runs after the flag is cleared so totals are computed once, for the complete grid.
            AtualizarTotaisDevolucaoXml();
            atualizaTotaisPagamento();
        }

        /// <summary>
        /// Reads imposto/&lt;grupo&gt; and takes the CST of its first child element, whichever
        /// variant that child is. Returns an empty string when the group is absent. In the shown
        /// code it is only called with PIS, and that value fills the combined PIS/COFINS column.
        /// </summary>
        private static string CstContribuicaoDevolucao(XElement d, string grupo)
        {
            XElement imposto=d.Element(DevolucaoXml.Ns + "imposto").Element(DevolucaoXml.Ns + grupo);
            return imposto==null?"":DevolucaoXml.Texto(imposto.Elements().FirstOrDefault(), "CST");
        }

        /// <summary>
        /// Recomputes all note totals from the context rather than from grid cells and writes them
        /// to the form fields and to totalprodutos and valortotalnota. It does nothing while the
        /// grids are being filled or when no return context is loaded.
        /// </summary>
        private void AtualizarTotaisDevolucaoXml()
        {
            if (preenchendoDevolucaoXml || contextoDevolucaoXml==null) return;
            TotaisDevolucaoXml t=new TotaisDevolucaoXml(contextoDevolucaoXml);
            totalprodutos=t.Produtos;
            valortotalnota=t.Total;
            lblTotalProduto.Text=t.Produtos.ToString("N2");
            lblTotalNota.Text=t.Total.ToString("N2");
            lblBaseICMS.Text=t.BaseICMS.ToString("N2");
            lblValorICMS.Text=t.ICMS.ToString("N2");
            lblBaseICMSST.Text=t.BaseST.ToString("N2");
            lblValorICMSST.Text=t.ST.ToString("N2");
            lblValorIPI.Text=t.IPI.ToString("N2");
            txbValorIPIDevolvido.Text=t.IPIDevolvido.ToString("N2");
            txbDesconto.Text=t.Desconto.ToString("N2");
            // The form has a single other-expenses field, so insurance is added into it.
            // CabecalhoDevolucaoXml saves the same sum.
            txbOutrasDespesas.Text=(t.Outros + t.Seguro).ToString("N2");
            txbValorFrete.Text=t.Frete.ToString("N2");
            lblQuantidade.Text=contextoDevolucaoXml.Itens.Count.ToString();
            lblQntEntrada.Text=contextoDevolucaoXml.Itens.Sum(i=> i.Quantidade).ToString("N4");
            // Tax estimate totals are always shown as zero in this mode, matching the 0m item
            // columns.
            txbTotalTributosEstaduais.Text="0,00";
            txbTotalTributosNacionais.Text="0,00";
        }

        /// <summary>
        /// Without a return context the caller's quantity passes through unchanged. With one, the
        /// item is found through the row Tag and its QuantidadeEstoque replaces the given quantity.
        /// The check fails when no item matches, and SingleOrDefault throws if two items share an
        /// Identidade.
        /// </summary>
        private decimal QuantidadeEstoqueDevolucaoXml(DataGridViewRow linha,decimal quantidade)
        {
            if (contextoDevolucaoXml==null) return quantidade;
            ItemDevolucaoXml i=contextoDevolucaoXml.Itens.SingleOrDefault(x=> x.Identidade==Convert.ToString(linha.Tag));
            DevolucaoXml.Exigir(i!=null, "Origem do item de estoque diverge da devolucao.");
            return i.QuantidadeEstoque;
        }

        /// <summary>
        /// Saves the return note. It first checks that the form still matches the context: the same
        /// company, the same supplier CNPJ digits and code, type 2, supplier and output selected,
        /// and purpose DEVOLUÇÃO. Any difference stops the save before the database is touched.
        /// </summary>
        private void GravarDevolucaoXml()
        {
            ContextoDevolucaoXml c=contextoDevolucaoXml;
            DevolucaoXml.Exigir(c!=null&&c.CodigoEmpresa==parametros.CodEmpresa, "Contexto de devolucao invalido.");
            DevolucaoXml.Exigir(DevolucaoXml.Digitos(txbCPF.Text)==c.CnpjFornecedor&&txbCodCliente.Text==c.CodigoFornecedor.ToString(), "Fornecedor alterado.");
            DevolucaoXml.Exigir(txbCodTipoNotaFiscal.Text=="2"&&radioFornecedor.Checked&&radioSaida.Checked&&cmbFinalidade.Text=="DEVOLUÇÃO", "Identificacao da devolucao alterada.");
            TotaisDevolucaoXml t=new TotaisDevolucaoXml(c);
            DevolucaoXmlRepositorio r=RepositorioDevolucaoXml();
            // Keeps the original note code, because the insert path overwrites c.CodigoNota and a
            // rollback must put it back.
            int codigo=c.CodigoNota,numero=0;
            using (SqlConnection con=r.Abrir())
            using (SqlTransaction tx=con.BeginTransaction(IsolationLevel.Serializable))
            {
                try
                {
                    // Locks the company first, so concurrent saves for the same company run one at
                    // a time inside the serializable transaction.
                    DevolucaoXmlRepositorio.BloquearEmpresa(con, tx, c.CodigoEmpresa);
                    if (c.CodigoNota>0)
                    {
                        string status;
                        using (SqlCommand q=DevolucaoXmlRepositorio.Comando(con, tx, "SELECT Status,NumeroNota,DadosAdicionais FROM NotaFiscalC WITH (UPDLOCK,HOLDLOCK) WHERE Codigo=@nota AND CodEmp=@empresa AND ModeloNota='NFE'", "@nota", c.CodigoNota, "@empresa", c.CodigoEmpresa))
                        using (SqlDataReader d=q.ExecuteReader())
                        {
                            // An existing note is only accepted if its DadosAdicionais contains
                            // DevolucaoXml.Marcador, which CabecalhoDevolucaoXml writes on every
                            // save.
                            DevolucaoXml.Exigir(d.Read()&&Convert.ToString(d["DadosAdicionais"]).Contains(DevolucaoXml.Marcador), "Nota de devolucao nao encontrada.");
                            status=Convert.ToString(d["Status"]); numero=Convert.ToInt32(d["NumeroNota"]);
                        }
                        // A note already PROCESSANDO is left as it is. The transaction commits
                        // with no writes and the method returns early, skipping the form refresh
                        // at the end.
                        if (status=="PROCESSANDO") { tx.Commit(); return; }
                        DevolucaoXml.Exigir(status=="PENDENTE", "Somente notas pendentes podem ser regravadas.");
                    }
                    // The origin check runs for both new and existing notes, inside the same
                    // locks.
                    r.ValidarOrigem(con, tx, c);
                    if (c.CodigoNota==0)
                    {
                        // The number is the larger of Empresa.ProximaNFE (1 when null) and the
                        // highest NFE number plus one. For example, ProximaNFE 50 with a max of 57
                        // gives 58, while ProximaNFE 60 with a max of 57 gives 60. ProximaNFE is
                        // then set to that number plus one.
                        using (SqlCommand q=DevolucaoXmlRepositorio.Comando(con, tx, @"
SELECT CASE WHEN ISNULL(e.ProximaNFE,1)>ISNULL(n.Maximo,0) THEN ISNULL(e.ProximaNFE,1) ELSE ISNULL(n.Maximo,0)+1 END
FROM Empresa e WITH (UPDLOCK,HOLDLOCK) OUTER APPLY
(SELECT MAX(NumeroNota) Maximo FROM NotaFiscalC WITH (UPDLOCK,HOLDLOCK) WHERE CodEmp=e.Codigo AND ModeloNota='NFE') n WHERE e.Codigo=@empresa", "@empresa", c.CodigoEmpresa)) numero=Convert.ToInt32(q.ExecuteScalar());
                        DevolucaoXml.Exigir(numero>0, "Nao foi possivel obter numeracao da empresa.");
                        Dictionary<string,object> cab=CabecalhoDevolucaoXml(numero,t);
                        // Column names come from the keys of CabecalhoDevolucaoXml, and null
                        // values are sent as DBNull. SCOPE_IDENTITY returns the new row's code,
                        // stored in c.CodigoNota so that the detail inserts can read it.
                        string sql="INSERT INTO NotaFiscalC ("+string.Join(",",cab.Keys)+") VALUES ("+string.Join(",",cab.Keys.Select(k=> "@"+k))+"); SELECT CAST(SCOPE_IDENTITY() AS int);";
                        using (SqlCommand q=new SqlCommand(sql,con,tx)) { foreach (KeyValuePair<string,object> p in cab) q.Parameters.AddWithValue("@"+p.Key, p.Value??DBNull.Value); c.CodigoNota=Convert.ToInt32(q.ExecuteScalar()); }
                        using (SqlCommand q=DevolucaoXmlRepositorio.Comando(con, tx, "UPDATE Empresa SET ProximaNFE=@proxima WHERE Codigo=@empresa","@proxima",numero+1,"@empresa",c.CodigoEmpresa)) q.ExecuteNonQuery();
                    } else
                    {
                        Dictionary<string,object> cab=CabecalhoDevolucaoXml(numero,t);
                        // Rewriting keeps the stored note number. Exactly one header row must
                        // change, and then the old details and referenced keys are deleted and
                        // inserted again.
                        string sql="UPDATE NotaFiscalC SET "+string.Join(",",cab.Keys.Select(k=> k+"=@"+k))+" WHERE Codigo=@codigo AND CodEmp=@empresaFiltro";
                        using (SqlCommand q=new SqlCommand(sql,con,tx)) { foreach (KeyValuePair<string,object> p in cab) q.Parameters.AddWithValue("@"+p.Key,p.Value??DBNull.Value); q.Parameters.AddWithValue("@codigo",c.CodigoNota);q.Parameters.AddWithValue("@empresaFiltro",c.CodigoEmpresa);DevolucaoXml.Exigir(q.ExecuteNonQuery()==1,"Cabecalho nao atualizado."); }
                        using (SqlCommand q=DevolucaoXmlRepositorio.Comando(con, tx, "DELETE FROM NotaFiscalD WHERE CodNotaFiscalC=@nota AND CodEmp=@empresa; DELETE FROM NotaFiscalChaveReferenciada WHERE CodNotaFiscalC=@nota AND CodEmp=@empresa;","@nota",c.CodigoNota,"@empresa",c.CodigoEmpresa)) q.ExecuteNonQuery();
                    }
                    // Item i is paired with XML element i, the same pairing the grid uses.
                    for (int i=0;i<c.Itens.Count;i++) InserirDetalheDevolucaoXml(con, tx, numero, c.Itens[i], t.Itens[i]);
                    // Stores one referenced-key row per distinct access key.
                    foreach (string chave in c.Itens.Select(i=> i.Chave).Distinct()) DevolucaoXmlRepositorio.Inserir(con, tx, "NotaFiscalChaveReferenciada", new Dictionary<string,object> { {"CodNotaFiscalC",c.CodigoNota},{"NumeroNota",numero},{"ChaveReferenciada",chave},{"CodEmp",c.CodigoEmpresa} });
                    DevolucaoXmlRepositorio.SalvarContexto(con, tx, c);
                    tx.Commit();
                } catch { tx.Rollback(); c.CodigoNota=codigo; throw; }
            }
            // Runs only after a commit. It reloads the saved note into the form and then rebuilds
            // the grids from the context.
            txbCodigo.Text=numero.ToString(); lblCodNotaFiscalC.Text=c.CodigoNota.ToString(); txbStatusNFe.Text="PENDENTE"; buscaNotaFiscalC(numero); PreencherItensDevolucaoXml();
        }

        /// <summary>
        /// Builds the NotaFiscalC column/value map used by both the INSERT and the UPDATE. Purpose,
        /// PENDENTE status, type 2, supplier, output and model NFE are fixed values. Dates and
        /// times are parsed with the current culture, and int.Parse on the contributor type throws
        /// when that field is not numeric.
        /// </summary>
        private Dictionary<string,object> CabecalhoDevolucaoXml(int numero,TotaisDevolucaoXml t)
        {
            DateTime emissao=DateTime.Parse(txbDataAtual.Text, CultureInfo.CurrentCulture),saida=DateTime.Parse(txbDataSaida.Text + " " + txbHoraSaidaNFe.Text, CultureInfo.CurrentCulture);
            // Any marker already in the user's text is removed before one marker is put at the
            // front, so saving again does not repeat it. For example, "M abc" becomes "M abc".
            string obs=DevolucaoXml.Marcador+" "+txbObervacao.Text.Replace(DevolucaoXml.Marcador,"").Trim();
            return new Dictionary<string,object>
            {
                { "NumeroNota",numero },{ "CodCliente",contextoDevolucaoXml.CodigoFornecedor },{ "NomeCliente",txbNomeCliente.Text },{ "CPF",txbCPF.Text },{ "RG",txbRG.Text },{ "ContribuinteICMS",txbContribuinteICMS.Text },
                { "Finalidade","DEVOLUÇÃO" },{ "Status","PENDENTE" },{ "BaseICMS",t.BaseICMS },{ "ValorICMS",t.ICMS },{ "BaseICMSST",t.BaseST },{ "ValorICMSST",t.ST },{ "ValorIPI",t.IPI },{ "TotalProdutos",t.Produtos },{ "TotalNota",t.Total },{ "Desconto",t.Desconto },{ "OutrasDespesas",t.Outros + t.Seguro },
                { "DadosAdicionais",obs },{ "ModeloNota","NFE" },{ "CodEmp",parametros.CodEmpresa },{ "DataHora",DateTime.Now },{ "Usuario",parametros.usuario },{ "CodTipoNotaFiscal",2 },{ "NomeTipoNotaFiscal","DEVOLUCAO" },{ "CodDestinoOperacao",cmbDestinoOperacao.SelectedIndex + 1 },{ "NomeDestinoOperacao",cmbDestinoOperacao.Text },
                { "NaturezaOperacao",txbNaturezaOperacao.Text },{ "Endereco",txbEndereco.Text },{ "Cidade",txbCidade.Text },{ "Bairro",txbBairro.Text },{ "Estado",txbEstado.Text },{ "CodTipoContribuinte",int.Parse(txbCodTipoContribuinte.Text) },{ "NomeTipoContribuinte",txbNomeTipoContribuinte.Text },
                { "NumeroEndereco",txbNumeroEndereco.Text },{ "CEP",txbCEP.Text },{ "Email",txbEmail.Text },{ "IBGE",lblIBGE.Text },{ "FisicaJuridica",lblFisicaJuridica.Text },{ "DataHoraEmissao",emissao },{ "DataHoraSaida",saida },{ "DataEmissao",emissao.Date },{ "TotalIPIDevolvido",t.IPIDevolvido },
                { "TipoTransportadora",radioCIF.Checked?"CIF":radioFOB.Checked?"FOB":radioREM.Checked?"REM":radioDES.Checked?"DES":radioTER.Checked?"TER":"SEM" },{ "CodTransportadora",InteiroDevolucaoXml(txbCodTransportadora.Text) },{ "NomeTransportadora",txbNomeTransportadora.Text },{ "CNPJTransportadora",txbCPFTransportadora.Text },
                { "IETransportadora",txbRGTransportadora.Text },{ "EnderecoTransportadora",txbEnderecoTransportadora.Text },{ "CidadeTransportadora",txbCidadeTransportadora.Text },{ "PlacaTransportadora",txbPlacaTranportadora.Text },{ "UFVeiculoTransportadora",cmbUFTransportadora.Text },{ "QuantidadeTransportadora",DecimalDevolucaoXml(txbQuantidadeTransportadora.Text) },{ "PesoBrutoTransportadora",DecimalDevolucaoXml(txbPesoBrutoTransportadora.Text) },{ "PesoLiquidoTransportadora",DecimalDevolucaoXml(txbPesoLiquidoTransportadora.Text) },
                { "EspecieTransportadora",txbEspecieTransportadora.Text },{ "MarcaTransportadora",txbMarcaTransportadora.Text },{ "UFTransportadora",txbUFTransportadora.Text },{ "NumeroVolumeTransportadora",txbNumeroVolumeTransportadora.Text },{ "ClienteFornecedor","F" },{ "EntradaSaida","S" },{ "NumeroPedidoCliente","" },{ "Serie",serieemitente },{ "ValorFrete",t.Frete }
            };
        }
        /// <summary>
        /// Blank text means 0. Any other text must parse, or the call throws.
        /// </summary>
        private static int InteiroDevolucaoXml(string valor){ return string.IsNullOrWhiteSpace(valor)?0:int.Parse(valor); }
        private static decimal DecimalDevolucaoXml(string valor){ return string.IsNullOrWhiteSpace(valor)?0m:decimal.Parse(valor, CultureInfo.CurrentCulture); }

        /// <summary>
        /// Writes one NotaFiscalD row using the same field mapping as the grid row. It reads the
        /// note code from contextoDevolucaoXml, so it must run after the header insert or update
        /// has set CodigoNota.
        /// </summary>
        private void InserirDetalheDevolucaoXml(SqlConnection c,SqlTransaction tx,int numero,ItemDevolucaoXml i,XElement d)
        {
            XElement icms=DevolucaoXml.GrupoICMS(d);
            string cst=DevolucaoXml.Texto(icms, "CST");
            if (cst=="") cst=DevolucaoXml.Texto(icms, "CSOSN");
            DevolucaoXmlRepositorio.Inserir(c, tx, "NotaFiscalD", new Dictionary<string,object>
            {
                { "CodNotaFiscalC",contextoDevolucaoXml.CodigoNota },{ "CodProduto",i.CodigoProduto },{ "NomeProduto",i.Descricao },{ "Quantidade",i.Quantidade },{ "PrecoUnitario",i.ValorUnitario },{ "PrecoTotal",DevolucaoXml.Numero(d, "prod/vProd") },{ "CSOSN",i.CodigoTributacaoICMS ?? cst },
                { "ICMS",DevolucaoXml.Numero(icms, "pICMS") },{ "ICMSST",DevolucaoXml.Numero(icms, "pICMSST") },{ "CSTPisCofins",CstContribuicaoDevolucao(d, "PIS") },{ "IPI",DevolucaoXml.Numero(d, "imposto/IPI/IPITrib/pIPI") },{ "NCM",DevolucaoXml.Texto(d, "prod/NCM") },{ "CFOP",i.Cfop },
                { "DescricaoCFOP",i.DescricaoCfop },{ "CodEmp",parametros.CodEmpresa },{ "Unidade",i.Unidade },{ "RedICMS",DevolucaoXml.Numero(icms, "pRedBC") },{ "RedICMSST",DevolucaoXml.Numero(icms, "pRedBCST") },{ "IVA",DevolucaoXml.Numero(icms, "pMVAST") },
                { "CSTIPI",DevolucaoXml.Texto(d, "imposto/IPI/IPITrib/CST") },{ "BaseICMS",DevolucaoXml.Numero(icms, "vBC") },{ "ValorICMS",DevolucaoXml.Numero(icms, "vICMS") },{ "BaseICMSST",DevolucaoXml.Numero(icms, "vBCST") },{ "ValorICMSST",DevolucaoXml.Numero(icms, "vICMSST") },{ "ImpEstUn",0m },{ "ImpNaciUN",0m },
                { "CEST",DevolucaoXml.Texto(d, "prod/CEST") },{ "EAN",DevolucaoXml.Texto(d, "prod/cEAN") },{ "NumeroNota",numero },{ "PercIPIDevolvido",DevolucaoXml.Numero(d, "impostoDevol/pDevol") },{ "ValorIPIDevolvido",DevolucaoXml.Numero(d, "impostoDevol/IPI/vIPIDevol") },{ "ValorIPI",DevolucaoXml.Numero(d, "imposto/IPI/IPITrib/vIPI") },{ "OrigemCST",DevolucaoXml.Texto(icms, "orig") },
                { "BaseIPI",DevolucaoXml.Numero(d, "imposto/IPI/IPITrib/vBC") },{ "CodCSTIBSCBC",DevolucaoXml.Texto(d, "imposto/IBSCBS/CST") },{ "CodClassificacaoTributaria",DevolucaoXml.Texto(d, "imposto/IBSCBS/cClassTrib") },{ "AliquotaDiferido",DevolucaoXml.Numero(icms, "pDif") }
            });
        }

        /// <summary>
        /// Snapshot of one control. IndiceCombo is -1 for controls that are not combo boxes, which
        /// restore by Text instead.
        /// </summary>
        private class EstadoCampoItemNFe
        {
            public Control Campo;
            public string Texto;
            public int IndiceCombo;
        }
        /// <summary>
        /// Running totals, the item counters and the footer label snapshot that
        /// CapturarCalculoItemNFe and RestaurarCalculoItemNFe pass between them.
        /// </summary>
        private class EstadoCalculoItemNFe
        {
            public decimal TotalNota,TotalProdutos,Quantidade,ValorVenda,QuantidadeEntrada;
            public int ProximoItem,QuantidadeItens;
            public List<EstadoCampoItemNFe> Totais;
        }

        private List<EstadoCampoItemNFe> CapturarCamposItemNFe(IEnumerable<Control> controles)
        {
            return controles.Select(c=> new EstadoCampoItemNFe { Campo=c,Texto=c.Text,IndiceCombo=(c is ComboBox)?((ComboBox)c).SelectedIndex:-1 }).ToList();
        }

        /// <summary>
        /// Combo boxes are restored by index and other controls by text. carregandoEditorItemNFe
        /// stays set during the restore, and its previous value is put back afterwards, so nested
        /// calls keep the outer state.
        /// </summary>
        private void RestaurarCamposItemNFe(IEnumerable<EstadoCampoItemNFe> campos)
        {
            if (campos==null) return;
            bool anterior=carregandoEditorItemNFe;
            carregandoEditorItemNFe=true;
            try
            {
                foreach (EstadoCampoItemNFe e in campos)
                {
                    ComboBox combo=e.Campo as ComboBox;
                    if (combo!=null) combo.SelectedIndex=e.IndiceCombo; else e.Campo.Text=e.Texto;
                }
            } finally
            {
                carregandoEditorItemNFe=anterior;
            }
        }

        /// <summary>
        /// The item editor controls, in one fixed array, so they can be captured and restored as a
        /// group.
        /// </summary>
        private Control[] CamposEditorItemNFe()
        {
            return new Control[] {txbCodProduto,txbBuscaProduto,txbNomeProduto,txbQuantidade,txbPrecoVenda,txbPrecoVendaTotal,cmbCSOSN,txbICMS,txbRedICMS,
                txbICMSST,txbRedICMSST,txbIVA,cmbCSTPISCOFINS,cmbCSTIPI,txbIPI,txbNCM,txbCFOP,txbDescricaoCFOP,txbPercentualIPIDevolvido,cmbOrigem,txbDiferido };
        }

        /// <summary>
        /// Captures the totals fields, the item counters and the texts of the footer labels and
        /// totals boxes, so RestaurarCalculoItemNFe can undo a recalculation.
        /// </summary>
        private EstadoCalculoItemNFe CapturarCalculoItemNFe()
        {
            EstadoCalculoItemNFe e=new EstadoCalculoItemNFe();
            e.TotalNota=valortotalnota;e.TotalProdutos=totalprodutos;e.Quantidade=quantidade;e.ValorVenda=valorvenda;e.QuantidadeEntrada=qtdentrada;
            e.ProximoItem=iten;e.QuantidadeItens=itenrodape;
            e.Totais=CapturarCamposItemNFe(new Control[] { lblTotalNota,lblTotalProduto,lblQuantidade,lblQntEntrada,lblBaseICMS,lblValorICMS,lblBaseICMSST,lblValorICMSST,lblValorIPI,txbValorIPIDevolvido,txbTotalTributosEstaduais,txbTotalTributosNacionais,lblTotalNotaPagamento,lblTotalPagamento,lblDiferenca });
            return e;
        }

        private void RestaurarCalculoItemNFe(EstadoCalculoItemNFe estado)
        {
            valortotalnota=estado.TotalNota;totalprodutos=estado.TotalProdutos;quantidade=estado.Quantidade;valorvenda=estado.ValorVenda;qtdentrada=estado.QuantidadeEntrada;
            iten=estado.ProximoItem;itenrodape=estado.QuantidadeItens;
            RestaurarCamposItemNFe(estado.Totais);
        }

        /// <summary>
        /// Creates the hidden Cancel button beside btnInserir, copying its font and anchor.
        /// CausesValidation is false so that clicking it does not validate the field that has
        /// focus.
        /// </summary>
        private void InicializarEdicaoItemNFe()
        {
            btnCancelarEdicaoItemNFe=new Button();btnCancelarEdicaoItemNFe.Name="btnCancelarEdicaoItemNFe";btnCancelarEdicaoItemNFe.Text="Cancelar";
            btnCancelarEdicaoItemNFe.FlatStyle=FlatStyle.Flat;btnCancelarEdicaoItemNFe.BackColor=Color.White;btnCancelarEdicaoItemNFe.ForeColor=Color.FromArgb(0,105,121);
            btnCancelarEdicaoItemNFe.Font=btnInserir.Font;btnCancelarEdicaoItemNFe.CausesValidation=false;btnCancelarEdicaoItemNFe.Visible=false;btnCancelarEdicaoItemNFe.Anchor=btnInserir.Anchor;
            btnCancelarEdicaoItemNFe.Click+=new EventHandler(CancelarEdicaoItemNFe_Click);
            btnInserir.Parent.Controls.Add(btnCancelarEdicaoItemNFe);
        }

        /// <summary>
        /// Manual item changes are never allowed while a return XML context is loaded. A saved note
        /// (code above 0) must be PENDENTE. An unsaved note may have an empty status, ".", or
        /// PENDENTE.
        /// </summary>
        private bool PodeAlterarItemManualNFe()
        {
            if (contextoDevolucaoXml!=null) return false;
            string status=(txbStatusNFe.Text??"").Trim();
            int codigoNota;
            bool notaSalva=int.TryParse(lblCodNotaFiscalC.Text,out codigoNota)&&codigoNota>0;
            return notaSalva?status=="PENDENTE":(String.IsNullOrEmpty(status)||status=="."||status=="PENDENTE");
        }

        /// <summary>
        /// Returns true when no item row is being edited. Otherwise it asks the user to finish or
        /// cancel the edit, moves focus to the quantity field and returns false.
        /// </summary>
        private bool PodeProsseguirComNotaDuranteEdicao()
        {
            if (linhaEdicaoItemNFe==null) return true;
            MessageBox.Show(this,"Conclua a alteracao do produto ou clique em Cancelar antes de continuar com a nota.","Produto em edicao",MessageBoxButtons.OK,MessageBoxIcon.Information);
            txbQuantidade.Focus();
            return false;
        }

        /// <summary>
        /// Selects the entry whose text matches the value exactly. When there is no match it throws
        /// with the value and combo name, instead of leaving the previous selection in place.
        /// </summary>
        private void SelecionarCodigoComboItemNFe(ComboBox combo,object valor)
        {
            string codigo=Convert.ToString(valor);
            int indice=combo.FindStringExact(codigo);
            if (indice<0) throw new InvalidOperationException("O valor '"+codigo+"' do item nao existe no campo "+combo.Name+". Confira o cadastro antes de editar.");
            combo.SelectedIndex=indice;
        }
    }
}
