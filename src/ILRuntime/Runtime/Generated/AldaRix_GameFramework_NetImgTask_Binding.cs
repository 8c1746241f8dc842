/*
 * Lets interpreted script code construct NetImgTask objects and call their Release and Update
 * methods through direct native calls. Register looks up each public member by its exact signature
 * and binds it to a stub. Each stub reads its arguments off the interpreter stack, frees those
 * slots, calls the real member and returns the pointer that becomes the caller's new stack top.
 * The constructor stub is the only one of the three that pushes a value back.
 */
namespace ILRuntime.Runtime.Generated {
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
    
    internal class AldaRix_GameFramework_NetImgTask_Binding {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            // DeclaredOnly limits the lookups to members declared on NetImgTask itself, so
            // inherited public members are not matched here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameFramework.NetImgTask);
            args = new System.Type[0];
            method = type.GetMethod("Release", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Release_0);
            args = new System.Type[0];
            method = type.GetMethod("Update", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Update_1);
            // The constructor is matched by its parameter list, a string followed by an Action
            // taking a Texture2D. This order must agree with the slots the constructor stub reads.
            args = new System.Type[] {typeof(string), typeof(System.Action<ZalbeRia.Texture2D>)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
            
        }
        private static unsafe StackObject* Release_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The only stack argument is the instance. The returned pointer equals that slot, so
            // the call consumes it and pushes nothing, as fits a void method.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.NetImgTask instance_of_this_method = (AldaRix.GameFramework.NetImgTask)typeof(AldaRix.GameFramework.NetImgTask).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before Release runs, but the instance has already been copied into
            // a local, so the call below does not read the slot again.
            __intp.Free(ptr_of_this_method);
            
            instance_of_this_method.Release();
            
            return __ret;
        }
        private static unsafe StackObject* Update_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Same layout as Release: the instance sits in the single slot just below the top, and
            // that slot becomes the new stack top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.NetImgTask instance_of_this_method = (AldaRix.GameFramework.NetImgTask)typeof(AldaRix.GameFramework.NetImgTask).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            
            instance_of_this_method.Update();
            
            return __ret;
        }
        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Two arguments were pushed, the string first and then the callback. With the top at
            // slot 10, the string is in slot 8 and the callback in slot 9, and the new object is
            // written back into slot 8.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            
            // Arguments are read from the top downward, so the callback is taken before the
            // string.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action<ZalbeRia.Texture2D> _2 = (System.Action<ZalbeRia.Texture2D>)typeof(System.Action<ZalbeRia.Texture2D>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            string _1 = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            
            
            // isNewObj is not consulted. The object is created here and pushed as the call's
            // result.
            var result_of_this_method = new AldaRix.GameFramework.NetImgTask(_1, _2);
            
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
