/*
 * Lets script code call the two static MakeTCPOutPacket overloads of AldaRix.Network.TCPOutPacket
 * directly. One takes a TCPOutPacketPool, a byte array and three ints; the other takes a pool, a
 * string and an int. Each handler reads its arguments from the interpreter stack starting with the
 * last one, calls the matching overload and pushes the returned packet into the slot where the
 * first argument was.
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
    unsafe class AldaRix_Network_TCPOutPacket_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.Network.TCPOutPacket);
            // The parameter type arrays tell the two overloads apart; both are registered under
            // the same name with separate handlers.
            args = new Type[]{typeof(global::AldaRix.Network.TCPOutPacketPool), typeof(System.Byte[]), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("MakeTCPOutPacket", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MakeTCPOutPacket_0);
            args = new Type[]{typeof(global::AldaRix.Network.TCPOutPacketPool), typeof(System.String), typeof(System.Int32)};
            method = type.GetMethod("MakeTCPOutPacket", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MakeTCPOutPacket_1);



        }


        static StackObject* MakeTCPOutPacket_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A static method has no instance slot, so the five arguments fill esp-5 through esp-1
            // and the result goes into esp-5.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int arguments are read straight from the slot's Value and not freed, since they hold
            // no managed-stack entry; only the array and pool slots are released.
            System.Int32 @cs_session_guid = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @msg_type = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @dataLength = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Byte[] @bytesData = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            global::AldaRix.Network.TCPOutPacketPool recIn = (global::AldaRix.Network.TCPOutPacketPool)typeof(global::AldaRix.Network.TCPOutPacketPool).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals go back in declaration order, undoing the reversed read order: for
            // example the int read from esp-1 becomes the last parameter.
            var result_of_this_method = global::AldaRix.Network.TCPOutPacket.MakeTCPOutPacket(recIn, @bytesData, @dataLength, @msg_type, @cs_session_guid);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* MakeTCPOutPacket_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three arguments: the pool at esp-3, the string at esp-2 and the int at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @cs_session_guid = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @msg = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::AldaRix.Network.TCPOutPacketPool recIn = (global::AldaRix.Network.TCPOutPacketPool)typeof(global::AldaRix.Network.TCPOutPacketPool).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.Network.TCPOutPacket.MakeTCPOutPacket(recIn, @msg, @cs_session_guid);
            // The returned packet replaces the pool slot at esp-3, so the stack is left with one
            // entry for the three consumed.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
