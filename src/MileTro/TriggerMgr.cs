/*
 * Turns configured monster actions into trees of serial, parallel and trigger steps, then builds
 * runnable node sequences from those trees for a combat. Init fills two tables keyed by trigger
 * name: one parses a trigger's text parameters and one creates its execution node. Init then calls
 * ImportAll, which parses every monster action into seqInfoMap through ParseSequence and
 * ParseTrigger. Later, GetSeqInfo fetches a parsed tree and CreateSequence walks it, appending
 * nodes to a Sequence. The parse table must be filled before ImportAll runs, since ParseTrigger
 * looks names up there and throws on unknown ones.
 */
using Swift;
using System;
using System.Collections.Generic;
namespace MileTro
{
    public class TriggerMgr
    {
        /// <summary>
        /// One node of a parsed action tree. type is one of the three constants below and decides
        /// what data holds: a SeqInfo[] of children for SERIAL_SEQ and PARALLEL_SEQ, or a
        /// TriggerInfo for TRIGGER.
        /// </summary>
        public class SeqInfo
        {
            public object data;
            public byte type;
            public const byte SERIAL_SEQ = 1;
            public const byte PARALLEL_SEQ = 2;
            public const byte TRIGGER = 3;
        }
        /// <summary>
        /// Turns the parameters that follow a trigger name, already split on commas and trimmed,
        /// into that trigger's info object.
        /// </summary>
        public delegate TriggerInfo TriggerParseFunc(string[] paras);
        /// <summary>
        /// Builds the execution node for one parsed trigger; cfgInfo is the TriggerInfo and
        /// sharedParas is the dictionary shared by the nodes of the same sequence or branch.
        /// </summary>
        public delegate ExecuteNode TriggerCreateFunc(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas);
        public static TriggerMgr Instance = new TriggerMgr();
        /// <summary>
        /// Parsed action trees keyed by the keys of ConfigMgr's monster actions; rebuilt from
        /// scratch on each ImportAll.
        /// </summary>
        protected Dictionary<string, SeqInfo> seqInfoMap = new Dictionary<string, SeqInfo>();
        protected Dictionary<string, TriggerParseFunc> allTriggerParseFuncs = new Dictionary<string, TriggerParseFunc>();
        protected Dictionary<string, TriggerCreateFunc> allTriggerCreateFuncs = new Dictionary<string, TriggerCreateFunc>();
        protected Dictionary<string, string[]> allResMap;
        /// <summary>
        /// Returns the live table, so entries a caller adds here are used by later CreateSequence
        /// calls.
        /// </summary>
        public Dictionary<string, TriggerCreateFunc> GetAllTriggerCreateFuncs()
        {
            return allTriggerCreateFuncs;
        }
        /// <summary>
        /// Returns the live table, so entries added here are used by later ParseTrigger calls,
        /// including those made by the next ImportAll or Reset.
        /// </summary>
        public Dictionary<string, TriggerParseFunc> GetAllTriggerParseFuncs()
        {
            return allTriggerParseFuncs;
        }
        /// <summary>
        /// Returns null for an unknown key, and passing that null on to CreateSequence fails when
        /// it reads seqInfo.type.
        /// </summary>
        public SeqInfo GetSeqInfo(string key)
        {
            SeqInfo value = null;
            seqInfoMap.TryGetValue(key, out value);
            return value;
        }
        /// <summary>
        /// Calling this twice throws, since Add rejects the keys registered by the first call. Each
        /// name is registered in both tables; a name with a parse function but no create function
        /// would parse, then be skipped with a logged error at creation.
        /// </summary>
        public virtual void Init()
        {
            allTriggerCreateFuncs.Add("Animation", AnimationNode.Create);
            allTriggerCreateFuncs.Add("AttackLine", AttackLineNode.Create);
            allTriggerCreateFuncs.Add("Damage", DamageNode.Create);
            allTriggerCreateFuncs.Add("CombineWave", CombineWaveNode.Create);
            allTriggerCreateFuncs.Add("Refresh", RefreshNode.Create);
            allTriggerCreateFuncs.Add("Lightning", LightningNode.Create);
            allTriggerCreateFuncs.Add("Bounce", BounceNode.Create);
            allTriggerCreateFuncs.Add("ChangeEnergy", ChangeEnergyNode.Create);
            allTriggerCreateFuncs.Add("Sound", SoundNode.Create);
            allTriggerCreateFuncs.Add("DestroySound", DestroySoundNode.Create);
            allTriggerCreateFuncs.Add("Appear", AppearNode.Create);
            allTriggerCreateFuncs.Add("ClearHint", ClearHintNode.Create);
            allTriggerCreateFuncs.Add("Delay", DelayNode.Create);
            allTriggerCreateFuncs.Add("ShakeMap", ShakeMapNode.Create);
            allTriggerCreateFuncs.Add("Bomb", BombNode.Create);
            allTriggerCreateFuncs.Add("CardAttack", CardAttackNode.Create);
            allTriggerCreateFuncs.Add("AddExtraProp", AddExtraPropNode.Create);
            allTriggerCreateFuncs.Add("Explode", ExplodeNode.Create);
            allTriggerCreateFuncs.Add("ShakeTerrain", ShakeTerrainNode.Create);
            allTriggerCreateFuncs.Add("RefreshTerrain", RefreshTerrainNode.Create);
            allTriggerCreateFuncs.Add("Cliff", CliffNode.Create);
            allTriggerCreateFuncs.Add("Destroy", DestroyNode.Create);
            // Several triggers share EmptyTriggerInfo.Parse, and Destroy reuses the parameter
            // format of Refresh.
            allTriggerParseFuncs.Add("Animation", AnimationTriggerInfo.Parse);
            allTriggerParseFuncs.Add("AttackLine", AttackLineTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Damage", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("CombineWave", CombineWaveTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Refresh", RefreshTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Lightning", LightningTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Bounce", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("ChangeEnergy", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Sound", SoundTriggerInfo.Parse);
            allTriggerParseFuncs.Add("DestroySound", DestroySoundTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Appear", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("ClearHint", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Delay", DelayTriggerInfo.Parse);
            allTriggerParseFuncs.Add("ShakeMap", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Bomb", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("CardAttack", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("AddExtraProp", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Explode", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("ShakeTerrain", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("RefreshTerrain", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Cliff", EmptyTriggerInfo.Parse);
            allTriggerParseFuncs.Add("Destroy", RefreshTriggerInfo.Parse);
            // Parsing comes last because ParseTrigger needs the parse table filled; an override
            // that adds triggers should register them before this runs.
            ImportAll();
        }
        public virtual void Dispose()
        {
        }
        /// <summary>
        /// Rebuilds the parsed trees from the current config while keeping the registered trigger
        /// tables.
        /// </summary>
        public void Reset()
        {
            ImportAll();
        }
        public virtual void ImportAll()
        {
            // Clearing first drops actions no longer in the config and keeps Add from throwing on
            // keys parsed earlier.
            seqInfoMap.Clear();
            var monsterActions = ConfigMgr.Instance.GetMonsterActions();
            foreach (var item in monsterActions)
            {
                seqInfoMap.Add(item.Key, ParseSequence(item.Value));
            }
        }
        /// <summary>
        /// Lays parallel branches out as separate top-level sequences of seqHandler. A parallel
        /// block adds a ResumeNode to curSeq. Each branch then gets a new sequence that starts with
        /// a SuspendNode registered with that ResumeNode, plus its own empty shared dictionary, so
        /// branch triggers share parameters with neither the parent nor each other.
        /// </summary>
        public void CreateSequence(CFCombat combat, SeqHandler seqHandler, Sequence curSeq, SeqInfo seqInfo, Dictionary<string, object> sharedParas)
        {
            switch (seqInfo.type)
            {
                case SERIAL_SEQ_TYPE:
                    {
                        SeqInfo[] serialSeqs = (SeqInfo[])seqInfo.data;
                        for (int i = 0; i < serialSeqs.Length; i++)
                        {
                            // Serial children are built with the overload that takes no
                            // seqHandler, so a parallel block nested inside a serial list becomes
                            // a ParallelNode within curSeq instead of separate handler sequences.
                            CreateSequence(combat, curSeq, serialSeqs[i], sharedParas);
                        }
                        break;
                    }
                case PARALLEL_SEQ_TYPE:
                    {
                        ResumeNode resumeNode = new ResumeNode(combat, sharedParas);
                        curSeq.Add(resumeNode);
                        SeqInfo[] parallelSeqs = (SeqInfo[])seqInfo.data;
                        for (int j = 0; j < parallelSeqs.Length; j++)
                        {
                            Sequence sequence = seqHandler.AddSeq();
                            Dictionary<string, object> subSharedParas = new Dictionary<string, object>();
                            SuspendNode suspendNode = new SuspendNode(combat, subSharedParas);
                            sequence.Add(suspendNode);
                            resumeNode.AddSuspendNode(suspendNode);
                            // A parallel block directly inside a branch recurses into this
                            // overload again, adding another ResumeNode to the branch sequence.
                            CreateSequence(combat, seqHandler, sequence, parallelSeqs[j], subSharedParas);
                        }
                        break;
                    }
                case TRIGGER_TYPE:
                    {
                        TriggerInfo triggerInfo = (TriggerInfo)seqInfo.data;
                        TriggerCreateFunc createFunc = null;
                        // An unknown trigger name is logged and skipped; the rest of the sequence
                        // still builds without that node.
                        if (!allTriggerCreateFuncs.TryGetValue(triggerInfo._triggerName, out createFunc))
                        {
                            LogManager.Instance.Error("Failed to create trigger, triggerName=" + triggerInfo._triggerName);
                        }
                        else
                        {
                            ExecuteNode node = createFunc(combat, triggerInfo, sharedParas);
                            curSeq.Add(node);
                        }
                        break;
                    }
                default:
                    throw new Exception("Create Sequence Error , Type is " + seqInfo.GetType());
            }
        }
        /// <summary>
        /// Keeps everything inside curSeq: serial children are appended in order, and a parallel
        /// block becomes one ParallelNode holding a sub-sequence per branch, with every branch
        /// using the same sharedParas. An empty list adds nothing for serial and an empty
        /// ParallelNode for parallel.
        /// </summary>
        public void CreateSequence(CFCombat combat, Sequence curSeq, SeqInfo seqInfo, Dictionary<string, object> sharedParas)
        {
            switch (seqInfo.type)
            {
                case SERIAL_SEQ_TYPE:
                    {
                        SeqInfo[] serialSeqs = (SeqInfo[])seqInfo.data;
                        for (int i = 0; i < serialSeqs.Length; i++)
                        {
                            CreateSequence(combat, curSeq, serialSeqs[i], sharedParas);
                        }
                        break;
                    }
                case PARALLEL_SEQ_TYPE:
                    {
                        ParallelNode parallelNode = new ParallelNode(combat, sharedParas);
                        curSeq.Add(parallelNode);
                        SeqInfo[] parallelSeqs = (SeqInfo[])seqInfo.data;
                        for (int j = 0; j < parallelSeqs.Length; j++)
                        {
                            Sequence seq = parallelNode.AddSeq();
                            CreateSequence(combat, seq, parallelSeqs[j], sharedParas);
                        }
                        break;
                    }
                case TRIGGER_TYPE:
                    {
                        TriggerInfo triggerInfo = (TriggerInfo)seqInfo.data;
                        TriggerCreateFunc createFunc = null;
                        if (!allTriggerCreateFuncs.TryGetValue(triggerInfo._triggerName, out createFunc))
                        {
                            LogManager.Instance.Error("Failed to create trigger, triggerName=" + triggerInfo._triggerName);
                        }
                        else
                        {
                            ExecuteNode node = createFunc(combat, triggerInfo, sharedParas);
                            curSeq.Add(node);
                        }
                        break;
                    }
                default:
                    throw new Exception("Create Sequence Error , Type is " + seqInfo.GetType());
            }
        }
        /// <summary>
        /// Aliases used as switch labels; ParseSequence writes the same values as the literals 1, 2
        /// and 3.
        /// </summary>
        private const byte SERIAL_SEQ_TYPE = SeqInfo.SERIAL_SEQ;
        private const byte PARALLEL_SEQ_TYPE = SeqInfo.PARALLEL_SEQ;
        private const byte TRIGGER_TYPE = SeqInfo.TRIGGER;
        /// <summary>
        /// Recursively maps config data to a SeqInfo tree by runtime type: a string is one trigger,
        /// a Dictionary&lt;string, object&gt; is a parallel block, and any array is a serial list.
        /// Other types throw. A null value passes both is checks and throws NullReferenceException
        /// at GetType.
        /// </summary>
        protected SeqInfo ParseSequence(object jsonData)
        {
            SeqInfo seqInfo = new SeqInfo();
            if (jsonData is string)
            {
                seqInfo.type = 3;
                seqInfo.data = ParseTrigger(jsonData as string);
                return seqInfo;
            }
            if (jsonData is Dictionary<string, object>)
            {
                Dictionary<string, object> dictionary = jsonData as Dictionary<string, object>;
                // Keys are sorted with the default string comparer, so branch order does not
                // depend on dictionary order. For example, keys "2" and "10" come out as "10",
                // "2", because the comparison is by text, not number.
                List<string> keys = new List<string>(dictionary.Keys);
                keys.Sort();
                SeqInfo[] parallelSeqs = new SeqInfo[keys.Count];
                for (int i = 0; i < keys.Count; i++)
                {
                    parallelSeqs[i] = ParseSequence(dictionary[keys[i]]);
                }
                seqInfo.data = parallelSeqs;
                seqInfo.type = 2;
                return seqInfo;
            }
            // Elements are read through Array.GetValue, so arrays of any element type are
            // accepted, and each element is parsed on its own.
            if (jsonData.GetType().IsArray)
            {
                Array jsonArray = jsonData as Array;
                SeqInfo[] serialSeqs = new SeqInfo[jsonArray.Length];
                for (int j = 0; j < jsonArray.Length; j++)
                {
                    serialSeqs[j] = ParseSequence(jsonArray.GetValue(j));
                }
                seqInfo.data = serialSeqs;
                seqInfo.type = 1;
                return seqInfo;
            }
            throw new Exception("Parse Effect Error , Type is " + jsonData.GetType());
        }
        /// <summary>
        /// Splits a trigger string on commas and trims each part; the first part names the trigger
        /// and the rest become its parameters. For example, "Sound, a, b" gives the name "Sound"
        /// and paras ["a", "b"]. A parameter therefore cannot contain a comma.
        /// </summary>
        public object ParseTrigger(string jsonData)
        {
            string[] parts = jsonData.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = parts[i].Trim();
            }
            string triggerName = parts[0];
            TriggerParseFunc parseFunc = null;
            if (!allTriggerParseFuncs.TryGetValue(triggerName, out parseFunc))
            {
                // An empty string splits to one empty part, which is not a registered name, so it
                // also throws here.
                throw new Exception("Failed to parse trigger (jsonData=" + jsonData + ")");
            }
            // A bare name with no commas yields a zero-length paras array.
            string[] paras = new string[parts.Length - 1];
            Array.Copy(parts, 1, paras, 0, paras.Length);
            TriggerInfo triggerInfo = parseFunc(paras);
            // The name is set only after the parse function returns, so parse functions cannot
            // read it.
            triggerInfo._triggerName = triggerName;
            return triggerInfo;
        }
    }
}
