/*
 * Enums for stock move and move line fields, serialized through Newtonsoft's StringEnumConverter
 * as their EnumMember strings. Most come in pairs of a plain type and a Norvaza type with the same
 * members, numbers and strings. Status repeats across four types, and the tracking choice across
 * four as well. Because the numbers match within each group, a cast converts between them without
 * changing the wire string. Edits to one member list must be repeated in its twins.
 */
namespace Prireto.Integration.Odoo.Models.Stock;

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum CheckStateNorvazaStockMoveLineOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "no_checks")]
    NoChecks = 1,
    [System.Runtime.Serialization.EnumMember(Value = "in_progress")]
    SomeChecksToBeDone = 2,
    [System.Runtime.Serialization.EnumMember(Value = "pass")]
    AllChecksPassed = 3,
    [System.Runtime.Serialization.EnumMember(Value = "fail")]
    SomeChecksFailed = 4
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum PriorityStockMoveOdooEnum
{
    /// <summary>
    /// Normal is sent as "0" and Urgent as "1". Their backing numbers, 1 and 2, sit one higher, so
    /// do not write the number where the string belongs.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "0")]
    Normal = 1,
    [System.Runtime.Serialization.EnumMember(Value = "1")]
    Urgent = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum PriorityNorvazaStockMoveOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "0")]
    Normal = 1,
    [System.Runtime.Serialization.EnumMember(Value = "1")]
    Urgent = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ProductTypeStockMoveOdooEnum
{
    /// <summary>
    /// Consumable uses the abbreviated "consu", while the other two strings are full words. The
    /// product template enums declare the same three pairs.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "consu")]
    Consumable = 1,
    [System.Runtime.Serialization.EnumMember(Value = "service")]
    Service = 2,
    [System.Runtime.Serialization.EnumMember(Value = "product")]
    StorableProduct = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ProductTypeNorvazaStockMoveOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "consu")]
    Consumable = 1,
    [System.Runtime.Serialization.EnumMember(Value = "service")]
    Service = 2,
    [System.Runtime.Serialization.EnumMember(Value = "product")]
    StorableProduct = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ProductWithTrackingStockMoveOdooEnum
{
    /// <summary>
    /// The tracking strings are "serial", "lot" and "none". NoTracking has number 3, so an unset
    /// field holding 0 does not mean no tracking; it names no member at all.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "serial")]
    ByUniqueSerialNumber = 1,
    [System.Runtime.Serialization.EnumMember(Value = "lot")]
    ByLots = 2,
    [System.Runtime.Serialization.EnumMember(Value = "none")]
    NoTracking = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ProductWithTrackingNorvazaStockMoveOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "serial")]
    ByUniqueSerialNumber = 1,
    [System.Runtime.Serialization.EnumMember(Value = "lot")]
    ByLots = 2,
    [System.Runtime.Serialization.EnumMember(Value = "none")]
    NoTracking = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum StatusStockMoveLineOdooEnum
{
    /// <summary>
    /// None of the seven strings matches its member name. For example, WaitingAnotherMove is
    /// "waiting", WaitingAvailability is "confirmed" and Available is "assigned".
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "draft")]
    New = 1,
    [System.Runtime.Serialization.EnumMember(Value = "cancel")]
    Cancelled = 2,
    [System.Runtime.Serialization.EnumMember(Value = "waiting")]
    WaitingAnotherMove = 3,
    [System.Runtime.Serialization.EnumMember(Value = "confirmed")]
    WaitingAvailability = 4,
    [System.Runtime.Serialization.EnumMember(Value = "partially_available")]
    PartiallyAvailable = 5,
    [System.Runtime.Serialization.EnumMember(Value = "assigned")]
    Available = 6,
    [System.Runtime.Serialization.EnumMember(Value = "done")]
    Done = 7
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum StatusStockMoveOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "draft")]
    New = 1,
    [System.Runtime.Serialization.EnumMember(Value = "cancel")]
    Cancelled = 2,
    [System.Runtime.Serialization.EnumMember(Value = "waiting")]
    WaitingAnotherMove = 3,
    [System.Runtime.Serialization.EnumMember(Value = "confirmed")]
    WaitingAvailability = 4,
    [System.Runtime.Serialization.EnumMember(Value = "partially_available")]
    PartiallyAvailable = 5,
    [System.Runtime.Serialization.EnumMember(Value = "assigned")]
    Available = 6,
    [System.Runtime.Serialization.EnumMember(Value = "done")]
    Done = 7
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum StatusNorvazaStockMoveLineOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "draft")]
    New = 1,
    [System.Runtime.Serialization.EnumMember(Value = "cancel")]
    Cancelled = 2,
    [System.Runtime.Serialization.EnumMember(Value = "waiting")]
    WaitingAnotherMove = 3,
    [System.Runtime.Serialization.EnumMember(Value = "confirmed")]
    WaitingAvailability = 4,
    [System.Runtime.Serialization.EnumMember(Value = "partially_available")]
    PartiallyAvailable = 5,
    [System.Runtime.Serialization.EnumMember(Value = "assigned")]
    Available = 6,
    [System.Runtime.Serialization.EnumMember(Value = "done")]
    Done = 7
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum StatusNorvazaStockMoveOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "draft")]
    New = 1,
    [System.Runtime.Serialization.EnumMember(Value = "cancel")]
    Cancelled = 2,
    [System.Runtime.Serialization.EnumMember(Value = "waiting")]
    WaitingAnotherMove = 3,
    [System.Runtime.Serialization.EnumMember(Value = "confirmed")]
    WaitingAvailability = 4,
    [System.Runtime.Serialization.EnumMember(Value = "partially_available")]
    PartiallyAvailable = 5,
    [System.Runtime.Serialization.EnumMember(Value = "assigned")]
    Available = 6,
    [System.Runtime.Serialization.EnumMember(Value = "done")]
    Done = 7
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum SupplyMethodStockMoveOdooEnum
{
    /// <summary>
    /// DefaultTakeFromStock is sent as "make_to_stock" and AdvancedApplyProcurementRules as
    /// "make_to_order".
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "make_to_stock")]
    DefaultTakeFromStock = 1,
    [System.Runtime.Serialization.EnumMember(Value = "make_to_order")]
    AdvancedApplyProcurementRules = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum SupplyMethodNorvazaStockMoveOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "make_to_stock")]
    DefaultTakeFromStock = 1,
    [System.Runtime.Serialization.EnumMember(Value = "make_to_order")]
    AdvancedApplyProcurementRules = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum TrackingStockMoveLineOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "serial")]
    ByUniqueSerialNumber = 1,
    [System.Runtime.Serialization.EnumMember(Value = "lot")]
    ByLots = 2,
    [System.Runtime.Serialization.EnumMember(Value = "none")]
    NoTracking = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum TrackingStockQuantOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "serial")]
    ByUniqueSerialNumber = 1,
    [System.Runtime.Serialization.EnumMember(Value = "lot")]
    ByLots = 2,
    [System.Runtime.Serialization.EnumMember(Value = "none")]
    NoTracking = 3
}
