namespace Sandpiper.Models
{
    /// <summary>
    /// A card read by the scanner; sent with "CreditCardScanSuccess" or "CreditCardScanCancelled".
    /// </summary>
    public class CreditCard_PCL
    {
        public string cardNumber { get; set; }
        public string cardholderName { get; set; }
        public string exprM { get; set; }
        public string exprY { get; set; }
    }
}
