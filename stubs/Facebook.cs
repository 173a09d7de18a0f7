// Stand-in for the Facebook SDK (sign-in, not rebuilt): only its namespaces, which
// MobileEngagementController names and does not use.
namespace Facebook.Unity
{
    internal static class Placeholder
    {
    }
}

namespace Facebook.MiniJSON
{
    internal static class Placeholder
    {
    }
}
