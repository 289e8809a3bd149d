/*
 * Enums for project fields that are read from and written to the server as JSON strings. Each type
 * carries Newtonsoft's StringEnumConverter, so a declared member is serialized as the Value of its
 * EnumMember attribute. A string read back is turned into the member that declares it. Every enum
 * in this file numbers its members from 1, so the default 0 of an unset field names no member and
 * has no string mapped to it. Those backing numbers are not what the converter writes for a
 * declared member.
 */
namespace Prireto.Integration.Odoo.Models.Project;

/// <summary>
/// The payload holds "warning" and "danger", which become Alert and Error. Code that looks at the
/// raw JSON must compare against these strings, not the member names.
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ActivityExceptionDecorationProjectProjectOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "warning")]
    Alert = 1,
    [System.Runtime.Serialization.EnumMember(Value = "danger")]
    Error = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ActivityStateProjectProjectOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "overdue")]
    Overdue = 1,
    [System.Runtime.Serialization.EnumMember(Value = "today")]
    Today = 2,
    [System.Runtime.Serialization.EnumMember(Value = "planned")]
    Planned = 3
}

/// <summary>
/// AuthenticatedPartners and AuthenticatedEmployees are written as the single words "partners" and
/// "employees". FollowersOnly is "followers".
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum AliasContactSecurityProjectProjectOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "everyone")]
    Everyone = 1,
    [System.Runtime.Serialization.EnumMember(Value = "partners")]
    AuthenticatedPartners = 2,
    [System.Runtime.Serialization.EnumMember(Value = "followers")]
    FollowersOnly = 3,
    [System.Runtime.Serialization.EnumMember(Value = "employees")]
    AuthenticatedEmployees = 4
}

/// <summary>
/// Only these two strings have a member here: "stage" maps to RatingWhenChangingStage and
/// "periodic" to PeriodicRating.
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum CustomerRatingsStatusProjectProjectOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "stage")]
    RatingWhenChangingStage = 1,
    [System.Runtime.Serialization.EnumMember(Value = "periodic")]
    PeriodicRating = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum LastUpdateStatusProjectProjectOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "on_track")]
    OnTrack = 1,
    [System.Runtime.Serialization.EnumMember(Value = "at_risk")]
    AtRisk = 2,
    [System.Runtime.Serialization.EnumMember(Value = "off_track")]
    OffTrack = 3,
    [System.Runtime.Serialization.EnumMember(Value = "on_hold")]
    OnHold = 4
}

/// <summary>
/// ProjectRate is serialized as "fixed_rate". PricingProjectTaskOdooEnum repeats the same three
/// strings with matching numbers, so a cast between the two keeps the meaning.
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum PricingProjectProjectOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "task_rate")]
    TaskRate = 1,
    [System.Runtime.Serialization.EnumMember(Value = "fixed_rate")]
    ProjectRate = 2,
    [System.Runtime.Serialization.EnumMember(Value = "employee_rate")]
    EmployeeRate = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum PriorityProjectProjectOdooEnum
{
    /// <summary>
    /// The wire value is a string one below the backing number: Normal (1) is sent as "0", Low (2)
    /// as "1", High (3) as "2" and VeryHigh (4) as "3". Do not write the backing number where the
    /// string is expected.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "0")]
    Normal = 1,
    [System.Runtime.Serialization.EnumMember(Value = "1")]
    Low = 2,
    [System.Runtime.Serialization.EnumMember(Value = "2")]
    High = 3,
    [System.Runtime.Serialization.EnumMember(Value = "3")]
    VeryHigh = 4
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ProjectTypeProjectProjectOdooEnum
{
    /// <summary>
    /// The string keeps its ampersand, "R&amp;D", while the member name drops it. Values with
    /// spaces further down, such as "Field services" and "Intellectual Property", must also be
    /// matched as written.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "R&D")]
    RD = 1,
    [System.Runtime.Serialization.EnumMember(Value = "Sales")]
    Sales = 2,
    [System.Runtime.Serialization.EnumMember(Value = "Finance")]
    Finance = 3,
    [System.Runtime.Serialization.EnumMember(Value = "IT")]
    IT = 4,
    [System.Runtime.Serialization.EnumMember(Value = "ERP")]
    ERP = 5,
    [System.Runtime.Serialization.EnumMember(Value = "Operations")]
    Operations = 6,
    [System.Runtime.Serialization.EnumMember(Value = "Other")]
    Other = 7,
    [System.Runtime.Serialization.EnumMember(Value = "Field services")]
    FieldServices = 8,
    [System.Runtime.Serialization.EnumMember(Value = "Legal")]
    Legal = 9,
    [System.Runtime.Serialization.EnumMember(Value = "Intellectual Property")]
    IntellectualProperty = 10
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RatingFrequencyProjectProjectOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "daily")]
    Daily = 1,
    [System.Runtime.Serialization.EnumMember(Value = "weekly")]
    Weekly = 2,
    /// <summary>
    /// The string "bimonthly" deserializes to TwiceAMonth and "monthly" to OnceAMonth. Code that
    /// builds these strings by hand should take them from the attributes, not derive them from
    /// member names.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "bimonthly")]
    TwiceAMonth = 3,
    [System.Runtime.Serialization.EnumMember(Value = "monthly")]
    OnceAMonth = 4,
    [System.Runtime.Serialization.EnumMember(Value = "quarterly")]
    Quarterly = 5,
    [System.Runtime.Serialization.EnumMember(Value = "yearly")]
    Yearly = 6
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum VisibilityProjectProjectOdooEnum
{
    /// <summary>
    /// InvitedEmployees is written as "followers", AllEmployees as "employees" and
    /// InvitedPortalUsersAndAllEmployees as "portal". ProjectVisibilityProjectTaskOdooEnum declares
    /// the same three pairs with the same numbers.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "followers")]
    InvitedEmployees = 1,
    [System.Runtime.Serialization.EnumMember(Value = "employees")]
    AllEmployees = 2,
    [System.Runtime.Serialization.EnumMember(Value = "portal")]
    InvitedPortalUsersAndAllEmployees = 3
}
