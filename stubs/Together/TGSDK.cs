// Stand-in for the TGSDK ad SDK: there is no ad network here. Once initialised and preloaded an
// ad can be shown; showing one "plays" it at once and closes it as watched to the end.
using System;

namespace Together
{
    public static class TGSDK
    {
        static bool initialised, preloaded;

        /// <summary>Called when an ad closes: scene id, ad name, watched to the end.</summary>
        public static Action<string, string, bool> AdCloseCallback;

        public static void Initialize(string appId) => initialised = true;

        public static void PreloadAd() => preloaded = initialised;

        public static bool CouldShowAd(string sceneId) => initialised && preloaded;

        public static void ShowAd(string sceneId)
        {
            if (!CouldShowAd(sceneId)) return;
            Console.WriteLine("[ad] " + sceneId + " played to the end");
            AdCloseCallback?.Invoke(sceneId, "stand-in ad", true);
        }
    }
}
