// Stands in for the sign-in and billing SDK: the QR code to sign in with.
namespace ZalbeRia
{
    public class SDKQrCodeResult : SDKBaseResult
    {
        public int channelID;
        public string qrCodeUrl;
    }
}
