/*
 * Static event that SendInventoryFetchedEvent raises with no data, and its null check avoids
 * throwing when no handler has subscribed.
 */
using UnityEngine;
using Core.Utils;

namespace Core.Events
{
    public class InventoryEvents
    {
        public delegate void BasicEvent();

        public static event BasicEvent InventoryFetched;
        public static void SendInventoryFetchedEvent()
        {
            if (InventoryFetched != null)
            {
                InventoryFetched();
            }
        }
    }
}
