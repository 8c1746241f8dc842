/*
 * Lets interpreted script code call GetEnumerator on a dictionary from Int32 keys to
 * MonsterKnowledgeVO without reflection. Register maps the public parameterless method to
 * GetEnumerator_0, which takes the dictionary off the stack and pushes the enumerator struct it
 * returns.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe class System_Collections_Generic_Dictionary_2_Int32_MonsterKnowledgeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Type[] args;
            Type type = typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>);
            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetMethod("GetEnumerator", flag, null, args, null), GetEnumerator_0);
        }

        /// <summary>
        /// The dictionary is a reference type, so unlike the enumerator handlers its slot is read
        /// directly, with no reference resolving and no write-back. The slot is freed before the
        /// call because nothing reads it afterwards.
        /// </summary>
        unsafe static ILRuntime.Runtime.Stack.StackObject* GetEnumerator_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO> instance_of_this_method = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The returned enumerator is a struct; PushObject stores it in the slot that held the
            // dictionary and returns the next free slot.
            var result_of_this_method = instance_of_this_method.GetEnumerator();

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
