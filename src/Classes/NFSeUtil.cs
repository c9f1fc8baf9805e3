/*
 * Builds, validates and serializes the DPS service-invoice XML for the national NFS-e schema, plus
 * helpers for cleaning and checking tax IDs and numeric codes. GerarDps is the main path: it runs
 * Validar, which throws InvalidOperationException with a user-facing message at the first failed
 * rule. It then requires that IdDPS already equals MontarId, builds the XML tree with LINQ to XML,
 * and writes it out as UTF-8 text. The string helpers turn null into an empty string, so their
 * callers never need null checks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
namespace Principal.Classes {
 public static class NFSeUtil { public const string Namespace = "http://www.sped.fazenda.gov.br/nfse";
  public static string Digitos(string s) { return Regex.Replace(s ?? "", "[^0-9]", ""); }
  /// <summary>
  /// Uppercases before stripping, so lowercase letters in an alphanumeric CNPJ are kept, while
  /// dots, slashes and dashes are dropped.
  /// </summary>
  public static string Documento(string s) { return Regex.Replace((s ?? "").ToUpperInvariant(), "[^A-Z0-9]", ""); }
  /// <summary>
  /// Matches exactly tamanho digits; "0123" passes for 4 but fails for 3 or 5.
  /// </summary>
  public static bool CodigoNumerico(string s, int tamanho) { return Regex.IsMatch(s ?? "", "^[0-9]{" + tamanho + "}$"); }
  /// <summary>
  /// Always uses a dot and two decimals whatever the machine culture, so 1234.5 becomes "1234.50".
  /// </summary>
  public static string Valor(decimal n) { return n.ToString("0.00", CultureInfo.InvariantCulture); }
  /// <summary>
  /// The Windows zone ID, or its IANA name where the system names zones that way (Mono on Linux).
  /// </summary>
  public static DateTimeOffset AgoraBrasil() {
   // The first lookup uses the Windows zone name, and the fallback uses the IANA name for systems
   // that only know that one; the UTC instant is then shifted to that zone's offset.
   TimeZoneInfo zona; try { zona = TimeZoneInfo.FindSystemTimeZoneById("E. South America Standard Time"); } catch (TimeZoneNotFoundException) { zona = TimeZoneInfo.FindSystemTimeZoneById("America/Sao_Paulo"); } return TimeZoneInfo.ConvertTime(DateTimeOffset.UtcNow, zona);
  }
  /// <summary>
  /// StringWriter reports UTF-16, so the XML declaration in this output says utf-16, unlike the
  /// GerarDps output.
  /// </summary>
  public static string Serializar(NFSeDocumento d) { using (var w = new StringWriter(CultureInfo.InvariantCulture)) { new XmlSerializer(typeof(NFSeDocumento)).Serialize(w, d); return w.ToString(); } }
  /// <summary>
  /// DTDs are prohibited and there is no resolver, so input carrying a DOCTYPE throws instead of
  /// being loaded.
  /// </summary>
  public static NFSeDocumento Desserializar(string s) { using (var r = new StringReader(s))
   { var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }; using (var reader = XmlReader.Create(r, settings)) return (NFSeDocumento)new XmlSerializer(typeof(NFSeDocumento)).Deserialize(reader); } }
  public static XDocument LerXml(string s) { using (var r = new StringReader(s))
   { var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }; using (var reader = XmlReader.Create(r, settings)) return XDocument.Load(reader); } }
  /// <summary>
  /// A value counts as a CPF only when it is exactly 11 digits after cleaning; anything else must
  /// pass the 14-character CNPJ rules, so empty or null input returns false.
  /// </summary>
  public static bool DocumentoValido(string documento)
  {
   var d=Documento(documento);
   if(d.Length==11 && CodigoNumerico(d,11))
   {
    // Repeated-digit values such as all ones would pass the arithmetic, so they are rejected
    // first.
    if(d.Distinct().Count()==1)return false;
    for(int t=9;t<=10;t++)
    {
     // Weights fall from t+1 to 2: the first check digit uses weights 10..2 over nine digits, and
     // the second uses 11..2 over ten digits, including the first check digit.
     int soma=0;for(int i=0;i<t;i++)soma+=(d[i]-'0')*(t+1-i);
     // Multiplying by 10 before taking mod 11 gives the digit directly; for example, soma 100
     // gives 1000 % 11 = 10, which becomes 0.
     int dv=(soma*10)%11;if(dv==10)dv=0;if(d[t]-'0'!=dv)return false;
    }
    return true;
   }
   // The first twelve positions may be letters, but both check digits must be numeric.
   if(!Regex.IsMatch(d,"^[A-Z0-9]{12}[0-9]{2}$")||d.Distinct().Count()==1)return false;
   var pesos=new[]{new[]{5,4,3,2,9,8,7,6,5,4,3,2},new[]{6,5,4,3,2,9,8,7,6,5,4,3,2}};
   for(int p=0;p<2;p++)
   {
    // Letters count as their character code minus 48, so 'A' adds 17 times its weight.
    int soma=0;for(int i=0;i<pesos[p].Length;i++)soma+=(d[i]-'0')*pesos[p][i];
    // For example, soma 102 leaves r 3 and gives dv 8, while r 0 or 1 gives 0.
    int r=soma%11,dv=r<2?0:11-r;
    if(d[12+p]-'0'!=dv)return false;
   }
   return true;
  }
  public static void Validar(NFSeDocumento d) {
   // Used as a 0–100 percentage ceiling for both the ISS rate and pTotTribSN.
   const decimal tributoSNMaximo=100m;
   if (d.CodEmp <= 0 || d.Ambiente < 1 || d.Ambiente > 2) throw new InvalidOperationException("Empresa/ambiente inválido.");
   if (d.Serie < 1 || d.Serie > 49999) throw new InvalidOperationException("Configure uma série de DPS entre 1 e 49999 para emissão por aplicativo próprio.");
   // The provider must be a valid CNPJ of 14 characters; the customer below may be a CPF or a
   // CNPJ.
   if (!DocumentoValido(d.Prestador.Documento) ||
       Documento(d.Prestador.Documento).Length != 14)
    throw new InvalidOperationException("CNPJ do prestador inválido.");
   if (!DocumentoValido(d.Tomador.Documento))
    throw new InvalidOperationException("CPF/CNPJ do tomador inválido.");
   if (string.IsNullOrWhiteSpace(d.Tomador.Nome) || d.Tomador.Nome.Length > 200)
    throw new InvalidOperationException("Informe o nome do tomador.");
   if (!CodigoNumerico(d.Prestador.MunicipioIBGE, 7) || !CodigoNumerico(d.MunicipioPrestacao, 7) || !CodigoNumerico(d.Tomador.MunicipioIBGE, 7)) throw new InvalidOperationException("Confira os códigos IBGE do prestador, tomador e local da prestação.");
   if (!CodigoNumerico(Digitos(d.Tomador.CEP), 8) || string.IsNullOrWhiteSpace(d.Tomador.Endereco) || string.IsNullOrWhiteSpace(d.Tomador.Numero) || string.IsNullOrWhiteSpace(d.Tomador.Bairro)) throw new InvalidOperationException("Informe o endereço nacional completo do tomador, incluindo CEP.");
   DateTimeOffset emissao; if (!DateTimeOffset.TryParse(d.Emissao, CultureInfo.InvariantCulture, DateTimeStyles.None, out emissao)) throw new InvalidOperationException("Data/hora de emissão inválida.");
   // Only dates are compared, and emission uses the date at its own offset, so a competence later
   // on the same day still passes.
   if (d.Competencia.Date > emissao.Date) throw new InvalidOperationException("Competência não pode ser posterior à emissão.");
   if (d.Itens.Count == 0) throw new InvalidOperationException("Adicione pelo menos um serviço.");
    foreach (var i in d.Itens) {
     if (i.CodServico <= 0 || string.IsNullOrWhiteSpace(i.Descricao) || i.Descricao.Length > 500 || i.Quantidade <= 0 || i.ValorUnitario < 0 || i.Total <= 0) throw new InvalidOperationException("Confira descrição, quantidade e preço dos serviços.");
     if (!CodigoNumerico(i.CodigoNacional,6) || !CodigoNumerico(i.NBS,9)) throw new InvalidOperationException("Cadastre código nacional de 6 dígitos e NBS de 9 dígitos.");
     if (i.TribISSQN != 1) throw new InvalidOperationException("Esta emissão de auto center atende operação tributável. Situações especiais de ISS exigem os grupos adicionais correspondentes.");
     if (i.Retencao != 1 && i.Retencao != 2) throw new InvalidOperationException("Selecione não retido ou retido pelo tomador. Não há intermediário nesta emissão.");
     if (i.AliquotaISS.HasValue && (i.AliquotaISS < 0 || i.AliquotaISS > tributoSNMaximo)) throw new InvalidOperationException("Alíquota inválida.");
     if (i.Retencao == 2 && (i.AliquotaISS == null || i.AliquotaISS <= 0)) throw new InvalidOperationException("Informe a alíquota aplicável ao ISS retido.");
    }
    var primeiro = d.Itens[0];
    // GerarDps writes the service code, NBS and tax group from Itens[0] alone, so every item has
    // to match it for the XML to describe them all.
    if (d.Itens.Any(i => i.CodigoNacional != primeiro.CodigoNacional || i.NBS != primeiro.NBS || i.TribISSQN != primeiro.TribISSQN || i.Retencao != primeiro.Retencao || i.AliquotaISS != primeiro.AliquotaISS))
     throw new InvalidOperationException("Uma DPS deve reunir serviços com a mesma classificação e tratamento fiscal. Separe os demais em outra emissão.");
    if (d.TotalServicos > 9999999999999.99m) throw new InvalidOperationException("Total dos serviços excede o limite monetário suportado.");
    // Because the discount must be strictly below the total, a zero total always fails here.
    if (d.DescontoIncondicionado < 0 || d.DescontoIncondicionado >= d.TotalServicos) throw new InvalidOperationException("O desconto deve ser menor que o total dos serviços.");
    if (d.PercentualTributosSN == null || d.PercentualTributosSN < 0 || d.PercentualTributosSN > tributoSNMaximo) throw new InvalidOperationException("Informe o percentual aproximado dos tributos do Simples (pTotTribSN), conforme sua configuração fiscal.");
    if (string.IsNullOrWhiteSpace(d.Discriminacao)) throw new InvalidOperationException("Informe a discriminação dos serviços.");
   }
   /// <summary>
   /// Concatenates 3 + 7 + 1 + 14 + 5 + 15 characters, 45 in all; series 12 and number 345 become
   /// "00012" and a 345 padded with zeros to 15 digits.
   /// </summary>
   public static string MontarId(NFSeDocumento d) {
    return "DPS" + d.Prestador.MunicipioIBGE + "2" +
                    Documento(d.Prestador.Documento) +
                    d.Serie.ToString("00000", CultureInfo.InvariantCulture) +
                    d.NumeroDPS.ToString("000000000000000", CultureInfo.InvariantCulture);
   }
   public static string GerarDps(NFSeDocumento d) {
    Validar(d);
    // The caller must assign NumeroDPS and IdDPS before generating; a changed series, number or
    // provider after reservation makes this throw.
    if (d.NumeroDPS <= 0 || d.IdDPS != MontarId(d))
     throw new InvalidOperationException("Reserve e confira a identificação da DPS antes de gerar o XML.");
    XNamespace ns=Namespace;
    var prest=new XElement(ns+"prest", new XElement(ns+"CNPJ",Documento(d.Prestador.Documento)));
    if(!string.IsNullOrWhiteSpace(d.Prestador.InscricaoMunicipal))prest.Add(new XElement(ns+"IM",d.Prestador.InscricaoMunicipal.Trim()));
    prest.Add(new XElement(ns+"regTrib",new XElement(ns+"opSimpNac",3),new XElement(ns+"regApTribSN",1),new XElement(ns+"regEspTrib",0)));
    // The customer's tag depends on the cleaned ID length: 11 characters gives CPF, otherwise
    // CNPJ.
    var toma=new XElement(ns+"toma", new XElement(ns+(Documento(d.Tomador.Documento).Length==11?"CPF":"CNPJ"),Documento(d.Tomador.Documento)),new XElement(ns+"xNome",d.Tomador.Nome.Trim()),
                                                                                                                                     new XElement(ns+"end",new XElement(ns+"endNac",new XElement(ns+"cMun",d.Tomador.MunicipioIBGE),new XElement(ns+"CEP",Digitos(d.Tomador.CEP))),
                                                                                                                                                  new XElement(ns+"xLgr",d.Tomador.Endereco),new XElement(ns+"nro",d.Tomador.Numero),new XElement(ns+"xBairro",d.Tomador.Bairro)));
    if(!string.IsNullOrWhiteSpace(d.Tomador.Email)) toma.Add(new XElement(ns+"email",d.Tomador.Email.Trim()));
    var item=d.Itens[0];
    var tribMun=new XElement(ns+"tribMun",new XElement(ns+"tribISSQN",item.TribISSQN),new XElement(ns+"tpRetISSQN",item.Retencao));
    // pAliq is written only for retained ISS, where Validar has already required a positive rate,
    // so .Value is present.
    if(item.Retencao==2)tribMun.Add(new XElement(ns+"pAliq",Valor(item.AliquotaISS.Value)));
    var valores=new XElement(ns+"valores",new XElement(ns+"vServPrest",new XElement(ns+"vServ",Valor(d.TotalServicos))));
    if(d.DescontoIncondicionado>0) valores.Add(new XElement(ns+"vDescCondIncond",new XElement(ns+"vDescIncond",Valor(d.DescontoIncondicionado))));
    valores.Add(new XElement(ns+"trib",tribMun,new XElement(ns+"totTrib",new XElement(ns+"pTotTribSN",Valor(d.PercentualTributosSN.Value)))));
    var discriminacao=d.Discriminacao.Trim();
    // The extra lines are appended before the length check, so the 2000-character limit covers the
    // full text, including OS, plate, mileage and notes.
    if(!string.IsNullOrWhiteSpace(d.OrdemServico)) discriminacao+="\nOS: "+d.OrdemServico;
    if(!string.IsNullOrWhiteSpace(d.Placa)) discriminacao+="\nPlaca: "+d.Placa;
    if(!string.IsNullOrWhiteSpace(d.Quilometragem)) discriminacao+="\nQuilometragem: "+d.Quilometragem;
    if(!string.IsNullOrWhiteSpace(d.Observacao)) discriminacao+="\n"+d.Observacao;
    if(discriminacao.Length>2000) throw new InvalidOperationException("A discriminação completa deve ter no máximo 2000 caracteres.");
    var inf=new XElement(ns+"infDPS",new XAttribute("Id",d.IdDPS),
                                            new XElement(ns+"tpAmb",d.Ambiente),new XElement(ns+"dhEmi",d.Emissao),new XElement(ns+"verAplic","PrincipalNFSe1.0"),
                                            new XElement(ns+"serie",d.Serie),new XElement(ns+"nDPS",d.NumeroDPS),new XElement(ns+"dCompet",d.Competencia.ToString("yyyy-MM-dd")),new XElement(ns+"tpEmit",1),
                                            new XElement(ns+"finNFSe",0),new XElement(ns+"cLocEmi",d.Prestador.MunicipioIBGE),
                                            prest,toma,
                                            new XElement(ns+"serv",new XElement(ns+"locPrest",new XElement(ns+"cLocPrestacao",d.MunicipioPrestacao)),
                                                         new XElement(ns+"cServ",new XElement(ns+"cTribNac",item.CodigoNacional),new XElement(ns+"cNBS",item.NBS),
                                                                      new XElement(ns+"xDescServ",discriminacao))),
                valores);
    // Child order inside infDPS follows the sequence in which the elements were added above, and
    // that order is the order written to the XML.
    var doc=new XDocument(new XDeclaration("1.0","utf-8",null),new XElement(ns+"DPS",new XAttribute("versao","1.01"),inf));
    // A MemoryStream with UTF8Encoding makes the declaration say utf-8 without a BOM, and invalid
    // characters throw. Entitize writes the newlines in xDescServ as character references so they
    // keep their meaning.
    using(var ms=new MemoryStream()){var ws=new XmlWriterSettings{Encoding=new UTF8Encoding(false,true),OmitXmlDeclaration=false,Indent=true,NewLineHandling=NewLineHandling.Entitize,CloseOutput=false};using(var writer=XmlWriter.Create(ms,ws))doc.Save(writer);
     return new UTF8Encoding(false,true).GetString(ms.ToArray());}
   }
  }
}
