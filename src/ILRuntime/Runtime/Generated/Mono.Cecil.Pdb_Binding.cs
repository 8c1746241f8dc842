/*
 * Exposes four fields of BuffGroupData to the ILRuntime interpreter so script code can read and
 * write them through registered delegates. Register looks up each field once and gives the
 * AppDomain four delegates per field: a boxed getter and setter that pass values as object, and a
 * pair that moves values directly between the field and the interpreter's evaluation stack. The
 * stack readers push a script instance in place of its adaptor wrapper. The stack writers convert
 * the stack slot back into a CLR value before storing it. All handlers are private and are reached
 * only through the delegates that Register installs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class BuffGroupData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on BuffGroupData itself, so a
            // field with one of these names on a base type would not be found; Instance and Static
            // together let either kind of field match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type type = typeof(global::BuffGroupData);

            // Each field gets the same three registrations; the numeric suffix on the handler
            // names only keeps the four handler sets apart.
            field = type.GetField("PriorityBuffData", flag);
            app.RegisterCLRFieldGetter(field, get_PriorityBuffData_0);
            app.RegisterCLRFieldSetter(field, set_PriorityBuffData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PriorityBuffData_0, AssignFromStack_PriorityBuffData_0);
            field = type.GetField("MinResTimeBuffData", flag);
            app.RegisterCLRFieldGetter(field, get_MinResTimeBuffData_1);
            app.RegisterCLRFieldSetter(field, set_MinResTimeBuffData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinResTimeBuffData_1, AssignFromStack_MinResTimeBuffData_1);
            field = type.GetField("BuffList", flag);
            app.RegisterCLRFieldGetter(field, get_BuffList_2);
            app.RegisterCLRFieldSetter(field, set_BuffList_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuffList_2, AssignFromStack_BuffList_2);
            field = type.GetField("MaxResTimeBuffData", flag);
            app.RegisterCLRFieldGetter(field, get_MaxResTimeBuffData_3);
            app.RegisterCLRFieldSetter(field, set_MaxResTimeBuffData_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxResTimeBuffData_3, AssignFromStack_MaxResTimeBuffData_3);

        }


        /// <summary>
        /// Boxed read path: casts the target to BuffGroupData and returns the field as object, so a
        /// target of any other type throws InvalidCastException.
        /// </summary>
        static object get_PriorityBuffData_0(ref object o)
        {
            return ((global::BuffGroupData)o).PriorityBuffData;
        }

        /// <summary>
        /// Pushes the field value onto the interpreter stack at __ret and returns the pointer that
        /// PushObject gives back; __mStack holds the object references that stack slots point into.
        /// </summary>
        static StackObject* CopyToStack_PriorityBuffData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::BuffGroupData)o).PriorityBuffData;
            object obj_result_of_this_method = result_of_this_method;
            // When the stored value is an adaptor for a script-side subclass, the wrapped
            // ILInstance is pushed instead; otherwise script code would receive the CLR adaptor
            // rather than its own object.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed write path: v must be a BuffData or null, or the cast throws.
        /// </summary>
        static void set_PriorityBuffData_0(ref object o, object v)
        {
            ((global::BuffGroupData)o).PriorityBuffData = (Server.Data.BuffData)v;
        }

        /// <summary>
        /// Reads the value at ptr_of_this_method, converts it and stores it in the field.
        /// </summary>
        static StackObject* AssignFromStack_PriorityBuffData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject turns the slot into an object using the domain and managed
            // stack, and CheckCLRTypes adapts it to the BuffData type before the cast.
            Server.Data.BuffData @PriorityBuffData = (Server.Data.BuffData)typeof(Server.Data.BuffData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::BuffGroupData)o).PriorityBuffData = @PriorityBuffData;
            // Returns the input pointer unchanged, so this method does not move the stack position
            // itself.
            return ptr_of_this_method;
        }

        static object get_MinResTimeBuffData_1(ref object o)
        {
            return ((global::BuffGroupData)o).MinResTimeBuffData;
        }

        /// <summary>
        /// MinResTimeBuffData gets the same adaptor unwrapping as PriorityBuffData.
        /// </summary>
        static StackObject* CopyToStack_MinResTimeBuffData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::BuffGroupData)o).MinResTimeBuffData;
            object obj_result_of_this_method = result_of_this_method;
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MinResTimeBuffData_1(ref object o, object v)
        {
            ((global::BuffGroupData)o).MinResTimeBuffData = (Server.Data.BuffData)v;
        }

        static StackObject* AssignFromStack_MinResTimeBuffData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.BuffData @MinResTimeBuffData = (Server.Data.BuffData)typeof(Server.Data.BuffData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::BuffGroupData)o).MinResTimeBuffData = @MinResTimeBuffData;
            return ptr_of_this_method;
        }

        static object get_BuffList_2(ref object o)
        {
            return ((global::BuffGroupData)o).BuffList;
        }

        /// <summary>
        /// Unlike the three BuffData fields, the list is pushed as it is, with no
        /// CrossBindingAdaptorType check, and its elements are not unwrapped here either.
        /// </summary>
        static StackObject* CopyToStack_BuffList_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::BuffGroupData)o).BuffList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the list reference in the field, so the previous list object is left as it was.
        /// </summary>
        static void set_BuffList_2(ref object o, object v)
        {
            ((global::BuffGroupData)o).BuffList = (System.Collections.Generic.List<Server.Data.BuffData>)v;
        }

        static StackObject* AssignFromStack_BuffList_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The conversion targets the closed type List<BuffData>, so the stack value must
            // already be that list or null for the cast to succeed.
            System.Collections.Generic.List<Server.Data.BuffData> @BuffList = (System.Collections.Generic.List<Server.Data.BuffData>)typeof(System.Collections.Generic.List<Server.Data.BuffData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::BuffGroupData)o).BuffList = @BuffList;
            return ptr_of_this_method;
        }

        static object get_MaxResTimeBuffData_3(ref object o)
        {
            return ((global::BuffGroupData)o).MaxResTimeBuffData;
        }

        /// <summary>
        /// MaxResTimeBuffData follows the same adaptor unwrapping as the other two BuffData fields.
        /// </summary>
        static StackObject* CopyToStack_MaxResTimeBuffData_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::BuffGroupData)o).MaxResTimeBuffData;
            object obj_result_of_this_method = result_of_this_method;
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MaxResTimeBuffData_3(ref object o, object v)
        {
            ((global::BuffGroupData)o).MaxResTimeBuffData = (Server.Data.BuffData)v;
        }

        /// <summary>
        /// This is the last of the four stack writers, and like the others it returns
        /// ptr_of_this_method where it found it.
        /// </summary>
        static StackObject* AssignFromStack_MaxResTimeBuffData_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.BuffData @MaxResTimeBuffData = (Server.Data.BuffData)typeof(Server.Data.BuffData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::BuffGroupData)o).MaxResTimeBuffData = @MaxResTimeBuffData;
            return ptr_of_this_method;
        }



    }
}
