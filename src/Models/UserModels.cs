using System.Collections.Generic;

namespace AlvoRa.Models;

/// <summary>
/// Reply to a sign-in: the session token.
/// </summary>
public class LoginResponse
{
    public string? Token { get; set; }
}

/// <summary>
/// Reply describing the signed-in user, the subscription and the routing patterns.
/// </summary>
public class UserMeResponse
{
    public UserInfoData? UserInfo { get; set; }
    public UserSubscribeData? Subscribe { get; set; }
    public V2rayPatterns? Patterns { get; set; }
}

/// <summary>
/// The user's account.
/// </summary>
public class UserInfoData
{
    public long UserId { get; set; }
    public string? Email { get; set; }
}

/// <summary>
/// The user's subscription: its URL, traffic figures and expiry.
/// </summary>
public class UserSubscribeData
{
    public string? SubscribeUrl { get; set; }
    public long Upload { get; set; }
    public long Download { get; set; }
    public long TransferEnable { get; set; }
    public long? ExpiredAt { get; set; }
}

/// <summary>
/// Domain patterns for each routing outcome.
/// </summary>
public class V2rayPatterns
{
    public List<string>? Direct { get; set; }
    public List<string>? Proxy { get; set; }
    public List<string>? Block { get; set; }
}
