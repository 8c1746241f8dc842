/*
 * Applies character-customization edits: MeshModifyManager sends keyed slider values, looked up in
 * the ResourceVO config, to a body Animation and an optional face Animation. It also swaps the
 * hair skeletal mesh by loading an asset whose name is built from a hair template and an ear
 * resource name. The hair state lives in fields shared by Set, RefreshHair and the asynchronous
 * load callbacks: the last template, ear key, transparency, color string and pending load handle.
 * A transparency or color change is applied at once when no load is pending; otherwise the load
 * callback applies it. PinchChildItem and PinchParentItem hold edit values per category, and Queue
 * keeps deep-copied snapshots of them as an undo/redo history whose cursor is mLength.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;
using AldaRix.GameData;

namespace AldaRix.GameLogic
{
    public class MeshModifyManager
    {
        public Animation mAnimation;
        public Animation mFaceAnimation;
        public AssambledMeshComponent mAssambledMeshComponent;

        public bool SupportDissvole = false;

        /// <summary>
        /// Invoked at the end of Set whenever a mesh component is attached, whatever the resource
        /// type, even while a hair load is still pending.
        /// </summary>
        public Action OnChangeOffset;

        /// <summary>
        /// Key of the last type 9 resource passed to Set; 0 means none yet, so the hair paths fall
        /// back to the second id in the ZHDefaultHair list.
        /// </summary>
        public int mLastEarKey = 0;

        /// <summary>
        /// The unformatted hair template, still holding its {0} slot; comparing against it lets a
        /// repeated type 4 call with the same template only update transparency.
        /// </summary>
        public string mLastResourceName;
        /// <summary>
        /// Pipe-separated color string; its first four segments go to HairColor, RimLightColor,
        /// Highlight1Color and Highlight2Color in that order, and null means no color has been set.
        /// </summary>
        public string mLastFairColor;
        public float mHairTransparency;

		public GameFramework.DispatcherTimer mDissolveTimer;

        public Dictionary<int, float> mDefaultBoundRadiusMap = new Dictionary<int, float>();

        /// <summary>
        /// Handle of the pending hair load, 0 when none. Each new hair load stops the pending one
        /// first, and every callback resets it to 0, so a non-zero value means a callback will
        /// still apply transparency and color.
        /// </summary>
        long mHairLoadingHandler = 0;

        Fashion3DVO mHeadVO;
        /// <summary>
        /// Computed once in the constructor: true only for a Warlock role whose used type 1 fashion
        /// reports hide type 3 for the role's sex; it makes type 4 loads in Set use the trimmed
        /// resource name.
        /// </summary>
        bool bNeedFixHair = false;
        /// <summary>
        /// data may be null; then no fashion is checked and bNeedFixHair stays false.
        /// </summary>
        public MeshModifyManager(Animation inAnimation, AssambledMeshComponent assembleMeshComponent, RoleData data, Animation inFaceAnimation = null)
        {
            mAnimation = inAnimation;
            mAssambledMeshComponent = assembleMeshComponent;
            mFaceAnimation = inFaceAnimation;
            if(data != null && data.Occupation == (int)Occupation.Warlock)
            {
                mHeadVO = LeaderDataHelper.GetUsedFashionByType(1, data);
                if(mHeadVO != null)
                {
                    bNeedFixHair = mHeadVO.GetHideType(data.RoleSex) == 3;
                }

            }
        }

        public Animation GetAnimation()
        {
            return mAnimation;
        }

        public void SetAssambledMeshComponent(AssambledMeshComponent inAssambledMeshComponent)
        {
            mAssambledMeshComponent = inAssambledMeshComponent;
        }

        public void ClearDefaultBoundRadius()
        {
            mDefaultBoundRadiusMap.Clear();
        }

        /// <summary>
        /// Starts the same key on the body and, when one is attached, on the face animation, so
        /// both stay in step.
        /// </summary>
        public void Begin(int inKey)
        {
            AnimationExtend.Begin(mAnimation, inKey);
            if (mFaceAnimation)
            {
                AnimationExtend.Begin(mFaceAnimation, inKey);
            }
        }

        /// <summary>
        /// int.Parse throws on a non-numeric key, e.g. "12" calls Begin(12) but "a" throws
        /// FormatException.
        /// </summary>
        public void Begin(string inKey)
        {
            Begin(int.Parse(inKey));
        }

        public void Reset()
        {
            AnimationExtend.Reset(mAnimation);
            if (mFaceAnimation)
            {
                AnimationExtend.Reset(mFaceAnimation);
            }
        }

        /// <summary>
        /// Disposes the dissolve timer and clears the field, so a second call does nothing.
        /// </summary>
        public void CloseEffect()
        {
            if(mDissolveTimer != null)
            {
                mDissolveTimer.Dispose();
                mDissolveTimer = null;
            }
        }

        /// <summary>
        /// key is a ResourceVO id; an unknown id logs and returns before anything changes. Keys
        /// other than 4 and 8 first morph bones, then the resource's type picks the hair handling.
        /// </summary>
        public void Set(int key, string value)
        {
            // Passed by ref to both Set calls, so with BoneType 2 the face call receives whatever
            // value the body call left in it.
            float scaleBoneLength = 1.0f;

            ConfigVO<ResourceVO> mgr =  ConfigVO<ResourceVO>.Instance;

            ResourceVO vo = mgr.GetData(key);
            if(vo == null)
            {
                Debug.Log("ResourceVO Can't find ID:" + key, false, false);
				return;
			}

			//特例化设置
			if (key != 4 && key != 8)
			{
				// BoneType 0 targets the body, 1 the face, and 2 both.
				if (vo.BoneType == 0 || vo.BoneType == 2)
				{
					AnimationExtend.Set(mAnimation, key, value, MeshModifyAnimationType.MESHMODIFY_BODY, ref scaleBoneLength);
				}

				if (vo.BoneType == 1 || vo.BoneType == 2)
				{
					if (mFaceAnimation)
					{
						AnimationExtend.Set(mFaceAnimation, key, value, MeshModifyAnimationType.MESHMODIFY_FACE, ref scaleBoneLength);
					}
				}
			}

            // Bone morphs above run even with no mesh component; hair handling and OnChangeOffset
            // need one.
            if (mAssambledMeshComponent != null)
            {
                switch (vo.type)
                {
                    // A new hair template reloads the mesh, while the same template only changes
                    // transparency.
                    case 4:
						if (mLastResourceName != vo.resourceName)
						{
							mLastResourceName = vo.resourceName;

							// value is a percentage: "50" gives 0.5f, which vo.GetValue maps to
							// the transparency; a non-numeric value throws FormatException.
							mHairTransparency = vo.GetValue(float.Parse(value) / 100.0f);
							//假装不知道正在loading
							if (mHairLoadingHandler != 0)
								AssetManager.StopLoadAsset(mHairLoadingHandler);

							// ZHDefaultHair is split on '|': for "1001|2001" the ear key becomes
							// 2001, while index 0 is the hair id used by the type 9 branch.
							if(mLastEarKey == 0)
							{
								string defaultHair = UnifiedConfig.SpecialPara.GetStringData("ZHDefaultHair");
								int[] defaultHairArray = ConvertExt.String2IntArray(defaultHair, '|');
								mLastEarKey = defaultHairArray[1];
							}

							// If the ear key has no config entry, "0" goes into the template
							// instead of a resource name.
							ResourceVO nTypeVo9 =  mgr.GetData(mLastEarKey);
							var nTypeVo9StrValue = "0";
							if (nTypeVo9 != null)
							{
								nTypeVo9StrValue = nTypeVo9.resourceName;
							}

							// With template "a_{0}.b_{0}" and ear name "x" this gives "a_x.b_x"; a
							// template without {0} is returned unchanged.
							string mResourceName = string.Format(mLastResourceName, nTypeVo9StrValue);

                            if(mHeadVO != null && bNeedFixHair)
                            {
                                // The name must split into exactly two parts; each part is cut at
                                // its last underscore, so "a_x.b_x" becomes "a.b". A part with no
                                // underscore makes LastIndexOf return -1 and Substring throw.
                                string[] hairSplit = mResourceName.Split('.');
                                if(hairSplit != null && hairSplit.Length == 2)
                                {
                                    hairSplit[0] = hairSplit[0].Substring(0, hairSplit[0].LastIndexOf('_'));
                                    hairSplit[1] = hairSplit[1].Substring(0, hairSplit[1].LastIndexOf('_'));

                                    mResourceName = hairSplit[0] + "." + hairSplit[1];

                                    // The unformatted name stays stored, so the next type 4 call
                                    // with the same resource does not reload, and {0} stays available.
                                    mLastResourceName = vo.resourceName;
                                }
                            }
							// The lambda captures the local name, so it swaps in exactly what was
							// requested, but it reads mHairTransparency and mLastFairColor when it
							// runs, so changes made during the load still apply.
							mHairLoadingHandler = AssetManager.LoadAssetAsync(mResourceName, (bool success) =>
							{
								// Cleared before the checks, so a failed load also ends the
								// pending state and later color or transparency changes apply
								// directly.
								mHairLoadingHandler = 0;
								// The mesh is swapped only on success and while the component and
								// animation are still valid.
								if (mAssambledMeshComponent && mAnimation && success)
								{
									mAssambledMeshComponent.SyncReplaceSkeletalMeshByTag("hair", mResourceName);

									mAnimation.ResetHairState();
									mAnimation.SetHairTransparency(mHairTransparency);
									if (mLastFairColor != null)
									{
										string[] paramArray = { "HairColor", "RimLightColor", "Highlight1Color", "Highlight2Color" };
										string[] colorArray = mLastFairColor.Split('|');
										// Fewer than four segments apply no color; segments after
										// the fourth are ignored.
										if (colorArray.Length > 3)
										{
											for (int i = 0; i < 4; i++)
											{
												Color tmp = NGUIText.ParseColor24(colorArray[i], 0);
												mAnimation.SetHairPaintProperty(paramArray[i], tmp);
											}
									    }
                                    }
								}
							}, 0);

						}
						else
						{
							// Same template: only transparency is stored, and it is pushed to the
							// animation now only if no load is pending; otherwise the pending
							// callback reads the new field.
							float transparency = vo.GetValue(float.Parse(value) / 100.0f);
                            if (transparency != mHairTransparency)
							{
								mHairTransparency = transparency;
								//不是loading状态
								if (mHairLoadingHandler == 0)
									mAnimation.SetHairTransparency(mHairTransparency);
							}
						}
                        break;

                    case 8://发色锁定
						// The color is stored even when empty or while loading; an empty string
						// later yields one segment in the callback, so no color is applied.
						if (mLastFairColor != value)
						{
						    mLastFairColor = value;
							if (mHairLoadingHandler == 0 && !string.IsNullOrEmpty(mLastFairColor))
							{
									string[] paramArray = { "HairColor", "RimLightColor", "Highlight1Color", "Highlight2Color" };
                                    string[] colorArray = mLastFairColor.Split('|');
                                    if(colorArray.Length > 3)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            Color tmp = NGUIText.ParseColor24(colorArray[i], 0);
                                            mAnimation.SetHairPaintProperty(paramArray[i], tmp);
                                        }
                                    }
							}
                        }

                        break;
                    // Changing the ear key restarts the hair load with the stored template; unlike
                    // type 4, the name is never trimmed here.
                    case 9:
					    if (mLastEarKey != key)
                        {
                            mLastEarKey = key;
							//假装不知道正在loading
							if (mHairLoadingHandler != 0)
								AssetManager.StopLoadAsset(mHairLoadingHandler);

							string resourceStrValue = "0";
							if (vo != null)
							{
								resourceStrValue = vo.resourceName;
							}
							//资源为空的话 则使用默认头发底板
							if (string.IsNullOrEmpty(mLastResourceName))
							{
								string resourceName = UnifiedConfig.SpecialPara.GetStringData("ZHDefaultHair");
								int[] defaultHairIds = ConvertExt.String2IntArray(resourceName, '|');
								ResourceVO temp = mgr.GetData(defaultHairIds[0]);
								mLastResourceName = temp.resourceName;
							}

							// The stored template is formatted with this ear's resource name, as
							// in the type 4 branch.
							string mResourceName = string.Format(mLastResourceName, resourceStrValue);
							mHairLoadingHandler = AssetManager.LoadAssetAsync(mResourceName, (bool success) =>
							{
								mHairLoadingHandler = 0;
								if (mAssambledMeshComponent && mAnimation && success)
								{
									mAssambledMeshComponent.SyncReplaceSkeletalMeshByTag("hair", mResourceName);

									mAnimation.ResetHairState();
									mAnimation.SetHairTransparency(mHairTransparency);
									if (mLastFairColor != null)
									{
										string[] paramArray = { "HairColor", "RimLightColor", "Highlight1Color", "Highlight2Color" };
										string[] colorArray = mLastFairColor.Split('|');
										if (colorArray.Length > 3)
										{
											for (int i = 0; i < 4; i++)
											{
												Color tmp = NGUIText.ParseColor24(colorArray[i], 0);
												mAnimation.SetHairPaintProperty(paramArray[i], tmp);
											}
										}
                                    }
                                }
							}, 0);
                        }

                        break;
                }

				//挂点偏移刷新
				if (OnChangeOffset != null)
				{
					OnChangeOffset();
				}
            }
        }

        /// <summary>
        /// Applies the same body/face bone morph as Set, but keys 4 and 8 are not excluded, and
        /// there is no hair handling and no OnChangeOffset call.
        /// </summary>
        public void SetPosInMorphAnim(int type, string value)
        {
            ConfigVO<ResourceVO> mgr =  ConfigVO<ResourceVO>.Instance;

            ResourceVO vo = mgr.GetData(type);
            if(vo == null)
            {
                Debug.Log("ResourceVO Can't find ID:" + type, false, false);
                return;
            }
            float scaleBoneLength = 1.0f;
            if (vo.BoneType == 0 || vo.BoneType == 2)
            {
                AnimationExtend.Set(mAnimation, type, value, MeshModifyAnimationType.MESHMODIFY_BODY, ref scaleBoneLength);
            }

            if (vo.BoneType == 1 || vo.BoneType == 2)
            {
                if (mFaceAnimation)
                {
                    AnimationExtend.Set(mFaceAnimation, type, value, MeshModifyAnimationType.MESHMODIFY_FACE, ref scaleBoneLength);
                }
            }
        }

        /// <summary>
        /// Rebuilds hair from saved role data: the first pinch entry whose resource has type 4
        /// supplies the template and the transparency percentage; if none exists it logs and
        /// returns. The loaded name is fixedResource when non-empty, else for a non-preview role
        /// whose head fashion has hide type 3 the trimmed template, else the formatted template.
        /// </summary>
        public void RefreshHair(RoleData roledata, string fixedResource, bool bIsPreview)
        {
            ResourceVO type3ResrouceVo = null;
            PinchDataItem dataItem = null;
            if (roledata != null && roledata.PinchValue != null && roledata.PinchValue.data != null)
            {
                for (int i = 0; i < roledata.PinchValue.data.Count; i++)
                {
                    ResourceVO vo = ConfigVO<ResourceVO>.Instance.GetData(roledata.PinchValue.data[i].key);
					if (vo != null)
					{
						if (vo.type == 4)
						{
							dataItem = roledata.PinchValue.data[i];
							type3ResrouceVo = vo;
                            break;
                        }
                    }
                }
            }

            if(type3ResrouceVo == null || dataItem == null)
            {
                Debug.Log("RefreshHair Can't find vo", false, false);
                return;
            }

            if(mAssambledMeshComponent != null)
            {
                // Transparency is stored before the load starts, so the callback applies it;
                // mLastResourceName is not updated here, so a later type 4 Set call with the same
                // template still reloads.
                mHairTransparency = type3ResrouceVo.GetValue(float.Parse(dataItem.value) / 100.0f);
                //假装不知道正在loading
                if (mHairLoadingHandler != 0)
                    AssetManager.StopLoadAsset(mHairLoadingHandler);

                if(mLastEarKey == 0)
                {
                    string defaultHair = UnifiedConfig.SpecialPara.GetStringData("ZHDefaultHair");
                    int[] defaultHairArray = ConvertExt.String2IntArray(defaultHair, '|');
                    mLastEarKey = defaultHairArray[1];
                }

               string resourceStrValue = "0";
               ResourceVO nTypeVo9 = ConfigVO<ResourceVO>.Instance.GetData(mLastEarKey);
               if(nTypeVo9 != null)
               {
                   resourceStrValue = nTypeVo9.resourceName;
               }

               string mResourceName = string.Format(type3ResrouceVo.resourceName, resourceStrValue);
                if (!string.IsNullOrEmpty(fixedResource))
                {
                    mResourceName = fixedResource;
                }
                else if(!bIsPreview)
                {
                    Fashion3DVO hairHeadVO = LeaderDataHelper.GetUsedFashionByType(1, roledata);
                    if (hairHeadVO != null)
                    {
                        if (hairHeadVO.GetHideType(roledata.RoleSex) == 3)
                        {
                            // Trimming starts from the unformatted template, so "a_{0}.b_{0}"
                            // becomes "a.b" and the ear name is not used.
                            string[] hairSplit = type3ResrouceVo.resourceName.Split('.');
                            if (hairSplit != null && hairSplit.Length == 2)
                            {
                                hairSplit[0] = hairSplit[0].Substring(0, hairSplit[0].LastIndexOf('_'));
                                hairSplit[1] = hairSplit[1].Substring(0, hairSplit[1].LastIndexOf('_'));

                                mResourceName = hairSplit[0] + "." + hairSplit[1];
                            }
                        }
                    }
                }

                // The callback mirrors Set's: it clears the handle, swaps the mesh on success,
                // then reapplies transparency and the four hair colors.
                mHairLoadingHandler = AssetManager.LoadAssetAsync(mResourceName, (bool success) =>
                {
                        mHairLoadingHandler = 0;
                        if (mAssambledMeshComponent && mAnimation && success)
                        {
                            mAssambledMeshComponent.SyncReplaceSkeletalMeshByTag("hair", mResourceName);

                           mAnimation.ResetHairState();
                           mAnimation.SetHairTransparency(mHairTransparency);

                           if (mLastFairColor != null)
                           {
                               string[] paramArray = { "HairColor", "RimLightColor", "Highlight1Color", "Highlight2Color" };
                               string[] colorArray = mLastFairColor.Split('|');
                               if (colorArray.Length > 3)
                               {
                                   for (int i = 0; i < 4; i++)
                                   {
                                       Color tmp = NGUIText.ParseColor24(colorArray[i], 0);
                                       mAnimation.SetHairPaintProperty(paramArray[i], tmp);
                                   }
                               }
                           }
                        }
                }, 0);
            }
        }
    }

    /// <summary>
    /// Key-to-value map for one child tab of a pinch category, with its tab index.
    /// </summary>
    public class PinchChildItem
    {
        public int tabIndex = 2;
        public Dictionary<int, string> mData = new Dictionary<int, string>();

        public PinchChildItem()
        {
        
        }

        public void Add(int key, string value)
        {
            // An existing key is overwritten, so each key keeps only its latest value.
            mData[key] = value;
        }

        public PinchChildItem(Dictionary<int, string> data)
        {
            // Copies the entries into a new dictionary, so later Add calls do not touch the
            // source; a null argument throws ArgumentNullException.
            mData = new Dictionary<int, string>(data);   
        }

        /// <summary>
        /// The setter stores the given dictionary itself, without copying it.
        /// </summary>
        public Dictionary<int, string> Data { get => mData; set => mData = value; }

        public void Clear()
        {
            mData.Clear();
        }
    }

    /// <summary>
    /// 用于记录pinch历史记录
    /// </summary>
    public class PinchParentItem
    {
        public int parentId = 0;
        public string color;
        public int selectID = 0;
        public int lastSelectID = 0;
        public Dictionary<int, PinchChildItem> data = new Dictionary<int, PinchChildItem>();

        public PinchParentItem()
        {
        }

        /// <summary>
        /// Replaces the whole child entry with a copy of data, dropping any values the child held
        /// before.
        /// </summary>
        public void SetData(int parentId, int childrenId, int tabIndex, Dictionary<int, string> data)
        {
            this.parentId = parentId;
            PinchChildItem temp = new PinchChildItem(data);
            this.data[childrenId] = temp;
            temp.tabIndex = tabIndex;
        }

        /// <summary>
        /// Creates the child on first use, then merges one value into it, keeping the child's other
        /// keys.
        /// </summary>
        public void SetData(int parentId, int childrenId, int key, string value)
        {
            this.parentId = parentId;

            PinchChildItem pinchChildItem;

            if (!this.data.TryGetValue(childrenId, out pinchChildItem))
            {
                pinchChildItem = new PinchChildItem();
                this.data[childrenId] = pinchChildItem;
            }

            pinchChildItem.Add(key, value);
        }

        /// <summary>
        /// Copies the scalar fields and rebuilds each child through the copying constructor, so the
        /// two items share no child dictionaries; children of this item under keys missing from the
        /// source are kept.
        /// </summary>
        public void CopyForm(PinchParentItem item)
        {
            this.parentId = item.parentId;
            this.color = item.color;
            this.selectID = item.selectID;
            this.lastSelectID = item.lastSelectID;

            if (item.data.Count > 0)
            {
                Dictionary<int, PinchChildItem>.Enumerator it = item.data.GetEnumerator();
                while (it.MoveNext())
                {
                    Dictionary<int, string> data = it.Current.Value.Data;
                    PinchChildItem temp = new PinchChildItem(data);
                    temp.tabIndex = it.Current.Value.tabIndex;
                    this.data[it.Current.Key] = temp;
                }
            }
        }
    }


   /// <summary>
   /// Holds one history snapshot and the selection index that goes with it; the dictionary is kept
   /// as passed, not copied.
   /// </summary>
   public  class QueueData
    {
        public Dictionary<int, PinchParentItem> mQueueData;
        public int mLastSelectIndex;

        public QueueData(Dictionary<int, PinchParentItem> queueData, int select)
        {
            this.mLastSelectIndex = select;
            this.mQueueData = queueData;
        }
    }

    /// <summary>
    /// Undo/redo history: mData holds snapshots in order and mLength counts those up to the current
    /// state, so entries past mLength are redo steps.
    /// </summary>
    public class Queue
    {
        public int mLength;
        public int Length { get => mLength; set => mLength = value; }

        public List<QueueData> mData = new List<QueueData>();

        public Queue()
        {
        }

        /// <summary>
        /// Deep-copies every parent item so later edits cannot change the snapshot, then appends it
        /// after all entries, redo ones included, and moves the cursor to the end.
        /// </summary>
        public void Push(Dictionary<int, PinchParentItem> dict, int lastSelect)
        {
            Dictionary<int, PinchParentItem>.Enumerator it = dict.GetEnumerator();
            Dictionary<int, PinchParentItem> newDict = new Dictionary<int, PinchParentItem>();
            while (it.MoveNext())
            {
                PinchParentItem value = new PinchParentItem();
                value.CopyForm(it.Current.Value);
                newDict[it.Current.Key] = value;
            }

            mData.Add(new QueueData(newDict, lastSelect));
            mLength = mData.Count;
        }

        public int GetLength()
        {
            return mData.Count;
        }

        /// <summary>
        /// Steps back and returns the snapshot before the current one: with 3 entries and mLength
        /// 3, mLength becomes 2 and mData[1] is returned. IsCanBack must be true first, since with
        /// mLength 1 the index would be -1.
        /// </summary>
        public QueueData Pop()
        {
            mLength -= 1;
            QueueData queuedata = mData[mLength - 1];

            return queuedata;
        }

        /// <summary>
        /// Steps forward: with mLength 2 of 3 entries it becomes 3 and returns mData[2];
        /// IsCanForward must be true first.
        /// </summary>
        public QueueData Forward()
        {
            mLength += 1;
            QueueData queuedata = mData[mLength - 1];

            return queuedata;
        }

        public bool IsCanBack()
        {
            return mLength > 1;
        }

        public bool IsCanForward()
        {
            return (mData.Count - mLength) > 0;
        }

        /// <summary>
        /// Drops redo entries past the cursor from the end backwards: with 5 entries and mLength 2,
        /// indices 4, 3 and 2 are removed.
        /// </summary>
        public void RemoveTopUnuse()
        {
            if (mLength < mData.Count)
            {
                for (int i = mData.Count - 1; i > mLength - 1; i--)
                {
                    mData.RemoveAt(i);
                }
            }
        }

        public void Clear()
        {
            mData.Clear();
            mLength = 0;
        }
    }

}
