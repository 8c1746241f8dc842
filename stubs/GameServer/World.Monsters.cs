// Stands in for the game's server: the monsters of each map, a role's attributes and the damage a
// skill cast does, all from the server's own tables (Tables/Monsters.xml, Skills.xml, Occupations.xml).
//
// A role that enters the game (CMD_PLAY_GAME) is told of each living monster on its map
// (CMD_SYSTEM_MONSTER, MonsterData) and of its attributes (CMD_SPR_GETATTRIB2, EquipPropsData_S2C).
// A cast (CMD_SPR_ATTACK_MU3) at a living monster on the caster's map within the skill's range, after
// the skill's cooldown, hurts it by the caster's attack times the skill's share plus the skill's
// addition, less the monster's defence, at least 1; the roles on the map are sent the attack result
// (CMD_SPR_ATTACK, SpriteAttackResultData) and the injury with the life left (CMD_SPR_INJURE,
// SpriteInjuredData). A monster whose life reaches 0 leaves their view (CMD_SPR_LEAVE) once its body's
// time is over, and is forgotten. Any other cast hurts nothing.
//
// A monster's id is MonsterIDBase plus its number: the block of sprite ids the client removes as a
// role or monster (GamePlayZone's CMD_OBJECTS_LEAVE), above every role id and apart from the NPCs'.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace GameServer
{
    public class Monster
    {
        public long RoleID;
        /// <summary>
        /// The monster's kind: its row in the client's Monsters.flat and in Tables/Monsters.xml.
        /// </summary>
        public int ExtensionID;
        public int MapCode;
        public int PosX;
        public int PosY;
        public long LifeV;
        public long MaxLifeV;
        public int Defense;
        public int Level;
        /// <summary>
        /// How long its body lies once it dies, in ms.
        /// </summary>
        public int BodyTime;
        /// <summary>
        /// Runs the leave once the body's time is over.
        /// </summary>
        public Timer Body;

        public MonsterData ToData()
        {
            return new MonsterData
            {
                RoleID = RoleID, ExtensionID = ExtensionID, PosX = PosX, PosY = PosY, LifeV = LifeV, MaxLifeV = MaxLifeV, Level = Level,
            };
        }
    }

    public partial class World
    {
        public const long MonsterIDBase = 0x7F400000L;

        private readonly List<Monster> mMonsters = Table.Rows("Monsters").Select((row, n) => new Monster
        {
            RoleID = MonsterIDBase + n + 1, ExtensionID = (int)row.Attribute("ID"), MapCode = (int)row.Attribute("MapCode"),
            PosX = (int)row.Attribute("PosX"), PosY = (int)row.Attribute("PosY"), LifeV = (long)row.Attribute("MaxLife"), MaxLifeV = (long)row.Attribute("MaxLife"),
            Defense = (int)row.Attribute("Defense"), Level = (int)row.Attribute("Level"), BodyTime = (int)row.Attribute("BodyTime"),
        }).ToList();

        /// <summary>
        /// When each role last cast each skill out of its cooldown (role id, skill id), in ms.
        /// </summary>
        private readonly Dictionary<Tuple<long, int>, long> mLastCasts = new Dictionary<Tuple<long, int>, long>();

        private static XElement OccupationRow(int occupation)
        {
            return Table.Rows("Occupations").FirstOrDefault(o => (int)o.Attribute("ID") == occupation);
        }

        /// <summary>
        /// A role that has entered the game is told of the living monsters on its map and of its own
        /// attributes.
        /// </summary>
        private void EnterFight(Connection c)
        {
            foreach (var monster in mMonsters.Where(m => m.MapCode == c.Role.MapCode && m.LifeV > 0))
            {
                c.Send(TCPGameServerCmds.CMD_SYSTEM_MONSTER, DataHelper.ObjectToBytes(monster.ToData()));
                Log("told connection " + c.ID + " (role " + c.Role.RoleID + ") of monster " + monster.RoleID + " (kind " + monster.ExtensionID + ") at "
                    + monster.PosX + "," + monster.PosY + ", life " + monster.LifeV + "/" + monster.MaxLifeV + " (CMD_SYSTEM_MONSTER)");
            }
            SendAttributes(c);
        }

        /// <summary>
        /// The role's attributes from its occupation's row: the four base attributes, its life, attack
        /// and defence.
        /// </summary>
        private void SendAttributes(Connection c)
        {
            XElement row = OccupationRow(c.Role.Occupation);
            if (row == null)
            {
                Log("not answered: attributes of role " + c.Role.RoleID + ", no occupation " + c.Role.Occupation + " in the server's table");
                return;
            }
            var data = new EquipPropsData_S2C
            {
                RoleID = c.Role.RoleID, Strength = (int)row.Attribute("Strength"), Intelligence = (int)row.Attribute("Intelligence"),
                Dexterity = (int)row.Attribute("Dexterity"), Constitution = (int)row.Attribute("Constitution"),
            };
            data.FinalStrength = data.Strength;
            data.FinalIntelligsence = data.Intelligence;
            data.FinalDexterity = data.Dexterity;
            data.FinalConstitution = data.Constitution;
            data.SetValueInPeoperty((int)ExtComponentProps.EX_PROP_HP, c.Role.MaxLifeV);
            foreach (var prop in new[] { ExtProp.MinAttack, ExtProp.MaxAttack })
                data.SetValueInPeoperty((int)prop, (int)row.Attribute("Attack"));
            foreach (var prop in new[] { ExtProp.MinDefense, ExtProp.MaxDefense })
                data.SetValueInPeoperty((int)prop, (int)row.Attribute("Defense"));
            c.Send(TCPGameServerCmds.CMD_SPR_GETATTRIB2, DataHelper.ObjectToBytes(data));
            Answered(c, nameof(TCPGameServerCmds.CMD_SPR_GETATTRIB2), TCPGameServerCmds.CMD_SPR_GETATTRIB2, "attributes of role " + c.Role.RoleID + ": strength " + data.Strength
                + ", intelligence " + data.Intelligence + ", dexterity " + data.Dexterity + ", constitution " + data.Constitution
                + ", life " + c.Role.MaxLifeV + ", attack " + row.Attribute("Attack").Value + ", defence " + row.Attribute("Defense").Value);
        }

        /// <summary>
        /// A cast at a monster: the hit, or why it hurts nothing.
        /// </summary>
        private void Hit(Connection c, SpriteAttackData cast)
        {
            string what = "role " + cast.roleID + "'s skill " + cast.magicCode;
            XElement skill = Table.Rows("Skills").FirstOrDefault(s => (int)s.Attribute("ID") == cast.magicCode);
            Monster monster = mMonsters.FirstOrDefault(m => m.RoleID == cast.enemy && m.MapCode == c.Role.MapCode && m.LifeV > 0);
            if (skill == null)
            {
                Log(what + " hurts nothing: no such skill in the server's table");
                return;
            }
            long now = Environment.TickCount, last;
            var key = Tuple.Create(c.Role.RoleID, cast.magicCode);
            if (mLastCasts.TryGetValue(key, out last) && now - last < (int)skill.Attribute("CoolDown"))
            {
                Log(what + " hurts nothing: cooling down, " + (now - last) + " of " + skill.Attribute("CoolDown").Value + " ms");
                return;
            }
            mLastCasts[key] = now;
            if (monster == null)
            {
                Log(what + " hurts nothing: no living monster " + cast.enemy + " on map " + c.Role.MapCode);
                return;
            }
            double distance = Math.Sqrt((double)(monster.PosX - c.Role.PosX) * (monster.PosX - c.Role.PosX) + (double)(monster.PosY - c.Role.PosY) * (monster.PosY - c.Role.PosY));
            if (distance > (int)skill.Attribute("Range"))
            {
                Log(what + " hurts nothing: monster " + monster.RoleID + " is " + (int)distance + " away, out of range " + skill.Attribute("Range").Value);
                return;
            }

            XElement occupation = OccupationRow(c.Role.Occupation);
            long attack = occupation != null ? (long)occupation.Attribute("Attack") : 0;
            long damage = Math.Max(1, attack * (long)skill.Attribute("Share") / 100 + (long)skill.Attribute("Addition") - monster.Defense);
            long really = Math.Min(damage, monster.LifeV);
            monster.LifeV -= really;

            var result = new SpriteAttackResultData { RootRoleID = c.Role.RoleID, ActorID = c.Role.RoleID, TargetID = monster.RoleID, SkillID = cast.magicCode, EffectLifeV = damage, Damage = true };
            var injury = new SpriteInjuredData
            {
                attackerRoleID = c.Role.RoleID, injuredRoleID = monster.RoleID, injure = damage, really_injure = really, injuredRoleLife = monster.LifeV,
                attackerLevel = c.Role.Level, skillID = cast.magicCode,
            };
            var to = InGame().Where(x => x.Role.MapCode == monster.MapCode).ToList();
            foreach (var other in to)
            {
                other.Send(TCPGameServerCmds.CMD_SPR_ATTACK, DataHelper.ObjectToBytes(result));
                other.Send(TCPGameServerCmds.CMD_SPR_INJURE, DataHelper.ObjectToBytes(injury));
            }
            Log(what + " hits monster " + monster.RoleID + " for " + damage + " (attack " + attack + " x " + skill.Attribute("Share").Value + "% + " + skill.Attribute("Addition").Value
                + " - defence " + monster.Defense + "), life " + monster.LifeV + "/" + monster.MaxLifeV + ", sent CMD_SPR_ATTACK (102) and CMD_SPR_INJURE (103) to " + to.Count + " clients");
            if (monster.LifeV > 0)
                return;
            Log("monster " + monster.RoleID + " dies, its body lies " + monster.BodyTime + " ms");
            monster.Body = new Timer(_ => Leave(monster), null, monster.BodyTime, Timeout.Infinite);
        }

        /// <summary>
        /// A dead monster's body leaves the view of the roles on its map, and the server forgets it.
        /// </summary>
        private void Leave(Monster monster)
        {
            lock (this)
            {
                mMonsters.Remove(monster);
                monster.Body.Dispose();
                byte[] bytes = DataHelper.ObjectToBytes(new LeaveMsg { ID = monster.RoleID, GSpriteTypes = (int)GSpriteTypes.Monster });
                var to = InGame().Where(x => x.Role.MapCode == monster.MapCode).ToList();
                foreach (var other in to)
                    other.Send(TCPGameServerCmds.CMD_SPR_LEAVE, bytes);
                Log("monster " + monster.RoleID + "'s body is gone, sent CMD_SPR_LEAVE (112) to " + to.Count + " clients");
            }
        }
    }
}
