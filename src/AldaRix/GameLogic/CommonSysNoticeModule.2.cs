using ZalbeRia;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
}
