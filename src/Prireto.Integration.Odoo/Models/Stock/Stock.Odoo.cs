/*
 * Enums for stock lots, move lines and locations, each turned into its EnumMember string by
 * Newtonsoft's StringEnumConverter when serialized and back when read. Several strings are upper
 * case or contain spaces, and many do not echo their member names, so raw JSON must be compared
 * against the attribute values. Every enum numbers its members from 1, leaving 0 with no member.
 */
namespace Prireto.Integration.Odoo.Models.Stock;

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ActivityExceptionDecorationStockProductionLotOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "warning")]
    Alert = 1,
    [System.Runtime.Serialization.EnumMember(Value = "danger")]
    Error = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ActivityStateStockProductionLotOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "overdue")]
    Overdue = 1,
    [System.Runtime.Serialization.EnumMember(Value = "today")]
    Today = 2,
    [System.Runtime.Serialization.EnumMember(Value = "planned")]
    Planned = 3
}

/// <summary>
/// Same four strings and numbers as CheckStateNorvazaStockMoveLineOdooEnum. SomeChecksToBeDone is
/// "in_progress", AllChecksPassed is "pass" and SomeChecksFailed is "fail".
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum CheckStateStockMoveLineOdooEnum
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
public enum HealthStockProductionLotOdooEnum
{
    /// <summary>
    /// The strings mix forms: Perfect is "GOOD", MinorProblem is "FAULTY" and MajorProblem is
    /// "Major problem", with a space and only the first letter capitalized.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "GOOD")]
    Perfect = 1,
    [System.Runtime.Serialization.EnumMember(Value = "FAULTY")]
    MinorProblem = 2,
    [System.Runtime.Serialization.EnumMember(Value = "Major problem")]
    MajorProblem = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum LocationTypeStockLocationOdooEnum
{
    /// <summary>
    /// VendorLocation is sent as "supplier" and InventoryLoss as "inventory". The string, not the
    /// member name, is what the payload carries.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "supplier")]
    VendorLocation = 1,
    [System.Runtime.Serialization.EnumMember(Value = "view")]
    View = 2,
    [System.Runtime.Serialization.EnumMember(Value = "internal")]
    InternalLocation = 3,
    [System.Runtime.Serialization.EnumMember(Value = "customer")]
    CustomerLocation = 4,
    [System.Runtime.Serialization.EnumMember(Value = "inventory")]
    InventoryLoss = 5,
    [System.Runtime.Serialization.EnumMember(Value = "production")]
    Production = 6,
    [System.Runtime.Serialization.EnumMember(Value = "transit")]
    TransitLocation = 7
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RecallsStockProductionLotOdooEnum
{
    /// <summary>
    /// Critical is written as "MID RISK", Minor as "LOW RISK" and None as "NO RECALLS", all upper
    /// case with spaces.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "MID RISK")]
    Critical = 1,
    [System.Runtime.Serialization.EnumMember(Value = "LOW RISK")]
    Minor = 2,
    [System.Runtime.Serialization.EnumMember(Value = "NO RECALLS")]
    None = 3
}
