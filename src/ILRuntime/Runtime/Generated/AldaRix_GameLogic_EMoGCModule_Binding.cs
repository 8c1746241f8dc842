/*
 * Lets the ILRuntime interpreter read and write the static long DemonStartTime on EMoGCModule
 * without going through reflection. Register looks the field up once and attaches four accessors.
 * A boxed getter and setter serve reflection-style access. A CopyToStack/AssignFromStack pair
 * moves the value straight between the field and an interpreter stack slot. None of these
 * accessors are used until Register has run on the AppDomain.
 */
using ILRuntime.CLR.TypeSystem;
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_EMoGCModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EMoGCModule);

            // DeclaredOnly restricts the lookup to members declared on EMoGCModule itself, so an
            // inherited DemonStartTime would not be found.
            field = type.GetField("DemonStartTime", flag);
            app.RegisterCLRFieldGetter(field, get_DemonStartTime_0);
            app.RegisterCLRFieldSetter(field, set_DemonStartTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_DemonStartTime_0, AssignFromStack_DemonStartTime_0);


        }


        /// <summary>
        /// The field is static, so o is ignored and the long comes back boxed.
        /// </summary>
        static object get_DemonStartTime_0(ref object o)
        {
            return AldaRix.GameLogic.EMoGCModule.DemonStartTime;
        }

        static void set_DemonStartTime_0(ref object o, object v)
        {
            // Unboxing needs an exact boxed Int64: a boxed Int32 such as 5 throws
            // InvalidCastException instead of widening.
            AldaRix.GameLogic.EMoGCModule.DemonStartTime = (System.Int64)v;
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_DemonStartTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.EMoGCModule.DemonStartTime;
            // PushObject picks the slot representation from the value's type and returns the slot
            // after the one it wrote.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_DemonStartTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject boxes whatever the slot holds and CheckCLRTypes coerces it to long before
            // the static field is written; the same pointer is returned because nothing is
            // consumed.
            long @DemonStartTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.EMoGCModule.DemonStartTime = @DemonStartTime;
            return ptr_of_this_method;
        }
    }
}
