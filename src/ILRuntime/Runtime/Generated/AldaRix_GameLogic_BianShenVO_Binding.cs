/*
 * Gives interpreted script code fast access to the public string field ModelRes on BianShenVO
 * instances. Register attaches four handlers to the field: an object getter and setter, and a pair
 * that copies the value to a stack slot or assigns it from one. In each handler, o is the
 * BianShenVO instance being accessed.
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
    unsafe class AldaRix_GameLogic_BianShenVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BianShenVO);

            field = type.GetField("ModelRes", flag);
            app.RegisterCLRFieldGetter(field, get_ModelRes_0);
            app.RegisterCLRFieldSetter(field, set_ModelRes_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ModelRes_0, AssignFromStack_ModelRes_0);


        }


        static object get_ModelRes_0(ref object o)
        {
            // The cast throws if o is not a BianShenVO, and a null o gives a
            // NullReferenceException on the field read.
            return ((global::AldaRix.GameLogic.BianShenVO)o).ModelRes;
        }

        static StackObject* CopyToStack_ModelRes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.BianShenVO)o).ModelRes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ModelRes_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.BianShenVO)o).ModelRes = (System.String)v;
        }

        static StackObject* AssignFromStack_ModelRes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the slot's value to its CLR form before the cast; the field
            // is written, but the stack pointer is returned unchanged.
            System.String @ModelRes = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.BianShenVO)o).ModelRes = @ModelRes;
            return ptr_of_this_method;
        }

    }
}
