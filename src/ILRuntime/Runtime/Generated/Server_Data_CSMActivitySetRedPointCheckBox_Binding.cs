/*
 * Gives the ILRuntime interpreter direct access to the host type
 * Server.Data.CSMActivitySetRedPointCheckBox through precompiled delegates. Register must run on
 * the AppDomain before hot-update code uses the type. It looks up two public fields and the
 * parameterless constructor, then hands the static routines below to the AppDomain. Each field
 * gets a boxed getter and setter that work on plain objects, and a pair of stack routines that
 * move the value between the object and an interpreter stack slot. The int is held inline in the
 * slot, while the list travels as a reference through the managed stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_CSMActivitySetRedPointCheckBox_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only members declared on this type itself are matched, not
            // inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.CSMActivitySetRedPointCheckBox);

            field = type.GetField("m_Id", flag);
            app.RegisterCLRFieldGetter(field, get_m_Id_0);
            app.RegisterCLRFieldSetter(field, set_m_Id_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Id_0, AssignFromStack_m_Id_0);
            field = type.GetField("m_ActivityLevelIds", flag);
            app.RegisterCLRFieldGetter(field, get_m_ActivityLevelIds_1);
            app.RegisterCLRFieldSetter(field, set_m_ActivityLevelIds_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_ActivityLevelIds_1, AssignFromStack_m_ActivityLevelIds_1);


            // An empty argument array selects the parameterless constructor, so interpreted code
            // that creates this type is sent to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_m_Id_0(ref object o)
        {
            return ((global::Server.Data.CSMActivitySetRedPointCheckBox)o).m_Id;
        }
        /// <summary>
        /// Writes the int straight into the slot at __ret, tagged Integer, and returns the
        /// following slot, so exactly one slot is used.
        /// </summary>
        static StackObject* CopyToStack_m_Id_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSMActivitySetRedPointCheckBox)o).m_Id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v, so it must hold a boxed int, otherwise the cast throws InvalidCastException.
        /// </summary>
        static void set_m_Id_0(ref object o, object v)
        {
            ((global::Server.Data.CSMActivitySetRedPointCheckBox)o).m_Id = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int from the Value of the given slot and stores it on the object, then returns
        /// that same slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_m_Id_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @m_Id = ptr_of_this_method->Value;
            ((global::Server.Data.CSMActivitySetRedPointCheckBox)o).m_Id = @m_Id;
            return ptr_of_this_method;
        }

        static object get_m_ActivityLevelIds_1(ref object o)
        {
            return ((global::Server.Data.CSMActivitySetRedPointCheckBox)o).m_ActivityLevelIds;
        }
        static StackObject* CopyToStack_m_ActivityLevelIds_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSMActivitySetRedPointCheckBox)o).m_ActivityLevelIds;
            // The list is a reference, so PushObject keeps it in __mStack rather than in the
            // slot's raw value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_ActivityLevelIds_1(ref object o, object v)
        {
            ((global::Server.Data.CSMActivitySetRedPointCheckBox)o).m_ActivityLevelIds = (System.Collections.Generic.List<System.Int32>)v;
        }
        static StackObject* AssignFromStack_m_ActivityLevelIds_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, and CheckCLRTypes adapts it to the CLR
            // List<int> type before the cast.
            System.Collections.Generic.List<System.Int32> @m_ActivityLevelIds = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSMActivitySetRedPointCheckBox)o).m_ActivityLevelIds = @m_ActivityLevelIds;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus by zero: the constructor takes no arguments, so the return slot is the current
            // top of stack and nothing is popped.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.CSMActivitySetRedPointCheckBox();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
