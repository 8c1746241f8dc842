using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
	/// <summary>
	/// Holds the inputs of one attack: skill id, target sprite or id, positions, rotation and
	/// joystick direction. Copy moves all of them from another instance except AddSpeed.
	/// </summary>
	public class AttackParams
	{
		/// <summary>
		/// -1 is the initial value; the magicID property reads and writes this same public field.
		/// </summary>
		public int m_magicID = -1;
		public int magicID 
		{
			set
			{
				m_magicID = value;
			}

			get 
			{
				return m_magicID;
			}
		}
		
		public Vector3 targetPos;
		public Vector3 startPos;
		public Quaternion startRotation;
		public Vector2 joystick;
		public long targetID = -1;
		public GSprite skillUITarget = null;
		public int AddSpeed = 0;
		/// <summary>
		/// AddSpeed is not copied, so the receiver keeps its own value.
		/// </summary>
		public void Copy(AttackParams data)
		{
			magicID = data.magicID;
			targetID = data.targetID;
			targetPos = data.targetPos;
			startPos = data.startPos;
			startRotation = data.startRotation;
			joystick = data.joystick;
			// The sprite reference is assigned, not cloned, so both instances point to the same
			// GSprite.
			skillUITarget = data.skillUITarget;
		}
	}
}
