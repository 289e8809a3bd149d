/*
 * Maps each stock tracking mode and operation type to the lowercase string used on the wire. The
 * StringEnumConverter on each enum makes Newtonsoft.Json write and read the EnumMember value
 * instead of the number, so Delivery is sent as "outgoing" rather than 2. The four operation-type
 * enums carry identical strings and numbers, so a value converts between them by name, string or
 * cast without changing its meaning.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Prireto.Integration.Odoo.Models.Stock;

/// <summary>
/// Numbering starts at 1, so the default value 0 matches no member and has no EnumMember string to
/// send.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum TrackingNorvazaStockMoveLineOdooEnum
{
    [EnumMember(Value = "serial")]
    ByUniqueSerialNumber = 1,
    [EnumMember(Value = "lot")]
    ByLots = 2,
    [EnumMember(Value = "none")]
    NoTracking = 3
}

[JsonConverter(typeof(StringEnumConverter))]
public enum TypeOfOperationStockMoveLineOdooEnum
{
    [EnumMember(Value = "incoming")]
    Receipt = 1,
    [EnumMember(Value = "outgoing")]
    Delivery = 2,
    [EnumMember(Value = "internal")]
    InternalTransfer = 3,
    [EnumMember(Value = "mrp_operation")]
    Manufacturing = 4
}

[JsonConverter(typeof(StringEnumConverter))]
public enum TypeOfOperationStockMoveOdooEnum
{
    [EnumMember(Value = "incoming")]
    Receipt = 1,
    [EnumMember(Value = "outgoing")]
    Delivery = 2,
    [EnumMember(Value = "internal")]
    InternalTransfer = 3,
    [EnumMember(Value = "mrp_operation")]
    Manufacturing = 4
}

[JsonConverter(typeof(StringEnumConverter))]
public enum TypeOfOperationNorvazaStockMoveLineOdooEnum
{
    [EnumMember(Value = "incoming")]
    Receipt = 1,
    [EnumMember(Value = "outgoing")]
    Delivery = 2,
    [EnumMember(Value = "internal")]
    InternalTransfer = 3,
    [EnumMember(Value = "mrp_operation")]
    Manufacturing = 4
}

[JsonConverter(typeof(StringEnumConverter))]
public enum TypeOfOperationNorvazaStockMoveOdooEnum
{
    [EnumMember(Value = "incoming")]
    Receipt = 1,
    [EnumMember(Value = "outgoing")]
    Delivery = 2,
    [EnumMember(Value = "internal")]
    InternalTransfer = 3,
    [EnumMember(Value = "mrp_operation")]
    Manufacturing = 4
}
