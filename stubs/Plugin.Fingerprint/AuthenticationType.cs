// Stand-in for Plugin.Fingerprint's AuthenticationType: the kind of biometric reader the phone has.
namespace Plugin.Fingerprint.Abstractions
{
    public enum AuthenticationType
    {
        Fingerprint,
        Face
    }
}
