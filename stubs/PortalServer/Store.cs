// Stands in for the insurer's portal web service: the in-memory state behind the routes in
// Program.cs, loaded afresh from seed.json at each start, and the rules that change it.
global using ACH = Sandpiper.Service.Models.BrarafenContractsPortalModelACHDetails;
global using Account = Sandpiper.Service.Models.BrarafenContractsPortalModelAccount;
global using Billing = Sandpiper.Service.Models.BrarafenContractsPortalModelBillingInformation;
global using Brand = Sandpiper.Service.Models.BrarafenContractsPortalModelBrandModel;
global using Claim = Sandpiper.Service.Models.BrarafenContractsPortalModelClaimSummary;
global using ClaimLine = Sandpiper.Service.Models.BrarafenContractsPortalModelClaimLineItem;
global using Contact = Sandpiper.Service.Models.BrarafenContractsPortalModelContact;
global using CurrentPet = Sandpiper.Service.Models.BrarafenContractsPortalModelCurrentPetSummary;
global using Draft = Sandpiper.Service.Models.BrarafenContractsPortalModelDraftClaimModel;
global using Image = Sandpiper.Service.Models.BrarafenContractsPortalModelSandpiperImage;
global using Invoice = Sandpiper.Service.Models.BrarafenContractsPortalModelInvoice;
global using InvoiceSummary = Sandpiper.Service.Models.BrarafenContractsPortalModelInvoiceSummary;
global using NewClaim = Sandpiper.Service.Models.BrarafenContractsPortalModelNewClaim;
global using PaymentResponse = Sandpiper.Service.Models.BrarafenContractsPortalModelPaymentResponse;
global using PetDetail = Sandpiper.Service.Models.BrarafenContractsPortalModelPetDetail;
global using PolicyOption = Sandpiper.Service.Models.BrarafenContractsPortalModelPolicyOption;
global using Quote = Sandpiper.Service.Models.BrarafenContractsPortalModelPortalAddAPetQuote;
global using Vet = Sandpiper.Service.Models.BrarafenContractsPortalModelVet;
global using WellnessOptions = Sandpiper.Service.Models.SelreTiaClientClaimAutomationWellnessOptions;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Sandpiper.Service;
using Sandpiper.Service.Models;

namespace PortalServer
{
    /// <summary>
    /// One policy holder: the login (none until registered) and everything on the account.
    /// </summary>
    public class Owner
    {
        public string Login;
        public string Password;
        public List<string> Roles = new List<string>();
        public Account Account;
        public Contact Contact;
        public Billing Billing;
        public ACH Ach;
        public List<PetRecord> Pets = new List<PetRecord>();
        public List<Claim> Claims = new List<Claim>();
        public List<InvoiceSummary> Invoices = new List<InvoiceSummary>();
        public List<int> Vets = new List<int>();
        public List<BrarafenContractsPortalModelAlert> Alerts = new List<BrarafenContractsPortalModelAlert>();
        public List<Draft> Drafts = new List<Draft>();
        public List<string> Payments = new List<string>();
        public Dictionary<string, Image> Files = new Dictionary<string, Image>();
        public Dictionary<int, string> Documents = new Dictionary<int, string>();
        public Dictionary<int, List<ClaimLine>> Lines = new Dictionary<int, List<ClaimLine>>();
        public Quote Quote;
        public string ResetToken;
    }

    /// <summary>
    /// A pet with its current policy period (Pet.Account), the next one (Pet.NextAccount), the
    /// earlier ones and its quick-pay wellness options.
    /// </summary>
    public class PetRecord
    {
        public CurrentPet Pet;
        public List<PetDetail> Previous = new List<PetDetail>();
        public List<WellnessOptions> QuickPay = new List<WellnessOptions>();

        public IEnumerable<PetDetail> Periods => Previous.Append(Pet.Account).Append(Pet.NextAccount).Where(p => p != null);

        public PetDetail PeriodAt(DateTime day) => Periods.FirstOrDefault(p => Store.Day(p.EffectiveDate) <= day && day < Store.Day(p.ExpirationDate));
    }

