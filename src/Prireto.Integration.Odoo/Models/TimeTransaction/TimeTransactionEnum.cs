/*
 * Holds the string codes for an analytic line's billing type, its source category and its
 * validation state. Each enum carries StringEnumConverter, so JSON holds the EnumMember text, for
 * example NonBillableTasks is written as "non_billable", and a received string is matched back to
 * its member by that text.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Prireto.Integration.Odoo.Models.TimeTransaction;

[JsonConverter(typeof(StringEnumConverter))]
public enum BillableTypeAccountAnalyticLineOdooEnum
{
    [EnumMember(Value = "billable_time")]
    BilledOnTimesheets = 1,
    [EnumMember(Value = "billable_fixed")]
    BilledAtAFixedPrice = 2,
    [EnumMember(Value = "non_billable")]
    NonBillableTasks = 3,
    [EnumMember(Value = "timesheet_revenues")]
    TimesheetRevenues = 4,
    [EnumMember(Value = "service_revenues")]
    ServiceRevenues = 5,
    [EnumMember(Value = "other_revenues")]
    OtherRevenues = 6,
    [EnumMember(Value = "other_costs")]
    OtherCosts = 7
}

[JsonConverter(typeof(StringEnumConverter))]
public enum CategoryAccountAnalyticLineOdooEnum
{
    [EnumMember(Value = "other")]
    Other = 1,
    [EnumMember(Value = "invoice")]
    CustomerInvoice = 2,
    [EnumMember(Value = "vendor_bill")]
    VendorBill = 3,
    [EnumMember(Value = "manufacturing_order")]
    ManufacturingOrder = 4
}

/// <summary>
/// Only two states exist here, so any string other than "draft" or "validated" matches no member
/// when read.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum ValidatedStatusAccountAnalyticLineOdooEnum
{
    [EnumMember(Value = "draft")]
    Draft = 1,
    [EnumMember(Value = "validated")]
    Validated = 2
}
