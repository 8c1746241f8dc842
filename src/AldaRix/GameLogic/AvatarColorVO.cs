using System;


using ZalbeRia;

using AldaRix.GameFramework;



namespace AldaRix.GameLogic

{
    /// <summary>
    /// Colour settings for one avatar part and one job. colorId and AllColor are indexed by sex.
    /// </summary>
    public class AvatarColorVO : TableVO

    {

		public int part;



		public int[] colorId;



		public int jobId;



		/// <summary>

		/// colorId string list

		/// </summary>

		public string[] colors;

		/// <summary>
		/// The colour ID colors was read for.
		/// </summary>
		private int colorsId;

		/// <summary>

		/// 是否是全色（是否用染色技术）

		/// </summary>

		public int[] isFullColor;

		public override void CopyFrom(Mellalia.Xml.XElement xml)

		{

			xml.ParseInt("ID",ref ID);

			part = xml.GetAttributeInt("part",-1);

			colorId = xml.GetAttributeIntArray("colorId",'|');

			jobId = xml.GetAttributeInt("jobid",-1);



			isFullColor = xml.GetAttributeIntArray("AllColor",'|');

            

        }



		/// <summary>
		/// An out-of-range sex falls back to the first entry, and an empty list gives 0.
		/// </summary>
		public int GetColorId(int sex)

		{

		   if(sex>=0&&sex<colorId.Length)

		   {

		       return colorId[sex];

		   }

		   else if(colorId.Length>0)

		   {

		         return colorId[0];

		   }

		   return 0;

		}



		/// <summary>
		/// The bounds test uses colorId's length, so AllColor needs at least as many entries as
		/// colorId.
		/// </summary>
		public bool GetisFullColor(int sex)

		{

			if (sex >= 0 && sex < colorId.Length)

			{

				return isFullColor[sex] > 0;

			}

			else if (colorId.Length > 0)

			{

				return isFullColor[0] > 0;

			}

			return false;

		}


		/// <summary>
		/// The list is cached for the colour ID it was read for, so a sex whose colour ID differs
		/// reads its own list.
		/// </summary>
		public string[] GetColorList(int sex)
		{
			if(colors!= null && colorsId == GetColorId(sex))
				return colors;
			
			var map = ConfigVO<ColorListVO>.Instance.GetData();
			ColorListVO vColorListVO;
			
			if(map.TryGetValue(GetColorId(sex), out vColorListVO))
			{
				colors = vColorListVO.color.Split(';');
				colorsId = GetColorId(sex);
				return colors;
			}
			else
			{
			    Debug.LogError("Can‘t find colorID:"+ colorId);
				return null;
			}
        }


		/// <summary>
		/// Jobs are stored 0-based in the table, so a 1-based jobId is shifted down first. The
		/// first match wins and null means no match.
		/// </summary>
		public static AvatarColorVO GetAvatarColorByJobId(int jobId,int part)

		{

			jobId--;

			foreach(var s in ConfigVO<AvatarColorVO>.Instance.GetData())

			{
                
				AvatarColorVO avatar = s.Value;

				if(avatar.part == part && avatar.jobId == jobId)

				{

 					return avatar;

				}
			}

			return null;

		}

    }

}