    /// <summary>
    /// What the insurer rates or looks up elsewhere, kept as small seed records by key.
    /// </summary>
    public class Records
    {
        public Dictionary<string, List<string>> Exclusions;
        public Dictionary<int, BrarafenContractsPortalModelWellnessNames> WellnessNames;
        public Dictionary<string, List<BrarafenContractsPortalModelPortalBreed>> Breeds;
        public Dictionary<string, List<PolicyOption>> PolicyOptions;
        public BrarafenContractsQuotingModelsRatingPolicyOptions RenewalOptions;
        public BrarafenContractsPortalModelStateVersion StateVersion;
        public double TransactionFee;
    }

    public class Store
    {
        public static readonly JsonSerializerSettings Out;
        public static readonly JsonSerializerSettings In;
        private static readonly CultureInfo Us = CultureInfo.GetCultureInfo("en-US");

        static Store()
        {
            // The client's own settings, so both ends read and write the models alike.
            using (var client = new PortalClient(new Uri("http://127.0.0.1/")))
            {
                Out = client.SerializationSettings;
                In = client.DeserializationSettings;
            }
            Out.ContractResolver = new ServerResolver();
        }

        /// <summary>
        /// The client's resolver leaves out the members the service alone sets (a [JsonProperty]
        /// with a private setter, as in ClaimLineItem); the service writes them.
        /// </summary>
        private class ServerResolver : Microsoft.Rest.Serialization.ReadOnlyJsonContractResolver
        {
            protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                if (member.IsDefined(typeof(JsonPropertyAttribute), true))
                {
                    property.ShouldSerialize = null;
                }
                return property;
            }
        }

        public List<Owner> Owners;
        public List<Vet> Vets;
        public List<Brand> Brands;
        public List<BrarafenContractsPortalModelState> States;
        public List<BrarafenContractsPortalModelZipcode> Zipcodes;
        public Records Records;
        public Dictionary<string, Owner> Tokens = new Dictionary<string, Owner>();
        private int _next = 90000;

        /// <summary>
        /// Dates in the seed are written "{today-30}" and become MM/dd/yyyy around the start day,
        /// so policy periods, claims and invoices always sit around the present.
        /// </summary>
        public static Store Load(string path)
        {
            string text = Regex.Replace(File.ReadAllText(path), @"\{today([+-]\d+)?\}",
                m => Text(DateTime.Today.AddDays(m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0)));
            var store = JsonConvert.DeserializeObject<Store>(text, In);
            store.Owners.SelectMany(o => o.Invoices).ToList().ForEach(Total);
            return store;
        }

        public static DateTime Day(string text) => DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day.Date : DateTime.MinValue;

        public static string Text(DateTime day) => day.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

        public static string Money(double amount) => amount.ToString("C", Us);

        public static double Number(string money) => double.TryParse(money?.Replace("$", "").Replace(",", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out var n) ? n : 0;

        public static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

        public static T Copy<T>(object value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, Out), In);

        public static T Pick<T>(Dictionary<string, T> records, string key) => records.Where(r => Same(r.Key, key)).Select(r => r.Value).FirstOrDefault();

        public int NextId() => ++_next;

        public Owner Find(string token) => token != null && Tokens.TryGetValue(token, out var owner) ? owner : null;

        public string Issue(Owner owner)
        {
            string token = Guid.NewGuid().ToString("N");
            Tokens[token] = owner;
            return token;
        }

        public Owner SignIn(string login, string password) => Owners.FirstOrDefault(o => o.Login != null && Same(o.Login, login) && o.Password == password);

        public static string Last4(Owner owner)
        {
            string number = owner.Billing?.BillingType == 1 ? owner.Billing.CreditCardDetails?.AccountNumber : owner.Billing?.AchDetails?.AccountNumber;
            return number?.Length >= 4 ? number.Substring(number.Length - 4) : null;
        }

        // ---- pets ----

