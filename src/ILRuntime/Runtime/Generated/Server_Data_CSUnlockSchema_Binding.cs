/*
 * Binds CSUnlockSchema's int index field and its parameterless constructor into an ILRuntime
 * AppDomain, so interpreted code reads, writes and creates the type through delegates rather than
 * reflection. Register has to be called before interpreted code uses the type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Server.Data;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal class Server_Data_CSUnlockSchema_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(CSUnlockSchema);

            field = type.GetField("index", flag);
            app.RegisterCLRFieldGetter(field, get_index_0);
            app.RegisterCLRFieldSetter(field, set_index_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_index_0, AssignFromStack_index_0);

            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static object get_index_0(ref object o)
        {
            return ((CSUnlockSchema)o).index;
        }

        /// <summary>
        /// Stores index in the slot as an Integer-tagged value and returns the slot after it; for
        /// example, index 3 leaves __ret with Value 3, and the caller resumes at __ret + 1.
        /// </summary>
        private static unsafe StackObject* CopyToStack_index_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((CSUnlockSchema)o).index;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        /// <summary>
        /// Throws InvalidCastException unless v is a boxed int.
        /// </summary>
        private static void set_index_0(ref object o, object v)
        {
            ((CSUnlockSchema)o).index = (int)v;
        }

        /// <summary>
        /// Takes the int from Value as it is and hands back the same pointer, so nothing is popped
        /// here.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_index_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((CSUnlockSchema)o).index = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A no-argument constructor has nothing to pop, so the instance goes into the current top
        /// slot.
        /// </summary>
        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            CSUnlockSchema instance = new CSUnlockSchema();
            return ILIntepreter.PushObject(__ret, __mStack, instance, false);
        }
    }
}
