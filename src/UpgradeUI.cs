/*
 * Keeps the upgrade panel in step with UpgradeManager. Configure rewrites each upgrade's current
 * effect, its next price or a max label, and whether its button can be pressed. It reruns on
 * start, on re-enable, on money changes, on game settings updates and after each purchase, so the
 * panel always shows the current level and cash.
 */
using Core.Utils;
using UnityEngine;
using UnityEngine.UI;
using Core.Localisation;

public class UpgradeUI : BaseBehaviour
{
	#region - * SERIALISED VARIABLES * -

	[SerializeField] private Text m_boost;
	[SerializeField] private Text m_net;
	[SerializeField] private Text m_idle;

	[SerializeField] private Text m_boostCost;
	[SerializeField] private Text m_netCost;
	[SerializeField] private Text m_idleCost;

	[SerializeField] private Button m_boostButton;
	[SerializeField] private Button m_netButton;
	[SerializeField] private Button m_idleButton;

	#endregion

	#region - * BUILT-IN METHODS * -

	protected override void Awake()
	{
		base.Awake();
		// These are static events, so the handlers stay attached while the object is disabled
		// until OnDestroy removes them.
		GameEvents.MoneyValueChanged += HandleMoneyValueChanged;
		Kanga.Utils.KangaEvents.GameSettingsUpdated += HandleGameSettingsUpdated;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		GameEvents.MoneyValueChanged -= HandleMoneyValueChanged;
		Kanga.Utils.KangaEvents.GameSettingsUpdated -= HandleGameSettingsUpdated;
	}

	private void HandleMoneyValueChanged(ulong moneyEarned)
	{
		Configure();
	}

	protected override void Start()
	{
		base.Start();
		Configure();
	}
	
	/// <summary>
	/// Refreshes the panel when it is shown again, in case levels or settings changed while it was
	/// hidden.
	/// </summary>
	protected override void OnReEnable()
	{
		Configure();
	}

	#endregion

	#region - * EVENTS * -

	private void HandleGameSettingsUpdated()
	{
		Configure();
	}

	#endregion

	#region - * OTHER METHODS * -

	private void Configure()
	{
		m_boost.text = string.Format(TextManager.Get("StartScreen.NumMeters"), UpgradeManager.Instance.GetBoostDistance());
		m_net.text = string.Format(TextManager.Get("StartScreen.NumFish"), UpgradeManager.Instance.GetNetSize());
		// Idle earnings are formatted with group separators before they go into the localised
		// template.
		m_idle.text = string.Format(TextManager.Get("StartScreen.IdleValue"), string.Format("{0:n0}", UpgradeManager.Instance.GetIdleEarnings()));

		ulong boostCost = UpgradeManager.Instance.GetBoostCost();
		string cashSymbol = TextManager.Get("Generic.CashSymbol");
		// A cost of 0 means the level has passed the settings array. The max label replaces the
		// price, and the button is disabled even if the cash would cover it.
		if (boostCost > 0)
		{
			m_boostCost.text = string.Format(cashSymbol, string.Format("{0:n0}", boostCost));
		}
		else
		{
			m_boostCost.text = TextManager.Get("StartScreen.Max");
		}
		// The button needs both a price above 0 and enough cash. The repeated GetBoostCost reads
		// the same level as boostCost.
		m_boostButton.interactable = boostCost > 0 && CashManager.Instance.CanAfford(UpgradeManager.Instance.GetBoostCost());

		ulong netCost = UpgradeManager.Instance.GetNetCost();
		if (netCost > 0)
		{
			m_netCost.text = string.Format(cashSymbol, string.Format("{0:n0}", netCost));
		}
		else
		{
			m_netCost.text = TextManager.Get("StartScreen.Max");
		}
		m_netButton.interactable = netCost > 0 && CashManager.Instance.CanAfford(UpgradeManager.Instance.GetNetCost());

		ulong idleCost = UpgradeManager.Instance.GetIdleCost();
		if (idleCost > 0)
		{
			m_idleCost.text = string.Format(cashSymbol, string.Format("{0:n0}", idleCost));
		}
		else
		{
			m_idleCost.text = TextManager.Get("StartScreen.Max");
		}
		m_idleButton.interactable = idleCost > 0 && CashManager.Instance.CanAfford(UpgradeManager.Instance.GetIdleCost());
	}

	#endregion

	#region - * PUBLIC METHODS * -

	/// <summary>
	/// The purchase does nothing when the player cannot afford it. Configure runs either way, so
	/// after a purchase the labels show the next level's effect and price.
	/// </summary>
	public void OnPurchaseBoostPressed()
	{
		UpgradeManager.Instance.UpgradeBoost();
		Configure();
	}

	public void OnPurchaseNetPressed()
	{
		UpgradeManager.Instance.UpgradeNetSize();
		Configure();
	}

	public void OnPurchaseIdlePressed()
	{
		UpgradeManager.Instance.UpgradeIdle();
		Configure();
	}

	#endregion
}
