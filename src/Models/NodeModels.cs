using System.Collections.Generic;

namespace AlvoRa.Models;

/// <summary>
/// Reply listing the nodes and their status.
/// </summary>
public class NodesStatusResponse
{
    public List<NodeStatusInfo>? Nodes { get; set; }
}

/// <summary>
/// One node and its status.
/// </summary>
public class NodeStatusInfo
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? NodeStatus { get; set; }
}

/// <summary>
/// Node totals.
/// </summary>
public class NodeStatistics
{
    public int Total { get; set; }
    public int Online { get; set; }
}
