/*
 * Provides the SQL Server data access for returning purchased goods to a supplier, using the
 * supplier invoice XML stored for a stock entry. ListarEntradas finds candidate entries.
 * CarregarEntrada turns one entry's XML into a NotaOrigemDevolucao and links each item to its
 * product, entry line, type 2 tax rule and remaining balance; a failure on one item is recorded as
 * that item's Bloqueio instead of ending the load. On save, BloquearEmpresa, ValidarOrigem and
 * SalvarContexto run on the caller's connection and transaction: the lock serializes writers per
 * company, the validation reloads the origin and compares it with the saved selection, and the
 * save replaces the stored context and item rows. Methods without a connection parameter open and
 * dispose their own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
namespace Principal.Classes
{
    public sealed class DevolucaoXmlRepositorio
    {
        /// <summary>
        /// Template that is never opened. It is cloned for each operation, so calls never share one
        /// SqlConnection instance.
        /// </summary>
        private readonly SqlConnection conexaoModelo;
        public DevolucaoXmlRepositorio(string connectionString)
        {
            conexaoModelo = new SqlConnection(connectionString);
        }
        /// <summary>
        /// Keeps a clone of the caller's connection, so disposing or opening the caller's instance
        /// later does not affect this repository.
        /// </summary>
        public DevolucaoXmlRepositorio(SqlConnection conexaoOriginal)
        {
            if (conexaoOriginal == null) throw new ArgumentNullException("conexaoOriginal");
            conexaoModelo = (SqlConnection)((ICloneable)conexaoOriginal).Clone();
        }
        private SqlConnection CriarConexao()
        {
            return (SqlConnection)((ICloneable)conexaoModelo).Clone();
        }
        /// <summary>
        /// Returns an open connection that the caller owns and must dispose. If Open fails, the
        /// clone is disposed before the exception is rethrown.
        /// </summary>
        public SqlConnection Abrir()
        {
            SqlConnection c = CriarConexao();
            try { c.Open(); return c; }
            catch { c.Dispose(); throw; }
        }
        public static SqlCommand Comando(SqlConnection c, SqlTransaction t, string sql, params object[] parametros)
        {
            SqlCommand cmd = new SqlCommand(sql, c, t);
            for (int i = 0; i < parametros.Length; i += 2) cmd.Parameters.AddWithValue((string)parametros[i], parametros[i + 1] ?? DBNull.Value);
            return cmd;
        }
        /// <summary>
        /// Returns up to 300 entries, newest first. Each has a non-blank ChaveXML, at least one
        /// EntradaD row, a non-empty stored XML and an active supplier. An empty pesquisa disables
        /// the text filter; otherwise it matches a supplier-name substring, an exact note number or
        /// an exact key. A null cnpjFornecedor becomes '' and disables the supplier filter.
        /// pesquisa itself must not be null, because it is trimmed.
        /// </summary>
        public DataTable ListarEntradas(int empresa, string pesquisa, string cnpjFornecedor)
        {
            using (SqlConnection c = Abrir())
            using (SqlCommand cmd = Comando(c, null, @"
SELECT TOP (300) e.Codigo, e.DataEntrada, e.NumeroNota, e.NomeFornecedor,
 e.ChaveXML, e.TotalEntrada, e.CodFornecedor
FROM EntradaC e
INNER JOIN Fornecedor f ON f.Codigo=e.CodFornecedor AND f.Inativo='N'
WHERE e.CodEmp=@empresa AND NULLIF(LTRIM(RTRIM(e.ChaveXML)),'') IS NOT NULL
 AND EXISTS (SELECT 1 FROM EntradaD d WHERE d.CodigoEntradaC=e.Codigo AND d.CodEmp=@empresa)
 AND EXISTS (SELECT 1 FROM NotaFiscalFornecedor n
  WHERE n.CodEmp=e.CodEmp AND n.Chave=e.ChaveXML AND NULLIF(CONVERT(nvarchar(max),n.XML),'') IS NOT NULL)
 AND (@cnpj='' OR REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(f.CPF,'.',''),'/',''),'-',''),' ',''),',','')=@cnpj)
 AND (@pesquisa='' OR e.NomeFornecedor LIKE @like OR CONVERT(varchar(30),e.NumeroNota)=@pesquisa OR e.ChaveXML=@pesquisa)
ORDER BY e.DataEntrada DESC,e.Codigo DESC", "@empresa", empresa, "@pesquisa", pesquisa.Trim(), "@like", "%" + pesquisa.Trim() + "%", "@cnpj", cnpjFornecedor ?? ""))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd)) { DataTable t = new DataTable(); da.Fill(t); return t; }
        }
        public NotaOrigemDevolucao CarregarEntrada(int empresa, int entrada, string cnpjEmpresa, string cnpjAtual, int notaAtual)
        {
            using (SqlConnection c = Abrir())
                return CarregarEntrada(c, null, empresa, entrada, cnpjEmpresa, cnpjAtual, notaAtual);
        }
        /// <summary>
        /// Shared by the public load and by ValidarOrigem, so selection and save-time checks
        /// compute balances and links the same way. Checks before the item loop are not caught
        /// here. Checks inside the loop only mark the item.
        /// </summary>
        private NotaOrigemDevolucao CarregarEntrada(SqlConnection c, SqlTransaction tx, int empresa, int entrada, string cnpjEmpresa, string cnpjAtual, int notaAtual)
        {
            string xml = null, chave = null; int fornecedor = 0;
            // When several NotaFiscalFornecedor rows share the key, the subquery takes the
            // non-empty XML with the highest Codigo.
            using (SqlCommand cmd = Comando(c, tx, @"
SELECT e.ChaveXML,e.CodFornecedor,
 (SELECT TOP (1) CONVERT(nvarchar(max),n.XML) FROM NotaFiscalFornecedor n
  WHERE n.CodEmp=e.CodEmp AND n.Chave=e.ChaveXML AND NULLIF(CONVERT(nvarchar(max),n.XML),'') IS NOT NULL ORDER BY n.Codigo DESC) Xml
FROM EntradaC e WHERE e.CodEmp=@empresa AND e.Codigo=@entrada",
                "@empresa", empresa, "@entrada", entrada))
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                DevolucaoXml.Exigir(r.Read(), "Entrada nao encontrada nesta empresa.");
                // The key is trimmed here so the comparison below is not defeated by padding in
                // EntradaC.ChaveXML. A NULL Xml column becomes an empty string and is caught by
                // the next check.
                chave = Convert.ToString(r["ChaveXML"]).Trim(); xml = Convert.ToString(r["Xml"]);
                fornecedor = Convert.ToInt32(r["CodFornecedor"]);
            }
            DevolucaoXml.Exigir(!string.IsNullOrWhiteSpace(xml), "XML nao encontrado ou vazio em NotaFiscalFornecedor para a chave " + chave + " e empresa " + empresa + ".");
            NotaOrigemDevolucao nota = NotaOrigemDevolucao.Carregar(xml, cnpjEmpresa);
            nota.CodigoEntrada = entrada; nota.CodigoFornecedor = fornecedor;
            DevolucaoXml.Exigir(nota.Chave == chave, "Chave da entrada diverge do XML gravado.");
            // An empty cnpjAtual skips this check. ValidarOrigem passes the saved supplier CNPJ,
            // so an entry switched to another supplier fails at save time.
            DevolucaoXml.Exigir(string.IsNullOrEmpty(cnpjAtual) || nota.CnpjFornecedor == cnpjAtual, "A nota pertence a outro CNPJ de fornecedor.");
            // The supplier row feeds UF and contributor type into each item's tax lookup. It is
            // loaded once per entry.
            DataRow fornecedorRow = BuscarFornecedor(c, tx, fornecedor, nota.CnpjFornecedor);
            List<string> referencias = new List<string>();
            // Return-purpose notes that reference this key but have no NotaFiscalDevolucaoXml row
            // are not counted in the per-item balance. Any such note, except cancelled or voided
            // ones and the current note, therefore blocks the entire entry. Up to 10 are listed in
            // the message. The 'DEVOLUÇÃO' literal must match the stored Finalidade exactly.
            using (SqlCommand cmd = Comando(c, tx, @"
SELECT DISTINCT TOP (10) n.Codigo,n.NumeroNota,n.Status,n.ModeloNota
FROM NotaFiscalChaveReferenciada r
INNER JOIN NotaFiscalC n ON n.Codigo=r.CodNotaFiscalC AND n.CodEmp=r.CodEmp
WHERE r.CodEmp=@empresa AND r.ChaveReferenciada=@chave AND n.Codigo<>@atual
AND n.Finalidade=@finalidade AND n.Status NOT IN ('CANCELADA','INUTILIZADA')
AND NOT EXISTS(SELECT 1 FROM NotaFiscalDevolucaoXml x WHERE x.CodEmp=n.CodEmp AND x.CodNotaFiscalC=n.Codigo)
ORDER BY n.Codigo DESC", "@empresa", empresa, "@chave", nota.Chave, "@atual", notaAtual, "@finalidade", "DEVOLUÇÃO"))
            using (SqlDataReader r = cmd.ExecuteReader())
                while (r.Read()) referencias.Add("Codigo " + Convert.ToString(r["Codigo"]) + " | Nota " + Convert.ToString(r["NumeroNota"]) + " | Status " + Convert.ToString(r["Status"]) + " | Modelo " + Convert.ToString(r["ModeloNota"]));
            DevolucaoXml.Exigir(referencias.Count == 0, "Existe nota com finalidade de devolucao referenciando esta chave, sem controle de saldo por item. Isso tambem inclui notas PENDENTES; nao significa necessariamente uma devolucao autorizada." + Environment.NewLine + "Empresa: " + empresa + " | Chave: " + nota.Chave + Environment.NewLine + string.Join(Environment.NewLine, referencias) + Environment.NewLine + "Confira os registros acima. Se for um rascunho, abra a nota pendente para revisar. Se a referencia estiver incorreta, corrija-a no cadastro da nota antes de tentar novamente.");
            foreach (ItemDevolucaoXml it in nota.Itens)
            {
                it.CodigoEntrada = entrada;
                // IPI is treated as returned only when the item's vIPI under imposto/IPI/IPITrib
                // is greater than zero. A missing tag or a zero value gives false.
                it.IpiComoDevolvido = DevolucaoXml.Numero(DevolucaoXml.Ler(it.XmlOriginal), "imposto/IPI/IPITrib/vIPI") > 0m;
                // Only InvalidOperationException is turned into a per-item block, so the other
                // items still load and can be shown with their reason.
                try
                {
                    using (SqlCommand cmd = Comando(c, tx, @"
SELECT pf.CodProduto,pf.QuantidadeEmbalagem,p.PermiteDecimal FROM ProdutoFornecedor pf
INNER JOIN Produto p ON p.Codigo=pf.CodProduto AND p.Ativo='S'
WHERE pf.CodFornecedor=@fornecedor AND CONVERT(varchar(100),pf.CodProdutoFornecedor)=@produto",
                        "@fornecedor", fornecedor, "@produto", it.CodigoFornecedorProduto))
                    using (SqlDataReader r = cmd.ExecuteReader())
                    {
                        DevolucaoXml.Exigir(r.Read(), "Produto sem vinculo em ProdutoFornecedor.");
                        it.CodigoProduto = Convert.ToInt32(r["CodProduto"]);
                        // Any PermiteDecimal value other than 'N' allows fractional stock
                        // quantities, including NULL, which converts to an empty string.
                        it.PermiteDecimalEstoque = Convert.ToString(r["PermiteDecimal"]) != "N";
                        // A second row means the supplier code maps to more than one active
                        // product, which is rejected rather than picking one.
                        DevolucaoXml.Exigir(!r.Read(), "Mais de um vinculo de produto para este fornecedor/codigo.");
                    }
                    decimal qtdEntrada = 0m; bool localizado = false;
                    using (SqlCommand cmd = Comando(c, tx, @"
SELECT Codigo,Quantidade,CONVERT(varchar(100),Iten) ItemOriginal FROM EntradaD
WHERE CodigoEntradaC=@entrada AND CodEmp=@empresa AND CodProduto=@produto", "@entrada", entrada, "@empresa", empresa, "@produto", it.CodigoProduto))
                    using (SqlDataReader r = cmd.ExecuteReader()) while (r.Read())
                    {
                        // Iten is parsed as an integer and must equal the XML item sequence. Rows
                        // that are non-numeric or have another sequence are skipped, and exactly
                        // one matching row with a positive quantity is required.
                        int sequencia; if (!int.TryParse(Convert.ToString(r["ItemOriginal"]), NumberStyles.Integer, CultureInfo.InvariantCulture, out sequencia) || sequencia != it.ItemOriginal) continue;
                        DevolucaoXml.Exigir(!localizado, "Quantidade de entrada invalida ou item de entrada ambiguo."); localizado = true;
                        it.CodigoEntradaItem = Convert.ToInt32(r["Codigo"]); qtdEntrada = Convert.ToDecimal(r["Quantidade"]);
                        DevolucaoXml.Exigir(qtdEntrada > 0m, "Quantidade de entrada invalida ou item de entrada ambiguo.");
                    }
                    DevolucaoXml.Exigir(localizado, "Item original nao localizado em EntradaD.Iten. Confirme como a importacao grava a numeracao.");
                    // This ratio converts XML quantities to stock units. For example, 2 boxes in
                    // the XML entered as 24 units gives 12. A zero QuantidadeOriginal raises
                    // DivideByZeroException, which the catch below does not turn into a block.
                    it.FatorEstoque = qtdEntrada / it.QuantidadeOriginal;
                    CarregarTributacaoItem(c, tx, it, empresa, fornecedorRow);
                    // The balance is the XML quantity minus what other active return notes already
                    // reserved for this key and item, excluding the current note so that editing
                    // does not count itself. For example, 10 minus 4 reserved gives 6. A negative
                    // result is clamped to zero, and zero blocks the item.
                    it.Saldo = it.QuantidadeOriginal - QuantidadeReservada(c, tx, empresa, it.Chave, it.ItemOriginal, notaAtual);
                    // This snapshot of other notes' reserved values is stored with the selection
                    // and compared as a string in ValidarOrigem, to detect concurrent changes.
                    it.XmlValoresAnteriores = ValoresReservados(c, tx, empresa, it.Chave, it.ItemOriginal, notaAtual);
                    if (it.Saldo < 0m) it.Saldo = 0m;
                    if (it.Saldo == 0m) it.Bloqueio = "Item sem saldo para devolucao.";
                }
                catch (InvalidOperationException ex) { it.Bloqueio = ex.Message; }
            }
            return nota;
        }
        /// <summary>
        /// Chooses the single type 2 TributacaoD row for the company and the product's tax group
        /// whose UF and contributor type match the supplier. Zero matches reports up to 8 distinct
        /// UF/contributor pairs that do exist. More than one match is also rejected.
        /// </summary>
        private static void CarregarTributacaoItem(SqlConnection c, SqlTransaction tx, ItemDevolucaoXml item, int empresa, DataRow fornecedor)
        {
            string uf = Convert.ToString(fornecedor["UF"]).Trim().ToUpperInvariant();
            string contribuinte = Convert.ToString(fornecedor["CodTipoContribuinte"]).Trim();
            string ctx = "Produto " + item.CodigoProduto + " | Empresa " + empresa + " | Tipo de nota 2 | UF " + (uf == "" ? "nao informada" : uf) + " | Contribuinte " + (contribuinte == "" ? "nao informado" : contribuinte);
            DevolucaoXml.Exigir(uf != "" && contribuinte != "", ctx + ". Complete UF e tipo de contribuinte no cadastro do fornecedor.");
            using (SqlCommand cmd = Comando(c, tx, @"
SELECT b.UF,b.CodTipoContribuinte,b.CFOP,b.CSOSN,c.Descricao
FROM Produto p INNER JOIN TributacaoD b ON b.CodTributacaoC=p.CodTributacao
LEFT JOIN CFOP c ON c.CFOP=b.CFOP
WHERE p.Codigo=@produto AND b.CodEmp=@empresa AND b.CodTipoNotaFiscal=2", "@produto", item.CodigoProduto, "@empresa", empresa))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                DataTable t = new DataTable(); da.Fill(t);
                // UF is compared ignoring case. The contributor type must match exactly after
                // trimming.
                var regras = t.Rows.Cast<DataRow>().Where(r => string.Equals(Convert.ToString(r["UF"]).Trim(), uf, StringComparison.OrdinalIgnoreCase) && Convert.ToString(r["CodTipoContribuinte"]).Trim() == contribuinte).ToList();
                string disponiveis = string.Join("; ", t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["UF"]).Trim() + "/contribuinte " + Convert.ToString(r["CodTipoContribuinte"]).Trim()).Distinct().Take(8));
                DevolucaoXml.Exigir(regras.Count > 0, ctx + ". Sem tributacao correspondente em TributacaoD. " + (t.Rows.Count == 0 ? "Nenhuma regra tipo 2 nesta empresa para a tributacao vinculada ao produto." : "Regras tipo 2 cadastradas: " + disponiveis + ".") + " Corrija o cadastro e clique em Atualizar tributacao.");
                DevolucaoXml.Exigir(regras.Count == 1, ctx + ". Mais de uma regra correspondente em TributacaoD.");
                DataRow regra = regras[0];
                item.Cfop = Convert.ToString(regra["CFOP"]);
                item.DescricaoCfop = Convert.ToString(regra["Descricao"]);
                string cst = Convert.ToString(regra["CSOSN"]).Trim();
                // The CSOSN column carries the CST or CSOSN code, which is required before the
                // ICMS treatment is applied to the item XML.
                DevolucaoXml.Exigir(cst != "", ctx + ". CST/CSOSN nao configurado na tributacao tipo 2.");
                item.CodigoTributacaoICMS = cst;
                DevolucaoXmlTributacao.AplicarICMS(DevolucaoXml.Ler(item.XmlOriginal), cst);
            }
        }
        public DataRow BuscarFornecedor(int fornecedor, string cnpj)
        {
            using (SqlConnection c = Abrir()) return BuscarFornecedor(c, null, fornecedor, cnpj);
        }
        /// <summary>
        /// Requires exactly one active supplier with that code whose CPF, with dots, slashes,
        /// hyphens, spaces and commas removed, equals cnpj. The inner join on Cidade means a
        /// supplier without a matching city row is not found.
        /// </summary>
        private DataRow BuscarFornecedor(SqlConnection c, SqlTransaction tx, int fornecedor, string cnpj)
        {
            using (SqlCommand cmd = Comando(c, tx, @"
SELECT f.*,ci.IBGE FROM Fornecedor f INNER JOIN Cidade ci ON ci.Codigo=f.CodCidade
WHERE f.Codigo=@fornecedor AND f.Inativo='N'
AND REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(f.CPF,'.',''),'/',''),'-',''),' ',''),',','')=@cnpj",
                "@fornecedor", fornecedor, "@cnpj", cnpj))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            { DataTable t = new DataTable(); da.Fill(t); DevolucaoXml.Exigir(t.Rows.Count == 1, "Fornecedor da entrada nao confere com o CNPJ do XML ou esta inativo."); return t.Rows[0]; }
        }
        /// <summary>
        /// Sums quantities from other active return notes for the same key and item. COALESCE gives
        /// 0 when there are none.
        /// </summary>
        private static decimal QuantidadeReservada(SqlConnection c, SqlTransaction tx, int empresa, string chave, int item, int notaAtual)
        {
            using (SqlCommand cmd = Comando(c, tx, @"
SELECT COALESCE(SUM(d.Quantidade),0) FROM NotaFiscalDevolucaoXmlItem d
INNER JOIN NotaFiscalC n ON n.Codigo=d.CodNotaFiscalC AND n.CodEmp=d.CodEmp
WHERE d.CodEmp=@empresa AND d.ChaveOrigem=@chave AND d.ItemOrigem=@item
AND d.CodNotaFiscalC<>@atual AND n.Status NOT IN ('CANCELADA','INUTILIZADA')",
                "@empresa", empresa, "@chave", chave, "@item", item, "@atual", notaAtual))
                return Convert.ToDecimal(cmd.ExecuteScalar());
        }
        public ContextoDevolucaoXml CarregarContexto(int empresa, int codigoNota)
        {
            using (SqlConnection c = Abrir()) return CarregarContexto(c, null, empresa, codigoNota);
        }
        /// <summary>
        /// Adds up every leaf value element, named with a leading "v" apart from unit prices and
        /// vAliqProd, from other active returns of this key and item, grouped by path. For example,
        /// vProd 30 and 20 in two notes gives soma 50. A non-numeric value throws during parsing.
        /// </summary>
        private static string ValoresReservados(SqlConnection c, SqlTransaction tx, int empresa, string chave, int item, int notaAtual)
        {
            Dictionary<string, decimal> soma = new Dictionary<string, decimal>();
            using (SqlCommand cmd = Comando(c, tx, @"
SELECT CONVERT(nvarchar(max),d.XmlCalculado) Xml FROM NotaFiscalDevolucaoXmlItem d
INNER JOIN NotaFiscalC n ON n.Codigo=d.CodNotaFiscalC AND n.CodEmp=d.CodEmp
WHERE d.CodEmp=@empresa AND d.ChaveOrigem=@chave AND d.ItemOrigem=@item AND d.CodNotaFiscalC<>@atual
AND n.Status NOT IN ('CANCELADA','INUTILIZADA')", "@empresa", empresa, "@chave", chave, "@item", item, "@atual", notaAtual))
            using (SqlDataReader r = cmd.ExecuteReader()) while (r.Read())
                foreach (var e in DevolucaoXml.Ler(Convert.ToString(r["Xml"])).Descendants().Where(e => !e.HasElements))
                {
                    string name = e.Name.LocalName;
                    if (!name.StartsWith("v", StringComparison.Ordinal) || name == "vUnCom" || name == "vUnTrib" || name == "vAliqProd") continue;
                    string caminho = ItemDevolucaoXml.Caminho(e); decimal atual; soma.TryGetValue(caminho, out atual); soma[caminho] = atual + decimal.Parse(e.Value, CultureInfo.InvariantCulture);
                }
            // Entries are ordered by path and written without formatting, so equal totals always
            // give the same string.
            return new System.Xml.Linq.XElement("Acumulado", soma.OrderBy(p => p.Key).Select(p => new System.Xml.Linq.XElement("Valor", new System.Xml.Linq.XAttribute("caminho", p.Key), new System.Xml.Linq.XAttribute("soma", p.Value)))).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
        }
        /// <summary>
        /// Returns null when the note has no stored context. It rejects a context whose embedded
        /// company or note code differs from the row it was read from.
        /// </summary>
        public static ContextoDevolucaoXml CarregarContexto(SqlConnection c, SqlTransaction tx, int empresa, int codigoNota)
        {
            using (SqlCommand cmd = Comando(c, tx, "SELECT CONVERT(nvarchar(max),ContextoXml) FROM NotaFiscalDevolucaoXml WHERE CodEmp=@empresa AND CodNotaFiscalC=@nota", "@empresa", empresa, "@nota", codigoNota))
            { object v = cmd.ExecuteScalar(); if (v == null || v == DBNull.Value) return null; ContextoDevolucaoXml ctx = ContextoDevolucaoXml.Desserializar(Convert.ToString(v)); DevolucaoXml.Exigir(ctx.CodigoEmpresa == empresa && ctx.CodigoNota == codigoNota, "Metadados de devolucao pertencem a outra nota/empresa."); return ctx; }
        }
        /// <summary>
        /// Reloads each origin entry in the caller's transaction and requires that nothing the
        /// selection depended on has changed: supplier, item links, blocks, balance, stock factor,
        /// decimal rule, reserved-values snapshot, CFOP and origin content. After BloquearEmpresa
        /// in the same transaction, another writer that takes the same lock cannot change balances
        /// until commit or rollback.
        /// </summary>
        public void ValidarOrigem(SqlConnection c, SqlTransaction tx, ContextoDevolucaoXml contexto)
        {
            foreach (IGrouping<int, ItemDevolucaoXml> g in contexto.Itens.GroupBy(i => i.CodigoEntrada))
            {
                NotaOrigemDevolucao n = CarregarEntrada(c, tx, contexto.CodigoEmpresa, g.Key, contexto.CnpjEmpresa, contexto.CnpjFornecedor, contexto.CodigoNota);
                DevolucaoXml.Exigir(n.CodigoFornecedor == contexto.CodigoFornecedor, "Fornecedor da entrada alterado.");
                foreach (ItemDevolucaoXml item in g)
                {
                    // SingleOrDefault throws if the reloaded entry has two items with the same
                    // sequence number.
                    ItemDevolucaoXml atual = n.Itens.SingleOrDefault(i => i.ItemOriginal == item.ItemOriginal);
                    DevolucaoXml.Exigir(atual != null && atual.Chave == item.Chave && atual.CodigoProduto == item.CodigoProduto && atual.CodigoEntradaItem == item.CodigoEntradaItem, "Vinculo de origem alterado.");
                    DevolucaoXml.Exigir(string.IsNullOrEmpty(atual.Bloqueio), atual.Bloqueio);
                    // Quantidade is checked against the freshly computed balance, which excludes
                    // this note's own earlier reservation.
                    DevolucaoXml.Exigir(item.Quantidade <= atual.Saldo && item.FatorEstoque == atual.FatorEstoque && item.PermiteDecimalEstoque == atual.PermiteDecimalEstoque, "Saldo ou fator/regra de estoque alterado. Reabra a selecao.");
                    DevolucaoXml.Exigir(item.XmlValoresAnteriores == atual.XmlValoresAnteriores, "Outra devolucao alterou os valores reservados. Reabra a selecao.");
                    DevolucaoXml.Exigir(DevolucaoXmlTributacao.CfopValido(item.Cfop), "CFOP informado nao e de devolucao de compra.");
                    ValidarConteudoOrigem(atual, item);
                }
            }
        }
        /// <summary>
        /// Compares the IPI flag, the trimmed CST/CSOSN (null counts as empty) and the origin XML
        /// of the saved item against the reloaded one.
        /// </summary>
        private static void ValidarConteudoOrigem(ItemDevolucaoXml atual, ItemDevolucaoXml gravado)
        {
            string ctx = "Produto " + gravado.CodigoProduto + " | Item XML " + gravado.ItemOriginal;
            DevolucaoXml.Exigir(atual.IpiComoDevolvido == gravado.IpiComoDevolvido, ctx + ". Tratamento do IPI alterado. Reabra a selecao para atualizar a devolucao.");
            string tributacaoAtual = (atual.CodigoTributacaoICMS ?? "").Trim();
            string tributacaoGravada = (gravado.CodigoTributacaoICMS ?? "").Trim();
            DevolucaoXml.Exigir(tributacaoAtual == tributacaoGravada, ctx + ". Regra fiscal alterada: CST/CSOSN gravado '" + tributacaoGravada + "', atual '" + tributacaoAtual + "'. Reabra a selecao.");
            DevolucaoXml.Exigir(XmlsDeOrigemEquivalentes(atual.XmlOriginal, gravado.XmlOriginal), ctx + ". Conteudo do XML de origem alterado. Reabra a selecao.");
        }
        /// <summary>
        /// Namespace declaration attributes are removed from both trees before comparing. XML that
        /// differs only in where xmlns is declared therefore counts as equal, while element names,
        /// attribute order and values must still match.
        /// </summary>
        private static bool XmlsDeOrigemEquivalentes(string xmlAtual, string xmlGravado)
        {
            var atual = DevolucaoXml.Ler(xmlAtual);
            var gravado = DevolucaoXml.Ler(xmlGravado);
            foreach (var e in atual.DescendantsAndSelf()) e.Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
            foreach (var e in gravado.DescendantsAndSelf()) e.Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
            return System.Xml.Linq.XNode.DeepEquals(atual, gravado);
        }
        /// <summary>
        /// Takes an exclusive application lock named "DevolucaoXml:" plus the company code. It is
        /// owned by tx, so it needs an active transaction and is released on commit or rollback.
        /// The call waits up to 10000 ms, and any negative result raises a severity 16 error to the
        /// caller.
        /// </summary>
        public static void BloquearEmpresa(SqlConnection c, SqlTransaction tx, int empresa)
        {
            using (SqlCommand cmd = Comando(c, tx, "DECLARE @r int; EXEC @r=sys.sp_getapplock @Resource=@recurso,@LockMode='Exclusive',@LockOwner='Transaction',@LockTimeout=10000; IF @r<0 RAISERROR('Outra devolucao esta sendo gravada. Tente novamente.',16,1);", "@recurso", "DevolucaoXml:" + empresa)) cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Validates the CFOP first, then looks it up by its digits only. An unregistered code is
        /// rejected.
        /// </summary>
        public string BuscarDescricaoCfop(string cfop)
        {
            DevolucaoXml.Exigir(DevolucaoXmlTributacao.CfopValido(cfop), "CFOP de devolucao invalido.");
            using (SqlConnection c = Abrir()) using (SqlCommand cmd = Comando(c, null, "SELECT Descricao FROM CFOP WHERE CFOP=@cfop", "@cfop", DevolucaoXml.Digitos(cfop)))
            { object v = cmd.ExecuteScalar(); DevolucaoXml.Exigir(v != null && v != DBNull.Value, "CFOP nao cadastrado no sistema."); return Convert.ToString(v); }
        }
        /// <summary>
        /// Table and column names go into the SQL text verbatim, and each key also names its
        /// parameter. Only values are parameterized, with null sent as DBNull.
        /// </summary>
        public static void Inserir(SqlConnection c, SqlTransaction tx, string tabela, IDictionary<string, object> campos)
        {
            string sql = "INSERT INTO " + tabela + " (" + string.Join(",", campos.Keys) + ") VALUES (" + string.Join(",", campos.Keys.Select(k => "@" + k)) + "); SELECT CAST(SCOPE_IDENTITY() AS int);";
            using (SqlCommand cmd = new SqlCommand(sql, c, tx)) { foreach (var p in campos) cmd.Parameters.AddWithValue("@" + p.Key, p.Value ?? DBNull.Value); cmd.ExecuteScalar(); }
        }
        /// <summary>
        /// Deletes the note's item rows and header, then reinserts both, so saving again replaces
        /// the previous selection instead of duplicating it.
        /// </summary>
        public static void SalvarContexto(SqlConnection c, SqlTransaction tx, ContextoDevolucaoXml contexto)
        {
            using (SqlCommand cmd = Comando(c, tx, "DELETE FROM NotaFiscalDevolucaoXmlItem WHERE CodEmp=@empresa AND CodNotaFiscalC=@nota; DELETE FROM NotaFiscalDevolucaoXml WHERE CodEmp=@empresa AND CodNotaFiscalC=@nota;", "@empresa", contexto.CodigoEmpresa, "@nota", contexto.CodigoNota))
                cmd.ExecuteNonQuery();
            Inserir(c, tx, "NotaFiscalDevolucaoXml", new Dictionary<string, object> { { "CodEmp", contexto.CodigoEmpresa }, { "CodNotaFiscalC", contexto.CodigoNota }, { "ContextoXml", contexto.Serializar() } });
            // Totals are computed from the whole context. Itens[i] is paired by position with
            // contexto.Itens[i], and Ordem stores that position starting at 1.
            TotaisDevolucaoXml totais = new TotaisDevolucaoXml(contexto);
            for (int i = 0; i < contexto.Itens.Count; i++)
            {
                ItemDevolucaoXml item = contexto.Itens[i];
                Inserir(c, tx, "NotaFiscalDevolucaoXmlItem", new Dictionary<string, object> { { "CodEmp", contexto.CodigoEmpresa }, { "CodNotaFiscalC", contexto.CodigoNota }, { "ChaveOrigem", item.Chave }, { "ItemOrigem", item.ItemOriginal }, { "CodigoEntradaC", item.CodigoEntrada }, { "CodigoEntradaD", item.CodigoEntradaItem }, { "Quantidade", item.Quantidade }, { "QuantidadeEstoque", item.QuantidadeEstoque }, { "Ordem", i + 1 }, { "XmlCalculado", totais.Itens[i].ToString(System.Xml.Linq.SaveOptions.DisableFormatting) } });
            }
        }
    }
}
