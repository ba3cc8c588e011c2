// Stand-in for the Facebook SDK's analytics (Facebook.Unity.FB): nothing in the game initialises it.
using System;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized { get; }

        public static void LogAppEvent(string logEvent, float? valueToSum) => Console.WriteLine("Facebook event: " + logEvent);
    }
}
