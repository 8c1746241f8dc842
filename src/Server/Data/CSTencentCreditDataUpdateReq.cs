/*
 * Holds a role id and serializes it to 8 bytes in the machine's BitConverter byte order.
 */
using System;
using System.IO;
using Server.Tools;
using Server.Protocol;

namespace Server.Data
{
    public class CSTencentCreditDataUpdateReq
    {		
		public long RoleId;
		
		public byte[] toBytes()
		{
			using(MemoryStream ms = new MemoryStream())
			{
				ms.Position = 0;
				ms.Write(BitConverter.GetBytes(RoleId), 0, 8);
				return ms.ToArray();
			}
		}
    }
}
