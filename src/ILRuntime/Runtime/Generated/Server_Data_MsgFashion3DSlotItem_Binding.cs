/*
 * Binds the one public int field ExtPropFID of Server.Data.MsgFashion3DSlotItem to the ILRuntime
 * AppDomain, so interpreted code reads and writes it through direct delegates. The boxed getter
 * and setter serve object-based access. CopyToStack_ExtPropFID_0 and AssignFromStack_ExtPropFID_0
 * move the int in and out of an Integer StackObject slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DSlotItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3DSlotItem);

            // Only a public field declared on MsgFashion3DSlotItem itself matches these flags.
            field = type.GetField("ExtPropFID", flag);
            app.RegisterCLRFieldGetter(field, get_ExtPropFID_0);
            app.RegisterCLRFieldSetter(field, set_ExtPropFID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtPropFID_0, AssignFromStack_ExtPropFID_0);


        }



        static object get_ExtPropFID_0(ref object o)
        {
            return ((Server.Data.MsgFashion3DSlotItem)o).ExtPropFID;
        }

        static StackObject* CopyToStack_ExtPropFID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DSlotItem)o).ExtPropFID;
            __ret->ObjectType = ObjectTypes.Integer;
            // Example: for ExtPropFID 5 the slot gets type Integer and Value 5, and __ret + 1 is
            // returned as the new top.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires v to be exactly a boxed int; null or another numeric type
        /// throws.
        /// </summary>
        static void set_ExtPropFID_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DSlotItem)o).ExtPropFID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ExtPropFID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ExtPropFID = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DSlotItem)o).ExtPropFID = @ExtPropFID;
            return ptr_of_this_method;
        }



    }
}
