/*
 * Hosts UI files that a sequence opens and closes by name, kept in sequenceAddUIPrefab keyed by
 * file name. The static Open and Close go through UIViewManager.SafeOpenWindow with a callback,
 * which then runs OnFromSequenceOpenUI or OnFromSequenceCloseUI on the view instance. A loaded
 * file whose layout has an Image_30 widget gets the movie texture bound and is recorded in
 * mMovieUIs. World rendering is switched off when the first such file opens and back on when the
 * last one is removed or the view closes. Removing the last hosted file closes the whole view.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /*
     * 序列触发添加其他UI,UI添加到此UI的子节点中
     */
    public class ShowSequenceTriggerUIView : UIView
    {
        //key-UI文件名，用于区分动画轨道
        public Dictionary<string, PrefabWidget> sequenceAddUIPrefab = null;
        //判断是否需要禁用世界渲染，多个影片窗口打开，关闭一次不能开启
        public Dictionary<string, string> mMovieUIs = null;

        protected internal override void OnOpen(params object[] paras)
        {
            sequenceAddUIPrefab = new Dictionary<string, PrefabWidget> ();
            mMovieUIs = new Dictionary<string, string>();
        }

        //加载序列添加的其他UI 
        public void OnFromSequenceOpenUI(string uiFileName)
        {
            // A name already hosted is ignored, so each file is loaded at most once and the Add
            // into mMovieUIs below never meets a duplicate key.
            if (sequenceAddUIPrefab.ContainsKey(uiFileName)== false)
            {
                PrefabWidget prefab = PELLAREX.PrefabWidget.LoadUI(uiFileName, true, false);
                if(prefab!=null)
                {
                    // Hosted files use this view's z-order.
                    prefab.AddToViewport(mZOrder);
                    sequenceAddUIPrefab[uiFileName] = prefab;

                    //序列添加Image绑定视频纹理
                    var image = prefab.GetWidgetByName("Image_30") as PELLAREX.Image;
                    if(image)
                    {
                        image.BindMovieTextrue();

                        //增加影片UI管理
                        mMovieUIs.Add(uiFileName, uiFileName);
                        // Only the transition from zero to one movie file switches rendering off,
                        // so further movie files do not repeat the call.
                        if (mMovieUIs.Count == 1)  // 注意：当前需在第1个影片UI打开时禁用3D世界
                            ZalbeRia.Application.SetEnableWorldRendering(false);
                    }
                }
            }
        }

        //关闭序列添加的其他UI 
        public void OnFromSequenceCloseUI(string uiFileName)
        {
            PrefabWidget prefab;
            if(sequenceAddUIPrefab.TryGetValue(uiFileName, out prefab))
            {
                if (prefab != null)
                    prefab.Destroy();
                sequenceAddUIPrefab.Remove(uiFileName);

                // The view closes as soon as it hosts nothing, whether or not the removed file was
                // a movie file.
                if (sequenceAddUIPrefab.Count <= 0)
                    CloseWindow();

                if (mMovieUIs.Remove(uiFileName)) 
                {
                    if(mMovieUIs.Count == 0)
                    {
                        ZalbeRia.Application.SetEnableWorldRendering(true);
                    }
                }
            }
        }

        //清理所有添加的UI
        protected override void OnClose()
        {
            if (sequenceAddUIPrefab != null)
            {
                foreach(var e in sequenceAddUIPrefab)
                {
                    var prefab = e.Value;
                    if (prefab != null)
                    {
                        prefab.Destroy();
                    }
                }
                sequenceAddUIPrefab.Clear();
            }
            if(mMovieUIs.Count > 0)
            {
                mMovieUIs.Clear();
                ZalbeRia.Application.SetEnableWorldRendering(true);
            }
        }

        //添加动画控制的UI的逻辑方法
        public static void Open(string uiFileName)
        {
            System.Action<UIView> initFunc = (UIView view) =>
            {
                var uiView = view as ShowSequenceTriggerUIView;
                if (uiView != null)
                {
                    uiView.OnFromSequenceOpenUI(uiFileName);
                }
            };

            // Close also goes through SafeOpenWindow, so its callback runs on a view instance; a
            // name that is not hosted leaves everything unchanged.
            UIViewManager.Instance.SafeOpenWindow(UIViewID.ShowSequenceTriggerUIView, initFunc);
        }

        public static void Close(string uiFileName)
        {
            System.Action<UIView> initFunc = (UIView view) =>
            {
                var uiView = view as ShowSequenceTriggerUIView;
                if (uiView != null)
                {
                    uiView.OnFromSequenceCloseUI(uiFileName);
                }
            };

            UIViewManager.Instance.SafeOpenWindow(UIViewID.ShowSequenceTriggerUIView, initFunc);
        }

        public static void CloseAll()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.ShowSequenceTriggerUIView); 
        }

        // android按返回键时不能关闭，影片在关闭后会自动关闭该UI
        public override bool OnHandleAndroidBackBtnClicked()
        {
            return true;
        }
    }
}
