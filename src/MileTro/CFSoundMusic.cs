/*
 * Plays one background music track and a growing pool of short sound effects on a single
 * persistent GameObject. Init creates that object, and adding the component runs Awake at once,
 * which attaches an AudioListener and one AudioSource per CFAudioSource wrapper. Each wrapper owns
 * its clip, its pending load request and a real-time timer that disposes it when the clip's length
 * has elapsed and then runs the caller's callback. Music clips load asynchronously through
 * ResourceMgr, while effects come from SoundMgr's preloaded requests. An effect wrapper is reused
 * once its isPlaying is false, and a new one is added when every wrapper is busy.
 */
using System;
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using SwiftFramework.Core;
using UnityEngine;
using Object = SwiftFramework.Core.Object;

namespace MileTro
{
    public class CFSoundMusic : MonoBehaviour
    {
        /// <summary>
        /// Wraps one AudioSource; isPlaying turns true at the start of Play and false only in
        /// Dispose, so it covers both the loading time and the sounding time.
        /// </summary>
        public class CFAudioSource
        {
            AudioSource audioSource;
            LoadRequest loadRequest;
            SoundType type;
            public bool isPlaying;
            public string audioName;
            string instanceId;
            /// <summary>
            /// Handle of the end-of-clip real-time timer; 0 means no timer is pending.
            /// </summary>
            int timerId;

            public CFAudioSource(AudioSource audioSource, SoundType type)
            {
                this.audioName = String.Empty;
                this.type = type;
                this.audioSource = audioSource;
                instanceId = type.ToString() + instanceId;
            }

            /// <summary>
            /// Stops and clears the source, releases any pending music load, cancels the end timer
            /// and resets the name, so Play and every stop path can use it to return the wrapper to
            /// idle.
            /// </summary>
            public void Dispose()
            {
                if (null != this.audioSource)
                {
                    this.audioSource.Stop();
                    this.audioSource.clip = null;
                }

                if (null != this.loadRequest)
                {
                    this.loadRequest.Dispose();
                    this.loadRequest = null;
                }

                this.isPlaying = false;
                this.audioName = String.Empty;
                if (timerId != 0)
                {
                    Global.DeleteRealTimer(ref timerId);
                    timerId = 0;
                }
            }

            public void SetVolume(float v)
            {
                if (null != this.audioSource)
                    this.audioSource.volume = v;
            }

            /// <summary>
            /// Disposing first keeps an earlier clip, load or timer from firing into the new
            /// playback. The timer length is the clip length in milliseconds, so a 2.5 s clip gives
            /// 2500 ms, after which the wrapper disposes itself and then calls onComplete.
            /// </summary>
            public void Play(string musicKey, Action onComplete = null)
            {
                this.Dispose();
                this.isPlaying = true;
                this.audioName = musicKey;

                if (type == SoundType.Music)
                {
                    // Runs when the async load finishes; a null request or an asset that is not an
                    // AudioClip leaves the source silent.
                    Action<LoadRequest> effectCompleteMethod = delegate(LoadRequest req)
                    {
                        if(req == null)
                            return;
                        var newClip = req.mainAsset as AudioClip;
                        if (null == newClip)
                            return;
                        this.audioSource.volume = 1f;
                        this.audioSource.clip = newClip;
                        this.audioSource.Play();
                        timerId = Global.SetRealTimer(instanceId,
                            (long) (newClip.length*1000),
                            (state) =>
                            {
                                this.Dispose();
                                if (onComplete != null)
                                {
                                    onComplete();
                                }
                            });
                    };
                    // The first callback stores the request so Dispose can release it if playback
                    // is stopped or replaced before the load completes.
                    ResourceMgr.Instance.CreateRequestAsyn(musicKey, delegate(LoadRequest req) { loadRequest = req; },
                        effectCompleteMethod);
                }
                else if (type == SoundType.Audio)
                {
                    if(SoundMgr.Instance.AudioPreloading == null)
                        return;
                    // This request is kept only in a local, so Dispose does not release the
                    // preloaded asset; a missing preload list, request or clip returns without
                    // playing.
                    var loadRequest = SoundMgr.Instance.AudioPreloading.GetLoadRequest(musicKey);
                    if(loadRequest == null)
                        return;
                    var newClip = loadRequest.mainAsset as AudioClip;
                    if(null == newClip)
                        return;
                    this.audioSource.volume = 1f;
                    this.audioSource.clip = newClip;
                    this.audioSource.Play();
                    timerId = Global.SetRealTimer(instanceId,
                        (long) (newClip.length*1000),
                        (state) =>
                        {
                            this.Dispose();
                            if (onComplete != null)
                            {
                                onComplete();
                            }
                        });
                }
            }
        }

        public static CFSoundMusic Instance = null;

