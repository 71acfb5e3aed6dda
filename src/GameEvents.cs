/// <summary>
/// Static hub for the game's own events; listeners must unsubscribe or the class keeps them alive.
/// </summary>
public class GameEvents
{
    /// <summary>
    /// Receives the new total, not the delta.
    /// </summary>
    public delegate void MoneyEvent(ulong newTotal);

    public static event MoneyEvent MoneyValueChanged;
    public static void SendMoneyValueChangedEvent(ulong newTotal)
    {
        if (MoneyValueChanged != null)
        {
            MoneyValueChanged(newTotal);
        }
    }
}
