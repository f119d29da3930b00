namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Billing types that never carry a balance to pay (1 to 5 are card, bank account, direct
    /// bill, payroll and third party).
    /// </summary>
    public enum BillingType2
    {
        SeasonTicket = 6,
        Counselor = 7
    }
}
