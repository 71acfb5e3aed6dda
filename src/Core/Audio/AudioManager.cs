using Core.Utils;
using UnityEngine;

namespace Core.Audio
{
    public enum BUCKET
    {
        SOUNDS_ALL,
    }

    /// <summary>
    /// Paths of the clips in Resources.
    /// </summary>
    public static class AudioClips
    {
        public const string UPGRADE = "Audio/Upgrade";
    }

    /// <summary>
    /// Plays clips from Resources once on its own AudioSource.
    /// </summary>
    public class AudioManager : MonoSingleton<AudioManager>
    {
        private AudioSource m_audioSource;

        protected override void Init()
        {
            m_audioSource = gameObject.AddComponent<AudioSource>();
        }

        public void PlayOneShot(string clip, BUCKET bucket, float volume)
        {
            m_audioSource.PlayOneShot(Resources.Load<AudioClip>(clip), volume);
        }
    }
}
