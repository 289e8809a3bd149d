/*
 * Defines the string codes exchanged for repair orders, repair lines and their activity,
 * invoicing, priority, tracking and template fields. Every enum uses StringEnumConverter with
 * EnumMember values, so JSON holds the listed text, and member names may differ from it. Several
 * pairs, one plain and one with Norvaza in its name, share strings but not always numbering, so
 * converting between them goes through the member name or string, not the integer.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Prireto.Integration.Odoo.Models.WorkFlow;

/// <summary>
/// Member names differ from the strings: Alert is sent as "warning" and Error as "danger".
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum ActivityExceptionDecorationRepairOrderOdooEnum
{
    [EnumMember(Value = "warning")]
    Alert =1, 
    [EnumMember(Value = "danger")]
    Error=2
}

[JsonConverter(typeof(StringEnumConverter))]
public enum ActivityStateRepairOrderOdooEnum
{
    [EnumMember(Value = "overdue")]
    Overdue = 1, 
    [EnumMember(Value = "today")]
    Today=2,
    [EnumMember(Value = "planned")]
    Planned=3
}

[JsonConverter(typeof(StringEnumConverter))]
public enum InvoiceMethodRepairOrderOdooEnum
{
    [EnumMember(Value = "none")]
    NoInvoice = 1,
    /// <summary>
    /// The wire code for BeforeRepair is the abbreviated "b4repair", so matching on the member name
    /// would not find it.
    /// </summary>
    [EnumMember(Value = "b4repair")]
    BeforeRepair = 2, 
    [EnumMember(Value = "after_repair")]
    AfterRepair=3
}

[JsonConverter(typeof(StringEnumConverter))]
public enum InvoiceMethodNorvazaRepairOrderOdooEnum
{
    [EnumMember(Value = "none")]
    NoInvoice = 1,
    [EnumMember(Value = "b4repair")]
    BeforeRepair = 2, 
    [EnumMember(Value = "after_repair")]
    AfterRepair=3
}

[JsonConverter(typeof(StringEnumConverter))]
public enum InvoiceStateRepairOrderOdooEnum
{
    [EnumMember(Value = "draft")]
    Draft=1,
    [EnumMember(Value = "posted")]
    Posted=2,
    [EnumMember(Value = "cancel")]
    Cancelled=3
}

[JsonConverter(typeof(StringEnumConverter))]
public enum InvoiceStateNorvazaRepairOrderOdooEnum
{
    [EnumMember(Value = "draft")]
    Draft=1,
    [EnumMember(Value = "posted")]
    Posted=2,
    [EnumMember(Value = "cancel")]
    Cancelled=3
}

/// <summary>
/// The strings are digits one lower than the numbers: Normal (1) is sent as "0" and Urgent (2) as
/// "1", so writing the integer instead of the string would shift the priority by one.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum PriorityRepairOrderOdooEnum
{
    [EnumMember(Value = "0")]
    Normal=1,
    [EnumMember(Value = "1")]
    Urgent=2
}

[JsonConverter(typeof(StringEnumConverter))]
public enum PriorityNorvazaRepairOrderOdooEnum
{
    [EnumMember(Value = "0")]
    Normal=1,
    [EnumMember(Value = "1")]
    Urgent=2
}

[JsonConverter(typeof(StringEnumConverter))]
public enum ProductTrackingRepairLineOdooEnum
{
    [EnumMember(Value = "serial")]
    ByUniqueSerialNumber = 1,
    [EnumMember(Value = "lot")]
    ByLots = 2, 
    [EnumMember(Value = "none")]
    NoTracking=3
}

[JsonConverter(typeof(StringEnumConverter))]
public enum ProductTrackingRepairOrderOdooEnum
{
    [EnumMember(Value ="serial")]
    ByUniqueSerialNumber = 1,
    [EnumMember(Value = "lot")]
    ByLots=2,
    [EnumMember(Value = "none")]
    NoTracking=3
}

[JsonConverter(typeof(StringEnumConverter))]
public enum ProductTrackingNorvazaRepairOrderOdooEnum
{
    [EnumMember(Value ="serial")]
    ByUniqueSerialNumber = 1,
    [EnumMember(Value = "lot")]
    ByLots=2,
    [EnumMember(Value = "none")]
    NoTracking=3
}

[JsonConverter(typeof(StringEnumConverter))]
public enum RepairTemplateRepairOrderOdooEnum
{
    [EnumMember(Value = "default")]
    DefaultTemplate = 1,
    [EnumMember(Value = "service")]
    Service = 2,
    [EnumMember(Value = "commission")]
    Commissioning = 3,
    [EnumMember(Value = "rma")]
    RMA = 4,
}

[JsonConverter(typeof(StringEnumConverter))]
public enum StatusRepairLineOdooEnum
{
    [EnumMember(Value = "draft")]
    Draft=1,
    [EnumMember(Value = "confirmed")]
    Confirmed=2,
    [EnumMember(Value = "done")]
    Done=3,
    [EnumMember(Value = "cancel")]
    Cancelled=4
}

/// <summary>
/// Uses OpenNew and Assigned for "draft" and "confirmed", and includes "invoice_except", which the
/// Norvaza status enum below lacks.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum StatusRepairOrderOdooEnum
{
    [EnumMember(Value = "draft")]
    OpenNew =1, 
    [EnumMember(Value = "confirmed")]
    Assigned=2,
    [EnumMember(Value = "under_repair")]
    UnderRepair=3,
    [EnumMember(Value = "ready")]
    ReadyToRepair=4,
    [EnumMember(Value = "2binvoiced")]
    ToBeInvoiced=5, 
    [EnumMember(Value = "invoice_except")]
    InvoiceException=6,
    [EnumMember(Value = "done")]
    Repaired=7,
    [EnumMember(Value = "cancel")]
    Cancelled=8
}

/// <summary>
/// Here "ready" is 3 and "under_repair" is 4, the reverse of the enum above, and "done" is 6 rather
/// than 7, so a numeric cast between the two status enums changes the state; for example
/// UnderRepair (4) cast to StatusRepairOrderOdooEnum becomes ReadyToRepair.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum StatusNorvazaRepairOrderOdooEnum
{
    [EnumMember(Value = "draft")]
    Quotation =1,
    [EnumMember(Value = "confirmed")]
    Confirmed=2,
    [EnumMember(Value = "ready")]
    ReadyToRepair=3,
    [EnumMember(Value = "under_repair")]
    UnderRepair=4,
    [EnumMember(Value = "2binvoiced")]
    ToBeInvoiced=5,
    [EnumMember(Value = "done")]
    Repaired=6,
    [EnumMember(Value = "cancel")]
    Cancelled=7
}

/// <summary>
/// A line either adds or removes material, sent as "add" or "remove"; 0 names neither.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum TypeRepairLineOdooEnum
{
    [EnumMember(Value = "add")]
    Add=1,
    [EnumMember(Value = "remove")]
    Remove=2
}
