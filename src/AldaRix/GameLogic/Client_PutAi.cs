using System;
using AldaRix.GameLogic.Server.Data;
using AldaRix.GameLogic.Server;
using AldaRix.GameLogic.Server.Defines;
using Server.Data;
using AldaRix.Network;
using UnityEngine;
using QFramework;
using Debug = UnityEngine.Debug;
using Server.Protocol;
using Object = UnityEngine.Object;
using Server.Protocol.Message;
using ProtoBuf;
using Server.Packet;
using RenderQueue = Server.Data.RenderQueue;
using RoleDataEx = AldaRix.GameLogic.Server.Data.RoleDataEx;
using AldaRix.GameLogic.Server.Templates;
using Loong.Game;
using QQ.SDK.V2;
using UnityEngineEx;

namespace AldaRix.GameLogic
{
}
