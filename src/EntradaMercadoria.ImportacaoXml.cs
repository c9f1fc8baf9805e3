/*
 * Imports an NF-e, given as a parsed NfeProc plus its raw XML text, into the goods-entry form. It
 * first rejects a key that already has an entry, then records the supplier invoice if the key is
 * new. Next it finds the supplier by document number, or registers it through a dialog, and
 * rebuilds the payables list from the invoice duplicates. Each item becomes an ItemEntradaXml
 * queued in itensPendentesXml, and the queue is handed to ProcessarProximoItemXml. The
 * continuaimportando flag and the pending list are shared with the closing handler, and every
 * query is framed by desconectar/conectar calls on the shared conn. Smaller handlers recalculate
 * values, load pre-entry products into dgvProduto, clear the screen and dispose the form.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Principal.Aplicacoes;
using Principal.Classes;
using Principal.Classes.Nfe;

namespace Principal
{
    public partial class EntradaMercadoria : Form
    {
        //Cria a entrada de mercadoria importando do XML
        private void criaEntrada(NfeProc notaFiscal, string conteudoXML)
        {
            // Two nested try blocks both report any exception as an invalid-XML message. A missing
            // node on a path such as NFe.InfNFe.emit, or numeric text that Convert.ToDecimal or
            // DateTime.Parse rejects, ends the import with a message box instead of propagating.
            try
            {
                // The item loop reads this flag before queuing each item. The closing handler and
                // a failed NotaFiscalFornecedor count query set it to false, so from then on
                // nothing more is queued.
                continuaimportando = true;
                itensPendentesXml.Clear();
                // The screen is wiped before the new note's data is written into it, so fields
                // from a previous entry do not mix with this import.
                limpatela();
                var entradaJaExiste = false;

                //Primeiro verifica se já existe entrada para essa NFe
                try
                {
                    // Each lookup follows the same pattern on the shared conn: disconnect, build a
                    // command on conectar(), call conectar() again, then execute. The pattern
                    // repeats for every query below.
                    conn.desconectar();
                    var sqlVerifica = "select Codigo from EntradaC where ChaveXML = @Chave";
                    var cmdVerifica = new SqlCommand(sqlVerifica, conn.conectar());
                    // The key is read from the authorization protocol (ProtNFe.InfProt.chNFe), not
                    // from infNFe. A null key is sent as an empty string, which then matches only
                    // EntradaC rows stored with an empty ChaveXML.
                    cmdVerifica.Parameters.AddWithValue("@Chave", notaFiscal.ProtNFe.InfProt.chNFe ?? "");
                    conn.conectar();
                    var drVerifica = cmdVerifica.ExecuteReader();
                    // If any entry already carries this key, the first code read is shown and
                    // focus goes back to the code box. The method then returns after
                    // disconnecting, with nothing cleared or inserted.
                    if (drVerifica.HasRows)
                    {
                        drVerifica.Read();
                        MessageBox.Show("Já existe uma entrada para essa NFe, Entrada: " +
                                        drVerifica["Codigo"],
                            "Entrada de Mercadoria",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        txbCodigo.Focus();

                        entradaJaExiste = true;
                    }

                    conn.desconectar();
                    if (entradaJaExiste) return;

                    // Pega os dados do XML e coloca em variáveis
                    var tipoPessoa = "J";

                    // The emitter is identified by CNPJ when present. Otherwise CPF is used and
                    // tipoPessoa switches from "J" to "F". If both are null, cnpjForn stays null
                    // and the later null check stops the import.
                    var cnpjForn = notaFiscal.NFe.InfNFe.emit.CNPJ;

                    if (cnpjForn == null)
                    {
                        cnpjForn = notaFiscal.NFe.InfNFe.emit.CPF;
                        tipoPessoa = "F";
                    }

                    var serieNFFornecedor = notaFiscal.NFe.InfNFe.ide.serie;

                    var tipoOp = notaFiscal.NFe.InfNFe.ide.natOp;
                    // The form title is set to the nature-of-operation text of the invoice.
                    Text = tipoOp;

                    var nomeFornec = notaFiscal.NFe.InfNFe.emit.xNome;
                    var fantasia = notaFiscal.NFe.InfNFe.emit.xFant;
                    var endereco = notaFiscal.NFe.InfNFe.emit.enderEmit.xLgr;
                    var cidade = notaFiscal.NFe.InfNFe.emit.enderEmit.xMun;
                    var inscEstadual = notaFiscal.NFe.InfNFe.emit.IE;
                    var cep = notaFiscal.NFe.InfNFe.emit.enderEmit.CEP;
                    var bairro = notaFiscal.NFe.InfNFe.emit.enderEmit.xBairro;
                    var numeroEnd = notaFiscal.NFe.InfNFe.emit.enderEmit.nro;
                    var uf = notaFiscal.NFe.InfNFe.emit.enderEmit.UF;
                    // cpAtual and nomeAtual receive the supplier code and name found below and are
                    // copied into every queued item. valorSegAtual stays empty and is only passed
                    // to the Fornecedor dialog.
                    var cpAtual = "";
                    var nomeAtual = "";
                    var valorSegAtual = "";

                    var valorNota = notaFiscal.NFe.InfNFe.total.ICMSTot.vNF;
                    var protocolo = notaFiscal.ProtNFe.InfProt.nProt;
                    // nsu is not read from the XML; it is stored empty in the NSU column.
                    var nsu = "";

                    //Informação da Emissão
                    var dataEmissaoNfeCli = DateTime.Now;
                    // dhEmi is preferred and parsed with RoundtripKind, so a value carrying a UTC
                    // offset is converted to local time. dEmi is the fallback, parsed with the
                    // current culture. When both are blank, the current moment is kept.
                    if (!string.IsNullOrWhiteSpace(notaFiscal.NFe.InfNFe.ide.dhEmi))
                    {
                        dataEmissaoNfeCli = DateTime.Parse(notaFiscal.NFe.InfNFe.ide.dhEmi, null, DateTimeStyles.RoundtripKind);
                    }
                    else if (!string.IsNullOrWhiteSpace(notaFiscal.NFe.InfNFe.ide.dEmi))
                    {
                        dataEmissaoNfeCli = DateTime.Parse(notaFiscal.NFe.InfNFe.ide.dEmi);
                    }


                    //Primeiro verifica se existe o fornecedor, se tiver ok, caso não, pede pra incluir ou sair da importação
                    if (cnpjForn == null)
                    {
                        MessageBox.Show("Fornecedor não encontrado!");
                        continuaimportando = false;
                        return;
                    }

                    // Apostrophes are stripped from the supplier name and address parts. fantasia
                    // is defaulted to an empty string first because the trade name is optional in
                    // the emitter block.
                    nomeFornec = nomeFornec.Replace("'", "");
                    if (fantasia == null) fantasia = "";
                    fantasia = fantasia.Replace("'", "");
                    endereco = endereco.Replace("'", "");
                    cidade = cidade.Replace("'", "");
                    bairro = bairro.Replace("'", "");

                    // Insere na NF Fornecedor, insert pode ser no final da inclusão, motivo 3 pode anular
                    try
                    {
                        // vConsulta receives the number of NotaFiscalFornecedor rows already
                        // holding this key. The insert below runs only when it is zero, so
                        // re-importing a note whose invoice row already exists keeps that row
                        // untouched.
                        var vConsulta = 0;

                        conn.desconectar();
                        var sqlConsulta = "select count(Codigo) Codigo from NotaFiscalFornecedor where Chave = @Chave";
                        var comandoSql3 = new SqlCommand(sqlConsulta, conn.conectar());
                        comandoSql3.Parameters.AddWithValue("@Chave", notaFiscal.ProtNFe.InfProt.chNFe ?? "");
                        conn.conectar();
                        var dr3 = comandoSql3.ExecuteReader();
                        // The count query returns a single row, so the loop reads it once.
                        // int.Parse turns the count column into vConsulta.
                        if (dr3.HasRows)
                            while (dr3.Read())
                                vConsulta = int.Parse(dr3["Codigo"].ToString());

                        try
                        {
                            if (vConsulta == 0)
                            {
                                // Apostrophes are removed from the XML text before it is bound to
                                // @XML.
                                conteudoXML = conteudoXML.Replace("'", "");
                                conn.desconectar();
                                conn.conectar();
                                // StatusManifesto is written as the literal '1'. DataHoraEmissao
                                // receives the full emission moment and DataEmissao only its date
                                // part.
                                comando.CommandText = @"
    INSERT INTO NotaFiscalFornecedor
    (
        CNPJFornecedor,
        NomeFornecedor,
        DataHoraEmissao,
        DataEmissao,
        Valor,
        Protocolo,
        Chave,
        XML,
        NSU,
        StatusManifesto,
        CodEmp,
        IE
    )
    VALUES
    (
        @CNPJFornecedor,
        @NomeFornecedor,
        @DataHoraEmissao,
        @DataEmissao,
        @Valor,
        @Protocolo,
        @Chave,
        @XML,
        @NSU,
        '1',
        @CodEmp,
        @IE
    )";
                                // comando is a shared command object, so its parameters are
                                // cleared first. Otherwise parameters left from an earlier use
                                // would clash with the names added here.
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@CNPJFornecedor", cnpjForn);
                                comando.Parameters.AddWithValue("@NomeFornecedor", nomeFornec);
                                comando.Parameters.AddWithValue("@DataHoraEmissao", dataEmissaoNfeCli);
                                comando.Parameters.AddWithValue("@DataEmissao", dataEmissaoNfeCli.Date);
                                comando.Parameters.AddWithValue("@Valor", valorNota);
                                comando.Parameters.AddWithValue("@Protocolo", protocolo);
                                comando.Parameters.AddWithValue("@Chave", notaFiscal.ProtNFe.InfProt.chNFe);
                                comando.Parameters.AddWithValue("@XML", conteudoXML);
                                comando.Parameters.AddWithValue("@NSU", nsu);
                                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                                comando.Parameters.AddWithValue("@IE", inscEstadual);
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed insert only shows a message. The import continues to the
                            // supplier lookup and item queuing.
                            MessageBox.Show("Não inseriu nota fiscal fornecedor: " + ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed count query clears the flag and the screen, but execution still
                        // falls through to the supplier lookup. With the flag false, the item loop
                        // then queues nothing.
                        MessageBox.Show(ex.Message);
                        continuaimportando = false;
                        limpatela();
                    }


                    conn.desconectar();

                    // Consulta Fornecedor
                    var sqlFornecedor = "select Codigo, Nome from Fornecedor where REPLACE(REPLACE(REPLACE(REPLACE(Cpf, ',', ''), '-', ''), '/', ''), '.', '') = @Cpf";
                    var cmdFornecedor = new SqlCommand(sqlFornecedor, conn.conectar());
                    cmdFornecedor.Parameters.AddWithValue("@Cpf", cnpjForn);
                    conn.conectar();
                    var drFornecedor = cmdFornecedor.ExecuteReader();
                    if (drFornecedor.HasRows)
                    {
                        // If several suppliers match, each row overwrites the text boxes and the
                        // last one read is kept.
                        while (drFornecedor.Read())
                        {
                            txbCodFornecedor.Text = Convert.ToString(drFornecedor["Codigo"]);
                            cpAtual = Convert.ToString(drFornecedor["Codigo"]);
                            txbFornecedor.Text = drFornecedor["Nome"].ToString();
                            nomeAtual = drFornecedor["Nome"].ToString();
                        }
                    }
                    else
                    {
                        // Caso o Fornecedor não exista, insere um novo:
                        var novoFornecedor = new Fornecedor(nomeFornec, fantasia, cnpjForn, inscEstadual, tipoPessoa,
                            endereco, cidade, cep, bairro, numeroEnd, valorSegAtual, uf);
                        novoFornecedor.ShowDialog();
                        conn.desconectar();

                        var sqlFornecedor2 =
                            "select Codigo, Nome from Fornecedor where replace(replace(replace(replace(Cpf, ',', ''),'-', ''),'/', ''),'.', '') = @Cpf";
                        var cmdFornecedor2 = new SqlCommand(sqlFornecedor2, conn.conectar());
                        cmdFornecedor2.Parameters.AddWithValue("@Cpf", cnpjForn);
                        conn.conectar();
                        var drFornecedor2 = cmdFornecedor2.ExecuteReader();
                        if (drFornecedor2.HasRows)
                        {
                            while (drFornecedor2.Read())
                            {
                                txbCodFornecedor.Text = Convert.ToString(drFornecedor2["Codigo"]);
                                cpAtual = Convert.ToString(drFornecedor2["Codigo"]);
                                txbFornecedor.Text = drFornecedor2["Nome"].ToString();
                                nomeAtual = drFornecedor2["Nome"].ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Deve ser lançado um Fornecedor para continuar");
                            limpatela();
                            return;
                        }
                    }


                    conn.desconectar();

                    // The product-link list for this supplier opens modally whenever a supplier
                    // code is set. Item queuing therefore waits until that dialog is closed.
                    if (txbCodFornecedor.Text != "")
                    {
                        var itensVinculados = new ListaVinculoFornecedor(txbCodFornecedor.Text, txbFornecedor.Text);
                        itensVinculados.ShowDialog();
                    }


                    //---------------------------carrega dados
                    var x = notaFiscal.NFe.InfNFe.dets.Count;

                    //n = contaItens payments
                    var n = 0M;
                    // The loop counts up to x, so n equals the item count as a decimal. For
                    // example, three dets give n = 3, which every queued item carries as
                    // QuantidadeItensNota.
                    for (var i = 0; i < x; i++)
                    {
                        n++;
                    }

                    //icms para sttotal payments
                    var vST = notaFiscal.NFe.InfNFe.total.ICMSTot.vST;

                    //ipi para entradac
                    var vIPI = notaFiscal.NFe.InfNFe.total.ICMSTot.vIPI;

                    //outras despesas para entradac
                    var OutrasDesp = notaFiscal.NFe.InfNFe.total.ICMSTot.vOutro;

                    // The payables list is rebuilt for this note. Without a cobr block it stays
                    // empty.
                    listaPagarXML.Clear();
                    if (notaFiscal.NFe.InfNFe.cobr != null)
                    {
                        for (var i = 0; i < notaFiscal.NFe.InfNFe.cobr.dup.Count; i++)
                        {
                            var linhaDadosContaPagar = new parametros.contasPagar();

                            // Parcels are numbered from 1 and each one carries the duplicate
                            // count. With three duplicates, the parcels are "1", "2" and "3", each
                            // with totalParcela "3".
                            var parcela = i + 1;

                            linhaDadosContaPagar.numeroDuplicata = notaFiscal.NFe.InfNFe.cobr.dup[i].nDup;
                            linhaDadosContaPagar.vencimento = notaFiscal.NFe.InfNFe.cobr.dup[i].dVenc;
                            linhaDadosContaPagar.valor = notaFiscal.NFe.InfNFe.cobr.dup[i].vDup;
                            linhaDadosContaPagar.parcela = parcela.ToString();
                            linhaDadosContaPagar.observacao = "ENTRADA DE MERCADORIA: " + txbNumeroNota.Text;
                            linhaDadosContaPagar.totalParcela = notaFiscal.NFe.InfNFe.cobr.dup.Count.ToString();
                            listaPagarXML.Add(linhaDadosContaPagar);
                        }
                    }

                    //variáveis para guardar os dados do item:

                    var codItem = "";
                    var codBarras = "";
                    var descItem = "";
                    var ncmItem = "";
                    var unidItem = "";
                    var ciestItem = "";
                    var cfopItem = "";
                    var qtdeItem = "";
                    var unitItem = "";
                    var vSToItem = "0";
                    var basecalcIpi = 0M;
                    var vBasUnit = 0M;
                    var ipiItem = "";
                    var BaseCalc = 0M;
                    var fundoCombPobreza = "0";
                    var vprodItem = "0";

                    // These form fields start at "0" and are then overwritten in each iteration
                    // with that item's vDesc and vOutro, so after the loop they hold the last
                    // item's values.
                    descontoimportaxml = "0";
                    outrasdespesasimportaxml = "0";

                    // The key and note number are written and locked so the imported
                    // identification cannot be edited. The series box stays editable.
                    txbChaveXML.Text = notaFiscal.ProtNFe.InfProt.chNFe;
                    txbChaveXML.Enabled = false;

                    txbNumeroNota.Text = notaFiscal.NFe.InfNFe.ide.nNF;
                    txbNumeroNota.Enabled = false;

                    txbSerie.Text = serieNFFornecedor;

                    itensPendentesXml.Clear();

                    for (var i = 0; i < x; i++)
                    {
                        // Checked per item, so clearing the flag stops queuing the remaining
                        // items.
                        if (continuaimportando)
                        {
                            // Per-item values are reset so that IPI, ST or FCP figures from the
                            // previous item do not carry into an item that lacks those groups.
                            vSToItem = "0";
                            vBasUnit = 0M;
                            basecalcIpi = 0M;
                            ipiItem = "0";
                            fundoCombPobreza = "0";

                            //Informações do IPI
                            var ipi = notaFiscal.NFe.InfNFe.dets[i].imposto.IPI;
                            // IPI is captured only when IPITrib.vIPI parses above zero. The
                            // condition uses decimal.Parse, which throws on bad text, while the
                            // assignments below fall back to 0 through TryParse. vBasUnit receives
                            // vBC and basecalcIpi receives vIPI; they reach the item as BaseIpi
                            // and ValorIpi respectively.
                            if (ipi != null)
                                if (notaFiscal.NFe.InfNFe.dets[i].imposto.IPI.IPITrib != null)
                                    if (notaFiscal.NFe.InfNFe.dets[i].imposto.IPI.IPITrib.vIPI != null)
                                        if (decimal.Parse(notaFiscal.NFe.InfNFe.dets[i].imposto.IPI.IPITrib.vIPI,
                                                CultureInfo.InvariantCulture) > 0)
                                        {
                                            var baseIpiTxt = notaFiscal.NFe.InfNFe.dets[i].imposto?.IPI?.IPITrib?.vBC;
                                            var valorIpiTxt = notaFiscal.NFe.InfNFe.dets[i].imposto?.IPI?.IPITrib?.vIPI;

                                            vBasUnit = decimal.TryParse(baseIpiTxt, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out var b)
                                                ? b
                                                : 0;
                                            basecalcIpi = decimal.TryParse(valorIpiTxt, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out var v)
                                                ? v
                                                : 0;

                                            // ipiItem keeps the raw vIPI text, or "0" when that
                                            // text is blank.
                                            ipiItem = string.IsNullOrWhiteSpace(valorIpiTxt) ? "0" : valorIpiTxt;
                                        }


                            //Pega os dados do item e coloca nagora as variáveis
                            vprodItem = notaFiscal.NFe.InfNFe.dets[i].prod.vProd;
                            codItem = notaFiscal.NFe.InfNFe.dets[i].prod.cProd;
                            codBarras = notaFiscal.NFe.InfNFe.dets[i].prod.cEAN;
                            descItem = notaFiscal.NFe.InfNFe.dets[i].prod.xProd;
                            ncmItem = notaFiscal.NFe.InfNFe.dets[i].prod.NCM;
                            unidItem = notaFiscal.NFe.InfNFe.dets[i].prod.uCom;
                            ciestItem = notaFiscal.NFe.InfNFe.dets[i].prod.CEST;
                            cfopItem = notaFiscal.NFe.InfNFe.dets[i].prod.CFOP;
                            qtdeItem = notaFiscal.NFe.InfNFe.dets[i].prod.qCom;
                            unitItem = notaFiscal.NFe.InfNFe.dets[i].prod.vUnCom;
                            descontoimportaxml = notaFiscal.NFe.InfNFe.dets[i].prod.vDesc;
                            outrasdespesasimportaxml = notaFiscal.NFe.InfNFe.dets[i].prod.vOutro;
                            // Missing or unparsable item freight becomes 0. It is parsed with the
                            // invariant culture, so "8.50" reads as eight and a half.
                            var pvFrete = decimal.TryParse(notaFiscal.NFe.InfNFe.dets[i].prod.vFrete, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out var vFrete)
                                ? vFrete
                                : 0;

                            // ST and FCP-ST come from ICMS10 or ICMS70. If both groups were
                            // present, ICMS70 would win because it is assigned second.
                            if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS10 != null)
                            {
                                vSToItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS10.vICMSST;
                                fundoCombPobreza = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS10.vFCPST;
                            }
                            if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70 != null)
                            {
                                vSToItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70.vICMSST;
                                fundoCombPobreza = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70.vFCPST;
                            }

                            BaseCalc = 0M;
                            var valorIcms = 0M;
                            var cstItem = "";

                            // The chain takes the first group present in the order 10, 00, 20, 30,
                            // 40, 60, 70, SN202, SN102. For ICMS60, the value stored as ValorIcms
                            // is vICMSST. For SN202, valorIcms stays 0 and vSToItem is replaced by
                            // that group's vICMSST. For SN102, the CSOSN is stored in cstItem.
                            if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS10 != null)
                            {
                                BaseCalc = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS10.vBC ?? "0", CultureInfo.InvariantCulture);
                                valorIcms = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS10.vICMS ?? "0", CultureInfo.InvariantCulture);
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS10.CST ?? "";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS00 != null)
                            {
                                BaseCalc = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS00.vBC ?? "0", CultureInfo.InvariantCulture);
                                valorIcms = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS00.vICMS ?? "0", CultureInfo.InvariantCulture);
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS00.CST ?? "";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS20 != null)
                            {
                                BaseCalc = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS20.vBC ?? "0", CultureInfo.InvariantCulture);
                                valorIcms = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS20.vICMS ?? "0", CultureInfo.InvariantCulture);
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS20.CST ?? "";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS30 != null)
                            {
                                BaseCalc = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS30.vBC ?? "0", CultureInfo.InvariantCulture);
                                valorIcms = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS30.vICMS ?? "0", CultureInfo.InvariantCulture);
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS30.CST ?? "";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS40 != null)
                            {
                                BaseCalc = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS40.vBC ?? "0", CultureInfo.InvariantCulture);
                                valorIcms = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS40.vICMS ?? "0", CultureInfo.InvariantCulture);
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS40.CST ?? "";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS60 != null)
                            {
                                BaseCalc = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS60.vBC ?? "0", CultureInfo.InvariantCulture);
                                valorIcms = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS60.vICMSST ?? "0", CultureInfo.InvariantCulture);
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS60.CST ?? "";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70 != null)
                            {
                                BaseCalc = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70.vBC ?? "0", CultureInfo.InvariantCulture);
                                valorIcms = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70.vICMS ?? "0", CultureInfo.InvariantCulture);
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70.CST ?? "";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMSSN202 != null)
                            {
                                // Simples Nacional (CSOSN 202)
                                BaseCalc = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMSSN202.vBC ?? "0", CultureInfo.InvariantCulture);
                                vSToItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMSSN202.vICMSST ?? "0";
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMSSN202.CST ?? "";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMSSN102 != null)
                            {
                                BaseCalc = 0M;
                                valorIcms = 0M;
                                cstItem = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMSSN102.CSOSN ?? "";
                            }

                            // === Captura da desoneração vinda do XML (vICMSDeson / motDesICMS / indDeduzDeson) ===
                            decimal vICMSDeson = 0;
                            string motDesICMS = "";         // motivo da desoneração (código) - salvo como string
                            bool indDeduzDeson = false;     // indica se o valor deve ser deduzido

                            // Verificar primeiro em ICMS20, depois ICMS30, ICMS40, ICMS70, ICMS90
                            if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS20 != null)
                            {
                                vICMSDeson = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS20.vICMSDeson ?? "0", CultureInfo.InvariantCulture);
                                motDesICMS = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS20.motDesICMS ?? "";
                                indDeduzDeson = (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS20.indDeduzDeson ?? "0") == "1";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS30 != null)
                            {
                                vICMSDeson = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS30.vICMSDeson ?? "0", CultureInfo.InvariantCulture);
                                motDesICMS = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS30.motDesICMS ?? "";
                                indDeduzDeson = (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS30.indDeduzDeson ?? "0") == "1";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS40 != null)
                            {
                                vICMSDeson = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS40.vICMSDeson ?? "0", CultureInfo.InvariantCulture);
                                motDesICMS = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS40.motDesICMS ?? "";
                                indDeduzDeson = (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS40.indDeduzDeson ?? "0") == "1";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70 != null)
                            {
                                vICMSDeson = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70.vICMSDeson ?? "0", CultureInfo.InvariantCulture);
                                motDesICMS = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70.motDesICMS ?? "";
                                indDeduzDeson = (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS70.indDeduzDeson ?? "0") == "1";
                            }
                            else if (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS90 != null)
                            {
                                vICMSDeson = Convert.ToDecimal(notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS90.vICMSDeson ?? "0", CultureInfo.InvariantCulture);
                                motDesICMS = notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS90.motDesICMS ?? "";
                                indDeduzDeson = (notaFiscal.NFe.InfNFe.dets[i].imposto.ICMS.ICMS90.indDeduzDeson ?? "0") == "1";
                            }

                            // Ajusta o valor unitário caso seja aplicada a regra (abatimento)
                            decimal parsedVProd = Convert.ToDecimal(vprodItem ?? "0", CultureInfo.InvariantCulture);
                            decimal parsedQtdeDesc = Convert.ToDecimal(qtdeItem ?? "0", CultureInfo.InvariantCulture);

                            // When deduction applies, the exempted value comes off the product
                            // total and the unit cost is recomputed. For example, vProd 100.00,
                            // qCom 4 and vICMSDeson 10 give vProd "90.00" and unit "22.5". With a
                            // zero quantity, only the total is reduced.
                            if (indDeduzDeson && vICMSDeson > 0)
                            {
                                parsedVProd -= vICMSDeson;
                                if (parsedQtdeDesc > 0) unitItem = (parsedVProd / parsedQtdeDesc).ToString("0.##########", CultureInfo.InvariantCulture);
                                vprodItem = parsedVProd.ToString("0.00", CultureInfo.InvariantCulture);
                            }

                            // FRETE: incluso no custo unitário da mercadoria
                            decimal parsedUnit = Convert.ToDecimal(unitItem ?? "0", CultureInfo.InvariantCulture);
                            if (parsedQtdeDesc > 0 && pvFrete > 0)
                            {
                                parsedUnit += pvFrete / parsedQtdeDesc;
                                unitItem = parsedUnit.ToString("0.##########", CultureInfo.InvariantCulture);
                            }

                            // Adiciona aos itens pendentes da entrada
                            descItem = descItem.Replace("'", "");
                            // CustoNota carries the unit cost after any exemption deduction and
                            // freight. TotalProduto is vProd after deduction but without freight,
                            // and supplier code and name come from the lookup above.
                            itensPendentesXml.Add(new ItemEntradaXml
                            {
                                CustoNota = unitItem,
                                QuantidadeNota = qtdeItem,
                                DescontoNota = descontoimportaxml,
                                UnidadeNota = unidItem,
                                NomeProdutoNota = descItem,
                                CodigoProdutoNota = codItem,
                                CodigoBarraNota = codBarras,
                                NcmNota = ncmItem,
                                CodigoFornecedor = cpAtual,
                                NomeFornecedor = nomeAtual,
                                OutrasDespesasItem = outrasdespesasimportaxml,
                                Cfop = cfopItem,
                                IcmsStNota = vST,
                                QuantidadeItensNota = n,
                                NcmXml = ncmItem,
                                IpiNota = vIPI,
                                OutrasDespesasNota = OutrasDesp,
                                IcmsStItem = vSToItem,
                                IpiItem = ipiItem,
                                BaseIpi = vBasUnit,
                                ValorIpi = basecalcIpi,
                                BaseIcms = BaseCalc,
                                ValorIcms = valorIcms,
                                Cst = cstItem,
                                TotalProduto = vprodItem,
                                FundoCombatePobreza = fundoCombPobreza
                            });
                        }
                    }

                    // This runs after the loop even when the flag was cleared, in which case the
                    // queue is empty.
                    ProcessarProximoItemXml();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("XML não é válido!" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("XML não é válido!" + ex.Message);
            }
        }


        //Se o desconto for alterado, recalcula o valor dos itens
        private void txbDesconto_Leave(object sender, EventArgs e)
        {
            // Leaving the discount box triggers calculaValores so item values reflect the new
            // discount.
            calculaValores();
        }

        private void EntradaMercadoria_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog result is compared as uppercase text with "YES". Confirming stops any
            // import in progress and discards the queued XML items. Answering No cancels the
            // close.
            if (
                MessageBox
                    .Show(@"Confirma Saída da Entrada de Mercadoria?", @"Entrada de Mercadoria", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                    .ToString()
                    .ToUpper() == "YES")
            {
                continuaimportando = false;
                itensPendentesXml.Clear();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Leaving the total-cost box derives the unit cost from it.
        /// </summary>
        private void txbCustoTotal_Leave(object sender, EventArgs e)
        {
            calculaCustoUnitario();
        }

        private void calculaCustoUnitario()
        {
            // An empty quantity becomes "1" and an empty total becomes "0,00". Both are parsed
            // with the current culture, so the comma in "0,00" is read as a decimal separator
            // there.
            if (txbQuantidade.Text == "") txbQuantidade.Text = "1";
            if (txbCustoTotal.Text == "") txbCustoTotal.Text = "0,00";
            var qtde = decimal.Parse(txbQuantidade.Text);
            var cTotal = decimal.Parse(txbCustoTotal.Text);
            // For example, a total of 10,00 over a quantity of 4 gives 2,50 in N2 format. A zero
            // or negative quantity leaves the unit cost box unchanged.
            if (qtde > 0)
            {
                var custoUnit = cTotal / qtde;
                txbPrecoCusto.Text = custoUnit.ToString("N2");
            }
        }

        /// <summary>
        /// Loads the products chosen in the pre-entry dialog as new rows of dgvProduto, with
        /// descriptions, prices and stock read per product.
        /// </summary>
        private void importarPréEntradaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var preEntradaForm = new PreEntradaMercadoria();
                preEntradaForm.ShowDialog();

                // The selection is read after the modal dialog closes, whatever button closed it.
                // An empty selection adds nothing.
                var produtosSelecionados = preEntradaForm.ProdutosSelecionados;

                if (produtosSelecionados.Count > 0)
                {
                    // iten numbers the added rows from 1, and it increments once per product.
                    iten = 1;

                    foreach (var produto in produtosSelecionados)
                    {
                        // Buscar detalhes do produto no banco de dados
                        conn.desconectar();
                        // Price and stock are joined and filtered by the current company, with the
                        // same @CodEmp value used for both tables. If no row matches, the
                        // description and unit stay empty and the prices and stock stay zero.
                        var sql = @"select Descricao, Unidade, pre.PrecoVenda, pre.PrecoVendaPrazo, est.EstoqueAtual from Produto prd join ProdutoPreco pre on prd.Codigo = pre.CodProduto join ProdutoEstoque est on est.CodProduto = prd.Codigo where prd.Codigo = @CodProduto and pre.CodEmp = @CodEmp and est.CodEmp = @CodEmp";
                        var cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@CodProduto", Convert.ToString((object)produto.CodProduto));
                        cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                        conn.conectar();
                        var dr = cmd.ExecuteReader();

                        string unidade = "";
                        string descricao = "";
                        decimal precoVenda = 0;
                        decimal precoAPrazo = 0;
                        decimal estoqueAtual = 0;

                        if (dr.HasRows)
                        {
                            // If several rows match, the values from the last row read are kept.
                            // decimal.Parse uses the current culture on the database values' text.
                            while (dr.Read())
                            {
                                unidade = dr["Unidade"].ToString();
                                descricao = dr["Descricao"].ToString();
                                precoVenda = decimal.Parse(dr["PrecoVenda"].ToString());
                                precoAPrazo = decimal.Parse(dr["PrecoVendaPrazo"].ToString());
                                estoqueAtual = decimal.Parse(dr["EstoqueAtual"].ToString());
                            }
                        }

                        conn.desconectar();

                        // Calcular valores
                        var total = produto.PrecoCusto * produto.Quantidade;
                        var valMargemVenda = precoVenda - produto.PrecoCusto;
                        var valPercentualMargem = 0M;
                        if (total > 0) valPercentualMargem = valMargemVenda / produto.PrecoCusto * 100;

                        // Adicionar ao DataGridView
                        dgvProduto.Rows.Add(
                            iten,
                            produto.CodProduto,
                            descricao,
                            unidade,
                            produto.PrecoCusto.ToString("N2"), // Custo
                            produto.Quantidade.ToString("N3"), // Quantidade
                            total.ToString("N2"), // Total
                            produto.PrecoCusto.ToString("N2"), // ValorBCICMS
                            precoVenda.ToString("N2"), // Venda
                            valPercentualMargem.ToString("N2"), // PercentualMargem
                            estoqueAtual.ToString("N2"), // EstoqueAtual
                            "0", // Icms
                            produto.PrecoCusto.ToString("N2"), // TotalLiquido
                            txbLote.Text, // Lote
                            txbDataValidade.Text, // DataValidade
                            precoAPrazo.ToString("N2"), // PrecoAPrazo
                            "0", // Desconto
                            "0", // Frete
                            "0", // OutrasDespesas
                            "0", // ICMSSt
                            "", // Aliquota
                            "", // Cfop
                            "", // Cst
                            "", // Cea
                            "", // CustoOriginalNota
                            produto.CodigoEntradaMercadoriaD); // EntradaMercadoriaD

                        dgvProduto.ClearSelection();
                        // itenrodape counts rows for the footer and iten advances the row number.
                        itenrodape++;
                        iten++;
                    }

                    // Totals are recalculated once after all selected products have been added.
                    calculaValores();
                    atualizaTotais();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error on database values, is shown and stops
                // adding the remaining products.
                MessageBox.Show(ex.Message, "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolLimpar_Click_1(object sender, EventArgs e)
        {
            // Clears the form through limpatela.
            limpatela();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer
            // path, before the base Form disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
