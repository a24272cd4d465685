/*
 * Supplies System.Text.Json with compile-time generated metadata for every JSON shape the client
 * reads or writes, so serialization needs no runtime reflection. Callers pass
 * AppJsonContext.Default, or one of its typed properties, to JsonSerializer. A type missing from
 * the list below has no metadata here, so such a call fails rather than falling back to
 * reflection. Each closed generic, such as ApiResponse<LoginResponse>, needs its own entry, so a
 * new reply type means registering both the type and its ApiResponse<T> form.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using AlvoRa.Core;

namespace AlvoRa.Models;

/// <summary>
/// AOT-safe JSON serialization context for all model and response types.
/// </summary>
// These options apply to every listed type. Reading stays case-sensitive by default, so an
// incoming key must match the camel-case name: property UserId matches "userId" but not "UserId".
// Skipping nulls affects only writing, and keys missing on read leave the property at its default.
// ApiResponse<object>, List<object> and Dictionary<string, object> write each value by its runtime
// type, which must therefore also be registered here.
// The camel-case policy renames properties, so a property named UserInfo becomes "userInfo" in
// JSON, but it leaves dictionary keys unchanged because no key policy is set. Skipping nulls
// applies only when writing; on reading, a missing property keeps its default value. When
// deserialized, object-typed values, such as those in Dictionary<string, object>, List<object>
// or ApiResponse<object>, come back as JsonElement instances, not as typed models.
// Null-valued properties are left out when writing, so any sing-box config section or field
// left unset is absent from the generated file rather than written as null. Output is
// indented.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull, WriteIndented = true)]
// API 响应类型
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
// 认证相关
[JsonSerializable(typeof(LoginResponse))]
[JsonSerializable(typeof(UserMeResponse))]
[JsonSerializable(typeof(UserInfoData))]
[JsonSerializable(typeof(UserSubscribeData))]
[JsonSerializable(typeof(V2rayPatterns))]
// 节点相关
[JsonSerializable(typeof(NodesStatusResponse))]
[JsonSerializable(typeof(NodeStatusInfo))]
[JsonSerializable(typeof(NodeStatistics))]
// 商品和订单相关
[JsonSerializable(typeof(ProductsResponse))]
[JsonSerializable(typeof(ProductInfo))]
[JsonSerializable(typeof(PaymentMethod))]
[JsonSerializable(typeof(OrdersResponse))]
[JsonSerializable(typeof(OrderInfo))]
[JsonSerializable(typeof(CreateOrderResponse))]
[JsonSerializable(typeof(PayOrderResponse))]
[JsonSerializable(typeof(PaymentApiResult))]
// 邀请相关
[JsonSerializable(typeof(InvitationCodeInfo))]
[JsonSerializable(typeof(InvitationsResponse))]
[JsonSerializable(typeof(InvitationRecord))]
[JsonSerializable(typeof(InvitationStatistics))]
// 数据模型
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
// 核心类型
[JsonSerializable(typeof(TrafficData))]
// 通用类型
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(Dictionary<string, int>))]
[JsonSerializable(typeof(Dictionary<string, object>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(List<int>))]
[JsonSerializable(typeof(List<object>))]
public partial class AppJsonContext : JsonSerializerContext
{
}
