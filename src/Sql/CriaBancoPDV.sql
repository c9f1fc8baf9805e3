-- Criação do banco BancoPDV (catálogo local do PDV, aberto por ConexaoPDV e ConexaoBancoPDV).
-- Executado por VerificaExisteBanco.CriaBanco() quando o banco BancoPDV não existe,
-- lote a lote (os lotes são separados por linhas contendo apenas GO).
-- O código do PDV fora do ar consulta apenas o caixa aberto do terminal (CaixaC).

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
