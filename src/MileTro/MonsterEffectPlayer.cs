/*
 * Queues monster effect action sequences and plays them in batches. Triggers build sequences into
 * a buffer, Play or QuickPlay moves everything buffered into the playing set, and Update advances
 * the playing set each frame until every sequence there has finished. Triggers made after a Play
 * wait in the buffer until the next Play.
 */
using System.Collections.Generic;
using Swift;
using UnityEngine;

namespace MileTro
{
    public class MonsterEffectPlayer
    {
        private SeqHandler bufferSeq;
        private SeqHandler playingSeq;
        private Sequence curSeq;
        private bool isPlaying;
        private CFCombat cfCob;

        public MonsterEffectPlayer(CFCombat combat)
        {
            cfCob = combat;
            bufferSeq = new SeqHandler();
            playingSeq = new SeqHandler();
        }

        public bool IsPlaying
        {
            get { return isPlaying; }
        }

        /// <summary>
        /// Reports only the buffer; sequences already moved to the playing set are not counted.
        /// </summary>
        public bool IsEmpty
        {
            get { return bufferSeq.Count == 0; }
        }
        
        public void Dispose()
        {
            isPlaying = false;
            cfCob = null;
            curSeq = null;

            if (null != bufferSeq)
            {
                bufferSeq.Dispose();
                bufferSeq = null;
            }

            if (null != playingSeq)
            {
                playingSeq.Dispose();
                playingSeq = null;
            }
        }

        public void Trigger(Ixvera.Gs.Monster_Effect.MonsterEffect effect, Dictionary<string, object> paras)
        {
            if (null == effect || null == effect.Info) return;
            var actionId = effect.Info.actionId;
            if (string.IsNullOrEmpty(actionId))
            {
                LogManager.Instance.Error("no actionId,"+effect.EffectName);
                return;
            }
            // Each effect gets its own sequence, so several triggered effects run side by side
            // rather than one after another.
            TriggerParallel(actionId,paras);
        }
        
        public void Play()
        {
            Flush();
            // Set even with nothing to play; the next Update then finds the empty set finished and
            // clears the flag.
            isPlaying = true;
        }

        public void QuickPlay()
        {
            Flush();
            // Advances the moved sequences once right away instead of waiting for the next Update.
            if(playingSeq.Count > 0) {
                isPlaying = true;
                playingSeq.Update();
            }
        }

        void TriggerSerial(string key,Dictionary<string,object> sharedParas)
        {
            var info = TriggerMgr.Instance.GetSeqInfo(key);
            if (null == info) return;

            // Serial triggers share curSeq, so their steps chain inside one sequence until Flush
            // resets it.
            if (null == curSeq)
            {
                curSeq = bufferSeq.AddSeq();
            }
            
            TriggerMgr.Instance.CreateSequence(cfCob,curSeq,info,sharedParas);
        }

        public void TriggerParallel(string key, Dictionary<string,object> sharedParas)
        {
            var info = TriggerMgr.Instance.GetSeqInfo(key);
            if (null == info) return;

            var seq = bufferSeq.AddSeq();
            TriggerMgr.Instance.CreateSequence(cfCob,seq,info,sharedParas);
        }
        
        private void Flush()
        {
            // The sequences themselves are moved, not copies; clearing the buffer afterwards keeps
            // them from being played twice.
            playingSeq.Append(bufferSeq);
            bufferSeq.Clear();
            curSeq = null;
        }

        public void Update()
        {
            if (isPlaying)
            {
                playingSeq.Update();
                if (playingSeq.IsFinish())
                {
                    isPlaying = false;
                }
            }
        }
    }
}