        /// <summary>
        /// The pet as the app reads it: CurrentAccount is the current period; HasNext/HasPrevious,
        /// ClaimsPaid and the wellness schedule follow the stored periods, claims and quick-pay use.
        /// </summary>
        public static CurrentPet Show(Owner owner, PetRecord pet)
        {
            foreach (var period in pet.Periods)
            {
                period.HasPrevious = period != pet.Periods.First();
                period.HasNext = period != pet.Periods.Last();
                period.ClaimsPaid = Money(Paid(owner, pet, period));
                period.AnnualDeductibleMet = Money(InPeriod(owner, pet, period).Sum(c => c.TotalDeducted ?? 0));
                bool current = period == pet.Pet.Account;
                period.WellnessSchedule = period.HasWellness != true ? new List<BrarafenContractsPortalModelBenefit>() : pet.QuickPay.Select(q => new BrarafenContractsPortalModelBenefit(q.ServiceSubcodeName,
                    Money(q.BenefitAmount ?? 0), Money(current ? q.PaidAmount ?? 0 : 0), Money((q.BenefitAmount ?? 0) - (current ? q.PaidAmount ?? 0 : 0)))).ToList();
            }
            pet.Pet.CurrentAccount = pet.Pet.Account;
            return pet.Pet;
        }

        public static double Paid(Owner owner, PetRecord pet, PetDetail period) => InPeriod(owner, pet, period).Sum(c => c.PaidAmount ?? 0);

        static IEnumerable<Claim> InPeriod(Owner owner, PetRecord pet, PetDetail period) => owner.Claims
            .Where(c => c.PetId == pet.Pet.PetId && Day(c.ReceivedDate) >= Day(period.EffectiveDate) && Day(c.ReceivedDate) < Day(period.ExpirationDate));

        public static BrarafenContractsPortalModelPolicyPeriod AsPolicyPeriod(PetDetail p) => new BrarafenContractsPortalModelPolicyPeriod
        {
            AccountPolicyPeriodId = p.PolicyPeriodId,
            AccountId = p.AccountId,
            EffectiveDate = Day(p.EffectiveDate),
            ExpirationDate = Day(p.ExpirationDate),
            PaymentPeriods = 12,
            PremiumRecieved = 0
        };

        public static BrarafenContractsPortalModelPolicySummary AsPolicySummary(PetDetail p) => p == null ? null : new BrarafenContractsPortalModelPolicySummary
        {
            Deductible = p.AnnualDeductible,
            Reimbursement = p.ReimbursementPercentage,
            AnnualLimit = p.AnnualLimit,
            Amount = Money(p.AnnualPremium ?? 0),
            HasWellness = p.HasWellness,
            Wellness = p.WellnessOption,
            CorrespondenceId = p.CorrespondenceId,
            EffectiveDate = p.EffectiveDate,
            ExpirationDate = p.ExpirationDate,
            VersionId = p.VersionID,
            Level = p.CurrentPlan
        };

        // ---- claims ----

        public static BrarafenContractsPortalModelClaimsList Page(IEnumerable<Claim> claims, string pageNumber, string rowLimit)
        {
            int page = int.TryParse(pageNumber, out var p) && p > 0 ? p : 1;
            int rows = int.TryParse(rowLimit, out var r) && r > 0 ? r : 10;
            var all = claims.OrderByDescending(c => Day(c.ReceivedDate)).ThenByDescending(c => c.ClaimNumber).ToList();
            return new BrarafenContractsPortalModelClaimsList { TotalRows = all.Count, PageNumber = page, Results = all.Skip((page - 1) * rows).Take(rows).ToList() };
        }

        public string Upload(Owner owner, Image image)
        {
            if (image?.ImageData == null || image.ImageData.Length == 0)
            {
                return null;
            }
            string name = $"{owner.Account.PetOwnerId}-{NextId()}-{Regex.Replace(image.Filename ?? "image.jpg", @"[^\w.]", "_")}";
            owner.Files[name] = image;
            return name;
        }

