// Stand-in for the Unity engine's analytics service: each event and its parameters go to the log.
// It is not the engine; it holds only what the game's scripts use, so they can build and run here.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Debug.Log("Analytics.CustomEvent " + customEventName + " {" + string.Join(", ", eventData.Select(pair => pair.Key + "=" + pair.Value)) + "}");
        }
    }
}
