namespace AlvoRa.Models;

/// <summary>
/// Envelope of every panel API reply: a code, a message and the payload.
/// </summary>
public class ApiResponse<T>
{
    public int Code { get; set; }
    public string? Message { get; set; }
    public T? Data { get; set; }
}