        /// <summary>
        /// Checks and stores a claim. Missing data answers Errors; the pet's plan decides the
        /// SubmittedWarning flag the app knows (noWellness, noIllness, noIllnessTime[V4]), and a
        /// claimed amount above what is left of the annual limit gives "overAnnualLimit".
        /// </summary>
        public BrarafenContractsPortalModelNewClaimResponse Submit(Owner owner, NewClaim claim)
        {
            var pet = owner.Pets.FirstOrDefault(p => p.Pet.PetId == claim.SelectedPetId);
            var dates = (claim.TreatmentDates ?? new List<BrarafenContractsPortalModelTreatmentDate>()).Where(t => t.Date.HasValue).ToList();
            DateTime? loss = claim.InjuryDate?.Date ?? dates.Select(t => t.Date.Value.Date).DefaultIfEmpty().Min();
            var files = (claim.Filename ?? new List<string>()).Concat(claim.MedicalRecords ?? new List<string>()).ToList();
            var period = pet == null || loss == null || loss == DateTime.MinValue ? null : pet.PeriodAt(loss.Value);
            string error = pet == null ? "Please select a pet."
                : loss == null || loss == DateTime.MinValue ? "Please enter a treatment date."
                : claim.Filename == null || claim.Filename.Count == 0 ? "Please upload a copy of the invoice."
                : files.FirstOrDefault(f => !owner.Files.ContainsKey(f)) is string missing ? $"The file {missing} was not uploaded."
                : period == null ? "There is no coverage for the pet at the time of the Treatment."
                : null;
            if (error != null)
            {
                return new BrarafenContractsPortalModelNewClaimResponse { Success = false, Errors = new List<string> { error }, Warnings = new List<string>() };
            }

            double amount = claim.AmountClaimed ?? dates.Sum(t => t.Amount ?? 0);
            double limit = Number(period.AnnualLimit);
            double left = limit - Paid(owner, pet, period);
            string flag = claim.IsWellness == true && period.HasWellness != true ? "noWellness"
                : claim.IsIllness == true && period.HasIllnessCoverage == false ? "noIllness"
                : claim.IsIllness == true && loss < Day(period.IllnessEffectiveDate) ? (period.MajorVersion == 4 ? "noIllnessTimeV4" : "noIllnessTime")
                : limit > 0 && amount > left ? "overAnnualLimit"
                : "";
            string warning = flag == "noWellness" ? $"{pet.Pet.Name}'s plan has no wellness coverage."
                : flag == "noIllness" ? $"{pet.Pet.Name}'s plan does not cover illnesses."
                : flag.StartsWith("noIllnessTime") ? $"The treatment date is before {pet.Pet.Name}'s illness coverage began."
                : flag == "overAnnualLimit" ? $"The amount claimed ({Money(amount)}) is more than the {Money(Math.Max(left, 0))} left of {pet.Pet.Name}'s annual limit."
                : null;

            int number = NextId();
            var first = dates.Select(t => t.Date.Value).DefaultIfEmpty(loss.Value).Min();
            var last = dates.Select(t => t.Date.Value).DefaultIfEmpty(loss.Value).Max();
            var stored = new Claim
            {
                PetName = pet.Pet.Name,
                PetId = pet.Pet.PetId,
                ReceivedDate = Text(DateTime.Today),
                ClaimNumber = number,
                ClaimedAmount = amount,
                PaidAmount = 0,
                TotalDeducted = 0,
                ClaimStatus = claim.IsEstimate == true ? "Estimate Processing" : "Processing",
                ClaimStatusId = 1,
                CorrespondenceId = 0,
                ClaimFormCorrespondenceId = NextId(),
                AdditionalCorrespondenceIds = new List<int?>(),
                LossDates = first == last ? Text(first) : Text(first) + " - " + Text(last),
                CompletedDate = "",
                IsEstimate = claim.IsEstimate ?? false,
                IsPayVet = claim.ToVet ?? false,
                PayVia = claim.ToVet == true ? "Vet" : owner.Ach != null ? "Direct Deposit" : "Check",
                PayToGoFetch = claim.PayToGoFetch ?? false
            };
            owner.Claims.Add(stored);
            string service = claim.IsWellness == true ? "Wellness" : claim.IsAccident == true ? "Accident" : "Illness";
            owner.Lines[number] = dates.Select(t => new ClaimLine(number, service, amountCharged: t.Amount, lossDate: t.Date)).ToList();
            UseWellness(pet, number, loss.Value, claim.WellnessOptions);
            return new BrarafenContractsPortalModelNewClaimResponse
            {
                Success = true,
                ClaimId = number,
                PetId = pet.Pet.PetId,
                VetId = claim.VetId,
                TotalAmoutClaimed = amount,
                Errors = new List<string>(),
                Warnings = warning == null ? new List<string>() : new List<string> { warning },
                SubmittedWarning = flag
            };
        }

