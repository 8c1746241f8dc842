// Stands in for the sign-in SDK: event reports to the publisher's analytics, sent by the native side.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZalbeRia.MSDK
{
    public static class GallenexAdjustReportMgr
    {
        public static string ProductId = "";

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void AdjustNormalReport(string eventName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void AdjustBuyGameCurrency(string productId);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SystemOpenReport(List<int> openedSystems);
    }
}
