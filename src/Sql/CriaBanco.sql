-- Criação do banco de dados do sistema (tabelas e dados iniciais).
-- Executado por VerificaExisteBanco.CriaBanco() no banco recém-criado, lote a lote
-- (os lotes são separados por linhas contendo apenas GO).
-- O banco nasce na versão 261006 (Parametros_tb.Versao), então AtualizacaoVersao não tem
-- passos pendentes.
-- Colunas Codigo são IDENTITY: o sistema nunca informa o Codigo nos INSERTs e lê o código
-- gerado com max(Codigo), SCOPE_IDENTITY() ou OUTPUT INSERTED.Codigo.

CREATE TABLE dbo.AnuncioC (
    CodEmp int,
    UsuarioUltimaGravacao nvarchar(255),
    DataHoraUltimaGravacao datetime,
    CorFundoPreco nvarchar(30),
    CorPreco nvarchar(30),
    CorTitulo nvarchar(30),
    Configuracao nvarchar(500),
    Modelo nvarchar(30),
    SubTitulo nvarchar(100),
    Titulo nvarchar(100),
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_AnuncioC PRIMARY KEY,
    Arte varbinary(max)
);
GO

CREATE TABLE dbo.BaixaReceber (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_BaixaReceber PRIMARY KEY,
    Acrescimo decimal(18,4),
    CodCaixaC int,
    CodCliente int,
    CodContaBancaria int,
    CodEmp int,
    CodigoVendaTEF nvarchar(255),
    DataBaixa datetime,
    DataHoraBaixa datetime,
    Desconto decimal(18,4),
    Estornado nvarchar(255),
    FormaPagamento nvarchar(255),
    NomeCliente nvarchar(255),
    TituloCartaoGerado nvarchar(255),
    TituloCHPGerado nvarchar(255),
    TituloCHVGerado nvarchar(255),
    TituloPIXGerado nvarchar(255),
    Titulos nvarchar(max),
    UsuarioBaixa nvarchar(255),
    ValorBaixa decimal(18,4)
);
GO

CREATE TABLE dbo.BoletoBancario (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_BoletoBancario PRIMARY KEY,
    ArquivoCRT nvarchar(255),
    ArquivoKEY nvarchar(255),
    Banco nvarchar(255),
    ClienteID nvarchar(255),
    ClienteSecret nvarchar(255),
    CodConta int,
    Descricao nvarchar(255),
    Instrucao nvarchar(max),
    Mora nvarchar(255),
    Multa decimal(18,4),
    PathLog nvarchar(255),
    Scope nvarchar(255)
);
GO

CREATE TABLE dbo.BonificacaoC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_BonificacaoC PRIMARY KEY,
    CodEmp int,
    CodProduto int,
    DataFim datetime,
    DataInicio datetime,
    Descricao nvarchar(255),
    Inativo nvarchar(255),
    Quantidade decimal(18,4),
    Tipo nvarchar(255)
);
GO

CREATE TABLE dbo.BonificacaoProduto (
    CodBonificacaoC int,
    CodProduto int,
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.CaixaC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CaixaC PRIMARY KEY,
    CodEmp int,
    data datetime,
    DataHoraAbertura datetime,
    DataHoraFechamento datetime,
    DigitadoCHP decimal(18,4),
    DigitadoCHV decimal(18,4),
    DigitadoCRC decimal(18,4),
    DigitadoCRD decimal(18,4),
    DigitadoDIN decimal(18,4),
    DigitadoPIX decimal(18,4),
    DigitadoTicket decimal(18,4),
    Status nvarchar(255),
    Terminal int
);
GO

CREATE TABLE dbo.CaixaD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CaixaD PRIMARY KEY,
    CHP decimal(18,4),
    CHV decimal(18,4),
    CodCaixaC int,
    CodCli int,
    CodOrdemServicoC int,
    CodReceber nvarchar(max),
    CodTrocaC int,
    CodVenda int,
    CRC decimal(18,4),
    CRD decimal(18,4),
    DataHora datetime,
    DIN decimal(18,4),
    Historico nvarchar(max),
    NomeCli nvarchar(255),
    PIX decimal(18,4),
    Terminal int,
    Tipo nvarchar(255),
    TKT decimal(18,4),
    Usuario nvarchar(255),
    UsuarioAutorizacao nvarchar(255)
);
GO

CREATE TABLE dbo.Cashback (
    CodCliente int,
    CodEmp int,
    CodVendaC int,
    Data datetime,
    DataHora datetime,
    DebitoCredito nvarchar(255),
    Observacao nvarchar(max),
    Usuario nvarchar(255),
    Valor decimal(18,4)
);
GO

CREATE TABLE dbo.Categoria (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Categoria PRIMARY KEY,
    Descricao nvarchar(255),
    ParentCodigo int
);
GO

CREATE TABLE dbo.CentroCusto (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CentroCusto PRIMARY KEY,
    Descricao nvarchar(255)
);
GO

CREATE TABLE dbo.CFOP (
    CFOP nvarchar(255),
    DataHoraUltimaGravacao datetime,
    Descricao nvarchar(255),
    DescricaoCompleta nvarchar(255),
    UsuarioUltimaGravacao nvarchar(255)
);
GO

CREATE TABLE dbo.Cidade (
    UF nvarchar(2),
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Cidade PRIMARY KEY,
    IBGE nvarchar(255),
    Nome nvarchar(255)
);
GO

CREATE TABLE dbo.ClassTributacao (
    cClassTrib nvarchar(10),
    Nome_cClassTrib nvarchar(max)
);
GO

CREATE TABLE dbo.Cliente (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Cliente PRIMARY KEY,
    AcrescimoCRD nvarchar(255),
    Apelido nvarchar(255),
    Bairro nvarchar(255),
    BloqueiaVendaCrediario nvarchar(255),
    Nome nvarchar(255),
    Celular nvarchar(255),
    CEP nvarchar(255),
    Cidade nvarchar(255),
    CodCentroCusto int,
    CodCidade int,
    CodConta int,
    CodFornecedor int,
    CodPlanoContas nvarchar(20),
    CodTipoContribuinte int,
    ComplementoEndereco nvarchar(255),
    ContribuinteICMS nvarchar(255),
    cpf nvarchar(255),
    CPFMercadoPago nvarchar(255),
    DataHoraUltimaGravacao datetime,
    Dias int,
    DiasAlertaRecompra int,
    Email nvarchar(255),
    EmailMercadoPago nvarchar(255),
    EmiteBoleto nvarchar(255),
    Endereco nvarchar(255),
    FisicaJuridica nvarchar(255),
    Inativo nvarchar(255),
    NomeCidade nvarchar(255),
    NomeConta nvarchar(255),
    NomeTipoContribuinte nvarchar(255),
    NumeroEndereco nvarchar(255),
    QuantidadeComputador int,
    RG nvarchar(255),
    Segmento nvarchar(255),
    TaxaCartao decimal(18,4),
    Telefone nvarchar(255),
    TipoCartao nvarchar(255),
    TipoCliente nvarchar(255),
    TipoPIX nvarchar(255),
    TokenMercadoPago nvarchar(255),
    UF nvarchar(255),
    UsuarioUltimaGravacao nvarchar(255),
    NomePix nvarchar(255),
    CidadePIX nvarchar(255),
    ChavePIX nvarchar(255),
    DescricaoPIX nvarchar(255),
    CodCritica int,
    Senha nvarchar(255),
    LimiteCredito decimal(18,4),
    DataNascimento datetime
);
GO

CREATE TABLE dbo.ComandaC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ComandaC PRIMARY KEY,
    CodEmp int,
    Finalizado nvarchar(255),
    NumeroComanda nvarchar(255),
    Situacao nvarchar(255),
    Tipo nvarchar(255)
);
GO

CREATE TABLE dbo.ComandaImpressao (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ComandaImpressao PRIMARY KEY,
    CodComandaC int,
    TipoImpressao nvarchar(255),
    Descricao nvarchar(255),
    Impressora nvarchar(255),
    Referencia nvarchar(255),
    Status nvarchar(255),
    Usuario nvarchar(255),
    Observacao nvarchar(max),
    CodEmp int,
    DataHora datetime
);
GO

CREATE TABLE dbo.ComandaD (
    CodComandaC int,
    Iten int,
    CodProduto int,
    NomeProduto nvarchar(255),
    Unidade nvarchar(255),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4),
    Taxa decimal(18,4),
    PrecoTotal decimal(18,4),
    DataHoraUltimaGravacao datetime,
    UsuarioUltimaGravacao nvarchar(255),
    Promocao nvarchar(255),
    PrecoCusto decimal(18,4)
);
GO

CREATE TABLE dbo.CondicionalC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CondicionalC PRIMARY KEY,
    CodCliente int
);
GO

CREATE TABLE dbo.CondicionalD (
    CodCondicionalC int,
    CodProduto int,
    NomeProduto nvarchar(255),
    PrecoTotal decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.ConfiguracaoSistema (
    Chave nvarchar(100),
    Valor nvarchar(max)
);
GO

CREATE TABLE dbo.ContaBancaria (
    codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ContaBancaria PRIMARY KEY,
    Agencia nvarchar(255),
    Conta nvarchar(255),
    Descricao nvarchar(255),
    DigitoAgencia nvarchar(255),
    Inativo nvarchar(255),
    SaldoCompensar decimal(18,4),
    SaldoConciliado decimal(18,4),
    SaldoNaoConciliado decimal(18,4)
);
GO

CREATE TABLE dbo.ContaPagar (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ContaPagar PRIMARY KEY,
    Cheque nvarchar(255),
    CodCentroCusto int,
    CodConta int,
    CodEmp int,
    CodFornecedor int,
    CodigoEntradaC int,
    CodPlanoContas nvarchar(20),
    DataHoraUltimaGravacao datetime,
    DataMovimento datetime,
    DataPagamento datetime,
    DataVencimento datetime,
    Documento nvarchar(255),
    NomeConta nvarchar(255),
    NomeFornecedor nvarchar(255),
    Observacao nvarchar(max),
    Parcela int,
    TotalParcela int,
    UsuarioUltimaGravacao nvarchar(255),
    Valor decimal(18,4),
    ValorPago decimal(18,4)
);
GO

CREATE TABLE dbo.ContaReceber (
    CodDevolucaoC int,
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ContaReceber PRIMARY KEY,
    Agencia nvarchar(255),
    AutorizacaoCartao nvarchar(255),
    Bandeira nvarchar(255),
    CodBoletoBancario int,
    CodCliente int,
    CodConta int,
    CodEmp int,
    CodigoBarras nvarchar(255),
    CodOrdemServicoC int,
    CodTipoConta int,
    CodTrocaC int,
    CodVendaC int,
    ComprovanteCartaoCliente nvarchar(max),
    ComprovanteCartaoEstabelecimento nvarchar(max),
    Conta nvarchar(255),
    CPFCNPJ nvarchar(255),
    DataHoraUltimaGravacao datetime,
    DataMovimento datetime,
    DataPagamento datetime,
    DataVencimento datetime,
    DataVencimentoAnterior datetime,
    DebitoCredito nvarchar(255),
    LinhaDigitavel nvarchar(255),
    NomeCheque nvarchar(255),
    NomeCliente nvarchar(255),
    NomeTipoConta nvarchar(255),
    NossoNumero nvarchar(255),
    NSUHost nvarchar(255),
    NSUPos nvarchar(255),
    NumeroCheque nvarchar(255),
    Observacao nvarchar(max),
    Parcela int,
    PixCopiaECola nvarchar(max),
    TipoPagamento nvarchar(255),
    TotalParcela int,
    Troco decimal(18,4),
    UsuarioUltimaGravacao nvarchar(255),
    Valor decimal(18,4),
    ValorPago decimal(18,4)
);
GO

CREATE TABLE dbo.ContaReceberCancelamento (
    CodCliente int,
    CodContaReceber int,
    CodEmp int,
    CodVendaC int,
    DataCancelamento datetime,
    DataHoraCancelamento datetime,
    DataMovimento datetime,
    DataPagamento datetime,
    DataVencimento datetime,
    DebitoCredito nvarchar(255),
    NomeCliente nvarchar(255),
    Observacao nvarchar(max),
    TipoPagamento nvarchar(255),
    UsuarioCancelamento nvarchar(255),
    Valor decimal(18,4),
    ValorPago decimal(18,4)
);
GO

CREATE TABLE dbo.ControleMensalista (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ControleMensalista PRIMARY KEY,
    Ativo nvarchar(255),
    CodCliente int,
    CPUid nvarchar(255),
    DataHoraUltimoAcesso datetime,
    DataValidade datetime,
    NomeComputador nvarchar(255),
    Versao nvarchar(255)
);
GO

CREATE TABLE dbo.CRMProdutos (
    CodProduto int
);
GO

CREATE TABLE dbo.CSTIBSCBS (
    Codigo nvarchar(10),
    Descricao nvarchar(max)
);
GO

CREATE TABLE dbo.DesmembramentoC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_DesmembramentoC PRIMARY KEY,
    CodProduto int,
    Inativo nvarchar(255)
);
GO

