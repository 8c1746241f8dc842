/*
 * Exposes the static Icons field of GRadarMapPoint to interpreted code for reading only. Register
 * installs a getter and a copy-to-stack handler, but no setter, and passes null as the
 * assign-from-stack handler.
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
    unsafe class GRadarMapPoint_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(GRadarMapPoint);

            field = type.GetField("Icons", flag);
            app.RegisterCLRFieldGetter(field, get_Icons_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Icons_0, null);


        }



        static object get_Icons_0(ref object o)
        {
            return GRadarMapPoint.Icons;
        }
        /// <summary>
        /// Icons is pushed through PushObject as a managed object rather than written inline. o is
        /// unused because the field is static.
        /// </summary>
        static StackObject* CopyToStack_Icons_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = GRadarMapPoint.Icons;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

    }
}
