/*
 * Holds an icon ID, a count to show and an icon type. They can be set through the three-argument
 * constructor or directly on the fields.
 */
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class MessageBoxIconInfoData
    {
        public int IconID;
        public long ShowNum;

        public MessageBoxIconInfoType IconType;

        public MessageBoxIconInfoData()
        {
        }

        public MessageBoxIconInfoData(int inIconID, long inShowNum,MessageBoxIconInfoType inIconType)
        {
            IconID = inIconID;
            ShowNum = inShowNum;

            IconType = inIconType;
        }
    }
}
