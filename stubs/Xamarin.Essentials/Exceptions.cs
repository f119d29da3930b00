// Stand-in for Xamarin.Essentials' FeatureNotSupportedException, FeatureNotEnabledException and
// PermissionException, which the app catches one by one (so none derives from another). The
// stand-ins here never throw them.
using System;

namespace Xamarin.Essentials
{
    public class FeatureNotSupportedException : NotSupportedException
    {
    }

    public class FeatureNotEnabledException : InvalidOperationException
    {
    }

    public class PermissionException : UnauthorizedAccessException
    {
    }
}
