/*
 * Checks that panel API replies read correctly through the generated type info on
 * AppJsonContext.Default, one ApiResponse<T> entry per payload type. Fields are often packed into
 * tuples so that one assertion covers a whole record. The later tests pin down how the context
 * behaves: camelCase keys match and other casings do not, absent keys keep their defaults, an
 * error reply leaves Data null, and types the context does not list throw instead of being
 * written.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using AlvoRa.Core;
using AlvoRa.Models;
using Xunit;

namespace AlvoRa.Tests;

public class PanelApiTests
{
    /// <summary>
    /// Shared by every test; most calls pick their type info through a property of this instance
    /// rather than a runtime Type.
    /// </summary>
    private static readonly AppJsonContext Context = AppJsonContext.Default;

    [Fact]
    public void SignInAndAccountRepliesGiveTokenUserSubscriptionAndPatterns()
    {
        // The camelCase key "token" fills the PascalCase Token property, so the JSON names follow
        // the context's naming, not the C# names.
        var login = JsonSerializer.Deserialize("""{"code":0,"message":"ok","data":{"token":"t-1"}}""", Context.ApiResponseLoginResponse)!;
        Assert.Equal("t-1", login.Data!.Token);

        var me = JsonSerializer.Deserialize("""
            {"code":0,"data":{
              "userInfo":{"userId":42,"email":"a@b.c"},
              "subscribe":{"subscribeUrl":"https://sub/x","upload":10,"download":20,"transferEnable":1073741824,"expiredAt":1767225600},
              "patterns":{"direct":["cn"],"proxy":["google.com"],"block":["ads.example"]}}}
            """, Context.ApiResponseUserMeResponse)!.Data!;
        Assert.Equal(42, me.UserInfo!.UserId);
        Assert.Equal("a@b.c", me.UserInfo.Email);
        var sub = me.Subscribe!;
        // The cast makes the expected ExpiredAt a long? so both tuples have the same types.
        Assert.Equal(("https://sub/x", 10L, 20L, 1073741824L, (long?)1767225600), (sub.SubscribeUrl, sub.Upload, sub.Download, sub.TransferEnable, sub.ExpiredAt));
        Assert.Equal(new[] { "cn" }, me.Patterns!.Direct);
        Assert.Equal(new[] { "google.com" }, me.Patterns.Proxy);
        Assert.Equal(new[] { "ads.example" }, me.Patterns.Block);
    }

    [Fact]
    public void NodeRepliesGiveEachNodeAndTotals()
    {
        var nodes = JsonSerializer.Deserialize("""{"code":0,"data":{"nodes":[{"id":3,"name":"Tokyo","nodeStatus":"online"}]}}""", Context.ApiResponseNodesStatusResponse)!.Data!.Nodes!;
        Assert.Equal((3, "Tokyo", "online"), (nodes[0].Id, nodes[0].Name, nodes[0].NodeStatus));

        var stats = JsonSerializer.Deserialize("""{"code":0,"data":{"total":9,"online":7}}""", Context.ApiResponseNodeStatistics)!.Data!;
        Assert.Equal((9, 7), (stats.Total, stats.Online));
    }

    [Fact]
    public void ShopRepliesGiveProductsOrdersAndPayment()
    {
        var shop = JsonSerializer.Deserialize("""
            {"code":0,"data":{"products":[{"id":1,"name":"Monthly","price":9.99}],"paymentMethods":[{"id":2,"name":"Alipay"}]}}
            """, Context.ApiResponseProductsResponse)!.Data!;
        // Price is a decimal, so the JSON 9.99 is compared against the literal 9.99m.
        Assert.Equal((1, "Monthly", 9.99m), (shop.Products![0].Id, shop.Products[0].Name, shop.Products[0].Price));
        Assert.Equal((2, "Alipay"), (shop.PaymentMethods![0].Id, shop.PaymentMethods[0].Name));

        var order = JsonSerializer.Deserialize("""{"code":0,"data":{"orders":[{"orderNo":"O1","productId":1,"amount":9.99,"status":"paid"}]}}""", Context.ApiResponseOrdersResponse)!.Data!.Orders![0];
        Assert.Equal(("O1", 1, 9.99m, "paid"), (order.OrderNo, order.ProductId, order.Amount, order.Status));

        Assert.Equal("O2", JsonSerializer.Deserialize("""{"code":0,"data":{"orderNo":"O2"}}""", Context.ApiResponseCreateOrderResponse)!.Data!.OrderNo);

        var pay = JsonSerializer.Deserialize("""{"code":0,"data":{"orderNo":"O2","payment":{"payUrl":"https://pay/2","qrCode":"qr-2"}}}""", Context.ApiResponsePayOrderResponse)!.Data!;
        Assert.Equal(("O2", "https://pay/2", "qr-2"), (pay.OrderNo, pay.Payment!.PayUrl, pay.Payment.QrCode));
    }

    [Fact]
    public void InvitationRepliesGiveCodeRecordsAndStatistics()
    {
        Assert.Equal("INV9", JsonSerializer.Deserialize("""{"code":0,"data":{"code":"INV9"}}""", Context.ApiResponseInvitationCodeInfo)!.Data!.Code);

        var record = JsonSerializer.Deserialize("""{"code":0,"data":{"invitations":[{"email":"f@b.c","createdAt":1700000000}]}}""", Context.ApiResponseInvitationsResponse)!.Data!.Invitations![0];
        Assert.Equal(("f@b.c", 1700000000L), (record.Email, record.CreatedAt));

        var stats = JsonSerializer.Deserialize("""{"code":0,"data":{"total":4,"commission":12.5}}""", Context.ApiResponseInvitationStatistics)!.Data!;
        Assert.Equal((4, 12.5m), (stats.Total, stats.Commission));
    }

    [Fact]
    public void PlainRepliesAndCollections()
    {
        // A bare true as data goes through the ApiResponse<bool> info, so Data is a bool.
        Assert.True(JsonSerializer.Deserialize("""{"code":0,"data":true}""", Context.ApiResponseBoolean)!.Data);

        // With object as T the payload is not mapped to a type and comes back as a JsonElement,
        // here holding a two-item array.
        var data = JsonSerializer.Deserialize("""{"code":0,"data":{"any":[1,2]}}""", Context.ApiResponseObject)!.Data;
        var element = Assert.IsType<JsonElement>(data);
        Assert.Equal(2, element.GetProperty("any").GetArrayLength());

        // Each value in this string-to-object map is written by its runtime type, which the
        // context must list, as the last test shows for one it does not.
        var values = new Dictionary<string, object> { ["TrafficNow"] = new TrafficData { Up = 1, Down = 2 }, ["Mode"] = "rule" };
        using var written = JsonDocument.Parse(JsonSerializer.Serialize(values, Context.DictionaryStringObject));
        // Dictionary keys stay as written ("TrafficNow"), while properties of the TrafficData
        // inside are written in camelCase ("down").
        Assert.Equal(2, written.RootElement.GetProperty("TrafficNow").GetProperty("down").GetInt64());
        Assert.Equal("rule", written.RootElement.GetProperty("Mode").GetString());
    }

    [Fact]
    public void KeysAreCaseSensitiveAndMissingKeysKeepDefaults()
    {
        // "UserId" differs from "userId" only in case and is ignored, which leaves UserId at 0,
        // while "email" still matches.
        var user = JsonSerializer.Deserialize("""{"UserId":42,"email":"a@b.c"}""", Context.UserInfoData)!;
        Assert.Equal(0, user.UserId);
        Assert.Equal("a@b.c", user.Email);

        // Only upload is present, so the other longs stay 0 and the nullable SubscribeUrl and
        // ExpiredAt stay null.
        var sub = JsonSerializer.Deserialize("""{"upload":5}""", Context.UserSubscribeData)!;
        Assert.Equal((5L, 0L, null, null), (sub.Upload, sub.Download, sub.SubscribeUrl, sub.ExpiredAt));
    }

    [Fact]
    public void ErrorReplyReadsWithNullData()
    {
        // An error reply without a data key still reads: Code and Message are set and Data is
        // null.
        var reply = JsonSerializer.Deserialize("""{"code":401,"message":"token expired"}""", Context.ApiResponseUserMeResponse)!;
        Assert.Equal((401, "token expired"), (reply.Code, reply.Message));
        Assert.Null(reply.Data);
    }

    [Fact]
    public void UnlistedTypesFailInsteadOfFallingBackToReflection()
    {
        // ApiResponse<TrafficData> has no entry in the context, so asking for it by Type throws
        // InvalidOperationException and does not fall back to reflection.
        Assert.Throws<InvalidOperationException>(() =>
            JsonSerializer.Serialize(new ApiResponse<TrafficData>(), typeof(ApiResponse<TrafficData>), Context));

        // Inside an object map, the unlisted Uri value causes a NotSupportedException instead.
        var values = new Dictionary<string, object> { ["when"] = new Uri("https://example.com/") };
        Assert.Throws<NotSupportedException>(() => JsonSerializer.Serialize(values, Context.DictionaryStringObject));
    }
}
