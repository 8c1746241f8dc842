/*
 * Binds the fairyData field (a Server.Data.FairyData) and the resReason field (an int) of
 * Server.Data.SCFairyGetNew, so that ILRuntime-interpreted code can reach them without reflection.
 * For each field, Register stores a boxed getter and setter plus a stack copy and assign pair in
 * the AppDomain. fairyData is carried as a reference in the managed stack list, and resReason is
 * carried as a raw Integer slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCFairyGetNew_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyGetNew);

            // The reference field fairyData is registered first and the int resReason second, and
            // the numeric suffixes on the helper names follow that order.
            field = type.GetField("fairyData", flag);
            app.RegisterCLRFieldGetter(field, get_fairyData_0);
            app.RegisterCLRFieldSetter(field, set_fairyData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_fairyData_0, AssignFromStack_fairyData_0);
            field = type.GetField("resReason", flag);
            app.RegisterCLRFieldGetter(field, get_resReason_1);
            app.RegisterCLRFieldSetter(field, set_resReason_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_resReason_1, AssignFromStack_resReason_1);


        }



        static object get_fairyData_0(ref object o)
        {
            return ((global::Server.Data.SCFairyGetNew)o).fairyData;
        }
        static StackObject* CopyToStack_fairyData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The FairyData reference is placed in __mStack by PushObject, and the pointer to the
            // following slot is returned.
            global::Server.Data.FairyData result_of_this_method = ((global::Server.Data.SCFairyGetNew)o).fairyData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v clears fairyData, while a value of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static void set_fairyData_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyGetNew)o).fairyData = (global::Server.Data.FairyData)v;
        }
        static StackObject* AssignFromStack_fairyData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is converted back into an object and passed through CheckCLRTypes for
            // FairyData; the assign path returns ptr_of_this_method as it received it.
            global::Server.Data.FairyData @value = (global::Server.Data.FairyData)typeof(global::Server.Data.FairyData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.SCFairyGetNew)o).fairyData = @value;
            return ptr_of_this_method;
        }

        static object get_resReason_1(ref object o)
        {
            return ((global::Server.Data.SCFairyGetNew)o).resReason;
        }
        static StackObject* CopyToStack_resReason_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // resReason needs no managed storage: its value and the Integer tag fill the slot, and
            // the next slot's address is returned.
            int result_of_this_method = ((global::Server.Data.SCFairyGetNew)o).resReason;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_resReason_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyGetNew)o).resReason = (int)v;
        }
        /// <summary>
        /// The int is taken straight from the slot's Value, and the pointer is returned unmoved, as
        /// in the other assign helpers.
        /// </summary>
        static StackObject* AssignFromStack_resReason_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @value = ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyGetNew)o).resReason = value;
            return ptr_of_this_method;
        }


    }
}
