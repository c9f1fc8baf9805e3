// Written from its implementers (PagBankPixCobrancaProvider in Classes/PixCobrancaApi.cs,
// C6BankPixCobrancaProvider.cs) and PixCobrancaProviderFactory: the PIX charge provider contract,
// missing from the first commit.
using System.Threading.Tasks;

namespace Principal.Classes
{
    /// <summary>
    /// Cobrança PIX imediata num banco: criar, consultar (pelo identificador que o próprio
    /// provedor devolve em TxId) e cancelar.
    /// </summary>
    public interface IPixCobrancaProvider
    {
        Task<PixCobrancaResponseApi> CriarCobrancaImediata(PixCobrancaRequestApi request);
        Task<PixCobrancaResponseApi> ConsultarCobrancaImediata(string txId);
        Task CancelarCobrancaImediata(string txId);
    }
}
