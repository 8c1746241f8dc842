/*
 * Lets ILRuntime's interpreter use the compiled Server.Data.WingData type through direct handlers
 * instead of reflection at call time. Register looks up three property accessors and seven fields
 * by name once and hands each one to the AppDomain with matching static handlers. The accessor
 * handlers read their arguments straight off the interpreter's evaluation stack and write any
 * result back in place. Each field gets four handlers: a getter and setter that work on boxed
 * objects, and a copy/assign pair that moves the value to or from a StackObject slot. The handlers
 * keep no state of their own; they share only the stack pointers and managed object list the
 * interpreter passes in. Register is the only place the handlers are given to the AppDomain, so it
 * has to run before they can be used.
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
    /// <summary>
    /// Holds only static members. The numeric suffix on each handler follows registration order,
    /// with method redirections and field handlers counted separately.
    /// </summary>
    unsafe class Server_Data_WingData_Binding
    {
        /// <summary>
        /// Resolves each member by its exact, case-sensitive name through reflection and pairs it
        /// with the static handlers below.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on WingData itself, so
            // inherited members with these names are not found. Public leaves out non-public
            // members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(Server.Data.WingData);
            args = new System.Type[]{};
            // An empty argument array selects the parameterless overload, which is the property
            // getter.
            method = type.GetMethod("get_wingid", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_wingid_0);

            // The setter is matched by its single Int32 parameter, so a setter taking any other
            // type would not be found by this lookup.
            args = new System.Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_modelid", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_modelid_1);

            args = new System.Type[]{};
            method = type.GetMethod("get_modelid", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_modelid_2);


            // Each field gets two handler pairs. The getter and setter take and return boxed
            // objects, while the binding pair copies the value to or from a stack slot.
            field = type.GetField("equiped", flag);
            app.RegisterCLRFieldGetter(field, get_equiped_0);
            app.RegisterCLRFieldSetter(field, set_equiped_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_equiped_0, AssignFromStack_equiped_0);
            field = type.GetField("starnum", flag);
            app.RegisterCLRFieldGetter(field, get_starnum_1);
            app.RegisterCLRFieldSetter(field, set_starnum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_starnum_1, AssignFromStack_starnum_1);
            field = type.GetField("forgelevel", flag);
            app.RegisterCLRFieldGetter(field, get_forgelevel_2);
            app.RegisterCLRFieldSetter(field, set_forgelevel_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_forgelevel_2, AssignFromStack_forgelevel_2);
            // Modelid is a separate member from the modelid property registered above; the two
            // names differ only in case.
            field = type.GetField("Modelid", flag);
            app.RegisterCLRFieldGetter(field, get_Modelid_3);
            app.RegisterCLRFieldSetter(field, set_Modelid_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Modelid_3, AssignFromStack_Modelid_3);
            field = type.GetField("progressID", flag);
            app.RegisterCLRFieldGetter(field, get_progressID_4);
            app.RegisterCLRFieldSetter(field, set_progressID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_progressID_4, AssignFromStack_progressID_4);
            field = type.GetField("starexp", flag);
            app.RegisterCLRFieldGetter(field, get_starexp_5);
            app.RegisterCLRFieldSetter(field, set_starexp_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_starexp_5, AssignFromStack_starexp_5);
            field = type.GetField("advanceexp", flag);
            app.RegisterCLRFieldGetter(field, get_advanceexp_6);
            app.RegisterCLRFieldSetter(field, set_advanceexp_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_advanceexp_6, AssignFromStack_advanceexp_6);


        }


        /// <summary>
        /// Redirection for the wingid getter. The interpreter has pushed only the instance, so the
        /// single slot at __esp-1 holds this and also receives the result.
        /// </summary>
        static StackObject* get_wingid_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the object that the slot refers to from __mStack, and the result
            // passes through CheckCLRTypes for WingData before the cast.
            Server.Data.WingData instance_of_this_method = (Server.Data.WingData)typeof(Server.Data.WingData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance is read out before the slot is freed, because the next step overwrites
            // that same slot with the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.wingid;

            // The result is stored as an Integer entry in the slot's 32-bit Value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning one past __ret leaves exactly one value on the stack: the instance slot is
            // consumed and one result slot is produced.
            return __ret + 1;
        }

        /// <summary>
        /// Redirection for the modelid setter. Two slots are on the stack: the value on top at
        /// __esp-1 and the instance below it at __esp-2.
        /// </summary>
        static StackObject* set_modelid_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The argument is taken directly from the slot's 32-bit Value field.
            System.Int32 @value = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            Server.Data.WingData instance_of_this_method = (Server.Data.WingData)typeof(Server.Data.WingData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.modelid = value;

            // Returning __esp-2 pops both slots and pushes nothing, which matches a void setter.
            // For example, with __esp at slot 10, the value sits in slot 9, the instance in slot
            // 8, and the new stack top is slot 8.
            return __ret;
        }

        /// <summary>
        /// Uses the same stack shape as get_wingid_0 but reads the modelid property.
        /// </summary>
        static StackObject* get_modelid_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.WingData instance_of_this_method = (Server.Data.WingData)typeof(Server.Data.WingData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.modelid;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// Boxed getter: casts o to WingData and returns the equiped value boxed as an object.
        /// </summary>
        static object get_equiped_0(ref object o)
        {
            return ((Server.Data.WingData)o).equiped;
        }

        /// <summary>
        /// Stores equiped in the slot at __ret as an Integer and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_equiped_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingData)o).equiped;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int16 exactly. Unboxing with (System.Int16) throws
        /// InvalidCastException for a boxed Int32 or any other type, and throws
        /// NullReferenceException for a null v.
        /// </summary>
        static void set_equiped_0(ref object o, object v)
        {
            ((Server.Data.WingData)o).equiped = (System.Int16)v;
        }

        /// <summary>
        /// Writes the slot's value into the field of o. The slot itself is not freed or changed,
        /// and the same pointer is returned.
        /// </summary>
        static StackObject* AssignFromStack_equiped_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // In an unchecked context, the cast to short keeps only the low 16 bits of the 32-bit
            // slot value. For example, 70000 becomes 4464 and 40000 becomes -25536.
            System.Int16 @equiped = (short)ptr_of_this_method->Value;
            ((Server.Data.WingData)o).equiped = equiped;
            return ptr_of_this_method;
        }

        static object get_starnum_1(ref object o)
        {
            return ((Server.Data.WingData)o).starnum;
        }

        /// <summary>
        /// The handlers for the remaining fields follow the equiped pattern, except that their
        /// values move between Value and the field as Int32, with no narrowing.
        /// </summary>
        static StackObject* CopyToStack_starnum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingData)o).starnum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed Int32 exactly; a boxed Int16 or Int64 throws InvalidCastException
        /// instead of being converted.
        /// </summary>
        static void set_starnum_1(ref object o, object v)
        {
            ((Server.Data.WingData)o).starnum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_starnum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @starnum = ptr_of_this_method->Value;
            ((Server.Data.WingData)o).starnum = starnum;
            return ptr_of_this_method;
        }

        static object get_forgelevel_2(ref object o)
        {
            return ((Server.Data.WingData)o).forgelevel;
        }

        static StackObject* CopyToStack_forgelevel_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingData)o).forgelevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_forgelevel_2(ref object o, object v)
        {
            ((Server.Data.WingData)o).forgelevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_forgelevel_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @forgelevel = ptr_of_this_method->Value;
            ((Server.Data.WingData)o).forgelevel = forgelevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// These handlers are for the Modelid field, not for the modelid property redirected above.
        /// </summary>
        static object get_Modelid_3(ref object o)
        {
            return ((Server.Data.WingData)o).Modelid;
        }

        static StackObject* CopyToStack_Modelid_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingData)o).Modelid;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Modelid_3(ref object o, object v)
        {
            ((Server.Data.WingData)o).Modelid = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Modelid_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Modelid = ptr_of_this_method->Value;
            ((Server.Data.WingData)o).Modelid = Modelid;
            return ptr_of_this_method;
        }

        static object get_progressID_4(ref object o)
        {
            return ((Server.Data.WingData)o).progressID;
        }

        static StackObject* CopyToStack_progressID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingData)o).progressID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_progressID_4(ref object o, object v)
        {
            ((Server.Data.WingData)o).progressID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_progressID_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @progressID = ptr_of_this_method->Value;
            ((Server.Data.WingData)o).progressID = progressID;
            return ptr_of_this_method;
        }

        static object get_starexp_5(ref object o)
        {
            return ((Server.Data.WingData)o).starexp;
        }

        static StackObject* CopyToStack_starexp_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingData)o).starexp;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_starexp_5(ref object o, object v)
        {
            ((Server.Data.WingData)o).starexp = (System.Int32)v;
        }

        static StackObject* AssignFromStack_starexp_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @starexp = ptr_of_this_method->Value;
            ((Server.Data.WingData)o).starexp = starexp;
            return ptr_of_this_method;
        }

        static object get_advanceexp_6(ref object o)
        {
            return ((Server.Data.WingData)o).advanceexp;
        }

        static StackObject* CopyToStack_advanceexp_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingData)o).advanceexp;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_advanceexp_6(ref object o, object v)
        {
            ((Server.Data.WingData)o).advanceexp = (System.Int32)v;
        }

        /// <summary>
        /// As with the other Int32 fields, the slot is only read and the pointer passed in is
        /// returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_advanceexp_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @advanceexp = ptr_of_this_method->Value;
            ((Server.Data.WingData)o).advanceexp = advanceexp;
            return ptr_of_this_method;
        }


    }
}
