/*
 * Holds a table row read from XML: language keys for the entry and display text, plus two parallel
 * comma-separated lists. The first list holds unlock period IDs and the second the knowledge
 * points each period grants. The total methods walk both arrays by shared index. The "unlocked"
 * variants ask the YueLiEntryModule's data whether each period is open, and return zero when that
 * module is absent. CopyFrom must have filled the arrays first, because the total methods read
 * them without a null check.
 */
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class BaseKnowledgeVO : TableVO
    {
        public string _Entry;
        /// <summary>
        /// Resolves the stored key through the language table on every read, so the text follows
        /// the current language.
        /// </summary>
        public string Entry { get { return MultiLangModule.GetLangConfig(_Entry); } }
        public string Picture;
        public string UnlockWay;
        public string KnowledgePoint;
        public int IfRemind;
        public int[] unlockWayArray;
        public int[] KnowledgePointArray;
        public string _ShowText;
        public string ShowText { get { return MultiLangModule.GetLangConfig(_ShowText); } }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            _Entry = xml.GetAttributeStr("Entry");
            Picture = xml.GetAttributeStr("Picture");
            UnlockWay = xml.GetAttributeStr("UnlockWay");
            KnowledgePoint = xml.GetAttributeStr("KnowledgePoint");
            // -1 is the fallback passed to the reader when IfRemind is absent.
            IfRemind = xml.GetAttributeInt("IfRemind", -1);
            // Each array is parsed only from a non-empty string. Otherwise it keeps its previous
            // value, which is null on a new object.
            if (!string.IsNullOrEmpty(UnlockWay))
            {
                unlockWayArray = TMTools.ParseStringToIntArray(UnlockWay, ',');
            }
            if (!string.IsNullOrEmpty(KnowledgePoint))
            {
                KnowledgePointArray = TMTools.ParseStringToIntArray(KnowledgePoint, ',');
            }
            _ShowText = xml.GetAttributeStr("ShowText");
        }

        public int GetTotalKnowledgePoint()
        {
            int value = 0;
            // Sums every point entry whether or not its period is unlocked.
            for (int i = 0; i < KnowledgePointArray.Length; i++)
            {
               value += KnowledgePointArray[i];
            }
            return value;
        }

        public int GetTotalUnlockKnowledgePoint()
        {
            int value = 0;
            YueLiEntryModule entryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            if (entryModule != null)
            {
                // Index i of unlockWayArray names a period whose points sit at index i of
                // KnowledgePointArray. For example, UnlockWay "3,5", KnowledgePoint "10,20" and
                // only period 5 unlocked give 20.
                for (int i = 0 , count = unlockWayArray.Length; i < count; i++)
                {
                    int key = unlockWayArray[i];
                    if (entryModule.GetData().IsUnlockPeriodUnlocked(key))
                    {
                        value += KnowledgePointArray[i];
                    }
                }
            }
            return value;
        }

        public int GetTotalUnlockKnowledgePeriodCount()
        {
            int value = 0;
            YueLiEntryModule entryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            if (entryModule != null)
            {
                // Counts unlocked periods rather than summing their points, so the result runs
                // from zero up to GetTotalKnowledgePeriodCount.
                for (int i = 0, count = unlockWayArray.Length; i < count; i++)
                {
                    int key = unlockWayArray[i];
                    if (entryModule.GetData().IsUnlockPeriodUnlocked(key))
                    {
                        value += 1;
                    }
                }
            }
            return value;
        }

        public int GetTotalKnowledgePeriodCount()
        {
            int value = unlockWayArray.Length;            
            return value;
        }

        public int GetUnlockKnowledgePointByKey(int periodId)
        {
            int value = 0;
            YueLiEntryModule entryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            if (entryModule != null)
            {
                for (int i = 0, count = unlockWayArray.Length; i < count; i++)
                {
                    int key = unlockWayArray[i];
                    // Only the first entry matching periodId counts, and its unlock state is not
                    // checked here.
                    if(key == periodId)
                    {
                        value += KnowledgePointArray[i];
                        break;
                    }
                }
            }
            return value;
        }
    }
}
