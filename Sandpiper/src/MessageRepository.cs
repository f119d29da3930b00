/*
 * Holds the fixed texts shown to the user as constants, plus one list of sample questions and one
 * method that builds a state notice. Most texts are used as they stand. BenifitsForPlan needs
 * string.Format, and some texts carry a leading or trailing space so they can be joined to another
 * text without adding one.
 */
using System.Collections.Generic;

namespace Sandpiper
{
    /// <summary>
    /// The texts the app shows in its alerts and pages.
    /// </summary>
    public static class MessageRepository
    {
        /// <summary>
        /// Needs one argument for {0} through string.Format; shown raw, it keeps the braces.
        /// </summary>
        public const string BenifitsForPlan = "Benefits for the policy period {0}";
        public const string CameraError = "The camera could not be opened. Please check that the app may use the camera and try again.";
        public const string ClaimSuccesfullySubmitted = "Your claim has been submitted. You can follow it on the Claim Status page.";
        /// <summary>
        /// Ends with a space so another text can follow it directly.
        /// </summary>
        public const string ClaimTermsAgreement = "I certify that the information in this claim is true and complete to the best of my knowledge. ";
        public const string DifferentPolicyPeriods = "All treatment dates of one claim must fall in the same policy period. Please submit a separate claim for the other dates.";
        public const string EmailMismatch = "The email addresses do not match.";
        public const string EnableLocation = "Your location could not be found. Please turn on location services for this app, or search by zip code.";
        public const string GalleryError = "Photos can't be picked on this device.";
        /// <summary>
        /// Ends with a space, so a further notice, such as the result of StateSpecificClaimNotice,
        /// can be appended directly.
        /// </summary>
        public const string GeneralClaimNotice = "Any person who knowingly files a claim containing false or misleading information may be guilty of insurance fraud. ";
        public const string ImageSizeError = "This image is too large. Please choose an image under 10 MB.";
        public const string InvalidZipcode = "Please enter a valid 5-digit zip code.";
        public const string LoginFailed = "The email or password is incorrect. Please try again.";
        public const string NetworkError = "We could not reach our servers. Please check your connection and try again.";
        public const string NoClinicFound = "No clinic was found for this search.";
        public const string NoPastInvoices = "There are no past invoices on your account.";
        public const string PasswordMismatch = "The passwords do not match.";
        /// <summary>
        /// Starts with a space so it can be appended to another message. For example,
        /// UnableToTurnOffDirectDeposit + PleaseCallMessage reads "...try again later. Please call
        /// customer service for help."
        /// </summary>
        public const string PleaseCallMessage = " Please call customer service for help.";
        public const string PleaseIncludeSpaces = "Please enter the name on the account as first and last name, separated by a space.";
        public const string PolicyDoesntCoverTreatmentDate = "The pet's policy does not cover this treatment date.";
        public const string RegistrationSuccessfull = "Your login has been created. You can now sign in.";
        public const string SuccessfulPayment = "Thank you, your payment has been received.";
        public const string UnableToTurnOffDirectDeposit = "Direct deposit could not be turned off. Please try again later.";
        public const string YouMustAgreeToSubmit = "You must agree to the terms to submit the claim.";
        public const string submittedClaimWithNoIllness = "Your claim was submitted, but the policy does not include illness coverage, so illness charges may not be reimbursed.";
        public const string submittedClaimWithNoIllnessTime = "Your claim was submitted, but the treatment falls in the illness waiting period, so illness charges may not be reimbursed.";
        public const string submittedClaimWithNoIllnessTimeV4 = "Your claim was submitted, but the treatment falls in the illness waiting period of your plan, so illness charges may not be reimbursed.";
        public const string submittedClaimWithNoWellness = "Your claim was submitted, but the policy does not include wellness coverage, so wellness charges may not be reimbursed.";

        /// <summary>
        /// A fixed list of four sample questions, exposed as IEnumerable so callers only read it.
        /// </summary>
        public static readonly IEnumerable<string> WhiskerDocsCommonQuestions = new[]
        {
            "Is my pet's behaviour normal?",
            "What should I feed my pet?",
            "Does my pet need to see a vet today?",
            "How do I care for my pet after surgery?"
        };

        /// <summary>
        /// The notice that the law of the owner's state asks for; no state gives none.
        /// </summary>
        public static string StateSpecificClaimNotice(string state)
        {
            // A null or empty state yields an empty string, so appending the result changes
            // nothing. Otherwise the state appears twice; for example, "Ohio" gives "Residents of
            // Ohio: claims are handled as the insurance law of Ohio requires."
            return string.IsNullOrEmpty(state) ? string.Empty : "Residents of " + state + ": claims are handled as the insurance law of " + state + " requires.";
        }
    }
}
