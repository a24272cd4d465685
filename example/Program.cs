// Reads JSON from standard input with the AppJsonContext.Default property named on the command
// line, such as ApiResponseLoginResponse or SingboxConfig, and writes it back through the same one.
using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using AlvoRa.Models;

var info = args.Length == 1
    ? typeof(AppJsonContext).GetProperty(args[0])?.GetValue(AppJsonContext.Default) as JsonTypeInfo
    : null;
if (info == null)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- NAME < file.json (NAME: a typed property of AppJsonContext.Default)");
    return 1;
}
var value = JsonSerializer.Deserialize(Console.In.ReadToEnd(), info);
Console.WriteLine(JsonSerializer.Serialize(value, info));
return 0;