CREATE TABLE dbo.DesmembramentoD (
    CodDesmembramentoC int,
    CodProduto int,
    PercentualCusto decimal(18,4),
    PercentualDesossa decimal(18,4),
    PercentualEstoque decimal(18,4),
    PercentualPerdas decimal(18,4)
);
GO

CREATE TABLE dbo.DevolucaoC (
    CodVendaC int,
    CodEmp int,
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_DevolucaoC PRIMARY KEY,
    CodCliente int,
    DataHora datetime,
    NomeCliente nvarchar(255),
    TotalDevolucao decimal(18,4),
    Usuario nvarchar(255)
);
GO

CREATE TABLE dbo.DevolucaoD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_DevolucaoD PRIMARY KEY,
    CodDevolucaoC int,
    CodProduto int,
    NomeProduto nvarchar(255),
    Quantidade decimal(18,4),
    PrecoVenda decimal(18,4),
    PrecoTotal decimal(18,4)
);
GO

CREATE TABLE dbo.EAN (
    CodProduto int,
    EAN nvarchar(255)
);
GO

CREATE TABLE dbo.Empresa (
    ImpressaoSAT nvarchar(255),
    ImpressaoNFCE nvarchar(255),
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Empresa PRIMARY KEY,
    AliquotaCBS decimal(18,4),
    AmbienteNFCE nvarchar(255),
    AmbienteNFE nvarchar(255),
    AmbienteNFSe nvarchar(255),
    AssinaturaSoftwareHouse nvarchar(max),
    AssuntoEmail nvarchar(255),
    Bairro nvarchar(255),
    CEP nvarchar(255),
    CertificadoDigital nvarchar(max),
    CertificadoPFX varbinary(max),
    Cidade nvarchar(255),
    CNAE nvarchar(255),
    Cnpj nvarchar(255),
    CNPJEmitenteSAT nvarchar(255),
    CNPJSoftwareHouse nvarchar(255),
    CorClara nvarchar(255),
    CorEscura nvarchar(255),
    CSCNFCE nvarchar(255),
    DataConsultaIA datetime,
    DataUltimaInteracaoIA datetime,
    DataUltimoEnvioEmailContador datetime,
    DataUltimoEnvioEmailContadorCanceladas datetime,
    Email nvarchar(255),
    EmailContador nvarchar(255),
    EmailDANFE nvarchar(255),
    EmiteNFCE nvarchar(255),
    EmiteNFE nvarchar(255),
    EmiteNFSe nvarchar(255),
    EmiteSAT nvarchar(255),
    Endereco nvarchar(255),
    Estado nvarchar(255),
    Fantasia nvarchar(255),
    IBGE nvarchar(255),
    IDTokenNFCE int,
    IE nvarchar(255),
    IEEmitenteSAT nvarchar(255),
    Inativo nvarchar(255),
    InscricaoMunicipal nvarchar(255),
    Logo varbinary(max),
    MensagemEmail nvarchar(max),
    ModeloNFe nvarchar(255),
    NomeCertificadoPFX nvarchar(255),
    NomeEmail nvarchar(255),
    NumeroEndereco nvarchar(255),
    ObservacaoNFSe nvarchar(max),
    ObservacaoNotaFiscal nvarchar(max),
    PerCOFINS decimal(18,4),
    PerPIS decimal(18,4),
    PortaEmail nvarchar(255),
    ProximaDPS int,
    ProximaNFE int,
    ProximoNFCE nvarchar(255),
    QtdInteracoesIAHoje int,
    Razao nvarchar(255),
    RegimeEmpresa nvarchar(255),
    RetornoIA nvarchar(max),
    Segmento nvarchar(255),
    SenhaCertificadoPFX nvarchar(255),
    SenhaEmail nvarchar(255),
    SerieDPS int,
    SerieNFe int,
    SMTPEmail nvarchar(255),
    SSLEmail nvarchar(255),
    Telefone nvarchar(255),
    TipoCertificado nvarchar(255),
    TSLEmail nvarchar(255),
    UsuarioEmail nvarchar(255),
    ValidadeCertificadoPFX datetime,
    VersaoXMLSAT nvarchar(255)
);
GO

CREATE TABLE dbo.EntradaC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_EntradaC PRIMARY KEY,
    ChaveXML nvarchar(255),
    CodEmp int,
    CodFornecedor int,
    DataEntrada datetime,
    DataHora datetime,
    Frete decimal(18,4),
    ICMSST decimal(18,4),
    IPI decimal(18,4),
    NomeFornecedor nvarchar(255),
    NumeroNota int,
    OutrasDespesas decimal(18,4),
    ProdutoConsumo nvarchar(255),
    Serie int,
    TotalEntrada decimal(18,4),
    Usuario nvarchar(255),
    XMLFornecedor nvarchar(max)
);
GO

CREATE TABLE dbo.EntradaD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_EntradaD PRIMARY KEY,
    BaseICMS decimal(18,4),
    BaseIPI decimal(18,4),
    CFOP nvarchar(255),
    CodEmp int,
    CodigoEntradaC int,
    CodPreEntradaMercadoria int,
    CodProduto int,
    CST nvarchar(255),
    CustoTotal decimal(18,4),
    CustoUnitarioAnterior decimal(18,4),
    CustoUnitarioNota decimal(18,4),
    DataValidade datetime,
    DescontoTotal decimal(18,4),
    EstoqueAnterior decimal(18,4),
    EstoqueAtualizado decimal(18,4),
    Iten int,
    Lote nvarchar(255),
    NomeProduto nvarchar(255),
    NovaMargem decimal(18,4),
    NovaVenda decimal(18,4),
    NovoCusto decimal(18,4),
    PrecoCusto decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4),
    Unidade nvarchar(255),
    ValorFCP decimal(18,4),
    ValorICMS decimal(18,4),
    ValorICMSST decimal(18,4),
    ValorIPI decimal(18,4)
);
GO

CREATE TABLE dbo.Estoque (
    CodEmp int,
    CodProduto int,
    CodProdutoBase int,
    CodTrocaC int,
    Data datetime,
    DataHora datetime,
    Entrada int,
    Observacao nvarchar(255),
    Quantidade decimal(18,4),
    TipoMovimento nvarchar(255),
    Usuario nvarchar(255),
    Venda int
);
GO

CREATE TABLE dbo.EtiquetaC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_EtiquetaC PRIMARY KEY,
    CodEmp int,
    DataHoraUltimaGravacao datetime,
    DataMovimento datetime,
    Descricao nvarchar(255),
    UsuarioUltimaGravacao nvarchar(255)
);
GO

CREATE TABLE dbo.EtiquetaConfiguracao (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_EtiquetaConfiguracao PRIMARY KEY,
    AvancoEtiqueta decimal(18,4),
    BackFeed nvarchar(255),
    DPIImpressora nvarchar(255),
    LimpaMemoria nvarchar(255),
    Modelo nvarchar(255),
    ModeloEtiqueta nvarchar(255),
    NumeroCopias decimal(18,4),
    PaginaCodigo nvarchar(255),
    Porta nvarchar(255),
    Temperatura decimal(18,4),
    Terminal int,
    Velocidade decimal(18,4)
);
GO

CREATE TABLE dbo.EtiquetaD (
    CodEmp int,
    CodEtiquetaC int,
    CodFabricante int,
    CodProduto int,
    DescricaoResumida nvarchar(255),
    DiasValidade int,
    Fabricante nvarchar(255),
    NomeProduto nvarchar(255),
    PrecoGelado decimal(18,4),
    PrecoPrazo decimal(18,4),
    PrecoPromocao decimal(18,4),
    PrecoVenda decimal(18,4),
    Unidade nvarchar(255),
    Usuario nvarchar(255)
);
GO

CREATE TABLE dbo.EtiquetaModelo (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_EtiquetaModelo PRIMARY KEY,
    AlturaEtiqueta decimal(18,4),
    Colunas int,
    Copias int,
    EspacoH decimal(18,4),
    EspacoV decimal(18,4),
    Impressora nvarchar(255),
    LarguraEtiqueta decimal(18,4),
    Linhas int,
    MargemDir decimal(18,4),
    MargemEsq decimal(18,4),
    MargemInf decimal(18,4),
    MargemSup decimal(18,4),
    NomeModelo nvarchar(255),
    VisualizarAntes nvarchar(255)
);
GO

CREATE TABLE dbo.EtiquetaModeloItem (
    Alinhamento nvarchar(255),
    Altura int,
    Borda bit,
    CampoOrigem nvarchar(255),
    CodEtiquetaModelo int,
    Italico bit,
    Largura int,
    Negrito bit,
    NomeFonte nvarchar(255),
    Ordem int,
    PosX int,
    PosY int,
    TamanhoFonte nvarchar(255),
    TextoFixo nvarchar(255),
    TipoItem nvarchar(255),
    Visivel bit
);
GO

CREATE TABLE dbo.Familia (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Familia PRIMARY KEY,
    Descricao nvarchar(255),
    DescricaoNCM nvarchar(255),
    NCM nvarchar(255),
    Unidade nvarchar(255),
    CodTributacaoC int
);
GO

CREATE TABLE dbo.FechamentoPedidoC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_FechamentoPedidoC PRIMARY KEY,
    CodEmp int,
    status nvarchar(255),
    UsuarioExclusao1 nvarchar(255),
    NomeCliente nvarchar(255),
    DataVencimento datetime,
    ValorTotal decimal(18,4),
    DataPagamento datetime,
    UsuarioExclusao2 nvarchar(255)
);
GO

CREATE TABLE dbo.FechamentoScanntech (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_FechamentoScanntech PRIMARY KEY,
    EnviadoScanntech nvarchar(255)
);
GO

CREATE TABLE dbo.FormaPagamentoAFV (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_FormaPagamentoAFV PRIMARY KEY,
    CodEmp int,
    Descricao nvarchar(255),
    Dias int,
    Parcelas int,
    TipoPagamento nvarchar(255)
);
GO

CREATE TABLE dbo.Fornecedor (
    codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Fornecedor PRIMARY KEY,
    Apelido nvarchar(255),
    Bairro nvarchar(255),
    CEP nvarchar(255),
    Cnpj nvarchar(255),
    CodCentroCustos int,
    CodCidade int,
    CodPlanoContas nvarchar(20),
    CodTipoContribuinte int,
    ContribuinteICMS nvarchar(255),
    CPF nvarchar(255),
    Email nvarchar(255),
    Endereco nvarchar(255),
    FisicaJuridica nvarchar(255),
    IE nvarchar(255),
    Inativo nvarchar(255),
    Nome nvarchar(255),
    NomeCidade nvarchar(255),
    NomeTipoContribuinte nvarchar(255),
    Numero nvarchar(255),
    RG nvarchar(255),
    UF nvarchar(255)
);
GO

CREATE TABLE dbo.LiberacaoAutomatica (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_LiberacaoAutomatica PRIMARY KEY,
    Tipo nvarchar(255),
    CodEmp int,
    Descricao nvarchar(max),
    Terminal nvarchar(255),
    Usuario nvarchar(255),
    DataHora datetime,
    Status nvarchar(1),
    UsuarioLiberacao nvarchar(255),
    DataHoraLiberacao datetime
);
GO

CREATE TABLE dbo.Log (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Log PRIMARY KEY,
    Cliente nvarchar(255),
    Data datetime,
    DataSemHora datetime,
    Observacao nvarchar(max),
    Operacao nvarchar(255),
    Tabela nvarchar(255),
    Usuario nvarchar(255)
);
GO

CREATE TABLE dbo.LogReindexacao (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_LogReindexacao PRIMARY KEY,
    DataHora datetime NOT NULL CONSTRAINT DF_LogReindexacao_DataHora DEFAULT GETDATE(),
    Mensagem varchar(max) NOT NULL,
    Tipo varchar(30) NOT NULL
);
GO

CREATE TABLE dbo.ManifestoDocumentoFiscalC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ManifestoDocumentoFiscalC PRIMARY KEY,
    Chave nvarchar(255),
    CodEmp int,
    CodMotorista int,
    CodVeiculo int,
    DataHoraEmissao datetime,
    DataViagem datetime,
    NumeroMDFE nvarchar(255),
    PesoTotal decimal(18,4),
    Protocolo nvarchar(255),
    Status nvarchar(255),
    TipoTransporte nvarchar(255),
    TotalNota decimal(18,4),
    UFDestino nvarchar(255),
    XML nvarchar(max),
    XMLCancelamento nvarchar(max)
);
GO

CREATE TABLE dbo.ManifestoDocumentoFiscalD (
    CodManifestoDocumentoFiscalC int,
    CodNotafiscalC int
);
GO

CREATE TABLE dbo.ModeloEtiquetaHabilitado (
    Ativo nvarchar(255),
    CodEmp int,
    DataCadastro datetime,
    NomeModelo nvarchar(255)
);
GO

