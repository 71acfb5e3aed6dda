/*
 * Asset holding a list of integer upgrade costs, one per level.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "UpgradeCost")]
public class UpgradeCosts : ScriptableObject
{
    public int[] CostLevels;
}
