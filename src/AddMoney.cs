/*
 * Shows the player's cash in a text label and eases the number toward each new total. Start reads
 * the current cash and shows it at once, then listens for money-change events. SetValue stores the
 * target in m_value, while m_followValue holds the number on screen. Update closes a quarter of
 * the remaining gap each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Core.Utils;
using Core.Localisation;

public class AddMoney : MonoBehaviour
{

	#region - * SERIALISED VARIABLES * -

	[SerializeField] private Text m_currentMoney;

	#endregion

	#region - * PRIVATE VARIABLES * -

	ulong m_moneyToAdd;

	bool moneyCountingDown = false;
	ulong m_value;
	long m_followValue;

	#endregion

	#region - * BUILT-IN METHODS * -

	void Start()
	{
		SetMoneyText();
		GameEvents.MoneyValueChanged += HandleMoneyEarned;
	}

	void OnDestroy()
	{
		GameEvents.MoneyValueChanged -= HandleMoneyEarned;
	}

	#endregion
	private void SetMoneyText()
	{
		var money = CashManager.Instance.GetCash();
		SetValue(money, false);
	}

	#region - * EVENTS * -

	private void HandleMoneyEarned(ulong newAmmount)
	{
		SetValue(newAmmount, true);
	}

	#endregion

	public void SetValue(ulong newValue, bool animate = true)
	{

		if (!animate)
		{
			m_followValue = (long)newValue;
		}
		else if (newValue != m_value)
		{
			// On an animated change, the shown number restarts from the previous target. A count
			// still in progress jumps to the old total and then eases to the new one.
			m_followValue = (long)m_value;
		}

		m_value = newValue;

		m_currentMoney.text = string.Format(TextManager.Get("Generic.CashSymbol"), string.Format("{0:n0}", (ulong)m_followValue) );
	}

	protected void Update()
	{
		long val = (long)m_value;

		if (m_followValue != val)
		{
			long dif = val - m_followValue;
			// The step is a quarter of the gap, but at least one unit so the count always
			// finishes. For example, going from 100 to 180 adds 20, then 15, then 11, and so on,
			// and becomes ±1 once the gap is under 4.
			long change = dif / 4;

			if (change == 0)
			{
				change = (long)Mathf.Sign(dif);
			}

			m_followValue += change;

			m_currentMoney.text = string.Format(TextManager.Get("Generic.CashSymbol"), string.Format("{0:n0}", (ulong)m_followValue));
		}
	}
}
