using System;
using ZalbeRia;

using AldaRix.GameModules;
using AldaRix.GameLogic;
using AldaRix.Common;
using AldaRix.GameData;
using AldaRix.GameUI;
using Object = ZalbeRia.Object;

namespace AldaRix.GameCore
{
	public class PreviewGameScene	
	{
		/// <summary>
		/// Stays null until a map is assigned.
		/// </summary>
		public GMapData CurrentMapData = null;
	}

}
