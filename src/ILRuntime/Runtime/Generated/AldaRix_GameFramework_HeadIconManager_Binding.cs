/*
 * Redirects five HeadIconManager members so interpreted code reaches them through direct stubs
 * instead of reflection. Register looks up each public method by name and exact parameter types
 * and hands it, paired with its stub, to the AppDomain. Each stub reads its arguments from the top
 * of the interpreter stack downwards, last argument first, then the instance beneath them, freeing
 * each slot once it has been read. A returned value is written at the lowest slot the call
 * consumed, or at the top when it consumed none, so the inputs are replaced by the result; void
 * calls just return that slot.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameFramework_HeadIconManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is needed for the Instance getter and Instance for the other four methods.
            // DeclaredOnly restricts the search to members declared on HeadIconManager itself.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.HeadIconManager);
            args = new Type[]{};
            // The Instance property is bound through its accessor method get_Instance, using an
            // empty parameter list.
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("StopRemoteLoadOp", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StopRemoteLoadOp_1);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("LoadPortraitTexture", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LoadPortraitTexture_2);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("DeleteTexture", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DeleteTexture_3);
            // The three types must match the declared signature exactly and in this order, or
            // GetMethod finds no overload.
            args = new Type[]{typeof(System.String), typeof(System.String), typeof(System.Action<ZalbeRia.Texture2D>)};
            method = type.GetMethod("LoadRemoteTextureAsync", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LoadRemoteTextureAsync_4);
        }

        /// <summary>
        /// The getter is static and takes no arguments, so no slots are consumed and the result is
        /// pushed at __esp itself.
        /// </summary>
        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = AldaRix.GameFramework.HeadIconManager.Instance;

            return ILIntepreter.PushObject(__esp, __mStack, result_of_this_method);
        }

        static StackObject* LoadPortraitTexture_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed, the instance and path, so __ret points at the instance slot,
            // which the result will overwrite.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // __esp minus 1 is the topmost slot and holds the last argument pushed. A string is a
            // reference value and is resolved through __mStack.
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed once it has been read, because __ret reuses this stack area for
            // the result.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance sits below every argument because it was pushed first. A null instance
            // makes the call below throw NullReferenceException.
            AldaRix.GameFramework.HeadIconManager instance_of_this_method = (AldaRix.GameFramework.HeadIconManager)typeof(AldaRix.GameFramework.HeadIconManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.LoadPortraitTexture(@path);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* DeleteTexture_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.HeadIconManager instance_of_this_method = (AldaRix.GameFramework.HeadIconManager)typeof(AldaRix.GameFramework.HeadIconManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.DeleteTexture(@path);

            // DeleteTexture returns nothing, so the stack top simply drops back over the two
            // consumed slots.
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* StopRemoteLoadOp_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The long is boxed out of the slot by ToObject, then unboxed by the cast after
            // CheckCLRTypes.
            long @requestID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameFramework.HeadIconManager instance_of_this_method = (global::AldaRix.GameFramework.HeadIconManager)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.HeadIconManager), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StopRemoteLoadOp(@requestID);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* LoadRemoteTextureAsync_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Four slots are consumed: the instance at minus 4, openId at minus 3, url at minus 2
            // and the callback at minus 1. __ret therefore lands on the instance slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The callback is the last parameter, so it is read first; it is converted to
            // Action<Texture2D> before the call.
            global::System.Action<global::ZalbeRia.Texture2D> @onTextureLoaded = (global::System.Action<global::ZalbeRia.Texture2D>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::ZalbeRia.Texture2D>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @url = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            string @openId = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::AldaRix.GameFramework.HeadIconManager instance_of_this_method = (global::AldaRix.GameFramework.HeadIconManager)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.HeadIconManager), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments go back in declaration order, which is the reverse of the order in
            // which they were read off the stack.
            var result_of_this_method = instance_of_this_method.LoadRemoteTextureAsync(@openId, @url, @onTextureLoaded);
            // The value returned by LoadRemoteTextureAsync replaces the four consumed slots, so
            // the stack ends three slots lower than before the call.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
