// Stands in for the outside web services: the credentials a service has seen, shared by the services that check them.
using System.Text.Json.Nodes;

namespace ServicosStandIn;

/// <summary>
/// A name (client id, user) is bound to the secret (or its hash) it first came with, in a JSON file of the
/// service's data folder; another secret for that name is refused from then on.
/// </summary>
public static class Credenciais
{
    private static readonly object trava = new();

    /// <summary>True when segredo is the one nome first came with (bound now when nome is new).</summary>
    public static bool Confere(string arquivo, string nome, string segredo)
    {
        lock (trava)
        {
            var vinculos = File.Exists(arquivo) ? JsonNode.Parse(File.ReadAllText(arquivo)).AsObject() : new JsonObject();
            if (vinculos[nome] == null)
            {
                vinculos[nome] = segredo;
                Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
                File.WriteAllText(arquivo, vinculos.ToJsonString());
            }
            return (string)vinculos[nome] == segredo;
        }
    }
}
