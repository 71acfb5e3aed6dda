/*
 * Asset describing one fish: its depth range, speed, coin rewards, weight range and sprites. It
 * also reads and writes save flags that record whether the fish has been caught.
 */
using Core.Utils;
using UnityEngine;

[CreateAssetMenu(menuName = "FishData/Fish")]
public class FishData : ScriptableObject
{
	public string fishID;
	public string displayName;

	[Header("Depth")]
	[Space(2)]
	public float minDepth;
	public float maxDepth;

	[Space(2)]
	public float speed;

	public int coinValue;
	public int firstCatchBonus;

	[Header("Weight")]
	[Space(2)]
	public float minWeight;
	public float maxWeight;

	[Header("Visual")]
	[Space(2)]
	public Sprite seenImage;
	public Sprite unseenImage;
	public Sprite rainbowImage;

	public bool flipY;

	public bool HasSeenFishBefore()
	{
		return SaveDataManager.GetBool(BucketGameplay.FISH_CAUGHT, fishID.ToLower(), false);
	}

	/// <summary>
	/// The ID is lowercased here and in HasSeenFishBefore so that both use the same key. Only the
	/// first catch sets the three flags: caught, newly caught for this fish, and the global
	/// new-fish flag. Later catches change nothing.
	/// </summary>
	public void CaughtFish()
	{
		var theFish = fishID.ToLower();
		if (!SaveDataManager.GetBool(BucketGameplay.FISH_CAUGHT, theFish, false))
		{
			SaveDataManager.SetBool(BucketGameplay.FISH_CAUGHT, theFish, true);
			SaveDataManager.SetBool(BucketGameplay.FISH_CAUGHT_NEW, theFish, true);
			SaveDataManager.SetBool(BucketGameplay.FISH_NEW, true);
		}
	}

	public Sprite GetSeenImage()
	{
		return seenImage;
	}

	public Sprite GetUnseenImage()
	{
		return unseenImage;
	}

	public Sprite GetRainbowImage()
	{
		return rainbowImage;
	}
}
