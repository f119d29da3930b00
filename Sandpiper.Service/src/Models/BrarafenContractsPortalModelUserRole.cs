using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.UserRole
    /// </summary>
    public class BrarafenContractsPortalModelUserRole
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelUserRole class.
        /// </summary>
        public BrarafenContractsPortalModelUserRole()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelUserRole class.
        /// </summary>
        public BrarafenContractsPortalModelUserRole(string roleName = default(string))
        {
            RoleName = roleName;
        }

        /// <summary>
        /// The only field; a role is identified by its name string.
        /// </summary>
        [JsonProperty(PropertyName = "RoleName")]
        public string RoleName { get; set; }

    }
}
