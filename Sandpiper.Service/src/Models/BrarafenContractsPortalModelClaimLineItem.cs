/*
 * Holds one line of a claim as JSON: a claim id, a service string, five money amounts and a loss
 * date. Every setter is private. After construction, values change only through the constructor or
 * through Json.NET, which writes private setters on properties marked with JsonProperty.
 */
using Newtonsoft.Json;
using System;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelClaimLineItem
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelClaimLineItem class.
        /// </summary>
        public BrarafenContractsPortalModelClaimLineItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelClaimLineItem class.
        /// </summary>
        public BrarafenContractsPortalModelClaimLineItem(int? claimId = default(int?), string service = default(string), double? amountDenied = default(double?), double? amountCharged = default(double?), double? amountAllowed = default(double?), double? amountPaid = default(double?), double? amountDeducted = default(double?), System.DateTime? lossDate = default(System.DateTime?))
        {
            // Other code can fill these properties only through this constructor, so every value
            // must be passed here.
            ClaimId = claimId;
            Service = service;
            AmountDenied = amountDenied;
            AmountCharged = amountCharged;
            AmountAllowed = amountAllowed;
            AmountPaid = amountPaid;
            AmountDeducted = amountDeducted;
            LossDate = lossDate;
        }

        [JsonProperty(PropertyName = "ClaimId")]
        public int? ClaimId { get; private set; }

        [JsonProperty(PropertyName = "Service")]
        public string Service { get; private set; }

        /// <summary>
        /// The amounts are independent nullable doubles. The class does not check how they relate
        /// to each other, and sums of doubles can show binary rounding.
        /// </summary>
        [JsonProperty(PropertyName = "AmountDenied")]
        public double? AmountDenied { get; private set; }

        [JsonProperty(PropertyName = "AmountCharged")]
        public double? AmountCharged { get; private set; }

        [JsonProperty(PropertyName = "AmountAllowed")]
        public double? AmountAllowed { get; private set; }

        [JsonProperty(PropertyName = "AmountPaid")]
        public double? AmountPaid { get; private set; }

        [JsonProperty(PropertyName = "AmountDeducted")]
        public double? AmountDeducted { get; private set; }

        /// <summary>
        /// Nullable DateTime. Time zone handling here is only what the serializer settings apply.
        /// </summary>
        [JsonProperty(PropertyName = "LossDate")]
        public System.DateTime? LossDate { get; private set; }

    }
}
