// Stands in for the sign-in SDK: a keyed reply from the platform SDK.
namespace ZalbeRia.MSDK
{
    public class GallenexCommonRet
    {
        public string retType;
        public string jsonData;
    }
}
