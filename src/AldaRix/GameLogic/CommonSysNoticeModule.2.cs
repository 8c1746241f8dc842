using ZalbeRia;
using AldaRix.GameFramework;
using Server.ServiceProtocol;
using TableConfig;
using Server.Data;

namespace AldaRix.GameLogic
{
}
