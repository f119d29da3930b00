using System;

namespace Sandpiper.Models
{
    /// <summary>
    /// What the claim-type page keeps while the owner goes on through the claim.
    /// </summary>
    public class SubmitClaimPage3Model
    {
        public bool AccidentSwitch { get; set; }
        public bool IllnessSwitch { get; set; }
        public bool WellnessSwitch { get; set; }
        public string StoryOfOccurence { get; set; }
        public DateTime? FirstOccurence { get; set; }
        public string FirstOccurenceDisplay { get; set; }
    }
}
