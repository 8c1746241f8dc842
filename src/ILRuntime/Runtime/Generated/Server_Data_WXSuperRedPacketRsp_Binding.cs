/*
 * Lets interpreted script code read and write the two public fields of the host type
 * WXSuperRedPacketRsp without reflection. For each field, Register gives the ILRuntime AppDomain
 * an object-based getter and setter, plus a pair of delegates that move the value directly between
 * the object and an interpreter stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_WXSuperRedPacketRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on this type itself, so a field it
            // only inherits would not be found by name.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.WXSuperRedPacketRsp);

            field = type.GetField("ret", flag);
            app.RegisterCLRFieldGetter(field, get_ret_0);
            app.RegisterCLRFieldSetter(field, set_ret_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ret_0, AssignFromStack_ret_0);
            field = type.GetField("url", flag);
            app.RegisterCLRFieldGetter(field, get_url_1);
            app.RegisterCLRFieldSetter(field, set_url_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_url_1, AssignFromStack_url_1);


        }



        static object get_ret_0(ref object o)
        {
            return ((Server.Data.WXSuperRedPacketRsp)o).ret;
        }
        /// <summary>
        /// Writes the int into the slot at __ret as an Integer value and returns the next slot; for
        /// example, ret = 5 leaves ObjectType Integer and Value 5 at __ret.
        /// </summary>
        static StackObject* CopyToStack_ret_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WXSuperRedPacketRsp)o).ret;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int: unboxing null throws NullReferenceException, and any other boxed
        /// type throws InvalidCastException.
        /// </summary>
        static void set_ret_0(ref object o, object v)
        {
            ((Server.Data.WXSuperRedPacketRsp)o).ret = (System.Int32)v;
        }
        /// <summary>
        /// An int is held in the slot's Value itself, so no conversion is needed; the pointer comes
        /// back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ret_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ret = ptr_of_this_method->Value;
            ((Server.Data.WXSuperRedPacketRsp)o).ret = @ret;
            return ptr_of_this_method;
        }
        static object get_url_1(ref object o)
        {
            return ((Server.Data.WXSuperRedPacketRsp)o).url;
        }
        /// <summary>
        /// A string is a reference, so PushObject keeps it in the managed list __mStack and returns
        /// the slot after __ret.
        /// </summary>
        static StackObject* CopyToStack_url_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WXSuperRedPacketRsp)o).url;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_url_1(ref object o, object v)
        {
            ((Server.Data.WXSuperRedPacketRsp)o).url = (System.String)v;
        }
        /// <summary>
        /// ToObject recovers the value from the slot and __mStack, and CheckCLRTypes converts it to
        /// a CLR String before the cast.
        /// </summary>
        static StackObject* AssignFromStack_url_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ret = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.WXSuperRedPacketRsp)o).url = @ret;
            return ptr_of_this_method;
        }

    }
}
