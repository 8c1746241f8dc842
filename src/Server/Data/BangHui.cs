/*
 * Protobuf contracts for BangHui enemy lists, league records and level-change notices, made of
 * plain fields and one enum view. The numbers in ProtoMember set the wire tags, so renumbering a
 * member changes the format that other peers decode.
 */
using Server.Tools;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
   [ProtoContract]
    public class BangHuiEnemyData
    {
        [ProtoMember(1)]
        public int nEnemyBHID = 0;

        [ProtoMember(2)]
        public int nZoneID = 0;

        [ProtoMember(3)]
        public string strWarTime = "";

        [ProtoMember(4)]
        public int nRelationShip = 0;//见BangHuiRelationShip

        [ProtoMember(5)]
        public long lID = 0;

        [ProtoMember(6)]
        public string strBHName = "";

        /// <summary>
        /// Enum view of nRelationShip with no ProtoMember, so only the int is serialized. An int
        /// that matches no enum member still casts to an unnamed value without error.
        /// </summary>
        public BangHuiRelationShip RelationShip
        {
            get
            {
                return (BangHuiRelationShip)nRelationShip;
            }
        }
    }

    [ProtoContract]
    public class  BangHuiEnemyListData
    {
        [ProtoMember(1)]
        public int nBHID = 0;

        [ProtoMember(2)]
        public int nZoneID = 0;

        /// <summary>
        /// Starts as an empty list, so a new instance can be iterated without a null check.
        /// </summary>
        [ProtoMember(3)]
        public List<BangHuiEnemyData> listBangHuiEnemyData = new List<BangHuiEnemyData>();

    }

    [ProtoContract]
    public class BangHuiLeagueData
    {
        [ProtoMember(1)]
        public long lLeagueID = 0;

        [ProtoMember(2)]
        public long lRequestRoleID = 0;

        [ProtoMember(3)]
        public long lResposeRoleID = 0;

        [ProtoMember(4)]
        public long lLeagueTime = 0;

        [ProtoMember(5)]
        public int nLeagueState = 0;

        [ProtoMember(6)]
        public string strRequestBHName = "";

        [ProtoMember(7)]
        public string strResposeBHName = "";

        /// <summary>
        /// Also starts empty, so a league record with no enemy names holds an empty list rather
        /// than null.
        /// </summary>
        [ProtoMember(8)]
        public List<string> listBangHuiEnemyName = new List<string>();

        [ProtoMember(9)]
        public long lRequestBHID = 0;

        [ProtoMember(10)]
        public long lResposeBHID = 0; 

        [ProtoMember(11)]
        public int nZoneID = 0;

    }

    [ProtoContract]
    public class BangHuiJuanLevelChanged
    {
        [ProtoMember(1)]
        public long roleId;
        [ProtoMember(2)]
        public int BHLv;
    }
}
