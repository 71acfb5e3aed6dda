/*
 * Static notice that products were fetched, where SendProductsFetchedEvent calls every handler or
 * does nothing when none is attached.
 */
using UnityEngine;

namespace Core.Events
{
    public class MarketEvents
    {
        public delegate void ProductsFetchedDelegate();

        public static event ProductsFetchedDelegate ProductsFetched;
        public static void SendProductsFetchedEvent()
        {
            if (ProductsFetched != null)
            {
                ProductsFetched();
            }
        }
    }
}
