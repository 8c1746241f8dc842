/*
 * Lists iOS device models as an enum whose members take implicit values from their declaration
 * position, starting with IOS_IPhone4 = 0. Inserting a member renumbers every member after it, so
 * any stored or cast integers shift.
 */
namespace ZalbeRia.iOS
{
    /// <summary>
    ///  设备型号
    ///  只需要新增的真机支持，模拟器不用看下面的表
    /// </summary>
    public enum EIOSDevice
    {
        IOS_IPhone4,
        IOS_IPhone4S,
        IOS_IPhone5,
        IOS_IPhone5S,
        IOS_IPodTouch5,
        IOS_IPodTouch6,
        IOS_IPad2,
        IOS_IPad3,
        IOS_IPad4,
        IOS_IPadMini,
        IOS_IPadMini2,
        IOS_IPadMini4,
        IOS_IPadAir,
        IOS_IPadAir2,
        IOS_IPhone6,
        IOS_IPhone6Plus,
        IOS_IPhone6S,
        IOS_IPhone6SPlus,
        IOS_IPhone7,
        IOS_IPhone7Plus,
        IOS_IPhone8,
        IOS_IPhone8Plus,
        IOS_IPhoneX,//2017
        IOS_IPadPro,//2016
        IOS_AppleTV,
        IOS_AppleTV4K,
        IOS_IPhoneSE,
        IOS_IPadPro_129,
        IOS_IPadPro_97,
        IOS_IPadPro_105,
        IOS_IPadPro2_129,
        IOS_IPad5,
        IOS_IPhoneXS,
        IOS_IPhoneXSMax,
        IOS_IPhoneXR,
        IOS_IPad6,
        IOS_IPadPro_11,
        IOS_IPadPro3_129,
        /// <summary>
        /// IOS_Unknown comes last, so its value equals the count of known models: 38.
        /// </summary>
        IOS_Unknown
    } ;
}
