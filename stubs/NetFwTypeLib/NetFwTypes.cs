// Stands in for NetFwTypeLib, the Windows Firewall COM interop library. Only the enum values the
// program passes when it asks to open a port; they have no effect here.
namespace NetFwTypeLib
{
    /// <summary>Which remote addresses a firewall rule applies to.</summary>
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL
    }

    /// <summary>The protocol a firewall rule applies to.</summary>
    public enum NET_FW_IP_PROTOCOL_
    {
        NET_FW_IP_PROTOCOL_TCP
    }

    /// <summary>The IP version a firewall rule applies to.</summary>
    public enum NET_FW_IP_VERSION_
    {
        NET_FW_IP_VERSION_ANY
    }
}
