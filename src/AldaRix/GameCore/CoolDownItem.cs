/*
 * Plain record of one skill cooldown: identifiers, start and end times, and tick counts.
 */
using PELLAREX;

namespace AldaRix.GameCore
{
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
