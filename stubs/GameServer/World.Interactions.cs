// Stands in for the game server's interaction actions: each role's actions and its wheel's ring,
// kept in memory, and the answers about them. An action is a row of the server's own table
// (Tables/Interactions.xml): a row without goods is one a new role can use, its ring the first ten of
// them in the table's order; a row with goods is one a role unlocks by giving up that many of them.
// In the protocol's protobuf form:
//   CMD_SPR_SEND_INTERACTION      server: SCSendInteraction {roleID, actions (id and the two kept
//                                 lines), FirstTenActions (the ring)}, sent after CMD_PLAY_GAME's
//                                 answer and after each change below
//   CMD_SPR_USE_INTERACTION       client: CSUseInteraction {roleID, actionid (-1 stops), otherRoleid}
//                                 server: SCUseInteraction {roleID, actionid} to the roles on the user's
//                                 map; an action the role cannot use is not relayed.
//   CMD_SPR_UNLOCK_ACTION         client: CSUnlockAction {roleID, actionid}
//                                 server: SCUnlockAction {roleID, actionid, errorCode 0}, the goods
//                                 taken; refusals (errorCode): -1 the role already uses the action or
//                                 no goods unlock it, -2 the role holds fewer of the goods than unlock it
//   CMD_SPR_CHANGE_ACTION_INDEX   client: CSChangeActionIndex {roleID, actionids (the new ring)}
//                                 server: SCChangeActionIndex {roleID, errorCode 0}; refusals: -1 an
//                                 action the role does not use, -2 more than ten
//   CMD_SPR_CHANGE_ACTION_CONTENT client: CSChangeActionContent {roleID, actionid, actionstr, interactstr}
//                                 server: SCChangeActionContent {roleID, actionid, actionstr,
//                                 interactstr, errorCode 0}; refusal -1: an action the role does not use
//   CMD_SPR_RESET_INTERACTION     client: an empty body; server: the ring back to the table's, as
//                                 CMD_SPR_SEND_INTERACTION
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace GameServer
{
    public class RoleInteractions
    {
        /// <summary>
        /// The actions the role can use, with the lines kept on each.
        /// </summary>
        public List<InteractionInfo> Actions;

        /// <summary>
        /// The wheel's ring: at most ten of the actions, in its order.
        /// </summary>
        public List<int> Ring;
    }

    public partial class World
    {
        /// <summary>
        /// Each role's actions and ring, by role id.
        /// </summary>
        private readonly Dictionary<long, RoleInteractions> mInteractions = new Dictionary<long, RoleInteractions>();

        /// <summary>
        /// The actions a new role can use, in the table's order.
        /// </summary>
        private static int[] DefaultInteractions()
        {
            return Table.Rows("Interactions").Where(row => row.Attribute("Goods") == null).Select(row => (int)row.Attribute("ID")).ToArray();
        }

        private static List<int> DefaultRing()
        {
            return DefaultInteractions().Take(10).ToList();
        }

        private RoleInteractions InteractionsOf(Role role)
        {
            RoleInteractions kept;
            if (!mInteractions.TryGetValue(role.RoleID, out kept))
                mInteractions[role.RoleID] = kept = new RoleInteractions
                {
                    Actions = DefaultInteractions().Select(id => new InteractionInfo { id = id }).ToList(),
                    Ring = DefaultRing(),
                };
            return kept;
        }

        /// <summary>
        /// The actions the role can use and its ring, as the client reads them.
        /// </summary>
        private void SendInteractions(Connection c)
        {
            RoleInteractions kept = InteractionsOf(c.Role);
            var msg = new SCSendInteraction { roleID = c.Role.RoleID, actions = kept.Actions, FirstTenActions = kept.Ring };
            c.Send(TCPGameServerCmds.CMD_SPR_SEND_INTERACTION, DataHelper.ObjectToBytes(msg));
            Answered(c, TCPGameServerCmds.CMD_SPR_SEND_INTERACTION, "role " + c.Role.RoleID + "'s actions: " + string.Join(", ", kept.Actions.Select(a => a.id
                + (string.IsNullOrEmpty(a.actionstr) && string.IsNullOrEmpty(a.interactstr) ? "" : " (\"" + a.actionstr + "\", \"" + a.interactstr + "\")")))
                + "; ring: " + string.Join(", ", kept.Ring));
        }

        /// <summary>
        /// A role plays an action it can use, or stops one (-1); the roles on its map are told.
        /// </summary>
        private void UseInteraction(Connection c, CSUseInteraction req)
        {
            if (c.Role == null || req.roleID != c.Role.RoleID || (req.actionid != -1 && !InteractionsOf(c.Role).Actions.Any(a => a.id == req.actionid)))
            {
                Log("not answered: CMD_SPR_USE_INTERACTION of role " + req.roleID + ", action " + req.actionid + " from connection " + c.ID);
                return;
            }
            byte[] bytes = DataHelper.ObjectToBytes(new SCUseInteraction { roleID = req.roleID, actionid = req.actionid });
            var to = InGame().Where(x => x.Role.MapCode == c.Role.MapCode).ToList();
            foreach (var other in to)
                other.Send(TCPGameServerCmds.CMD_SPR_USE_INTERACTION, bytes);
            Answered(c, TCPGameServerCmds.CMD_SPR_USE_INTERACTION, "role " + req.roleID + " plays action " + req.actionid + ", relayed to " + to.Count + " clients");
        }

        /// <summary>
        /// A role gives up the goods the table names for an action and can use it from then on.
        /// </summary>
        private void UnlockAction(Connection c, CSUnlockAction req)
        {
            if (c.Role == null || req.roleID != c.Role.RoleID)
            {
                Log("not answered: CMD_SPR_UNLOCK_ACTION of role " + req.roleID + " from connection " + c.ID);
                return;
            }
            RoleInteractions kept = InteractionsOf(c.Role);
            XElement row = Table.Rows("Interactions").FirstOrDefault(r => (int)r.Attribute("ID") == req.actionid && r.Attribute("Goods") != null);
            int errorCode = 0;
            string why;
            if (row == null || kept.Actions.Any(a => a.id == req.actionid))
            {
                errorCode = -1;
                why = "refused " + errorCode + ": role " + c.Role.RoleID + (row == null ? ", no goods unlock action " : " already uses action ") + req.actionid;
            }
            else
            {
                int goodsID = (int)row.Attribute("Goods"), count = (int)row.Attribute("Count");
                int held = c.Role.Goods.Where(g => g.GoodsID == goodsID).Sum(g => g.GCount);
                if (held < count)
                {
                    errorCode = -2;
                    why = "refused " + errorCode + ": role " + c.Role.RoleID + " holds " + held + " of goods " + goodsID + ", action " + req.actionid + " takes " + count;
                }
                else
                {
                    for (int left = count; left > 0;)
                    {
                        GoodsData goods = c.Role.Goods.First(g => g.GoodsID == goodsID);
                        int taken = System.Math.Min(left, goods.GCount);
                        goods.GCount -= taken;
                        left -= taken;
                        if (goods.GCount == 0)
                            c.Role.Goods.Remove(goods);
                    }
                    kept.Actions.Add(new InteractionInfo { id = req.actionid });
                    why = "role " + c.Role.RoleID + " unlocks action " + req.actionid + " with " + count + " of goods " + goodsID + ", " + (held - count) + " left";
                }
            }
            c.Send(TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION, DataHelper.ObjectToBytes(new SCUnlockAction { roleID = c.Role.RoleID, actionid = req.actionid, errorCode = errorCode }));
            Answered(c, TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION, why);
            if (errorCode == 0)
                SendInteractions(c);
        }

        /// <summary>
        /// The ring in the order the client sent, of actions the role can use, at most ten.
        /// </summary>
        private void ChangeActionIndex(Connection c, CSChangeActionIndex req)
        {
            if (c.Role == null || req.roleID != c.Role.RoleID)
            {
                Log("not answered: CMD_SPR_CHANGE_ACTION_INDEX of role " + req.roleID + " from connection " + c.ID);
                return;
            }
            RoleInteractions kept = InteractionsOf(c.Role);
            List<int> ring = req.actionids ?? new List<int>();
            int errorCode = 0;
            string why;
            if (ring.Any(id => !kept.Actions.Any(a => a.id == id)))
            {
                errorCode = -1;
                why = "refused " + errorCode + ": role " + c.Role.RoleID + " does not use action " + ring.First(id => !kept.Actions.Any(a => a.id == id));
            }
            else if (ring.Count > 10)
            {
                errorCode = -2;
                why = "refused " + errorCode + ": role " + c.Role.RoleID + "'s ring of " + ring.Count + " actions, more than 10";
            }
            else
            {
                kept.Ring = ring;
                why = "role " + c.Role.RoleID + "'s ring: " + string.Join(", ", ring);
            }
            c.Send(TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX, DataHelper.ObjectToBytes(new SCChangeActionIndex { roleID = c.Role.RoleID, errorCode = errorCode }));
            Answered(c, TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX, why);
            if (errorCode == 0)
                SendInteractions(c);
        }

        /// <summary>
        /// The two lines of an action the role can use: the one said alone and the one said to another.
        /// </summary>
        private void ChangeActionContent(Connection c, CSChangeActionContent req)
        {
            if (c.Role == null || req.roleID != c.Role.RoleID)
            {
                Log("not answered: CMD_SPR_CHANGE_ACTION_CONTENT of role " + req.roleID + " from connection " + c.ID);
                return;
            }
            InteractionInfo action = InteractionsOf(c.Role).Actions.FirstOrDefault(a => a.id == req.actionid);
            var rsp = new SCChangeActionContent { roleID = c.Role.RoleID, actionid = req.actionid };
            string why;
            if (action == null)
            {
                rsp.errorCode = -1;
                why = "refused " + rsp.errorCode + ": role " + c.Role.RoleID + " does not use action " + req.actionid;
            }
            else
            {
                action.actionstr = req.actionstr;
                action.interactstr = req.interactstr;
                rsp.actionstr = req.actionstr;
                rsp.interactstr = req.interactstr;
                why = "role " + c.Role.RoleID + "'s action " + req.actionid + " says \"" + req.actionstr + "\", to another \"" + req.interactstr + "\"";
            }
            c.Send(TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_CONTENT, DataHelper.ObjectToBytes(rsp));
            Answered(c, TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_CONTENT, why);
        }

        /// <summary>
        /// The role's ring goes back to the table's; the client is told its actions again.
        /// </summary>
        private void ResetInteraction(Connection c)
        {
            if (c.Role == null)
            {
                Log("not answered: CMD_SPR_RESET_INTERACTION from connection " + c.ID);
                return;
            }
            RoleInteractions kept = InteractionsOf(c.Role);
            kept.Ring = DefaultRing();
            Answered(c, TCPGameServerCmds.CMD_SPR_RESET_INTERACTION, "role " + c.Role.RoleID + "'s ring back to " + string.Join(", ", kept.Ring) + ", told as CMD_SPR_SEND_INTERACTION");
            SendInteractions(c);
        }
    }
}