CREATE TABLE dbo.MovimentacaoBancaria (
    codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_MovimentacaoBancaria PRIMARY KEY,
    Cheque nvarchar(255),
    CodConta int,
    CodContaPagar int,
    CodFornecedor int,
    CodigoOperacao int,
    CodPlanoContas nvarchar(20),
    CodTipoConta int,
    Compensado nvarchar(255),
    DataCompensacao datetime,
    DataMovimento datetime,
    DataVencimento datetime,
    DescricaoOperacao nvarchar(255),
    Estornado nvarchar(255),
    Historico nvarchar(max),
    HistoricoID nvarchar(255),
    ProvenienteDeBaixa nvarchar(255),
    SaldoAntComp decimal(18,4),
    TipoCreditoDebito nvarchar(255),
    TitulosBaixa nvarchar(max),
    ValorMovimento decimal(18,4)
);
GO

CREATE TABLE dbo.NCM (
    AliqEstIBPTax decimal(18,4),
    AliqImpIBPTax decimal(18,4),
    AliqNacIBPTax decimal(18,4),
    CEST nvarchar(255),
    Descricao nvarchar(max),
    NCM nvarchar(255)
);
GO

CREATE TABLE dbo.NCMMonofasico (
    Ativo nvarchar(255),
    Monofasico nvarchar(255),
    NCM nvarchar(255)
);
GO

CREATE TABLE dbo.NFSeC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_NFSeC PRIMARY KEY,
    Ambiente int,
    ChaveNFSe nvarchar(255),
    CnpjEmitente nvarchar(255),
    CodCliente int,
    CodEmp int,
    DadosXML nvarchar(max),
    DataAtualizacao datetime,
    DataCriacao datetime NOT NULL CONSTRAINT DF_NFSeC_DataCriacao DEFAULT GETDATE(),
    ExpiraOperacao datetime,
    IdDPS nvarchar(60),
    NomeCliente nvarchar(255),
    NumeroDPS int,
    NumeroNFSe nvarchar(255),
    PdfNFSe varbinary(max),
    Retorno nvarchar(max),
    SerieDPS int,
    Status nvarchar(255) CONSTRAINT DF_NFSeC_Status DEFAULT N'PENDENTE',
    TokenOperacao uniqueidentifier,
    VersaoRegistro rowversion,
    XmlCancelamento nvarchar(max),
    XmlDPS nvarchar(max),
    XmlNFSe nvarchar(max)
);
GO

CREATE TABLE dbo.NFSeD (
    AliquotaISS decimal(18,4),
    CodigoNBS nvarchar(255),
    CodigoTributacaoNacional nvarchar(255),
    CodNFSe int,
    CodServico int,
    CodTributacaoServico int,
    Descricao nvarchar(max),
    Quantidade decimal(18,4),
    TipoRetencaoISSQN tinyint,
    TribISSQN tinyint,
    ValorTotal decimal(18,4),
    ValorUnitario decimal(18,4)
);
GO

CREATE TABLE dbo.NFSeTentativa (
    CodNFSe int,
    DataFim datetime,
    Operacao nvarchar(255),
    Requisicao nvarchar(max),
    Retorno nvarchar(max),
    Token uniqueidentifier
);
GO

CREATE TABLE dbo.NotaFiscalC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_NotaFiscalC PRIMARY KEY,
    Bairro nvarchar(255),
    BaseICMS decimal(18,4),
    BaseICMSST decimal(18,4),
    CEP nvarchar(255),
    Chave nvarchar(255),
    ChaveRecuperacaoNfce nvarchar(255),
    Cidade nvarchar(255),
    CidadeTransportadora nvarchar(255),
    ClienteFornecedor nvarchar(255),
    CNPJTransportadora nvarchar(255),
    CodCliente int,
    CodDestinoOperacao int,
    CodEmp int,
    CodTipoContribuinte int,
    CodTipoNotaFiscal int,
    CodTransportadora int,
    CodVendaC int,
    ContribuinteICMS nvarchar(255),
    CPF nvarchar(255),
    DadosAdicionais nvarchar(max),
    DataCancelamento datetime,
    DataEmissao datetime,
    DataEmissaoCartaCorrecao datetime,
    DataHora datetime,
    DataHoraEmissao datetime,
    DataHoraSaida datetime,
    Desconto decimal(18,4),
    Email nvarchar(255),
    Endereco nvarchar(255),
    EnderecoTransportadora nvarchar(255),
    EntradaSaida nvarchar(255),
    EspecieTransportadora nvarchar(255),
    Estado nvarchar(255),
    Finalidade nvarchar(255),
    FisicaJuridica nvarchar(255),
    IBGE nvarchar(255),
    IETransportadora nvarchar(255),
    MarcaTransportadora nvarchar(255),
    ModeloNota nvarchar(255),
    NaturezaOperacao nvarchar(255),
    NomeArquivoXML nvarchar(255),
    NomeCliente nvarchar(255),
    NomeDestinoOperacao nvarchar(255),
    NomeTipoContribuinte nvarchar(255),
    NomeTipoNotaFiscal nvarchar(255),
    NomeTransportadora nvarchar(255),
    NumeroEndereco nvarchar(255),
    NumeroNota int,
    NumeroPedidoCliente nvarchar(255),
    NumeroVolumeTransportadora nvarchar(255),
    OutrasDespesas decimal(18,4),
    PesoBrutoTransportadora decimal(18,4),
    PesoLiquidoTransportadora decimal(18,4),
    PlacaTransportadora nvarchar(255),
    Protocolo nvarchar(255),
    QuantidadeTransportadora decimal(18,4),
    RG nvarchar(255),
    Serie int,
    Status nvarchar(255),
    TipoTransportadora nvarchar(255),
    TotalIPIDevolvido decimal(18,4),
    TotalNota decimal(18,4),
    TotalProdutos decimal(18,4),
    UFTransportadora nvarchar(255),
    UFVeiculoTransportadora nvarchar(255),
    Usuario nvarchar(255),
    ValorFrete decimal(18,4),
    ValorICMS decimal(18,4),
    ValorICMSST decimal(18,4),
    ValorIPI decimal(18,4),
    XMLCancelamento nvarchar(max),
    XMLCartaCorrecao nvarchar(max),
    XMLNFE nvarchar(max)
);
GO

CREATE TABLE dbo.NotaFiscalChaveReferenciada (
    ChaveReferenciada nvarchar(255),
    CodEmp int,
    CodNotaFiscalC int,
    NumeroNota int
);
GO

CREATE TABLE dbo.NotaFiscalCTentativaNfce (
    Id int IDENTITY(1,1) NOT NULL CONSTRAINT PK_NotaFiscalCTentativaNfce PRIMARY KEY,
    Chave nvarchar(255),
    CodEmp int,
    CodVendaC int,
    XMLAssinado nvarchar(max)
);
GO

CREATE TABLE dbo.NotaFiscalD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_NotaFiscalD PRIMARY KEY,
    AliquotaDiferido decimal(18,4),
    BaseICMS decimal(18,4),
    BaseICMSST decimal(18,4),
    BaseIPI decimal(18,4),
    CEST nvarchar(255),
    CFOP nvarchar(255),
    CodClassificacaoTributaria nvarchar(10),
    CodCSTIBSCBC nvarchar(10),
    CodEmp int,
    CodNotaFiscalC int,
    CodProduto int,
    CodVendaC int,
    CSOSN nvarchar(255),
    CSTIPI nvarchar(255),
    CSTPisCofins nvarchar(255),
    DescricaoCFOP nvarchar(255),
    EAN nvarchar(255),
    ICMS decimal(18,4),
    ICMSST decimal(18,4),
    ImpEstUn decimal(18,4),
    ImpNaciUN decimal(18,4),
    IPI decimal(18,4),
    IVA decimal(18,4),
    NCM nvarchar(255),
    NomeProduto nvarchar(255),
    NumeroNota int,
    OrigemCST nvarchar(255),
    PercIPIDevolvido decimal(18,4),
    PrecoTotal decimal(18,4),
    PrecoUnitario decimal(18,4),
    Quantidade decimal(18,4),
    RedICMS decimal(18,4),
    RedICMSST decimal(18,4),
    Unidade nvarchar(255),
    ValorICMS decimal(18,4),
    ValorICMSST decimal(18,4),
    ValorIPI decimal(18,4),
    ValorIPIDevolvido decimal(18,4)
);
GO

CREATE TABLE dbo.NotaFiscalDevolucaoXml (
    CodEmp int,
    CodNotaFiscalC int,
    ContextoXml nvarchar(max)
);
GO

CREATE TABLE dbo.NotaFiscalDevolucaoXmlItem (
    ChaveOrigem nvarchar(255),
    CodEmp int,
    CodNotaFiscalC int,
    ItemOrigem nvarchar(255),
    Quantidade decimal(18,4),
    XmlCalculado nvarchar(max),
    CodigoEntradaC int,
    CodigoEntradaD int,
    QuantidadeEstoque decimal(18,4),
    Ordem int
);
GO

CREATE TABLE dbo.NotaFiscalFornecedor (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_NotaFiscalFornecedor PRIMARY KEY,
    Chave nvarchar(255),
    CNPJFornecedor nvarchar(255),
    CodEmp int,
    DataEmissao datetime,
    DataHoraEmissao datetime,
    IE nvarchar(255),
    NomeFornecedor nvarchar(255),
    NSU nvarchar(255),
    Protocolo nvarchar(255),
    StatusManifesto nvarchar(255),
    Valor decimal(18,4),
    XML nvarchar(max)
);
GO

CREATE TABLE dbo.NotaFiscalImpostos (
    AliquotaCBS decimal(18,4),
    AliquotaIBSMun decimal(18,4),
    AliquotaIBSUF decimal(18,4),
    BaseCalculoIBSCBS decimal(18,4),
    CodNotaFiscalC int,
    CodNotaFiscalD int,
    CodProduto int,
    ValorCBS decimal(18,4),
    ValorIBSMun decimal(18,4),
    ValorIBSUF decimal(18,4)
);
GO

CREATE TABLE dbo.NotaFiscalPagamento (
    CodEmp int,
    CodNotaFiscalC int,
    DataVencimento datetime,
    IndicadorPagamento nvarchar(255),
    MeioPagamento nvarchar(255),
    NumeroNota int,
    Valor decimal(18,4)
);
GO

CREATE TABLE dbo.OrcamentoC (
    CodEmp int,
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_OrcamentoC PRIMARY KEY,
    CodCliente int,
    DataMovimento datetime,
    DescricaoCliente nvarchar(255),
    Status nvarchar(255),
    TotalOrcamento decimal(18,4),
    Usuario nvarchar(255)
);
GO

CREATE TABLE dbo.OrcamentoD (
    Unidade nvarchar(10),
    CodOrcamentoC int,
    CodProduto int,
    NomeProduto nvarchar(255),
    PrecoTotal decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.OrdemServicoC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_OrdemServicoC PRIMARY KEY,
    CodBoletoBancario int,
    CodCliente int,
    CodEmp int,
    DataFechamento datetime,
    NomeCliente nvarchar(255),
    Placa nvarchar(255),
    Status nvarchar(255),
    TotalOS decimal(18,4),
    DataMovimento datetime,
    DescontoProduto decimal(18,4),
    DescontoServico decimal(18,4),
    DescricaoServico nvarchar(max),
    TotalServico decimal(18,4),
    TotalProduto decimal(18,4),
    KmInicial nvarchar(255),
    KMFinal nvarchar(255),
    Marca nvarchar(255),
    Modelo nvarchar(255),
    Ano nvarchar(255)
);
GO

CREATE TABLE dbo.OrdemServicoP (
    CodOrdemServicoC int,
    CodProduto int,
    CodVendedor int,
    Iten nvarchar(255),
    NomeProduto nvarchar(255),
    PrecoTotal decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4),
    Unidade nvarchar(255)
);
GO

CREATE TABLE dbo.OrdemServicoS (
    CodOrdemServicoC int,
    CodServico int,
    CodVendedor int,
    DataAlerta datetime,
    DiasAlerta int,
    NomeServico nvarchar(255),
    PrecoTotal decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.ParametroDinamico (
    CodEmp int,
    DataHoraUltimaGravacao datetime,
    Descricao nvarchar(max),
    Grupo nvarchar(100),
    Parametro nvarchar(150),
    UsuarioUltimaGravacao nvarchar(255),
    Valor nvarchar(max),
    ValorPadrao nvarchar(max)
);
GO

CREATE TABLE dbo.Parametros_tb (
    QuantidadeRegistrosProdutosBusca int,
    AlterarPrecoEntrada nvarchar(255),
    EntradaXML nvarchar(255),
    BaixaCartaoAutomatico nvarchar(255),
    BoasVindasTrial nvarchar(255),
    Chave int,
    DataCienteBackup datetime,
    DescricaoPrecoPrazo nvarchar(255),
    PrecoPrazoVendas nvarchar(255),
    DescricaoPrecoVista nvarchar(255),
    DiasTrial int,
    Num1 int,
    SistemaBloqueado nvarchar(255),
    UltimoBackup datetime,
    ValidadeSistema datetime,
    Versao int
);
GO

CREATE TABLE dbo.PedidoCompraC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_PedidoCompraC PRIMARY KEY,
    CodFornecedor int,
    Data datetime
);
GO

