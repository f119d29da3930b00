/*
 * Carries the result of creating a user as JSON: a user id, an owner id, a verified flag, the
 * logon name, and the last logon IP and date. Each value is nullable or a string.
 */
using System;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelCreateUserResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelCreateUserResponse class.
        /// </summary>
        public BrarafenContractsPortalModelCreateUserResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelCreateUserResponse class.
        /// </summary>
        public BrarafenContractsPortalModelCreateUserResponse(int? userId = default(int?), int? petOwnerId = default(int?), bool? isVerified = default(bool?), string logonName = default(string), string lastLogonIp = default(string), System.DateTime? lastLogonDate = default(System.DateTime?))
        {
            // Every argument defaults to null, so only the values passed in are set.
            UserId = userId;
            PetOwnerId = petOwnerId;
            IsVerified = isVerified;
            LogonName = logonName;
            LastLogonIp = lastLogonIp;
            LastLogonDate = lastLogonDate;
        }

        [JsonProperty(PropertyName = "UserId")]
        public int? UserId { get; set; }

        [JsonProperty(PropertyName = "PetOwnerId")]
        public int? PetOwnerId { get; set; }

        /// <summary>
        /// Nullable bool, so a missing value is null and distinct from false.
        /// </summary>
        [JsonProperty(PropertyName = "IsVerified")]
        public bool? IsVerified { get; set; }

        [JsonProperty(PropertyName = "LogonName")]
        public string LogonName { get; set; }

        /// <summary>
        /// A plain string, not parsed or checked as an IP address here.
        /// </summary>
        [JsonProperty(PropertyName = "LastLogonIp")]
        public string LastLogonIp { get; set; }

        /// <summary>
        /// Nullable DateTime, so an account with no recorded logon can carry null.
        /// </summary>
        [JsonProperty(PropertyName = "LastLogonDate")]
        public System.DateTime? LastLogonDate { get; set; }

    }
}
