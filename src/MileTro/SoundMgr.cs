using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The game's sound switches and its way to the sound host CFSoundMusic: background music and
    /// effect shots play only while their switch is on. The switches are kept in PlayerPrefs.
    /// </summary>
    public class SoundMgr
    {
        public static SoundMgr Instance = new SoundMgr();

        const string SoundTurnKey = "soundTurn";
        const string MusicTurnKey = "musicTurn";

        /// <summary>
        /// The effects loaded at start-up; CFSoundMusic plays effect shots from its requests.
        /// </summary>
        public PreLoading AudioPreloading;

        // Shots started by PlayLoopShot that play again each time they end, until StopShot.
        private HashSet<string> loopShots = new HashSet<string>();

        private bool soundTurn = true;
        private bool musicTurn = true;

        /// <summary>
        /// Makes the sound host and reads the switches saved last time (both on at first run).
        /// </summary>
        public void Init()
        {
            CFSoundMusic.Init();
            soundTurn = PlayerPrefs.GetInt(SoundTurnKey, 1) != 0;
            musicTurn = PlayerPrefs.GetInt(MusicTurnKey, 1) != 0;
        }

        /// <summary>
        /// Effect sounds on or off. Turning them off stops the shots playing.
        /// </summary>
        public bool SoundTurn
        {
            get { return soundTurn; }
            set
            {
                soundTurn = value;
                PlayerPrefs.SetInt(SoundTurnKey, value ? 1 : 0);
                PlayerPrefs.Save();
                if (!value)
                {
                    StopAllShot();
                }
            }
        }

        /// <summary>
        /// Background music on or off; the caller starts or stops the music itself.
        /// </summary>
        public bool MusicTurn
        {
            get { return musicTurn; }
            set
            {
                musicTurn = value;
                PlayerPrefs.SetInt(MusicTurnKey, value ? 1 : 0);
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// Fades the current track out and plays musicKey, while music is on.
        /// </summary>
        public void PlayBackGroundMusic(string musicKey)
        {
            if (!musicTurn || null == CFSoundMusic.Instance)
            {
                return;
            }
            CFSoundMusic.Instance.PlayBackGroundMusic(musicKey);
        }

        public void StopBackGroundMusic()
        {
            if (null == CFSoundMusic.Instance)
            {
                return;
            }
            CFSoundMusic.Instance.StopBackGroundMusic();
        }

        /// <summary>
        /// Plays a preloaded effect once, while effects are on.
        /// </summary>
        public void PlayShot(string shotKey)
        {
            if (!soundTurn || null == CFSoundMusic.Instance)
            {
                return;
            }
            CFSoundMusic.Instance.PlayShot(shotKey);
        }

        /// <summary>
        /// Plays an effect over and over until StopShot(shotKey).
        /// </summary>
        public void PlayLoopShot(string shotKey)
        {
            if (!soundTurn || null == CFSoundMusic.Instance)
            {
                return;
            }
            loopShots.Add(shotKey);
            PlayLoop(shotKey);
        }

        void PlayLoop(string shotKey)
        {
            CFSoundMusic.Instance.PlayShot(shotKey, () =>
            {
                // Ends the loop once stopped, or when effects were turned off meanwhile.
                if (soundTurn && loopShots.Contains(shotKey) && null != CFSoundMusic.Instance)
                {
                    PlayLoop(shotKey);
                }
            });
        }

        public void StopShot(string shotKey)
        {
            loopShots.Remove(shotKey);
            if (null == CFSoundMusic.Instance)
            {
                return;
            }
            CFSoundMusic.Instance.StopShot(shotKey);
        }

        public void StopAllShot()
        {
            loopShots.Clear();
            if (null == CFSoundMusic.Instance)
            {
                return;
            }
            CFSoundMusic.Instance.StopAllShot();
        }
    }
}
