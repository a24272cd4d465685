using System.Collections.Generic;

namespace AlvoRa.Models;

/// <summary>
/// Reply listing the products on sale and the payment methods.
/// </summary>
public class ProductsResponse
{
    public List<ProductInfo>? Products { get; set; }
    public List<PaymentMethod>? PaymentMethods { get; set; }
}

/// <summary>
/// One product and its price.
/// </summary>
public class ProductInfo
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public decimal Price { get; set; }
}

/// <summary>
/// One payment method.
/// </summary>
public class PaymentMethod
{
    public int Id { get; set; }
    public string? Name { get; set; }
}

/// <summary>
/// Reply listing the user's orders.
/// </summary>
public class OrdersResponse
{
    public List<OrderInfo>? Orders { get; set; }
}

/// <summary>
/// One order.
/// </summary>
public class OrderInfo
{
    public string? OrderNo { get; set; }
    public int ProductId { get; set; }
    public decimal Amount { get; set; }
    public string? Status { get; set; }
}

/// <summary>
/// Reply to creating an order: the new order number.
/// </summary>
public class CreateOrderResponse
{
    public string? OrderNo { get; set; }
}

/// <summary>
/// Reply to paying an order: the order number and how to pay.
/// </summary>
public class PayOrderResponse
{
    public string? OrderNo { get; set; }
    public PaymentApiResult? Payment { get; set; }
}

/// <summary>
/// Where to pay: a payment URL or a QR code.
/// </summary>
public class PaymentApiResult
{
    public string? PayUrl { get; set; }
    public string? QrCode { get; set; }
}
