/*
 * Gives the ILRuntime interpreter direct access to four public fields of BuffIconInfo: path,
 * count, endTime and durType. Register looks up each field once and hands the AppDomain three
 * delegates per field. Two are a boxed getter and setter that work on plain objects. The other two
 * move the value between the field and an interpreter stack slot. String, long and enum values
 * pass through PushObject and ToObject with __mStack, while count is written into and read from
 * the slot's Value as a raw integer. Nothing is bound until Register is called with the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class BuffIconInfo_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every GetField lookup below to fields declared on BuffIconInfo
            // itself, so a public field inherited from a base type would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(BuffIconInfo);

            field = type.GetField("path", flag);
            app.RegisterCLRFieldGetter(field, get_path_0);
            app.RegisterCLRFieldSetter(field, set_path_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_path_0, AssignFromStack_path_0);
            field = type.GetField("count", flag);
            app.RegisterCLRFieldGetter(field, get_count_1);
            app.RegisterCLRFieldSetter(field, set_count_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_count_1, AssignFromStack_count_1);
            field = type.GetField("endTime", flag);
            app.RegisterCLRFieldGetter(field, get_endTime_2);
            app.RegisterCLRFieldSetter(field, set_endTime_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_endTime_2, AssignFromStack_endTime_2);
            field = type.GetField("durType", flag);
            app.RegisterCLRFieldGetter(field, get_durType_3);
            app.RegisterCLRFieldSetter(field, set_durType_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_durType_3, AssignFromStack_durType_3);


        }



        static object get_path_0(ref object o)
        {
            // Returns the field boxed as object; o must hold a BuffIconInfo or the cast throws
            // InvalidCastException.
            return ((BuffIconInfo)o).path;
        }

        static StackObject* CopyToStack_path_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((BuffIconInfo)o).path;
            // The string goes through PushObject together with __mStack, and the pointer
            // PushObject returns becomes this method's result.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_path_0(ref object o, object v)
        {
            ((BuffIconInfo)o).path = (System.String)v;
        }

        static StackObject* AssignFromStack_path_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object and CheckCLRTypes converts it to the
            // field's CLR type before the cast; the incoming pointer is returned unchanged.
            var @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((BuffIconInfo)o).path = @path;
            return ptr_of_this_method;
        }

        static object get_count_1(ref object o)
        {
            return ((BuffIconInfo)o).count;
        }

        static StackObject* CopyToStack_count_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((BuffIconInfo)o).count;
            // An int fits in the slot's Value, so it is stored in place under the Integer tag with
            // no __mStack entry; returning __ret + 1 marks one slot used, e.g. a value written at
            // slot 7 leaves 8 as the next position.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (System.Int32) needs exactly a boxed int; a boxed long or short throws
        /// InvalidCastException instead of converting.
        /// </summary>
        static void set_count_1(ref object o, object v)
        {
            ((BuffIconInfo)o).count = (System.Int32)v;
        }

        static StackObject* AssignFromStack_count_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read straight from the slot as an integer, with no tag check or
            // CheckCLRTypes, matching how CopyToStack_count_1 stores it.
            var @count = ptr_of_this_method->Value;
            ((BuffIconInfo)o).count = @count;
            return ptr_of_this_method;
        }

        static object get_endTime_2(ref object o)
        {
            return ((BuffIconInfo)o).endTime;
        }



        /// <summary>
        /// The (System.Int64) unbox likewise accepts only a boxed long; a boxed int would throw.
        /// </summary>
        static void set_endTime_2(ref object o, object v)
        {
            ((BuffIconInfo)o).endTime = (System.Int64)v;
        }

        static object get_durType_3(ref object o)
        {
            return ((BuffIconInfo)o).durType;
        }

        static StackObject* CopyToStack_durType_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((BuffIconInfo)o).durType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_durType_3(ref object o, object v)
        {
            ((BuffIconInfo)o).durType = (BuffDurType)v;
        }

        static StackObject* AssignFromStack_durType_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @durType = (BuffDurType)typeof(BuffDurType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((BuffIconInfo)o).durType = @durType;
            return ptr_of_this_method;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_endTime_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::BuffIconInfo)o).endTime;
            // The long is boxed and pushed through PushObject, unlike count, which is written
            // straight into the slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_endTime_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot becomes an object, CheckCLRTypes converts it to long, and the result is
            // unboxed; as in the other AssignFromStack methods the pointer comes back unchanged.
            long @endTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::BuffIconInfo)o).endTime = @endTime;
            return ptr_of_this_method;
        }
    }
}
