/*
 * Opens a tips dialog in the hotfix KoreaCommonTips type, passing the main text, the hyperlink
 * text and three callbacks in the order OpenKoreaCommTips expects.
 */
using System;
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class KoreaCommonTipsHotfixGameInterface
    {
        public static void OpenKoreaCommonTips(string mainText, string hyperLinkText, Action confirmAction, Action hyperAction, Action cancelAction)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.KoreaCommonTips", "OpenKoreaCommTips", mainText, hyperLinkText, confirmAction, hyperAction, cancelAction);
        }
    }
}
