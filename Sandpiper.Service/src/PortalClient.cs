using System;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Sandpiper.Service
{
    /// <summary>
    /// Portal
    /// </summary>
    public partial class PortalClient : ServiceClient<PortalClient>, IPortalClient
    {
        /// <summary>
        /// The base URI of the service.
        /// </summary>
        public System.Uri BaseUri { get; set; }

        /// <summary>
        /// Gets or sets json serialization settings.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }

        /// <summary>
        /// Gets or sets json deserialization settings.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// Gets the IAccount.
        /// </summary>
        public virtual IAccount Account { get; private set; }

        /// <summary>
        /// Gets the IAlert.
        /// </summary>
        public virtual IAlert Alert { get; private set; }

        /// <summary>
        /// Gets the IAuthorization.
        /// </summary>
        public virtual IAuthorization Authorization { get; private set; }

        /// <summary>
        /// Gets the IBilling.
        /// </summary>
        public virtual IBilling Billing { get; private set; }

        /// <summary>
        /// Gets the IClaims.
        /// </summary>
        public virtual IClaims Claims { get; private set; }

        /// <summary>
        /// Gets the ICompany.
        /// </summary>
        public virtual ICompany Company { get; private set; }

        /// <summary>
        /// Gets the ICorrespondence.
        /// </summary>
        public virtual ICorrespondence Correspondence { get; private set; }

        /// <summary>
        /// Gets the ICustomerService.
        /// </summary>
        public virtual ICustomerService CustomerService { get; private set; }

        /// <summary>
        /// Gets the IInvoice.
        /// </summary>
        public virtual IInvoice Invoice { get; private set; }

        /// <summary>
        /// Gets the IPayment.
        /// </summary>
        public virtual IPayment Payment { get; private set; }

        /// <summary>
        /// Gets the IPet.
        /// </summary>
        public virtual IPet Pet { get; private set; }

        /// <summary>
        /// Gets the IQuickPay.
        /// </summary>
        public virtual IQuickPay QuickPay { get; private set; }

        /// <summary>
        /// Gets the IRegistration.
        /// </summary>
        public virtual IRegistration Registration { get; private set; }

        /// <summary>
        /// Gets the IRenewal.
        /// </summary>
        public virtual IRenewal Renewal { get; private set; }

        /// <summary>
        /// Gets the IVet.
        /// </summary>
        public virtual IVet Vet { get; private set; }

        /// <summary>
        /// Gets the IWhiskerDocs.
        /// </summary>
        public virtual IWhiskerDocs WhiskerDocs { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PortalClient class.
        /// </summary>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public PortalClient(params DelegatingHandler[] handlers) : base(handlers)
        {
            // Every constructor path runs Initialize, so the operation groups, the default base
            // URI and both serializer settings exist before the constructor body continues. The
            // base URI given to a later constructor overwrites the default set here.
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the PortalClient class.
        /// </summary>
        /// <param name='rootHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public PortalClient(HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : base(rootHandler, handlers)
        {
            // Same as the handler-only constructor, except that rootHandler becomes the transport
            // at the bottom of the pipeline instead of the default handler.
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the PortalClient class.
        /// </summary>
        /// <param name='baseUri'>
        /// Required. The base URI of the service.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public PortalClient(System.Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
        {
            // The null check runs only after the chained constructor has called Initialize, so the
            // default base URI has already been set by the time this throws.
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            // Setting the base URI here replaces the localhost default assigned in Initialize.
            // This only works because the chained constructor finishes first.
            this.BaseUri = baseUri;
        }

        /// <summary>
        /// Initializes a new instance of the PortalClient class.
        /// </summary>
        /// <param name='baseUri'>
        /// Required. The base URI of the service.
        /// </param>
        /// <param name='rootHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public PortalClient(System.Uri baseUri, HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            // As in the other base URI constructor, this check and assignment run after
            // Initialize, so the value passed in wins over the default.
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            this.BaseUri = baseUri;
        }

        /// <summary>
        /// Initializes a new instance of the PortalClient class with the
        /// authorization token handler in its pipeline.
        /// </summary>
        public PortalClient() : this(new DelegatingHandler[] { new AuthTokenHandler() })
        {
        }

        /// <summary>
        /// An optional partial-method to perform custom initialization.
        ///</summary>
        partial void CustomInitialize();

        /// <summary>
        /// Initializes client properties.
        /// </summary>
        private void Initialize()
        {
            // Each operation group keeps a reference to this client, so the groups share its base
            // URI, pipeline and serializer settings. A later change to BaseUri is visible to every
            // group.
            this.Account = new AccountService(this);
            this.Alert = new Alert(this);
            this.Authorization = new Authorization(this);
            this.Billing = new Billing(this);
            this.Claims = new Claims(this);
            this.Company = new Company(this);
            this.Correspondence = new Correspondence(this);
            this.CustomerService = new CustomerService(this);
            this.Invoice = new Invoice(this);
            this.Payment = new Payment(this);
            this.Pet = new Pet(this);
            this.QuickPay = new QuickPay(this);
            this.Registration = new Registration(this);
            this.Renewal = new Renewal(this);
            this.Vet = new Vet(this);
            this.WhiskerDocs = new WhiskerDocs(this);
            // This is only the fallback address. Any constructor that takes a base URI replaces
            // it, and the parameterless and handler-only constructors keep it unless the caller
            // assigns BaseUri afterwards.
            this.BaseUri = new System.Uri("http://localhost/Brarafen.Services.CustomerPortal/");
            // Outgoing JSON writes dates in ISO format as UTC and leaves out null properties.
            // Members that are read-only on the contract resolver side are not sent.
            this.SerializationSettings = new JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                ContractResolver = new Microsoft.Rest.Serialization.ReadOnlyJsonContractResolver(),
                Converters = new  List<JsonConverter>
                    {
                        new Microsoft.Rest.Serialization.Iso8601TimeSpanConverter()
                    }
            };
            // Incoming JSON uses the same date, null and converter rules as outgoing JSON, but
            // without indentation. A mismatch between the two would make a value that round-trips
            // through the service change its form.
            this.DeserializationSettings = new JsonSerializerSettings
            {
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                ContractResolver = new Microsoft.Rest.Serialization.ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter>
                    {
                        new Microsoft.Rest.Serialization.Iso8601TimeSpanConverter()
                    }
            };
            // This runs last, so a custom initializer can override any group or setting assigned
            // above.
            CustomInitialize();
        }
    }
}
