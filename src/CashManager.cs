using Core.Utils;

/// <summary>
/// The player's cash, saved under BucketGameplay.CASH_AMMOUNT.
/// </summary>
public class CashManager : MonoSingleton<CashManager>
{
    protected override void Init()
    {

    }

    public ulong GetCash()
    {
        return SaveDataManager.GetULong(BucketGameplay.CASH_AMMOUNT, 0);
    }

    public bool CanAfford(ulong cost)
    {
        return GetCash() >= cost;
    }

    /// <summary>
    /// Callers check CanAfford first. Listeners get the new total.
    /// </summary>
    public void SpendCash(ulong cost)
    {
        ulong newTotal = GetCash() - cost;
        SaveDataManager.SetULong(BucketGameplay.CASH_AMMOUNT, newTotal);
        GameEvents.SendMoneyValueChangedEvent(newTotal);
    }
}
