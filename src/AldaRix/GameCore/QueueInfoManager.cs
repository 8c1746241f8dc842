/*
 * Queues numeric gain notices and shows them one at a time as animated widgets attached to the
 * main camera, reusing widget objects from per-template pools. The Add methods enqueue ShowExpData
 * while fewer than MaxSave items wait. Update, called per frame, retires widgets whose end time
 * has passed and starts the next queued notice once the newest has been up longer than OneTime.
 * ShowQueueInfo turns a notice into glyph text by shifting character codes, and DirectShowText
 * fetches or creates a widget and plays its animation. Init must run first to fill the offsets and
 * limits.
 */
using ZalbeRia;

using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;

using Server;
using Server.Data;

using AldaRix.GameLogic;

using AldaRix.GameData;
using AldaRix.GameFramework;


namespace AldaRix.GameCore
{
    public class QueueInfoManager
    {
        /// <summary>
        /// Pending notices in arrival order, bounded by MaxSave in the Add methods.
        /// </summary>
        public static Queue<ShowExpData> mExpQueue = new Queue<ShowExpData>();

        /// <summary>
        /// Pools of hidden widgets keyed by animation path, which is the template passed to
        /// InitTemplate. Update refills a list only while it holds fewer than MaxCacheNum entries.
        /// </summary>
        public static Dictionary<string, List<QueueInfoObj>> TypeQueueInfoObjCache = new Dictionary<string, List<QueueInfoObj>>();

        /// <summary>
        /// Widgets on screen, oldest first, since DirectShowText appends.
        /// </summary>
        public static List<QueueInfoObj> ActiveQueueInfos = new List<QueueInfoObj>();


        /// <summary>
        /// Per-QueueInfoType offset added to every character of a notice. The offset itself, cast
        /// to char, also serves as a single glyph.
        /// </summary>
        public static Dictionary<int, int> FontIndexOffsetMap = new Dictionary<int, int>();
        public static Dictionary<int, int> SpecialCharIndexMap = new Dictionary<int, int>();

        public static int MaxShow; // 经验 最大显示数量

        public static int OneTime; // 经验，一次显示时间
        public static int MaxSave; // 保存的最大数量

        public static bool IsActive = true;

        public static int MaxCacheNum = 10; // 同类动画型，最大缓存数

