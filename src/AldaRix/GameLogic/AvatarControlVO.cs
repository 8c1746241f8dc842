/*
 * Holds one avatar control row: its part and UI name, a camera bone with X/Y offsets and a
 * distance, a "|"-separated resource id list and a localized "|"-separated control name list.
 * GetResource and GetControlName split their strings on first use and cache the arrays.
 * OnSwitchLangue drops the cached name array so it is split again from the current language's
 * text.
 */
using System;


using ZalbeRia;

using AldaRix.GameFramework;

using Mellalia.Xml;



namespace AldaRix.GameLogic

{
    public class AvatarControlVO : TableVO

    {

        public string part;

        public string uiname;

        public string cameraBone;

        public int cameraDis;



		public int boneOffsetX;

		public int boneOffsetY;



		public string resource;

        public string[] splitResource;

        public string _controlname_Key;

		public string controlname

		{

			get

			{

            	return MultiLangModule.GetLangConfig(_controlname_Key);

			}

		}

        public string[] splitControlname;



        public int positionid;



        /// <summary>
        /// An index at or past the end logs the ID and index and returns 0. For example, resource
        /// "10|20" gives 20 for index 1 and 0 for index 2. A non-numeric entry makes int.Parse
        /// throw.
        /// </summary>
        public int GetResource(int index)

        {

            if (splitResource == null)

            {

                splitResource = resource.Split('|');

            }

            if (index < splitResource.Length)

            {

                return int.Parse(splitResource[index]);

            }

            else

            {

                Debug.Log("ID:" + ID + "  index:" + index);

                return 0;

            }

        }



        public string GetControlName(int index)

        {

            if (splitControlname == null)

            {

                // The cache is split from the localized text, which is why OnSwitchLangue must
                // clear it.
                splitControlname = controlname.Split('|');

            }

			Debug.Log("index:" + index + "controlname:"+ controlname);

            if (index < splitControlname.Length)

            {

                return splitControlname[index];

            }



            return "";



        }



        public override void CopyFrom(Mellalia.Xml.XElement xml)

        {

            xml.ParseInt("ID", ref ID);

            part = xml.GetAttributeStr("part");

            uiname = xml.GetAttributeStr("uiname");

            positionid = xml.GetAttributeInt("positionid", -1);

            resource = xml.GetAttributeStr("resource");



            cameraBone = xml.GetAttributeStr("camerabone");

            // The attribute holds three comma-separated ints in the order X offset, Y offset,
            // distance. For example, "0,15,300" gives boneOffsetX 0, boneOffsetY 15 and cameraDis
            // 300.
            string[] strs = xml.GetAttributeStr("cameradis").Split(',');

            boneOffsetX = int.Parse(strs[0]);

			boneOffsetY = int.Parse(strs[1]);

            cameraDis = int.Parse(strs[2]);

            _controlname_Key = xml.GetAttributeStr("controlname");

        }



        public override void OnSwitchLangue()

        {

            splitControlname = null;

        }

    }

}
