// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network here; an ad is ready once
// Ads are initialised, and showing one prints that it shows.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static string gameId;

        public static void Initialize(string gameId) => Advertisement.gameId = gameId;

        public static bool IsReady() => gameId != null;

        public static bool isReady() => IsReady();

        public static void Show() => Console.WriteLine("Unity ad shows, game " + gameId);
    }
}
