// Stand-in for the NetFwTypeLib COM interop assembly (Windows Firewall, FirewallAPI.dll):
// the interfaces and enums that frmPrincipal.Inicio.cs (OpenPort, IsPortOpen) uses. Types only:
// the program gets the objects from Type.GetTypeFromProgID("HNetCfg.FwPolicy2" / "HNetCfg.FWRule")
// + Activator.CreateInstance, which has no COM server behind it outside Windows; that
// failure goes to the program's own catch.
using System.Collections;

namespace NetFwTypeLib
{
    public enum NET_FW_RULE_DIRECTION_
    {
        NET_FW_RULE_DIR_IN = 1
    }

    public enum NET_FW_ACTION_
    {
        NET_FW_ACTION_ALLOW = 1
    }

    public interface INetFwRule
    {
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>Número do protocolo: 6 TCP, 17 UDP.</summary>
        int Protocol { get; set; }
        string LocalPorts { get; set; }
        NET_FW_RULE_DIRECTION_ Direction { get; set; }
        NET_FW_ACTION_ Action { get; set; }
        bool Enabled { get; set; }
        string InterfaceTypes { get; set; }
    }

    /// <summary>Regras do firewall: percorridas com foreach e acrescidas com Add.</summary>
    public interface INetFwRules : IEnumerable
    {
        void Add(INetFwRule rule);
    }

    public interface INetFwPolicy2
    {
        INetFwRules Rules { get; }
    }
}
