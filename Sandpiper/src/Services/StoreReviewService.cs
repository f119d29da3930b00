namespace Sandpiper.Services
{
    /// <summary>
    /// Asks the owner for a store review; handed to the claim pages.
    /// </summary>
    public class StoreReviewService
    {
    }
}
