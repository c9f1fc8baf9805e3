// Written from its callers (Classes/PixCobrancaApi.cs): the banks with a PIX charge provider,
// missing from the first commit.
namespace Principal.Classes
{
    /// <summary>Banco da cobrança PIX; PixCobrancaProviderFactory escolhe o provedor por ele.</summary>
    public enum PixBancoApi
    {
        PagBank,
        C6Bank
    }
}
