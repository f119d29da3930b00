// Stands in for the insurer's portal web service: every route the client library's operation
// groups send to (same verbs and paths), answered from the in-memory Store seeded from seed.json.
// Alone: dotnet run --project stubs/PortalServer --urls http://127.0.0.1:5080
// In-process: var (app, baseUrl) = await Portal.StartAsync(); then SANDPIPER_PORTAL_URL = baseUrl.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Sandpiper.Service.Models;

namespace PortalServer
{
    public static class Portal
    {
        private static int _inFlight;

        /// <summary>
        /// The requests being answered now, by every stand-in started in this process.
        /// </summary>
        public static int InFlight => _inFlight;

        /// <summary>
        /// While the phone's network is off, every request is cut off unanswered.
        /// </summary>
        public static bool Offline { get; set; }

        public static Task Main(string[] args) => Build(args, quiet: false).RunAsync();

        /// <summary>
        /// Starts a fresh stand-in (state from seed.json) and returns it with its base URL, which
        /// ends with '/'. The default binds 127.0.0.1 on a free port.
        /// </summary>
        public static async Task<(WebApplication App, string BaseUrl)> StartAsync(string url = "http://127.0.0.1:0")
        {
            var app = Build(new[] { "--urls", url }, quiet: true);
            await app.StartAsync();
            return (app, app.Urls.First().TrimEnd('/') + "/");
        }

        private static WebApplication Build(string[] args, bool quiet)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            if (quiet)
            {
                builder.Logging.ClearProviders();
            }
            var app = builder.Build();
            var store = Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            // Requests are counted while they run, so the phone stand-in can wait until the portal
            // has answered.
            app.Use(async (context, next) =>
            {
                Interlocked.Increment(ref _inFlight);
                try
                {
                    if (Offline)
                    {
                        context.Abort();
                        return;
                    }
                    await next(context);
                }
                finally
                {
                    Interlocked.Decrement(ref _inFlight);
                }
            });
            app.UseRouting();
            Routes(app, store);
            return app;
        }

        /// <summary>
        /// The request as a handler sees it: the signed-in owner (null before sign-in), the body
        /// text and the path and query values.
        /// </summary>
        private class Call
        {
            public HttpContext Http;
            public Owner Owner;
            public string Text;

            public T Body<T>() => string.IsNullOrWhiteSpace(Text) ? default(T) : JsonConvert.DeserializeObject<T>(Text, Store.In);

            public string Arg(string name) => Http.Request.RouteValues.TryGetValue(name, out var value) ? Convert.ToString(value) : Http.Request.Query[name].FirstOrDefault();

            public int? Int(string name) => int.TryParse(Arg(name), out var value) ? value : (int?)null;

            public DateTime? Date(string name) => DateTime.TryParse(Arg(name), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out var value) ? value : (DateTime?)null;
        }

        private static IResult Fail(int status, string message) => Results.Text(message, "text/plain", null, status);

        private static IResult NotFound(string what) => Fail(404, what + " was not found.");

        /// <summary>
        /// The AuthToken header; the correspondence link carries the token in its query instead.
        /// </summary>
        private static string Token(HttpContext context) => context.Request.Headers["AuthToken"].SelectMany(v => v.Split(',')).Select(v => v.Trim())
            .Append(context.Request.Path == "/Correspondence" ? context.Request.Query["authToken"].FirstOrDefault() : null).FirstOrDefault(v => !string.IsNullOrEmpty(v));

