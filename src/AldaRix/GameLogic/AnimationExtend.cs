/*
 * Drives an Animation from ResourceVO config rows. Each method looks the key up in
 * ConfigVO<ResourceVO>, and if the row is missing it logs and returns; otherwise it branches on
 * the row's type. Begin starts material animations, and Reset clears morph bone scale state and
 * then morph animation state. Set applies a string value whose format depends on the type: a
 * percentage for transparency and mesh morphs, a colour string for paint, or four '|'-separated
 * colours for hair parameters. Mesh morphs also hand a scale back through the ref parameter.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using System.Collections.Generic;
using ZalbeRia;
using Debug = ZalbeRia.Debug;

namespace AldaRix.GameLogic
{
    public static class AnimationExtend
    {
        public static void Begin(this Animation animation, int key)
        {
            ConfigVO<ResourceVO> configVO = ConfigVO<ResourceVO>.Instance;

            ResourceVO resourceVO = configVO.GetData(key);

            if (resourceVO == null)
            {
                Debug.Log("ResourceVO Can't find ID:" + key);
                return;
            }

            switch (resourceVO.type)
            {
                // RESOURCE rows and any unlisted type start nothing. Only RESOURCE2 and
                // MATERIALBALL rows pass their part, resource name and origin/area rectangles on.
                case (int)ResourceVO.Type.RESOURCE:
                    break;
                case (int)ResourceVO.Type.RESOURCE2:
                case (int)ResourceVO.Type.MATERIALBALL:
                    animation.BeginMaterialAnimByName(resourceVO.part, resourceVO.resourceName, resourceVO.originOffset, resourceVO.originSize, resourceVO.areaOffset, resourceVO.areaSize);
                    break;
                default:
                    break;
            }
        }

        public static void Reset(this Animation animation)
        {
            animation.ResetMorphBoneScaleState();
            animation.ResetMorphAnimState();
        }

		/// <summary>
		/// ModifyType值修改,用于判断修正bones是否为脸部表情动画的骨骼
		/// </summary>
		public static void Set(this Animation animation, int key, string value, MeshModifyAnimationType MeshModify, ref float scale)
        {
            ConfigVO<ResourceVO> configVO = ConfigVO<ResourceVO>.Instance;

            ResourceVO resourceVO = configVO.GetData(key);

            if (resourceVO == null)
            {
                Debug.Log("ResourceVO Can't find ID:" + key);
                return;
            }

            Dictionary<int, ResourceVO> dicResourceVO = ConfigVO<ResourceVO>.Instance.GetData();

            switch (resourceVO.type)
            {
                case (int)ResourceVO.Type.RESOURCE2:
                    // value is a percentage string, so "50" gives alpha 0.5 before GetValue maps
                    // it. float.Parse throws on an empty or non-numeric value.
                    float alpha = float.Parse(value) / 100.0f;
                    animation.SetTransparency(resourceVO.part, resourceVO.GetValue(alpha));
                    break;
                case (int)ResourceVO.Type.HAIR:
                    // This uses the same percentage conversion as RESOURCE2, but applies it to the
                    // hair as a whole rather than to one part.
                    animation.SetHairTransparency(resourceVO.GetValue(float.Parse(value) / 100.0f));
                    break;
                case (int)ResourceVO.Type.MATERIALBALL:
                    // An empty value leaves the paint colour as it was. Otherwise only the r, g
                    // and b components of the parsed colour are passed on, so any alpha is
                    // dropped.
                    if (value != "")
                    {
                        Color paintColor = NGUIText.ParseColor24(value, 0);

                        animation.SetPaintColor(resourceVO.part, new Vector3(paintColor.r, paintColor.g, paintColor.b));
                    }

                    break;
                case (int)ResourceVO.Type.MESH:
                    // Each bonesName entry is split on '#'. Element 0 is the bone name, and later
                    // elements are the channel tags PXYZ, RXYZ or SXYZ. For BoneType 2 the last
                    // element is an integer flag. boneRange[i] must line up with bonesNames[i].
                    string[] bonesNames = resourceVO.bonesName;
                    int resourceID = resourceVO.ID;
                    Vector3 vector = new Vector3();
                    // One weight is shared by every bone and channel of the row; for example, "25"
                    // gives 0.25.
                    float weight = float.Parse(value) / 100.0f;

                    for (int i = 0; i < bonesNames.Length; ++i)
                    {
                        string[] singleBonesNames = bonesNames[i].Split('#');
                        int res = 0;
                        // For BoneType 2, a flag of 1 is applied only under MESHMODIFY_FACE, and
                        // any other integer flag is applied only under MESHMODIFY_NONE. If the
                        // last element isn't an integer, neither skip fires. Example: "B#RXYZ#1"
                        // is skipped unless MeshModify is MESHMODIFY_FACE.
                        if (resourceVO.BoneType == 2
                            && int.TryParse(singleBonesNames[singleBonesNames.Length-1], out res)
                            && res == 1 && MeshModify != MeshModifyAnimationType.MESHMODIFY_FACE)
                        {
                            continue;
                        }
                        else if(resourceVO.BoneType == 2
                            && int.TryParse(singleBonesNames[singleBonesNames.Length - 1], out res)
                            && res != 1 && MeshModify != MeshModifyAnimationType.MESHMODIFY_NONE)
                        {
                            continue;
                        }


                        // Starting at 1 skips the bone name. The trailing flag also passes through
                        // this loop, but it matches no tag and falls to default.
                        for (int j = 1; j < singleBonesNames.Length; j++)
                        {
                            string sName = singleBonesNames[j];
                            
                            BoneRange boneRange = resourceVO.boneRange[i];
                            switch (sName)
                            {
                                case "PXYZ":
                                    // vector is reused across channels, and each GetValue call
                                    // overwrites it before it is applied.
                                    resourceVO.GetValue(weight, boneRange.positionRange, ref vector);
                                    animation.SetMorphBoneTranslationByName(singleBonesNames[0], vector, resourceID);
                                    break;
                                case "RXYZ":
                                    resourceVO.GetValue(weight, boneRange.ratateRange, ref vector);
                                    animation.SetMorphBoneRotationByName(singleBonesNames[0], vector, resourceID);
                                    break;
                                case "SXYZ":
                                    resourceVO.GetValue(weight, boneRange.scaleRange, ref vector);
                                    animation.SetMorphBoneScaleVectorByName(singleBonesNames[0], vector, resourceID);
                                    // Only SXYZ writes the ref scale, taking the Y component. When
                                    // a row has several SXYZ bones the last one wins; with none,
                                    // the caller's value is left as it was.
                                    scale = vector.y;
                                    if (resourceVO.InfluenceBone != null && resourceVO.InfluenceBone != "")
                                    {
                                        // InfluenceBone is a '|'-separated bone list. Each listed
                                        // bone gets 1 / vector under the same resource ID, the
                                        // reciprocal of the scale just set.
                                        var influenceBones = resourceVO.InfluenceBone.Split('|');
                                        for (int k = 0; k < influenceBones.Length; ++k)
                                        {
                                            animation.SetMorphBoneScaleVectorByName(influenceBones[k], 1 / vector, resourceID);

                                        }
                                    }
                                    break;
                                default:
                                    break;

                            }
                        }
                    }

                    break;
                case (int)ResourceVO.Type.HAIRPARM:
                    // dicResourceVO serves only as this null check; the colours come from value
                    // alone.
                    if (dicResourceVO != null)
                    {
                        string[] showStr = new string[] {   "HairColor",
                                                            "RimLightColor",
                                                            "Highlight1Color",
                                                            "Highlight2Color" };
                        string[] valArr = value.Split('|');
                        // value must hold at least four '|'-separated colours, which map in order
                        // to the four property names. Extra parts are ignored, and fewer than four
                        // apply nothing.
                        if (valArr.Length > 3)
                        {
                            for (int k = 0; k < 4; ++k)
                            {
                                Color hairColor = NGUIText.ParseColor24(valArr[k], 0);
                                animation.SetHairPaintProperty(showStr[k], hairColor);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

    }
}
