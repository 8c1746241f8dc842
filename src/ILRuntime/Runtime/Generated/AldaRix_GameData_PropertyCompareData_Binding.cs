/*
 * Lets interpreted scripts read the Name, Value and CompareValue properties of
 * PropertyCompareData, and create a default instance of it, without reflection. Each getter
 * handler resolves the argument slot to the actual instance and reads the property. It then calls
 * WriteBackInstance to store the instance back to wherever the argument pointed, frees that slot
 * and pushes the result into it. Register must run on the AppDomain before scripts use these
 * members.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameData_PropertyCompareData_Binding
    {
        /// <summary>
        /// Binds three parameterless getters declared on the type itself, then registers a factory
        /// for default instances.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameData.PropertyCompareData);
            args = new Type[]{};
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_0);
            args = new Type[]{};
            method = type.GetMethod("get_Value", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Value_1);
            args = new Type[]{};
            method = type.GetMethod("get_CompareValue", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CompareValue_2);

            // The lambda calls the parameterless constructor, which gives the runtime a way to
            // create a default PropertyCompareData without reflection.
            app.RegisterCLRCreateDefaultInstance(type, () => new global::AldaRix.GameData.PropertyCompareData());
        }

        /// <summary>
        /// Stores instance_of_this_method back into the location the argument slot refers to, so
        /// the interpreter sees the instance as it is after the call. The slot is resolved first,
        /// and its ObjectType then picks the target; a type not listed here leaves the storage
        /// untouched.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, StackObject* ptr_of_this_method, IList<object> __mStack, ref AldaRix.GameData.PropertyCompareData instance_of_this_method)
        {
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            switch(ptr_of_this_method->ObjectType)
            {
                // Plain object slot: Value is the index of the object in __mStack, and that entry
                // is overwritten in place.
                case ObjectTypes.Object:
                    {
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                // Field of another object: Value indexes the owner in __mStack and ValueLow is the
                // field index. Interpreted instances are set by index, and CLR objects are set
                // through their CLRType.
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                // Static field: Value identifies the type and ValueLow the field. It is set on the
                // interpreted type's static instance or through the CLR type.
                case ObjectTypes.StaticFieldReference:
                    {
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        if(t is ILType)
                        {
                            ((ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, instance_of_this_method);
                        }
                    }
                    break;
                 // Array element: Value indexes the array in __mStack and ValueLow is the element
                 // index; an index outside the array throws.
                 case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as AldaRix.GameData.PropertyCompareData[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


        /// <summary>
        /// With the instance at esp-1, the Name result replaces it, so the stack height stays the
        /// same.
        /// </summary>
        static StackObject* get_Name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The argument may be a reference to a local, a field, a static field or an array
            // element; resolving it gives the slot that holds the actual object.
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            AldaRix.GameData.PropertyCompareData instance_of_this_method = (AldaRix.GameData.PropertyCompareData)typeof(AldaRix.GameData.PropertyCompareData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            var result_of_this_method = instance_of_this_method.Name;

            // Takes the unresolved slot again because WriteBackInstance resolves the reference
            // itself and Free must release the original argument slot.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);
            __intp.Free(ptr_of_this_method);

            // PushObject writes the result into the freed slot and returns the new top of the
            // stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_Value_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            AldaRix.GameData.PropertyCompareData instance_of_this_method = (AldaRix.GameData.PropertyCompareData)typeof(AldaRix.GameData.PropertyCompareData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            var result_of_this_method = instance_of_this_method.Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);
            __intp.Free(ptr_of_this_method);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same sequence as get_Name_0; the write-back runs even though only a getter
        /// was called.
        /// </summary>
        static StackObject* get_CompareValue_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            AldaRix.GameData.PropertyCompareData instance_of_this_method = (AldaRix.GameData.PropertyCompareData)typeof(AldaRix.GameData.PropertyCompareData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            var result_of_this_method = instance_of_this_method.CompareValue;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);
            __intp.Free(ptr_of_this_method);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
