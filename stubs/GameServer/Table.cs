// Stands in for the game server's own tables: what only the server holds (a role's attributes, a
// skill's damage rule, the monsters, NPCs and tasks of a map) as plain rows, one XML file a table
// in stubs/GameServer/Tables, one element a row, built into the program.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GameServer
{
    public static class Table
    {
        /// <summary>
        /// The rows of Tables/&lt;name&gt;.xml.
        /// </summary>
        public static List<XElement> Rows(string name)
        {
            using (var stream = typeof(Table).Assembly.GetManifestResourceStream("GameServer.Tables." + name + ".xml"))
                return XElement.Load(stream).Elements().ToList();
        }
    }
}
