using UnityEngine;

namespace Core.GDPR
{
    [CreateAssetMenu(menuName = "GDPR/New Version")]
    public class GDPRData : ScriptableObject
    {
        [System.Serializable]
        public class BodyLink
        {
            public string bodyKey;
            public string linkKey;
            public string link;
        }

        //store info
        public string revokeConsentIosKey;
        public string revokeConsentAndroidKey;

        //body info
        public string titleKey;
        public string footerKey;
        public BodyLink[] bodyLinks;

        /// <summary>
        /// Changing this value makes the consent dialog show again.
        /// </summary>
        public string version; // to be able to reprompt consent dialog on updates
    }
}
