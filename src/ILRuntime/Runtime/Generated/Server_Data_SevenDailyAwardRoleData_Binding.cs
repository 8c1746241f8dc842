/*
 * Exposes two fields of SevenDailyAwardRoleData to the ILRuntime interpreter: PriceGetDayIDDict, a
 * Dictionary<int, int>, and the Int32 EndDayID. No constructor is bound. Register resolves each
 * field by name and hands the AppDomain a boxed getter and setter and a stack copy and assign pair
 * for it. The dictionary moves between field and stack slot through PushObject and ToObject.
 * EndDayID is written to and read from the slot's Value in place.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SevenDailyAwardRoleData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps the lookups to fields declared on SevenDailyAwardRoleData itself,
            // so inherited fields are not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type type = typeof(global::Server.Data.SevenDailyAwardRoleData);

            // Suffix 0 marks every delegate for PriceGetDayIDDict and suffix 1 every delegate for
            // EndDayID; each field's getter, setter and stack binding must share a suffix.
            field = type.GetField("PriceGetDayIDDict", flag);
            app.RegisterCLRFieldGetter(field, get_PriceGetDayIDDict_0);
            app.RegisterCLRFieldSetter(field, set_PriceGetDayIDDict_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PriceGetDayIDDict_0, AssignFromStack_PriceGetDayIDDict_0);
            field = type.GetField("EndDayID", flag);
            app.RegisterCLRFieldGetter(field, get_EndDayID_1);
            app.RegisterCLRFieldSetter(field, set_EndDayID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EndDayID_1, AssignFromStack_EndDayID_1);


        }


        static object get_PriceGetDayIDDict_0(ref object o)
        {
            // The getter returns the dictionary reference itself, so changes made through it by
            // interpreted code land in the object's own dictionary.
            return ((global::Server.Data.SevenDailyAwardRoleData)o).PriceGetDayIDDict;
        }
        static StackObject* CopyToStack_PriceGetDayIDDict_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SevenDailyAwardRoleData)o).PriceGetDayIDDict;
            // The dictionary reference is pushed through PushObject with the managed list
            // __mStack, not stored in the slot's Value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The setter stores the passed dictionary reference, so the field and the caller then
        /// share one Dictionary instance; a value of any other type throws InvalidCastException at
        /// the cast.
        /// </summary>
        static void set_PriceGetDayIDDict_0(ref object o, object v)
        {
            ((global::Server.Data.SevenDailyAwardRoleData)o).PriceGetDayIDDict = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }
        static StackObject* AssignFromStack_PriceGetDayIDDict_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object and CheckCLRTypes adapts it to Dictionary<int,
            // int> before the reference is stored.
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> @value = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SevenDailyAwardRoleData)o).PriceGetDayIDDict = value;
            return ptr_of_this_method;
        }
        static object get_EndDayID_1(ref object o)
        {
            return ((global::Server.Data.SevenDailyAwardRoleData)o).EndDayID;
        }
        static StackObject* CopyToStack_EndDayID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SevenDailyAwardRoleData)o).EndDayID;
            // EndDayID goes straight into the slot: with EndDayID 7 the slot becomes Integer/7 and
            // __ret + 1, the following slot, is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_EndDayID_1(ref object o, object v)
        {
            ((global::Server.Data.SevenDailyAwardRoleData)o).EndDayID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_EndDayID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read without checking ObjectType, so the slot must already hold an integer;
            // the same slot pointer is returned unchanged.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.SevenDailyAwardRoleData)o).EndDayID = value;
            return ptr_of_this_method;
        }



    }
}