CREATE TABLE dbo.PedidoCompraD (
    CodPedidoCompraC int,
    CodProduto int,
    PrecoTotal decimal(18,4),
    PrecoUnitario decimal(18,4),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.PlanoContas (
    Codigo nvarchar(20) NOT NULL CONSTRAINT PK_PlanoContas PRIMARY KEY,
    Descricao nvarchar(255)
);
GO

CREATE TABLE dbo.PontoImpressao (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_PontoImpressao PRIMARY KEY,
    Descricao nvarchar(255)
);
GO

CREATE TABLE dbo.PreEntradaMercadoriaD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_PreEntradaMercadoriaD PRIMARY KEY,
    CodEmp int,
    CodProduto int,
    DataHoraInclusao datetime,
    Quantidade decimal(18,4),
    Status nvarchar(255),
    Usuario nvarchar(255)
);
GO

CREATE TABLE dbo.Produto (
    codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Produto PRIMARY KEY,
    Ativo nvarchar(255),
    BotaoConsumer nvarchar(255),
    CEST nvarchar(255),
    CodClassificacaoTributaria nvarchar(10),
    CodCSTIBSCBC nvarchar(10),
    CodFabricante int,
    CodFamilia int,
    CodigoBalanca int,
    CodPontoImpressao int,
    CodProdutoANP int,
    CodSecao int,
    CodTributacao int,
    CodVasilhame int,
    Corredor nvarchar(255),
    CSTPISCOFINS nvarchar(255),
    DataHoraUltimaGravacao datetime,
    Descricao nvarchar(255),
    DescricaoBalanca nvarchar(255),
    DescricaoCompleta nvarchar(max),
    DescricaoConsumer nvarchar(255),
    DescricaoNCM nvarchar(255),
    DescricaoProdutoANP nvarchar(255),
    DescricaoResumida nvarchar(255),
    DiasUsoContinuo nvarchar(255),
    EAN nvarchar(255),
    EnviaForcaVendas nvarchar(255),
    Imagem varbinary(max),
    ImprimirFicha nvarchar(255),
    Margem decimal(18,4),
    MargemPrazo decimal(18,4),
    NCM nvarchar(255),
    NomeSecao nvarchar(255),
    NomeTributacao nvarchar(255),
    PermiteDecimal nvarchar(255),
    Prateleira nvarchar(255),
    ProdutoBal nvarchar(255),
    ProdutoTransferido nvarchar(255),
    QuantidadeEmbalagem decimal(18,4),
    TipoBalanca nvarchar(255),
    TipoProduto nvarchar(255),
    Unidade nvarchar(255),
    UsuarioUltimaGravacao nvarchar(255),
    UtilizaUsoContinuo nvarchar(255),
    ValidadeBalanca int,
    Estoque decimal(18,4),
    UtilizaComponentes nvarchar(255)
);
GO

CREATE TABLE dbo.ProdutoAcrescimoDesconto (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ProdutoAcrescimoDesconto PRIMARY KEY,
    CodEmp int,
    CodProduto int,
    FormaPagamento nvarchar(255),
    Valor decimal(18,4)
);
GO

CREATE TABLE dbo.ProdutoComponentes (
    CodProduto int,
    CodProdutoBase int,
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.ProdutoEstoque (
    CodEmp int,
    CodProduto int,
    EstoqueAtual decimal(18,4),
    EstoqueCongelado nvarchar(255),
    EstoqueMaximo decimal(18,4),
    EstoqueMinimo decimal(18,4),
    MediaVendas decimal(18,4)
);
GO

-- Cada movimento de estoque (E soma, S subtrai) atualiza o EstoqueAtual do produto na empresa
CREATE TRIGGER dbo.TR_Estoque_AtualizaProdutoEstoque ON dbo.Estoque AFTER INSERT AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual)
    SELECT DISTINCT i.CodEmp, i.CodProduto, 0 FROM inserted i
    WHERE NOT EXISTS (SELECT 1 FROM dbo.ProdutoEstoque pe WHERE pe.CodEmp = i.CodEmp AND pe.CodProduto = i.CodProduto);
    UPDATE dbo.ProdutoEstoque
    SET EstoqueAtual = ISNULL(EstoqueAtual, 0) + (SELECT ISNULL(SUM(CASE i.TipoMovimento WHEN 'E' THEN i.Quantidade WHEN 'S' THEN -i.Quantidade ELSE 0 END), 0)
        FROM inserted i WHERE i.CodEmp = ProdutoEstoque.CodEmp AND i.CodProduto = ProdutoEstoque.CodProduto)
    WHERE EXISTS (SELECT 1 FROM inserted i WHERE i.CodEmp = ProdutoEstoque.CodEmp AND i.CodProduto = ProdutoEstoque.CodProduto);
END
GO

CREATE TABLE dbo.ProdutoFiscalReferencia (
    ALI_COFINS nvarchar(255),
    ALIQ_ICMS_SAIDA nvarchar(255),
    ALIQ_PIS nvarchar(255),
    ALIQ_RED_ICMS_SAIDA nvarchar(255),
    CEST nvarchar(255),
    CFOP nvarchar(255),
    cfopsfe nvarchar(255),
    COD_BARRAS nvarchar(255),
    CST_COFINS nvarchar(255),
    CST_PIS nvarchar(255),
    CST_SAIDA nvarchar(255),
    DataUltimaAtualizacao datetime,
    DESCRICAO nvarchar(255),
    IVA_ST nvarchar(255),
    MONOFASICO nvarchar(255),
    NCM nvarchar(255),
    SECAO nvarchar(255)
);
GO

CREATE TABLE dbo.ProdutoFornecedor (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ProdutoFornecedor PRIMARY KEY,
    CodFornecedor int,
    CodProduto int,
    CodProdutoFornecedor nvarchar(100),
    NomeFornecedor nvarchar(255),
    QuantidadeEmbalagem decimal(18,4)
);
GO

CREATE TABLE dbo.ProdutoPreco (
    CodEmp int,
    CodProduto int,
    CodPromocaoC int,
    DataFimPromocao datetime,
    DataFinalDescontoMultiplo datetime,
    DataInicioDescontoMultiplo datetime,
    DataInicioPromocao datetime,
    DiferencaGelado decimal(18,4),
    Multiplo int,
    PrecoCusto decimal(18,4),
    PrecoPromocao decimal(18,4),
    PrecoVenda decimal(18,4),
    PrecoVendaPrazo decimal(18,4),
    ValorDescontoMultiplo decimal(18,4)
);
GO

CREATE TABLE dbo.PromocoesscanntechBeneficios (
    CodPromocoesScanntechC int,
    EAN nvarchar(255)
);
GO

CREATE TABLE dbo.PromocoesScanntechC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_PromocoesScanntechC PRIMARY KEY,
    Desconto decimal(18,4),
    ID int,
    LimitePromocional int,
    Paga int,
    Preco decimal(18,4),
    Status nvarchar(255),
    TipoFinal nvarchar(255),
    VigenciaAte datetime,
    VigenciaDesde datetime
);
GO

CREATE TABLE dbo.PromocoesscanntechD (
    CodPromocoesScanntechC int,
    EAN nvarchar(255),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.ReceitaC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ReceitaC PRIMARY KEY,
    CodEmp int,
    CodProduto int,
    Inativo nvarchar(255),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.ReceitaD (
    CodProduto int,
    CodReceitaC int,
    CustoMP decimal(18,4),
    CustoTotal decimal(18,4),
    Percentual decimal(18,4),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.Scanntech (
    CodEmp int,
    UtilizaScanntech nvarchar(255)
);
GO

CREATE TABLE dbo.Secao (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Secao PRIMARY KEY,
    Descricao nvarchar(255),
    Inativo nvarchar(255),
    MargemLucro decimal(18,4),
    ParentCodigo int
);
GO

CREATE TABLE dbo.Servico (
    codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Servico PRIMARY KEY,
    CodigoNBS nvarchar(255),
    CodigoTributacaoNacional nvarchar(255),
    CodTributacaoServico int,
    DataHoraUltimaGravacao datetime,
    Descricao nvarchar(255),
    DiasAlerta int,
    Inativo nvarchar(255),
    ServicoTerceiro nvarchar(255),
    UsuarioUltimaGravacao nvarchar(255)
);
GO

CREATE TABLE dbo.ServicoPreco (
    CodEmp int,
    CodServico int,
    Margem decimal(18,4),
    PrecoCusto decimal(18,4),
    PrecoVenda decimal(18,4)
);
GO

CREATE TABLE dbo.TicketC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_TicketC PRIMARY KEY,
    CodCliente int,
    CodEmp int,
    CPF nvarchar(255),
    DataHoraUltimaGravacao datetime,
    NomeCliente nvarchar(255),
    NumeroTicket nvarchar(255),
    Saldo decimal(18,4),
    Status nvarchar(255),
    UsuarioUltimaGravacao nvarchar(255)
);
GO

CREATE TABLE dbo.TicketChamadoC (
    CodCliente int,
    CodSituacao int,
    UsuarioAbertura nvarchar(255)
);
GO

CREATE TABLE dbo.TicketD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_TicketD PRIMARY KEY,
    CodEmp int,
    CodTicketC int,
    CodVendaC int,
    Data datetime,
    DataHora datetime,
    Observacao nvarchar(255),
    Tipo nvarchar(255),
    Usuario nvarchar(255),
    Valor decimal(18,4)
);
GO

-- O saldo do ticket é a soma dos seus lançamentos (E entra, S sai): uma venda, uma baixa ou um estorno
-- lançado em TicketD atualiza o TicketC.Saldo que as telas conferem e imprimem
CREATE TRIGGER dbo.TR_TicketD_AtualizaSaldoTicket ON dbo.TicketD AFTER INSERT AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.TicketC
    SET Saldo = (SELECT ISNULL(SUM(CASE d.Tipo WHEN 'E' THEN d.Valor WHEN 'S' THEN -d.Valor ELSE 0 END), 0) FROM dbo.TicketD d WHERE d.CodTicketC = TicketC.Codigo)
    WHERE Codigo IN (SELECT i.CodTicketC FROM inserted i);
END
GO

CREATE TABLE dbo.TipoNotaFiscal (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_TipoNotaFiscal PRIMARY KEY,
    Descricao nvarchar(255),
    MovimentaEstoque nvarchar(255),
    PrecoConsiderar nvarchar(255),
    SaidaEntrada nvarchar(255)
);
GO

CREATE TABLE dbo.Transportadora (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Transportadora PRIMARY KEY,
    Cidade nvarchar(255),
    Cpf nvarchar(255),
    Endereco nvarchar(255),
    Nome nvarchar(255),
    Rg nvarchar(255),
    UF nvarchar(255)
);
GO

CREATE TABLE dbo.TributacaoC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_TributacaoC PRIMARY KEY,
    Descricao nvarchar(255)
);
GO

CREATE TABLE dbo.TributacaoD (
    AliquotaIBSUF decimal(18,4),
    CFOP nvarchar(255),
    CodEmp int,
    CodigoBeneficioFiscal nvarchar(255),
    CodTipoContribuinte int,
    CodTipoNotaFiscal int,
    CodTributacaoC int,
    CSOSN nvarchar(255),
    CSTIPI nvarchar(255),
    ICMS decimal(18,4),
    ICMSST decimal(18,4),
    IPI decimal(18,4),
    IVA decimal(18,4),
    RedICMS decimal(18,4),
    RedICMSST decimal(18,4),
    UF nvarchar(255)
);
GO

CREATE TABLE dbo.TributacaoServicoC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_TributacaoServicoC PRIMARY KEY,
    DataHoraUltimaGravacao datetime,
    Descricao nvarchar(255),
    Inativo nvarchar(255),
    UsuarioUltimaGravacao nvarchar(255),
    VersaoRegistro rowversion
);
GO

CREATE TABLE dbo.TributacaoServicoD (
    AliquotaISS decimal(18,4),
    CodEmp int,
    CodTributacaoServicoC int,
    MunicipioIBGE nvarchar(255),
    TipoRetencaoISSQN tinyint,
    TribISSQN tinyint
);
GO

CREATE TABLE dbo.TrocaC (
    CodEmp int,
    NomeCliente nvarchar(255),
    CodCliente int,
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_TrocaC PRIMARY KEY,
    CodVendaC int,
    DataHoraUltimaGravacao datetime,
    TotalDevolucao decimal(18,4),
    TotalTroca decimal(18,4),
    TotalVenda decimal(18,4),
    UsuarioUltimaGravacao nvarchar(255)
);
GO

CREATE TABLE dbo.TrocaD (
    CodProduto int,
    CodTrocaC int,
    NomeProduto nvarchar(255),
    PrecoTotal decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.TrocaV (
    CodProduto int,
    CodTrocaC int,
    NomeProduto nvarchar(255),
    PrecoTotal decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4)
);
GO

