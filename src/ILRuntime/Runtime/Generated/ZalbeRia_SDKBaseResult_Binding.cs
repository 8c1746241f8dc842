/*
 * Exposes the retCode and extraJson fields of ZalbeRia.SDKBaseResult to ILRuntime so interpreted
 * code can read and write them without going through reflection at each access. Register has to
 * run on the AppDomain before scripts touch these fields, and it registers four delegates per
 * field. The getter and setter exchange boxed objects. The CopyToStack and AssignFromStack pair
 * move values directly between the field and the interpreter's evaluation stack: the int is stored
 * inline in a slot, and the string goes through the managed object list.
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
    unsafe class ZalbeRia_SDKBaseResult_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on SDKBaseResult itself, so both
            // names must be declared on that type and not inherited.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Instance;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ZalbeRia.SDKBaseResult);

            field = type.GetField("retCode", flag);
            app.RegisterCLRFieldGetter(field, get_retCode_0);
            app.RegisterCLRFieldSetter(field, set_retCode_0);
            // Registers the stack-level pair used when interpreted code reads or writes retCode
            // directly on the evaluation stack.
            app.RegisterCLRFieldBinding(field, CopyToStack_retCode_0, AssignFromStack_retCode_0);
            field = type.GetField("extraJson", flag);
            app.RegisterCLRFieldGetter(field, get_extraJson_1);
            app.RegisterCLRFieldSetter(field, set_extraJson_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_extraJson_1, AssignFromStack_extraJson_1);


        }



        static object get_retCode_0(ref object o)
        {
            return ((global::ZalbeRia.SDKBaseResult)o).retCode;
        }

        /// <summary>
        /// Writes the int into the slot at __ret and returns the slot after it, so the stack top
        /// grows by one; for example, retCode 200 leaves a slot with ObjectType Integer and Value
        /// 200.
        /// </summary>
        static unsafe StackObject* CopyToStack_retCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.SDKBaseResult)o).retCode;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v, so v must be a boxed Int32; a boxed long or a null throws instead of
        /// converting.
        /// </summary>
        static void set_retCode_0(ref object o, object v)
        {
            ((global::ZalbeRia.SDKBaseResult)o).retCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value and hands back the same pointer, so this
        /// method itself moves no stack position.
        /// </summary>
        static unsafe StackObject* AssignFromStack_retCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int v = ptr_of_this_method->Value;
            ((global::ZalbeRia.SDKBaseResult)o).retCode = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_extraJson_1(ref object o)
        {
            return ((global::ZalbeRia.SDKBaseResult)o).extraJson;
        }

        static unsafe StackObject* CopyToStack_extraJson_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.SDKBaseResult)o).extraJson;

            // A string cannot sit inline in a slot, so PushObject places it in __mStack and
            // returns the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_extraJson_1(ref object o, object v)
        {
            ((global::ZalbeRia.SDKBaseResult)o).extraJson = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_extraJson_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object the slot refers to, and CheckCLRTypes converts it to a
            // CLR string before the assignment.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKBaseResult)o).extraJson = (System.String)v;
            return ptr_of_this_method;
        }


    }

}
