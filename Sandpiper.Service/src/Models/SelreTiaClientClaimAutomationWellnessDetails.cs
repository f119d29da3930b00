using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// One wellness line item in a claim submission, serialized with camelCase names.
    /// </summary>
    public class SelreTiaClientClaimAutomationWellnessDetails
     {
        /// <summary>
        /// This property has no JsonProperty attribute. It is used for display but is still written
        /// as "WellnessName" when the object is serialized.
        /// </summary>
        public string WellnessName { get; set; }

        public SelreTiaClientClaimAutomationWellnessDetails()
        {

        }
        // <summary>
        // Initializes a new instance of the <see cref="SelreTiaClientClaimAutomationWellnessDetails" /> class.
        // SelreTiaClientClaimAutomationWellnessDetails
        // </summary>
        // <param name="serviceSubcodeId">serviceSubcodeId.</param>
        // <param name="quantity">quantity.</param>
        // <param name="amountSubmitted">amountSubmitted.</param>
        public SelreTiaClientClaimAutomationWellnessDetails(int? serviceSubcodeId = default(int?), double? quantity = default(double?), double? amountSubmitted = default(double?))
        {
            // Quantity and AmountSubmitted are nullable doubles. Null values are serialized as
            // JSON null unless the serializer settings drop them.
            ServiceSubcodeId = serviceSubcodeId;
            Quantity = quantity;
            AmountSubmitted = amountSubmitted;
        }


        /// <summary>
        /// Gets or Sets ServiceSubcodeId
        /// </summary>
        [JsonProperty(PropertyName = "serviceSubcodeId")]
        public int? ServiceSubcodeId { get; set; }

        /// <summary>
        /// Gets or Sets Quantity
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public double? Quantity { get; set; }

        /// <summary>
        /// Gets or Sets AmountSubmitted
        /// </summary>
        [JsonProperty(PropertyName = "amountSubmitted")]
        public double? AmountSubmitted { get; set; }

    }
}