        /// <summary>
        /// Quick-pay services claimed use up their option's benefit and are listed as used.
        /// </summary>
        public static void UseWellness(PetRecord pet, int claimId, DateTime day, IEnumerable<SelreTiaClientClaimAutomationWellnessDetails> services)
        {
            foreach (var service in services ?? Enumerable.Empty<SelreTiaClientClaimAutomationWellnessDetails>())
            {
                var option = pet.QuickPay.FirstOrDefault(q => q.ServiceSubcodeId == service.ServiceSubcodeId);
                double used = option == null ? 0 : Math.Min(service.AmountSubmitted ?? 0, (option.BenefitAmount ?? 0) - (option.PaidAmount ?? 0));
                if (used <= 0)
                {
                    continue;
                }
                option.PaidAmount = (option.PaidAmount ?? 0) + used;
                var list = option.UsedOptions.FirstOrDefault(u => u.ServiceName == option.ServiceSubcodeName);
                if (list == null)
                {
                    option.UsedOptions.Add(list = new SelreTiaClientClaimAutomationUsedWellnessOptions { ServiceName = option.ServiceSubcodeName, AnnualBenefit = option.BenefitAmount, UsedWellnessDetails = new List<SelreTiaClientClaimAutomationUsedWellnessDetails>() });
                }
                list.UsedWellnessDetails.Add(new SelreTiaClientClaimAutomationUsedWellnessDetails { AmountUsed = used, ServiceDate = day, ClaimId = claimId });
            }
        }

        /// <summary>
        /// The dots per inch a JPEG's JFIF header gives (0 when it says none); other images count
        /// as 300 when they hold data at all.
        /// </summary>
        public static int Dpi(byte[] image) =>
            image?.Length > 17 && image[0] == 0xFF && image[1] == 0xD8 && Encoding.ASCII.GetString(image, 6, 4) == "JFIF" ? (image[13] == 1 ? image[14] << 8 | image[15] : 0)
            : image?.Length > 0 ? 300 : 0;

        // ---- invoices and payments ----

        public static void Total(InvoiceSummary invoice)
        {
            invoice.TotalDue = Math.Round(invoice.Items.Sum(i => i.TotalDue ?? 0), 2);
            invoice.TotalPaid = Math.Round(invoice.Items.Sum(i => i.TotalPaid ?? 0), 2);
            invoice.TotalUncollectable = Math.Round(invoice.Items.Sum(i => i.TotalUncollectable ?? 0), 2);
        }

        public static double Left(InvoiceSummary i) => Math.Round(i.TotalDue.Value - i.TotalPaid.Value - i.TotalUncollectable.Value, 2);

        public static double Left(BrarafenContractsPortalModelInvoiceItemSummary i) => Math.Round((i.TotalDue ?? 0) - (i.TotalPaid ?? 0) - (i.TotalUncollectable ?? 0), 2);

        public static List<InvoiceSummary> Open(Owner owner) => owner.Invoices.Where(i => Left(i) > 0).OrderBy(i => i.DueDate).ToList();

        public static Invoice AsInvoice(InvoiceSummary i) => new Invoice(i.InvoiceId, i.TotalDue, i.TotalPaid, i.DueDate,
            Left(i) <= 0 ? "Paid" : i.DueDate < DateTime.Today ? "Past Due" : "Open") { Remaining = Left(i) };

