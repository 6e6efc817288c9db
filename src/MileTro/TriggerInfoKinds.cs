/*
 * Parameter records for each trigger kind, built from positional string arrays. Every Parse except
 * EmptyTriggerInfo's reads fixed indices, so an array shorter than expected throws
 * IndexOutOfRangeException. None of them set the inherited trigger name.
 */
using UnityEngine;
using Swift;

// ReSharper disable InconsistentNaming

namespace MileTro
{
    public class AnimationTriggerInfo : TriggerInfo
    {
        public string target;
        public string effectName;
        public float scale;

        /// <summary>
        /// Expects the target, effect name and scale at indices 0 to 2; the scale text is read with
        /// float.TryParse, so bad text does not throw.
        /// </summary>
        public static AnimationTriggerInfo Parse(string[] paras)
        {
            var info = new AnimationTriggerInfo();
            info.target = paras[0];
            info.effectName = paras[1];
            var s = 1.0f;
            float.TryParse(paras[2], out s);
            info.scale = s;
            return info;
        }
    }
    
    public class AttackLineTriggerInfo : TriggerInfo
    {
        public string effectName;
        public float scale;

        /// <summary>
        /// Expects the effect name at index 0 and the scale text at index 1.
        /// </summary>
        public static AttackLineTriggerInfo Parse(string[] paras)
        {
            var info = new AttackLineTriggerInfo();
            info.effectName = paras[0];
            var s = 1.0f;
            float.TryParse(paras[1], out s);
            info.scale = s;
            return info;
        }
    }

    public class CombineWaveTriggerInfo : TriggerInfo
    {
        public string target;
        public string combineWave;
        public string bigWave;
        public float scale;

        /// <summary>
        /// Expects the target, combine wave name, big wave name and scale text at indices 0 to 3.
        /// </summary>
        public static CombineWaveTriggerInfo Parse(string[] paras)
        {
            var info = new CombineWaveTriggerInfo();
            info.target = paras[0];
            info.combineWave = paras[1];
            info.bigWave = paras[2];
            var s = 1.0f;
            float.TryParse(paras[3], out s);
            info.scale = s;
            return info;
        }
    }
    
    public class DelayTriggerInfo : TriggerInfo
    {
        public int time;

        /// <summary>
        /// Reads the time with int.Parse, so, unlike the scale fields, non-numeric text throws
        /// FormatException.
        /// </summary>
        public static DelayTriggerInfo Parse(string[] paras)
        {
            var t = int.Parse(paras[0]);
            var info = new DelayTriggerInfo();
            info.time = t;
            return info;
        }
    }

    public class DestroySoundTriggerInfo : TriggerInfo
    {
        public string fireSound;
        public string iceSound;
        public string noneSound;

        /// <summary>
        /// Takes one sound for each case, fire, ice and none, from indices 0 to 2.
        /// </summary>
        public static DestroySoundTriggerInfo Parse(string[] paras)
        {
            var info = new DestroySoundTriggerInfo();
            info.fireSound = paras[0];
            info.iceSound = paras[1];
            info.noneSound = paras[2];
            return info;
        }
    }

    public class EmptyTriggerInfo : TriggerInfo
    {
        /// <summary>
        /// Ignores its parameters entirely, so the array may be empty or null.
        /// </summary>
        public static EmptyTriggerInfo Parse(string[] paras)
        {
            return new EmptyTriggerInfo();
        }
    }

    public class LightningTriggerInfo : TriggerInfo
    {
        public string effectName;
        public float scale;

        /// <summary>
        /// Same layout as the attack line trigger: the effect name, then the scale text.
        /// </summary>
        public static LightningTriggerInfo Parse(string[] paras)
        {
            var info = new LightningTriggerInfo();
            info.effectName = paras[0];
            var s = 1.0f;
            float.TryParse(paras[1], out s);
            info.scale = s;
            return info;
        }
    }

    public class RefreshTriggerInfo : TriggerInfo
    {
        public string target;

        /// <summary>
        /// Only index 0, the target, is read; extra entries are ignored.
        /// </summary>
        public static RefreshTriggerInfo Parse(string[] paras)
        {
            var info = new RefreshTriggerInfo();
            info.target = paras[0];
            return info;
        }
    }

    public class SoundTriggerInfo : TriggerInfo
    {
        public string soundName;

        /// <summary>
        /// Only index 0, the sound name, is read.
        /// </summary>
        public static SoundTriggerInfo Parse(string[] paras)
        {
            var info = new SoundTriggerInfo();
            info.soundName = paras[0];
            return info;
        }
    }
}
