/*
 * Updates a head widget from a numeric state and a quality. State 3 shows the effect panel and
 * plays its animation, and state 2 shows the icon. Moving from state 3 to state 2 can also play a
 * quality-specific animation.
 */
using System.Runtime.CompilerServices;
using PELLAREX;

namespace AldaRix.GameCore
{
	public class LegionCarryHead
	{
		public LegionCarryHead(PrefabWidget widget)
		{
			this.m_root = widget;
			this.icon = (this.m_root.GetWidgetByName("TMImage_45") as TMImage);
			this.pnlFx = (this.m_root.GetWidgetByName("JianDing") as CanvasPanel);
		}

		public void Refresh(int state, int quality, bool anim)
		{
			this.pnlFx.SetVisibility(state == 3, false, false);
			// Stopped first, so each refresh either restarts the animation or leaves it stopped.
			this.m_root.PrefabStopUMGAnimationByName("JianDingAnim");
			if (state == 3)
			{
				this.m_root.PlayUMGAnimationByName("JianDingAnim", 0f, 0, 0, 1f, false);
			}
			// m_state still holds the previous state here; for example, a change from 3 to 2 with
			// quality 1 plays "Anim1".
			if (this.m_state == 3 && state == 2 && anim)
			{
				this.m_root.PlayUMGAnimationByName("Anim" + quality, 0f, 1, 0, 1f, false);
			}
			this.icon.SetVisibility(state == 2, false, false);
			// A negative quality keeps the current sprite.
			if (quality >= 0)
			{
				this.icon.SetSprite(AldaRix.GameLogic.LegionCarryInterface.GetHeadImageByQuality(quality), true, false, 1f);
			}
			this.m_state = state;
		}

		public PrefabWidget m_root;

		private TMImage icon;

		private CanvasPanel pnlFx;

		private int m_state;
	}
}