        /// <summary>
        /// Must run before any notice is shown, since building text for a type missing from
        /// FontIndexOffsetMap throws. The map is cleared first so a second Init does not fail on
        /// duplicate keys.
        /// </summary>
        public static void Init()
        {
            FontIndexOffsetMap.Clear();
            FontIndexOffsetMap.Add((int)QueueInfoType.ExpChange, 100);
            FontIndexOffsetMap.Add((int)QueueInfoType.JinFenChange, 1300);
            FontIndexOffsetMap.Add((int)QueueInfoType.TaiLaShiLianJinFenChange, 1300);
            FontIndexOffsetMap.Add((int)QueueInfoType.QianNeng, 49);
            FontIndexOffsetMap.Add((int)QueueInfoType.ZQRongYao, 62);

            MaxShow = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.EXPMaxShow);
            OneTime = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.EXPOneTime);
            MaxSave = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.EXPMaxSave);
        }

        /// <summary>
        /// Destroys every active and pooled widget and drops queued notices. The pool lists stay in
        /// the dictionary, emptied, and DirectShowText reuses them.
        /// </summary>
        public static void Clear()
        {
            // 清除所有缓存
            for (int i = ActiveQueueInfos.Count - 1; i >= 0; --i)
            {
                QueueInfoObj QueueInfoObj = ActiveQueueInfos[i];
                if (QueueInfoObj.obj)
                    QueueInfoObj.obj.Destroy();
            }

            mExpQueue.Clear();
            ActiveQueueInfos.Clear();

            var QueueInfoObjEnum = TypeQueueInfoObjCache.GetEnumerator();
            while (QueueInfoObjEnum.MoveNext())
            {
                List<QueueInfoObj> DamageObjs = QueueInfoObjEnum.Current.Value;
                for (int i = 0; i < DamageObjs.Count; ++i)
                {
                    if (DamageObjs[i].obj)
                        DamageObjs[i].obj.Destroy();
                }
                DamageObjs.Clear();
            }
        }

        /// <summary>
        /// Ignored while BussinessOpView.HideUI is set. Turning off clears everything first, so
        /// queued notices are lost, and any exception is logged rather than thrown.
        /// </summary>
        public static void SetActive(bool Active)
        {
            if (BussinessOpView.HideUI)
            {
                return;
            }
            try
            {
                if (!Active)
                {
                    Clear();
                }

                IsActive = Active;
            }
            catch (Exception ex)
            {
                Debug.LogError("QueueInfoManager.cs  SetActive ex:" + Global.GetStackTraceString(ex));
            }
        }

        public static void Update()
        {
            if (!IsActive)
                return;

            // Walks backwards so RemoveAt does not skip entries. Expired widgets are hidden and
            // returned to their template's pool, or destroyed once that pool holds MaxCacheNum
            // items.
            for (int i = ActiveQueueInfos.Count - 1; i >= 0; --i)
            {
                QueueInfoObj expInfoObj = ActiveQueueInfos[i];

                if (expInfoObj.endTime < Time.milliseconds)
                {
                    ActiveQueueInfos.RemoveAt(i);

                    expInfoObj.SetActive(false);
                    var list = TypeQueueInfoObjCache[expInfoObj.template];

                    if (list.Count < MaxCacheNum)
                        list.Add(expInfoObj);
                    else if (expInfoObj.obj)
                        expInfoObj.obj.Destroy();
                }
            }


            // Without a main camera, expired widgets are still retired but nothing new starts.
            if (null == CameraManager.Instance.MainCamera)
                return;
            
            Vector3 position = CameraManager.Instance.MainCamera.position + CameraManager.Instance.MainCamera.forward * 10f;
            if (mExpQueue.Count > 0)
            {
                // With nothing on screen the next notice starts at once. Otherwise the loop
                // matches i = count - 1 only when 1 to MaxShow widgets are active, and starts
                // another notice once the newest has been up more than OneTime milliseconds. For
                // example, MaxShow 3 and OneTime 500 start a notice every 500 ms, each lasting
                // 1500 ms.
                if (0 == ActiveQueueInfos.Count)
                {
                    var curExpInfoObj = mExpQueue.Dequeue();
                    ShowQueueInfo(position, curExpInfoObj);
                }
                for (int i = 0; i < MaxShow; ++i)
                {
                    if (ActiveQueueInfos.Count == (i + 1))
                    {
                        if (Time.milliseconds - ActiveQueueInfos[i].startTime > OneTime)
                        {
                            var curExpInfoObj = mExpQueue.Dequeue();
                            ShowQueueInfo(position , curExpInfoObj);
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Adds are dropped silently once MaxSave notices are waiting. A hint equal to the JiFenemy
        /// reason swaps the second text's glyph in ShowQueueInfo.
        /// </summary>
        public static void AddExpChange(long NewExp, int Percent,int hint = 0)
        {
            if (mExpQueue.Count < MaxSave)
            {
                mExpQueue.Enqueue(new ShowExpData(NewExp,Percent, QueueInfoType.ExpChange , hint));
            }
        }

        public static void AddJiFenChange(long NewExp, int Percent)
        {
            if (mExpQueue.Count < MaxSave)
            {
                mExpQueue.Enqueue(new ShowExpData(NewExp, Percent, QueueInfoType.JinFenChange,0));
            }
        }

        public static void AddQianNeng(long NewValue)
        {
            if (mExpQueue.Count < MaxSave)
            {
                mExpQueue.Enqueue(new ShowExpData(NewValue, 0, QueueInfoType.QianNeng,0));
            }
        }

        public static void AddTaiLaShiLianJiFenChange(long addJiFen, int TeamPercent, int TaiLaShiLianType)
        {
            if (mExpQueue.Count < MaxSave)
            {
                ShowExpData showExpData = new ShowExpData(addJiFen, TeamPercent, QueueInfoType.TaiLaShiLianJinFenChange, 0);
                showExpData.TaiLaShiLianType = TaiLaShiLianType;
                mExpQueue.Enqueue(showExpData);
            }
        }

        /// <summary>
        /// The reason value is carried in TaiLaShiLianType, which ShowQueueInfo reads for
        /// ZQRongYao.
        /// </summary>
        public static void AddZQCityRongyaoChange(long addJiFen, int rongYaoType)
        {
            if (mExpQueue.Count < MaxSave)
            {
                ShowExpData showExpData = new ShowExpData(addJiFen, 0, QueueInfoType.ZQRongYao, 0);
                showExpData.TaiLaShiLianType = rongYaoType;
                mExpQueue.Enqueue(showExpData);
            }
        }


        /// <summary>
        /// Shifts every character in place by the type's offset: with the ExpChange offset of 100,
        /// '+' (43) becomes code 143 and '5' (53) becomes 153.
        /// </summary>
        static void ResetChar(StringBuilder sb, QueueInfoType type)
        {
            {
                var indexOffset = FontIndexOffsetMap[(int)type];
                for (int i = 0; i < sb.Length; ++i)
                {
                    sb[i] = (char)(sb[i] + indexOffset);
                }
            }
        }

        /// <summary>
        /// Same shift as ResetChar, but on a copy of a string. The type only chooses the offset, so
        /// callers may borrow another type's offset, as QianNeng and ZQRongYao use JinFenChange.
        /// </summary>
        public static string GetNumberStr(string strNumber, QueueInfoType type)
        {
            {

                var indexOffset = FontIndexOffsetMap[(int)type];

                char[] chars = strNumber.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    chars[i] = (char)(chars[i] + indexOffset);
                } 
                return new string(chars);
                 
            }
        }

        public static void ShowQueueInfo(Vector3 position, ShowExpData showExp, bool plusSymbol = false)
        {
            QueueInfoType showInfoType = showExp.ShowInfoType;

            long expValue = showExp.NewExp;
            int percent = showExp.ExpPercent;

            StringBuilder sb = new StringBuilder();
            // For ExpChange with value 250 and percent -5, "+250(-5%)" is built, then every
            // character, signs and brackets included, is shifted by 100. A percent of 0 adds no
            // bracket. The second text is a single glyph whose code is the offset itself.
            if (showInfoType == QueueInfoType.ExpChange || showInfoType == QueueInfoType.JinFenChange)
            {
                // 加号
                sb.Append('+');

                // 值
                sb.Append(expValue);

                if (percent > 0)
                {
                    sb.Append("(+" + percent.ToString() + "%)");
                }
                else if (percent < 0)
                {
                    sb.Append("(-" + (-percent).ToString() + "%)");
                }

                ResetChar(sb, showInfoType);
                StringBuilder sb2 = new StringBuilder();

                if(showExp.Hint == (int)TaiLaShiLianModule.AddScoreReason.JiFenemy)
                {
                    sb2.Insert(0, (char)FontIndexOffsetMap[(int)QueueInfoType.SpecialCharsFont]);
                }
                else
                {
                    sb2.Insert(0, (char)FontIndexOffsetMap[(int)showInfoType]);
                }

                DirectShowText(position, sb.ToString(), sb2.ToString(), showInfoType);
            }
            else if (showInfoType == QueueInfoType.TaiLaShiLianJinFenChange)
            {
                
                // Layout: an optional reason glyph (only when the reason's offset is positive),
                // the shifted "+value", this type's offset glyph, and for a positive percent a
                // fixed run of unshifted marker characters around the shifted "+percent".
                int addScoreType = showExp.TaiLaShiLianType;
                int fontIndexOffset = TaiLaShiLianModule.GetFontIndexOffsetMap((TaiLaShiLianModule.AddScoreReason)addScoreType);

                if (fontIndexOffset > 0)
                {
                    sb.Append((char)fontIndexOffset);
                }
                        sb.Append(GetNumberStr("+" + expValue, showInfoType));
                        sb.Append((char)FontIndexOffsetMap[(int)showInfoType]);
                        if (percent > 0)
                        {
                            sb.Append('!');
                            sb.Append('\u001F');
                            sb.Append(GetNumberStr("+" + percent, showInfoType));
                            sb.Append('&');
                            sb.Append('\"');
                        }
                DirectShowText(position, sb.ToString(), string.Empty, showInfoType);
            }
            else if (showInfoType == QueueInfoType.QianNeng)
            {
                // The glyph comes from the QianNeng offset, but the number is shifted with the
                // JinFenChange offset.
                sb.Append((char)FontIndexOffsetMap[(int)showInfoType]);
                sb.Append(GetNumberStr("+" + expValue, QueueInfoType.JinFenChange));
                DirectShowText(position, sb.ToString(), string.Empty, showInfoType);
            }
            else if(showInfoType == QueueInfoType.ZQRongYao)
            {
                StringBuilder sb2 = new StringBuilder();

                int addScoreType = showExp.TaiLaShiLianType;

                // The glyph offset comes from a module method called by name. When it is 0 or less
                // nothing is shown, although the notice has already left the queue.
                int fontIndexOffset = (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LuoLanChengZhanModule_New", "GetZQCityFontIndexOffsetMap", addScoreType);
                if (fontIndexOffset > 0)
                {
                    sb2.Append((char)fontIndexOffset);

                    sb2.Append(GetNumberStr("+" + expValue, QueueInfoType.JinFenChange));
                    DirectShowText(position, sb2.ToString(), string.Empty, showInfoType);
                }
                
            }

        }

        /// <summary>
        /// The type's animation data supplies both the pool key (AnimationPath) and the animation
        /// name. Pooled entries are popped from the end, and ones whose object or widget no longer
        /// exists are dropped.
        /// </summary>
        public static void DirectShowText(Vector3 position, string text, string text2, QueueInfoType type)
        {
            var DamageTipsAni = FlatBufferVO<DamageTipsAnimationVO>.Instance.GetData((int)type);

            List<QueueInfoObj> QueueInfoObjCache;
            if (!TypeQueueInfoObjCache.TryGetValue(DamageTipsAni.AnimationPath, out QueueInfoObjCache))
            {
                QueueInfoObjCache = new List<QueueInfoObj>();
                TypeQueueInfoObjCache.Add(DamageTipsAni.AnimationPath, QueueInfoObjCache);
            }

            QueueInfoObj newQueueInfoObj = null;
            while (QueueInfoObjCache.Count > 0)
            {
                newQueueInfoObj = QueueInfoObjCache[QueueInfoObjCache.Count - 1];
                QueueInfoObjCache.RemoveAt(QueueInfoObjCache.Count - 1);
                if (newQueueInfoObj.obj && newQueueInfoObj.widgetComponent)
                    break;
                newQueueInfoObj = null;
            }

            // If no usable cached object is found, the variable stays null and a new object is
            // built.
            if (null == newQueueInfoObj)
            {
                newQueueInfoObj = QueueInfoObj.GetNew();
                newQueueInfoObj.InitTemplate(DamageTipsAni.AnimationPath);
            }
            else
                newQueueInfoObj.SetActive(true);

            ActiveQueueInfos.Add(newQueueInfoObj);

            newQueueInfoObj.widgetComponent.PlayUMGAnimationByName(DamageTipsAni.Animation);
            newQueueInfoObj.bmText.text = text;
            newQueueInfoObj.bmText2.text = text2;

            newQueueInfoObj.startTime = Time.milliseconds;
            // A widget lives MaxShow × OneTime milliseconds, the span in which MaxShow notices
            // start one after another.
            newQueueInfoObj.endTime = Time.milliseconds + MaxShow * OneTime;

            // Both branches attach to the camera; only the local offset differs, with ExpChange at
            // (100, -15, 0) and the rest at (100, -20, -10).
            if (type == QueueInfoType.ExpChange)
            {
                newQueueInfoObj.obj.cachedTransform.AttachTo(CameraManager.Instance.MainCamera);
                newQueueInfoObj.obj.cachedTransform.localPosition = new Vector3(100, -15, 0);
            }
            else
            {
                newQueueInfoObj.obj.cachedTransform.AttachTo(CameraManager.Instance.MainCamera);
                newQueueInfoObj.obj.cachedTransform.localPosition = new Vector3(100, -20, -10);
            }

        }

    }

}
