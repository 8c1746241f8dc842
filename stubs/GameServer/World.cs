// Stands in for the game's login and game server: its accounts, roles and their positions, kept in
// memory, and the answer to each command, worked out from what the client sent and what it holds.
// Text bodies are fields joined by ':' (a negative first field is a refusal); protobuf bodies are the
// client's own Server.Data classes. A command it does not know is logged and left unanswered.
//
// Sign-in, in the protocol's text form:
//   CMD_LOGIN_ON2   client: verSign:uid:uname:unixSeconds:isAdult:token:serverID
//                   server: uid:uname:token:isAdult   (token: new for this sign-in, asked back in CMD_LOGIN_ON)
//   refusals: -1 no account name, -2 wrong protocol version or malformed, -3 another server's id.
//
// The role step, in the protocol's text form:
//   CMD_ROLE_LIST   client: uid:serverID
//                   server: count{:roleID:occupation:sex:level:name}   (count roles follow)
//   CMD_CREATE_ROLE client: uid:sex:occupation:name
//                   server: roleID:occupation:sex:level:name
//   refusals: -1 not signed in as uid, -2 malformed request, -3 name empty or taken.
// A new role's life is its occupation's in the server's own table (Tables/Occupations.xml).
//
// In the world: a role that enters the game (CMD_PLAY_GAME) and the roles already in the game on its
// map are told of each other (CMD_OTHER_ROLE); a client that has made another role's sprite asks
// where that role is (CMD_SPR_LOADALREADY); moves (CMD_SPR_MOVE) go to every client in the game and
// a move's end (CMD_MOVEEND) sets the role's position; a skill cast (CMD_SPR_ATTACK_MU3) goes to the
// roles on the caster's map (CMD_SPR_MAGICCODE) and hurts the monster it aims at (World.Monsters.cs,
// which also tells an entering role of the map's monsters and its attributes); a closed connection's
// role leaves the others' view (CMD_SPR_LEAVE); a text to check (CMD_TEXT_LEGAL_CHECK) passes when
// it is not empty.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace GameServer
{
    public class Account
    {
        public string UserID;
        public string UserName;
        public string Token;
        public int IsAdult;
        public readonly List<Role> Roles = new List<Role>();
    }

    public class Role
    {
        public long RoleID;
        public string Name;
        public int Sex;
        public int Occupation;
        public int Level = 1;
        public int MapCode;
        public int PosX;
        public int PosY;
        public int Direction;
        public long LifeV;
        public long MaxLifeV;
        /// <summary>
        /// The role's last move while it is under way (until CMD_MOVEEND), or null.
        /// </summary>
        public CSSpriteMoveData Moving;
        public List<GoodsData> Goods = new List<GoodsData>();
        public Dictionary<int, int> CommonParams = Enum.GetValues(typeof(RoleCommonUseIntParamsIndexs)).Cast<int>().Distinct().ToDictionary(k => k, k => 0);
        /// <summary>
        /// A new role's settings: the 3D view (ViewType 1) and a drag speed of 1.
        /// </summary>
        public PlayerSysSettingData Settings = new PlayerSysSettingData { medicineData = new MedicineData(), ViewType = 1, DragScreenSpeed = 1 };
        /// <summary>
        /// Set once the role has been in the game (CMD_PLAY_GAME).
        /// </summary>
        public bool Entered;

        public string ToFields()
        {
            return string.Join(":", RoleID, Occupation, Sex, Level, Name);
        }

        /// <summary>
        /// What another client in view is told of this role (CMD_OTHER_ROLE).
        /// </summary>
        public RoleDataMini ToMini(int zoneID)
        {
            return new RoleDataMini
            {
                RoleID = RoleID, RoleName = Name, RoleSex = Sex, Occupation = Occupation, Level = Level, ZoneID = zoneID,
                MapCode = MapCode, PosX = PosX, PosY = PosY, RoleDirection = Direction, LifeV = LifeV, MaxLifeV = MaxLifeV,
            };
        }
    }

    public partial class World
    {
        public const int VerSign = 20140624;

        /// <summary>
        /// This server's id, as the client's direct-connect setting names it.
        /// </summary>
        public readonly int ServerID;

        public World(int serverID)
        {
            ServerID = serverID;
        }

        /// <summary>
        /// Where a new role stands: map code and position in centimetres.
        /// </summary>
        public int StartMapCode = 1, StartPosX = 1050, StartPosY = 1050;

        /// <summary>
        /// What a new role carries in its bag: goods id and count.
        /// </summary>
        public int[][] StartGoods = { new[] { 1001, 1 }, new[] { 1002, 5 } };

        /// <summary>
        /// The day the server opened: the day it started.
        /// </summary>
        public readonly DateTime OpenDay = DateTime.Today;

        private readonly Dictionary<string, Account> mAccounts = new Dictionary<string, Account>();
        private readonly List<Connection> mConnections = new List<Connection>();
        private long mLastRoleID;
        private long mLastGoodsDbID;

        public static void Log(string text)
        {
            Console.WriteLine("GameServer: " + text);
            Console.Out.Flush();
        }

        private static void Answered(Connection c, TCPGameServerCmds cmd, string what)
        {
            Answered(c, cmd.ToString(), cmd, what);
        }

        /// <summary>
        /// name tells a command apart from the other names its number has (CMD_SPR_MOVE is also CMD_ACTION).
        /// </summary>
        private static void Answered(Connection c, string name, TCPGameServerCmds cmd, string what)
        {
            Log("answered " + name + " (" + (int)cmd + ") to connection " + c.ID + ": " + what);
        }

        public void Closed(Connection c)
        {
            lock (this)
            {
                mConnections.Remove(c);
                if (c.Playing)
                    foreach (var other in InView(c))
                        other.Send(TCPGameServerCmds.CMD_SPR_LEAVE, DataHelper.ObjectToBytes(new LeaveMsg { ID = c.Role.RoleID }));
            }
            Log("connection " + c.ID + " closed" + (c.Role != null ? " (role " + c.Role.RoleID + " at " + c.Role.MapCode + ":" + c.Role.PosX + "," + c.Role.PosY + ")" : ""));
        }

        public void Handle(Connection c, int cmd, byte[] body)
        {
            lock (this)
            {
                if (!mConnections.Contains(c))
                    mConnections.Add(c);
                string[] fields = new UTF8Encoding(false).GetString(body).Split(':');
                switch ((TCPGameServerCmds)cmd)
                {
                    case TCPGameServerCmds.CMD_LOGIN_ON2: LoginOn2(c, fields); return;
                    case TCPGameServerCmds.CMD_LOGIN_ON: LoginOn(c, DataHelper.BytesToObject<RoleLoginOnReq>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SYNC_EMPTY:
                        if (c.Account != null && fields[0] == c.Account.UserID)
                        {
                            c.Send(TCPGameServerCmds.CMD_SYNC_EMPTY, c.Account.UserID + ":" + DateTime.Now.Ticks);
                            Answered(c, TCPGameServerCmds.CMD_SYNC_EMPTY, "heartbeat of " + c.Account.UserID);
                            return;
                        }
                        break;
                    case TCPGameServerCmds.CMD_ROLE_LIST: RoleList(c, fields); return;
                    case TCPGameServerCmds.CMD_CREATE_ROLE: CreateRole(c, fields); return;
                    case TCPGameServerCmds.CMD_INIT_GAME: InitGame(c, DataHelper.BytesToObject<InitGameReq>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SYNC_TIME:
                        {
                            var req = DataHelper.BytesToObject<SyncTimeReq>(body, 0, body.Length);
                            var rsp = new SyncTimeRsp { roleId = req.roleId, oldTicks = req.ticks, serverTicks = DateTime.Now.Ticks };
                            c.Send(TCPGameServerCmds.CMD_SYNC_TIME, DataHelper.ObjectToBytes(rsp));
                            Answered(c, TCPGameServerCmds.CMD_SYNC_TIME, "server ticks " + rsp.serverTicks + " for client ticks " + rsp.oldTicks);
                            return;
                        }
                    case TCPGameServerCmds.CMD_PLAY_GAME:
                        {
                            var req = DataHelper.BytesToObject<CSPlayGameReq>(body, 0, body.Length);
                            if (c.Role == null || req.roleId != c.Role.RoleID)
                                break;
                            var rsp = new SCPlayGameRsp { roleId = c.Role.RoleID, firstEnter = (byte)(c.Role.Entered ? 0 : 1) };
                            c.Role.Entered = true;
                            c.Playing = true;
                            c.Send(TCPGameServerCmds.CMD_PLAY_GAME, DataHelper.ObjectToBytes(rsp));
                            Answered(c, TCPGameServerCmds.CMD_PLAY_GAME, "role " + rsp.roleId + " plays, first entry " + rsp.firstEnter);
                            SendTaskList(c);
                            EnterFight(c);
                            foreach (var other in InView(c))
                            {
                                TellOfRole(c, other.Role);
                                TellOfRole(other, c.Role);
                            }
                            TellOfNpcs(c);
                            SendInteractions(c);
                            return;
                        }
                    case TCPGameServerCmds.CMD_SPR_CHECK:
                        {
                            var req = DataHelper.BytesToObject<CheckMsgReq>(body, 0, body.Length);
                            var rsp = new CheckMsgRsp { flag = c.Role != null && req.roleId == c.Role.RoleID ? 0 : 1 };
                            c.Send(TCPGameServerCmds.CMD_SPR_CHECK, DataHelper.ObjectToBytes(rsp));
                            Answered(c, TCPGameServerCmds.CMD_SPR_CHECK, "heartbeat " + req.frameCount + " of role " + req.roleId + ", flag " + rsp.flag);
                            return;
                        }
                    case TCPGameServerCmds.CMD_SPR_MOVE: Move(c, DataHelper.BytesToObject<CSSpriteMoveData>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_FLY_STATE: RelayFlyState(c, DataHelper.BytesToObject<SpriteFlyStateData>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_ATTACK_MU3: Cast(c, DataHelper.BytesToObject<SpriteAttackData>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_COMPTASK: CompleteTask(c, DataHelper.BytesToObject<CSCompTask>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_SYNC_NPC_TALK: NpcTalk(c, DataHelper.BytesToObject<SyncNpcTalkReq>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC: TeleportNpc(c, DataHelper.BytesToObject<CS_NpcTeleportData>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_USE_INTERACTION: UseInteraction(c, DataHelper.BytesToObject<CSUseInteraction>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION: UnlockAction(c, DataHelper.BytesToObject<CSUnlockAction>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX: ChangeActionIndex(c, DataHelper.BytesToObject<CSChangeActionIndex>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_CONTENT: ChangeActionContent(c, DataHelper.BytesToObject<CSChangeActionContent>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_SPR_RESET_INTERACTION: ResetInteraction(c); return;
                    case TCPGameServerCmds.CMD_SPR_AUTOFIGHT: AutoFight(c, DataHelper.BytesToObject<CSAutoFight>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_TASK_ZHIXIAN_FINISH_LIST: NpcFinishedTasks(c, DataHelper.BytesToObject<CSNpcZhiXianFinishData>(body, 0, body.Length)); return;
                    case TCPGameServerCmds.CMD_MOVEEND:
                        {
                            var end = DataHelper.BytesToObject<SCMoveEnd>(body, 0, body.Length);
                            if (c.Role == null || end.RoleID != c.Role.RoleID)
                                break;
                            c.Role.PosX = end.ToMapX;
                            c.Role.PosY = end.ToMapY;
                            c.Role.Direction = end.ToDiection;
                            c.Role.Moving = null;
                            Log("CMD_MOVEEND (" + cmd + ") from connection " + c.ID + ": role " + end.RoleID + " stopped at " + end.ToMapX + "," + end.ToMapY);
                            return;
                        }
                    case TCPGameServerCmds.CMD_SPR_LOADALREADY:
                        {
                            var req = DataHelper.BytesToObject<LoadAlreadyDataReq>(body, 0, body.Length);
                            Role other = c.Role != null && req.RoleID == c.Role.RoleID ? InView(c).Select(x => x.Role).FirstOrDefault(r => r.RoleID == req.otherRoleID) : null;
                            if (other == null)
                                break;
                            CSSpriteMoveData move = other.Moving;
                            var rsp = new LoadAlreadyData
                            {
                                RoleID = other.RoleID, MapCode = other.MapCode, CurrentDirection = other.Direction,
                                CurrentX = move != null ? move.fromX : other.PosX, CurrentY = move != null ? move.fromY : other.PosY,
                                Action = move != null ? move.action : 0, ToX = move != null ? move.toX : -1, ToY = move != null ? move.toY : -1,
                                ExtAction = move != null ? move.extAction : 0, StartMoveTicks = move != null ? move.startMoveTicks : 0, PathString = move?.pathString,
                            };
                            c.Send(TCPGameServerCmds.CMD_SPR_LOADALREADY, DataHelper.ObjectToBytes(rsp));
                            Answered(c, nameof(TCPGameServerCmds.CMD_SPR_LOADALREADY), TCPGameServerCmds.CMD_SPR_LOADALREADY, "role " + other.RoleID + " at " + rsp.CurrentX + "," + rsp.CurrentY + (move != null ? ", moving to " + move.toX + "," + move.toY : ""));
                            return;
                        }
                    case TCPGameServerCmds.CMD_TEXT_LEGAL_CHECK:
                        {
                            // The client's handler takes a result of 0 as a refused text and any other as a passed one.
                            var req = DataHelper.BytesToObject<CSTextLegalCheck>(body, 0, body.Length);
                            var rsp = new SCTextLegalCheck { result = string.IsNullOrEmpty(req?.text) ? 0 : 1 };
                            c.Send(TCPGameServerCmds.CMD_TEXT_LEGAL_CHECK, DataHelper.ObjectToBytes(rsp));
                            Answered(c, TCPGameServerCmds.CMD_TEXT_LEGAL_CHECK, "text \"" + req?.text + "\", result " + rsp.result);
                            return;
                        }
                    case TCPGameServerCmds.CMD_SPR_CHAT:
                    case TCPGameServerCmds.CMD_SPR_CHAT_NEW:
                    case TCPGameServerCmds.CMD_SPR_CHATMAP:
                        if (c.Role != null)
                        {
                            Chat(c, (TCPGameServerCmds)cmd, DataHelper.BytesToObject<ChatMsgData>(body, 0, body.Length));
                            return;
                        }
                        break;
                }
                Log("not answered: " + (TCPGameServerCmds)cmd + " (" + cmd + ") from connection " + c.ID + ", " + body.Length + " bytes");
            }
        }

        private void LoginOn2(Connection c, string[] fields)
        {
            // verSign:uid:uname:unixSeconds:isAdult:token:serverID
            int result = 0, isAdult = 0;
            if (fields.Length < 7 || fields[0] != VerSign.ToString())
                result = -2;
            else if (string.IsNullOrEmpty(fields[1].Trim()))
                result = -1;
            else if (fields[6] != ServerID.ToString())
                result = -3;
            if (result < 0)
            {
                c.Send(TCPGameServerCmds.CMD_LOGIN_ON2, result.ToString());
                Answered(c, TCPGameServerCmds.CMD_LOGIN_ON2, "refused " + result);
                return;
            }
            int.TryParse(fields[4], out isAdult);
            string uid = fields[1].Trim();
            Account account;
            bool created = !mAccounts.TryGetValue(uid, out account);
            if (created)
                mAccounts[uid] = account = new Account { UserID = uid };
            account.UserName = fields[2].Trim();
            account.IsAdult = isAdult;
            account.Token = Guid.NewGuid().ToString("N");
            c.Send(TCPGameServerCmds.CMD_LOGIN_ON2, string.Join(":", account.UserID, account.UserName, account.Token, account.IsAdult));
            Answered(c, TCPGameServerCmds.CMD_LOGIN_ON2, "account " + uid + (created ? " (new)" : "") + " signed in, token " + account.Token);
        }

        private void LoginOn(Connection c, RoleLoginOnReq req)
        {
            Account account;
            bool known = req.userID != null && mAccounts.TryGetValue(req.userID, out account) && account.Token == req.userToken;
            var rsp = new RoleLoginOnRsp { userId = req.userID, result = known ? 1 : -1 };
            if (known)
                c.Account = mAccounts[req.userID];
            c.Send(TCPGameServerCmds.CMD_LOGIN_ON, DataHelper.ObjectToBytes(rsp));
            Answered(c, TCPGameServerCmds.CMD_LOGIN_ON, "account " + req.userID + ", result " + rsp.result);
        }

        private bool SignedInAs(Connection c, string uid)
        {
            return c.Account != null && c.Account.UserID == uid;
        }

        private void RoleList(Connection c, string[] fields)
        {
            string answer;
            if (!SignedInAs(c, fields[0]))
                answer = "-1";
            else
                answer = string.Join(":", new[] { c.Account.Roles.Count.ToString() }.Concat(c.Account.Roles.Select(r => r.ToFields())));
            c.Send(TCPGameServerCmds.CMD_ROLE_LIST, answer);
            Answered(c, TCPGameServerCmds.CMD_ROLE_LIST, answer);
        }

        private void CreateRole(Connection c, string[] fields)
        {
            // uid:sex:occupation:name
            int sex = -1, occupation = -1;
            string answer;
            if (!SignedInAs(c, fields[0]))
                answer = "-1";
            else if (fields.Length != 4 || !int.TryParse(fields[1], out sex) || !int.TryParse(fields[2], out occupation) || sex < 0 || occupation < 0)
                answer = "-2";
            else if (fields[3].Trim().Length == 0 || mAccounts.Values.Any(a => a.Roles.Any(r => r.Name == fields[3].Trim())))
                answer = "-3";
            else
            {
                var role = new Role
                {
                    RoleID = ++mLastRoleID, Name = fields[3].Trim(), Sex = sex, Occupation = occupation,
                    MapCode = StartMapCode, PosX = StartPosX, PosY = StartPosY,
                };
                role.LifeV = role.MaxLifeV = (long?)OccupationRow(occupation)?.Attribute("MaxLife") ?? 0;
                for (int i = 0; i < StartGoods.Length; i++)
                    role.Goods.Add(new GoodsData { Id = ++mLastGoodsDbID, GoodsID = StartGoods[i][0], GCount = StartGoods[i][1], BagIndex = i });
                c.Account.Roles.Add(role);
                answer = role.ToFields();
            }
            c.Send(TCPGameServerCmds.CMD_CREATE_ROLE, answer);
            Answered(c, TCPGameServerCmds.CMD_CREATE_ROLE, answer);
        }

        private void InitGame(Connection c, InitGameReq req)
        {
            // strValue: roleID|appVersion|sdkToken
            long roleID;
            Role role = null;
            if (c.Account != null && req.userId == c.Account.UserID && req.strValue != null && long.TryParse(req.strValue.Split('|')[0], out roleID))
                role = c.Account.Roles.FirstOrDefault(r => r.RoleID == roleID);
            RoleData data;
            if (role == null)
                data = new RoleData { RoleID = -1 };
            else
            {
                c.Role = role;
                data = new RoleData
                {
                    RoleID = role.RoleID, ZoneID = ServerID, RoleName = role.Name, RoleSex = role.Sex, OccupationID = role.Occupation, Level = role.Level,
                    MapCode = role.MapCode, PosX = role.PosX, PosY = role.PosY, RoleDirection = role.Direction,
                    LifeV = role.LifeV, MaxLifeV = role.MaxLifeV, NewLifeV = role.LifeV, NewMaxLifeV = role.MaxLifeV, GoodsDataList = role.Goods, sysSettingData = role.Settings,
                    KaiFuStartDay = OpenDay.ToString("yyyy-MM-dd"), RoleCommonUseIntPamams = role.CommonParams,
                };
            }
            c.Send(TCPGameServerCmds.CMD_INIT_GAME, DataHelper.ObjectToBytes(data));
            Answered(c, TCPGameServerCmds.CMD_INIT_GAME, role == null ? "no such role (" + req.strValue + ")"
                : "role " + role.RoleID + " occupation " + role.Occupation + " on map " + role.MapCode + " at " + role.PosX + "," + role.PosY + ", " + role.Goods.Count + " goods");
        }

        private IEnumerable<Connection> InGame()
        {
            return mConnections.Where(x => x.Playing);
        }

        /// <summary>
        /// The other connections in the game whose role is on this connection's role's map.
        /// </summary>
        private IEnumerable<Connection> InView(Connection c)
        {
            return InGame().Where(x => x != c && x.Role.MapCode == c.Role.MapCode);
        }

        private void TellOfRole(Connection c, Role role)
        {
            c.Send(TCPGameServerCmds.CMD_OTHER_ROLE, DataHelper.ObjectToBytes(role.ToMini(ServerID)));
            Log("told connection " + c.ID + " (role " + c.Role.RoleID + ") of role " + role.RoleID + " " + role.Name + " at " + role.PosX + "," + role.PosY + " (CMD_OTHER_ROLE)");
        }

        private void Move(Connection c, CSSpriteMoveData move)
        {
            if (c.Role == null || move.roleID != c.Role.RoleID)
            {
                Log("not answered: CMD_SPR_MOVE of role " + move.roleID + " from connection " + c.ID);
                return;
            }
            c.Role.PosX = move.toX;
            c.Role.PosY = move.toY;
            c.Role.Moving = move;
            var notify = new SCSpriteNotifyOtherMoveData
            {
                roleID = move.roleID, mapCode = c.Role.MapCode, action = move.action, toX = move.toX, toY = move.toY,
                extAction = move.extAction, fromX = move.fromX, fromY = move.fromY, pathString = move.pathString,
            };
            byte[] bytes = DataHelper.ObjectToBytes(notify);
            var to = InGame().ToList();
            foreach (var other in to)
                other.Send(TCPGameServerCmds.CMD_SPR_MOVE, bytes);
            Answered(c, nameof(TCPGameServerCmds.CMD_SPR_MOVE), TCPGameServerCmds.CMD_SPR_MOVE, "role " + move.roleID + " from " + move.fromX + "," + move.fromY + " to " + move.toX + "," + move.toY + ", relayed to " + to.Count + " clients"
                + (move.pathString == null ? "" : ", along cells " + string.Join(" ", Enumerable.Range(0, move.pathString.Count / 2).Select(k => move.pathString[2 * k] + "," + move.pathString[2 * k + 1]))));
        }

        /// <summary>
        /// A line said on the map (CMD_SPR_CHATMAP) goes to the roles on the speaker's map; other
        /// chat to every role in the game. Either way it goes out as CMD_SPR_CHAT, with the sender
        /// filled in from the speaker's role.
        /// </summary>
        private void Chat(Connection c, TCPGameServerCmds cmd, ChatMsgData msg)
        {
            msg.FromRoleID = c.Role.RoleID;
            msg.FromRoleName = c.Role.Name;
            msg.Occupation = c.Role.Occupation;
            msg.RoleSex = c.Role.Sex;
            msg.Level = c.Role.Level;
            msg.FromRoleZoneID = ServerID;
            msg.ChatSendTime = DateTime.Now.Ticks / 10000;
            byte[] bytes = DataHelper.ObjectToBytes(msg);
            var to = InGame().Where(x => cmd != TCPGameServerCmds.CMD_SPR_CHATMAP || x.Role.MapCode == c.Role.MapCode).ToList();
            foreach (var other in to)
                other.Send(TCPGameServerCmds.CMD_SPR_CHAT, bytes);
            Answered(c, cmd, "chat of role " + c.Role.RoleID + " on channel " + msg.ChatIndex + " \"" + msg.Content + "\", relayed as CMD_SPR_CHAT to " + to.Count + " clients");
        }

        /// <summary>
        /// A skill cast goes to the roles on the caster's map as CMD_SPR_MAGICCODE, from where the
        /// caster stood toward the point and target it aimed at; then it hits the monster it aimed
        /// at (World.Monsters.cs).
        /// </summary>
        private void Cast(Connection c, SpriteAttackData cast)
        {
            if (c.Role == null || cast.roleID != c.Role.RoleID)
            {
                Log("not answered: CMD_SPR_ATTACK_MU3 of role " + cast.roleID + " from connection " + c.ID);
                return;
            }
            byte[] bytes = DataHelper.ObjectToBytes(new SpriteMagicCodeData
            {
                roleID = cast.roleID, mapCode = c.Role.MapCode, RolePosX = cast.roleX, RolePosY = cast.roleY,
                targetPosX = cast.enemyX, targetPosY = cast.enemyY, attackRoleID = cast.enemy, magicCode = cast.magicCode,
            });
            var to = InGame().Where(x => x.Role.MapCode == c.Role.MapCode).ToList();
            foreach (var other in to)
                other.Send(TCPGameServerCmds.CMD_SPR_MAGICCODE, bytes);
            Answered(c, TCPGameServerCmds.CMD_SPR_ATTACK_MU3, "role " + cast.roleID + " casts skill " + cast.magicCode + " at " + cast.roleX + "," + cast.roleY
                + " toward " + cast.enemyX + "," + cast.enemyY + (cast.enemy > 0 ? " on " + cast.enemy : "") + ", relayed as CMD_SPR_MAGICCODE to " + to.Count + " clients");
            Hit(c, cast);
        }
    }
}
