/*
 * Lets interpreted ILRuntime script code read and write the two public fields of SDKQrCodeResult,
 * channelID and qrCodeUrl. Register gives the AppDomain a boxed getter and setter plus a
 * CopyToStack/AssignFromStack pair for each field. The pair for the int keeps it inline in a stack
 * slot, and the pair for the string goes through __mStack. No constructor is redirected here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// The two field groups of four delegates are tied to Register by their _0 and _1 suffixes.
    /// </summary>
    unsafe class ZalbeRia_SDKQrCodeResult_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ZalbeRia.SDKQrCodeResult);
            field = type.GetField("channelID", flag);
            app.RegisterCLRFieldGetter(field, get_channelID_0);
            app.RegisterCLRFieldSetter(field, set_channelID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_channelID_0, AssignFromStack_channelID_0);
            // The lookup uses the same DeclaredOnly flags, so qrCodeUrl must be declared on
            // SDKQrCodeResult itself.
            field = type.GetField("qrCodeUrl", flag);
            app.RegisterCLRFieldGetter(field, get_qrCodeUrl_1);
            app.RegisterCLRFieldSetter(field, set_qrCodeUrl_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_qrCodeUrl_1, AssignFromStack_qrCodeUrl_1);
        }



        /// <summary>
        /// Returns channelID boxed; o must be an SDKQrCodeResult or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_channelID_0(ref object o)
        {
            return ((global::ZalbeRia.SDKQrCodeResult)o).channelID;
        }
        static unsafe StackObject* CopyToStack_channelID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKQrCodeResult)o).channelID;

            // The int goes straight into the slot tagged Integer; for example channelID 7 leaves
            // Integer/7 there and __ret + 1 is returned as the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int, because unboxing null or another numeric type throws.
        /// </summary>
        static void set_channelID_0(ref object o, object v)
        {
            ((global::ZalbeRia.SDKQrCodeResult)o).channelID = (int)v;
        }
        static unsafe StackObject* AssignFromStack_channelID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is taken without a tag check, so the slot must already hold an int.
            int v = ptr_of_this_method->Value;
            ((global::ZalbeRia.SDKQrCodeResult)o).channelID = v;
            return ptr_of_this_method;
        }
        static object get_qrCodeUrl_1(ref object o)
        {
            return ((global::ZalbeRia.SDKQrCodeResult)o).qrCodeUrl;
        }
        static unsafe StackObject* CopyToStack_qrCodeUrl_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKQrCodeResult)o).qrCodeUrl;

            // The URL string is stored in __mStack by PushObject, which returns the slot after the
            // one it filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v stores null; a non-string v throws InvalidCastException.
        /// </summary>
        static void set_qrCodeUrl_1(ref object o, object v)
        {
            ((global::ZalbeRia.SDKQrCodeResult)o).qrCodeUrl = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_qrCodeUrl_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot through __mStack and CheckCLRTypes converts it to a CLR
            // string; the pointer is then returned unchanged.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKQrCodeResult)o).qrCodeUrl = v;
            return ptr_of_this_method;
        }



    }
}