CREATE TABLE dbo.Usuario (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Usuario PRIMARY KEY,
    BaixaCartao varchar(5),
    Inativo nvarchar(255),
    NaoMostrarNovidades nvarchar(255),
    Senha nvarchar(255),
    Usuario nvarchar(255),
    VersaoNovidade nvarchar(255),
    AbrirGaveta varchar(5) NOT NULL CONSTRAINT DF_Usuario_AbrirGaveta DEFAULT 'N',
    AcertoEstoque varchar(5) NOT NULL CONSTRAINT DF_Usuario_AcertoEstoque DEFAULT 'N',
    AcessoAdministracaoPonto varchar(5) NOT NULL CONSTRAINT DF_Usuario_AcessoAdministracaoPonto DEFAULT 'N',
    AcessoCRM varchar(5) NOT NULL CONSTRAINT DF_Usuario_AcessoCRM DEFAULT 'N',
    AgenteVendedor varchar(5) NOT NULL CONSTRAINT DF_Usuario_AgenteVendedor DEFAULT 'N',
    AplicarCashback varchar(5) NOT NULL CONSTRAINT DF_Usuario_AplicarCashback DEFAULT 'N',
    Backupp varchar(5) NOT NULL CONSTRAINT DF_Usuario_Backupp DEFAULT 'N',
    BaixaPagar varchar(5) NOT NULL CONSTRAINT DF_Usuario_BaixaPagar DEFAULT 'N',
    BaixaReceber varchar(5) NOT NULL CONSTRAINT DF_Usuario_BaixaReceber DEFAULT 'N',
    Boleto varchar(5) NOT NULL CONSTRAINT DF_Usuario_Boleto DEFAULT 'N',
    BoletoBancario varchar(5) NOT NULL CONSTRAINT DF_Usuario_BoletoBancario DEFAULT 'N',
    CadastroConta varchar(5) NOT NULL CONSTRAINT DF_Usuario_CadastroConta DEFAULT 'N',
    CadastroCritica varchar(5) NOT NULL CONSTRAINT DF_Usuario_CadastroCritica DEFAULT 'N',
    CadastroServico varchar(5) NOT NULL CONSTRAINT DF_Usuario_CadastroServico DEFAULT 'N',
    CadCentroCusto varchar(5) NOT NULL CONSTRAINT DF_Usuario_CadCentroCusto DEFAULT 'N',
    CadPlanoContas varchar(5) NOT NULL CONSTRAINT DF_Usuario_CadPlanoContas DEFAULT 'N',
    Caixa varchar(5) NOT NULL CONSTRAINT DF_Usuario_Caixa DEFAULT 'N',
    CargaBalanca varchar(5) NOT NULL CONSTRAINT DF_Usuario_CargaBalanca DEFAULT 'N',
    Cartao varchar(5) NOT NULL CONSTRAINT DF_Usuario_Cartao DEFAULT 'N',
    Cashback varchar(5) NOT NULL CONSTRAINT DF_Usuario_Cashback DEFAULT 'N',
    CFOP varchar(5) NOT NULL CONSTRAINT DF_Usuario_CFOP DEFAULT 'N',
    Cidade varchar(5) NOT NULL CONSTRAINT DF_Usuario_Cidade DEFAULT 'N',
    cliente varchar(5) NOT NULL CONSTRAINT DF_Usuario_cliente DEFAULT 'N',
    Cobranca varchar(5) NOT NULL CONSTRAINT DF_Usuario_Cobranca DEFAULT 'N',
    Comissao varchar(5) NOT NULL CONSTRAINT DF_Usuario_Comissao DEFAULT 'N',
    Compras varchar(5) NOT NULL CONSTRAINT DF_Usuario_Compras DEFAULT 'N',
    Condicional varchar(5) NOT NULL CONSTRAINT DF_Usuario_Condicional DEFAULT 'N',
    ConsultaEstoque varchar(5) NOT NULL CONSTRAINT DF_Usuario_ConsultaEstoque DEFAULT 'N',
    Consumer varchar(5) NOT NULL CONSTRAINT DF_Usuario_Consumer DEFAULT 'N',
    ContaPagar varchar(5) NOT NULL CONSTRAINT DF_Usuario_ContaPagar DEFAULT 'N',
    ContaReceber varchar(5) NOT NULL CONSTRAINT DF_Usuario_ContaReceber DEFAULT 'N',
    ControleMensalista varchar(5) NOT NULL CONSTRAINT DF_Usuario_ControleMensalista DEFAULT 'N',
    ControleVasilhame varchar(5) NOT NULL CONSTRAINT DF_Usuario_ControleVasilhame DEFAULT 'N',
    Convenio varchar(5) NOT NULL CONSTRAINT DF_Usuario_Convenio DEFAULT 'N',
    Cotacao varchar(5) NOT NULL CONSTRAINT DF_Usuario_Cotacao DEFAULT 'N',
    CriarNFEVendas varchar(5) NOT NULL CONSTRAINT DF_Usuario_CriarNFEVendas DEFAULT 'N',
    DepositoCheque varchar(5) NOT NULL CONSTRAINT DF_Usuario_DepositoCheque DEFAULT 'N',
    Devolucao varchar(5) NOT NULL CONSTRAINT DF_Usuario_Devolucao DEFAULT 'N',
    EmissaoEtiqueta varchar(5) NOT NULL CONSTRAINT DF_Usuario_EmissaoEtiqueta DEFAULT 'N',
    EntradaMercadoria varchar(5) NOT NULL CONSTRAINT DF_Usuario_EntradaMercadoria DEFAULT 'N',
    EnvioRelatorio varchar(5) NOT NULL CONSTRAINT DF_Usuario_EnvioRelatorio DEFAULT 'N',
    EstornoBaixa varchar(5) NOT NULL CONSTRAINT DF_Usuario_EstornoBaixa DEFAULT 'N',
    ExportarXML varchar(5) NOT NULL CONSTRAINT DF_Usuario_ExportarXML DEFAULT 'N',
    ExportaXMLFornecedor varchar(5) NOT NULL CONSTRAINT DF_Usuario_ExportaXMLFornecedor DEFAULT 'N',
    FechamentoVendas varchar(5) NOT NULL CONSTRAINT DF_Usuario_FechamentoVendas DEFAULT 'N',
    Feriado varchar(5) NOT NULL CONSTRAINT DF_Usuario_Feriado DEFAULT 'N',
    Fornecedor varchar(5) NOT NULL CONSTRAINT DF_Usuario_Fornecedor DEFAULT 'N',
    GerarVendas varchar(5) NOT NULL CONSTRAINT DF_Usuario_GerarVendas DEFAULT 'N',
    Impressoras varchar(5) NOT NULL CONSTRAINT DF_Usuario_Impressoras DEFAULT 'N',
    IntegracaoVendas varchar(5) NOT NULL CONSTRAINT DF_Usuario_IntegracaoVendas DEFAULT 'N',
    Inventario varchar(5) NOT NULL CONSTRAINT DF_Usuario_Inventario DEFAULT 'N',
    LancamentoRapidoContaPagar varchar(5) NOT NULL CONSTRAINT DF_Usuario_LancamentoRapidoContaPagar DEFAULT 'N',
    LancamentoRapidoContaReceber varchar(5) NOT NULL CONSTRAINT DF_Usuario_LancamentoRapidoContaReceber DEFAULT 'N',
    LiberaCadastroCrediario varchar(5) NOT NULL CONSTRAINT DF_Usuario_LiberaCadastroCrediario DEFAULT 'N',
    LiberaCriticaVenda varchar(5) NOT NULL CONSTRAINT DF_Usuario_LiberaCriticaVenda DEFAULT 'N',
    LiberaInadiplencia varchar(5) NOT NULL CONSTRAINT DF_Usuario_LiberaInadiplencia DEFAULT 'N',
    ListarContaPagar varchar(5) NOT NULL CONSTRAINT DF_Usuario_ListarContaPagar DEFAULT 'N',
    Logs varchar(5) NOT NULL CONSTRAINT DF_Usuario_Logs DEFAULT 'N',
    ManifestoDestinatario varchar(5) NOT NULL CONSTRAINT DF_Usuario_ManifestoDestinatario DEFAULT 'N',
    MDFe varchar(5) NOT NULL CONSTRAINT DF_Usuario_MDFe DEFAULT 'N',
    MercadoPago varchar(5) NOT NULL CONSTRAINT DF_Usuario_MercadoPago DEFAULT 'N',
    MovimentacaoBancaria varchar(5) NOT NULL CONSTRAINT DF_Usuario_MovimentacaoBancaria DEFAULT 'N',
    NCM varchar(5) NOT NULL CONSTRAINT DF_Usuario_NCM DEFAULT 'N',
    NFE varchar(5) NOT NULL CONSTRAINT DF_Usuario_NFE DEFAULT 'N',
    Operacoes varchar(5) NOT NULL CONSTRAINT DF_Usuario_Operacoes DEFAULT 'N',
    Orcamento varchar(5) NOT NULL CONSTRAINT DF_Usuario_Orcamento DEFAULT 'N',
    OrdemServico varchar(5) NOT NULL CONSTRAINT DF_Usuario_OrdemServico DEFAULT 'N',
    PDV varchar(5) NOT NULL CONSTRAINT DF_Usuario_PDV DEFAULT 'N',
    Perdas varchar(5) NOT NULL CONSTRAINT DF_Usuario_Perdas DEFAULT 'N',
    PermAbrirFecharCaixa varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermAbrirFecharCaixa DEFAULT 'N',
    PermAcertarEstoque varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermAcertarEstoque DEFAULT 'N',
    PermAlterarUsuario varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermAlterarUsuario DEFAULT 'N',
    PermBaixarCartao varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermBaixarCartao DEFAULT 'N',
    PermBaixarReceber varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermBaixarReceber DEFAULT 'N',
    PermCancelarIten varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermCancelarIten DEFAULT 'N',
    PermCancelarVenda varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermCancelarVenda DEFAULT 'N',
    PermConsultaCliente varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermConsultaCliente DEFAULT 'N',
    PermDescontoVenda varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermDescontoVenda DEFAULT 'N',
    PermEstornarBaixa varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermEstornarBaixa DEFAULT 'N',
    PermExcluirMesa varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermExcluirMesa DEFAULT 'N',
    permFecharCaixa varchar(5) NOT NULL CONSTRAINT DF_Usuario_permFecharCaixa DEFAULT 'N',
    PermiteCancelarEntradaMercadoria varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermiteCancelarEntradaMercadoria DEFAULT 'N',
    PermiteExcluirReceber varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermiteExcluirReceber DEFAULT 'N',
    PermLiberarMovimentacaoForaPrazo varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermLiberarMovimentacaoForaPrazo DEFAULT 'N',
    PermPainel varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermPainel DEFAULT 'N',
    PermRetiradaCaixa varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermRetiradaCaixa DEFAULT 'N',
    PermTransferirMesa varchar(5) NOT NULL CONSTRAINT DF_Usuario_PermTransferirMesa DEFAULT 'N',
    permTrocaPDV varchar(5) NOT NULL CONSTRAINT DF_Usuario_permTrocaPDV DEFAULT 'N',
    PIX varchar(5) NOT NULL CONSTRAINT DF_Usuario_PIX DEFAULT 'N',
    PontoImpressao varchar(5) NOT NULL CONSTRAINT DF_Usuario_PontoImpressao DEFAULT 'N',
    Precificacao varchar(5) NOT NULL CONSTRAINT DF_Usuario_Precificacao DEFAULT 'N',
    Produtos varchar(5) NOT NULL CONSTRAINT DF_Usuario_Produtos DEFAULT 'N',
    Promocao varchar(5) NOT NULL CONSTRAINT DF_Usuario_Promocao DEFAULT 'N',
    Receita varchar(5) NOT NULL CONSTRAINT DF_Usuario_Receita DEFAULT 'N',
    ReimprimirVendas varchar(5) NOT NULL CONSTRAINT DF_Usuario_ReimprimirVendas DEFAULT 'N',
    RelatorioBancario varchar(5) NOT NULL CONSTRAINT DF_Usuario_RelatorioBancario DEFAULT 'N',
    RelatorioCadastros varchar(5) NOT NULL CONSTRAINT DF_Usuario_RelatorioCadastros DEFAULT 'N',
    RelatorioEstoque varchar(5) NOT NULL CONSTRAINT DF_Usuario_RelatorioEstoque DEFAULT 'N',
    RelatorioOrdemServico varchar(5) NOT NULL CONSTRAINT DF_Usuario_RelatorioOrdemServico DEFAULT 'N',
    RelatorioPagar varchar(5) NOT NULL CONSTRAINT DF_Usuario_RelatorioPagar DEFAULT 'N',
    RelatorioReceber varchar(5) NOT NULL CONSTRAINT DF_Usuario_RelatorioReceber DEFAULT 'N',
    RelatoriosFiscais varchar(5) NOT NULL CONSTRAINT DF_Usuario_RelatoriosFiscais DEFAULT 'N',
    RelatorioVendas varchar(5) NOT NULL CONSTRAINT DF_Usuario_RelatorioVendas DEFAULT 'N',
    SAT varchar(5) NOT NULL CONSTRAINT DF_Usuario_SAT DEFAULT 'N',
    Ticket varchar(5) NOT NULL CONSTRAINT DF_Usuario_Ticket DEFAULT 'N',
    TipoConta varchar(5) NOT NULL CONSTRAINT DF_Usuario_TipoConta DEFAULT 'N',
    TipoContribuinte varchar(5) NOT NULL CONSTRAINT DF_Usuario_TipoContribuinte DEFAULT 'N',
    TipoNotaFiscal varchar(5) NOT NULL CONSTRAINT DF_Usuario_TipoNotaFiscal DEFAULT 'N',
    Transportadora varchar(5) NOT NULL CONSTRAINT DF_Usuario_Transportadora DEFAULT 'N',
    Tributacao varchar(5) NOT NULL CONSTRAINT DF_Usuario_Tributacao DEFAULT 'N',
    Troca varchar(5) NOT NULL CONSTRAINT DF_Usuario_Troca DEFAULT 'N',
    usu varchar(5) NOT NULL CONSTRAINT DF_Usuario_usu DEFAULT 'N',
    Vasilhame varchar(5) NOT NULL CONSTRAINT DF_Usuario_Vasilhame DEFAULT 'N',
    Vendas varchar(5) NOT NULL CONSTRAINT DF_Usuario_Vendas DEFAULT 'N',
    Vendedor varchar(5) NOT NULL CONSTRAINT DF_Usuario_Vendedor DEFAULT 'N',
    VisualizaCustoMargemVenda varchar(5) NOT NULL CONSTRAINT DF_Usuario_VisualizaCustoMargemVenda DEFAULT 'N',
    VisualizaPainelInicial varchar(5) NOT NULL CONSTRAINT DF_Usuario_VisualizaPainelInicial DEFAULT 'N'
);
GO

