/*
 * Exercises the hot-update path: the game mounts the hot-update assembly, MainGame passes its
 * frames and pause on to the hot side, a hot module is one object shared by both sides, and a
 * generated redirection lets interpreted code call a game method through the interpreter stack.
 */
using System.IO;
using System.Reflection;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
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
        const string LoginLogic = "AldaRix.GameLogic.LoginLogic";

        [Fact]
        public void MainGameDrivesTheHotUpdateAssemblyAndTheLoginStageReachesTheLoginUI()
        {
            StartMainGame();
            var log = new StringWriter();
            TextWriter console = System.Console.Out;
            // Hot-side log lines go to the console, so it is captured here and restored in finally
            // even if a step throws.
            System.Console.SetOut(log);
            try
            {
                // As the update stage does once its version checks are done.
                HotfixManager.MountStartDll();
                HotfixManager.Instance.Init();
                MainGame.Instance.InitHotfixMainGame();
                // Two frames before the pause, which the pause log line reports as "after 2
                // frames".
                MainGame.Instance.Update();
                MainGame.Instance.Update();
                MainGame.Instance.OnApplicationPause(true);
                ModuleManager.Instance.GetUILogic<UpdateGameModule>().EnterLoginStage(true);
            }
            finally
            {
                System.Console.SetOut(console);
            }

            Assert.True(MainGame.IsRunHotfixUpdate);
            Assert.Contains("[HotfixMainGame] OnApplicationPause True after 2 frames", log.ToString());
            Assert.Contains("[HotfixGlobal] GetmaxCPUFreqEnough", log.ToString());
            Assert.Contains("[LoginLogic] OpenLoginUI", log.ToString());
            // Catches exceptions that were logged rather than thrown, which the asserts above
            // would not notice.
            Assert.DoesNotContain("[Exception]", log.ToString());
        }

        [Fact]
        public void AHotModuleIsOneObjectThatTheGameAndTheHotSideShare()
        {
            StartMainGame();
            HotfixManager.MountStartDll();
            HotfixManager.Instance.Init();

            // What the game holds of a hot module is the hot object itself, with the base fields
            // that both sides use.
            var made = HotfixManager.Instance.Instantiate<LogicModuleBase>(LoginLogic);
            Assert.Equal(LoginLogic, made.GetType().FullName);

            // Hot code opens it as ModuleManager.Instance.OpenUILogic<LoginLogic>(); the game's
            // calls by name then find that module, and it stays the one kept under its name.
            MethodInfo open = typeof(ModuleManager).GetMethod("OpenUILogic").MakeGenericMethod(made.GetType());
            // Its one parameter is an object array, passed here empty.
            var module = (LogicModuleBase)open.Invoke(ModuleManager.Instance, new object[] { new object[0] });
            HotfixGameInterface.InvokeModuleMethod(LoginLogic, "OpenLoginUI");
            Assert.Same(module, ModuleManager.Instance.GetUILogic(made.GetType()));
            Assert.True(module.IsOpened);
        }

        [Fact]
        public unsafe void GeneratedRedirectionTakesItsArgumentsFromTheStackAndPushesTheGamesResult()
        {
            // As HotfixManager.Init does when no hot-update assembly was mounted.
            var app = new HotfixApp_ILRT();
            app.InitApp(null, null);
            AppDomain domain = app.mApp;

            MethodInfo target = typeof(Global).GetMethod("GetNumAbbr", new[] { typeof(long) });
            // The map is keyed by the game's MethodInfo for the long overload.
            CLRRedirectionDelegate redirect = domain.RedirectMap[target];
            // The 1 picks the overload with one parameter.
            var method = (CLRMethod)domain.GetType(typeof(Global)).GetMethod("GetNumAbbr", 1);
            using (var intp = new ILIntepreter(domain))
            {
                var managed = intp.Stack.ManagedStack;
                // Pushes 9999L at the stack base and returns the new top, from which the
                // redirection reads its argument.
                StackObject* esp = ILIntepreter.PushObject(intp.Stack.StackBase, managed, 9999L);
                StackObject* ret = redirect(intp, esp, managed, method, false);

                // The argument's slot is replaced by the result, so the top ends one slot above
                // the base and the result sits at ret - 1.
                Assert.True(ret == intp.Stack.StackBase + 1);
                Assert.Equal("9999", StackObject.ToObject(ret - 1, domain, managed));
            }
        }
    }
}
