using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Sandpiper.Service.Models
{
	/// <summary>
	/// Data model for one pet's policy period, deserialized from JSON by Newtonsoft.Json. The
	/// JSON-mapped fields are all nullable or strings, so every derived member below has to cope
	/// with missing values. Dates arrive as strings, and the *Display properties parse them for
	/// formatting. MajorVersion decides which limit and plan labels are shown.
	/// </summary>
	public class BrarafenContractsPortalModelPetDetail
	{
		/// <summary>
		/// PolicyPeriod
		/// </summary>
		public string PolicyPeriod => EffectiveDate + " - " + ExpirationDate;

		/// <summary>
		/// PolicyPeriod
		/// </summary>
		public string PolicyPeriodFormatted => EffectiveDateDisplay.ToString("MMM dd, yyyy") + " - " + ExpirationDateDisplay.ToString("MMM dd, yyyy");

		/// <summary>
		/// PetSummary Main Limit Value
		/// </summary>
		public string MainLimitName => MajorVersion == 4 ? "Annual Limit" : "Incident Limit";

		/// <summary>
		/// PetSummary Main Limit
		/// </summary>
		public string MainLimit => MajorVersion == 4 ? AnnualLimit : IncidentLimit;

		/// <summary>
		/// IsV4Pet
		/// </summary>
		public bool V4Pet => MajorVersion == 4;

		/// <summary>
		/// NotV4Pet
		/// </summary>
		public bool NotV4Pet => MajorVersion != 4;

		/// <summary>
		/// Parses EffectiveDate with the current culture. A null, empty or unparseable string gives
		/// DateTime.MinValue instead of throwing, so bindings never fail on bad server data.
		/// PolicyPeriodFormatted relies on this and would show "Jan 01, 0001" for such a value.
		/// </summary>
		public DateTime EffectiveDateDisplay
		{
			// The same TryParse-or-MinValue pattern is repeated in every *Display property below.
			// Callers that need to tell "no date" apart from a real one must compare against
			// DateTime.MinValue.
			get
			{
				DateTime effectiveDate;
				if (!DateTime.TryParse(EffectiveDate, out effectiveDate))
				{
					return DateTime.MinValue;
				}
				return effectiveDate;
			}
		}

		/// <summary>
		/// Parses AccidentEffectiveDate and falls back to DateTime.MinValue when it is missing or
		/// malformed.
		/// </summary>
		public DateTime AccidentEffectiveDateDisplay
		{
			get
			{
				DateTime effectiveDate;
				if (!DateTime.TryParse(AccidentEffectiveDate, out effectiveDate))
				{
					return DateTime.MinValue;
				}
				return effectiveDate;
			}
		}

		/// <summary>
		/// Parses ExpirationDate and falls back to DateTime.MinValue. It is the second half of
		/// PolicyPeriodFormatted, so for example "1/1/2023" and "1/1/2024" render as "Jan 01, 2023
		/// - Jan 01, 2024".
		/// </summary>
		public DateTime ExpirationDateDisplay
		{
			get
			{
				DateTime expirationDate;
				if (!DateTime.TryParse(ExpirationDate, out expirationDate))
				{
					return DateTime.MinValue;
				}
				return expirationDate;
			}
		}

		/// <summary>
		/// Parses WellnessEffectiveDate and returns DateTime.MinValue on null or unparseable input.
		/// </summary>
		public DateTime WellnessEffectiveDateDisplay
		{
			get
			{
				DateTime wellnessEffectiveDate;
				if (!DateTime.TryParse(WellnessEffectiveDate, out wellnessEffectiveDate))
				{
					return DateTime.MinValue;
				}
				return wellnessEffectiveDate;
			}
		}

		/// <summary>
		/// Parses IllnessEffectiveDate and returns DateTime.MinValue on null or unparseable input.
		/// </summary>
		public DateTime IllnessEffectiveDateDisplay
		{
			get
			{
				DateTime effectiveDate;
				if (!DateTime.TryParse(IllnessEffectiveDate, out effectiveDate))
				{
					return DateTime.MinValue;
				}
				return effectiveDate;
			}
		}

		/// <summary>
		/// Parses HereditaryEffectiveDate and returns DateTime.MinValue on null or unparseable
		/// input.
		/// </summary>
		public DateTime HereditaryEffectiveDateDisplay
		{
			get
			{
				DateTime effectiveDate;
				if (!DateTime.TryParse(HereditaryEffectiveDate, out effectiveDate))
				{
					return DateTime.MinValue;
				}
				return effectiveDate;
			}
		}

		/// <summary>
		/// Parses AccountInceptionDate, not an "InceptionDate" field. It returns DateTime.MinValue
		/// when the value is absent or invalid.
		/// </summary>
		public DateTime InceptionDateDisplay
		{
			get
			{
				DateTime inceptionDate;
				if (!DateTime.TryParse(AccountInceptionDate, out inceptionDate))
				{
					return DateTime.MinValue;
				}
				return inceptionDate;
			}
		}

		/// <summary>
		/// ViewModel description for Active vs Pending
		/// </summary>
		public string CoverageTypeName => MajorVersion == 4 ?(CurrentPlan == "Level 1") ? "Accident Only" : "Complete Coverage" : CurrentPlan;

        /// <summary>
        /// HasPolicyPdf
        /// </summary>
		public bool HasPolicyPdf => CorrespondenceId.GetValueOrDefault() != 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="BrarafenContractsPortalModelPetDetail" /> class.
		/// </summary>
		public BrarafenContractsPortalModelPetDetail()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BrarafenContractsPortalModelPetDetail" /> class.
		/// BrarafenContractsPortalModelPetDetail
		/// </summary>
		/// <param name="wellnessAPCId">wellnessAPCId.</param>
		/// <param name="speciesId">speciesId.</param>
		/// <param name="accountNumber">accountNumber.</param>
		/// <param name="hasPrevious">hasPrevious.</param>
		/// <param name="hasNext">hasNext.</param>
		/// <param name="status">status.</param>
		/// <param name="hasWellness">hasWellness.</param>
		/// <param name="effectiveDate">effectiveDate.</param>
		/// <param name="expirationDate">expirationDate.</param>
		/// <param name="policyPeriodId">policyPeriodId.</param>
		/// <param name="accountId">accountId.</param>
		/// <param name="eligibleForRenewal">eligibleForRenewal.</param>
		/// <param name="renewalDate">renewalDate.</param>
		/// <param name="renewalCorrespondenceId">renewalCorrespondenceId.</param>
		/// <param name="currentPlan">currentPlan.</param>
		/// <param name="incidentLimit">incidentLimit.</param>
		/// <param name="annualLimit">annualLimit.</param>
		/// <param name="annualDeductible">annualDeductible.</param>
		/// <param name="behavioralAnnualLimit">behavioralAnnualLimit.</param>
		/// <param name="alternativeAnnualLimit">alternativeAnnualLimit.</param>
		/// <param name="cCEIncidentLimit">cCEIncidentLimit.</param>
		/// <param name="cCEAnnualDeductible">cCEAnnualDeductible.</param>
		/// <param name="cHELifetimeLimit">cHELifetimeLimit.</param>
		/// <param name="cHEIncidentLimit">cHEIncidentLimit.</param>
		/// <param name="wellnessOption">wellnessOption.</param>
		/// <param name="hasCHE">hasCHE.</param>
		/// <param name="hasIllnessCoverage">hasIllnessCoverage.</param>
		/// <param name="hasCCE">hasCCE.</param>
		/// <param name="coversBehavior">coversBehavior.</param>
		/// <param name="coversAlternative">coversAlternative.</param>
		/// <param name="filePath">filePath.</param>
		/// <param name="correspondenceId">correspondenceId.</param>
		/// <param name="annualDeductibleMet">annualDeductibleMet.</param>
		/// <param name="annualDeductibleMetPercent">annualDeductibleMetPercent.</param>
		/// <param name="cCEAnnualDeductibleMet">cCEAnnualDeductibleMet.</param>
		/// <param name="behavioralPaid">behavioralPaid.</param>
		/// <param name="behavioralAvailable">behavioralAvailable.</param>
		/// <param name="alternativePaid">alternativePaid.</param>
		/// <param name="alternativeAvailable">alternativeAvailable.</param>
		/// <param name="cHELifetimePaid">cHELifetimePaid.</param>
		/// <param name="wellnessCoverageId">wellnessCoverageId.</param>
		/// <param name="majorVersion">majorVersion.</param>
		/// <param name="stateId">stateId.</param>
		/// <param name="wellnessSchedule">wellnessSchedule.</param>
		/// <param name="claimsPaid">claimsPaid.</param>
		/// <param name="copayPercentage">copayPercentage.</param>
		/// <param name="reimbursementPercentage">reimbursementPercentage.</param>
		/// <param name="cCECopayPercentage">cCECopayPercentage.</param>
		/// <param name="cCEReimbursementPercentage">cCEReimbursementPercentage.</param>
		/// <param name="cCELifetimeLimit">cCELifetimeLimit.</param>
		/// <param name="illnessEffectiveDate">illnessEffectiveDate.</param>
		/// <param name="accidentEffectiveDate">accidentEffectiveDate.</param>
		/// <param name="wellnessEffectiveDate">wellnessEffectiveDate.</param>
		/// <param name="accountInceptionDate">accountInceptionDate.</param>
		/// <param name="versionID">versionID.</param>
		/// <param name="hereditaryEffectiveDate">hereditaryEffectiveDate.</param>
		/// <param name="baseCoverageInceptionDate">baseCoverageInceptionDate.</param>
		/// <param name="annualPremium">annualPremium.</param>
		public BrarafenContractsPortalModelPetDetail(int? wellnessAPCId = default(int?), int? speciesId = default(int?), string accountNumber = default(string), bool? hasPrevious = default(bool?), bool? hasNext = default(bool?), string status = default(string), bool? hasWellness = default(bool?), string effectiveDate = default(string), string expirationDate = default(string), int? policyPeriodId = default(int?), int? accountId = default(int?), bool? eligibleForRenewal = default(bool?), string renewalDate = default(string), int? renewalCorrespondenceId = default(int?), string currentPlan = default(string), string incidentLimit = default(string), string annualLimit = default(string), string annualDeductible = default(string), string behavioralAnnualLimit = default(string), string alternativeAnnualLimit = default(string), string cCEIncidentLimit = default(string), string cCEAnnualDeductible = default(string), string cHELifetimeLimit = default(string), string cHEIncidentLimit = default(string), string wellnessOption = default(string), bool? hasCHE = default(bool?), bool? hasIllnessCoverage = default(bool?), bool? hasCCE = default(bool?), bool? coversBehavior = default(bool?), bool? coversAlternative = default(bool?), string filePath = default(string), int? correspondenceId = default(int?), string annualDeductibleMet = default(string), string annualDeductibleMetPercent = default(string), string cCEAnnualDeductibleMet = default(string), string behavioralPaid = default(string), string behavioralAvailable = default(string), string alternativePaid = default(string), string alternativeAvailable = default(string), string cHELifetimePaid = default(string), int? wellnessCoverageId = default(int?), int? majorVersion = default(int?), int? stateId = default(int?), IList<BrarafenContractsPortalModelBenefit> wellnessSchedule = default(IList<BrarafenContractsPortalModelBenefit>), string claimsPaid = default(string), string copayPercentage = default(string), string reimbursementPercentage = default(string), string cCECopayPercentage = default(string), string cCEReimbursementPercentage = default(string), string cCELifetimeLimit = default(string), string illnessEffectiveDate = default(string), string accidentEffectiveDate = default(string), string wellnessEffectiveDate = default(string), string accountInceptionDate = default(string), int? versionID = default(int?), string hereditaryEffectiveDate = default(string), string baseCoverageInceptionDate = default(string), double? annualPremium = default(double?))
		{
			// Plain field-by-field copy with no validation; any argument may be null.
			// WellnessSchedule keeps the caller's list reference.
			WellnessAPCId = wellnessAPCId;
			SpeciesId = speciesId;
			AccountNumber = accountNumber;
			HasPrevious = hasPrevious;
			HasNext = hasNext;
			Status = status;
			HasWellness = hasWellness;
			EffectiveDate = effectiveDate;
			ExpirationDate = expirationDate;
			PolicyPeriodId = policyPeriodId;
			AccountId = accountId;
			EligibleForRenewal = eligibleForRenewal;
			RenewalDate = renewalDate;
			RenewalCorrespondenceId = renewalCorrespondenceId;
			CurrentPlan = currentPlan;
			IncidentLimit = incidentLimit;
			AnnualLimit = annualLimit;
			AnnualDeductible = annualDeductible;
			BehavioralAnnualLimit = behavioralAnnualLimit;
			AlternativeAnnualLimit = alternativeAnnualLimit;
			CCEIncidentLimit = cCEIncidentLimit;
			CCEAnnualDeductible = cCEAnnualDeductible;
			CHELifetimeLimit = cHELifetimeLimit;
			CHEIncidentLimit = cHEIncidentLimit;
			WellnessOption = wellnessOption;
			HasCHE = hasCHE;
			HasIllnessCoverage = hasIllnessCoverage;
			HasCCE = hasCCE;
			CoversBehavior = coversBehavior;
			CoversAlternative = coversAlternative;
			FilePath = filePath;
			CorrespondenceId = correspondenceId;
			AnnualDeductibleMet = annualDeductibleMet;
			AnnualDeductibleMetPercent = annualDeductibleMetPercent;
			CCEAnnualDeductibleMet = cCEAnnualDeductibleMet;
			BehavioralPaid = behavioralPaid;
			BehavioralAvailable = behavioralAvailable;
			AlternativePaid = alternativePaid;
			AlternativeAvailable = alternativeAvailable;
			CHELifetimePaid = cHELifetimePaid;
			WellnessCoverageId = wellnessCoverageId;
			MajorVersion = majorVersion;
			StateId = stateId;
			WellnessSchedule = wellnessSchedule;
			ClaimsPaid = claimsPaid;
			CopayPercentage = copayPercentage;
			ReimbursementPercentage = reimbursementPercentage;
			CCECopayPercentage = cCECopayPercentage;
			CCEReimbursementPercentage = cCEReimbursementPercentage;
			CCELifetimeLimit = cCELifetimeLimit;
			IllnessEffectiveDate = illnessEffectiveDate;
			AccidentEffectiveDate = accidentEffectiveDate;
			WellnessEffectiveDate = wellnessEffectiveDate;
			AccountInceptionDate = accountInceptionDate;
			VersionID = versionID;
			HereditaryEffectiveDate = hereditaryEffectiveDate;
			BaseCoverageInceptionDate = baseCoverageInceptionDate;
			AnnualPremium = annualPremium;
		}

		/// <summary>
		/// Gets or Sets WellnessAPCId
		/// </summary>
		[JsonProperty(PropertyName = "WellnessAPCId")]
		public int? WellnessAPCId { get; set; }

		/// <summary>
		/// Gets or Sets SpeciesId
		/// </summary>
		[JsonProperty(PropertyName = "SpeciesId")]
		public int? SpeciesId { get; set; }

		/// <summary>
		/// Gets or Sets AccountNumber
		/// </summary>
		[JsonProperty(PropertyName = "AccountNumber")]
		public string AccountNumber { get; set; }

		/// <summary>
		/// Gets or Sets HasPrevious
		/// </summary>
		[JsonProperty(PropertyName = "HasPrevious")]
		public bool? HasPrevious { get; set; }

		/// <summary>
		/// Gets or Sets HasNext
		/// </summary>
		[JsonProperty(PropertyName = "HasNext")]
		public bool? HasNext { get; set; }

		/// <summary>
		/// Gets or Sets Status
		/// </summary>
		[JsonProperty(PropertyName = "Status")]
		public string Status { get; set; }

		/// <summary>
		/// Gets or Sets HasWellness
		/// </summary>
		[JsonProperty(PropertyName = "HasWellness")]
		public bool? HasWellness { get; set; }

		/// <summary>
		/// Gets or Sets EffectiveDate
		/// </summary>
		[JsonProperty(PropertyName = "EffectiveDate")]
		public string EffectiveDate { get; set; }

		/// <summary>
		/// Gets or Sets ExpirationDate
		/// </summary>
		[JsonProperty(PropertyName = "ExpirationDate")]
		public string ExpirationDate { get; set; }

		/// <summary>
		/// Gets or Sets PolicyPeriodId
		/// </summary>
		[JsonProperty(PropertyName = "PolicyPeriodId")]
		public int? PolicyPeriodId { get; set; }

		/// <summary>
		/// Gets or Sets AccountId
		/// </summary>
		[JsonProperty(PropertyName = "AccountId")]
		public int? AccountId { get; set; }

		/// <summary>
		/// Gets or Sets EligibleForRenewal
		/// </summary>
		[JsonProperty(PropertyName = "EligibleForRenewal")]
		public bool? EligibleForRenewal { get; set; }

		/// <summary>
		/// Gets or Sets RenewalDate
		/// </summary>
		[JsonProperty(PropertyName = "RenewalDate")]
		public string RenewalDate { get; set; }

		/// <summary>
		/// Gets or Sets RenewalCorrespondenceId
		/// </summary>
		[JsonProperty(PropertyName = "RenewalCorrespondenceId")]
		public int? RenewalCorrespondenceId { get; set; }

		/// <summary>
		/// Gets or Sets CurrentPlan
		/// </summary>
		[JsonProperty(PropertyName = "CurrentPlan")]
		public string CurrentPlan { get; set; }

		/// <summary>
		/// Gets or Sets IncidentLimit
		/// </summary>
		[JsonProperty(PropertyName = "IncidentLimit")]
		public string IncidentLimit { get; set; }

		/// <summary>
		/// Gets or Sets AnnualLimit
		/// </summary>
		[JsonProperty(PropertyName = "AnnualLimit")]
		public string AnnualLimit { get; set; }

		/// <summary>
		/// Gets or Sets AnnualDeductible
		/// </summary>
		[JsonProperty(PropertyName = "AnnualDeductible")]
		public string AnnualDeductible { get; set; }

		/// <summary>
		/// Gets or Sets BehavioralAnnualLimit
		/// </summary>
		[JsonProperty(PropertyName = "BehavioralAnnualLimit")]
		public string BehavioralAnnualLimit { get; set; }

		/// <summary>
		/// Gets or Sets AlternativeAnnualLimit
		/// </summary>
		[JsonProperty(PropertyName = "AlternativeAnnualLimit")]
		public string AlternativeAnnualLimit { get; set; }

		/// <summary>
		/// Gets or Sets CCEIncidentLimit
		/// </summary>
		[JsonProperty(PropertyName = "CCEIncidentLimit")]
		public string CCEIncidentLimit { get; set; }

		/// <summary>
		/// Gets or Sets CCEAnnualDeductible
		/// </summary>
		[JsonProperty(PropertyName = "CCEAnnualDeductible")]
		public string CCEAnnualDeductible { get; set; }

		/// <summary>
		/// Gets or Sets CHELifetimeLimit
		/// </summary>
		[JsonProperty(PropertyName = "CHELifetimeLimit")]
		public string CHELifetimeLimit { get; set; }

		/// <summary>
		/// Gets or Sets CHEIncidentLimit
		/// </summary>
		[JsonProperty(PropertyName = "CHEIncidentLimit")]
		public string CHEIncidentLimit { get; set; }

		/// <summary>
		/// Gets or Sets WellnessOption
		/// </summary>
		[JsonProperty(PropertyName = "WellnessOption")]
		public string WellnessOption { get; set; }

		/// <summary>
		/// Gets or Sets HasCHE
		/// </summary>
		[JsonProperty(PropertyName = "HasCHE")]
		public bool? HasCHE { get; set; }

		/// <summary>
		/// Gets or Sets HasIllnessCoverage
		/// </summary>
		[JsonProperty(PropertyName = "HasIllnessCoverage")]
		public bool? HasIllnessCoverage { get; set; }

		/// <summary>
		/// Gets or Sets HasCCE
		/// </summary>
		[JsonProperty(PropertyName = "HasCCE")]
		public bool? HasCCE { get; set; }

		/// <summary>
		/// Gets or Sets CoversBehavior
		/// </summary>
		[JsonProperty(PropertyName = "CoversBehavior")]
		public bool? CoversBehavior { get; set; }

		/// <summary>
		/// Gets or Sets CoversAlternative
		/// </summary>
		[JsonProperty(PropertyName = "CoversAlternative")]
		public bool? CoversAlternative { get; set; }

		/// <summary>
		/// Gets or Sets FilePath
		/// </summary>
		[JsonProperty(PropertyName = "FilePath")]
		public string FilePath { get; set; }

		/// <summary>
		/// Gets or Sets CorrespondenceId
		/// </summary>
		[JsonProperty(PropertyName = "CorrespondenceId")]
		public int? CorrespondenceId { get; set; }

		/// <summary>
		/// Gets or Sets AnnualDeductibleMet
		/// </summary>
		[JsonProperty(PropertyName = "AnnualDeductibleMet")]
		public string AnnualDeductibleMet { get; set; }

		/// <summary>
		/// Gets or Sets AnnualDeductibleMetPercent
		/// </summary>
		[JsonProperty(PropertyName = "AnnualDeductibleMetPercent")]
		public string AnnualDeductibleMetPercent { get; set; }

		/// <summary>
		/// Gets or Sets CCEAnnualDeductibleMet
		/// </summary>
		[JsonProperty(PropertyName = "CCEAnnualDeductibleMet")]
		public string CCEAnnualDeductibleMet { get; set; }

		/// <summary>
		/// Gets or Sets BehavioralPaid
		/// </summary>
		[JsonProperty(PropertyName = "BehavioralPaid")]
		public string BehavioralPaid { get; set; }

		/// <summary>
		/// Gets or Sets BehavioralAvailable
		/// </summary>
		[JsonProperty(PropertyName = "BehavioralAvailable")]
		public string BehavioralAvailable { get; set; }

		/// <summary>
		/// Gets or Sets AlternativePaid
		/// </summary>
		[JsonProperty(PropertyName = "AlternativePaid")]
		public string AlternativePaid { get; set; }

		/// <summary>
		/// Gets or Sets AlternativeAvailable
		/// </summary>
		[JsonProperty(PropertyName = "AlternativeAvailable")]
		public string AlternativeAvailable { get; set; }

		/// <summary>
		/// Gets or Sets CHELifetimePaid
		/// </summary>
		[JsonProperty(PropertyName = "CHELifetimePaid")]
		public string CHELifetimePaid { get; set; }

		/// <summary>
		/// Gets or Sets WellnessCoverageId
		/// </summary>
		[JsonProperty(PropertyName = "WellnessCoverageId")]
		public int? WellnessCoverageId { get; set; }

		/// <summary>
		/// Nullable. A null compares unequal to 4, so a pet without a version reads as non-v4:
		/// MainLimit then uses IncidentLimit and CoverageTypeName returns CurrentPlan unchanged.
		/// </summary>
		[JsonProperty(PropertyName = "MajorVersion")]
		public int? MajorVersion { get; set; }

		/// <summary>
		/// Gets or Sets StateId
		/// </summary>
		[JsonProperty(PropertyName = "StateId")]
		public int? StateId { get; set; }

		/// <summary>
		/// Gets or Sets WellnessSchedule
		/// </summary>
		[JsonProperty(PropertyName = "WellnessSchedule")]
		public IList<BrarafenContractsPortalModelBenefit> WellnessSchedule { get; set; }

		/// <summary>
		/// Gets or Sets ClaimsPaid
		/// </summary>
		[JsonProperty(PropertyName = "ClaimsPaid")]
		public string ClaimsPaid { get; set; }

		/// <summary>
		/// Gets or Sets CopayPercentage
		/// </summary>
		[JsonProperty(PropertyName = "CopayPercentage")]
		public string CopayPercentage { get; set; }

		/// <summary>
		/// Gets or Sets ReimbursementPercentage
		/// </summary>
		[JsonProperty(PropertyName = "ReimbursementPercentage")]
		public string ReimbursementPercentage { get; set; }

		/// <summary>
		/// Gets or Sets CCECopayPercentage
		/// </summary>
		[JsonProperty(PropertyName = "CCECopayPercentage")]
		public string CCECopayPercentage { get; set; }

		/// <summary>
		/// Gets or Sets CCEReimbursementPercentage
		/// </summary>
		[JsonProperty(PropertyName = "CCEReimbursementPercentage")]
		public string CCEReimbursementPercentage { get; set; }

		/// <summary>
		/// Gets or Sets CCELifetimeLimit
		/// </summary>
		[JsonProperty(PropertyName = "CCELifetimeLimit")]
		public string CCELifetimeLimit { get; set; }

		/// <summary>
		/// Gets or Sets IllnessEffectiveDate
		/// </summary>
		[JsonProperty(PropertyName = "IllnessEffectiveDate")]
		public string IllnessEffectiveDate { get; set; }

		/// <summary>
		/// Gets or Sets AccidentEffectiveDate
		/// </summary>
		[JsonProperty(PropertyName = "AccidentEffectiveDate")]
		public string AccidentEffectiveDate { get; set; }

		/// <summary>
		/// Gets or Sets WellnessEffectiveDate
		/// </summary>
		[JsonProperty(PropertyName = "WellnessEffectiveDate")]
		public string WellnessEffectiveDate { get; set; }

		/// <summary>
		/// Gets or Sets AccountInceptionDate
		/// </summary>
		[JsonProperty(PropertyName = "AccountInceptionDate")]
		public string AccountInceptionDate { get; set; }

		/// <summary>
		/// Gets or Sets VersionID
		/// </summary>
		[JsonProperty(PropertyName = "VersionID")]
		public int? VersionID { get; set; }

		/// <summary>
		/// Gets or Sets HereditaryEffectiveDate
		/// </summary>
		[JsonProperty(PropertyName = "HereditaryEffectiveDate")]
		public string HereditaryEffectiveDate { get; set; }

		/// <summary>
		/// Gets or Sets BaseCoverageInceptionDate
		/// </summary>
		[JsonProperty(PropertyName = "BaseCoverageInceptionDate")]
		public string BaseCoverageInceptionDate { get; set; }

		/// <summary>
		/// Gets or Sets AnnualPremium
		/// </summary>
		[JsonProperty(PropertyName = "AnnualPremium")]
		public double? AnnualPremium { get; set; }

	}
}
