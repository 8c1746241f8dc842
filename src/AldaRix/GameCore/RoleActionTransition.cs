/*
 * Describes one state change of the role action controller, from StartState to EndState through an
 * intermediate TransitionState, with a callback slot for its end. It keys each pair by an integer
 * hash.
 */
namespace AldaRix.GameCore {
	
	public class RoleActionTransition
	{
		public GActions StartState;
		public GActions EndState;
		public RoleBaseState TransitionState;
        public System.Action OnTransitionFinish;

		public RoleActionTransition(RoleBaseState actionState, GActions start, GActions to)
		{
			StartState = start;
			this.EndState = to;
			TransitionState = actionState;
		}

		public static int GetTransitionHash(GActions start,GActions to)
		{
			// Example: start 3 and to 7 give 3007. Keys stay distinct only while every "to" value
			// is below 1000; GetHash gives the same key for an instance.
			return (int)start * 1000 + (int)to;
		}

		public int GetHash()
		{
			return (int)StartState * 1000 + (int)this.EndState;
		}
	}
}
