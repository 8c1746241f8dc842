/*
 * Gives ILRuntime scripts access to the Monsternum field of DemonFubenconfigVO, which holds an int
 * array. It provides a boxed getter and setter and a stack copy and assign pair, all registered by
 * Register on the AppDomain before use. An array is a reference type, so reads push it through
 * PushObject. Writes resolve it from the managed object list instead of reading an int from the
 * slot.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal class AldaRix_GameLogic_DemonFubenconfigVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.DemonFubenconfigVO);
            field = type.GetField("Monsternum", flag);
            app.RegisterCLRFieldGetter(field, get_Monsternum_0);
            app.RegisterCLRFieldSetter(field, set_Monsternum_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Monsternum_0, AssignFromStack_Monsternum_0);


        }
        static object get_Monsternum_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenconfigVO)o).Monsternum;
        }

        static unsafe StackObject* CopyToStack_Monsternum_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenconfigVO)o).Monsternum;
            // The array reference goes into __mStack, and the returned pointer is the slot after
            // __ret.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or an int[] and throws for any other type.
        /// </summary>
        static void set_Monsternum_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenconfigVO)o).Monsternum = (System.Int32[])v;
        }

        static unsafe StackObject* AssignFromStack_Monsternum_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot to its object. CheckCLRTypes then adapts it to int[]
            // before the cast.
            System.Int32[] @Monsternum = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.DemonFubenconfigVO)o).Monsternum = @Monsternum;
            return ptr_of_this_method;
        }



    }
}
