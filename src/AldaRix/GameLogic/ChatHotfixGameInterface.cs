using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the chat of the hot-update assembly (ChatHotfixModule).
    /// </summary>
    public class ChatHotfixGameInterface
    {
        /// <summary>
        /// True when the hot-update chat handled the link.
        /// </summary>
        public static bool onLinkClicked(string linkText, ChatMsg chatMsg)
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChatHotfixModule", "onLinkClicked", Global.CreateParams(linkText, chatMsg));
        }

        /// <summary>
        /// Asks for a translation; the callback gets the error code and the text. False when the
        /// request was not taken.
        /// </summary>
        public static bool TranslateChatMsg(string text, string sourceLanguage, Action<int, string> callback)
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChatHotfixModule", "TranslateChatMsg", Global.CreateParams(text, sourceLanguage, callback));
        }
    }
}
