/*
 * Exposes the single public long field Explimit of ExpLimitVO to interpreted scripts. Register
 * attaches two pairs of accessors to that field: an object-based getter and setter, and a
 * copy/assign pair that works on the interpreter stack. The object-based getter boxes the long,
 * and the setter unboxes it. The class is declared partial, so other declarations of it may add
 * members.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ExpLimitVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ExpLimitVO);

            field = type.GetField("Explimit", flag);
            app.RegisterCLRFieldGetter(field, get_Explimit_0);
            app.RegisterCLRFieldSetter(field, set_Explimit_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Explimit_0, AssignFromStack_Explimit_0);


        }



        static object get_Explimit_0(ref object o)
        {
            return ((AldaRix.GameLogic.ExpLimitVO)o).Explimit;
        }



        /// <summary>
        /// Unboxing needs a boxed Int64. Passing a boxed int such as 5 throws InvalidCastException,
        /// and passing null throws NullReferenceException.
        /// </summary>
        static void set_Explimit_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ExpLimitVO)o).Explimit = (System.Int64)v;
        }




        /// <summary>
        /// The long is passed to PushObject as object, so it is boxed. PushObject writes it at
        /// __ret and returns the slot after it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Explimit_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ExpLimitVO)o).Explimit;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Explimit_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes receives typeof(long), so the object read from the slot is adapted to
            // long before the unboxing cast. Without that step, the cast would fail on any other
            // boxed type.
            long @Explimit = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ExpLimitVO)o).Explimit = @Explimit;
            return ptr_of_this_method;
        }
    }
}