        /// <summary>
        /// Checks the method (the saved one by id, or a one-time card or bank account), then pays
        /// the invoices oldest first, item by item, and records the payment.
        /// </summary>
        public static PaymentResponse Pay(Owner owner, double? amount, List<InvoiceSummary> invoices, int? billingInformationId, int? billingType, ACH ach, BrarafenContractsPortalModelCreditCardDetails card, bool oneTime)
        {
            string error = !oneTime ? (billingInformationId != owner.Billing?.BillingInformationId ? "The saved payment method was not found." : null)
                : billingType == 1 ? (!Luhn(card?.AccountNumber) ? "The card number is not valid." : Expired(card.ExpirationDate) ? "The card has expired." : null)
                : billingType == 2 ? (!Routing(ach?.RoutingNumber) ? "The routing number is not valid." : !Regex.IsMatch(ach.AccountNumber ?? "", @"^\d{4,17}$") ? "The bank account number is not valid." : null)
                : "Please choose a card or a bank account.";
            double due = Math.Round(invoices.Sum(Left), 2);
            error = error ?? (amount == null || amount <= 0 ? "Please enter an amount greater than zero."
                : due <= 0 ? "There is nothing due on these invoices."
                : amount > due + 0.005 ? $"The amount is more than the {Money(due)} due." : null);
            if (error != null)
            {
                return new PaymentResponse(false, error);
            }

            double left = amount.Value;
            foreach (var invoice in invoices.OrderBy(i => i.DueDate))
            {
                foreach (var item in invoice.Items)
                {
                    double part = Math.Min(left, Left(item));
                    if (part > 0)
                    {
                        item.TotalPaid = Math.Round((item.TotalPaid ?? 0) + part, 2);
                        left = Math.Round(left - part, 2);
                    }
                }
                Total(invoice);
            }
            string method = oneTime ? (billingType == 1 ? "card ending in " : "account ending in ") + (billingType == 1 ? card.AccountNumber : ach.AccountNumber)[^4..] : owner.Billing.Description;
            owner.Payments.Add($"{Text(DateTime.Today)} {Money(amount.Value)} by {method} for invoice(s) {string.Join(", ", invoices.Select(i => i.InvoiceId))}");
            return new PaymentResponse(true, $"Thank you. Your payment of {Money(amount.Value)} was received.");
        }

        public InvoiceSummary NextInvoice(Owner owner)
        {
            var pets = owner.Pets.Where(p => Same(p.Pet.AccountStatus, "Active")).ToList();
            if (pets.Count == 0)
            {
                return null;
            }
            int id = NextId();
            var due = owner.Invoices.Select(i => i.DueDate).Max()?.AddMonths(1) ?? DateTime.Today;
            var invoice = new InvoiceSummary(id, due, items: pets.Select(p => new BrarafenContractsPortalModelInvoiceItemSummary(id, p.Pet.Account.AccountId, p.Pet.Name, "Premium", Math.Round((p.Pet.Account.AnnualPremium ?? 0) / 12, 2), 0, 0)).ToList());
            Total(invoice);
            owner.Invoices.Add(invoice);
            return invoice;
        }

