/*
 * Runs a hidden-UI operations mode for the scene. Console commands switch display managers on or
 * off and set the shared static State, and OnUpdate reads State each frame to turn keyboard keys
 * into skill, flight and free-camera input. A State of 1 or 2 enables the keypad skill keys and
 * flight keys; any nonzero State, with the camera not following the leader, enables free-camera
 * movement. The free command seeds the static position and euler from the main camera, and
 * OnUpdate then advances them. ToggleHideAllUIDisplay shares HideUI with the op commands, so
 * either path can undo the other's hiding.
 */
using AldaRix.FlyGame;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using System;
using ZalbeRia;
using PELLAREX;
namespace AldaRix.GameLogic
{
    public class BussinessOpView : UIView
    {
        /// <summary>
        /// Set true by op1 and mptest1, set false by op0 and mptest0, and flipped by
        /// ToggleHideAllUIDisplay, so it decides which way the next toggle goes.
        /// </summary>
        public static bool HideUI = false;
        /// <summary>
        /// 0 means the mode is off; op1 sets 1 and op2 sets 2. OnUpdate treats 1 and 2 the same for
        /// key input, while any nonzero value allows free-camera control.
        /// </summary>
        public static int State = 0;
        /// <summary>
        /// Free-camera rotation in degrees, seeded from the main camera by the free command and
        /// afterwards changed only by OnUpdate's rotate-gesture handling.
        /// </summary>
        private static Vector3 euler;
        /// <summary>
        /// Free-camera position, seeded by the free command; OnUpdate moves it along the camera's
        /// forward and right axes and writes it back to the camera.
        /// </summary>
        private static Vector3 position;

