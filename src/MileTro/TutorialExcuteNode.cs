/*
 * Base for tutorial steps. It holds the step's data record, the player, and an IsFinish flag that
 * starts false and only subclasses may set. Run and End do nothing by default.
 */
using UnityEngine;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public class TutorialExcuteNode
	{
		private Dbase drama;
		protected Dbase Drama { get => drama; private set => drama = value; }

		private TutorialPlayer player;
		protected TutorialPlayer Player { get => player; private set => player = value; }

		private bool isFinish;
		public bool IsFinish { get => isFinish; protected set => isFinish = value; }
		
		public TutorialExcuteNode(Dbase db, TutorialPlayer player)
		{
			Drama = db;
			Player = player;
			IsFinish = false;
		}

		public virtual void Run() {}

		public virtual void End() {}
	}
}