        public static bool Luhn(string number)
        {
            string digits = (number ?? "").Replace(" ", "").Replace("-", "");
            if (!Regex.IsMatch(digits, @"^\d{12,19}$"))
            {
                return false;
            }
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[digits.Length - 1 - i] - '0';
                sum += i % 2 == 1 ? (d * 2 > 9 ? d * 2 - 9 : d * 2) : d;
            }
            return sum % 10 == 0;
        }

        public static bool Routing(string number)
        {
            if (!Regex.IsMatch(number ?? "", @"^\d{9}$"))
            {
                return false;
            }
            int[] d = number.Select(c => c - '0').ToArray();
            return (3 * (d[0] + d[3] + d[6]) + 7 * (d[1] + d[4] + d[7]) + d[2] + d[5] + d[8]) % 10 == 0;
        }

        public static bool Expired(string monthYear)
        {
            var m = Regex.Match(monthYear ?? "", @"^(\d{1,2})/(\d{2}|\d{4})$");
            if (!m.Success)
            {
                return true;
            }
            int year = int.Parse(m.Groups[2].Value);
            return new DateTime(year < 100 ? 2000 + year : year, Math.Clamp(int.Parse(m.Groups[1].Value), 1, 12), 1).AddMonths(1) <= DateTime.Today;
        }

        /// <summary>
        /// Checks new billing details: a card (type 1) or a bank account (type 2).
        /// </summary>
        public static string CheckBilling(Billing billing) =>
            billing?.BillingType == 1 ? (!Luhn(billing.CreditCardDetails?.AccountNumber) ? "The card number is not valid."
                : billing.CreditCardDetails.CardType == null ? "Please choose the card type."
                : Expired(billing.CreditCardDetails.ExpirationDate) ? "The card has expired." : null)
            : billing?.BillingType == 2 ? CheckAch(billing.AchDetails)
            : "Only a card or a bank account can be set here.";

        public static string CheckAch(ACH ach) =>
            !Routing(ach?.RoutingNumber) ? "The routing number is not valid."
            : !Regex.IsMatch(ach.AccountNumber ?? "", @"^\d{4,17}$") ? "The bank account number is not valid."
            : string.IsNullOrWhiteSpace(ach.NameOnAccount) ? "Please enter the name on the account." : null;

        // ---- vets ----

        /// <summary>
        /// Vets in the same area as the zip code (same first three digits, nearest first) whose
        /// name contains the given text; either filter may be left out.
        /// </summary>
        public IEnumerable<Vet> SearchVets(string name, string zipcode, string city = null)
        {
            int.TryParse(zipcode, out int zip);
            return Vets.Where(v => (string.IsNullOrWhiteSpace(name) || v.CompanyName.Contains(name.Trim(), StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrWhiteSpace(zipcode) || zipcode.Trim().Length >= 3 && v.Zipcode.StartsWith(zipcode.Trim().Substring(0, 3)))
                    && (string.IsNullOrWhiteSpace(city) || Same(v.City, city)))
                .OrderBy(v => zip == 0 ? 0 : Math.Abs(int.Parse(v.Zipcode) - zip)).ThenBy(v => v.CompanyName);
        }

        public static BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull VetPage(IEnumerable<Vet> vets, int? pageNumber, int? rowLimit, bool favourite = false)
        {
            int page = Math.Max(pageNumber ?? 1, 1), rows = rowLimit > 0 ? rowLimit.Value : 10;
            var all = vets.ToList();
            return new BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull
            {
                TotalRows = all.Count,
                PageNumber = page,
                Results = all.Skip((page - 1) * rows).Take(rows).Select(v => Favourite(v, favourite)).ToList()
            };
        }

        public static Vet Favourite(Vet vet, bool favourite)
        {
            var copy = Copy<Vet>(vet);
            copy.IsFavorited = favourite;
            return copy;
        }

        // ---- correspondence ----

        /// <summary>
        /// Every correspondence id of the account with its title: policy documents, claim forms,
        /// explanations of benefits, and files sent in later.
        /// </summary>
        public static Dictionary<int, string> Documents(Owner owner)
        {
            var documents = new Dictionary<int, string>(owner.Documents);
            foreach (var pet in owner.Pets)
            {
                foreach (var period in pet.Periods)
                {
                    documents[period.CorrespondenceId ?? 0] = $"Policy for {pet.Pet.Name}, {period.EffectiveDate} to {period.ExpirationDate}";
                    documents[period.RenewalCorrespondenceId ?? 0] = $"Renewal notice for {pet.Pet.Name}";
                }
            }
            foreach (var claim in owner.Claims)
            {
                documents[claim.CorrespondenceId ?? 0] = $"Explanation of benefits, claim {claim.ClaimNumber}";
                documents[claim.ClaimFormCorrespondenceId ?? 0] = $"Claim form, claim {claim.ClaimNumber}";
                foreach (var id in claim.AdditionalCorrespondenceIds ?? new List<int?>())
                {
                    documents.TryAdd(id ?? 0, $"Document for claim {claim.ClaimNumber}");
                }
            }
            documents.Remove(0);
            return documents;
        }

        /// <summary>
        /// A one-page PDF with the given lines of text.
        /// </summary>
        public static byte[] Pdf(params string[] lines)
        {
            string text = string.Join(" T* ", lines.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj"));
            string content = $"BT /F1 14 Tf 18 TL 72 720 Td {text} ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {content.Length} >>\nstream\n{content}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
