/*
 * Describes one pet on an account for display, combining service fields with view state.
 * PetDescription and HasPolicyPdf are computed on each read. PetInfoExpanded and PetInfoCollapsed
 * are two independent flags that raise PropertyChanged when set, while IsViewable is a plain flag
 * with no notification. Three pet-detail references arrive from the service, but code here reads
 * only Account.
 */
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelCurrentPetSummary:INotifyPropertyChanged
    { 
        public string PetDescription
        {
            get
            {
                // Joins the parts with fixed separators, so "Beagle", "Female" and "3" give
                // "Beagle, Female, Age 3". Missing parts leave empty gaps, such as ", , Age ".
                return Breed + ", " + Gender + ", Age " + Age;
            }
        }

        #region Event info for INotifyPropertyChanged
        /// <summary>
        /// Raised only by the two info-flag setters, each with its own property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        /// <summary>
        /// Starts collapsed. The flags are stored and set separately, so setting one does not
        /// update the other.
        /// </summary>
        private bool _petInfoExpanded = false;
        private bool _petInfoCollapsed = true;
        public bool PetInfoExpanded
        {
            get
            {
                return _petInfoExpanded;
            }

            set
            {
                // Notifies on every assignment, whether or not the value changed.
                _petInfoExpanded = value;
                // Event That Notifies That Property Value Has Changed
                PropertyChanged?.Invoke(this,new PropertyChangedEventArgs("PetInfoExpanded"));
            }

        }

        public bool PetInfoCollapsed
        {
            get
            {
                return _petInfoCollapsed;
            }

            set
            {
                _petInfoCollapsed = value;
                // Event That Notifies That Property Value Has Changed
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("PetInfoCollapsed"));
            }

        }
        /// <summary>
        /// Has no JsonProperty name and raises no PropertyChanged, so a view bound to it is not
        /// told when it changes.
        /// </summary>
        public bool IsViewable
        {
            get;
            set;
        }
        public bool HasPolicyPdf
        {
            get {
                // Account and its CorrespondenceId must both be set, because reading .Value on a
                // null nullable throws InvalidOperationException. Any nonzero id, including a
                // negative one, counts as having a PDF.
                return Account.CorrespondenceId.Value != 0;
            }
        }

        public BrarafenContractsPortalModelCurrentPetSummary()
        {
        }
        

        /// <summary>
        /// Every argument is optional and stored as given. NextAccount, Account and CurrentAccount
        /// may be the same pet-detail object or different ones.
        /// </summary>
        public BrarafenContractsPortalModelCurrentPetSummary(BrarafenContractsPortalModelPetDetail nextAccount= default(BrarafenContractsPortalModelPetDetail), string lastCoverageDate = default(string), string name= default(string), int? petId = default(int?), string color= default(string), string breed= default(string), string species= default(string), string gender= default(string), string age= default(string), string accountStatus= default(string), string inceptionDate= default(string), BrarafenContractsPortalModelPetDetail account= default(BrarafenContractsPortalModelPetDetail), BrarafenContractsPortalModelPetDetail currentAccount= default(BrarafenContractsPortalModelPetDetail))
        {
            NextAccount = nextAccount;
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

        
        [JsonProperty(PropertyName = "NextAccount")]
        public BrarafenContractsPortalModelPetDetail NextAccount { get; set; }

        
        [JsonProperty(PropertyName = "LastCoverageDate")]
        public string LastCoverageDate { get; set; }

        
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        
        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set; }

        
        [JsonProperty(PropertyName = "Color")]
        public string Color { get; set; }

        
        [JsonProperty(PropertyName = "Breed")]
        public string Breed { get; set; }

        
        [JsonProperty(PropertyName = "Species")]
        public string Species { get; set; }

        
        [JsonProperty(PropertyName = "Gender")]
        public string Gender { get; set; }

        
        [JsonProperty(PropertyName = "Age")]
        public string Age { get; set; }

        
        [JsonProperty(PropertyName = "AccountStatus")]
        public string AccountStatus { get; set; }

        
        [JsonProperty(PropertyName = "InceptionDate")]
        public string InceptionDate { get; set; }

        
        [JsonProperty(PropertyName = "Account")]
        public BrarafenContractsPortalModelPetDetail Account { get; set; }

        
        [JsonProperty(PropertyName = "CurrentAccount")]
        public BrarafenContractsPortalModelPetDetail CurrentAccount { get; set; }

    }
}
