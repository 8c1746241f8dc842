/*
 * Routes two chat-record calls from game code to static members of the hotfix ChatRecordModule,
 * which HotfixManager looks up by type and method name strings; the second call unboxes its reply
 * to bool.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class ChatRecordHotfixGameInterface
    {
        public static void OnAppliatoinExitSaveChatRecord()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChatRecordModule", "OnAppliatoinExitSaveChatRecord");
        }

        public static bool GetIsEnableSaveChatLog()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChatRecordModule", "GetIsEnableSaveChatLog");
        }
    }
}
