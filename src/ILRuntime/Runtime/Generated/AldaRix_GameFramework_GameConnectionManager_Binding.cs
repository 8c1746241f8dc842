/*
 * Exposes GameConnectionManager's static connection members to interpreted script code. Covered
 * are the Stage and ConnectionRTT getters, ReconnectServer(int), EnterInGameStage and
 * ResetPreGameHeartBeatData. Also covered are three delegate fields: ProtocolHandler,
 * ReconnectErrorHandler and ReconnectSuccessHandler. Method handlers read any arguments off the
 * interpreter stack, call the static member and write back any result. Each field gets an
 * object-based getter and setter plus a stack-based copy and assign pair. Every member is static,
 * so the object parameter the interpreter passes to the field accessors is never read.
 */
namespace ILRuntime.Runtime.Generated
{
    using global::System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.Method;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal class AldaRix_GameFramework_GameConnectionManager_Binding
    {
        /// <summary>
        /// The five method redirections and three field bindings are registered independently; they
        /// only need to be in place before script code first uses GameConnectionManager.
        /// </summary>
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            method = typeof(global::AldaRix.GameFramework.GameConnectionManager).GetMethod("get_Stage", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, get_Stage_0);
            method = typeof(global::AldaRix.GameFramework.GameConnectionManager).GetMethod("ReconnectServer", flag, null, args = new System.Type[] { typeof(System.Int32) }, null);
            app.RegisterCLRMethodRedirection(method, ReconnectServer_1);
            method = typeof(global::AldaRix.GameFramework.GameConnectionManager).GetMethod("get_ConnectionRTT", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, get_ConnectionRTT_2);
            method = typeof(global::AldaRix.GameFramework.GameConnectionManager).GetMethod("EnterInGameStage", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, EnterInGameStage_3);
            method = typeof(global::AldaRix.GameFramework.GameConnectionManager).GetMethod("ResetPreGameHeartBeatData", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, ResetPreGameHeartBeatData_4);
            // Each field goes through GetField, then RegisterCLRFieldGetter,
            // RegisterCLRFieldSetter and RegisterCLRFieldBinding, the same sequence used for Tick
            // on DispatcherTimer.
            field = typeof(global::AldaRix.GameFramework.GameConnectionManager).GetField("ProtocolHandler", flag);
            app.RegisterCLRFieldGetter(field, get_ProtocolHandler_0);
            app.RegisterCLRFieldSetter(field, set_ProtocolHandler_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ProtocolHandler_0, AssignFromStack_ProtocolHandler_0);
            field = typeof(global::AldaRix.GameFramework.GameConnectionManager).GetField("ReconnectErrorHandler", flag);
            app.RegisterCLRFieldGetter(field, get_ReconnectErrorHandler_1);
            app.RegisterCLRFieldSetter(field, set_ReconnectErrorHandler_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReconnectErrorHandler_1, AssignFromStack_ReconnectErrorHandler_1);
            field = typeof(global::AldaRix.GameFramework.GameConnectionManager).GetField("ReconnectSuccessHandler", flag);
            app.RegisterCLRFieldGetter(field, get_ReconnectSuccessHandler_2);
            app.RegisterCLRFieldSetter(field, set_ReconnectSuccessHandler_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReconnectSuccessHandler_2, AssignFromStack_ReconnectSuccessHandler_2);


        }



        static unsafe StackObject* get_Stage_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Stage is a static getter with no arguments, so the result is written at __esp
            // itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.GameConnectionManager.Stage;

            // Stage's value goes through PushObject instead of being written into Value, so
            // whatever its type, PushObject stores it and returns the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* ReconnectServer_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // ReconnectServer takes one int and returns nothing, so the stack drops by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument is read straight from the slot's Value field, with no ToObject
            // conversion and no Free, because it has no object in __mStack.
            System.Int32 @delayInMilliSeconds = ptr_of_this_method->Value;

            global::AldaRix.GameFramework.GameConnectionManager.ReconnectServer(@delayInMilliSeconds);

