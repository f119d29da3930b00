/*
 * Analytics category names exposed as static properties of a struct; callers pass them as the
 * category argument of GASConnect.Track_App_Event.
 */
namespace Sandpiper.Analytics
{
   public  struct GAEventCategory
    {
        //These values must match all the names of the GA Categories

        public static string GetQuote
        {
            // Each getter returns a fixed literal equal to its property name.
            get { return "GetQuote"; }
            set { }
        }

        public static string Billing
        {
            get { return "Billing"; }
            set { }
        }

        public static string Claims
        {
            get { return "Claims"; }
            set { }
        }

        public static string PhotoCrash
        {
            get { return "PhotoCrash"; }
            set { }
        }
           public static string Vet
        {
            get { return "Vet"; }
            set { }
        }
    }
}
