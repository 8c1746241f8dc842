/*
 * Logic module type deriving from LogicModuleBase, adding no members.
 */
using ZalbeRia;
using AldaRix.Network;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using AldaRix.GameFramework;

using Server.Data;

namespace AldaRix.GameLogic
{
	public class XingHunBagModule : LogicModuleBase
	{
	}

}
