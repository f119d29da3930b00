using System;
using System.Net;
using System.Net.Http;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Sandpiper.Service;
using Sandpiper.Service.Models;

namespace Sandpiper.Service
{
    /// <summary>
    /// Groups the generated REST operations by area, with one operation group per property. It is
    /// disposable, so whoever creates the client must dispose it once all of its groups are
    /// finished with.
    /// </summary>
    public interface IPortalClient : System.IDisposable
    {
        /// <summary>
        /// The base URI of the service.
        /// </summary>
        System.Uri BaseUri { get; set; }

        /// <summary>
        /// Gets json serialization settings.
        /// </summary>
        JsonSerializerSettings SerializationSettings { get; }

        /// <summary>
        /// Gets json deserialization settings.
        /// </summary>
        JsonSerializerSettings DeserializationSettings { get; }


        /// <summary>
        /// Gets the IAccount.
        /// </summary>
        IAccount Account { get; }

        /// <summary>
        /// Gets the IAlert.
        /// </summary>
        IAlert Alert { get; }

        /// <summary>
        /// Gets the IAuthorization.
        /// </summary>
        IAuthorization Authorization { get; }

        /// <summary>
        /// Gets the IBilling.
        /// </summary>
        IBilling Billing { get; }

        /// <summary>
        /// Gets the IClaims.
        /// </summary>
        IClaims Claims { get; }

        /// <summary>
        /// Gets the ICompany.
        /// </summary>
        ICompany Company { get; }

        /// <summary>
        /// Gets the ICorrespondence.
        /// </summary>
        ICorrespondence Correspondence { get; }

        /// <summary>
        /// Gets the ICustomerService.
        /// </summary>
        ICustomerService CustomerService { get; }

        /// <summary>
        /// Gets the IInvoice.
        /// </summary>
        IInvoice Invoice { get; }

        /// <summary>
        /// Gets the IPayment.
        /// </summary>
        IPayment Payment { get; }

        /// <summary>
        /// Gets the IPet.
        /// </summary>
        IPet Pet { get; }

        /// <summary>
        /// Gets the IQuickPay.
        /// </summary>
        IQuickPay QuickPay { get; }

        /// <summary>
        /// Gets the IRegistration.
        /// </summary>
        IRegistration Registration { get; }

        /// <summary>
        /// Gets the IRenewal.
        /// </summary>
        IRenewal Renewal { get; }

        /// <summary>
        /// Gets the IVet.
        /// </summary>
        IVet Vet { get; }

        /// <summary>
        /// Gets the IWhiskerDocs.
        /// </summary>
        IWhiskerDocs WhiskerDocs { get; }

    }
}
