/*
 * Plays a click clip through an assigned AudioSource when SoundMgr's SoundTurn is on; Awake
 * registers the latest instance and keeps its object across scene loads.
 */
using UnityEngine;

namespace MileTro
{
    public class CFStaticSound : MonoBehaviour
    {
        public static CFStaticSound Instance = null;

        public AudioSource audioSource;
        public AudioClip clickClip;

        void Awake()
        {
            Instance = this;
            GameObject.DontDestroyOnLoad(this.gameObject);
        }

        public void PlayClick()
        {
            if (SoundMgr.Instance.SoundTurn)
            {
                audioSource.clip = clickClip;
                audioSource.Play();
            }
        }
    }
}
