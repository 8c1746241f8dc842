/*
 * Turns a canvas of item widgets into a menu that the user rotates by dragging around the canvas
 * center, and reports taps on items through a callback. The constructor finds items named itemName
 * plus an index, hooks each item's image for press, drag and release, and hands the item list back
 * through itemList. OnDrag rotates Canvas_Cell by the signed angle swept around its center,
 * clamped to MinAngle..MaxAngle widened by Offset on both sides. It gives each item the opposite
 * angle. Update, which the owner must call each frame, eases the angle back into
 * MinAngle..MaxAngle after release. A release within 300 ms of a press counts as a click on the
 * pressed item.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class SkillDragMenu
    {
        public PrefabWidget mPrefabWidget;

        public CanvasPanel Canvas_Cell;


        public Action<PrefabWidget> OnClickEvent;

        public List<PrefabWidget> Prefab_CellList = new List<PrefabWidget>();

        public Vector2 CenterPosition = Vector2.zero;
        public Vector2 DragTemp = Vector2.zero;

        public float MaxAngle = 45;

        public float MinAngle = 0;
        public float Offset = 18;
        public bool IsReturning = false;

        public int OnPressTime = 0;

        public int CurrentClickItem = 0;

        public SkillDragMenu(PrefabWidget prefab,string cellPanelName, string itemName, string imageName, float maxAngle, Action<PrefabWidget> click, out List<PrefabWidget> itemList)
        {
            // itemList is the same list object as Prefab_CellList, so the caller sees the items
            // added by the loop below.
            itemList = Prefab_CellList;
            MaxAngle = maxAngle;
            this.mPrefabWidget = prefab;
            this.OnClickEvent = click;
            Canvas_Cell = prefab.GetWidgetByName(cellPanelName) as CanvasPanel;

            var cout = Canvas_Cell.GetChildCount();
            for (int i = 0; i < cout; i++)
            {
                var item = prefab.GetWidgetByName(itemName + i) as PrefabWidget;
                if (!item) continue;
                Prefab_CellList.Add(item);
                var Image = item.GetWidgetByName(imageName) as TMImage;

                if (!Image) continue;
                Image.Visibility = PELLAREX.UIVisibility.Visible;
                // The tag stores the loop index, and the press handler copies it into
                // CurrentClickItem for the click check on release.
                Image.tag = i;
                Image.OnDrag = OnDrag;
                Image.OnPressUp = OnPressUp;
                Image.OnPressDown = (ZalbeRia.Vector2 s, ZalbeRia.Vector2 e, ZalbeRia.Vector2 n) =>
                {

                    OnPressTime = ZalbeRia.Time.milliseconds;
                    CurrentClickItem = Image.tag;
                };
            }
        }

        public void OnPressUp(Widget widget, Vector2 pos, Vector2 detal)
        {
            IsReturning = true;
            DragTemp = Vector2.zero;

            // A press at time 1000 released at 1250 gives 250 < 300 and counts as a click.
            // Resetting CurrentClickItem to -1 stops a later release without a new press from
            // clicking again.
            if (CurrentClickItem >= 0 && (ZalbeRia.Time.milliseconds - OnPressTime) < 300)
            {
                OnClick(CurrentClickItem);
                CurrentClickItem = -1;
            }
        }

        public void OnDrag(Widget widget, Vector2 pos, Vector2 detal, Vector2 screenPosition)
        {
            IsReturning = false;
            // Vector2.zero acts as an unset marker, so the canvas center is computed on the first
            // drag and then cached.
            if (CenterPosition == Vector2.zero)
            {
                CenterPosition = Canvas_Cell.WidgetLocalSlotAbsolute(new Vector2(0.5f, 0.5f));
            }

            // The first drag event after a release only records the starting point, because
            // OnPressUp resets DragTemp to zero.
            if (DragTemp == Vector2.zero)
            {
                DragTemp = screenPosition;
            }
            else
            {
                var target = DragTemp - CenterPosition;
                var current = screenPosition - CenterPosition;



                float angel = Vector2.SignedAngle(target, current);
                float nextAnge = Canvas_Cell.angle + angel;
                DragTemp = screenPosition;

                // With bounds 0..45 and Offset 18, the angle may overshoot to -18..63. A canvas at
                // 40 swept by 30 becomes 70 and is clamped to 63; Update later eases it back to
                // 45.
                if (nextAnge < MinAngle - Offset) nextAnge = MinAngle - Offset;
                if (nextAnge > MaxAngle + Offset) nextAnge = MaxAngle + Offset;

                SetCellAngle(nextAnge);
            }
        }

        public void Update()
        {
            if (IsReturning)
            {
                float target = Canvas_Cell.angle;

                if (target < MinAngle)
                {
                    // The angle returns toward the range at 70 times deltaTime per call, and
                    // returning stops once it lies within MinAngle..MaxAngle.
                    target += ZalbeRia.Time.deltaTime * 70;
                    SetCellAngle(target);
                }
                else if (target > MaxAngle)
                {
                    target -= ZalbeRia.Time.deltaTime * 70;
                    SetCellAngle(target);

                }

                if (Canvas_Cell.angle >= MinAngle && Canvas_Cell.angle <= MaxAngle)
                {
                    IsReturning = false;
                }

            }
        }

        public void SetCellAngle(float angle)
        {
            Canvas_Cell.angle = angle;
            for (int i = 0; i < Prefab_CellList.Count; i++)
            {
                // Each item gets the negative of the canvas angle so its rotation offsets the
                // canvas's.
                Prefab_CellList[i].angle = -angle;
            }

        }

        public void OnClick(int index)
        {
            // Indexes outside the item list are ignored, as is a missing callback.
            if (OnClickEvent != null && Prefab_CellList.Count > index)
            {
                OnClickEvent(Prefab_CellList[index]);
            }
        }


    }
}