        /// <summary>
        /// Each frame handles the key bindings first, when State is 1 or 2, and then the free
        /// camera, when State is nonzero and the camera is detached from the leader.
        /// </summary>
        protected override void OnUpdate()
        {
            if (State == 1 || State == 2)
            {
                // While the mode is on, the real joystick view is updated by hand here every
                // frame.
                RealJoystickView rjv = UIViewManager.Instance.GetView((int)UIViewID.RealJoystick, true) as RealJoystickView;
                if (rjv != null)
                    rjv._InternalUpdate();

                var joystick = JoystickModule.Instance.mJoystickUIView.SkillJoystick;

                // Keypad0 fires the base attack: in flying play mode through the joystick's
                // FlyGameMagic0 entry, otherwise through the leader's base skill ID.
                if (Input.GetKeyUp(KeyCode.Keypad0))
                {
                    if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                    {
                        FlyGameScene.Instance.OnInputSkillAttack(joystick.FlyGameMagic0);
                    }
                    else
                    {
                        int baseAttackID = SkillManager.GetLeaderBaseSkillID();
                        GameInstance.Game.GameScene.ExternalSkillAttack(baseAttackID, 3, 3);
                    }
                }

                // E adds 1 and Q subtracts 1, so holding both or neither gives 0. The value is
                // written every frame, which clears it as soon as the keys are released.
                float flyDir = 0;
                if (Input.GetKey(KeyCode.E)) flyDir++;
                if (Input.GetKey(KeyCode.Q)) flyDir--;
                JoystickModule.Instance.FlyDir = flyDir;
                // Home flips flight by passing the opposite of the leader's current IsFlying;
                // Insert requests the fly-sprint action on key down.
                if (Input.GetKeyUp(KeyCode.Home)) GameInstance.Game.GameScene.Leader.ToggleFlyState(!GameInstance.Game.GameScene.Leader.RoleAction.IsFlying);
                if (Input.GetKeyDown(KeyCode.Insert)) GameInstance.Game.GameScene.Leader.RoleAction.SetTargetAction(GActions.FlySprint);

                // Flying mode maps Keypad1 to Keypad5 onto the first five slots, and the other
                // mode maps Keypad1 to Keypad9 onto nine slots. Each binding fires on key release,
                // and only when the slot index is below the list count and that slot's
                // AttackAction is set.
                if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                {
                    // The guard checks SkillJoystickList at index 0 but clicks FlySkill1Icon at
                    // the same index, so the two lists are relied on to line up by index.
                    if (Input.GetKeyUp(KeyCode.Keypad1) && joystick.SkillJoystickList.Count > 0)
                    {
                        if (joystick.SkillJoystickList[0].AttackAction != null)
                            joystick.FlySkill1Icon[0].OnClick(joystick.FlySkill1Icon[0]);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad2) && joystick.SkillJoystickList.Count > 1)
                    {
                        if (joystick.SkillJoystickList[1].AttackAction != null)
                            joystick.FlySkill1Icon[1].OnClick(joystick.FlySkill1Icon[1]);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad3) && joystick.SkillJoystickList.Count > 2)
                    {
                        if (joystick.SkillJoystickList[2].AttackAction != null)
                            joystick.FlySkill1Icon[2].OnClick(joystick.FlySkill1Icon[2]);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad4) && joystick.SkillJoystickList.Count > 3)
                    {
                        if (joystick.SkillJoystickList[3].AttackAction != null)
                            joystick.FlySkill1Icon[3].OnClick(joystick.FlySkill1Icon[3]);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad5) && joystick.SkillJoystickList.Count > 4)
                    {
                        if (joystick.SkillJoystickList[4].AttackAction != null)
                            joystick.FlySkill1Icon[4].OnClick(joystick.FlySkill1Icon[4]);
                    }
                }
                else
                {
                    // Outside flight, the slot's AttackAction is called directly with a zero
                    // vector and zero arguments rather than through an icon click.
                    if (Input.GetKeyUp(KeyCode.Keypad1) && joystick.SkillJoystickList.Count > 0)
                    {
                        if (joystick.SkillJoystickList[0].AttackAction != null)
                            joystick.SkillJoystickList[0].AttackAction(Vector2.zero, 0, 0);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad2) && joystick.SkillJoystickList.Count > 1)
                    {
                        if (joystick.SkillJoystickList[1].AttackAction != null)
                            joystick.SkillJoystickList[1].AttackAction(Vector2.zero, 0, 0);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad3) && joystick.SkillJoystickList.Count > 2)
                    {
                        if (joystick.SkillJoystickList[2].AttackAction != null)
                            joystick.SkillJoystickList[2].AttackAction(Vector2.zero, 0, 0);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad4) && joystick.SkillJoystickList.Count > 3)
                    {
                        if (joystick.SkillJoystickList[3].AttackAction != null)
                            joystick.SkillJoystickList[3].AttackAction(Vector2.zero, 0, 0);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad5) && joystick.SkillJoystickList.Count > 4)
                    {
                        if (joystick.SkillJoystickList[4].AttackAction != null)
                            joystick.SkillJoystickList[4].AttackAction(Vector2.zero, 0, 0);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad6) && joystick.SkillJoystickList.Count > 5)
                    {
                        if (joystick.SkillJoystickList[5].AttackAction != null)
                            joystick.SkillJoystickList[5].AttackAction(Vector2.zero, 0, 0);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad7) && joystick.SkillJoystickList.Count > 6)
                    {
                        if (joystick.SkillJoystickList[6].AttackAction != null)
                            joystick.SkillJoystickList[6].AttackAction(Vector2.zero, 0, 0);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad8) && joystick.SkillJoystickList.Count > 7)
                    {
                        if (joystick.SkillJoystickList[7].AttackAction != null)
                            joystick.SkillJoystickList[7].AttackAction(Vector2.zero, 0, 0);
                    }
                    if (Input.GetKeyUp(KeyCode.Keypad9) && joystick.SkillJoystickList.Count > 8)
                    {
                        if (joystick.SkillJoystickList[8].AttackAction != null)
                            joystick.SkillJoystickList[8].AttackAction(Vector2.zero, 0, 0);
                    }
                }
                // The skill joystick is updated from here only while the key handling for State 1
                // or 2 is active, after this frame's bindings have run.
                joystick.Update();

            }

            // Free camera: Y and H add or subtract 2000 along the camera's forward axis, and J and
            // G along its right axis, scaled by frame time. At a frame time of 0.02 that is 40
            // units per frame.
            if (State != 0 && !CameraManager.Instance.IsFollowLeader)
            {
                Vector3 move = new Vector3();
                if (Input.GetKey(KeyCode.Y))
                {
                    move.x += 2000;
                }
                if (Input.GetKey(KeyCode.H))
                {
                    move.x -= 2000;
                }
                if (Input.GetKey(KeyCode.G))
                {
                    move.y -= 2000;
                }
                if (Input.GetKey(KeyCode.J))
                {
                    move.y += 2000;
                }

                // A rotate gesture turns the drag delta into degrees at 6 per unit per second
                // (360/60). For example, a delta.y of 10 at a frame time of 0.02 lowers euler.y by
                // 1.2 degrees.
                if (CameraManager.Instance.GestureDetector.DetectRotate)
                {
                    var delta = CameraManager.Instance.GestureDetector.DeltaPos;

                    euler.y -= delta.y * Time.deltaTime * (360 / 60f);
                    // The free command's eulerAngles come in the range 0 to 360, so this wrap
                    // turns 350 into -10 before the clamp; without it, 350 would clamp to 89 and
                    // the view would jump.
                    if (euler.y > 180) euler.y -= 360;
                    else if (euler.y < -180) euler.y += 360;
                    // Keeps the y angle between -89 and 89 degrees; the z angle below has no
                    // limit.
                    euler.y = Mathf.Clamp(euler.y, -89, 89);

                    euler.z += delta.x * Time.deltaTime * (360 / 60f);

                    // Makes the move vector non-zero so the camera is rewritten for a pure
                    // rotation, even when no movement key is held.
                    move.z = 1;
                }

                if (move.x != 0)
                    position += move.x * CameraManager.Instance.MainCamera.forward * Time.deltaTime;
                if (move.y != 0)
                    position += move.y * CameraManager.Instance.MainCamera.right * Time.deltaTime;
                // The camera is written only when there is movement or rotation, so a still free
                // camera keeps any position set elsewhere.
                if (move != Vector3.zero)
                    CameraManager.Instance.MainCamera.SetPositionAndRotation(position, Quaternion.Euler(euler));
            }
        }

        /// <summary>
        /// Returns true for op0, op1 and op2, and for mptest1 or mptest0 when the net-version
        /// BussinessOpCmd flag is off. The free, HitWidget and mptest branches that do run still
        /// reach return false at the end. Exact matches are tested before the HitWidget substring
        /// test, so a string such as op1 never reaches it.
        /// </summary>
        public static bool HandleConsoleCommands(string cmd)
        {
            // op0 undoes op1. It closes the view; shows head info, names, bubbles, interaction,
            // queue info, goods titles and damage numbers again; and resets State and HideUI.
            if (cmd == "op0")
            {
                UIViewManager.Instance.CloseWindow(UIViewID.BussinessOp);
                GameInstance.Game.GameScene.Leader.ShowHeadInfo(true);
                GameInstance.Game.GameScene.IsAllNameVisible = true;
                SpriteBubbleManager.ShowAllBubble(true);
                InterActionManager.SetCanShow(true);
                QueueInfoManager.SetActive(true);
                GGoodsPack.ShowGoodsPackTitle(true);
                DamageInfoManager.SetActive(true);
                UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.HintTip, UIVisibility.HitTestInvisible);
                State = 0;
                HideUI = false;
                return true;
            }
            else if (cmd == "op1")
            {
                // op1 hides the scene's display aids and sets State 1 so OnUpdate handles keys. It
                // also opens the view and turns on the gesture detector that OnUpdate reads for
                // rotation.
                GameInstance.Game.GameScene.Leader.ShowHeadInfo(false);
                GameInstance.Game.GameScene.IsAllNameVisible = false;
                SpriteBubbleManager.ShowAllBubble(false);
                InterActionManager.SetCanShow(false);
                QueueInfoManager.SetActive(false);
                GGoodsPack.ShowGoodsPackTitle(false);
                UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.HintTip, UIVisibility.Hidden);
                State = 1;

                DamageInfoManager.SetActive(false);

                UIViewManager.Instance.OpenWindow(UIViewID.BussinessOp);
                CameraManager.Instance.GestureDetector.SetActive(true);
                CameraManager.Instance.GestureDetector.AvoidJoyMode = false;
                HideUI = true;

                return true;
            }
            else if (cmd == "op2")
            {
                // op2 opens the view and enables key handling with State 2. It leaves names,
                // bubbles and the other display aids as they are, and shows damage numbers.
                UIViewManager.Instance.OpenWindow(UIViewID.BussinessOp);
                State = 2;
                DamageInfoManager.SetActive(true);
                return true;
            }
            else if (cmd == "free")
            {
                // Flips leader follow. On detaching, the free camera starts from the main camera's
                // current position and rotation, so OnUpdate's first write causes no jump.
                CameraManager.Instance.IsFollowLeader = !CameraManager.Instance.IsFollowLeader;
                if (!CameraManager.Instance.IsFollowLeader)
                {
                    position = CameraManager.Instance.MainCamera.position;
                    euler = CameraManager.Instance.MainCamera.rotation.eulerAngles;
                }
            }
            else if (cmd.Contains("HitWidget"))
            {
                // Any command containing HitWidget is shown in the SlateDebug window and logged at
                // error level once that window is open.
                UIViewManager.Instance.SafeOpenWindow(UIViewID.SlateDebug, (view) =>
                {
                    var sdView = view as SlateDebugView;
                    sdView.SetText(cmd);
                    Debug.LogError("CVarDefaultSlateDebug__C#__" + cmd);
                });
            }
            else if (cmd == "mptest1")
            {
                // When the BussinessOpCmd flag is off, the command is reported as handled and does
                // nothing.
                if (!Global.NetVersionData.BussinessOpCmd)
                    return true;
                GameInstance.Game.GameScene.Leader.ShowHeadInfo(false);
                GameInstance.Game.GameScene.IsAllNameVisible = false;
                SpriteBubbleManager.ShowAllBubble(false);
                InterActionManager.SetCanShow(false);
                QueueInfoManager.SetActive(false);
                GGoodsPack.ShowGoodsPackTitle(false);

                DamageInfoManager.SetActive(false);

                // Hides the same display aids as op1 but opens the multiplayer view instead and
                // leaves State unchanged, so OnUpdate's key and camera handling stay as they were.
                // Both joystick views are made fully transparent.
                UIViewManager.Instance.OpenWindow(UIViewID.BussinessMPOp);
                JoystickUIView ju = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
                if(ju != null)
                {
                    ju.Visibility = UIVisibility.SelfHitTestInvisible;
                    ju.MainWindow.renderOpacity = 0;
                }
                RealJoystickView rju = UIViewManager.Instance.GetView(UIViewID.RealJoystick) as RealJoystickView;
                if (rju != null)
                {
                    rju.Visibility = UIVisibility.SelfHitTestInvisible;
                    rju.MainWindow.renderOpacity = 0;
                }
                HideUI = true;
                
            }
            else if(cmd == "mptest0")
            {
                // Undoes mptest1: shows the display aids, closes the multiplayer view, reopens the
                // main UI windows and restores joystick opacity to 1.
                if (!Global.NetVersionData.BussinessOpCmd)
                    return true;
                HideUI = false;
                GameInstance.Game.GameScene.Leader.ShowHeadInfo(true);
                GameInstance.Game.GameScene.IsAllNameVisible = true;
                SpriteBubbleManager.ShowAllBubble(true);
                InterActionManager.SetCanShow(true);
                QueueInfoManager.SetActive(true);
                GGoodsPack.ShowGoodsPackTitle(true);
                DamageInfoManager.SetActive(true);
                UIViewManager.Instance.CloseWindow(UIViewID.BussinessMPOp);
                UIViewManager.Instance.OpenWindow(UIViewID.FunctionIcon);
                UIViewManager.Instance.OpenWindow(UIViewID.TaskMiniBox);                
                UIViewManager.Instance.OpenWindow(UIViewID.ChatPreviewPanal);
                UIViewManager.Instance.OpenWindow(UIViewID.MainUILeftTop);
                UIViewManager.Instance.OpenWindow(UIViewID.MainTeam);
                JoystickUIView ju = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
                ju.MainWindow.renderOpacity = 1;
                RealJoystickView rju = UIViewManager.Instance.GetView(UIViewID.RealJoystick) as RealJoystickView;
                if(rju!= null)
                {
                    rju.MainWindow.renderOpacity = 1;
                }           
            }
            return false;
        }

        /// <summary>
        /// Flips HideUI and applies it in one pass to the view, names, bubbles, interaction, queue
        /// info, goods titles, damage numbers and the hint-tip layer. Unlike op0 and op1, it leaves
        /// State and the leader's head info unchanged, so key handling continues after a toggle.
        /// </summary>
        public static void ToggleHideAllUIDisplay()
        {
            HideUI = !HideUI;
            if (HideUI)
                UIViewManager.Instance.OpenWindow(UIViewID.BussinessOp);
            else
                UIViewManager.Instance.CloseWindow(UIViewID.BussinessOp);
            GameInstance.Game.GameScene.IsAllNameVisible = !HideUI;
            SpriteBubbleManager.ShowAllBubble(!HideUI);
            InterActionManager.SetCanShow(!HideUI);
            QueueInfoManager.SetActive(!HideUI);
            GGoodsPack.ShowGoodsPackTitle(!HideUI);
            DamageInfoManager.SetActive(!HideUI);
            UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.HintTip, HideUI ? UIVisibility.Hidden : UIVisibility.HitTestInvisible);
        }
    }
}
