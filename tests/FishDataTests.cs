/*
 * Checks that catching a fish stores its seen flags in save data under the Gameplay bucket with
 * the ID lower-cased. A fresh FishData with any casing of the same ID therefore sees them, and a
 * second catch sets nothing again.
 */
using Core.Utils;
using UnityEngine;
using Xunit;

public class FishDataTests : EngineTest
{
    private static FishData Fish(string fishID)
    {
        FishData fish = ScriptableObject.CreateInstance<FishData>();
        fish.fishID = fishID;
        return fish;
    }

    [Fact]
    public void FirstCatchSetsTheFlagsUnderTheGameplayBucketWhateverTheCase()
    {
        Assert.False(Fish("Salmon").HasSeenFishBefore());

        Fish("Salmon").CaughtFish();

        Assert.True(Fish("SALMON").HasSeenFishBefore());
        Assert.False(Fish("Trout").HasSeenFishBefore());
        Assert.Equal(1, PlayerPrefs.GetInt("Gameplay.fish_caught_salmon"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gameplay.fish_caught_new_salmon"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gameplay.fish_new_"));
    }

    [Fact]
    public void LaterCatchChangesNoFlag()
    {
        Fish("Salmon").CaughtFish();
        // The flags are cleared by hand, so a second catch that set them again would show up.
        SaveDataManager.SetBool(BucketGameplay.FISH_CAUGHT_NEW, "salmon", false);
        SaveDataManager.SetBool(BucketGameplay.FISH_NEW, false);

        Fish("salmon").CaughtFish();

        // The default is true, so reading false shows that the cleared value is still stored.
        Assert.False(SaveDataManager.GetBool(BucketGameplay.FISH_CAUGHT_NEW, "salmon", true));
        Assert.False(SaveDataManager.GetBool(BucketGameplay.FISH_NEW, "", true));
    }
}
