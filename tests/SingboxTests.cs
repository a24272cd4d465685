/*
 * Checks the sing-box configuration and two smaller core formats through AppJsonContext.Default.
 * The main test builds a SingboxConfig with nested DNS, inbound, outbound, route and experimental
 * parts and serializes it. It then inspects the text for indentation, key names and omitted nulls,
 * reads it back, and serializes again to confirm the round trip gives the same text. The other two
 * tests read a vmess link body and a Clash API traffic reading.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.RegularExpressions;
using AlvoRa.Models;
using Xunit;

namespace AlvoRa.Tests;

public class SingboxTests
{
    private static readonly AppJsonContext Context = AppJsonContext.Default;

    [Fact]
    public void CoreConfigurationIsWrittenWithSingboxKeysAndReadsBack()
    {
        // Fields are set so that each snake_case name checked below appears, while some optional
        // ones are left unset to show that nulls are omitted.
        var config = new SingboxConfig
        {
            Log = new SingboxLog { Level = "warn" },
            Dns = new SingboxDns
            {
                Servers = new() { new SingboxDnsServer { Type = "https", Tag = "remote", Server = "1.1.1.1", ServerPort = 443, Detour = "proxy" } },
                Rules = new() { new SingboxDnsRule { RuleSet = new() { "geosite-cn" }, Server = "remote", Action = "route" } },
                Final = "remote",
            },
            Inbounds = new()
            {
                new SingboxInbound { Type = "mixed", Tag = "mixed-in", Listen = "127.0.0.1", ListenPort = 2080 },
                new SingboxInbound { Type = "tun", Tag = "tun-in", Address = new() { "172.19.0.1/30" }, AutoRoute = true, StrictRoute = true, Stack = "mixed" },
            },
            Outbounds = new()
            {
                new SingboxOutbound
                {
                    Type = "vless", Tag = "vless-out", Server = "a.example", ServerPort = 443, Uuid = "u-1", Flow = "xtls-rprx-vision",
                    Tls = new SingboxTls
                    {
                        Enabled = true, ServerName = "a.example",
                        Utls = new SingboxUtls { Enabled = true, Fingerprint = "chrome" },
                        Reality = new SingboxReality { Enabled = true, PublicKey = "pk", ShortId = "01ab" },
                    },
                    Transport = new SingboxTransport { Type = "ws", Path = "/ws", Headers = new Dictionary<string, string> { ["Host"] = "a.example" } },
                },
                new SingboxOutbound { Type = "hysteria2", Tag = "hy2-out", Server = "b.example", ServerPort = 8443, Password = "pw", UpMbps = 50, DownMbps = 200, Obfs = new SingboxObfs { Type = "salamander", Password = "ob" } },
                new SingboxOutbound { Type = "selector", Tag = "proxy", Outbounds = new() { "vless-out", "hy2-out" } },
            },
            Route = new SingboxRoute
            {
                RuleSet = new() { new SingboxRuleSet { Type = "remote", Tag = "geosite-cn", Format = "binary", Url = "https://rules.example/cn.srs", DownloadDetour = "proxy" } },
                Rules = new()
                {
                    new SingboxRouteRule { Protocol = "dns", Action = "hijack-dns" },
                    new SingboxRouteRule { IpIsPrivate = true, Outbound = "direct" },
                },
                Final = "proxy",
                AutoDetectInterface = true,
                DefaultDomainResolver = new SingboxDomainResolver { Server = "remote", Strategy = "prefer_ipv4" },
            },
            Experimental = new SingboxExperimental
            {
                CacheFile = new SingboxCacheFile { Enabled = true, Path = "cache.db" },
                ClashApi = new SingboxClashApi { ExternalController = "127.0.0.1:9090", Secret = "s" },
            },
        };

        // The context's SingboxConfig info applies the JsonPropertyName attributes and the
        // context's options to the output.
        var json = JsonSerializer.Serialize(config, Context.SingboxConfig);

        // A newline followed by two spaces before "log" shows that the output is indented, with
        // top-level keys one level in.
        Assert.Contains("\n  \"log\": {", json);
        // Each listed key comes from a JsonPropertyName attribute, except "Host", which is a
        // headers dictionary key written as given.
        foreach (var key in new[] { "server_port", "listen_port", "auto_route", "strict_route", "server_name", "public_key", "short_id", "up_mbps", "down_mbps", "rule_set", "download_detour", "ip_is_private", "auto_detect_interface", "default_domain_resolver", "cache_file", "clash_api", "external_controller", "Host" })
            Assert.Contains($"\"{key}\":", json);
        // Rejects any key that starts with lowercase letters and then has an uppercase one, such
        // as serverPort, so a multi-word property written in camelCase fails the test.
        Assert.DoesNotMatch(new Regex("\"[a-z]+[A-Z][A-Za-z]*\":"), json);
        // Unset properties such as Log.Disabled are left out rather than written as null; any
        // value containing the text null would also fail here.
        Assert.DoesNotContain("null", json);

        var back = JsonSerializer.Deserialize(json, Context.SingboxConfig)!;
        Assert.Equal("01ab", back.Outbounds![0].Tls!.Reality!.ShortId);
        // Writing the read-back object again gives identical text, so every written key maps back
        // to its property.
        Assert.Equal(json, JsonSerializer.Serialize(back, Context.SingboxConfig));
    }

    [Fact]
    public void VmessShareLinkBodyIsRead()
    {
        // Every value, port and aid included, is a quoted string, matching VMessConfig's string
        // properties.
        var vmess = JsonSerializer.Deserialize("""
            {"v":"2","ps":"Tokyo","add":"c.example","port":"443","id":"u-2","aid":"0","net":"ws","type":"none","host":"c.example","path":"/v","tls":"tls","sni":"c.example"}
            """, Context.VMessConfig)!;
        Assert.Equal(("2", "Tokyo", "c.example", "443", "u-2", "0"), (vmess.V, vmess.Ps, vmess.Add, vmess.Port, vmess.Id, vmess.Aid));
        Assert.Equal(("ws", "none", "c.example", "/v", "tls", "c.example"), (vmess.Net, vmess.Type, vmess.Host, vmess.Path, vmess.Tls, vmess.Sni));
    }

    [Fact]
    public void CoreTrafficReadingIsRead()
    {
        // The lowercase keys up and down are read into the long Up and Down properties.
        var traffic = JsonSerializer.Deserialize("""{"up":1024,"down":4096}""", Context.TrafficData)!;
        Assert.Equal((1024L, 4096L), (traffic.Up, traffic.Down));
    }
}
