using System.Collections.Generic;

namespace Core.Utils
{
    /// <summary>
    /// A group of saved values. Each bucket registers the key prefixes it holds in AddKeys.
    /// </summary>
    public abstract class BucketBase
    {
        public abstract string GetBucketKey();

        public virtual void AddKeys(Dictionary<string, BucketBase> keyBucketDict)
        {
        }
    }
}
