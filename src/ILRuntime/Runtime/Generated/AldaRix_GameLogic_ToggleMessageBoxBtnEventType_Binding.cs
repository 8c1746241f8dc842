/*
 * Lets the interpreter create default values and arrays of the ToggleMessageBoxBtnEventType enum
 * through registered delegates instead of reflection. WriteBackInstance stores an enum value back
 * to whatever location a stack slot refers to: a boxed object, an instance field, a static field
 * or an array element.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ToggleMessageBoxBtnEventType_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            Type type = typeof(global::AldaRix.GameLogic.ToggleMessageBoxBtnEventType);

            // A default instance of this enum resolves to None, and the array factory creates a
            // zero-filled array of length s.
            app.RegisterCLRCreateDefaultInstance(type, () => global::AldaRix.GameLogic.ToggleMessageBoxBtnEventType.None);
            app.RegisterCLRCreateArrayInstance(type, s => new global::AldaRix.GameLogic.ToggleMessageBoxBtnEventType[s]);

        }


        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack, ref global::AldaRix.GameLogic.ToggleMessageBoxBtnEventType instance_of_this_method)
        {
            // Reference chains are resolved first, so the switch below sees the slot that actually
            // describes the target.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            switch(ptr_of_this_method->ObjectType)
            {
                // The slot holds an index into __mStack, and the boxed value at that index is
                // replaced with the new enum value.
                case ObjectTypes.Object:
                    {
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                // Value indexes the owner in __mStack and ValueLow is the field index. Interpreted
                // instances are written by index, and CLR objects are written through their
                // CLRType.
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                // Value identifies the declaring type and ValueLow the static field.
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
                // Value indexes a ToggleMessageBoxBtnEventType[] in __mStack and ValueLow is the
                // element index.
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as global::AldaRix.GameLogic.ToggleMessageBoxBtnEventType[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


    }
}
