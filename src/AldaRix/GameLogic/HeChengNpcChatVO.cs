using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Chat lines an NPC says while crafting; one is picked at random.
    /// </summary>
    public class HeChengNpcChatVO : TableVO
    {
        public int[] ChatIds;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            ChatIds = xml.GetAttributeIntArray("ChatIds", ',');
        }

        public int GetRandomChatId()
        {
            if (ChatIds == null || ChatIds.Length == 0)
            {
                return -1;
            }
            return ChatIds[new System.Random().Next(ChatIds.Length)];
        }
    }
}
