using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace AlvoRa.Models;

/// <summary>
/// The sing-box configuration file written for the proxy core.
/// </summary>
public class SingboxConfig
{
    public SingboxLog? Log { get; set; }
    public SingboxDns? Dns { get; set; }
    public List<SingboxInbound>? Inbounds { get; set; }
    public List<SingboxOutbound>? Outbounds { get; set; }
    public SingboxRoute? Route { get; set; }
    public SingboxExperimental? Experimental { get; set; }
}

/// <summary>
/// The core's logging.
/// </summary>
public class SingboxLog
{
    public bool? Disabled { get; set; }
    public string? Level { get; set; }
    public bool? Timestamp { get; set; }
}

/// <summary>
/// DNS servers and the rules that choose among them.
/// </summary>
public class SingboxDns
{
    public List<SingboxDnsServer>? Servers { get; set; }
    public List<SingboxDnsRule>? Rules { get; set; }
    public string? Final { get; set; }
    public string? Strategy { get; set; }
}

/// <summary>
/// One DNS server.
/// </summary>
public class SingboxDnsServer
{
    public string? Type { get; set; }
    public string? Tag { get; set; }
    public string? Server { get; set; }
    [JsonPropertyName("server_port")]
    public int? ServerPort { get; set; }
    public string? Detour { get; set; }
    [JsonPropertyName("domain_resolver")]
    public SingboxDomainResolver? DomainResolver { get; set; }
}

/// <summary>
/// One DNS rule.
/// </summary>
public class SingboxDnsRule
{
    [JsonPropertyName("rule_set")]
    public List<string>? RuleSet { get; set; }
    [JsonPropertyName("domain_suffix")]
    public List<string>? DomainSuffix { get; set; }
    public string? Server { get; set; }
    public string? Action { get; set; }
}

/// <summary>
/// The DNS server that resolves a server's domain name.
/// </summary>
public class SingboxDomainResolver
{
    public string? Server { get; set; }
    public string? Strategy { get; set; }
}

/// <summary>
/// One inbound, such as a mixed proxy port or a tun device.
/// </summary>
public class SingboxInbound
{
    public string? Type { get; set; }
    public string? Tag { get; set; }
    public string? Listen { get; set; }
    [JsonPropertyName("listen_port")]
    public int? ListenPort { get; set; }
    public List<string>? Address { get; set; }
    [JsonPropertyName("auto_route")]
    public bool? AutoRoute { get; set; }
    [JsonPropertyName("strict_route")]
    public bool? StrictRoute { get; set; }
    public string? Stack { get; set; }
}

/// <summary>
/// One outbound: a proxy server, a direct exit or a selector over other outbounds.
/// </summary>
public class SingboxOutbound
{
    public string? Type { get; set; }
    public string? Tag { get; set; }
    public string? Server { get; set; }
    [JsonPropertyName("server_port")]
    public int? ServerPort { get; set; }
    public string? Uuid { get; set; }
    public string? Password { get; set; }
    public string? Method { get; set; }
    public string? Security { get; set; }
    [JsonPropertyName("alter_id")]
    public int? AlterId { get; set; }
    public string? Flow { get; set; }
    public SingboxTls? Tls { get; set; }
    public SingboxTransport? Transport { get; set; }
    public SingboxMultiplex? Multiplex { get; set; }
    public SingboxObfs? Obfs { get; set; }
    [JsonPropertyName("up_mbps")]
    public int? UpMbps { get; set; }
    [JsonPropertyName("down_mbps")]
    public int? DownMbps { get; set; }
    public List<string>? Outbounds { get; set; }
    [JsonPropertyName("domain_resolver")]
    public SingboxDomainResolver? DomainResolver { get; set; }
}

/// <summary>
/// An outbound's V2Ray transport, such as websocket or gRPC.
/// </summary>
public class SingboxTransport
{
    public string? Type { get; set; }
    public string? Path { get; set; }
    public Dictionary<string, string>? Headers { get; set; }
    [JsonPropertyName("service_name")]
    public string? ServiceName { get; set; }
}

/// <summary>
/// An outbound's TLS.
/// </summary>
public class SingboxTls
{
    public bool Enabled { get; set; }
    [JsonPropertyName("server_name")]
    public string? ServerName { get; set; }
    public bool? Insecure { get; set; }
    public List<string>? Alpn { get; set; }
    public SingboxUtls? Utls { get; set; }
    public SingboxReality? Reality { get; set; }
}

/// <summary>
/// The uTLS fingerprint.
/// </summary>
public class SingboxUtls
{
    public bool Enabled { get; set; }
    public string? Fingerprint { get; set; }
}

/// <summary>
/// The Reality settings.
/// </summary>
public class SingboxReality
{
    public bool Enabled { get; set; }
    [JsonPropertyName("public_key")]
    public string? PublicKey { get; set; }
    [JsonPropertyName("short_id")]
    public string? ShortId { get; set; }
}

/// <summary>
/// A hysteria2 outbound's obfuscation.
/// </summary>
public class SingboxObfs
{
    public string? Type { get; set; }
    public string? Password { get; set; }
}

/// <summary>
/// An outbound's multiplexing.
/// </summary>
public class SingboxMultiplex
{
    public bool Enabled { get; set; }
    public string? Protocol { get; set; }
    [JsonPropertyName("max_connections")]
    public int? MaxConnections { get; set; }
}

/// <summary>
/// Routing: the rules, the rule sets they name and the final outbound.
/// </summary>
public class SingboxRoute
{
    public List<SingboxRouteRule>? Rules { get; set; }
    [JsonPropertyName("rule_set")]
    public List<SingboxRuleSet>? RuleSet { get; set; }
    public string? Final { get; set; }
    [JsonPropertyName("auto_detect_interface")]
    public bool? AutoDetectInterface { get; set; }
    [JsonPropertyName("default_domain_resolver")]
    public SingboxDomainResolver? DefaultDomainResolver { get; set; }
}

/// <summary>
/// One route rule.
/// </summary>
public class SingboxRouteRule
{
    public string? Protocol { get; set; }
    [JsonPropertyName("rule_set")]
    public List<string>? RuleSet { get; set; }
    [JsonPropertyName("ip_is_private")]
    public bool? IpIsPrivate { get; set; }
    public string? Action { get; set; }
    public string? Outbound { get; set; }
}

/// <summary>
/// One rule set, local or remote.
/// </summary>
public class SingboxRuleSet
{
    public string? Type { get; set; }
    public string? Tag { get; set; }
    public string? Format { get; set; }
    public string? Url { get; set; }
    [JsonPropertyName("download_detour")]
    public string? DownloadDetour { get; set; }
}

/// <summary>
/// Experimental features: the cache file and the Clash API.
/// </summary>
public class SingboxExperimental
{
    [JsonPropertyName("cache_file")]
    public SingboxCacheFile? CacheFile { get; set; }
    [JsonPropertyName("clash_api")]
    public SingboxClashApi? ClashApi { get; set; }
}

/// <summary>
/// The core's cache file.
/// </summary>
public class SingboxCacheFile
{
    public bool Enabled { get; set; }
    public string? Path { get; set; }
}

/// <summary>
/// The Clash API the client reads traffic from.
/// </summary>
public class SingboxClashApi
{
    [JsonPropertyName("external_controller")]
    public string? ExternalController { get; set; }
    public string? Secret { get; set; }
}
