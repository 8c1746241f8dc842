using DashFire;
using GameFramework;
using ScriptableFramework;
using PELLAREX;
using UnityEngine;

namespace AldaRix.GameCore
{
	/// <summary>
	/// Cooldown record for one skill, holding times and tick counts side by side.
	/// </summary>
	public class CoolDownItem
	{
		public int ID;

		public int SkillID;

		public int StartTime;

		public int EndTime;

		public long StartTicks;

		public long CDTicks;
	}
}
