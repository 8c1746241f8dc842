using System;
using System.IO;
using AldaRix.Network;
using Server.Tools;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// What the game server sent a connection: packets of an int32 length (command + body), a
    /// uint16 command and the body.
    /// </summary>
    static class ServerAnswers
    {
        /// <summary>
        /// The body of the next packet of this command, past those of others.
        /// </summary>
        public static byte[] Read(Stream answers, TCPGameServerCmds cmd)
        {
            byte[] header, body;
            do
            {
                header = Bytes(answers, 6);
                body = Bytes(answers, BitConverter.ToInt32(header, 0) - 2);
            } while ((TCPGameServerCmds)BitConverter.ToUInt16(header, 4) != cmd);
            return body;
        }

        public static T Read<T>(Stream answers, TCPGameServerCmds cmd)
        {
            byte[] body = Read(answers, cmd);
            return DataHelper.BytesToObject<T>(body, 0, body.Length);
        }

        static byte[] Bytes(Stream answers, int count)
        {
            var bytes = new byte[count];
            for (int at = 0, n; at < count; at += n)
                Assert.True((n = answers.Read(bytes, at, count - at)) > 0);
            return bytes;
        }
    }
}
