// Stand-in for the Google Play Games plug-in's types that src/GooglePlayGames names: bare
// declarations (no member of them is called).
namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
    }

    public class PlayerStats
    {
    }
}
