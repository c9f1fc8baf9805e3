/*
 * Stores and moves electronic service invoices (NFS-e) and their items in SQL Server, working from
 * company, client and service records. Company, client and service lookups fill in the data for a
 * new document. Salvar keeps it as an editable draft. Preparar reserves a DPS number and stores
 * the generated XML. IniciarOperacao, RegistrarRetorno and Concluir then run a submission or
 * cancellation under a ten-minute token lease. Every write that changes a note checks either the
 * stored VersaoRegistro bytes, a locked status or the lease token, so concurrent users cannot
 * overwrite each other silently.
 */
using System; using System.Data; using System.Data.SqlClient; using System.Linq; namespace Principal.Classes {
public sealed class NFSeRepositorio{
/// <summary>
/// Calls conectar, opens the connection if it is not already open and runs the callback.
/// desconectar is always called in finally, even when the callback throws.
/// </summary>
T Banco<T>(Func<SqlConnection,T> acao){var c=new Conexao();try{var db=c.conectar();if(db.State!=ConnectionState.Open)db.Open();return acao(db);}finally{c.desconectar();}}
/// <summary>
/// The parametros array must alternate name and value, so its length must be even. A null value is
/// sent as DBNull.Value.
/// </summary>
static SqlCommand Comando(SqlConnection db,SqlTransaction tx,string sql,params object[] parametros){var cmd=new SqlCommand(sql,db,tx);for(var i=0;i<parametros.Length;i+=2)cmd.Parameters.AddWithValue((string)parametros[i],parametros[i+1]??DBNull.Value);return cmd;}
static DataTable Tabela(SqlConnection db,SqlTransaction tx,string sql,params object[] parametros){using(var cmd=Comando(db,tx,sql,parametros))using(var ad=new SqlDataAdapter(cmd)){var t=new DataTable();ad.Fill(t);return t;}}
public DataTable Empresa(int codEmp)=>Banco(db=>Tabela(db,null,"SELECT Codigo, Razao, Cnpj, InscricaoMunicipal, Endereco, NumeroEndereco,\nBairro, IBGE, Cidade, Estado, CEP, Email, Telefone, EmiteNFSe, AmbienteNFSe, SerieDPS, ProximaDPS,\nObservacaoNFSe, RegimeEmpresa FROM dbo.Empresa WHERE Codigo=@Emp;",new object[]{"@Emp",codEmp}));
/// <summary>
/// Rejects the company unless exactly one row is found, EmiteNFSe is "S" and RegimeEmpresa is "SN".
/// </summary>
public NFSeDocumento Novo(int codEmp){var t=Empresa(codEmp);if(t.Rows.Count!=1)throw new InvalidOperationException("Empresa não encontrada.");var r=t.Rows[0];if(Convert.ToString(r["EmiteNFSe"])!="S")throw new InvalidOperationException("Habilite EmiteNFSe no cadastro da empresa.");
if(Convert.ToString(r["RegimeEmpresa"])!="SN")throw new InvalidOperationException("Este fluxo utiliza o enquadramento fixo de ME/EPP do Simples Nacional (SN).");
// The value is trimmed and upper-cased before it is compared, so " homologacao " becomes
// "HOMOLOGACAO" and is accepted with or without accents.
string amb=Convert.ToString(r["AmbienteNFSe"]).Trim().ToUpperInvariant();if(amb!="PRODUCAO"&&amb!="PRODUÇÃO"&&amb!="HOMOLOGAÇÃO"&&amb!="HOMOLOGACAO")throw new InvalidOperationException("AmbienteNFSe deve ser PRODUCAO ou HOMOLOGAÇÃO.");
// Any accepted value that starts with "PRODU" maps to 1, and the homologation spellings map to 2.
// A null SerieDPS becomes series 0.
var d=new NFSeDocumento{CodEmp=codEmp,Ambiente=amb.StartsWith("PRODU")?1:2,Serie=r.IsNull("SerieDPS")?0:Convert.ToInt32(r["SerieDPS"]),Observacao=Convert.ToString(r["ObservacaoNFSe"])};
// The place of service defaults to the provider's IBGE municipality.
d.Prestador=new NFSePessoa{Codigo=codEmp,Nome=Convert.ToString(r["Razao"]),Documento=NFSeUtil.Documento(Convert.ToString(r["Cnpj"])),InscricaoMunicipal=Convert.ToString(r["InscricaoMunicipal"]),Endereco=Convert.ToString(r["Endereco"]),Numero=Convert.ToString(r["NumeroEndereco"]),Bairro=Convert.ToString(r["Bairro"]),MunicipioIBGE=Convert.ToString(r["IBGE"]).Trim(),Cidade=Convert.ToString(r["Cidade"]),UF=Convert.ToString(r["Estado"]),CEP=NFSeUtil.Digitos(Convert.ToString(r["CEP"])),Email=Convert.ToString(r["Email"]),Telefone=Convert.ToString(r["Telefone"])};d.MunicipioPrestacao=d.Prestador.MunicipioIBGE;return d;}
/// <summary>
/// A trimmed search that parses as an integer matches only that Codigo, so " 42 " finds client 42.
/// Any other text matches a substring of Nome or Apelido. Either way, results are limited to 200
/// active NORMAL clients.
/// </summary>
public DataTable PesquisarClientes(string pesquisa){int id;bool porCodigo=int.TryParse((pesquisa??"").Trim(),out id);return Banco(db=>Tabela(db,null,"SELECT TOP (200) Codigo,Nome,CPF,Apelido\nFROM dbo.Cliente\nWHERE Inativo='N' AND TipoCliente='NORMAL'\nAND ((@PorCodigo=1 AND Codigo=@Id)\nOR (@PorCodigo=0 AND (CHARINDEX(@Busca,Nome)>0 OR CHARINDEX(@Busca,ISNULL(Apelido,''))>0)))\nORDER BY Nome;",new object[]{"@PorCodigo",porCodigo,"@Id",porCodigo?id:0,"@Busca",(pesquisa??"").Trim()}));}
/// <summary>
/// The IBGE code comes through a LEFT JOIN, so a client without a matching city still loads, with
/// an empty MunicipioIBGE after Convert.ToString.
/// </summary>
public NFSePessoa Cliente(int id){var t=Banco(db=>Tabela(db,null,"SELECT c.Codigo,c.Nome,c.CPF,c.Endereco,c.NumeroEndereco,c.Bairro,\nc.NomeCidade,c.UF,c.CEP,c.Email,ci.IBGE FROM dbo.Cliente c LEFT JOIN dbo.Cidade ci ON ci.Codigo=c.CodCidade WHERE c.Codigo=@Id AND c.Inativo='N' AND c.TipoCliente='NORMAL';",new object[]{"@Id",id}));if(t.Rows.Count!=1)throw new InvalidOperationException("Cliente ativo do tipo NORMAL não encontrado.");var r=t.Rows[0];return new NFSePessoa{Codigo=id,Nome=Convert.ToString(r["Nome"]),Documento=NFSeUtil.Documento(Convert.ToString(r["CPF"])),Endereco=Convert.ToString(r["Endereco"]),Numero=Convert.ToString(r["NumeroEndereco"]),Bairro=Convert.ToString(r["Bairro"]),MunicipioIBGE=Convert.ToString(r["IBGE"]).Trim(),Cidade=Convert.ToString(r["NomeCidade"]),UF=Convert.ToString(r["UF"]),CEP=NFSeUtil.Digitos(Convert.ToString(r["CEP"])),Email=Convert.ToString(r["Email"])};}
/// <summary>
/// The INNER JOIN lists only services that have a price row for this company. A positive numeric
/// search matches by code, and a search of "0" falls through to a description substring.
/// </summary>
public DataTable PesquisarServicos(int emp,string pesquisa){int id;bool codigo=int.TryParse(pesquisa,out id);return Banco(db=>Tabela(db,null,"SELECT TOP (200) s.Codigo,s.Descricao,p.PrecoVenda,\ns.CodigoTributacaoNacional,s.CodigoNBS FROM dbo.Servico s INNER JOIN dbo.ServicoPreco p ON p.CodServico=s.Codigo AND p.CodEmp=@Emp\nWHERE ISNULL(s.Inativo,'N')='N' AND ((@Id>0 AND s.Codigo=@Id) OR (@Id=0 AND CHARINDEX(@Busca,s.Descricao)>0)) ORDER BY s.Descricao;",new object[]{"@Emp",emp,"@Id",codigo?id:0,"@Busca",pesquisa}));}
/// <summary>
/// Exactly one row must survive every join: a price for the company, an active tax header and one
/// tax detail for this company and municipality. A missing or duplicated rule throws.
/// </summary>
public NFSeItem Servico(int emp,int id,string municipio){var t=Banco(db=>Tabela(db,null,"SELECT s.Codigo,s.Descricao,p.PrecoVenda,s.CodigoTributacaoNacional,s.CodigoNBS,\ns.CodTributacaoServico,d.TribISSQN,d.TipoRetencaoISSQN,d.AliquotaISS FROM dbo.Servico s\nINNER JOIN dbo.ServicoPreco p ON p.CodServico=s.Codigo AND p.CodEmp=@Emp\nINNER JOIN dbo.TributacaoServicoC c ON c.Codigo=s.CodTributacaoServico AND c.Inativo='N'\nINNER JOIN dbo.TributacaoServicoD d ON d.CodTributacaoServicoC=c.Codigo AND d.CodEmp=@Emp AND d.MunicipioIBGE=@Municipio\nWHERE s.Codigo=@Id AND ISNULL(s.Inativo,'N')='N';",new object[]{"@Emp",emp,"@Id",id,"@Municipio",municipio}));
// The item starts with quantity 1 at the sale price. A null AliquotaISS stays null instead of
// becoming zero.
if(t.Rows.Count!=1)throw new InvalidOperationException("Serviço sem preço ou sem regra fiscal única para esta empresa/município. Confira o cadastro.");var r=t.Rows[0];return new NFSeItem{CodServico=id,Descricao=Convert.ToString(r["Descricao"]),Quantidade=1,ValorUnitario=Convert.ToDecimal(r["PrecoVenda"]),CodigoNacional=Convert.ToString(r["CodigoTributacaoNacional"]).Trim(),NBS=Convert.ToString(r["CodigoNBS"]).Trim(),CodTributacao=Convert.ToInt32(r["CodTributacaoServico"]),TribISSQN=Convert.ToInt32(r["TribISSQN"]),Retencao=Convert.ToInt32(r["TipoRetencaoISSQN"]),AliquotaISS=r.IsNull("AliquotaISS")?default(decimal?):Convert.ToDecimal(r["AliquotaISS"])};}

/// <summary>
/// An empty search lists the company's latest 200 notes. A numeric search also matches Codigo or
/// NumeroDPS, and text matches NumeroNFSe exactly or a substring of NomeCliente.
/// </summary>
public DataTable PesquisarNotas(int emp,string busca){int id;int.TryParse(busca,out id);return Banco(db=>Tabela(db,null,"SELECT TOP (200) Codigo,NomeCliente,Ambiente,SerieDPS,NumeroDPS,NumeroNFSe,Status,DataCriacao\nFROM dbo.NFSeC WHERE CodEmp=@Emp AND (@Busca='' OR Codigo=@Id OR NumeroDPS=@Id OR NumeroNFSe=@Busca OR CHARINDEX(@Busca,NomeCliente)>0)\nORDER BY Codigo DESC;",new object[]{"@Emp",emp,"@Busca",busca,"@Id",id}));}
/// <summary>
/// Rebuilds the document from the serialized DadosXML, then overwrites the fields the database
/// owns. Versao holds the VersaoRegistro bytes later compared by Salvar, IniciarOperacao and
/// ExcluirRascunho.
/// </summary>
static NFSeDocumento DaLinha(DataRow r){var d=NFSeUtil.Desserializar(Convert.ToString(r["DadosXML"]));d.Codigo=Convert.ToInt32(r["Codigo"]);d.NumeroDPS=r.IsNull("NumeroDPS")?0:Convert.ToInt32(r["NumeroDPS"]);d.IdDPS=Convert.ToString(r["IdDPS"]);d.Status=Convert.ToString(r["Status"]);d.Chave=Convert.ToString(r["ChaveNFSe"]);d.NumeroNFSe=Convert.ToString(r["NumeroNFSe"]);d.XmlDPS=Convert.ToString(r["XmlDPS"]);d.XmlNFSe=Convert.ToString(r["XmlNFSe"]);d.XmlCancelamento=Convert.ToString(r["XmlCancelamento"]);d.Retorno=Convert.ToString(r["Retorno"]);d.Versao=(byte[])r["VersaoRegistro"];return d;}
/// <summary>
/// OperacaoAtiva is 1 only while a token exists and its expiry is still in the future, so an
/// expired lease no longer blocks. With bloquear, UPDLOCK,HOLDLOCK keeps other writers waiting on
/// this row until the transaction ends.
/// </summary>
static DataRow Linha(SqlConnection db,SqlTransaction tx,int emp,int id,bool bloquear){var t=Tabela(db,tx,"SELECT *, CASE WHEN TokenOperacao IS NOT NULL AND ExpiraOperacao>SYSDATETIME() THEN 1 ELSE 0 END AS OperacaoAtiva FROM dbo.NFSeC "+(bloquear?"WITH (UPDLOCK,HOLDLOCK) ":"")+"WHERE CodEmp=@Emp AND Codigo=@Id;",new object[]{"@Emp",emp,"@Id",id}); if(t.Rows.Count!=1)throw new InvalidOperationException("NFS-e não encontrada nesta empresa.");return t.Rows[0];}
/// <summary>
/// Reads without a transaction or lock, so the result is only a snapshot.
/// </summary>
public NFSeDocumento Carregar(int emp,int id)=>Banco(db=>DaLinha(Linha(db,null,emp,id,false)));
/// <summary>
/// Validation runs before any connection is used. An existing note is locked and may be edited only
/// while PENDENTE or REJEITADA.
/// </summary>
public NFSeDocumento Salvar(NFSeDocumento d){NFSeUtil.Validar(d);int id=Banco(db=>{using(var tx=db.BeginTransaction()){int codigo=d.Codigo;try{if(d.Codigo>0){var r=Linha(db,tx,d.CodEmp,d.Codigo,true);if(Convert.ToString(r["Status"])!="PENDENTE"&&Convert.ToString(r["Status"])!="REJEITADA")throw new InvalidOperationException("Documento transmitido ou com resultado pendente não pode ser alterado.");
if(Convert.ToInt32(r["OperacaoAtiva"])==1)throw new InvalidOperationException("Existe uma operação em andamento.");
// A null Versao counts as a mismatch, so a document never loaded from the database cannot update
// an existing row.
if(d.Versao==null||!d.Versao.SequenceEqual((byte[])r["VersaoRegistro"]))throw new DBConcurrencyException("Outro usuário alterou a nota. Carregue novamente.");
// Once a DPS number is reserved, the note keeps its environment, series and issuer CNPJ.
if(!r.IsNull("NumeroDPS")&&(Convert.ToInt32(r["Ambiente"])!=d.Ambiente||Convert.ToInt32(r["SerieDPS"])!=d.Serie||Convert.ToString(r["CnpjEmitente"])!=NFSeUtil.Documento(d.Prestador.Documento)))throw new InvalidOperationException("Uma DPS reservada não pode mudar ambiente, série ou CNPJ. Crie outro documento.");
// The reserved number and IdDPS are taken from the row, not the caller, before the document is
// serialized into DadosXML.
d.NumeroDPS=r.IsNull("NumeroDPS")?0:Convert.ToInt32(r["NumeroDPS"]);d.IdDPS=Convert.ToString(r["IdDPS"]);
}
// An update clears XmlDPS and sets the status back to PENDENTE, so an edited rejected note needs
// Preparar again. An insert returns the new Codigo through OUTPUT.
string sql=d.Codigo==0?"INSERT INTO dbo.NFSeC(CodEmp,CodCliente,NomeCliente,Ambiente,CnpjEmitente,SerieDPS,DadosXML)\nOUTPUT INSERTED.Codigo VALUES(@Emp,@Cliente,@Nome,@Amb,@Cnpj,@Serie,@Dados);":"UPDATE dbo.NFSeC SET CodCliente=@Cliente,NomeCliente=@Nome,Ambiente=@Amb,\nCnpjEmitente=@Cnpj,SerieDPS=@Serie,DadosXML=@Dados,XmlDPS=NULL,Status='PENDENTE',DataAtualizacao=SYSDATETIME() WHERE Codigo=@Id AND CodEmp=@Emp;";
// A Tomador.Codigo of zero or less stores CodCliente as NULL.
using(var c=Comando(db,tx,sql,"@Emp",d.CodEmp,"@Cliente",d.Tomador.Codigo>0?d.Tomador.Codigo:(object)DBNull.Value,"@Nome",d.Tomador.Nome,"@Amb",d.Ambiente,"@Cnpj",NFSeUtil.Documento(d.Prestador.Documento),"@Serie",d.Serie,"@Dados",NFSeUtil.Serializar(d),"@Id",d.Codigo)){if(d.Codigo==0)codigo=Convert.ToInt32(c.ExecuteScalar());else c.ExecuteNonQuery();}
// Items are replaced wholesale. Because the delete and the re-inserts share the transaction, a
// failure restores the previous items.
using(var cmd=Comando(db,tx,"DELETE FROM dbo.NFSeD WHERE CodNFSe=@Id;","@Id",codigo)){cmd.ExecuteNonQuery();}
foreach(var i in d.Itens)using(var cmd=Comando(db,tx,"INSERT INTO dbo.NFSeD(CodNFSe,CodServico,Descricao,Quantidade,ValorUnitario,ValorTotal,\nCodigoTributacaoNacional,CodigoNBS,CodTributacaoServico,TribISSQN,TipoRetencaoISSQN,AliquotaISS)\nVALUES(@Id,@Servico,@Desc,@Qtd,@Unit,@Total,@Nac,@Nbs,@Trib,@Iss,@Ret,@Aliq);","@Id",codigo,"@Servico",i.CodServico,"@Desc",i.Descricao,"@Qtd",i.Quantidade,"@Unit",i.ValorUnitario,"@Total",i.Total,"@Nac",i.CodigoNacional,"@Nbs",i.NBS,"@Trib",i.CodTributacao,"@Iss",i.TribISSQN,"@Ret",i.Retencao,"@Aliq",i.AliquotaISS??(object)DBNull.Value)){cmd.ExecuteNonQuery();}
// The note is reloaded after the commit, so the caller receives the new VersaoRegistro and the
// database-owned fields.
tx.Commit();return codigo;}catch{tx.Rollback();throw;}}});return Carregar(d.CodEmp,id);}
/// <summary>
/// Under a lock on the note, a note without a number locks the company row and takes ProximaDPS.
/// For example, 57 is assigned to the note and the company moves to 58. Values of zero or below, or
/// int.MaxValue, are refused so the increment cannot overflow. A note that already has a number
/// keeps it, so regenerating after a rejection reuses the same DPS. The counter update and the XML
/// save share one transaction, so a failure also releases the number.
/// </summary>
public NFSeDocumento Preparar(int emp,int id){Banco(db=>{using(var tx=db.BeginTransaction()){try{var r=Linha(db,tx,emp,id,true);var d=DaLinha(r);if(d.Status!="PENDENTE"&&d.Status!="REJEITADA")throw new InvalidOperationException("Não gere outra DPS para uma transmissão pendente ou nota autorizada.");if(Convert.ToInt32(r["OperacaoAtiva"])==1)throw new InvalidOperationException("Operação em andamento.");NFSeUtil.Validar(d);if(d.NumeroDPS==0){var e=Tabela(db,tx,"SELECT ProximaDPS FROM dbo.Empresa WITH(UPDLOCK,HOLDLOCK) WHERE Codigo=@Emp;","@Emp",emp);if(e.Rows.Count!=1||e.Rows[0].IsNull("ProximaDPS"))throw new InvalidOperationException("Configure a próxima DPS na empresa.");int n=Convert.ToInt32(e.Rows[0]["ProximaDPS"]);if(n<=0|| n==int.MaxValue)throw new InvalidOperationException("A próxima DPS deve ser positiva e permitir incremento no campo INT.");d.NumeroDPS=n;d.IdDPS=NFSeUtil.MontarId(d);using(var c=Comando(db,tx,"UPDATE dbo.Empresa SET ProximaDPS=ProximaDPS+1 WHERE Codigo=@Emp;","@Emp",emp)){c.ExecuteNonQuery();}}var xml=NFSeUtil.GerarDps(d);using(var c=Comando(db,tx,"UPDATE dbo.NFSeC SET NumeroDPS=@Num,IdDPS=@Dps,XmlDPS=@Xml,DadosXML=@Dados,\nDataAtualizacao=SYSDATETIME() WHERE Codigo=@Id AND CodEmp=@Emp;","@Num",d.NumeroDPS,"@Dps",d.IdDPS,"@Xml",xml,"@Dados",NFSeUtil.Serializar(d),"@Id",id,"@Emp",emp)){c.ExecuteNonQuery();}tx.Commit();return 0;}catch{tx.Rollback();throw;}}});return Carregar(emp,id);}
/// <summary>
/// Locks the note and refuses to start while another unexpired lease exists.
/// </summary>
public Guid IniciarOperacao(int emp,int id,string operacao,string requisicao,byte[] versao){return Banco(db=>{using(var tx=db.BeginTransaction()){try{var r=Linha(db,tx,emp,id,true);if(Convert.ToInt32(r["OperacaoAtiva"])==1)throw new InvalidOperationException("Já existe uma operação em andamento para esta nota.");
if(versao==null||!versao.SequenceEqual((byte[])r["VersaoRegistro"]))throw new DBConcurrencyException("A nota mudou antes de iniciar a operação. Carregue novamente.");
// A note that is already PROCESSANDO cannot be emitted again and must be queried or resent
// instead.
string atual=Convert.ToString(r["Status"]);if(operacao=="EMITIR"&&atual!="PENDENTE"&&atual!="REJEITADA")throw new InvalidOperationException("Consulte o resultado da tentativa anterior; não reenvie a DPS automaticamente.");
// A resend is allowed only while PROCESSANDO with the stored XmlDPS, so the same DPS is sent.
// Cancellation requires ENVIADA.
if(operacao=="REENVIAR"&&(atual!="PROCESSANDO"||r.IsNull("XmlDPS")))throw new InvalidOperationException("Reenvie somente a DPS original preservada.");if(operacao=="CANCELAR"&&atual!="ENVIADA")throw new InvalidOperationException("Somente uma NFS-e autorizada pode ser cancelada. Se há cancelamento pendente, consulte.");
// EMITIR and REENVIAR move the note to PROCESSANDO, and CANCELAR to CANCELANDO. Any other
// operation keeps the current status while still taking the lease.
var token=Guid.NewGuid();string novo=(operacao=="EMITIR"||operacao=="REENVIAR")?"PROCESSANDO":operacao=="CANCELAR"?"CANCELANDO":atual;
// The lease expires ten minutes after server time. Each start records an attempt row with the
// request text under the same token.
using(var c=Comando(db,tx,"UPDATE dbo.NFSeC SET TokenOperacao=@Token,ExpiraOperacao=DATEADD(minute,10,SYSDATETIME()),\nStatus=@Status,DataAtualizacao=SYSDATETIME() WHERE Codigo=@Id AND CodEmp=@Emp;\nINSERT INTO dbo.NFSeTentativa(CodNFSe,Operacao,Token,Requisicao) VALUES(@Id,@Op,@Token,@Req);","@Id",id,"@Emp",emp,"@Token",token,"@Status",novo,"@Op",operacao,"@Req",requisicao)){c.ExecuteNonQuery();}
tx.Commit();return token;}catch{tx.Rollback();throw;}}});}
/// <summary>
/// Stores the response on the attempt row only, without a transaction. The lease and the note are
/// left unchanged.
/// </summary>
public void RegistrarRetorno(int id,Guid token,string retorno)=>Banco(db=>{using(var c=Comando(db,null,"UPDATE dbo.NFSeTentativa SET Retorno=@Ret WHERE CodNFSe=@Id AND Token=@Token;","@Ret",retorno,"@Id",id,"@Token",token)){return c.ExecuteNonQuery();}});
/// <summary>
/// The token returned by IniciarOperacao must be passed here to finish that operation.
/// </summary>
public void Concluir(int emp,int id,Guid token,string status,string retorno,string xml=null,string chave=null,string numero=null,string cancelamento=null,byte[] pdf=null)
{
    Banco(db => {
        using (var tx = db.BeginTransaction()) {
            try {
                // COALESCE keeps stored values for null arguments, so finishing a cancellation
                // does not erase XmlNFSe or the key. The WHERE clause matches the token but not
                // its expiry, so an expired lease can still be concluded unless another operation
                // has replaced the token.
                using (var c = Comando(db, tx, "UPDATE dbo.NFSeC SET Status=@Status,Retorno=@Ret,\nXmlNFSe=COALESCE(@Xml,XmlNFSe),ChaveNFSe=COALESCE(@Chave,ChaveNFSe),NumeroNFSe=COALESCE(@Numero,NumeroNFSe),\nXmlCancelamento=COALESCE(@Canc,XmlCancelamento),PdfNFSe=COALESCE(@Pdf,PdfNFSe),\nTokenOperacao=NULL,ExpiraOperacao=NULL,DataAtualizacao=SYSDATETIME()\nWHERE Codigo=@Id AND CodEmp=@Emp AND TokenOperacao=@Token;",
                    "@Status",status,"@Ret",retorno,"@Xml",xml,"@Chave",chave,"@Numero",numero,"@Canc",cancelamento,"@Id",id,"@Emp",emp,"@Token",token))
                {
                    // The PDF parameter is typed explicitly as VarBinary with size -1 (max), so a
                    // null PDF is sent as a typed NULL.
                    var paramPdf = c.Parameters.Add("@Pdf", SqlDbType.VarBinary, -1);
                    paramPdf.Value = (object)pdf ?? DBNull.Value;
                    // Zero rows means the lease token no longer belongs to this caller. The
                    // exception rolls back the whole transaction.
                    if (c.ExecuteNonQuery() != 1) throw new DBConcurrencyException("A posse da operação mudou. Consulte a nota antes de continuar.");
                }
                // Closes the attempt with its end time and final response, in the same transaction
                // as the status change.
                using (var c = Comando(db, tx, "UPDATE dbo.NFSeTentativa SET DataFim=SYSDATETIME(),Retorno=@Ret WHERE CodNFSe=@Id AND Token=@Token;", "@Id", id, "@Token", token, "@Ret", retorno)) c.ExecuteNonQuery();
                tx.Commit();  return 0;
            } catch { tx.Rollback(); throw; }
        }});
}

/// <summary>
/// Returns null both when the note is missing and when no PDF is stored.
/// </summary>
public byte[] Pdf(int emp,int id)=>Banco(db=>{using(var c=Comando(db,null,"SELECT PdfNFSe FROM dbo.NFSeC WHERE CodEmp=@Emp AND Codigo=@Id;","@Emp",emp,"@Id",id)){var v=c.ExecuteScalar();return v==null||v==DBNull.Value?null:(byte[])v;}});
/// <summary>
/// A single conditional DELETE removes only a PENDENTE note with a matching version, no DPS number
/// and no attempts. Any unmet condition, including a missing row, gives the same error.
/// </summary>
public void ExcluirRascunho(int emp,int id,byte[] versao)=>Banco(db=>{using(var c=Comando(db,null,"DELETE FROM dbo.NFSeC WHERE Codigo=@Id AND CodEmp=@Emp AND VersaoRegistro=@Versao\nAND NumeroDPS IS NULL AND Status='PENDENTE' AND NOT EXISTS(SELECT 1 FROM dbo.NFSeTentativa WHERE CodNFSe=@Id);","@Id",id,"@Emp",emp,"@Versao",versao)){if(c.ExecuteNonQuery() != 1)throw new InvalidOperationException("Somente rascunhos sem DPS reservada e sem tentativas podem ser excluídos.");return 0;}});}
}