        private static void Routes(WebApplication app, Store store)
        {
            // A route answers 401 without a valid token unless it is open (used before sign-in). A
            // handler returns a model (200 with JSON), null (200 with no body) or an IResult.
            void On(string verb, string pattern, Func<Call, object> handler, bool open = false)
            {
                app.MapMethods(pattern, new[] { verb }, (RequestDelegate)(async context =>
                {
                    string text = await new StreamReader(context.Request.Body).ReadToEndAsync();
                    object result;
                    lock (store)
                    {
                        var call = new Call { Http = context, Text = text, Owner = store.Find(Token(context)) };
                        try
                        {
                            result = call.Owner == null && !open ? Fail(401, "Please sign in.") : handler(call);
                        }
                        catch (JsonException)
                        {
                            result = Fail(400, "The request could not be read.");
                        }
                    }
                    if (result is IResult answer)
                    {
                        await answer.ExecuteAsync(context);
                    }
                    else if (result != null)
                    {
                        context.Response.ContentType = "application/json; charset=utf-8";
                        await context.Response.WriteAsync(JsonConvert.SerializeObject(result, Store.Out));
                    }
                }));
            }

            PetRecord PetOf(Call c, int? petId) => c.Owner.Pets.FirstOrDefault(p => p.Pet.PetId == petId);
            PetRecord PetOfAccount(Call c) => c.Owner.Pets.FirstOrDefault(p => p.Periods.Any(d => d.AccountId == c.Int("accountId")));
            Claim ClaimOf(Call c) => c.Owner.Claims.FirstOrDefault(x => x.ClaimNumber == c.Int("claimId"));
            bool Employee(Call c) => c.Owner.Roles.Contains("Employee");
            BrarafenContractsPortalModelAuthorizationResponse SignedIn(Owner owner, string username) =>
                new BrarafenContractsPortalModelAuthorizationResponse(owner != null, owner == null ? null : store.Issue(owner), owner?.Login ?? username);

            // Account
            On("GET", "api/Account", c => c.Owner.Account);
            On("GET", "api/Account/Brand", c => store.Brands.FirstOrDefault(b => Store.Same(b.Name, c.Owner.Account.BrandName)));
            On("GET", "api/Account/Search", c =>
            {
                if (!Employee(c))
                {
                    return Fail(403, "Only employees can search accounts.");
                }
                var found = store.Owners.Select(o => o.Account).Where(a => new[] { ("firstName", a.FirstName), ("lastName", a.LastName), ("accountNumber", a.AccountNumber), ("emailAddress", a.EmailAddress) }
                    .All(f => string.IsNullOrWhiteSpace(c.Arg(f.Item1)) || (f.Item2 ?? "").Contains(c.Arg(f.Item1).Trim(), StringComparison.OrdinalIgnoreCase))).ToList();
                int page = Math.Max(c.Int("pageNumber") ?? 1, 1), rows = Math.Max(c.Int("rowLimit") ?? 10, 1);
                return new BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull(found.Count, page, found.Skip((page - 1) * rows).Take(rows).ToList());
            });

            // Alert
            On("GET", "api/Alert", c => c.Owner.Alerts.Take(c.Int("numberOfAlerts") ?? 3).ToList());
            On("POST", "api/Alert/{code}/Dismiss", c =>
            {
                var alert = c.Owner.Alerts.FirstOrDefault(a => a.Code == c.Arg("code"));
                if (alert == null || alert.Dismissable != true)
                {
                    return alert == null ? NotFound("The alert") : Fail(400, "This alert cannot be dismissed.");
                }
                c.Owner.Alerts.Remove(alert);
                return null;
            });

            // Authorization
            On("GET", "api/user/roles", c => c.Owner.Roles.Select(r => new BrarafenContractsPortalModelUserRole(r)).ToList());
            On("POST", "api/user/logout", c => { store.Tokens.Remove(Token(c.Http)); return null; });
            On("POST", "api/user/refresh", c => { store.Tokens.Remove(Token(c.Http)); return SignedIn(c.Owner, null); });
            On("PUT", "api/user/password", c =>
            {
                var request = c.Body<BrarafenContractsPortalModelPasswordChangeRequest>();
                if (request?.Password != c.Owner.Password)
                {
                    return Fail(400, "The current password is not correct.");
                }
                if (string.IsNullOrWhiteSpace(request.NewPassword))
                {
                    return Fail(400, "Please enter a new password.");
                }
                c.Owner.Password = request.NewPassword;
                return null;
            });
            On("POST", "api/user/authorize", c =>
            {
                var request = c.Body<BrarafenContractsPortalModelAuthorizationRequest>();
                var owner = store.SignIn(request?.Username, request?.Password);
                bool brand = string.IsNullOrEmpty(request?.BrandName) || Store.Same(request.BrandName, owner?.Account.BrandName);
                return SignedIn(brand ? owner : null, request?.Username);
            }, open: true);
            On("POST", "api/user/password/reset", c =>
            {
                var request = c.Body<BrarafenContractsPortalModelPasswordResetRequest>();
                var owner = store.Owners.FirstOrDefault(o => o.ResetToken != null && o.ResetToken == request?.PasswordToken);
                if (owner == null || string.IsNullOrWhiteSpace(request.Password))
                {
                    return Fail(400, owner == null ? "The password reset link is not valid or has expired." : "Please enter a new password.");
                }
                owner.Password = request.Password;
                owner.ResetToken = null;
                return null;
            }, open: true);
            On("POST", "api/user/password/forgot", c =>
            {
                var request = c.Body<BrarafenContractsPortalModelForgotPasswordRequest>();
                var owner = store.Owners.FirstOrDefault(o => o.Login != null && Store.Same(o.Login, request?.LoginEmail));
                if (owner == null)
                {
                    return Fail(400, "We could not find a login with that e-mail address.");
                }
                // Stands in for the e-mail with the reset link.
                owner.ResetToken = Guid.NewGuid().ToString("N");
                app.Logger.LogInformation("Password reset token for {Login}: {Token}", owner.Login, owner.ResetToken);
                return null;
            }, open: true);
            On("GET", "api/user/ticket", c => true);
            On("POST", "api/user/authorize/saml", c => SignedIn(store.Brands.Any(b => Store.Same(b.Name, c.Arg("companyName"))) ? c.Owner : null, c.Owner.Login));
            On("POST", "api/user/authorize/employee", c =>
            {
                var request = c.Body<BrarafenContractsPortalModelAuthorizationRequest>();
                var owner = store.SignIn(request?.Username, request?.Password);
                return SignedIn(owner != null && owner.Roles.Contains("Employee") ? owner : null, request?.Username);
            }, open: true);
            On("POST", "api/user/authorize/signature", c => SignedIn(store.Brands.Any(b => Store.Same(b.Name, c.Arg("companyName"))) ? c.Owner : null, c.Owner.Login));
            On("POST", "api/user/impersonate/{petOwnerId:int}", c =>
            {
                var owner = store.Owners.FirstOrDefault(o => o.Account.PetOwnerId == c.Int("petOwnerId"));
                return !Employee(c) ? Fail(403, "Only employees can act for a customer.") : owner == null ? NotFound("The pet owner") : SignedIn(owner, owner.Login);
            });

            // Billing
            On("GET", "api/Billing", c => c.Owner.Billing);
            On("PUT", "api/Billing", c =>
            {
                var billing = c.Body<Billing>();
                string error = Store.CheckBilling(billing);
                if (error != null)
                {
                    return Fail(400, error);
                }
                billing.BillingInformationId = c.Owner.Billing?.BillingInformationId ?? store.NextId();
                c.Owner.Billing = billing;
                return null;
            });

            // Claims
            On("GET", "api/Claims/ACH", c => c.Owner.Ach);
            On("POST", "api/Claims/ACH", c =>
            {
                var ach = c.Body<ACH>();
                if (ach?.UseCurrentAchAccount == true)
                {
                    ach = c.Owner.Billing?.BillingType == 2 ? Store.Copy<ACH>(c.Owner.Billing.AchDetails) : null;
                }
                string error = ach == null ? "There is no bank account on file to use." : Store.CheckAch(ach);
                if (error == null)
                {
                    ach.ClaimEPaymentId = store.NextId();
                    ach.UseCurrentAchAccount = null;
                    c.Owner.Ach = ach;
                }
                return new BrarafenContractsPortalModelACHDetailsResponse(error == null, error == null ? new List<string>() : new List<string> { error });
            });
            On("DELETE", "api/Claims/ACH", c => { c.Owner.Ach = null; return null; });
            On("GET", "api/Claims/Drafts", c => c.Owner.Drafts);
            On("GET", "api/Claims/Drafts/{draftId:int}", c => (object)c.Owner.Drafts.FirstOrDefault(d => d.DraftClaimId == c.Int("draftId")) ?? NotFound("The draft"));
            On("GET", "api/Claims/{claimId:int}/LineItems", c =>
            {
                var claim = ClaimOf(c);
                return claim == null ? NotFound("The claim") : c.Owner.Lines.TryGetValue(claim.ClaimNumber.Value, out var lines) ? lines
                    : new List<ClaimLine> { new ClaimLine(claim.ClaimNumber, "Treatment", claim.IsCompleted ? Math.Round(Math.Max((claim.ClaimedAmount ?? 0) - (claim.PaidAmount ?? 0) - (claim.TotalDeducted ?? 0), 0), 2) : 0,
                        claim.ClaimedAmount, claim.PaidAmount + claim.TotalDeducted, claim.PaidAmount, claim.TotalDeducted, Store.Day(claim.LossDates.Split(" - ")[0])) };
            });
            On("GET", "api/Claims/Pet/{petId:int}", c => c.Int("petId") == 0 || PetOf(c, c.Int("petId")) != null
                ? Store.Page(c.Owner.Claims.Where(x => c.Int("petId") == 0 || x.PetId == c.Int("petId")), c.Arg("pageNumber"), c.Arg("rowLimit")) : NotFound("The pet"));
            On("GET", "api/Claims", c => Store.Page(c.Owner.Claims.Where(x => c.Arg("onlyActiveLapsed") != "true"
                || c.Owner.Pets.Any(p => p.Pet.PetId == x.PetId && (Store.Same(p.Pet.AccountStatus, "Active") || Store.Same(p.Pet.AccountStatus, "Lapsed")))), c.Arg("pageNumber"), c.Arg("rowLimit")));
            On("POST", "api/Claims", c => store.Submit(c.Owner, c.Body<NewClaim>() ?? new NewClaim()));
            On("POST", "api/Claims/v2", c => store.Submit(c.Owner, c.Body<NewClaim>() ?? new NewClaim()));
            On("POST", "api/Claims/File/Sandpiper/v2", c => (object)store.Upload(c.Owner, c.Body<Image>()) ?? Fail(400, "The image has no data."));
            On("POST", "api/Claims/File/Sandpiper", c => (object)store.Upload(c.Owner, new Image { Filename = c.Arg("filename"), Type = c.Arg("type"), ImageData = c.Body<byte[]>() }) ?? Fail(400, "The image has no data."));
            On("POST", "api/Claims/File/Portal", c =>
            {
                // A file sent through the web portal: only its name and type arrive here.
                if (string.IsNullOrWhiteSpace(c.Arg("filename")))
                {
                    return Fail(400, "Please give a file name.");
                }
                string name = $"{c.Owner.Account.PetOwnerId}-{store.NextId()}-{c.Arg("filename")}";
                c.Owner.Files[name] = new Image { Filename = c.Arg("filename"), Type = c.Arg("type"), ImageData = new byte[0] };
                return name;
            });
            On("POST", "api/Claims/{claimId:int}/File", c =>
            {
                var claim = ClaimOf(c);
                if (claim == null || !c.Owner.Files.ContainsKey(c.Arg("filename") ?? ""))
                {
                    return NotFound(claim == null ? "The claim" : "The file");
                }
                int id = store.NextId();
                c.Owner.Documents[id] = $"{c.Arg("filename")} for claim {claim.ClaimNumber}";
                claim.AdditionalCorrespondenceIds = (claim.AdditionalCorrespondenceIds ?? new List<int?>()).Append(id).ToList();
                return c.Arg("filename");
            });
            On("GET", "api/Claims/File/Quality", c => c.Owner.Files.TryGetValue(c.Arg("fileName") ?? "", out var file) ? Store.Dpi(file.ImageData) >= (c.Int("minimumDpi") ?? 0) : NotFound("The file"));
            On("POST", "api/Claims/Drafts", c =>
            {
                var draft = c.Body<Draft>() ?? new Draft();
                var pet = PetOf(c, draft.PetId ?? draft.Claim?.SelectedPetId);
                if (pet == null)
                {
                    return Fail(400, "Please select a pet.");
                }
                c.Owner.Drafts.RemoveAll(d => d.DraftClaimId == draft.DraftClaimId);
                draft.DraftClaimId = draft.DraftClaimId > 0 ? draft.DraftClaimId : store.NextId();
                draft.PetId = pet.Pet.PetId;
                draft.PetName = pet.Pet.Name;
                draft.CreationDate = Store.Text(DateTime.Today);
                c.Owner.Drafts.Add(draft);
                return draft;
            });
            On("POST", "api/Claims/File/AutoCrop", c => (object)c.Owner.Files.Keys.LastOrDefault() ?? NotFound("An uploaded file"));
            On("DELETE", "api/Claims/Drafts/{draftId:int}", c => c.Owner.Drafts.RemoveAll(d => d.DraftClaimId == c.Int("draftId")) > 0 ? null : NotFound("The draft"));

            // Company (asked before sign-in, by Contact Us)
            On("GET", "api/Company/Brand/{brandName}", c => (object)store.Brands.FirstOrDefault(b => Store.Same(b.Name, c.Arg("brandName"))) ?? NotFound("The brand"), open: true);

            // Correspondence: the PDF link carries the token in its query
            On("GET", "Correspondence", c => Store.Documents(c.Owner).TryGetValue(c.Int("corrrespondenceId") ?? 0, out var title)
                ? Results.Bytes(Store.Pdf(c.Owner.Account.BrandName + " - " + title, $"Account {c.Owner.Account.AccountNumber}, {c.Owner.Contact.FirstName} {c.Owner.Contact.LastName}"), "application/pdf")
                : NotFound("The document"));
            On("GET", "api/Correspondence/URL", c => $"{c.Http.Request.Scheme}://{c.Http.Request.Host}{c.Http.Request.PathBase}/Correspondence");
            On("POST", "api/Correspondence", c =>
            {
                var pet = PetOf(c, c.Int("petId"));
                if (pet == null || !c.Owner.Files.ContainsKey(c.Arg("filename") ?? ""))
                {
                    return NotFound(pet == null ? "The pet" : "The file");
                }
                int id = store.NextId();
                c.Owner.Documents[id] = $"{c.Arg("filename")} for {pet.Pet.Name}";
                return id;
            });

            // CustomerService
            On("GET", "api/CustomerService/Contact", c => c.Owner.Contact);
            On("PUT", "api/CustomerService/Contact", c =>
            {
                var update = c.Body<BrarafenContractsPortalModelPostContact>();
                if (update == null || string.IsNullOrWhiteSpace(update.Email) || !update.Email.Contains('@'))
                {
                    return Fail(400, "Please enter a valid e-mail address.");
                }
                var contact = c.Owner.Contact;
                var account = c.Owner.Account;
                account.FirstName = contact.FirstName = update.FirstName ?? contact.FirstName;
                account.LastName = contact.LastName = update.LastName ?? contact.LastName;
                account.EmailAddress = contact.Email = update.Email;
                account.PhoneNumber = contact.Phone = update.Phone ?? contact.Phone;
                contact.Extension = update.Extension ?? contact.Extension;
                contact.IsPaperless = update.IsPaperless ?? contact.IsPaperless;
                if (update.Address != null)
                {
                    var address = contact.Address.FirstOrDefault() ?? new BrarafenContractsPortalModelAddress { IsMailing = true, IsBilling = true };
                    address.Street1 = update.Address.Street1;
                    address.Street2 = update.Address.Street2;
                    account.City = address.City = update.Address.City;
                    account.State = address.State = update.Address.State;
                    account.ZipCode = address.Zipcode = update.Address.Zipcode;
                    contact.Address = new List<BrarafenContractsPortalModelAddress> { address }.Concat(contact.Address.Skip(1)).ToList();
                }
                return contact;
            });
            On("GET", "api/CustomerService/States", c => store.States);
            On("GET", "api/CustomerService/States/Version", c => store.Records.StateVersion);
            On("GET", "api/CustomerService/Zipcode/{zipcode}", c => store.Zipcodes.FirstOrDefault(z => z.ZIPCode == c.Arg("zipcode")));
            On("GET", "api/CustomerService/States/{state}", c => (object)store.States.FirstOrDefault(s => Store.Same(s.StateAbbreviation, c.Arg("state")) || Store.Same(s.StateName, c.Arg("state"))) ?? NotFound("The state"));
            On("POST", "api/CustomerService/GoFetch", c => c.Owner.Account.GoFetchCustomer = true);

            // Invoice
            On("GET", "api/Invoice", c =>
            {
                var all = c.Owner.Invoices.OrderByDescending(i => i.DueDate).ToList();
                int page = Math.Max(c.Int("pageNumber") ?? 1, 1), rows = Math.Max(c.Int("rowLimit") ?? 10, 1);
                return new BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull(all.Count, page, all.Skip((page - 1) * rows).Take(rows).Select(Store.AsInvoice).ToList());
            });

            // Payment
            On("GET", "api/Payment/OpenInvoices", c =>
            {
                var open = Store.Open(c.Owner);
                return new BrarafenContractsPortalModelInvoiceCollection(open.Sum(i => i.TotalDue), open.Sum(i => i.TotalPaid), open.Sum(i => i.TotalUncollectable), open.Sum(Store.Left), open.Select(Store.AsInvoice).ToList());
            });
            On("GET", "api/Payment/Summaries", c => new BrarafenContractsPortalModelPaymentSummaryCollection(c.Owner.Billing?.BillingType is 1 or 2
                ? new List<BrarafenContractsPortalModelPaymentSummary> { new BrarafenContractsPortalModelPaymentSummary(c.Owner.Billing.BillingInformationId, c.Owner.Billing.BillingType == 1 ? "Credit Card" : "Bank Account", c.Owner.Billing.Description, true) }
                : new List<BrarafenContractsPortalModelPaymentSummary>()));
            On("GET", "api/Payment/OpenInvoices/Summaries", c => Store.Open(c.Owner));
            On("GET", "api/Payment/Detail/{billingInformationId:int}", c => c.Owner.Billing?.BillingInformationId == c.Int("billingInformationId") ? c.Owner.Billing : NotFound("The payment method"));
            On("POST", "api/Payment/Pay", c =>
            {
                var p = c.Body<BrarafenContractsPortalModelPaymentDetail>() ?? new BrarafenContractsPortalModelPaymentDetail();
                return Store.Pay(c.Owner, p.Amount, Store.Open(c.Owner), p.BillingInformationId, p.BillingType, p.AchDetails, p.CreditCardDetails, oneTime: false);
            });
            On("POST", "api/Payment/PayInvoice", c =>
            {
                var p = c.Body<BrarafenContractsPortalModelPaymentDetailSingleInvoice>() ?? new BrarafenContractsPortalModelPaymentDetailSingleInvoice();
                return Store.Pay(c.Owner, p.Amount, c.Owner.Invoices.Where(i => i.InvoiceId == p.InvoiceId).ToList(), p.BillingInformationId, p.BillingType, p.AchDetails, p.CreditCardDetails, oneTime: false);
            });
            On("POST", "api/Payment/PayOneTime", c =>
            {
                var p = c.Body<BrarafenContractsPortalModelPaymentDetail>() ?? new BrarafenContractsPortalModelPaymentDetail();
                return Store.Pay(c.Owner, p.Amount, Store.Open(c.Owner), p.BillingInformationId, p.BillingType, p.AchDetails, p.CreditCardDetails, oneTime: true);
            });
            On("POST", "api/Payment/NextInvoice", c => store.NextInvoice(c.Owner) is InvoiceSummary invoice ? Store.AsInvoice(invoice) : Fail(400, "There is no active policy to invoice."));
            On("POST", "api/Payment/PayInvoiceOneTime", c =>
            {
                var p = c.Body<BrarafenContractsPortalModelPaymentDetailSingleInvoice>() ?? new BrarafenContractsPortalModelPaymentDetailSingleInvoice();
                return Store.Pay(c.Owner, p.Amount, c.Owner.Invoices.Where(i => i.InvoiceId == p.InvoiceId).ToList(), p.BillingInformationId, p.BillingType, p.AchDetails, p.CreditCardDetails, oneTime: true);
            });

            // Pet
            On("GET", "api/Pet", c => c.Owner.Pets.Select(p => Store.Copy<BrarafenContractsPortalModelPetSummary>(Store.Show(c.Owner, p))).ToList());
            On("GET", "api/Pet/{petId:int}", c => PetOf(c, c.Int("petId")) is PetRecord pet ? Store.Copy<BrarafenContractsPortalModelPetSummary>(Store.Show(c.Owner, pet)) : NotFound("The pet"));
            On("GET", "api/Pet/Species/{accountId:int}", c => (object)PetOfAccount(c)?.Pet.Account.SpeciesId ?? NotFound("The account"));
            On("GET", "api/Pet/Exclusions/{species}", c => (object)Store.Pick(store.Records.Exclusions, c.Arg("species")) ?? NotFound("The species"));
            On("GET", "api/Pet/{petId:int}/PolicyPeriods", c => PetOf(c, c.Int("petId")) is PetRecord pet ? pet.Periods.Select(Store.AsPolicyPeriod).ToList() : NotFound("The pet"));
            On("GET", "api/Pet/CurrentPolicies", c => c.Owner.Pets.Select(p => Store.Show(c.Owner, p)).ToList());
            On("GET", "api/Pet/WellnessNames/{speciesId:int}", c => store.Records.WellnessNames.TryGetValue(c.Int("speciesId").Value, out var names) ? names : NotFound("The species"));
            On("GET", "api/Pet/{petId:int}/HasHadWellness", c => PetOf(c, c.Int("petId")) is PetRecord pet ? pet.Periods.Any(d => d.HasWellness == true) : NotFound("The pet"));
            On("GET", "api/Pet/WellnessNames/Account/{accountId:int}", c => PetOfAccount(c) is PetRecord pet && store.Records.WellnessNames.TryGetValue(pet.Pet.Account.SpeciesId ?? 0, out var names) ? names : NotFound("The account"));
            On("GET", "api/Pet/Breeds/{species}/{stateCode}", c => !store.States.Any(s => Store.Same(s.StateAbbreviation, c.Arg("stateCode"))) ? NotFound("The state")
                : (object)Store.Pick(store.Records.Breeds, c.Arg("species")) ?? NotFound("The species"));
            object Breeds(Call c) => !store.States.Any(s => Store.Same(s.StateAbbreviation, c.Arg("stateCode"))) || Store.Pick(store.Records.Breeds, c.Arg("species")) == null ? NotFound("The species or state")
                : new BrarafenContractsPortalModelPortalBreedSearchResponse(c.Arg("search"), Store.Pick(store.Records.Breeds, c.Arg("species")).Where(b => b.Name.Contains(c.Arg("search") ?? "", StringComparison.OrdinalIgnoreCase)).ToList());
            On("GET", "api/Pet/Breeds/Search", Breeds);
            On("GET", "api/Pet/{petId:int}/PolicyPeriod", c =>
            {
                // previous/next name a policy period id: the answer is the period before or after it.
                var pet = PetOf(c, c.Int("petId"));
                if (pet == null)
                {
                    return NotFound("The pet");
                }
                Store.Show(c.Owner, pet);
                var periods = pet.Periods.ToList();
                int at = c.Int("previous") is int before ? periods.FindIndex(p => p.PolicyPeriodId == before) - 1
                    : c.Int("next") is int after ? (periods.FindIndex(p => p.PolicyPeriodId == after) is int found && found >= 0 ? found + 1 : -1)
                    : periods.IndexOf(pet.Pet.Account);
                return at >= 0 && at < periods.Count ? periods[at] : NotFound("The policy period");
            });
            On("GET", "api/Pet/Breeds/Search/Version", Breeds);
            On("PUT", "api/Pet", c =>
            {
                var request = c.Body<BrarafenContractsPortalModelUpdatePetRequest>();
                var pet = PetOf(c, request?.PetId)?.Pet;
                if (pet == null)
                {
                    return NotFound("The pet");
                }
                pet.Name = string.IsNullOrWhiteSpace(request.PetName) ? pet.Name : request.PetName.Trim();
                pet.Gender = request.Gender ?? pet.Gender;
                pet.Breed = request.BreedName ?? pet.Breed;
                pet.Age = request.Age?.ToString() ?? pet.Age;
                c.Owner.Claims.Where(x => x.PetId == pet.PetId).ToList().ForEach(x => x.PetName = pet.Name);
                return true;
            });
            On("POST", "api/Pet/AddAPet/Quote", c =>
            {
                var request = c.Body<BrarafenContractsPortalModelAddAPetQuoteRequest>();
                var options = Store.Pick(store.Records.PolicyOptions, request?.Species);
                if (options == null || string.IsNullOrWhiteSpace(request.Name))
                {
                    return options == null ? NotFound("The species") : Fail(400, "Please enter the pet's name.");
                }
                var option = options.FirstOrDefault(o => o.Level?.ToString() == request.SelectedPlan?.Level) ?? options[0];
                double wellness = option.WellnessOptions?.FirstOrDefault(w => Store.Same(w.Description, request.SelectedPlan?.WellnessLevel))?.Amount ?? 0;
                var existing = c.Owner.Pets.Where(p => Store.Same(p.Pet.AccountStatus, "Active")).Select(p => new BrarafenContractsPortalModelExistingPet(p.Pet.Name, p.Pet.PetId, null,
                    Math.Round((p.Pet.Account.AnnualPremium ?? 0) / 12, 2), Math.Round((p.Pet.Account.AnnualPremium ?? 0) / 12, 2), 0)).ToList();
                double added = Math.Round((option.Amount ?? 0) + wellness, 2);
                var start = request.StartDate ?? DateTime.Today.AddDays(1);
                return c.Owner.Quote = new Quote
                {
                    QuoteGUID = Guid.NewGuid().ToString(),
                    ExistingPet = existing,
                    AddedPet = new BrarafenContractsPortalModelExistingPet(request.Name, null, null, 0, added, added),
                    TotalExistingPremium = existing.Sum(e => e.ExistingPremium),
                    TotalNewPremium = existing.Sum(e => e.NewPremium) + added,
                    TransactionFee = store.Records.TransactionFee,
                    TotalDifference = added,
                    StartDate = Store.Text(start),
                    AccidentDate = Store.Text(start),
                    IllnessDate = Store.Text(start.AddDays(14)),
                    HeredityDate = Store.Text(start.AddDays(180)),
                    WellnessDate = Store.Text(start),
                    BillingFrequency = 12,
                    State = c.Owner.Account.State,
                    MajorVersion = 4,
                    MinorVersion = 1
                };
            });
            On("POST", "api/Pet/AddAPet/Quote/Finalize", c => (object)c.Owner.Quote ?? Fail(400, "There is no quote to finalize."));
            On("POST", "api/Pet/PolicyOptions", c => (object)Store.Pick(store.Records.PolicyOptions, c.Body<BrarafenContractsPortalModelPolicyOptionsRequest>()?.Species) ?? NotFound("The species"));
            On("GET", "api/Pet/AddAPet/PolicyOptions", c =>
            {
                var breed = store.Records.Breeds.SelectMany(s => s.Value.Select(b => (Species: s.Key, Breed: b))).FirstOrDefault(b => Store.Same(b.Breed.BreedCode, c.Arg("breedCode")));
                var born = c.Date("dateOfBirth");
                return breed.Breed == null || born == null ? NotFound("The breed") : born.Value.AddYears(breed.Breed.MaxAge ?? 99) < DateTime.Today
                    ? Fail(400, $"A {breed.Breed.Name} older than {breed.Breed.MaxAge} years cannot be newly covered.") : store.Records.PolicyOptions[breed.Species];
            });

            // QuickPay
            On("GET", "api/QuickPay/{petId:int}", c =>
            {
                var pet = PetOf(c, c.Int("petId"));
                pet?.QuickPay.ForEach(q => q.AbleToBeAdded = (q.BenefitRemaining = (q.BenefitAmount ?? 0) - (q.PaidAmount ?? 0)) >= 1);
                return pet == null ? NotFound("The pet") : pet.PeriodAt((c.Date("treatmentDate") ?? DateTime.Today).Date)?.HasWellness == true ? pet.QuickPay : new List<WellnessOptions>();
            });
            On("POST", "api/QuickPay/{claimId:int}", c =>
            {
                var claim = ClaimOf(c);
                var request = c.Body<SelreTiaClientClaimAutomationSubmittedWellnessOptions>();
                if (claim == null)
                {
                    return NotFound("The claim");
                }
                Store.UseWellness(PetOf(c, claim.PetId), claim.ClaimNumber.Value, request != null && request.LossDate > DateTime.MinValue ? request.LossDate : DateTime.Today, request?.WellnessDetails);
                return null;
            });

            // Registration (before sign-in): 201 on success, as the app expects
            On("POST", "api/Registration", c =>
            {
                var request = c.Body<BrarafenContractsPortalModelCreateUserRequest>() ?? new BrarafenContractsPortalModelCreateUserRequest();
                var owner = store.Owners.FirstOrDefault(o => Store.Same(o.Account.AccountNumber, request.AccountNumber) && Store.Same(o.Account.ZipCode, request.Zipcode) && (string.IsNullOrEmpty(request.Last4DigitsOnAccountInfo) || Store.Same(Store.Last4(o), request.Last4DigitsOnAccountInfo)));
                string error = owner == null ? "We could not find a policy with that account number, zip code and last 4 digits."
                    : owner.Login != null ? "This policy already has a login. Please sign in or reset your password."
                    : string.IsNullOrWhiteSpace(request.LogonName) || !request.LogonName.Contains('@') ? "Please use your e-mail address as your login."
                    : store.Owners.Any(o => Store.Same(o.Login, request.LogonName)) ? "That login is already in use."
                    : string.IsNullOrWhiteSpace(request.Password) ? "Please enter a password." : null;
                if (error != null)
                {
                    return Fail(400, error);
                }
                owner.Login = request.LogonName.Trim();
                owner.Password = request.Password;
                owner.Roles = new List<string> { "PetOwner" };
                var created = new BrarafenContractsPortalModelCreateUserResponse(store.NextId(), owner.Account.PetOwnerId, false, owner.Login);
                return Results.Text(JsonConvert.SerializeObject(created, Store.Out), "application/json", null, 201);
            }, open: true);

            // Renewal: accountId is a pet's policy account
            On("GET", "api/Renewal/{accountId:int}/Summary", c => PetOfAccount(c) is PetRecord pet
                ? new BrarafenContractsPortalModelRenewalSummary(Store.AsPolicySummary(pet.Pet.Account), Store.AsPolicySummary(pet.Pet.NextAccount)) : NotFound("The account"));
            On("GET", "api/Renewal/{accountId:int}/Options", c => PetOfAccount(c) != null ? store.Records.RenewalOptions : NotFound("The account"));
            On("GET", "api/Renewal/{accountId:int}/Eligibility", c => PetOfAccount(c) is PetRecord pet ? pet.Pet.Account.EligibleForRenewal == true && pet.Pet.NextAccount != null : NotFound("The account"));
            On("POST", "api/Renewal", c =>
            {
                var request = c.Body<BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest>();
                var pet = c.Owner.Pets.FirstOrDefault(p => p.Pet.Account.AccountId == request?.AccountId);
                var policy = store.Records.RenewalOptions.Policies.FirstOrDefault(p => p.Code == c.Arg("code"));
                if (pet?.Pet.NextAccount == null || policy == null)
                {
                    return pet == null || policy == null ? NotFound(pet == null ? "The account" : "The renewal option") : Fail(400, "No renewal period is open for this pet.");
                }
                var next = pet.Pet.NextAccount;
                next.CurrentPlan = policy.MarketingName;
                next.AnnualPremium = policy.Price;
                next.AnnualDeductible = Store.Money(policy.Deductible ?? 0);
                next.ReimbursementPercentage = (100 - (policy.Copay ?? 0)) + "%";
                return new BrarafenContractsQuotingModelsAccountCoverageSummary(next.AccountId, next.PolicyPeriodId, pet.Pet.Name, policy.MarketingName, new List<BrarafenContractsQuotingModelsAccountAccountCoverageDetail>(), new List<BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail>(), Store.Day(next.EffectiveDate), Store.Day(next.ExpirationDate));
            });

            // Vet
            On("GET", "api/Vet/All", c => store.Vets);
            On("GET", "api/Vet/Search", c => Store.Same(c.Arg("searchType"), "name") ? Store.VetPage(store.SearchVets(c.Arg("searchInput"), null), 1, 10)
                : Store.Same(c.Arg("searchType"), "zipcode") || Store.Same(c.Arg("searchType"), "zip") ? Store.VetPage(store.SearchVets(null, c.Arg("searchInput")), 1, 10)
                : Store.Same(c.Arg("searchType"), "city") ? Store.VetPage(store.SearchVets(null, null, c.Arg("searchInput")), 1, 10)
                : Fail(400, "Search by name, zipcode or city."));
            On("GET", "api/Vet/SearchForVets", c => Store.VetPage(store.SearchVets(c.Arg("name"), c.Arg("zipcode")), 1, 100));
            On("GET", "api/Vet", c => Store.VetPage(c.Owner.Vets.Select(id => store.Vets.First(v => v.VetId == id)), c.Int("pageNumber"), c.Int("rowLimit"), favourite: true));
            On("POST", "api/Vet", c =>
            {
                var vet = store.Vets.FirstOrDefault(v => v.VetId == c.Body<BrarafenContractsPortalModelPostVet>()?.VetId);
                if (vet != null && !c.Owner.Vets.Contains(vet.VetId.Value))
                {
                    c.Owner.Vets.Add(vet.VetId.Value);
                }
                return vet == null ? NotFound("The vet") : Store.Favourite(vet, true);
            });
            On("POST", "api/Vet/Remove", c => c.Owner.Vets.Remove(c.Body<BrarafenContractsPortalModelPostVet>()?.VetId ?? 0) ? null : NotFound("The vet"));
            On("POST", "api/Vet/Credit", c =>
            {
                var credit = c.Body<BrarafenContractsPortalModelVetCredit>();
                var vet = store.Vets.FirstOrDefault(v => v.VetId == credit?.VetId);
                if (vet == null || PetOf(c, credit.PetId) == null)
                {
                    return NotFound(vet == null ? "The vet" : "The pet");
                }
                if (!c.Owner.Vets.Contains(vet.VetId.Value))
                {
                    c.Owner.Vets.Add(vet.VetId.Value);
                }
                return Store.Favourite(vet, true);
            });

            // WhiskerDocs
            On("GET", "api/WhiskerDocs/ChatUrl", c => c.Owner.Account.EligibleForWhiskerDocs == true ? c.Owner.Account.ChatURL : Fail(400, "WhiskerDocs chat is not part of this account's plan."));
        }
    }
}
