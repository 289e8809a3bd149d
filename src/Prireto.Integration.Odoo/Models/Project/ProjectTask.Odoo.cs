/*
 * Enums for task fields, each serialized by Newtonsoft's StringEnumConverter as its EnumMember
 * string. The JSON therefore carries text such as "mon" or "subsequent" rather than the backing
 * number of a declared member. Several types repeat ones declared for projects, with the same
 * strings and numbers, but they are separate types. A value moves between them only by a cast or
 * an explicit mapping. The recurrence types (unit, day, week, month, month and year mode, until)
 * are independent enums; nothing here ties them together or checks that a combination of them
 * agrees.
 */
namespace Prireto.Integration.Odoo.Models.Project;

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ActivityExceptionDecorationProjectTaskOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "warning")]
    Alert = 1,
    [System.Runtime.Serialization.EnumMember(Value = "danger")]
    Error = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ActivityStateProjectTaskOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "overdue")]
    Overdue = 1,
    [System.Runtime.Serialization.EnumMember(Value = "today")]
    Today = 2,
    [System.Runtime.Serialization.EnumMember(Value = "planned")]
    Planned = 3
}

/// <summary>
/// Days use three-letter lowercase strings, numbered Monday 1 through Sunday 7. System.DayOfWeek
/// numbers Sunday as 0 and Monday as 1, so a direct cast agrees for Monday to Saturday but not for
/// Sunday.
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum DayOfTheWeekProjectTaskOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "mon")]
    Monday = 1,
    [System.Runtime.Serialization.EnumMember(Value = "tue")]
    Tuesday = 2,
    [System.Runtime.Serialization.EnumMember(Value = "wed")]
    Wednesday = 3,
    [System.Runtime.Serialization.EnumMember(Value = "thu")]
    Thursday = 4,
    [System.Runtime.Serialization.EnumMember(Value = "fri")]
    Friday = 5,
    [System.Runtime.Serialization.EnumMember(Value = "sat")]
    Saturday = 6,
    [System.Runtime.Serialization.EnumMember(Value = "sun")]
    Sunday = 7
}

/// <summary>
/// These strings are capitalized and equal the member names, e.g. "Electronic" for Electronic and
/// "Other" for Other, unlike most enums here.
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum DisciplineProjectTaskOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "Electronic")]
    Electronic = 1,
    [System.Runtime.Serialization.EnumMember(Value = "Mechanical")]
    Mechanical = 2,
    [System.Runtime.Serialization.EnumMember(Value = "Firmware")]
    Firmware = 3,
    [System.Runtime.Serialization.EnumMember(Value = "Software")]
    Software = 4,
    [System.Runtime.Serialization.EnumMember(Value = "Other")]
    Other = 5
}

