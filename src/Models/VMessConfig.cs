/*
 * Plain holder for a vmess share link's fields; every field is a nullable string, and nothing here
 * parses or checks them.
 */
namespace AlvoRa.Models;

/// <summary>
/// The JSON body of a vmess:// share link.
/// </summary>
public class VMessConfig
{
    public string? V { get; set; }
    public string? Ps { get; set; }
    public string? Add { get; set; }
    /// <summary>
    /// Text, not a number, so using it as a port needs a parse that can fail.
    /// </summary>
    public string? Port { get; set; }
    public string? Id { get; set; }
    public string? Aid { get; set; }
    public string? Scy { get; set; }
    public string? Net { get; set; }
    public string? Type { get; set; }
    public string? Host { get; set; }
    public string? Path { get; set; }
    public string? Tls { get; set; }
    public string? Sni { get; set; }
}
