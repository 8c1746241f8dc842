using System;
using Server.Data;
using AldaRix.Network;
using ProtoBuf;

namespace AldaRix.GameLogic
{
}
