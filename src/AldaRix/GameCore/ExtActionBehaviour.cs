/*
 * Registry of per-action overrides for movement-manager events, keyed by an integer action id. The
 * static Override methods look the id up and run the matching callback if set. They return true
 * only when a callback ran, so the caller can skip its default handling.
 */
using System;
using System.Collections.Generic;

namespace AldaRix.GameCore
{
    public class ExtActionBehaviour
    {
		// 指定移动管理器移动动画结束执行动画
	    public static bool OverrideOnMovingFinish(int extAction)
	    {
			ExtActionBehaviour behaviour;
		    if(ExtActionBehaviours.TryGetValue(extAction, out behaviour) && behaviour.OnMovingFinish != null)
		    {
				behaviour.OnMovingFinish();
			    return true;
		    }
		    return false;
	    }

		// 指定移动管理器移动动画更新距离
	    public static bool OverrideUpdateMovingDistance(int extAction, int distance, int totalDistance)
		{
			ExtActionBehaviour behaviour;
		    if(ExtActionBehaviours.TryGetValue(extAction, out behaviour) && behaviour.OnUpdateMovingDistance != null)
		    {
			    behaviour.OnUpdateMovingDistance(distance, totalDistance);
			    return true;
		    }
		    return false;
	    }

		// 指定移动管理器移动动画结束执行动画
        public System.Action OnMovingFinish = null;
		// 指定移动管理器移动动画距离更新
	    public System.Action<int, int> OnUpdateMovingDistance = null;

        /// <summary>
        /// Shared static map filled by callers. A missing key or a null callback makes the Override
        /// methods return false.
        /// </summary>
        public static Dictionary<int, ExtActionBehaviour> ExtActionBehaviours = new Dictionary<int, ExtActionBehaviour>();
    }
}
