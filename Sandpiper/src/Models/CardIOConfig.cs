namespace Sandpiper.Models
{
    /// <summary>
    /// Settings handed to the card scanner page.
    /// </summary>
    public class CardIOConfig
    {
    }
}
