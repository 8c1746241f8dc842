using System.Reflection;
using AldaRix.GameFramework;
using Framework.Hotfix;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Xunit;

namespace Game.Tests
{
    public class HotfixTests : EngineTest
    {
        [Fact]
        public unsafe void GeneratedRedirectionTakesItsArgumentsFromTheStackAndPushesTheGamesResult()
        {
            // As HotfixManager.Init does when no hot-update assembly was mounted.
            var app = new HotfixApp_ILRT();
            app.InitApp(null, null);
            AppDomain domain = app.mApp;

            MethodInfo target = typeof(Global).GetMethod("GetNumAbbr", new[] { typeof(long) });
            CLRRedirectionDelegate redirect = domain.RedirectMap[target];
            var method = (CLRMethod)domain.GetType(typeof(Global)).GetMethod("GetNumAbbr", 1);
            using (var intp = new ILIntepreter(domain))
            {
                var managed = intp.Stack.ManagedStack;
                StackObject* esp = ILIntepreter.PushObject(intp.Stack.StackBase, managed, 9999L);
                StackObject* ret = redirect(intp, esp, managed, method, false);

                Assert.True(ret == intp.Stack.StackBase + 1);
                Assert.Equal("9999", StackObject.ToObject(ret - 1, domain, managed));
            }
        }
    }
}