CREATE TABLE dbo.UsuarioPermissao (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_UsuarioPermissao PRIMARY KEY,
    CodUsuario int,
    Permissao nvarchar(100),
    Valor varchar(5),
    Tipo nvarchar(20),
    Chave nvarchar(100),
    Grupo nvarchar(100),
    Descricao nvarchar(max)
);
GO

CREATE TABLE dbo.UsuarioPermissaoAplicacao (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_UsuarioPermissaoAplicacao PRIMARY KEY,
    CodUsuario int,
    CodAplicacao int,
    Permissao nvarchar(100),
    CodEmp int,
    Valor varchar(5)
);
GO

CREATE TABLE dbo.ValidadeProduto (
    CodEmp int,
    CodProduto int,
    DataHoraLancamento datetime,
    DataValidade datetime,
    Lote nvarchar(255)
);
GO

CREATE TABLE dbo.Vasilhame (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Vasilhame PRIMARY KEY,
    Descricao nvarchar(255)
);
GO

CREATE TABLE dbo.VasilhameControleC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_VasilhameControleC PRIMARY KEY,
    CodEmp int,
    Utilizado nvarchar(255)
);
GO

CREATE TABLE dbo.VasilhameControleD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_VasilhameControleD PRIMARY KEY,
    CodVasilhame int,
    CodVasilhameControleC int,
    Quantidade decimal(18,4),
    QuantidadeUtilizada decimal(18,4)
);
GO

CREATE TABLE dbo.Veiculo (
    Frota nvarchar(255),
    Placa nvarchar(255)
);
GO

CREATE TABLE dbo.VendaC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_VendaC PRIMARY KEY,
    Acrescimo decimal(18,4),
    CodBoletoBancario int,
    CodCliente int,
    CodComandaC int,
    CodDestinoOperacao int,
    CodEmp int,
    CodFaturamentoC int,
    CodIncentivoC int,
    CodNotaFiscalC int,
    CodOrdemServicoC int,
    CodTipoNotaFiscal int,
    CodTrocaC int,
    CodVendaIntegracaoC int,
    CodVendedor int,
    DataHora datetime,
    DataMovimento date,
    DataVencimento datetime,
    Delivery nvarchar(255),
    Desconto decimal(18,4),
    Divergencia nvarchar(255),
    EnviadoScanntech nvarchar(255),
    FormaPagamento nvarchar(255),
    NomeCliente nvarchar(255),
    NomeDestinoOperacao nvarchar(255),
    NomeTipoNotaFiscal nvarchar(255),
    NomeVendedor nvarchar(255),
    Observacao nvarchar(max),
    Status nvarchar(255),
    StatusSAT nvarchar(255),
    SubTotal decimal(18,4),
    Terminal int,
    TipoFiscal nvarchar(255),
    TotalVenda decimal(18,4),
    Troco decimal(18,4),
    Usuario nvarchar(255)
);
GO

CREATE TABLE dbo.VendaCancelamentoC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_VendaCancelamentoC PRIMARY KEY,
    Acrescimo decimal(18,4),
    CodCaixaC int,
    CodCliente int,
    CodEmp int,
    CodNotaFiscalC int,
    CodOrdemServicoC int,
    CodVendaC int,
    CodVendedor int,
    DataCancelamento datetime,
    DataHora datetime,
    DataHoraCancelamento datetime,
    DataMovimento datetime,
    Desconto decimal(18,4),
    NomeCliente nvarchar(255),
    Status nvarchar(255),
    SubTotal decimal(18,4),
    Terminal int,
    TotalVenda decimal(18,4),
    Usuario nvarchar(255),
    UsuarioCancelamento nvarchar(255),
    VendaEnviadaScanntechAnteriormente nvarchar(255)
);
GO

CREATE TABLE dbo.VendaCancelamentoD (
    AcrescimoTotal decimal(18,4),
    CodEmp int,
    CodigoBarras nvarchar(255),
    CodProduto int,
    CodVendaC int,
    DescontoTotal decimal(18,4),
    Iten int,
    NomeProduto nvarchar(255),
    PrecoCusto decimal(18,4),
    PrecoTotal decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4),
    Unidade nvarchar(255)
);
GO

CREATE TABLE dbo.VendaD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_VendaD PRIMARY KEY,
    AcrescimoTotal decimal(18,4),
    CodBonificacaoC int,
    CodComanda int,
    CodEmp int,
    CodigoBarras nvarchar(255),
    CodigoVendaC int,
    CodProduto int,
    CodPromocoesScanntechC int,
    CodVendedor int,
    DescontoScanntech nvarchar(255),
    DescontoTotal decimal(18,4),
    Iten int,
    NomeProduto nvarchar(255),
    PrecoCusto decimal(18,4),
    PrecoTotal decimal(18,4),
    PrecoVenda decimal(18,4),
    Quantidade decimal(18,4),
    Unidade nvarchar(255)
);
GO

CREATE TABLE dbo.VendaIntegracaoC (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_VendaIntegracaoC PRIMARY KEY,
    BairroEntrega nvarchar(255),
    CEPEntrega nvarchar(255),
    CidadeEntrega nvarchar(255),
    Cliente nvarchar(200),
    CNPJ nvarchar(255),
    CodCliente int,
    CodEmp int,
    CodVendaC int,
    CodVendedor int,
    ComplementoEntrega nvarchar(255),
    Data datetime,
    DataAprovacaoDelivery datetime,
    DataEnvioPDVDelivery datetime,
    DataFinalizacaoDelivery datetime,
    DataHoraPreparacao datetime,
    DataSeparacaoDelivery datetime,
    DocumentoCliente nvarchar(255),
    EnderecoEntrega nvarchar(255),
    Entrega decimal(18,4),
    EstadoEntrega nvarchar(255),
    ID nvarchar(80),
    NumeroVenda nvarchar(80),
    Observacao nvarchar(max),
    Plataforma nvarchar(30),
    Preparacao nvarchar(255),
    ReferenciaEntrega nvarchar(255),
    Situacao nvarchar(255),
    SubTotal decimal(18,4),
    TelefoneCliente nvarchar(255),
    TerminalDelivery nvarchar(255),
    Tipo nvarchar(255),
    Total decimal(18,4),
    UsuarioFinalizacaoDelivery nvarchar(255)
);
GO

CREATE TABLE dbo.VendaIntegracaoD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_VendaIntegracaoD PRIMARY KEY,
    CodProduto int,
    IDProduto nvarchar(80),
    IDVendaIntegracaoC nvarchar(80),
    NomeProduto nvarchar(255),
    ObservacaoItem nvarchar(max),
    Plataforma nvarchar(30),
    PrecoTotal decimal(18,4),
    PrecoUnitario decimal(18,4),
    Quantidade decimal(18,4),
    Unidade nvarchar(255)
);
GO

CREATE TABLE dbo.VendaIntegracaoPagamento (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_VendaIntegracaoPagamento PRIMARY KEY,
    Bandeira nvarchar(255),
    IDVendaIntegracaoC nvarchar(80),
    Indice nvarchar(255),
    Pagou nvarchar(255),
    Plataforma nvarchar(30),
    TipoPagamento nvarchar(255),
    Troco decimal(18,4),
    Valor decimal(18,4)
);
GO

CREATE TABLE dbo.Vendedor (
    DataHoraUltimaGravacao datetime,
    UsuarioUltimaGravacao nvarchar(255),
    Inativo varchar(1),
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Vendedor PRIMARY KEY,
    Nome nvarchar(255)
);
GO

CREATE TABLE dbo.TipoContribuinte (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_TipoContribuinte PRIMARY KEY,
    Descricao nvarchar(60)
)
GO

CREATE TABLE dbo.OperacaoBancaria (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_OperacaoBancaria PRIMARY KEY,
    Descricao nvarchar(60)
)
GO

CREATE TABLE dbo.AnuncioD (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_AnuncioD PRIMARY KEY,
    CodAnuncioC int,
    CodProduto int,
    NomeProduto nvarchar(255),
    Unidade nvarchar(10),
    PrecoVenda decimal(18,4)
)
GO

CREATE TABLE dbo.LogProdutoPreco (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_LogProdutoPreco PRIMARY KEY,
    CodProduto int,
    CodEmp int,
    DataHora datetime,
    PrecoCustoAnterior decimal(18,4),
    PrecoCusto decimal(18,4),
    PrecoVendaAnterior decimal(18,4),
    PrecoVenda decimal(18,4),
    PrecoVendaPrazoAnterior decimal(18,4),
    PrecoVendaPrazo decimal(18,4),
    Usuario nvarchar(255),
    Origem nvarchar(255)
)
GO

CREATE TABLE dbo.Tipo (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Tipo PRIMARY KEY,
    Descricao nvarchar(255)
)
GO

CREATE TABLE dbo.Critica (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Critica PRIMARY KEY,
    Nome nvarchar(255),
    Libera nvarchar(1),
    TipoPagamento nvarchar(10),
    Inativo nvarchar(1)
)
GO

CREATE TABLE dbo.CriticaRegistro (
    Codigo int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CriticaRegistro PRIMARY KEY,
    NomeCritica nvarchar(255),
    Usuario nvarchar(255),
    Liberado nvarchar(1),
    CodCliente int,
    CodEmp int,
    DataHora datetime,
    UsuarioLiberacao nvarchar(255),
    DataHoraLiberacao datetime
)
GO

-- Dados iniciais lidos na abertura do sistema

-- Empresa 1 (dados de demonstração)
INSERT INTO dbo.Empresa (Razao, Fantasia, Cnpj, IE, InscricaoMunicipal, Endereco, NumeroEndereco, Bairro, Cidade, Estado, IBGE, CEP,
    Telefone, Email, Inativo, Segmento, RegimeEmpresa, AmbienteNFE, AmbienteNFCE, AmbienteNFSe, EmiteNFE, EmiteNFCE, EmiteSAT, EmiteNFSe,
    ProximaNFE, SerieNFe, ProximoNFCE, ProximaDPS, SerieDPS, QtdInteracoesIAHoje)
VALUES (N'EMPRESA DEMONSTRACAO LTDA', N'EMPRESA DEMONSTRACAO', N'11.222.333/0001-81', N'ISENTO', N'', N'RUA DE EXEMPLO', N'100', N'CENTRO',
    N'SAO PAULO', N'SP', N'3550308', N'01001-000', N'(11) 0000-0000', N'contato@empresa.example', N'N', N'Conveniência', N'SN',
    N'HOMOLOGAÇÃO', N'HOMOLOGAÇÃO', N'HOMOLOGAÇÃO', N'N', N'N', N'N', N'N', 1, 1, N'1', 1, 1, 0);
GO

-- Usuário administrador ADMIN / 123 com todas as permissões ('S' = permitido)

