/*
 * Wraps one equipment slot widget around a QuadGoodsIcon. Clicking the icon reports the slot's
 * index and its current goods to OnSelected. SetSelectActive drives the icon's select border and
 * SetReminderActive its red tip. UpdateRedPoint sets the red tip from JingTongModule.CheckCanRed
 * for the held goods.
 */
using System;
using ZalbeRia;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
	public class JinTongEquipItemView
	{
		public PrefabWidget EquipItem;
		public Action<int, GoodsData> OnSelected;

		public QuadGoodsIcon mGoodsIcon;
		public TMButton mClickAreaButton;
		public TMImage mSelectImage;
		public TMImage mReminderImage;
		public TextBlock mNameTextBlock;
		public TextBlock mLevelTextBlock;

		public bool mIsSelected = false;
		public bool mIsReminded = false;
        public string mName;
        public int mLevel;

		public int mItemIndex;
		public int ItemIndex
		{
			get
			{
				return mItemIndex;
			}
			set
			{
				mItemIndex = value;
			}
		}
		
		public JinTongEquipItemView( PrefabWidget equipPrefabWidget )
		{
			EquipItem = equipPrefabWidget;

			// With a null prefab no icon is created, and SetGoodsData needs the icon, so it must
			// only be called on views built from a real prefab.
			if ( equipPrefabWidget != null )
			{
				mGoodsIcon = new QuadGoodsIcon ( equipPrefabWidget );
				mGoodsIcon.ShowZhuiJiaLevel = false;
                mGoodsIcon.ShowForgeLevel = true;

				// The handler reads mItemIndex and GoodsDataObject at click time, so later
				// ItemIndex or SetGoodsData changes are reported, and nothing happens if
				// OnSelected is unset.
				mGoodsIcon.OnClick = () => {
                    if ( OnSelected != null ) {
                        OnSelected ( mItemIndex, mGoodsIcon.GoodsDataObject );
                    }
                };
			}
		}

		public void SetGoodsData ( GoodsData goodsData )
		{
			mGoodsIcon.GoodsDataObject = goodsData;
		}

		/// <summary>
		/// Returns null when no icon exists.
		/// </summary>
		public GoodsData GetGoodsData ()
		{
			if ( mGoodsIcon != null )
				return mGoodsIcon.GoodsDataObject;

			return null;
		}

		public void SetSelectActive ( bool isSelected )
		{
			mIsSelected = isSelected;
			if ( mGoodsIcon != null )
			{
				mGoodsIcon.SetSelectBorder ( isSelected );
			}
		}

		public void SetReminderActive ( bool isReminded )
		{
			ZalbeRia.Debug.LogError("____SetReminderActive" + isReminded);

			mIsReminded = isReminded;
			if ( mGoodsIcon != null )
			{
				mGoodsIcon.SetRedTipVisibility ( isReminded );
			}

		}

		public void UpdateRedPoint()
		{
			GoodsData goodsData = GetGoodsData();
			if( goodsData != null )
			{
				// When the slot holds no goods the red tip keeps its previous state.
				SetReminderActive(JingTongModule.CheckCanRed(goodsData));
			}
		}
	}
}
