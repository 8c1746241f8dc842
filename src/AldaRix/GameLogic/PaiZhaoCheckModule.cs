/*
 * Decides which photo spots on the current map the player can photograph and sets the state of
 * each spot's location icons. GetCurrentMapInfo loads the PhotoInfoVO rows for mCurMapCode: type 1
 * rows go into photoInfoConfigs, and other rows write their ID onto a location sprite.
 * CheckPaiZhaoArea compares the leader's position with each spot by squared distance, sets icon
 * states and keeps PhotoIDCanTake up to date. In task mode, set by SetPoint, it also tests one
 * configured point. InitGuanJingDian, subscribed by StartObserver, creates the location sprites
 * when a system-open event contains 10899, then loads map info and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ProtoBuf;
using ZalbeRia;
using AldaRix.Network;
using Server.Tools;
namespace AldaRix.GameLogic
{
    /// <summary>
    /// 关键怪摄影检测模块；
    /// 根据拍照次数物品数据等，确认是否可以显示关键怪头像；
    /// 根据玩家自身坐标，距离关键怪距离，确认是否处于可拍照范围内；
    /// </summary>
    public class PaiZhaoCheckModule : LogicModuleBase
    {
        /// <summary>
        /// When false, CheckPaiZhaoArea returns at once, so icons and PhotoIDCanTake stay as they
        /// were.
        /// </summary>
        public bool mIsCanTick = true;
        public bool IsCanTick
        {
            get
            {
                return mIsCanTick;
            }
            set
            {
                mIsCanTick = value;
            }
        }

        /// <summary>
        /// SetPoint sets this to 2, and only SetPaiZhaoState(false) resets it to 1.
        /// </summary>
        public int mPhotoType = 1;//1表示普通拍照，2表示任务拍照
        public int mCurMapCode = -1;
        public int CurMapCode
        {
            get
            {
                // A value of 0 or below, including the initial -1, falls back to the role's
                // MapCode and caches it.
                if (mCurMapCode <= 0)
                    mCurMapCode = Global.Data.roleData.MapCode;
                return mCurMapCode;
            }
            set
            {
                // Both lists are cleared first because GetCurrentMapInfo only appends; otherwise
                // the previous map's spots would remain.
                photoInfoConfigs.Clear();
                PhotoIDCanTake.Clear();
                mCurMapCode = value;
                GetCurrentMapInfo();
            }
        }
        public List<PhotoInfoVO> photoInfoConfigs = new List<PhotoInfoVO>();
        public List<int> PhotoIDCanTake = new List<int>();

        public Vector3Int CenterPoint;
        /// <summary>
        /// This is a squared radius so it can be compared with sqrMagnitude without taking a square
        /// root.
        /// </summary>
        public int CurrentRadiusSQ;
        public int CurrentPhotoID;
        public int CurrentLocationID;



        public void GetCurrentMapInfo() 
        {
            ConfigVO<PhotoInfoVO>.Instance.Init();
            var v = ConfigVO<PhotoInfoVO>.Instance.GetEnumerator();
            while (v.MoveNext())
            {
                PhotoInfoVO vo = v.Current.Value;
                // Reads the field, not CurMapCode, so a non-positive value is not replaced by the
                // role's map here.
                if (vo.mapID != mCurMapCode)
                    continue;
                if (vo.Type == 1)
                {
                    photoInfoConfigs.Add(vo);
                }
                else
                {
                    // Non-type-1 rows are not added to the list. Their ID goes onto the sprite of
                    // the first LocationID only, so that sprite must already exist in
                    // ObjectsManager.
                    ObjectsManager.FindGuanJingDian(vo.LocationID[0]).PhotoID = vo.ID;
                }
            }
        }

        public int LastCheckTime = 0;
        public void CheckPaiZhaoArea(bool CheckTime = false)
        {
            if (!mIsCanTick)
                return;
            // With CheckTime true, a call within 500 ms of the last check is dropped. For example,
            // with the last check at 1000, a call at 1400 is skipped and one at 1500 runs. Calls
            // without the flag still update LastCheckTime.
            if (CheckTime && (Time.milliseconds - LastCheckTime) < 500)
                return;
            LastCheckTime = Time.milliseconds;
            Vector3 vTmp;
            Vector3 center = GameInstance.Game.GameScene.Leader.RootTrans.position;
            GuanJingDianSprite guanjingdian;
            float maxSqr;
            bool isnear;
            bool iscanshot;
            foreach (var photinfo in photoInfoConfigs)
            {
                vTmp = center - (Vector3)photinfo.CenterPoint;
                isnear = true;
                iscanshot = true;
                maxSqr = photinfo.radiusSQ;
                // Outside the radius means neither near nor shootable. At exactly the radius the
                // spot still counts as near.
                if (vTmp.sqrMagnitude > maxSqr)
                {
                    isnear = false;
                    iscanshot = false;
                }

                if (isnear)
                {
                    // Inside the radius, each location shows icon 1 if its own distance check
                    // passes and 3 otherwise. One failing location makes the whole spot
                    // unshootable.
                    for (int i = 0; i < photinfo.LocationID.Length; i++)
                    {
                        guanjingdian = ObjectsManager.FindGuanJingDian(photinfo.LocationID[i]);
                        if (guanjingdian.CheckHeadIconDistance())
                            guanjingdian.ShowIcon(1);
                        else
                        {
                            guanjingdian.ShowIcon(3);
                            iscanshot = false;
                        }
                    }
                }
                else
                {
                    // Outside the radius, icons show 2 or 3, and iscanshot is already false.
                    for (int i = 0; i < photinfo.LocationID.Length; i++)
                    {
                        guanjingdian = ObjectsManager.FindGuanJingDian(photinfo.LocationID[i]);
                        if (guanjingdian.CheckHeadIconDistance())
                            guanjingdian.ShowIcon(2);
                        else
                            guanjingdian.ShowIcon(3);
                    }
                }
                // Removing before adding keeps at most one entry per ID across repeated ticks.
                PhotoIDCanTake.Remove(photinfo.ID);
                if (iscanshot)
                    PhotoIDCanTake.Add(photinfo.ID);
            }
            //任务拍照
            if (mPhotoType == 2)
            {
                // Uses the point set by SetPoint. Its strict less-than excludes a distance equal
                // to the radius, unlike the spot loop above.
                vTmp = center - (Vector3)CenterPoint;
                PhotoIDCanTake.Remove(CurrentPhotoID);
                var _g = ObjectsManager.FindGuanJingDian(CurrentLocationID);
                _g.CheckHeadIconDistance();
                if (vTmp.sqrMagnitude < CurrentRadiusSQ)
                {
                    PhotoIDCanTake.Add(CurrentPhotoID);
                }
            }
        }

        /// <summary>
        /// Hides every location sprite held by ObjectsManager, not only those of the spots in
        /// photoInfoConfigs.
        /// </summary>
        public void OnTakingPhoto()
        {
            var it = ObjectsManager.GetGuanJingDianEnumerator();
            while (it.MoveNext())
            {
                it.Current.Value.HideObject();
            }
        }

        public void SetPaiZhaoState(bool isInPaiZhao)
        {
            // PhotoIDCanTake is cleared whether entering or leaving, so the next CheckPaiZhaoArea
            // rebuilds it.
            if (!isInPaiZhao)
                mPhotoType = 1;
            var it = ObjectsManager.GetGuanJingDianEnumerator();
            while (it.MoveNext())
            {
                it.Current.Value.SetPaiZhaoState(isInPaiZhao);
            }
            PhotoIDCanTake.Clear();
        }

        public void SetPoint(int photoID, int npcid)
        {
            mPhotoType = 2;
            // The config lookup result is used directly, so photoID must exist in PhotoInfoVO.
            PhotoInfoVO _photoinfo = ConfigVO<PhotoInfoVO>.Instance.GetData(photoID);
            CenterPoint = _photoinfo.CenterPoint;
            CurrentRadiusSQ = _photoinfo.radiusSQ;
            CurrentPhotoID = photoID;
            CurrentLocationID = npcid;
        }

        /// <summary>
        /// Lets Clear unsubscribe only while a subscription is active.
        /// </summary>
        public bool registered = false;
        public void StartObserver()
        {
            UIEventCenter.Instance.RegisterObserver(EventType.SystemOpenMsg, InitGuanJingDian);
            registered = true;
        }

        public void Clear()
        {
            photoInfoConfigs.Clear();
            PhotoIDCanTake.Clear();
            if (registered)
            {
                UIEventCenter.Instance.UnRegisterObserver(EventType.SystemOpenMsg, InitGuanJingDian);
                registered = false;
            }
        }

        public void InitGuanJingDian(EventObject obj)
        {
            DefaultEventObject defaultEventObject = obj as DefaultEventObject;
            if (defaultEventObject != null)
            {
                if (defaultEventObject.Param != null && defaultEventObject.Param.Length > 0)
                {
                    List<int> alertIDList = defaultEventObject.Param[0] as List<int>;
                    if (alertIDList != null)
                    {
                        // Any other event leaves the handler subscribed. On a match it uses the
                        // scene's MapCode and starts one sprite per PhotoLocationVO on that map.
                        if (alertIDList.Contains(10899))
                        {
                            mCurMapCode = GameInstance.Game.GameScene.MapCode;
                            Dictionary<int, PhotoLocationVO> _newDic = ConfigVO<PhotoLocationVO>.Instance.GetData();
                            var v = _newDic.GetEnumerator();
                            while (v.MoveNext())
                            {
                                PhotoLocationVO locationVO = v.Current.Value;
                                if (locationVO.MapID != mCurMapCode)
                                    continue;

                                GuanJingDianSprite vo = new GuanJingDianSprite(locationVO);
                                ObjectsManager.Add(vo);
                                vo.Start();
                            }
                            // Runs after the sprites are added because non-type-1 rows look up
                            // sprites by location id.
                            GetCurrentMapInfo();

                            // Unsubscribing here makes the setup run once per StartObserver.
                            UIEventCenter.Instance.UnRegisterObserver(EventType.SystemOpenMsg, InitGuanJingDian);
                            registered = false;
                        }
                    }
                }
            }
        }
    }
}