INSERT INTO dbo.Usuario (Usuario, Senha, Inativo, NaoMostrarNovidades, VersaoNovidade,
    AbrirGaveta, AcertoEstoque, AcessoAdministracaoPonto, AcessoCRM, AgenteVendedor, AplicarCashback,
    Backupp, BaixaCartao, BaixaPagar, BaixaReceber, Boleto, BoletoBancario,
    CadastroConta, CadastroCritica, CadastroServico, CadCentroCusto, CadPlanoContas, Caixa,
    CargaBalanca, Cartao, Cashback, CFOP, Cidade, cliente,
    Cobranca, Comissao, Compras, Condicional, ConsultaEstoque, Consumer,
    ContaPagar, ContaReceber, ControleMensalista, ControleVasilhame, Convenio, Cotacao,
    CriarNFEVendas, DepositoCheque, Devolucao, EmissaoEtiqueta, EntradaMercadoria, EnvioRelatorio,
    EstornoBaixa, ExportarXML, ExportaXMLFornecedor, FechamentoVendas, Feriado, Fornecedor,
    GerarVendas, Impressoras, IntegracaoVendas, Inventario, LancamentoRapidoContaPagar, LancamentoRapidoContaReceber,
    LiberaCadastroCrediario, LiberaCriticaVenda, LiberaInadiplencia, ListarContaPagar, Logs, ManifestoDestinatario,
    MDFe, MercadoPago, MovimentacaoBancaria, NCM, NFE, Operacoes,
    Orcamento, OrdemServico, PDV, Perdas, PermAbrirFecharCaixa, PermAcertarEstoque,
    PermAlterarUsuario, PermBaixarCartao, PermBaixarReceber, PermCancelarIten, PermCancelarVenda, PermConsultaCliente,
    PermDescontoVenda, PermEstornarBaixa, PermExcluirMesa, permFecharCaixa, PermiteCancelarEntradaMercadoria, PermiteExcluirReceber,
    PermLiberarMovimentacaoForaPrazo, PermPainel, PermRetiradaCaixa, PermTransferirMesa, permTrocaPDV, PIX,
    PontoImpressao, Precificacao, Produtos, Promocao, Receita, ReimprimirVendas,
    RelatorioBancario, RelatorioCadastros, RelatorioEstoque, RelatorioOrdemServico, RelatorioPagar, RelatorioReceber,
    RelatoriosFiscais, RelatorioVendas, SAT, Ticket, TipoConta, TipoContribuinte,
    TipoNotaFiscal, Transportadora, Tributacao, Troca, usu, Vasilhame,
    Vendas, Vendedor, VisualizaCustoMargemVenda, VisualizaPainelInicial)
VALUES (N'ADMIN', N'123', N'N', N'N', N'261006',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S', 'S', 'S',
    'S', 'S', 'S', 'S');
GO