        CFAudioSource backgroundAudio;
        /// <summary>
        /// Effect sources are created up front in this number; more are added on demand.
        /// </summary>
        const int INIT_SHOT_AMOUNT = 8; // 初始化射击音效数量

        List<CFAudioSource> shotAudioList; // 射击音效

        GameObject thisObj;

        /// <summary>
        /// Returns the single instance, creating the host object on the first call; Awake runs
        /// inside AddComponent, so the sources exist before Instance is returned.
        /// </summary>
        public static CFSoundMusic Init()
        {
            if (null == Instance)
            {
                var go = new GameObject("SoundMusic");
                Instance = go.AddComponent<CFSoundMusic>();
            }

            return Instance;
        }

        void Awake()
        {
            this.thisObj = this.gameObject;
            // Keeps the music and effect sources alive across scene loads.
            GameObject.DontDestroyOnLoad(this.thisObj);
            this.InitEmitter();
        }

        /// <summary>
        /// Disposes every wrapper so no real-time timer can still fire into it after the component
        /// is gone.
        /// </summary>
        void OnDestroy()
        {
            if (null != backgroundAudio)
            {
                this.backgroundAudio.Dispose();
                this.backgroundAudio = null;
            }

            if (null != this.shotAudioList)
            {
                for (int i = 0; i < shotAudioList.Count; i++)
                {
                    shotAudioList[i].Dispose();
                }

                shotAudioList = null;
            }
        }

        /// <summary>
        /// Gives music the first AudioSource and INIT_SHOT_AMOUNT more to effects, all on this one
        /// object.
        /// </summary>
        void InitEmitter()
        {
            thisObj.AddComponent<AudioListener>();

            var audioSource = thisObj.AddComponent<AudioSource>();
            this.backgroundAudio = new CFAudioSource(audioSource, SoundType.Music);

            this.shotAudioList = new List<CFAudioSource>();

            for (int i = 0; i < INIT_SHOT_AMOUNT; i++)
            {
                audioSource = thisObj.AddComponent<AudioSource>();
                var a = new CFAudioSource(audioSource, SoundType.Audio);
                this.shotAudioList.Add(a);
            }
        }

        public void PlayBackGroundMusic(string musicKey, Action onComplete = null)
        {
            if (null == this.backgroundAudio)
                return;

            // While music plays, the volume tween drives SetVolume down and the new track starts
            // on completion; Play sets the volume back to 1 once the clip is loaded.
            if (this.backgroundAudio.isPlaying)
            {
                ItweenUtils.Value1To0(this.thisObj, 1f, (v) => { this.backgroundAudio.SetVolume(v); }).OnComplete(
                    () => { backgroundAudio.Play(musicKey, onComplete); }).Start();
            }
            else
            {
                this.backgroundAudio.Play(musicKey, onComplete);
            }
        }

        public void StopBackGroundMusic()
        {
            if (null != this.backgroundAudio)
            {
                this.backgroundAudio.Dispose();
            }
        }

        /// <summary>
        /// Does nothing before Awake has built the pool; otherwise plays on the first idle effect
        /// source.
        /// </summary>
        public void PlayShot(string shotKey, Action onComplete = null)
        {
            if (null == this.shotAudioList)
                return;

            CFAudioSource audioSource = this.FindValidSoundAudioSource();
            if (null != audioSource)
            {
                audioSource.Play( shotKey, onComplete);
            }
        }

        /// <summary>
        /// Stops every effect source whose current name equals shotKey, so two overlapping plays of
        /// the same key both stop.
        /// </summary>
        public void StopShot(string shotKey)
        {
            if (null == this.shotAudioList)
                return;

            for (int i = 0; i < shotAudioList.Count; i++)
            {
                if (this.shotAudioList[i].audioName == shotKey)
                {
                    this.shotAudioList[i].Dispose();
                }
            }
        }

        public void StopAllShot()
        {
            if (null == this.shotAudioList)
                return;

            for (int i = 0; i < shotAudioList.Count; i++)
            {
                shotAudioList[i].Dispose();
            }
        }

        /************************封装方法*******************/
        CFAudioSource FindValidSoundAudioSource()
        {
            // 查找
            for (int i = 0; i < this.shotAudioList.Count; i++)
            {
                // Returns the first idle wrapper in list order; if all are busy a new AudioSource
                // is added and kept, so eight busy sources give a ninth and the pool never
                // shrinks.
                if (!this.shotAudioList[i].isPlaying)
                {
                    return this.shotAudioList[i];
                }
            }

            // 找不到则新建 
            var audioSource = thisObj.AddComponent<AudioSource>();
            var a = new CFAudioSource(audioSource, SoundType.Audio);
            this.shotAudioList.Add(a);
            return a;
        }
    }

}
