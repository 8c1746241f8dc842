/*
 * Holds one letter's text split into pages, and the current position when the pages are shown two
 * at a time. SetLetterListItemData or SetLetterListItemDataFromMx must run first. Each one picks
 * the unlocked or locked text and splits it into pageContentArray, which the paging methods read.
 * leftPageNumber is the 1-based page on the left of the spread. The turn methods move it by two
 * and clamp it, so starting from 1 it stays odd.
 */
using System;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class LetterPageData1
    {
        public const int LEFT_PAGE_CAPACITY = 360;
        public const int RIGHT_PAGE_CAPACITY = 432;
        public int leftPageNumber = 1;
        public LetterListItemData letterListItemData;
        public string[] pageContentArray;

        public void SetLetterListItemDataFromMx(LetterListItemData letterListItemDataParam, UnlockPeriodVO unlockPeriodVO)
        {
            letterListItemData = letterListItemDataParam;
            string unlockContent = string.Empty;
            if (letterListItemData.isUnlocked)
            {
                unlockContent = unlockPeriodVO.UnlockInfo;
            }
            else
            {
                unlockContent = unlockPeriodVO.LockedInfo;
            }
            // Each '|'-separated segment is one page, so text with no '|' gives a single page.
            pageContentArray = unlockContent.Split('|');
            string[] resultArray = unlockContent.Split(',');
        }

        public void SetLetterListItemData(LetterListItemData letterListItemDataParameter)
        {
            letterListItemData = letterListItemDataParameter;
            string unlockContent = string.Empty;
            // The unlock config row is looked up by the first entry of unlockWayArray, so that
            // array needs at least one element.
            int unlockID = letterListItemData.bookKnowledgeVO.unlockWayArray[0];
            UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockID);
            if (letterListItemData.isUnlocked)
            {
                unlockContent = unlockPeriodVO.UnlockInfo;
            }
            else
            {
                unlockContent = unlockPeriodVO.LockedInfo;
            }
            pageContentArray = unlockContent.Split('|');
            string[] resultArray = unlockContent.Split(',');
        }

        public int ClampLeftPageNumber(int leftPageNumber)
        {
            int maxLeftPageNumber = 0;
            int isOdd = pageContentArray.Length % 2;
            if (isOdd == 0)
            {
                // An even count ends on a full spread, so the last left page is Length - 1. Four
                // pages give max 3, showing pages 3 and 4. Five pages give max 5, with an empty
                // right page.
                maxLeftPageNumber = pageContentArray.Length - 1;
            }
            else
            {
                maxLeftPageNumber = pageContentArray.Length;
            }
            return Mathf.Clamp(leftPageNumber, 1, maxLeftPageNumber);
        }

        public int CalculatePageCount()
        {
            int result = 0;
            int isOdd = pageContentArray.Length % 2;
            if (isOdd == 0)
            {
                // Rounds the count up to even so the last spread always has a right page: 5
                // segments report 6 pages, and 4 report 4.
                result = pageContentArray.Length;
            }
            else
            {
                result = pageContentArray.Length + 1;
            }
            return result;
        }

        public bool TurnRightPage()
        {
            int prevLeftPageNum = this.leftPageNumber;
            this.leftPageNumber += 2;
            this.leftPageNumber = this.ClampLeftPageNumber(this.leftPageNumber);
            // Returns false when the clamp undid the move. For example, with four pages and the
            // left page at 3, the move gives 5, which is clamped back to 3.
            if (prevLeftPageNum != this.leftPageNumber)
            {
                return true;
            }
            return false;
        }

        public bool TurnLeftPage()
        {
            int prevLeftPageNum = this.leftPageNumber;
            this.leftPageNumber -= 2;
            this.leftPageNumber = this.ClampLeftPageNumber(this.leftPageNumber);
            if (prevLeftPageNum != this.leftPageNumber)
            {
                return true;
            }
            return false;
        }
    }
}
