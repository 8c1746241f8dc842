using AldaRix.GameLogic.Server.Data;
using AldaRix.GameLogic.Server.Defines;
using AldaRix.Network;
using Server.Data;


namespace AldaRix.GameLogic
{
}
