/*
 * Recycles CEffect objects parented under one transform. Init prebuilds size effects, which need
 * the combat object Init sets. PlayEffect takes an effect from the stack, or creates one when the
 * stack is empty, so the pool can grow past size. It tracks the effect until onPlayEnd pushes it
 * back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace MileTro
{
	public class CPlayEffectPool
	{
		public CFCombat CFCob { get; protected set; }

		private Transform parent;
		private int size;
		private Stack<CEffect> effectPool;
		private Dictionary<CEffect,int> effectPlay;

		public CPlayEffectPool(Transform parent,int size)
		{
			effectPool = new Stack<CEffect>();
			effectPlay = new Dictionary<CEffect, int>();

			this.parent = parent;
			this.size = size;
		}

		public void Init(CFCombat cfCob)
		{
			this.CFCob = cfCob;
			for (int i = 0; i < size; i++)
			{
				var effect = CreateEffect();
				effectPool.Push(effect);
			}
		}

		public void Clean()
		{
			// Returns every still-tracked effect to the stack, then empties the tracking map.
			foreach (var effect in effectPlay)
			{
				ReleaseEffect(effect.Key);
			}

			effectPlay.Clear();
		}

		public CEffect PlayEffect(string key,Vector3 pos,Vector3 scale)
		{
			return PlayEffect(key, pos, scale, null);
		}

		public CEffect PlayEffect(string key,Vector3 pos,Vector3 scale,Action<CEffect> onPlayEnd, float angle = 0f)
		{
			var effect = GetEffectInPool();
			Transform trans = effect.transform;
			trans.localPosition = pos;
			trans.localScale = scale;
			trans.localEulerAngles = new Vector3 (0, 0, angle);
			if (null != onPlayEnd)
				effect.onPlayEnd += onPlayEnd;

			effect.LoadEffect(key);
			effectPlay.Add(effect, 1);
			return effect;
		}

		private CEffect GetEffectInPool()
		{
			CEffect effect = null;
			if (effectPool.Count > 0)
			{
				effect = effectPool.Pop();
				// Assigning instead of adding drops handlers an earlier PlayEffect appended with
				// +=, so a reused effect never runs a previous caller's callback.
				effect.onPlayEnd = (e) =>
				{
					effectPlay.Remove(e);
					ReleaseEffect(e);
				};

				GameObjectUtil.Normalize(effect.transform);
				return effect;
			}
			
			effect = CreateEffect();
			return effect;
		}

		private CEffect CreateEffect()
		{
			var go = new GameObject("Effect");
			var trans = go.transform;
			trans.SetParent(parent);
			GameObjectUtil.Normalize(trans);

			var effect = go.AddComponent<CEffect>();
			effect.Init(CFCob);
			effect.onPlayEnd = (e) => 
			{
				effectPlay.Remove(e);
				ReleaseEffect(e);
			};

			return effect;
		}

		private void ReleaseEffect(CEffect effect)
		{
			effect.Clean();
			effectPool.Push(effect);
		}
	}
}
