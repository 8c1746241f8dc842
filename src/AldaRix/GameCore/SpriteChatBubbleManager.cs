/*
 * Sends chat text to the head-info display, keyed by role id. It acts only for sprites that are
 * RoleSpriteBase instances; null and other sprite types are ignored.
 */
using ZalbeRia;

using Server;
using Server.Data;

using AldaRix.GameLogic;

using AldaRix.GameData;
using AldaRix.GameFramework;


namespace AldaRix.GameCore
{
    public class SpriteChatBubbleManager
    {
        public static void ShowBubbleChat(GSprite sprite,string content)
        {
            if (null == sprite)
                return;

            RoleSpriteBase grsp = sprite as RoleSpriteBase;
            if (null != grsp)
            {
                SpriteHeadInfoManager.SetChatContent(grsp.RoleID, content);
            }
        }

    }


}
