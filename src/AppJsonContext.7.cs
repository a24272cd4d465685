/*
 * Declares a System.Text.Json source-generated serializer context that covers every API reply
 * envelope and payload, every sing-box configuration type, the traffic data type and a few plain
 * collections the app writes to or reads from JSON. The generator emits metadata only for types
 * named in a JsonSerializable attribute. A type that is not listed gets no generated info from
 * this context, so a new reply model needs its own attribute here. Each ApiResponse wrapping needs
 * its own attribute too, because the generator works per closed generic type, so
 * ApiResponse<LoginResponse> and ApiResponse<bool> are separate entries.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace AlvoRa.Models
{
    // These options apply to every listed type. Property names are converted to camelCase, so a
    // property named NodeStatus is written as "nodeStatus" and matched against that key when read.
    // Null-valued properties are left out when writing, so any sing-box config section or field
    // left unset is absent from the generated file rather than written as null. Output is
    // indented.
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull, WriteIndented = true)]
    [JsonSerializable(typeof(ApiResponse<LoginResponse>))]
    [JsonSerializable(typeof(ApiResponse<UserMeResponse>))]
    [JsonSerializable(typeof(ApiResponse<NodesStatusResponse>))]
    [JsonSerializable(typeof(ApiResponse<NodeStatistics>))]
    [JsonSerializable(typeof(ApiResponse<ProductsResponse>))]
    [JsonSerializable(typeof(ApiResponse<OrdersResponse>))]
    [JsonSerializable(typeof(ApiResponse<CreateOrderResponse>))]
    [JsonSerializable(typeof(ApiResponse<PayOrderResponse>))]
    [JsonSerializable(typeof(ApiResponse<InvitationCodeInfo>))]
    [JsonSerializable(typeof(ApiResponse<InvitationsResponse>))]
    [JsonSerializable(typeof(ApiResponse<InvitationStatistics>))]
    [JsonSerializable(typeof(ApiResponse<bool>))]
    [JsonSerializable(typeof(ApiResponse<object>))]

    [JsonSerializable(typeof(LoginResponse))]
    [JsonSerializable(typeof(UserMeResponse))]
    [JsonSerializable(typeof(UserInfoData))]
    [JsonSerializable(typeof(UserSubscribeData))]
    [JsonSerializable(typeof(V2rayPatterns))]
    [JsonSerializable(typeof(NodesStatusResponse))]
    [JsonSerializable(typeof(NodeStatusInfo))]
    [JsonSerializable(typeof(NodeStatistics))]
    [JsonSerializable(typeof(ProductsResponse))]
    [JsonSerializable(typeof(ProductInfo))]
    [JsonSerializable(typeof(PaymentMethod))]
    [JsonSerializable(typeof(OrdersResponse))]
    [JsonSerializable(typeof(OrderInfo))]
    [JsonSerializable(typeof(CreateOrderResponse))]
    [JsonSerializable(typeof(PayOrderResponse))]
    [JsonSerializable(typeof(PaymentApiResult))]
    [JsonSerializable(typeof(InvitationCodeInfo))]
    [JsonSerializable(typeof(InvitationsResponse))]
    [JsonSerializable(typeof(InvitationRecord))]
    [JsonSerializable(typeof(InvitationStatistics))]
    [JsonSerializable(typeof(VMessConfig))]

    [JsonSerializable(typeof(SingboxConfig))]
    [JsonSerializable(typeof(SingboxLog))]
    [JsonSerializable(typeof(SingboxDns))]
    [JsonSerializable(typeof(SingboxDnsServer))]
    [JsonSerializable(typeof(SingboxDnsRule))]
    [JsonSerializable(typeof(SingboxInbound))]
    [JsonSerializable(typeof(SingboxOutbound))]
    [JsonSerializable(typeof(SingboxTransport))]
    [JsonSerializable(typeof(SingboxTls))]
    [JsonSerializable(typeof(SingboxUtls))]
    [JsonSerializable(typeof(SingboxReality))]
    [JsonSerializable(typeof(SingboxObfs))]
    [JsonSerializable(typeof(SingboxMultiplex))]
    [JsonSerializable(typeof(SingboxRoute))]
    [JsonSerializable(typeof(SingboxDomainResolver))]
    [JsonSerializable(typeof(SingboxRouteRule))]
    [JsonSerializable(typeof(SingboxRuleSet))]
    [JsonSerializable(typeof(SingboxExperimental))]
    [JsonSerializable(typeof(SingboxCacheFile))]
    [JsonSerializable(typeof(SingboxClashApi))]
    [JsonSerializable(typeof(AlvoRa.Core.TrafficData))]

    [JsonSerializable(typeof(Dictionary<string, string>))]
    [JsonSerializable(typeof(Dictionary<string, int>))]
    [JsonSerializable(typeof(Dictionary<string, object>))]
    [JsonSerializable(typeof(List<string>))]
    [JsonSerializable(typeof(List<int>))]
    [JsonSerializable(typeof(List<object>))]
    public partial class AppJsonContext : JsonSerializerContext
    {
    }
}
