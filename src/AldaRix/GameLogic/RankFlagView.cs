/*
 * Drives one rank flag widget. The constructor caches the name, name-background and icon images
 * plus five star widgets found by name. InitData then fills them from a FightTitleVO and the
 * current title from TouXianModule, and PlayAnim plays an animation for a title ID. Both methods
 * index StarList, which InitUI builds first.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
	public class RankFlagView
	{
		public PrefabWidget mMainWindow;
		public TMImage Img_Name;
		public TMImage Img_NameBG;
		public TMImage Img_Icon;
		/// <summary>
		/// Holds five entries in order TouXian_XingXing_0 to 4 after InitUI; an entry is null when
		/// its lookup or cast fails, hence the null checks.
		/// </summary>
		public List<PrefabWidget> StarList = new List<PrefabWidget>();

		public RankFlagView(PrefabWidget pw)
		{
			this.mMainWindow = pw;

			this.InitUI();
		}

		public void InitUI()
		{
			Img_Name = this.mMainWindow.GetWidgetByName("_TMImage_Name") as TMImage;

			Img_NameBG = this.mMainWindow.GetWidgetByName("_TMImage_Name_1") as TMImage;

			Img_Icon = this.mMainWindow.GetWidgetByName("_TMImage_TouXiaBiaoJi") as TMImage;

			this.StarList.Clear();
			for(int i = 0;i < 5;i++)
			{
				this.StarList.Add(this.mMainWindow.GetWidgetByName("TouXian_XingXing_" + i) as PrefabWidget);
			}
		}

		/// <summary>
		/// Returns the duration of the unlock or star animation it starts, not of ShengXing2Anim,
		/// or 0 when the ID has no config entry or no star plays.
		/// </summary>
		public float PlayAnim(int id)
		{
			float time = 0f;
			FightTitleVO vo = ConfigVO<FightTitleVO>.Instance.GetData(id);
			if(vo != null)
			{
				// An ID ending in 01 other than 101, such as 201, takes the JieSuo branch; 101 or
				// 202 take the star branch.
				if(vo.ID != 101 && vo.ID % 100 == 1)
				{
					this.mMainWindow.PlayUMGAnimationByName("JieSuo", 0f, 1, (int)EUMGSequencePlayMode.Forward, 1f, false);

					time = this.mMainWindow.GetUMGAnimationDurationByName("JieSuo");
					
				}
				else
				{
					// TitleLv is a 1-based star index, so TitleLv 3 animates StarList[2]; 0 or a
					// value above the list size skips the star but still runs the lines below.
					if(vo.TitleLv > 0 && this.StarList.Count >= vo.TitleLv && this.StarList[vo.TitleLv - 1] != null)
					{
						this.StarList[vo.TitleLv - 1].PlayUMGAnimationByName("ShengXing", 0f, 1, (int)EUMGSequencePlayMode.Forward, 1f, false);
						
						time = this.StarList[vo.TitleLv - 1].GetUMGAnimationDurationByName("ShengXing");

						this.StarList[vo.TitleLv - 1].SetVisibility(true);
					}

					this.mMainWindow.PlayUMGAnimationByName("ShengXing2Anim", 0f, 1, (int)EUMGSequencePlayMode.Forward, 1f, false);

					this.Img_Name.spriteName = vo.TitleName;

					this.Img_Name.SetVisibility(true);
					
					this.Img_NameBG.SetVisibility(true);
				}
			}

			return time;
		}

		public void InitData(FightTitleVO vo,bool bSpecial = false)
		{
			if(vo != null)
			{
				int starCount = vo.TitleLv;

				Img_Name.spriteName = vo.TitleName;
				Img_Icon.textureName = vo.TitleIcon;

				Img_Name.SetVisibility(!bSpecial);
				Img_NameBG.SetVisibility(!bSpecial);

				FightTitleVO current = TouXianModule.GetCurrentTitleVO();
				if(current != null)
				{
					// An earlier stage than the current title lights all five stars and takes the
					// name from ID + 4 when that entry exists, such as 205 for 201. A later or
					// equal stage uses the current title's star count and name instead of vo's.
					if(vo.TitleStage < current.TitleStage)
					{
						starCount = 5;

						var data = ConfigVO<FightTitleVO>.Instance.GetData(vo.ID + 4);
						if(data != null)
						{
							Img_Name.spriteName = data.TitleName;
						}
					}
					else
					{
						starCount = current.TitleLv;

						Img_Name.spriteName = current.TitleName;
					}
				}

				for(int i = 0; i < 5; i++)
				{
					if(this.StarList[i] != null)
					{
						if(bSpecial)
						{
							this.StarList[i].SetVisibility(false);
						}
						else
						{
							// Lights stars 0 to starCount - 1; starCount 0 hides all, starCount 5 shows all.
							this.StarList[i].SetVisibility(i <= starCount - 1 ? true : false);
						}
					}
				}
			}
		}

		
	}
}
