/*
 * Serves Current and MoveNext on the enumerator of a dictionary from Int32 keys to
 * MonsterKnowledgeVO to interpreted script code, and supplies default instances of it. Register
 * binds each parameterless public member to a static handler and must run before scripts use them.
 * The enumerator is a struct whose position changes with each call. For that reason every handler
 * reads a copy through the stack reference, calls the member on that copy and writes the copy back
 * with WriteBackInstance. Only then does it free the argument slot and store the result.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe class System_Collections_Generic_Dictionary_2_Int32_MonsterKnowledgeVO_Binding_Enumerator_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookup is limited to public members declared directly on the enumerator type.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Type[] args;
            Type type = typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator);
            // No parameter types, so the parameterless get_Current and MoveNext are the overloads
            // found.
            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetMethod("get_Current", flag, null, args, null), get_Current_0);
            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetMethod("MoveNext", flag, null, args, null), MoveNext_1);
            // The zeroed enumerator from this factory is what the interpreter uses when it needs a
            // default value of this struct type.
            app.RegisterCLRCreateDefaultInstance(type, () => new System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator());
        }

        /// <summary>
        /// Handler for Current; the stack holds one argument, the enumerator reference at __esp -
        /// 1.
        /// </summary>
        unsafe static ILRuntime.Runtime.Stack.StackObject* get_Current_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The result overwrites the argument's slot, so the net stack height stays the same.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The entry points at the struct's storage, so it is resolved before the value is
            // read.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            // Unboxing makes a local copy; the original storage does not see changes until the
            // write-back.
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator instance_of_this_method = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            var result_of_this_method = instance_of_this_method.Current;

            // The pointer is reset to the unresolved entry, since WriteBackInstance does its own
            // resolving.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);
            // Freeing comes after the write-back because the write-back still reads this slot.
            __intp.Free(ptr_of_this_method);

            // The Current key/value pair goes into the reused slot and the pointer after it is
            // returned.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handler for MoveNext. Without writing the advanced copy back, the script's enumerator
        /// would keep its old position on the next call.
        /// </summary>
        unsafe static ILRuntime.Runtime.Stack.StackObject* MoveNext_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator instance_of_this_method = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            var result_of_this_method = instance_of_this_method.MoveNext();

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);
            __intp.Free(ptr_of_this_method);

            // The bool goes directly into the slot as Integer 1 or 0, with no __mStack entry, and
            // the slot after it becomes the stack top.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// Stores the updated enumerator where the stack reference points. ObjectType chooses the
        /// storage kind; Value is an __mStack index or a type id, and ValueLow is a field or
        /// element index.
        /// </summary>
        unsafe static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack, ref System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator instance_of_this_method)
        {
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            switch(ptr_of_this_method->ObjectType)
            {
                // A local or argument: the __mStack entry at Value is replaced with the new copy.
                case ILRuntime.Runtime.Stack.ObjectTypes.Object:
                    {
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                // An instance field of the object at __mStack[Value], with ValueLow as the field
                // index.
                case ILRuntime.Runtime.Stack.ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        // Script objects are indexed by field number; host objects go through
                        // their CLRType's SetFieldValue.
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as ILRuntime.CLR.TypeSystem.CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                // A static field: the AppDomain resolves the type id in Value, and ValueLow picks
                // the field.
                case ILRuntime.Runtime.Stack.ObjectTypes.StaticFieldReference:
                    {
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        // Script types keep static fields in StaticInstance; host types use
                        // SetStaticFieldValue.
                        if(t is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            ((ILRuntime.CLR.TypeSystem.CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, instance_of_this_method);
                        }
                    }
                    break;
                // An array element: Value locates the array of enumerators in __mStack, and
                // ValueLow is the element index.
                case ILRuntime.Runtime.Stack.ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.MonsterKnowledgeVO>.Enumerator[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }

        
    }
}