INSERT INTO dbo.UsuarioPermissao (CodUsuario, Permissao, Tipo, Chave, Grupo, Descricao, Valor) VALUES
    (1, N'LiberaCadastroCrediario', N'PERMISSAO', N'BLOQUEIO_CREDIARIO', N'CLIENTE', N'PERMITE ALTERAR A OPÇÃO DE BLOQUEIA VENDA CREDIÁRIO NO CADASTRO DE CLIENTE', 'S'),
    (1, N'PermExcluirMesa', N'PERMISSAO', N'EXCLUIR_MESA', N'CONSUMER', N'PERMITE EXCLUIR MESA NO CONSUMER', 'S'),
    (1, N'PermTransferirMesa', N'PERMISSAO', N'TRANFERIR_MESA', N'CONSUMER', N'PERMITE TRANSFERIR MESA NO CONSUMER', 'S'),
    (1, N'PermAcertarEstoque', N'PERMISSAO', N'ACERTAR_ESTOQUE', N'ESTOQUE', N'PERMITE ACERTAR ESTOQUE DE FORMA MANUAL', 'S'),
    (1, N'PermiteCancelarEntradaMercadoria', N'PERMISSAO', N'CANCELA_ENTRADA_MERCADORIA', N'ESTOQUE', N'PERMITE CANCELAR ENTRADA DE MERCADORIA', 'S'),
    (1, N'AplicarCashback', N'PERMISSAO', N'APLICA_CASHBACK', N'FINANCEIRO', N'PERMITE APLICAR CASHBACK PARA DAR DESCONTO NA VENDA', 'S'),
    (1, N'PermBaixarCartao', N'PERMISSAO', N'BAIXAR_CARTAO', N'FINANCEIRO', N'PERMITE BAIXAR CARTÃO (REALIZAR A CONCILIAÇÃO DOS CARTÕES)', 'S'),
    (1, N'PermBaixarReceber', N'PERMISSAO', N'BAIXAR_RECEBER', N'FINANCEIRO', N'PERMITE BAIXAR CONTAS A RECEBER NA TELA DE BAIXA', 'S'),
    (1, N'PermEstornarBaixa', N'PERMISSAO', N'ESTORNA_BAIXA', N'FINANCEIRO', N'PERMITE ESTORNAR A BAIXA RECEBER REALIZADA', 'S'),
    (1, N'PermiteExcluirReceber', N'PERMISSAO', N'EXCLUIR_RECEBER', N'FINANCEIRO', N'PERMITE EXCLUIR CONTAS A RECEBER', 'S'),
    (1, N'PermLiberarMovimentacaoForaPrazo', N'PERMISSAO', N'LIBERA_MOVIMENTACAO_BANCARIA_FORA_PRAZO', N'FINANCEIRO', N'PERMITE LIBERAR MOVIMENTAÇÃO BANCÁRIA REALIZADA FORA DO PRAZO INFORMADO NO PD DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA', 'S'),
    (1, N'AcessoCRM', N'PERMISSAO', N'ACESSO_CRM', N'GERAIS', N'PERMITE ACESSAR O MÓDULO CRM', 'S'),
    (1, N'Consumer', N'PERMISSAO', N'ACESSO_CONSUMER', N'GERAIS', N'PERMITE ACESSAR O MÓDULO CONSUMER', 'S'),
    (1, N'PermAlterarUsuario', N'PERMISSAO', N'ALTERA_USUARIO', N'GERAIS', N'PERMITE CADASTRAR E ALTERAR USUÁRIO NA APLICAÇÃO DE CADASTRO DE USUÁRIOS', 'S'),
    (1, N'PermConsultaCliente', N'PERMISSAO', N'CONSULTA_CLIENTE', N'GERAIS', N'PERMITE ACESSAR O MÓDULO CONSULTA DE CLIENTE', 'S'),
    (1, N'PermPainel', N'PERMISSAO', N'ACESSO_PAINEL', N'GERAIS', N'PERMITE ACESSAR O MÓDULO PAINEL', 'S'),
    (1, N'VisualizaPainelInicial', N'PERMISSAO', N'VISUALIZA_DASHBOARD', N'GERAIS', N'VISUALIZA O DASHBOARD INICIAL COM TODAS AS INFORMAÇÕES FINANCEIRAS DA EMPRESA', 'S'),
    (1, N'AcessoAdministracaoPonto', N'PERMISSAO', N'ADMINISTRACAO_PONTO', N'PONTO', N'ACESSO AO PAINEL DE ADMINISTRAÇÃO DO PONTO', 'S'),
    (1, N'AbrirGaveta', N'PERMISSAO', N'ABRIR_GAVETA', N'VENDAS', N'PERMITE ABRIR GAVETA DE DINHEIRO', 'S'),
    (1, N'LiberaCriticaVenda', N'PERMISSAO', N'LIBERA_CRITICA', N'VENDAS', N'PERMITE LIBERAR CRÍTICA DE VENDAS', 'S'),
    (1, N'LiberaInadiplencia', N'PERMISSAO', N'LIBERA_INADIPLENCIA', N'VENDAS', N'PERMITE LIBERAR INADIPLÊNCIA QUANDO O CLIENTE ESTÁ DEVENDO', 'S'),
    (1, N'PermAbrirFecharCaixa', N'PERMISSAO', N'ABRIR_CAIXA', N'VENDAS', N'PERMITE ABRIR O CAIXA', 'S'),
    (1, N'PermCancelarIten', N'PERMISSAO', N'CANCELA_ITEM', N'VENDAS', N'PERMITE CANCELAR ITENS EM UMA VENDA', 'S'),
    (1, N'PermCancelarVenda', N'PERMISSAO', N'CANCELAR_VENDA', N'VENDAS', N'PERMITE CANCELAR (EXCLUIR) DEFINITIVAMENTE UMA VENDA', 'S'),
    (1, N'PermDescontoVenda', N'PERMISSAO', N'DESCONTO_VENDA', N'VENDAS', N'PERMITE CONCEDER DESCONTO', 'S'),
    (1, N'permFecharCaixa', N'PERMISSAO', N'FECHAR_CAIXA', N'VENDAS', N'PERMITE FECHAR O CAIXA', 'S'),
    (1, N'PermRetiradaCaixa', N'PERMISSAO', N'RETIRADA_CAIXA', N'VENDAS', N'PERMITE REALIZAR RETIRADA (SANGRIA) DO CAIXA', 'S'),
    (1, N'permTrocaPDV', N'PERMISSAO', N'TROCA_MERCADORIA', N'VENDAS', N'PERMITE CRIAR TROCA DE MERCADORIA', 'S'),
    (1, N'ReimprimirVendas', N'PERMISSAO', N'REIMPRIMIR_VENDAS', N'VENDAS', N'PERMITE REIMPRIMIR VENDAS NA APLICAÇÃO DE BUSCA DE VENDAS', 'S'),
    (1, N'VisualizaCustoMargemVenda', N'PERMISSAO', N'VISUALIZAR_CUSTO', N'VENDAS', N'PERMITE VISUALIZAR O CUSTO DO PRODUTO NA TELA DE VENDAS', 'S'),
    (1, N'CadastroConta', N'MODULO', N'CADASTRO_CONTA', N'BANCOS', N'ACESSAR APLICAÇÃO DE CADASTRO DE CONTAS BANCÁRIAS', 'S'),
    (1, N'MovimentacaoBancaria', N'MODULO', N'MOVIMENTACAO_BANCARIA', N'BANCOS', N'ACESSAR APLICAÇÃO DE MOVIMENTAÇÕES BANCÁRIAS', 'S'),
    (1, N'Operacoes', N'MODULO', N'OPERACOES', N'BANCOS', N'ACESSAR APLICAÇÃO DE CADASTRO DE OPERAÇÕES', 'S'),
    (1, N'RelatorioBancario', N'MODULO', N'RELATORIOS', N'BANCOS', N'ACESSAR APLICAÇÃO DE RELATÓRIOS', 'S'),
    (1, N'AgenteVendedor', N'MODULO', N'AGENTE_VENDEDOR', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE AGENTE VENDEDOR', 'S'),
    (1, N'BoletoBancario', N'MODULO', N'BOLETO_BANCARIO', N'CADASTROS', N'ACESSAR APLICAÇÃO DE DE CADASTRO DE BOLETOS BANCÁRIOS', 'S'),
    (1, N'CadastroCritica', N'MODULO', N'CRITICA', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE CRÍTICA DE VENDAS', 'S'),
    (1, N'CadastroServico', N'MODULO', N'SERVICO', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE SERVIÇOS', 'S'),
    (1, N'CadCentroCusto', N'MODULO', N'CENTRO_DE_CUSTOS', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE CENTRO DE CUSTOS', 'S'),
    (1, N'CadPlanoContas', N'MODULO', N'PLANO_DE_CONTAS', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE PLANO DE CONTAS', 'S'),
    (1, N'CargaBalanca', N'MODULO', N'CARGA_BALANCA', N'CADASTROS', N'ACESSAR APLICAÇÃO PARA ENVIO DE CARGA PARA AS BALANÇAS', 'S'),
    (1, N'Cartao', N'MODULO', N'CARTÃO', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE CARTÕES', 'S'),
    (1, N'Cidade', N'MODULO', N'CIDADE', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE CIDADES', 'S'),
    (1, N'cliente', N'MODULO', N'CLIENTE', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE CLIENTES', 'S'),
    (1, N'EnvioRelatorio', N'MODULO', N'ENVIO_RELATORIOS', N'CADASTROS', N'ACESSAR APLICAÇÃO PARA ENVIO DE RELATÓRIOS', 'S'),
    (1, N'Feriado', N'MODULO', N'FERIADO', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE FERIADOS', 'S'),
    (1, N'Fornecedor', N'MODULO', N'FORNECEDOR', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE FORNECEDORES', 'S'),
    (1, N'PIX', N'MODULO', N'PIX', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE PIX', 'S'),
    (1, N'PontoImpressao', N'MODULO', N'PONTO_IMPRESSAO', N'CADASTROS', N'ACESSAR APLICAÇÃO DE PONTO DE IMPRESSÃO PARA PRODUÇÃO', 'S'),
    (1, N'Produtos', N'MODULO', N'PRODUTOS', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE PRODUTOS', 'S'),
    (1, N'RelatorioCadastros', N'MODULO', N'RELATORIOS', N'CADASTROS', N'ACESSAR APLICAÇÃO DE RELATÓRIOS DE CADASTROS', 'S'),
    (1, N'Transportadora', N'MODULO', N'TRANSPORTADORA', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE TRANSPORTADORAS', 'S'),
    (1, N'usu', N'MODULO', N'USUÁRIO', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE USUÁRIOS', 'S'),
    (1, N'Vasilhame', N'MODULO', N'VASILHAME', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE VASILHAMES', 'S'),
    (1, N'Vendedor', N'MODULO', N'VENDEDOR', N'CADASTROS', N'ACESSAR APLICAÇÃO DE CADASTRO DE VENDEDORES', 'S'),
    (1, N'Backupp', N'MODULO', N'BACKUP', N'CONFIGURACAO', N'ACESSAR APLICAÇÃO DE BACKUP', 'S'),
    (1, N'Impressoras', N'MODULO', N'IMPRESSORAS', N'CONFIGURACAO', N'ACESSAR APLICAÇÃO DE IMPRESSORAS', 'S'),
    (1, N'Logs', N'MODULO', N'LOGS', N'CONFIGURACAO', N'ACESSAR APLICAÇÃO DE LOGS', 'S'),
    (1, N'AcertoEstoque', N'MODULO', N'ACERTO_ESTOQUE', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE ACERTO DE ESTOQUE', 'S'),
    (1, N'Compras', N'MODULO', N'COMPRAS', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE COMPRAS', 'S'),
    (1, N'ConsultaEstoque', N'MODULO', N'CONSULTA_ESTOQUE', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE CONSULTA ESTOQUE', 'S'),
    (1, N'Cotacao', N'MODULO', N'COTACAO', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE COTAÇÃO', 'S'),
    (1, N'EmissaoEtiqueta', N'MODULO', N'EMISSAO_ETIQUETA', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE EMISSÃO DE ETIQUETA', 'S'),
    (1, N'EntradaMercadoria', N'MODULO', N'ENTRADA_MERCADORIA', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE ENTRADA DE MERCADORIA', 'S'),
    (1, N'Inventario', N'MODULO', N'INVENTARIO', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE INVENTÁRIO, MUITO CUIDADO COM ESSA OPÇÃO', 'S'),
    (1, N'Perdas', N'MODULO', N'PERDAS', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE CONTROLE DE PERDAS', 'S'),
    (1, N'Receita', N'MODULO', N'RECEITA', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE RECEITAS', 'S'),
    (1, N'RelatorioEstoque', N'MODULO', N'RELATORIOS', N'ESTOQUE', N'ACESSAR APLICAÇÃO DE RELATÓRIOS DE ESTOQUE', 'S'),
    (1, N'BaixaCartao', N'MODULO', N'BAIXA_CARTAO', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE BAIXA DE CARTÕES', 'S'),
    (1, N'BaixaPagar', N'MODULO', N'BAIXAR_PAGAR', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE BAIXA DE CONTAS A PAGAR', 'S'),
    (1, N'BaixaReceber', N'MODULO', N'BAIXA_RECEBER', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE BAIXA A RECEBER', 'S'),
    (1, N'Boleto', N'MODULO', N'BOLETO', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE BOLETOS', 'S'),
    (1, N'Cashback', N'MODULO', N'CASHBACK', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE CONTROLE DE CASHBACK', 'S'),
    (1, N'Cobranca', N'MODULO', N'COBRANCA', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE COBRANÇA', 'S'),
    (1, N'Comissao', N'MODULO', N'COMISSAO', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE CONTROLE DE COMISSÕES', 'S'),
    (1, N'ContaPagar', N'MODULO', N'CONTAS_PAGAR', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE CONTAS A PAGAR', 'S'),
    (1, N'ContaReceber', N'MODULO', N'CONTAS_RECEBER', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE CONTAS A RECEBER', 'S'),
    (1, N'ControleMensalista', N'MODULO', N'CONTROLE_MENSALISTAS', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE CONTROLE DE MENSALISTAS', 'S'),
    (1, N'DepositoCheque', N'MODULO', N'DEPOSITO_CHEQUE', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE DEPÓSITO DE CHEQUES', 'S'),
    (1, N'EstornoBaixa', N'MODULO', N'ESTORNO_BAIXA', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE ESTORNO DE BAIXA A RECEBER', 'S'),
    (1, N'LancamentoRapidoContaPagar', N'MODULO', N'LANCAMENTO_RAPIDO_CONTAS_PAGAR', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE LANÇAMENTO RÁPIDO DE CONTAS A PAGAR', 'S'),
    (1, N'LancamentoRapidoContaReceber', N'MODULO', N'LANCAMENTO_RAPIDO_CONTAS_RECEBER', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE LANÇAMENTO RÁPIDO DE CONTAS A RECEBER', 'S'),
    (1, N'ListarContaPagar', N'MODULO', N'LISTAR_CONTAS_PAGAR', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE LISTAR CONTAS A PAGAR', 'S'),
    (1, N'MercadoPago', N'MODULO', N'MERCADO_PAGO', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE CONTROLE DO MERCADO PAGO', 'S'),
    (1, N'RelatorioPagar', N'MODULO', N'RELATORIOS_PAGAR', N'FINANCEIRO', N'ACESSAR OS RELATÓRIOS DE CONTAS A PAGAR', 'S'),
    (1, N'RelatorioReceber', N'MODULO', N'RELATORIO_RECEBER', N'FINANCEIRO', N'ACESSAR OS RELATÓRIOS DE CONTAS A RECEBER', 'S'),
    (1, N'TipoConta', N'MODULO', N'TIPO_CONTA', N'FINANCEIRO', N'ACESSAR APLICAÇÃO DE CADASTRO DE TIPO CONTA', 'S'),
    (1, N'CFOP', N'MODULO', N'CFOP', N'FISCAL', N'ACESSAR ACADASTRO DE CFOP', 'S'),
    (1, N'ExportarXML', N'MODULO', N'EXPORTAR_XML', N'FISCAL', N'ACESSAR APLICAÇÃO DE EXPORTAÇÃO DE XML', 'S'),
    (1, N'ExportaXMLFornecedor', N'MODULO', N'EXPORTAR_XML_FORNECEDOR', N'FISCAL', N'ACESSAR APLICAÇÃO PARA EXPORTAR XML DE FORNECEDOR', 'S'),
    (1, N'ManifestoDestinatario', N'MODULO', N'MANIFESTO_DESTINATARIO', N'FISCAL', N'ACESSAR APLICAÇÃO DE MANIFESTO DO DESTINATÁRIO', 'S'),
    (1, N'MDFe', N'MODULO', N'MDFE', N'FISCAL', N'ACESSAR APLICAÇÃO DE MDFE', 'S'),
    (1, N'NCM', N'MODULO', N'NCM', N'FISCAL', N'ACESSAR CADASTRO DE NCM', 'S'),
    (1, N'NFE', N'MODULO', N'NFE', N'FISCAL', N'ACESSAR APLICAÇÃO DE NOTA FISCAL', 'S'),
    (1, N'RelatoriosFiscais', N'MODULO', N'RELATORIOS_FISCAIS', N'FISCAL', N'ACESSAR APLICAÇÃO DE RELATÓRIOS FISCAIS', 'S'),
    (1, N'SAT', N'MODULO', N'SAT', N'FISCAL', N'ACESSAR APLICAÇÃO DE SAT', 'S'),
    (1, N'TipoContribuinte', N'MODULO', N'TIPO_CONTRIBUINTE', N'FISCAL', N'ACESSAR APLICAÇÃO DE CADASTRO DE TIPO DE CONTRIBUINTE', 'S'),
    (1, N'TipoNotaFiscal', N'MODULO', N'TIPO_NOTA_FISCAL', N'FISCAL', N'ACESSAR APLICAÇÃO DE CADASTRO DE TIPO DE NOTA FISCAL', 'S'),
    (1, N'Tributacao', N'MODULO', N'TRIBUTACAO', N'FISCAL', N'ACESSAR CADASTRO DE TRIBUTAÇÃO', 'S'),
    (1, N'Precificacao', N'MODULO', N'PRECIFICAÇÃO', N'PRECIFICACAO', N'ACESSAR APLICAÇÃO DE PRECIFICAÇÕES', 'S'),
    (1, N'Promocao', N'MODULO', N'PROMOCAO', N'PRECIFICACAO', N'ACESSAR APLICAÇÃO DE PROMOÇÕES', 'S'),
    (1, N'Caixa', N'MODULO', N'CAIXA', N'VENDER', N'ACESSAR APLICAÇÃO DE ACESSO AOS CAIXAS', 'S'),
    (1, N'Condicional', N'MODULO', N'CONDICIONAL', N'VENDER', N'ACESSAR APLICAÇÃO DE CONDICIONAL', 'S'),
    (1, N'ControleVasilhame', N'MODULO', N'CONTROLE_VASILHAME', N'VENDER', N'ACESSAR APLICAÇÃO PARA CONTROLE DE VASILHAMES', 'S'),
    (1, N'Convenio', N'MODULO', N'CONVENIO', N'VENDER', N'ACESSAR APLICAÇÃO DE CONVÊNIO', 'S'),
    (1, N'CriarNFEVendas', N'MODULO', N'FATURAMENTO', N'VENDER', N'ACESSAR APLICAÇÃO DE FATURAMENTO', 'S'),
    (1, N'Devolucao', N'MODULO', N'DEVOLUCAO', N'VENDER', N'ACESSAR APLICAÇÃO DE DEVOLUÇÃO', 'S'),
    (1, N'FechamentoVendas', N'MODULO', N'FECHAMENTO_VENDAS', N'VENDER', N'ACESSAR APLICAÇÃO DE FECHAMENTO DE VENDAS', 'S'),
    (1, N'GerarVendas', N'MODULO', N'GERAR_VENDAS', N'VENDER', N'ACESSAR APLICAÇÃO DE PARA GERAÇÃO DE VENDAS EM VÁRIAS QUANTIDADES', 'S'),
    (1, N'IntegracaoVendas', N'MODULO', N'INTEGRACAO_VENDAS', N'VENDER', N'ACESSAR APLICAÇÃO DE INTEGRAÇÃO DE VENDAS', 'S'),
    (1, N'Orcamento', N'MODULO', N'ORÇAMENTO', N'VENDER', N'ACESSAR APLICAÇÃO DE ORÇAMENTO', 'S'),
    (1, N'OrdemServico', N'MODULO', N'ORDEM_SERVICO', N'VENDER', N'ACESSAR APLICAÇÃO DE ORDEM DE SERVIÇO', 'S'),
    (1, N'PDV', N'MODULO', N'PDV', N'VENDER', N'ACESSAR APLICAÇÃO DE PDV', 'S'),
    (1, N'RelatorioOrdemServico', N'MODULO', N'RELATORIOS_ORDEM_SERVICO', N'VENDER', N'ACESSAR APLICAÇÃO DE RELATÓRIOS DE ORDEM DE SERVIÇOS', 'S'),
    (1, N'RelatorioVendas', N'MODULO', N'RELATORIOS_VENDAS', N'VENDER', N'ACESSAR APLICAÇÃO DE RELATÓRIOS DE VENDAS', 'S'),
    (1, N'Ticket', N'MODULO', N'TICKET', N'VENDER', N'ACESSAR APLICAÇÃO DE TICKET', 'S'),
    (1, N'Troca', N'MODULO', N'TROCA', N'VENDER', N'ACESSAR APLICAÇÃO DE TROCA', 'S'),
    (1, N'Vendas', N'MODULO', N'VENDAS', N'VENDER', N'ACESSAR APLICAÇÃO DE VENDAS', 'S');
GO

-- Versão do banco e situação do sistema
INSERT INTO dbo.Parametros_tb (Versao, SistemaBloqueado, DescricaoPrecoVista, DescricaoPrecoPrazo, QuantidadeRegistrosProdutosBusca)
VALUES (261006, N'N', N'A VISTA', N'A PRAZO', 200);
GO

-- Cliente 1 = CONSUMIDOR: as vendas sem cliente informado são gravadas com CodCliente 1
INSERT INTO dbo.Cliente (Nome, Inativo, TipoCliente) VALUES (N'CONSUMIDOR', N'N', N'NORMAL');
GO
-- Tipos de nota fiscal (o código 2 = DEVOLUCAO é usado fixo pela emissão de NF-e de devolução)
INSERT INTO dbo.TipoNotaFiscal (Descricao, SaidaEntrada, MovimentaEstoque, PrecoConsiderar) VALUES
    (N'VENDA', N'S', N'S', N'V'),
    (N'DEVOLUCAO', N'S', N'S', N'C');
GO

INSERT INTO dbo.TipoContribuinte (Descricao) VALUES (N'CONSUMIDOR FINAL'), (N'CONTRIBUINTE ICMS'), (N'NAO CONTRIBUINTE');
GO

INSERT INTO dbo.OperacaoBancaria (Descricao) VALUES (N'ENTRADA RECEBIMENTO'), (N'SAIDA PAGAMENTO'), (N'TRANSFERENCIA ENTRE CONTAS'), (N'TARIFA BANCARIA'), (N'DEPOSITO'), (N'APLICACAO / RESGATE');
GO
