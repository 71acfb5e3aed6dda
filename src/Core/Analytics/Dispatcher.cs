using System.Collections.Generic;

namespace Core.Analytics
{
    /// <summary>
    /// Sends the game's analytic events, with their parameters, to the engine's analytics.
    /// </summary>
    public static class Dispatcher
    {
        public class Param
        {
            public string name;
            public object value;

            public Param()
            {
            }

            public Param(string name, object value)
            {
                this.name = name;
                this.value = value;
            }
        }

        public static void SendEvent(string eventName, params Param[] parameters)
        {
            var eventData = new Dictionary<string, object>();
            foreach (Param param in parameters)
            {
                eventData[param.name] = param.value;
            }
            UnityEngine.Analytics.Analytics.CustomEvent(eventName, eventData);
        }

        public static void SendEvent(string eventName, string paramName, object value)
        {
            SendEvent(eventName, new Param(paramName, value));
        }
    }
}
