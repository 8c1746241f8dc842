/*
 * Passes GM command text and sprite selections from game code to hotfix GM views. GMCmd seeds its
 * three out values, sends them along with the text, and copies back whatever array the hotfix call
 * returns.
 */
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class GMHotfixGameInterface
    {
        public static void GMCmd(string t, out string newValue, out bool isNeedCloseUI, out bool resetText)
        {
            newValue = string.Empty;
            isNeedCloseUI = true;
            resetText = false;
            

            
            // The seeded values travel with the command, and the reply is read as an object array:
            // index 0 is the new text, 1 the close flag and 2 the reset flag. If the reply is not
            // an object array, as makes it null and the seeded defaults stay.
            object[] result = HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.GMUIView", "GMCmdMethod", Global.CreateParams(t, newValue, isNeedCloseUI, resetText)) as object[];
            if(result != null)
            {
                newValue = (string)result[0];
                isNeedCloseUI = (bool)result[1];
                resetText = (bool)result[2];
            }
        }
        public static void GMShowHateView_Selecter(GSprite Selecter)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.GMShowHateView", "SelecterMethod", Global.CreateParams(Selecter));
        }
        public static void GMSelecterPropView_Selecter(GSprite Selecter)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.GMSelecterPropView", "SelecterMethod", Global.CreateParams(Selecter));
        }
    }
}
