/*
 * Process-wide static slots holding the submit-claim page 3 and page 4 models.
 */
using Sandpiper.Models;

namespace Sandpiper.Helpers
{
    public static class PersistingData
    {
        public static SubmitClaimPage4Model SavedPage4Info;
        public static SubmitClaimPage3Model SaveSelectClaimTypeInfo;
    }
}
