/*
 * Lets interpreted script code construct Server.Data.DonateData and read or write its three public
 * fields. Register gives each field a boxed getter/setter and a CopyToStack/AssignFromStack pair,
 * and it redirects the public parameterless constructor to Ctor_0. The two string fields,
 * conditions and RefineConditions, are reference values, so their stack pair goes through
 * ILIntepreter.PushObject and StackObject.ToObject. The Int32 field statue is written and read
 * directly as an Integer in a StackObject's Value slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_DonateData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These flags restrict the lookups to public members declared on DonateData itself,
            // matched by exact name.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.DonateData);

            // conditions and RefineConditions are strings, while statue is an Int32.
            field = type.GetField("conditions", flag);
            app.RegisterCLRFieldGetter(field, get_conditions_0);
            app.RegisterCLRFieldSetter(field, set_conditions_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_conditions_0, AssignFromStack_conditions_0);
            field = type.GetField("statue", flag);
            app.RegisterCLRFieldGetter(field, get_statue_1);
            app.RegisterCLRFieldSetter(field, set_statue_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_statue_1, AssignFromStack_statue_1);
            field = type.GetField("RefineConditions", flag);
            app.RegisterCLRFieldGetter(field, get_RefineConditions_2);
            app.RegisterCLRFieldSetter(field, set_RefineConditions_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_RefineConditions_2, AssignFromStack_RefineConditions_2);

            // An empty parameter list selects only the parameterless constructor for redirection
            // to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }



        static object get_conditions_0(ref object o)
        {
            return ((global::Server.Data.DonateData)o).conditions;
        }
        /// <summary>
        /// The string is handed to PushObject rather than written into the int Value slot.
        /// PushObject returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_conditions_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DonateData)o).conditions;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v casts to a null string without error, but any non-string object throws
        /// InvalidCastException.
        /// </summary>
        static void set_conditions_0(ref object o, object v)
        {
            ((global::Server.Data.DonateData)o).conditions = (System.String)v;
        }
        /// <summary>
        /// CheckCLRTypes adapts the recovered object to string before the cast. The pointer is
        /// returned without being advanced.
        /// </summary>
        static StackObject* AssignFromStack_conditions_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @conditions = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DonateData)o).conditions = @conditions;
            return ptr_of_this_method;
        }
        static object get_statue_1(ref object o)
        {
            return ((global::Server.Data.DonateData)o).statue;
        }
        /// <summary>
        /// statue uses the direct path: the slot is tagged Integer with Value set to the field, and
        /// __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_statue_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DonateData)o).statue;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The setter requires a boxed Int32 exactly.
        /// </summary>
        static void set_statue_1(ref object o, object v)
        {
            ((global::Server.Data.DonateData)o).statue = (System.Int32)v;
        }
        /// <summary>
        /// This reads the slot's 32-bit Value into statue and leaves the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_statue_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @statue = ptr_of_this_method->Value;
            ((global::Server.Data.DonateData)o).statue = @statue;
            return ptr_of_this_method;
        }
        static object get_RefineConditions_2(ref object o)
        {
            return ((global::Server.Data.DonateData)o).RefineConditions;
        }
        /// <summary>
        /// RefineConditions is pushed as an object, the same way as conditions.
        /// </summary>
        static StackObject* CopyToStack_RefineConditions_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DonateData)o).RefineConditions;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// As with conditions, null is accepted and non-strings throw.
        /// </summary>
        static void set_RefineConditions_2(ref object o, object v)
        {
            ((global::Server.Data.DonateData)o).RefineConditions = (System.String)v;
        }
        /// <summary>
        /// This follows the same ToObject, CheckCLRTypes and string cast sequence as conditions.
        /// </summary>
        static StackObject* AssignFromStack_RefineConditions_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @RefineConditions = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DonateData)o).RefineConditions = @RefineConditions;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Nothing is popped, because the offset is 0. A new DonateData is pushed at the stack top,
        /// and the position after it is returned.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.DonateData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
