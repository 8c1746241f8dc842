/*
 * Routes script calls on the host class AldaRix.Network.TCPClient to direct calls: reading
 * OutPacketPool, SendData with a TCPOutPacket, and EmulateSocketIsClosed. Register resolves each
 * method by name and exact parameter types, then maps it to a handler. Each handler reads the
 * arguments off the interpreter stack, last argument first and the instance last, releases their
 * managed slots, calls the method and returns the new top of the stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_Network_TCPClient_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.Network.TCPClient);
            args = new Type[]{};
            method = type.GetMethod("get_OutPacketPool", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_OutPacketPool_0);
            // Passing the parameter types selects the SendData overload that takes exactly one
            // TCPOutPacket; an overload with other parameter types is not bound.
            args = new Type[]{typeof(global::AldaRix.Network.TCPOutPacket)};
            method = type.GetMethod("SendData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendData_1);
            args = new Type[]{};
            method = type.GetMethod("EmulateSocketIsClosed", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EmulateSocketIsClosed_2);



        }


        /// <summary>
        /// The pool returned by OutPacketPool replaces the instance in slot esp-1.
        /// </summary>
        static StackObject* get_OutPacketPool_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.Network.TCPClient instance_of_this_method = (global::AldaRix.Network.TCPClient)typeof(global::AldaRix.Network.TCPClient).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.OutPacketPool;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* SendData_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two entries are consumed, the instance at esp-2 and the packet at esp-1, so __ret
            // points at the instance slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.Network.TCPOutPacket @packet = (global::AldaRix.Network.TCPOutPacket)typeof(global::AldaRix.Network.TCPOutPacket).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.Network.TCPClient instance_of_this_method = (global::AldaRix.Network.TCPClient)typeof(global::AldaRix.Network.TCPClient).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SendData(@packet);

            // SendData returns nothing, so returning __ret with nothing pushed drops both argument
            // slots from the stack.
            return __ret;
        }

        static StackObject* EmulateSocketIsClosed_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With only the instance on the stack, returning __ret after the void call leaves the
            // stack one entry lower than on entry.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.Network.TCPClient instance_of_this_method = (global::AldaRix.Network.TCPClient)typeof(global::AldaRix.Network.TCPClient).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.EmulateSocketIsClosed();

            return __ret;
        }



    }
}
