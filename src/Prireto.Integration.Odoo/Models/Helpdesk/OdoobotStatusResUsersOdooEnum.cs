/*
 * OdoobotStatus value of a user, exchanged as snake_case keys from "not_initialized" through the
 * onboarding steps to "idle" and "disabled". A JSON string that matches no key fails to
 * deserialize, and a default 0 has no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum OdoobotStatusResUsersOdooEnum
{
    [EnumMember(Value = "not_initialized")]
    NotInitialized = 1,
    [EnumMember(Value = "onboarding_emoji")]
    OnboardingEmoji = 2,
    [EnumMember(Value = "onboarding_attachement")]
    OnboardingAttachement = 3,
    [EnumMember(Value = "onboarding_command")]
    OnboardingCommand = 4,
    [EnumMember(Value = "onboarding_ping")]
    OnboardingPing = 5,
    [EnumMember(Value = "idle")]
    Idle = 6,
    [EnumMember(Value = "disabled")]
    Disabled = 7,
}
