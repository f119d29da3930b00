/*
 * Popup message text as constants; ClaimAmount explains which dates to enter.
 */
namespace Sandpiper.Models
{
    public static class PopupType
    {
        public const string ClaimAmount = "Please list each date you incurred veterinary charges or purchased medication. If this is an estimate for future treatment please use today's date.";
    }
}