            return __ret;
        }

        static unsafe StackObject* get_ConnectionRTT_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ConnectionRTT takes no arguments, so its result goes at __esp.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.GameConnectionManager.ConnectionRTT;

            // The RTT value is stored directly as Integer in the slot, and __ret + 1 marks one
            // pushed result.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe StackObject* EnterInGameStage_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // EnterInGameStage and ResetPreGameHeartBeatData take nothing and return nothing, so
            // both handlers return __esp unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.GameConnectionManager.EnterInGameStage();

            return __ret;
        }

        static unsafe StackObject* ResetPreGameHeartBeatData_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.GameConnectionManager.ResetPreGameHeartBeatData();

            return __ret;
        }



        /// <summary>
        /// Because ProtocolHandler is static, o is ignored and the current delegate, or null, is
        /// returned as an object.
        /// </summary>
        static object get_ProtocolHandler_0(ref object o)
        {
            return global::AldaRix.GameFramework.GameConnectionManager.ProtocolHandler;
        }

        /// <summary>
        /// PushObject places the static delegate at __ret, so loading the field grows the stack by
        /// the slot it returns past.
        /// </summary>
        static unsafe StackObject* CopyToStack_ProtocolHandler_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.GameConnectionManager.ProtocolHandler;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ProtocolHandler_0(ref object o, object v)
        {
            // The cast requires v to be a SocketConnectEventHandler; any other delegate type
            // throws InvalidCastException here.
            global::AldaRix.GameFramework.GameConnectionManager.ProtocolHandler = (global::AldaRix.Network.SocketConnectEventHandler)v;
        }

        static unsafe StackObject* AssignFromStack_ProtocolHandler_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts whatever the script stored in the slot into the real
            // SocketConnectEventHandler type before the static field is overwritten.
            global::AldaRix.Network.SocketConnectEventHandler @ProtocolHandler = (global::AldaRix.Network.SocketConnectEventHandler)typeof(global::AldaRix.Network.SocketConnectEventHandler).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameFramework.GameConnectionManager.ProtocolHandler = @ProtocolHandler;
            // The pointer comes back unmoved, as with every AssignFromStack accessor here; the
            // interpreter adjusts the stack after the store.
            return ptr_of_this_method;
        }

        static object get_ReconnectErrorHandler_1(ref object o)
        {
            return global::AldaRix.GameFramework.GameConnectionManager.ReconnectErrorHandler;
        }

        static unsafe StackObject* CopyToStack_ReconnectErrorHandler_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.GameConnectionManager.ReconnectErrorHandler;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ReconnectErrorHandler_1(ref object o, object v)
        {
            // A handler for NetworkErrorEventArgs is kept in a static field, so assigning it
            // replaces any handler already there instead of adding to it.
            global::AldaRix.GameFramework.GameConnectionManager.ReconnectErrorHandler = (System.Action<global::AldaRix.GameFramework.NetworkErrorEventArgs>)v;
        }

        static unsafe StackObject* AssignFromStack_ReconnectErrorHandler_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot must convert to Action<NetworkErrorEventArgs>, matching the field's
            // declared type.
            System.Action<global::AldaRix.GameFramework.NetworkErrorEventArgs> @ReconnectErrorHandler = (System.Action<global::AldaRix.GameFramework.NetworkErrorEventArgs>)typeof(System.Action<global::AldaRix.GameFramework.NetworkErrorEventArgs>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameFramework.GameConnectionManager.ReconnectErrorHandler = @ReconnectErrorHandler;
            return ptr_of_this_method;
        }

        static object get_ReconnectSuccessHandler_2(ref object o)
        {
            return global::AldaRix.GameFramework.GameConnectionManager.ReconnectSuccessHandler;
        }

        static unsafe StackObject* CopyToStack_ReconnectSuccessHandler_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.GameConnectionManager.ReconnectSuccessHandler;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ReconnectSuccessHandler_2(ref object o, object v)
        {
            // Any existing success handler is replaced; the delegate must take a
            // Server.Data.RoleData.
            global::AldaRix.GameFramework.GameConnectionManager.ReconnectSuccessHandler = (System.Action<global::Server.Data.RoleData>)v;
        }

        static unsafe StackObject* AssignFromStack_ReconnectSuccessHandler_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value goes through CheckCLRTypes into Action<RoleData>, then replaces the
            // static field for every later reader.
            System.Action<global::Server.Data.RoleData> @ReconnectSuccessHandler = (System.Action<global::Server.Data.RoleData>)typeof(System.Action<global::Server.Data.RoleData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameFramework.GameConnectionManager.ReconnectSuccessHandler = @ReconnectSuccessHandler;
            return ptr_of_this_method;
        }



    }
}
