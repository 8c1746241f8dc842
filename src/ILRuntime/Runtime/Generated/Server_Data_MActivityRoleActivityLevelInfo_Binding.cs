/*
 * Binds the three public int fields m_awardState, m_id and m_value of
 * Server.Data.MActivityRoleActivityLevelInfo, plus its parameterless constructor, for
 * ILRuntime-interpreted code. Register resolves each member by reflection once. Each field gets a
 * boxed getter and setter, plus a pair of stack delegates that copy the int into or out of an
 * interpreter StackObject slot. The constructor is replaced by a redirection that builds the
 * object natively. The numeric suffixes on the delegate names pair each field with its own set of
 * delegates, in registration order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MActivityRoleActivityLevelInfo_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MActivityRoleActivityLevelInfo);

            // Each field follows the same three registrations: the getter and setter pair handles
            // boxed access, and the binding pair handles the interpreter's direct stack access.
            field = type.GetField("m_awardState", flag);
            app.RegisterCLRFieldGetter(field, get_m_awardState_0);
            app.RegisterCLRFieldSetter(field, set_m_awardState_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_awardState_0, AssignFromStack_m_awardState_0);
            field = type.GetField("m_id", flag);
            app.RegisterCLRFieldGetter(field, get_m_id_1);
            app.RegisterCLRFieldSetter(field, set_m_id_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_id_1, AssignFromStack_m_id_1);
            field = type.GetField("m_value", flag);
            app.RegisterCLRFieldGetter(field, get_m_value_2);
            app.RegisterCLRFieldSetter(field, set_m_value_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_value_2, AssignFromStack_m_value_2);


            // An empty Type array makes GetConstructor match only the parameterless constructor,
            // and with these flags it must also be public and declared on this type.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }
        static object get_m_awardState_0(ref object o)
        {
            return ((Server.Data.MActivityRoleActivityLevelInfo)o).m_awardState;
        }
        static StackObject* CopyToStack_m_awardState_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MActivityRoleActivityLevelInfo)o).m_awardState;
            // The value goes inline into Value under the Integer tag, and returning __ret + 1
            // tells the interpreter that one slot was filled. For example, an m_awardState of 2
            // leaves the slot as Integer/2, with the next free slot one past it.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// v must be a boxed Int32, because unboxing a boxed long or any other numeric type throws
        /// InvalidCastException instead of converting it.
        /// </summary>
        static void set_m_awardState_0(ref object o, object v)
        {
            ((Server.Data.MActivityRoleActivityLevelInfo)o).m_awardState = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_awardState_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the int from the slot's Value and returns the same pointer, because nothing is
            // pushed.
            System.Int32 @m_awardState = ptr_of_this_method->Value;
            ((Server.Data.MActivityRoleActivityLevelInfo)o).m_awardState = m_awardState;
            return ptr_of_this_method;
        }


        static object get_m_id_1(ref object o)
        {
            return ((Server.Data.MActivityRoleActivityLevelInfo)o).m_id;
        }
        static StackObject* CopyToStack_m_id_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MActivityRoleActivityLevelInfo)o).m_id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        static void set_m_id_1(ref object o, object v)
        {
            ((Server.Data.MActivityRoleActivityLevelInfo)o).m_id = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_id_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @m_id = ptr_of_this_method->Value;
            ((Server.Data.MActivityRoleActivityLevelInfo)o).m_id = m_id;
            return ptr_of_this_method;
        }


        static object get_m_value_2(ref object o)
        {
            return ((Server.Data.MActivityRoleActivityLevelInfo)o).m_value;
        }
        static StackObject* CopyToStack_m_value_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MActivityRoleActivityLevelInfo)o).m_value;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        static void set_m_value_2(ref object o, object v)
        {
            ((Server.Data.MActivityRoleActivityLevelInfo)o).m_value = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_value_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @m_value = ptr_of_this_method->Value;
            ((Server.Data.MActivityRoleActivityLevelInfo)o).m_value = m_value;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Redirection for new MActivityRoleActivityLevelInfo(). The constructor takes no
        /// arguments, so subtracting 0 from __esp leaves the return slot at the current stack top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.MActivityRoleActivityLevelInfo();

            // PushObject places the new instance in the return slot, keeps the object itself in
            // __mStack, and returns the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }


    }
}