/// <summary>
/// Same mapping as PricingProjectProjectOdooEnum: ProjectRate goes out as "fixed_rate", TaskRate as
/// "task_rate" and EmployeeRate as "employee_rate".
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum PricingProjectTaskOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "task_rate")]
    TaskRate = 1,
    [System.Runtime.Serialization.EnumMember(Value = "fixed_rate")]
    ProjectRate = 2,
    [System.Runtime.Serialization.EnumMember(Value = "employee_rate")]
    EmployeeRate = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum ProjectVisibilityProjectTaskOdooEnum
{
    /// <summary>
    /// Same three pairs as the project visibility enum, with "portal" standing for
    /// InvitedPortalUsersAndAllEmployees.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "followers")]
    InvitedEmployees = 1,
    [System.Runtime.Serialization.EnumMember(Value = "employees")]
    AllEmployees = 2,
    [System.Runtime.Serialization.EnumMember(Value = "portal")]
    InvitedPortalUsersAndAllEmployees = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RecurrenceUpdateProjectTaskOdooEnum
{
    /// <summary>
    /// ThisTask is sent as "this", ThisAndFollowingTasks as "subsequent" and AllTasks as "all".
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "this")]
    ThisTask = 1,
    [System.Runtime.Serialization.EnumMember(Value = "subsequent")]
    ThisAndFollowingTasks = 2,
    [System.Runtime.Serialization.EnumMember(Value = "all")]
    AllTasks = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RepeatDayProjectTaskOdooEnum
{
    /// <summary>
    /// The strings "1" to "31" carry the day number, but the backing numbers do not track them
    /// throughout. Value1 is 0, Value2 is 1 and Value3 is 2, then Value4 is 4, and from there each
    /// backing number equals its day. For example, a day of 3 must become Value3 (2), so convert
    /// through the EnumMember string, not by casting an int day.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "1")]
    Value1 = 0,
    [System.Runtime.Serialization.EnumMember(Value = "2")]
    Value2 = 1,
    [System.Runtime.Serialization.EnumMember(Value = "3")]
    Value3 = 2,
    [System.Runtime.Serialization.EnumMember(Value = "4")]
    Value4 = 4,
    [System.Runtime.Serialization.EnumMember(Value = "5")]
    Value5 = 5,
    [System.Runtime.Serialization.EnumMember(Value = "6")]
    Value6 = 6,
    [System.Runtime.Serialization.EnumMember(Value = "7")]
    Value7 = 7,
    [System.Runtime.Serialization.EnumMember(Value = "8")]
    Value8 = 8,
    [System.Runtime.Serialization.EnumMember(Value = "9")]
    Value9 = 9,
    [System.Runtime.Serialization.EnumMember(Value = "10")]
    Value10 = 10,
    [System.Runtime.Serialization.EnumMember(Value = "11")]
    Value11 = 11,
    [System.Runtime.Serialization.EnumMember(Value = "12")]
    Value12 = 12,
    [System.Runtime.Serialization.EnumMember(Value = "13")]
    Value13 = 13,
    [System.Runtime.Serialization.EnumMember(Value = "14")]
    Value14 = 14,
    [System.Runtime.Serialization.EnumMember(Value = "15")]
    Value15 = 15,
    [System.Runtime.Serialization.EnumMember(Value = "16")]
    Value16 = 16,
    [System.Runtime.Serialization.EnumMember(Value = "17")]
    Value17 = 17,
    [System.Runtime.Serialization.EnumMember(Value = "18")]
    Value18 = 18,
    [System.Runtime.Serialization.EnumMember(Value = "19")]
    Value19 = 19,
    [System.Runtime.Serialization.EnumMember(Value = "20")]
    Value20 = 20,
    [System.Runtime.Serialization.EnumMember(Value = "21")]
    Value21 = 21,
    [System.Runtime.Serialization.EnumMember(Value = "22")]
    Value22 = 22,
    [System.Runtime.Serialization.EnumMember(Value = "23")]
    Value23 = 23,
    [System.Runtime.Serialization.EnumMember(Value = "24")]
    Value24 = 24,
    [System.Runtime.Serialization.EnumMember(Value = "25")]
    Value25 = 25,
    [System.Runtime.Serialization.EnumMember(Value = "26")]
    Value26 = 26,
    [System.Runtime.Serialization.EnumMember(Value = "27")]
    Value27 = 27,
    [System.Runtime.Serialization.EnumMember(Value = "28")]
    Value28 = 28,
    [System.Runtime.Serialization.EnumMember(Value = "29")]
    Value29 = 29,
    [System.Runtime.Serialization.EnumMember(Value = "30")]
    Value30 = 30,
    [System.Runtime.Serialization.EnumMember(Value = "31")]
    Value31 = 31
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RepeatMonthProjectTaskOdooEnum
{
    /// <summary>
    /// Months are written as full lowercase English names. The backing numbers 1 to 12 agree with
    /// DateTime.Month, so January is 1 and December is 12 either way.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "january")]
    January = 1,
    [System.Runtime.Serialization.EnumMember(Value = "february")]
    February = 2,
    [System.Runtime.Serialization.EnumMember(Value = "march")]
    March = 3,
    [System.Runtime.Serialization.EnumMember(Value = "april")]
    April = 4,
    [System.Runtime.Serialization.EnumMember(Value = "may")]
    May = 5,
    [System.Runtime.Serialization.EnumMember(Value = "june")]
    June = 6,
    [System.Runtime.Serialization.EnumMember(Value = "july")]
    July = 7,
    [System.Runtime.Serialization.EnumMember(Value = "august")]
    August = 8,
    [System.Runtime.Serialization.EnumMember(Value = "september")]
    September = 9,
    [System.Runtime.Serialization.EnumMember(Value = "october")]
    October = 10,
    [System.Runtime.Serialization.EnumMember(Value = "november")]
    November = 11,
    [System.Runtime.Serialization.EnumMember(Value = "december")]
    December = 12
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RepeatOnMonthProjectTaskOdooEnum
{
    /// <summary>
    /// DateOfTheMonth is written as "date" and DayOfTheMonth as "day".
    /// RepeatOnYearProjectTaskOdooEnum below uses the same two strings.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "date")]
    DateOfTheMonth = 1,
    [System.Runtime.Serialization.EnumMember(Value = "day")]
    DayOfTheMonth = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RepeatOnYearProjectTaskOdooEnum
{
    /// <summary>
    /// Same two strings as the monthly variant, with DateOfTheYear as "date" and DayOfTheYear as
    /// "day".
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "date")]
    DateOfTheYear = 1,
    [System.Runtime.Serialization.EnumMember(Value = "day")]
    DayOfTheYear = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RepeatUnitProjectTaskOdooEnum
{
    /// <summary>
    /// The strings are singular ("day", "week", "month", "year") while the member names are plural.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "day")]
    Days = 1,
    [System.Runtime.Serialization.EnumMember(Value = "week")]
    Weeks = 2,
    [System.Runtime.Serialization.EnumMember(Value = "month")]
    Months = 3,
    [System.Runtime.Serialization.EnumMember(Value = "year")]
    Years = 4
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RepeatWeekProjectTaskOdooEnum
{
    /// <summary>
    /// Last takes backing number 4 but is sent as "last", not as a position. No member is named for
    /// a fourth week.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "first")]
    First = 1,
    [System.Runtime.Serialization.EnumMember(Value = "second")]
    Second = 2,
    [System.Runtime.Serialization.EnumMember(Value = "third")]
    Third = 3,
    [System.Runtime.Serialization.EnumMember(Value = "last")]
    Last = 4
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum StarredProjectTaskOdooEnum
{
    /// <summary>
    /// Normal (1) is sent as the string "0" and Important (2) as "1", one below their backing
    /// values.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "0")]
    Normal = 1,
    [System.Runtime.Serialization.EnumMember(Value = "1")]
    Important = 2
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum StatusProjectTaskOdooEnum
{
    /// <summary>
    /// The strings do not echo the names: InProgress is "normal", Ready is "done" and Blocked is
    /// "blocked". A payload of "done" therefore becomes Ready.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "normal")]
    InProgress = 1,
    [System.Runtime.Serialization.EnumMember(Value = "done")]
    Ready = 2,
    [System.Runtime.Serialization.EnumMember(Value = "blocked")]
    Blocked = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum TaskTypeProjectTaskOdooEnum
{
    /// <summary>
    /// The strings contain spaces and mixed case, e.g. "Design and engineer" for DesignAndEngineer
    /// and "Test and certify" for TestAndCertify. They must be matched as written here.
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "Design and engineer")]
    DesignAndEngineer = 1,
    [System.Runtime.Serialization.EnumMember(Value = "Build")]
    Build = 2,
    [System.Runtime.Serialization.EnumMember(Value = "Test and certify")]
    TestAndCertify = 3
}

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum UntilProjectTaskOdooEnum
{
    /// <summary>
    /// Forever is sent as "forever", EndDate as "until" and NumberOfRepetitions as "after".
    /// </summary>
    [System.Runtime.Serialization.EnumMember(Value = "forever")]
    Forever = 1,
    [System.Runtime.Serialization.EnumMember(Value = "until")]
    EndDate = 2,
    [System.Runtime.Serialization.EnumMember(Value = "after")]
    NumberOfRepetitions = 3
}
