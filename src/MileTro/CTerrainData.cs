/*
 * Shows a block's terrain state on the map. Create plays the terrain's configured sound and places
 * a visual effect near the block, Refresh swaps or clears that effect as the terrain data changes,
 * and Clean tears it down with a removal effect and stops any looping sound. The effect object is
 * made once and reused by later Create calls. Refresh and Shake do nothing until Create has made
 * that effect.
 */
using System;
using Ixvera.Gs;
using Swift;
using UnityEngine;
using Object = System.Object;

namespace MileTro
{
    public class CTerrainData
    {
        public CBlock Block { get; private set; }
        /// <summary>
        /// Created by the first Create with usable data and kept afterwards; Clean only empties it
        /// and never destroys it.
        /// </summary>
        private CEffect terrainEffect;
        private Transform terrainEffectTrans;
        private BTerrainData data;

        /// <summary>
        /// Holds the sound name only while a looping sound plays, so Clean knows what to stop.
        /// </summary>
        private string soundKey = string.Empty;

        const float ShakeTime = 0.15f;

        const float ShakeOffset = 0.05f;

        public CTerrainData(CBlock block)
        {
            Block = block;
        }

        /// <summary>
        /// Vine and Lava models get a matching removal effect before the block's life is cleared;
        /// the loop sound is stopped last and its key reset, so a second Clean skips the stop.
        /// </summary>
        public void Clean()
        {
            if (null != terrainEffect)
            {
                terrainEffect.Clean();
            }

            if (data != null && data.Info != null)
            {
                if (data.Model == "Vine")
                {
                    Block.CFCob.Map.PlayEffect("UnVine", Block.GetElementAnchorPos(), Block.CFCob.Map.ElementScale);
                    SoundMgr.Instance.PlayShot("vine");
                }
                else if (data.Model == "Lava")
                {
                    Block.CFCob.Map.PlayEffect("UnLava", Block.GetElementAnchorPos(), Block.CFCob.Map.ElementScale);
                }
                Block.ClearLife();
            }

            if (!string.IsNullOrEmpty(soundKey))
            {
                SoundMgr.Instance.StopShot(soundKey);
                soundKey = String.Empty;
            }
        }
        
        public void Create(BTerrainData data, bool isStatic)
        {
            // Stored before the null check, so null or info-less data still replaces the old data
            // that Refresh reads.
            this.data = data;

            if (null != terrainEffect)
            {
                terrainEffect.Clean();
            }
            // Without Info, the old effect is already cleaned and nothing new is played or placed.
            if (null == data || data.Info == null) return;
            var baseProp = data.Info.baseProp;
            if (null != baseProp)
            {
                var sound = baseProp.QueryString("sound");
                if (!string.IsNullOrEmpty(sound))
                {
                    var loop = baseProp.QueryBoolean("soundLoop");
                    // Only looping sounds are remembered; one-shot sounds are not stopped by
                    // Clean.
                    if (loop)
                    {
                        soundKey = sound;
                        SoundMgr.Instance.PlayLoopShot(sound);
                    }
                    else
                    {
                        SoundMgr.Instance.PlayShot(sound);
                    }
                }
            }
            
            if (null == terrainEffect)
            {
                var obj = new GameObject("TerrainEffect");
                terrainEffectTrans = obj.transform;
                // Parented to the map rather than to the block, so the position set below is in
                // map space.
                terrainEffectTrans.SetParent(Block.CFCob.Map.transform);
                GameObjectUtil.Normalize(terrainEffectTrans);
                terrainEffect = obj.AddComponent<CEffect>();
                terrainEffect.gameObject.layer = LayerMask.NameToLayer("Effect");
                terrainEffect.Init(Block.CFCob);
            }

            var pos = Vector3.zero;
            // Non-static terrain is positioned but no model is loaded here; Refresh loads it when
            // the model differs from the effect's key.
            if (isStatic)
            {
                terrainEffect.LoadEffect(data.Model);
                if (data.Dir == 1)
                {
                    // Sideways models are pushed 1.1 block sizes toward the nearer map edge: with
                    // mapSize 8, column 5 is past 4 and shifts right, while column 4 shifts left.
                    if (data.Block.Col > Block.CFCob.Map.mapSize / 2)
                    {
                        pos = Vector3.right * Block.CFCob.Map.BlockSize * 1.1f;
                    }
                    else
                    {
                        pos = Vector3.left * Block.CFCob.Map.BlockSize * 1.1f;
                    }
                }
            }
            terrainEffectTrans.localPosition = Block.GetElementAnchorPos() + pos;
            terrainEffectTrans.localScale = Block.CFCob.Map.ElementScale;
        }

        public void Refresh()
        {
            if(null != Block)
            {
                Block.RefreshTerrainLife();
            }
            
            if (null == terrainEffect) return;
            if (null == data || !data.Enable)
            {
                terrainEffect.Clean();
                return;
            }

            // Skips reloading when the same model is already shown.
            if (terrainEffect.EffectKey == data.Model) return;
            
            terrainEffect.Clean();
            terrainEffect.LoadEffect(data.Model);
        }

        public void Shake()
        {
            if (null == terrainEffect) return;
            terrainEffect.Shake(ShakeTime,ShakeOffset);
        }
    }
}
