/*
 * Reads one XML element describing a scene object and registers it in the current map's
 * GuangMuDict. It applies the object's Show state through the scene, then instantiates prefab Res
 * plus "_C" on the ground at Pos and stores it in GuangMuObjDic. ShowCircleGuangMu reads Para1 to
 * Para5, replaces any entry with the same ID and leaves the object inactive. GetGuangMu reads
 * named attributes or Para1 to Para7, also loads blocking points and a side value, and activates
 * the object when Show is positive. Both log exceptions instead of throwing, so a failure part-way
 * keeps whatever was already registered.
 */
using System;
using System.Globalization;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameData
{
    public class GGuangMuData
    {
        public int ID;
        public int Show;
        public string Name;
        public string Res;
        /// <summary>
        /// Defaults used when the XML attribute does not have exactly three parts.
        /// </summary>
        public Vector3 Rotation = Vector3.zero;
        public Vector3 Scale = Vector3.one;
        /// <summary>
        /// Kept as read from XML and passed to TM3DUtility.GetGroundPos; unlike ZuDangs it is not
        /// converted to grid cells.
        /// </summary>
        public Point Pos;
        public Point[] ZuDangs;
        public int WhichSide;

        public static void ShowCircleGuangMu(XElement teleXml)
        {
            GGuangMuData obj = new GGuangMuData();
            try
            {
                obj.ID = XmlManager.GetXElementAttributeInt(teleXml, "ID");
                obj.Show = XmlManager.GetXElementAttributeInt(teleXml, "Para1");
                obj.Res = XmlManager.GetXElementAttributeStr(teleXml, "Para2");
                string[] strArr = XmlManager.GetXElementAttributeStrArray(teleXml, "Para3", ',');
                // Parsed with the invariant culture, so "1.5,1,1.5" reads the same under any
                // locale; a non-numeric part throws and is caught below.
                if (strArr.Length == 3)
                    obj.Scale = new Vector3(float.Parse(strArr[0], CultureInfo.InvariantCulture), float.Parse(strArr[1], CultureInfo.InvariantCulture), float.Parse(strArr[2], CultureInfo.InvariantCulture));

                int[] intArr = XmlManager.GetXElementAttributeIntArray(teleXml, "Para4");
                if (intArr.Length == 3)
                    obj.Rotation = new Vector3(intArr[0], intArr[1], intArr[2]);

                intArr = XmlManager.GetXElementAttributeIntArray(teleXml, "Para5");
                // Extra values after the first two are ignored; with fewer, Pos keeps its default.
                if (intArr.Length >= 2)
                    obj.Pos = new Point(intArr[0], intArr[1]);

                // The indexer overwrites an existing entry with the same ID.
                GameInstance.Game.GameScene.CurrentMapData.GuangMuDict[obj.ID] = obj;
                GameInstance.Game.GameScene.SetGuangMuState(obj, obj.Show, false);
                
                if (!string.IsNullOrEmpty(obj.Res))
                {
                    // The prefab name is Res with "_C" appended, so "abc" loads "abc_C"; nothing
                    // is created when Res is null or empty.
                    GameObject go = GameObject.InstantiatePrefab(obj.Res + "_C", false);
                    if (go)
                    {
                        GameInstance.Game.GameScene.CurrentMapData.GuangMuObjDic[obj.ID] = go;
                        go.cachedTransform.localScale = obj.Scale;
                        go.cachedTransform.eulerAngles = obj.Rotation;
                        go.cachedTransform.position = TM3DUtility.GetGroundPos(obj.Pos);
                        // Always inactive here, whatever Show says.
                        go.SetActive(false);
                    }
                }
            }
            catch (Exception ex)
            {
                ZalbeRia.Debug.LogException(ex);
            }

        }

        public static void GetGuangMu(XElement teleXml, bool isGuangMuXML)
        {
            GGuangMuData obj = new GGuangMuData();
            try
            {
                obj.ID = XmlManager.GetXElementAttributeInt(teleXml, "ID");
                // The flag only picks the attribute names; parsing is the same for both layouts.
                obj.Show = XmlManager.GetXElementAttributeInt(teleXml, isGuangMuXML ? "Show" : "Para1");
                obj.Res = XmlManager.GetXElementAttributeStr(teleXml, isGuangMuXML ? "Res" : "Para2");
                int[] intArr = XmlManager.GetXElementAttributeIntArray(teleXml, isGuangMuXML ? "Pos" : "Para5");
                if (intArr.Length >= 2)
                    obj.Pos = new Point(intArr[0], intArr[1]);

                intArr = XmlManager.GetXElementAttributeIntArray(teleXml, isGuangMuXML ? "Rotation" : "Para4");
                if (intArr.Length == 3)
                    obj.Rotation = new Vector3(intArr[0], intArr[1], intArr[2]);

                string[] strArr = XmlManager.GetXElementAttributeStrArray(teleXml, isGuangMuXML ? "Scale" : "Para3", ',');
                if (strArr.Length == 3)
                    obj.Scale = new Vector3(float.Parse(strArr[0], CultureInfo.InvariantCulture), float.Parse(strArr[1], CultureInfo.InvariantCulture), float.Parse(strArr[2], CultureInfo.InvariantCulture));

                string zuDangStr = XmlManager.GetXElementAttributeStr(teleXml, isGuangMuXML ? "ZuDang" : "Para6");
                // Points are converted from centimeters to grid cells in place, so (250, 130)
                // becomes (2, 1) with 100 cm cells.
                obj.ZuDangs = ConvertExt.StrToPointArray2(zuDangStr);
                if (obj.ZuDangs != null)
                {
                    for (int i = 0; i < obj.ZuDangs.Length; i++)
                    {
                        obj.ZuDangs[i] = GameInstance.Game.GameScene.CurrentMapData.CentiMeter2Grid(obj.ZuDangs[i]);
                    }
                }

                obj.WhichSide = XmlManager.GetXElementAttributeInt(teleXml, isGuangMuXML ? "WhichSide" : "Para7");

                // Add throws on a duplicate ID, and the catch below logs it. For that element
                // neither the state nor the prefab is applied.
                GameInstance.Game.GameScene.CurrentMapData.GuangMuDict.Add(obj.ID, obj);
                GameInstance.Game.GameScene.SetGuangMuState(obj, obj.Show, false);
                if (!string.IsNullOrEmpty(obj.Res))
                {
                    GameObject go = GameObject.InstantiatePrefab(obj.Res + "_C", false);
                    if (go)
                    {
                        GameInstance.Game.GameScene.CurrentMapData.GuangMuObjDic[obj.ID] = go;
                        go.cachedTransform.localScale = obj.Scale;
                        go.cachedTransform.eulerAngles = obj.Rotation;
                        go.cachedTransform.position = TM3DUtility.GetGroundPos(obj.Pos);
                        // Visible only when Show is greater than zero.
                        go.SetActive(obj.Show > 0);
                    }
                }


            }
            catch (Exception ex)
            {
                ZalbeRia.Debug.LogException(ex);
            }

        }
    }
}
