/*
 * Broadcasts a new currency value to CurrencyUpdated handlers and skips the call when no handler
 * is attached.
 */
using System;
using UnityEngine;

namespace Core.Events
{
    public class CurrencyEvents
    {
        public static event Action<int> CurrencyUpdated;
        public static void SendEventCurrencyUpdate(int newValue)
        {
            if (CurrencyUpdated != null)
            {
                CurrencyUpdated(newValue);
            }
        }
    }
}
