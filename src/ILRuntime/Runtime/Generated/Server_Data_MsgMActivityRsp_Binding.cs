/*
 * Gives interpreted code direct, typed read and write access to the four public fields of
 * MsgMActivityRsp, so the interpreter does not have to reach them through reflection. Register
 * looks each field up by name and hands the interpreter two sets of delegates per field. The first
 * set, get/set, works on boxed objects. The second set, CopyToStack/AssignFromStack, moves the
 * value between the object and an interpreter stack slot. Reference-typed fields go through the
 * managed object list __mStack. The int field m_ret is written straight into the slot's Value.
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
    /// <summary>
    /// Holds no state; every member is static and only casts the passed object to MsgMActivityRsp
    /// before touching one field.
    /// </summary>
    unsafe class Server_Data_MsgMActivityRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields declared on MsgMActivityRsp itself, so a field
            // inherited from a base type would not be found here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.MsgMActivityRsp);

            // GetField returns null when no public field of this exact name exists, so renaming a
            // field on MsgMActivityRsp must be mirrored in these string literals.
            field = type.GetField("m_roleActivity", flag);
            app.RegisterCLRFieldGetter(field, get_m_roleActivity_0);
            app.RegisterCLRFieldSetter(field, set_m_roleActivity_0);
            // The suffix number (_0 to _3) only keeps each field's four delegates distinct; the
            // pairs registered here must match the getter/setter registered just above for the
            // same field.
            app.RegisterCLRFieldBinding(field, CopyToStack_m_roleActivity_0, AssignFromStack_m_roleActivity_0);

            field = type.GetField("m_activity", flag);
            app.RegisterCLRFieldGetter(field, get_m_activity_1);
            app.RegisterCLRFieldSetter(field, set_m_activity_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_activity_1, AssignFromStack_m_activity_1);

            field = type.GetField("m_ActivityLevels", flag);
            app.RegisterCLRFieldGetter(field, get_m_ActivityLevels_2);
            app.RegisterCLRFieldSetter(field, set_m_ActivityLevels_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_ActivityLevels_2, AssignFromStack_m_ActivityLevels_2);

            field = type.GetField("m_ret", flag);
            app.RegisterCLRFieldGetter(field, get_m_ret_3);
            app.RegisterCLRFieldSetter(field, set_m_ret_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_ret_3, AssignFromStack_m_ret_3);


        }


        /// <summary>
        /// The boxed-object path; a value-type field would be boxed on return, but this one is a
        /// reference, so the stored instance itself comes back.
        /// </summary>
        static object get_m_roleActivity_0(ref object o)
        {
            return ((global::Server.Data.MsgMActivityRsp)o).m_roleActivity;
        }
        /// <summary>
        /// Reference-typed values cannot live inside a StackObject, so PushObject records the
        /// object in __mStack and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_m_roleActivity_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgMActivityRsp)o).m_roleActivity;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// An explicit cast; a v of any other type throws InvalidCastException, while null is
        /// simply stored.
        /// </summary>
        static void set_m_roleActivity_0(ref object o, object v)
        {
            ((global::Server.Data.MsgMActivityRsp)o).m_roleActivity = (global::Server.Data.MRoleActivity)v;
        }
        /// <summary>
        /// Reads the value the interpreter left at ptr_of_this_method and stores it into the field
        /// of o.
        /// </summary>
        static StackObject* AssignFromStack_m_roleActivity_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the managed object the slot refers to, and CheckCLRTypes converts
            // interpreter-side values into the CLR type before the cast.
            global::Server.Data.MRoleActivity @m_roleActivity = (global::Server.Data.MRoleActivity)typeof(global::Server.Data.MRoleActivity).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgMActivityRsp)o).m_roleActivity = @m_roleActivity;
            // Returns the same pointer it was given; popping the consumed slot is left to the
            // caller.
            return ptr_of_this_method;
        }

        static object get_m_activity_1(ref object o)
        {
            return ((global::Server.Data.MsgMActivityRsp)o).m_activity;
        }
        static StackObject* CopyToStack_m_activity_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgMActivityRsp)o).m_activity;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_activity_1(ref object o, object v)
        {
            ((global::Server.Data.MsgMActivityRsp)o).m_activity = (global::Server.Data.MActivity)v;
        }
        static StackObject* AssignFromStack_m_activity_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.MActivity @m_activity = (global::Server.Data.MActivity)typeof(global::Server.Data.MActivity).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgMActivityRsp)o).m_activity = @m_activity;
            return ptr_of_this_method;
        }

        static object get_m_ActivityLevels_2(ref object o)
        {
            return ((global::Server.Data.MsgMActivityRsp)o).m_ActivityLevels;
        }
        static StackObject* CopyToStack_m_ActivityLevels_2(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgMActivityRsp)o).m_ActivityLevels;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole dictionary reference; the entries of the previous dictionary are not
        /// copied or merged.
        /// </summary>
        static void set_m_ActivityLevels_2(ref object o, object v)
        {
            ((global::Server.Data.MsgMActivityRsp)o).m_ActivityLevels = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgActivityLevelItem>)v;
        }
        static StackObject* AssignFromStack_m_ActivityLevels_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgActivityLevelItem> @m_ActivityLevels = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgActivityLevelItem>)typeof(System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgActivityLevelItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgMActivityRsp)o).m_ActivityLevels = @m_ActivityLevels;
            return ptr_of_this_method;
        }

        static object get_m_ret_3(ref object o)
        {
            return ((global::Server.Data.MsgMActivityRsp)o).m_ret;
        }
        /// <summary>
        /// An int fits in a StackObject, so no __mStack entry is made; for m_ret = 5 the slot gets
        /// ObjectType Integer and Value 5.
        /// </summary>
        static StackObject* CopyToStack_m_ret_3(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgMActivityRsp)o).m_ret;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot was filled, so the returned pointer is one past it, where the next push
            // begins.
            return __ret + 1;
        }

        static void set_m_ret_3(ref object o, object v)
        {
            ((global::Server.Data.MsgMActivityRsp)o).m_ret = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_ret_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Assumes the slot holds an Integer; its Value is read directly, with no ToObject or
            // CheckCLRTypes step.
            System.Int32 @m_ret = (int)ptr_of_this_method->Value;
            ((global::Server.Data.MsgMActivityRsp)o).m_ret = @m_ret;
            return ptr_of_this_method;
        }



    }
}
