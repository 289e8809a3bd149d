/*
 * A user's employee type, exchanged as lowercase keys; Freelancer is sent as "freelance", and the
 * rest as their own names in lowercase, with the integers 1 to 5 kept in code.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum EmployeeTypeResUsersOdooEnum
{
    [EnumMember(Value = "employee")]
    Employee = 1,
    [EnumMember(Value = "student")]
    Student = 2,
    [EnumMember(Value = "trainee")]
    Trainee = 3,
    [EnumMember(Value = "contractor")]
    Contractor = 4,
    [EnumMember(Value = "freelance")]
    Freelancer = 5,
}
