/*
 * Supplies fixed platform parameters for SDK and server-list requests: a version string, an OS
 * code chosen from Application.platform, the MSDK platform and area IDs that TMPlatformService
 * sends with each request, and a check of the SDK login channel against an ESDKPlatform value.
 */
using System;
using Server.Tools;
using ZalbeRia;
using AldaRix.GameLogic;
using AldaRix.GameFramework;

namespace AldaRix.SDKManagement
{    
    public class PlatSDKMgr
    {
        public static string Version
        {
            get
            {
                return "1.3.0";
            }
        }

        //腾讯手Q、微信的支付使用了在线支付的API，同时也需要游戏提供区分当前玩家所玩游戏内区的ID参数给MSDK，这个ID是支持中文格式的
        //自研手Q、自研微信的支付是另外一套API，和腾讯的在线支付无关
        //MSDK将根据玩家使用的平台登录渠道（手Q、微信、游客）、平台及用户在设备上绑定的手机区号，自动判断手Q、微信、游客在这个游戏区的支付环境应该在哪个区（华南或者华北）下单，然后匹配游戏传入的此参数，来决定支付的最后结果。
        //该参数只需要有个固定值，玩家只能通过在应用宝等平台下载游戏时选择的游戏大区，酷派中区等各个渠道保持自己的逻辑，没有游戏大区（内区）渠道，请传入固定值 1
        //取值范围：当前OpenId所在大区的ID，国内大区：1 微信要求必须设置为1
        public static string OS()
        {
            //Android 1          
            if (Application.platform == "Android")
            {
                return "1";
            }
            //IOS 0
            else if (Application.platform == "iOS")
            {
                return "0";
            }
            //wp 2 
            return "2";
        }

        /// <summary>
        /// Both branches return "1", so the editor and devices give the same ID; TMPlatformService
        /// calls this only outside the editor and sends "0" there instead.
        /// </summary>
        public static string MSDKPlatId()
        {
            if (Application.cachedIsEditor)
            {
                return "1";
            }
            else
            {
                // 手机QQ 0 微信 1 手Q 2 WX 3
                return "1";
            }           
        }

        public static string MSDKAreaId()
        {
            return "1";
        }

        /// <summary>
        /// True when the channel ID in the SDK login result equals the enum's integer value.
        /// </summary>
        public static bool MSDKAreaIdIs(ESDKPlatform platform)
        {
            return SDKInterface.Instance.Result.channelID == (int)platform;
        }

        public static int _bReConnect = 0;
    }
}
