using AldaRix.Network;
using Server.Data;


namespace AldaRix.GameLogic
{
}
