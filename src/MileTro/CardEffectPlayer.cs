/*
 * Queues data-driven card presentation sequences and advances them each frame. Trigger resolves a
 * card effect's action id through TriggerMgr, builds a sequence into the buffer handler, and
 * flushes the buffer straight into the playing handler. Update must be called every frame; it
 * steps the playing handler only while isPlaying is set, and clears that flag once the handler
 * reports it is finished.
 */
using System.Collections.Generic;

using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// 卡牌效果播放器
    /// </summary>
    public class CardEffectPlayer
    {
        private SeqHandler bufferSeq = null; // 当前正在组装的序列
        private SeqHandler playingSeq = null; // 当前正在播放的序列

        /// <summary>
        /// Shared sequence for serial triggers; Flush resets it so the next batch starts a new one.
        /// </summary>
        private Sequence curSeq = null;
        private bool isPlaying = false;

        private CFCombat cfCob = null;

        // 构造析构

        public CardEffectPlayer(CFCombat combat)
        {
            cfCob = combat;
            bufferSeq = new SeqHandler();
            playingSeq = new SeqHandler();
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


        // ================================

        // 触发单个表现
        public void Trigger(CardEffect effect, Dictionary<string, object> paras)
        {
            // A null effect, an empty action id or an unknown sequence key all produce nothing.
            // Play still runs after an unknown key, so isPlaying is set even though nothing was
            // added.
            if (null == effect)
            {
                return;
            }

            string actionId = effect.Info.actionId;
            if (string.IsNullOrEmpty(actionId))
            {
                return;
            }

            TriggerParallel(actionId, paras);
            Play();
        }

        // 缓存完毕，开始播放
        public void Play()
        {
            Flush();
            isPlaying = true;
        }

        // 串行播放
        private void TriggerSerial(string key, Dictionary<string, object> sharedParas)
        {
            // Every serial trigger before the next Flush builds into the same Sequence, unlike
            // TriggerParallel, which adds a new Sequence on each call.
            TriggerMgr.SeqInfo seq = TriggerMgr.Instance.GetSeqInfo(key);
            if (seq == null)
            {
                return;
            }

            if (curSeq == null)
            {
                curSeq = bufferSeq.AddSeq();
            }

            TriggerMgr.Instance.CreateSequence(cfCob, curSeq, seq, sharedParas);
        }

        // 并行播放
        private void TriggerParallel(string key, Dictionary<string, object> sharedParas)
        {
            TriggerMgr.SeqInfo seq = TriggerMgr.Instance.GetSeqInfo(key);
            if (seq == null)
            {
                return;
            }

            Sequence sq = bufferSeq.AddSeq();
            TriggerMgr.Instance.CreateSequence(cfCob, sq, seq, sharedParas);
        }

        /// <summary>
        /// Moves the buffered sequences to the playing handler and empties the buffer, so sequences
        /// built later are not mixed into the current batch.
        /// </summary>
        private void Flush()
        {
            playingSeq.Append(bufferSeq);
            bufferSeq.Clear();
            curSeq = null;
        }

        // 表现更新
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
