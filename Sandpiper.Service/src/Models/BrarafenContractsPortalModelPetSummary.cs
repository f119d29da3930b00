using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Pet summary bound to the UI. Only PetInfoExpanded and PetInfoCollapsed raise
    /// PropertyChanged; changes to every other property are not announced to bindings.
    /// </summary>
    public class BrarafenContractsPortalModelPetSummary : INotifyPropertyChanged
    {
        /// <summary>
        /// Built by string concatenation, so null parts become empty text. For example, Breed
        /// "Beagle", Gender "Male" and Age "3" give "Beagle, Male, Age 3".
        /// </summary>
        public string PetDescription => Breed + ", " + Gender + ", Age " + Age;
        /// <summary>
        /// The two flags start in opposite states, but the setters do not keep them in sync.
        /// Whoever sets one is responsible for setting the other.
        /// </summary>
        private bool _petInfoExpanded = false;
        private bool _petInfoCollapsed = true;
        public bool PetInfoExpanded
        {
            get { return _petInfoExpanded; }
            set
            {
               _petInfoExpanded = value;
                // Uses the null-conditional invoke, so nothing is raised or thrown when no view is
                // subscribed.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PetInfoExpanded)));
            }
        }
        public bool PetInfoCollapsed
        {
            get { return _petInfoCollapsed; }
            set
            {
                _petInfoCollapsed = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PetInfoCollapsed)));
            }
        }
        /// <summary>
        /// Not raised through PropertyChanged, so changing it after binding will not refresh the
        /// view.
        /// </summary>
        public bool IsViewable
        {
            get;
            set;
        }
        /// <summary>
        /// Event to subscribe to.
        /// Gets raised when you change the value
        /// of a settable property in your class.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// HasPolicyPdf
        /// </summary>
        public bool HasPolicyPdf => (Account?.CorrespondenceId).GetValueOrDefault() != 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrarafenContractsPortalModelPetSummary" /> class.
        /// </summary>
        public BrarafenContractsPortalModelPetSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrarafenContractsPortalModelPetSummary" /> class.
        /// BrarafenContractsPortalModelPetSummary
        /// </summary>
        /// <param name="lastCoverageDate">lastCoverageDate.</param>
        /// <param name="name">name.</param>
        /// <param name="petId">petId.</param>
        /// <param name="color">color.</param>
        /// <param name="breed">breed.</param>
        /// <param name="species">species.</param>
        /// <param name="gender">gender.</param>
        /// <param name="age">age.</param>
        /// <param name="accountStatus">accountStatus.</param>
        /// <param name="inceptionDate">inceptionDate.</param>
        /// <param name="account">account.</param>
        /// <param name="currentAccount">currentAccount.</param>
        public BrarafenContractsPortalModelPetSummary(string lastCoverageDate = default(string), string name = default(string), int? petId = default(int?), string color = default(string), string breed = default(string), string species = default(string), string gender = default(string), string age = default(string), string accountStatus = default(string), string inceptionDate = default(string), BrarafenContractsPortalModelPetDetail account = default(BrarafenContractsPortalModelPetDetail), BrarafenContractsPortalModelPetDetail currentAccount = default(BrarafenContractsPortalModelPetDetail))
        {
            // Account and CurrentAccount are stored as given. HasPolicyPdf reads only Account and
            // treats a null Account as having no PDF.
            LastCoverageDate = lastCoverageDate;
            Name = name;
            PetId = petId;
            Color = color;
            Breed = breed;
            Species = species;
            Gender = gender;
            Age = age;
            AccountStatus = accountStatus;
            InceptionDate = inceptionDate;
            Account = account;
            CurrentAccount = currentAccount;
        }

        /// <summary>
        /// Gets or Sets LastCoverageDate
        /// </summary>
        [JsonProperty(PropertyName = "LastCoverageDate")]
        public string LastCoverageDate { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets PetId
        /// </summary>
        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set; }

        /// <summary>
        /// Gets or Sets Color
        /// </summary>
        [JsonProperty(PropertyName = "Color")]
        public string Color { get; set; }

        /// <summary>
        /// Gets or Sets Breed
        /// </summary>
        [JsonProperty(PropertyName = "Breed")]
        public string Breed { get; set; }

        /// <summary>
        /// Gets or Sets Species
        /// </summary>
        [JsonProperty(PropertyName = "Species")]
        public string Species { get; set; }

        /// <summary>
        /// Gets or Sets Gender
        /// </summary>
        [JsonProperty(PropertyName = "Gender")]
        public string Gender { get; set; }

        /// <summary>
        /// Gets or Sets Age
        /// </summary>
        [JsonProperty(PropertyName = "Age")]
        public string Age { get; set; }

        /// <summary>
        /// Gets or Sets AccountStatus
        /// </summary>
        [JsonProperty(PropertyName = "AccountStatus")]
        public string AccountStatus { get; set; }

        /// <summary>
        /// Gets or Sets InceptionDate
        /// </summary>
        [JsonProperty(PropertyName = "InceptionDate")]
        public string InceptionDate { get; set; }

        /// <summary>
        /// Gets or Sets Account
        /// </summary>
        [JsonProperty(PropertyName = "Account")]
        public BrarafenContractsPortalModelPetDetail Account { get; set; }

        /// <summary>
        /// Gets or Sets CurrentAccount
        /// </summary>
        [JsonProperty(PropertyName = "CurrentAccount")]
        public BrarafenContractsPortalModelPetDetail CurrentAccount { get; set; }

    }
}
