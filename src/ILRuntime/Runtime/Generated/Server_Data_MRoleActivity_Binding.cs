/*
 * Makes six fields of Server.Data.MRoleActivity reachable from ILRuntime-interpreted code: the int
 * fields m_value, m_awardState and m_Id, the string m_custom, and two Dictionary<int, ...> fields.
 * For each field, Register finds it by name with reflection and registers two pairs with the
 * AppDomain: a getter and setter that pass the value as a boxed object, and a copy/assign pair
 * that work on the interpreter stack. Int fields are written to and read from a StackObject slot's
 * Value directly. Reference fields go out through PushObject and come in through
 * StackObject.ToObject plus CheckCLRTypes. Every accessor casts o to MRoleActivity, so o must be
 * an instance of that type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MRoleActivity_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on MRoleActivity itself, not
            // inherited ones. Instance, Static and Public together admit public fields of either
            // kind.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MRoleActivity);

            // Each block repeats the same three registrations for one field. The numeric suffix on
            // the accessor names keeps each field's four methods distinct within this class.
            field = type.GetField("m_RoleActivityLevelInfos", flag);
            app.RegisterCLRFieldGetter(field, get_m_RoleActivityLevelInfos_0);
            app.RegisterCLRFieldSetter(field, set_m_RoleActivityLevelInfos_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_RoleActivityLevelInfos_0, AssignFromStack_m_RoleActivityLevelInfos_0);
            field = type.GetField("m_value", flag);
            app.RegisterCLRFieldGetter(field, get_m_value_1);
            app.RegisterCLRFieldSetter(field, set_m_value_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_value_1, AssignFromStack_m_value_1);
            field = type.GetField("m_custom", flag);
            app.RegisterCLRFieldGetter(field, get_m_custom_2);
            app.RegisterCLRFieldSetter(field, set_m_custom_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_custom_2, AssignFromStack_m_custom_2);
            field = type.GetField("m_values", flag);
            app.RegisterCLRFieldGetter(field, get_m_values_3);
            app.RegisterCLRFieldSetter(field, set_m_values_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_values_3, AssignFromStack_m_values_3);
            field = type.GetField("m_awardState", flag);
            app.RegisterCLRFieldGetter(field, get_m_awardState_4);
            app.RegisterCLRFieldSetter(field, set_m_awardState_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_awardState_4, AssignFromStack_m_awardState_4);
            field = type.GetField("m_Id", flag);
            app.RegisterCLRFieldGetter(field, get_m_Id_5);
            app.RegisterCLRFieldSetter(field, set_m_Id_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Id_5, AssignFromStack_m_Id_5);

        }



        static object get_m_RoleActivityLevelInfos_0(ref object o)
        {
            return ((global::Server.Data.MRoleActivity)o).m_RoleActivityLevelInfos;
        }
        /// <summary>
        /// Unlike the int fields, the dictionary reference is not written into Value. PushObject
        /// receives it together with the managed object list __mStack, and the pointer it returns
        /// becomes the next free slot.
        /// </summary>
        static StackObject* CopyToStack_m_RoleActivityLevelInfos_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MRoleActivity)o).m_RoleActivityLevelInfos;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The explicit cast throws InvalidCastException when v is neither null nor a
        /// Dictionary&lt;int, MActivityRoleActivityLevelInfo&gt;. A null v is accepted and clears
        /// the field.
        /// </summary>
        static void set_m_RoleActivityLevelInfos_0(ref object o, object v)
        {
            ((global::Server.Data.MRoleActivity)o).m_RoleActivityLevelInfos = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>)v;
        }
        static StackObject* AssignFromStack_m_RoleActivityLevelInfos_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into a managed object using the domain and __mStack, and
            // CheckCLRTypes adapts it to the dictionary type before the cast. The stack pointer is
            // returned as it came in, not advanced.
            var @m_RoleActivityLevelInfos = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MRoleActivity)o).m_RoleActivityLevelInfos = @m_RoleActivityLevelInfos;
            return ptr_of_this_method;
        }
        static object get_m_value_1(ref object o)
        {
            return ((global::Server.Data.MRoleActivity)o).m_value;
        }
        /// <summary>
        /// As with the other int fields, the slot at __ret becomes Integer with m_value as its
        /// Value, and __ret + 1 is returned. A value of 5 leaves Integer/5 at __ret, and the caller
        /// continues one slot later.
        /// </summary>
        static StackObject* CopyToStack_m_value_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MRoleActivity)o).m_value;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast requires a boxed Int32 exactly. A boxed long or short throws
        /// InvalidCastException even when its value would fit.
        /// </summary>
        static void set_m_value_1(ref object o, object v)
        {
            ((global::Server.Data.MRoleActivity)o).m_value = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_value_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as an int without checking ObjectType, so the caller must place an
            // integer in this slot.
            var @m_value = ptr_of_this_method->Value;
            ((global::Server.Data.MRoleActivity)o).m_value = @m_value;
            return ptr_of_this_method;
        }
        static object get_m_custom_2(ref object o)
        {
            return ((global::Server.Data.MRoleActivity)o).m_custom;
        }
        static StackObject* CopyToStack_m_custom_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MRoleActivity)o).m_custom;
            // m_custom is a string, so it is pushed as an object reference through PushObject
            // rather than stored in Value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_m_custom_2(ref object o, object v)
        {
            ((global::Server.Data.MRoleActivity)o).m_custom = (System.String)v;
        }
        static StackObject* AssignFromStack_m_custom_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string goes through the same ToObject and CheckCLRTypes path as the dictionary
            // fields.
            var @m_custom = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MRoleActivity)o).m_custom = @m_custom;
            return ptr_of_this_method;
        }
        static object get_m_values_3(ref object o)
        {
            return ((global::Server.Data.MRoleActivity)o).m_values;
        }
        static StackObject* CopyToStack_m_values_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MRoleActivity)o).m_values;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_m_values_3(ref object o, object v)
        {
            ((global::Server.Data.MRoleActivity)o).m_values = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MRoleActivityValues>)v;
        }
        static StackObject* AssignFromStack_m_values_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // This is the same conversion as for m_RoleActivityLevelInfos, but the target is
            // Dictionary<int, MRoleActivityValues>. Its values are MRoleActivityValues objects,
            // whose m_value field is bound by the other binding class above.
            var @m_values = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MRoleActivityValues>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.MRoleActivityValues>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MRoleActivity)o).m_values = @m_values;
            return ptr_of_this_method;
        }
        static object get_m_awardState_4(ref object o)
        {
            return ((global::Server.Data.MRoleActivity)o).m_awardState;
        }
        /// <summary>
        /// m_awardState uses the Integer slot path and returns __ret + 1 as the next free slot.
        /// </summary>
        static StackObject* CopyToStack_m_awardState_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MRoleActivity)o).m_awardState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_m_awardState_4(ref object o, object v)
        {
            ((global::Server.Data.MRoleActivity)o).m_awardState = (System.Int32)v;
        }
        /// <summary>
        /// Like the other int assignments, this reads Value with no type check and returns the
        /// pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_m_awardState_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @m_awardState = ptr_of_this_method->Value;
            ((global::Server.Data.MRoleActivity)o).m_awardState = @m_awardState;
            return ptr_of_this_method;
        }
        static object get_m_Id_5(ref object o)
        {
            return ((global::Server.Data.MRoleActivity)o).m_Id;
        }
        /// <summary>
        /// m_Id uses the same one-slot Integer write as m_value and m_awardState.
        /// </summary>
        static StackObject* CopyToStack_m_Id_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MRoleActivity)o).m_Id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_m_Id_5(ref object o, object v)
        {
            ((global::Server.Data.MRoleActivity)o).m_Id = (System.Int32)v;
        }
        /// <summary>
        /// The int is read straight from the slot into m_Id, so the slot must already hold an
        /// integer.
        /// </summary>
        static StackObject* AssignFromStack_m_Id_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @m_Id = ptr_of_this_method->Value;
            ((global::Server.Data.MRoleActivity)o).m_Id = @m_Id;
            return ptr_of_this_method;
        }


    }
}
