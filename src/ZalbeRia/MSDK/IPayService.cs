/*
 * Declares payment callbacks: a finish result, an expiry notice and three callbacks that take
 * information strings.
 */
namespace ZalbeRia.MSDK
{
    public interface IPayService
    {
        void OnPayFinish(SDKPayRet result);
        void OnPayExpired();
        void OnInitCallback(string info);
        void OnReprovidCallback(string info);
        void OnPromotionInfoCallback(string info);
    }
}
