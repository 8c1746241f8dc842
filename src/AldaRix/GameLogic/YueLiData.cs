/*
 * Plain data holders: a knowledge entry with its unlock period id, and a named attribute value
 * flagged as integer or not.
 */
namespace AldaRix.GameLogic
{

	public class YueLiEntryItemData
	{
		public Module_Knowledge.KnowledgeType knowledgeType;
		public int id;
		public int unLockPeriodId;
	}

	public class YueLiAttributeData
	{     
		public int id;
		public string name;
		public bool isInt;
		public decimal value;
	}
}
