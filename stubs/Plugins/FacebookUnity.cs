// Stand-in for the Facebook SDK's Facebook.Unity namespace (imported by the scripts, no member used).
namespace Facebook.Unity
{
    internal static class FacebookSdkNotRebuilt { }
}
