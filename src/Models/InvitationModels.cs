using System.Collections.Generic;

namespace AlvoRa.Models;

/// <summary>
/// The user's invitation code.
/// </summary>
public class InvitationCodeInfo
{
    public string? Code { get; set; }
}

/// <summary>
/// Reply listing the users invited.
/// </summary>
public class InvitationsResponse
{
    public List<InvitationRecord>? Invitations { get; set; }
}

/// <summary>
/// One invited user.
/// </summary>
public class InvitationRecord
{
    public string? Email { get; set; }
    public long CreatedAt { get; set; }
}

/// <summary>
/// Invitation totals and commission.
/// </summary>
public class InvitationStatistics
{
    public int Total { get; set; }
    public decimal Commission { get; set; }
}
