/*
 * Declares the save-data keys of the gameplay bucket and maps each one to this bucket, so that
 * lookups by key resolve here.
 */
using System.Collections.Generic;
using Core.Utils;

public class BucketGameplay : BucketBase
{
	const string BUCKET_KEY = "Gameplay";

	public static string FISH_CAUGHT = "fish_caught_";
	public static string FISH_CAUGHT_NEW = "fish_caught_new_";
	public static string FISH_NEW = "fish_new_";
	public static string CASH_AMMOUNT = "cash_ammount";
	public static string REELINGS_COMPLETED = "reelings_completed";

	public override string GetBucketKey()
	{
		return BUCKET_KEY;
	}

	/// <summary>
	/// Dictionary.Add throws if a key is already present, so each key can be registered by only one
	/// bucket.
	/// </summary>
	public override void AddKeys(Dictionary<string, BucketBase> keyBucketDict)
	{
		base.AddKeys(keyBucketDict);
		keyBucketDict.Add(FISH_CAUGHT, this);
		keyBucketDict.Add(FISH_CAUGHT_NEW, this);
		keyBucketDict.Add(FISH_NEW, this);
		keyBucketDict.Add(CASH_AMMOUNT, this);
		keyBucketDict.Add(REELINGS_COMPLETED, this);
	}
}
