namespace AlvoRa.Core;

/// <summary>
/// The proxy core's traffic reading from its Clash API.
/// </summary>
public class TrafficData
{
    public long Up { get; set; }
    public long Down { get; set; }
}
