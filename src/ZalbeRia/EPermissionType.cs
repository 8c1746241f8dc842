/*
 * Permission kinds are numbered 0 to 4 in declaration order.
 */
namespace ZalbeRia
{
    public enum EPermissionType
    {
        EMicrophone,
        EPhotoLibrary,
        ECamera,
        ENotification,
        EPhone
    }
}
