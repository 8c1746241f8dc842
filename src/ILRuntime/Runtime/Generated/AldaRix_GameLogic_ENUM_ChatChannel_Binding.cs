/*
 * Registers the ChatChannel enum with the interpreter so that interpreted code can create default
 * values and arrays of it. It also holds a helper that writes a changed enum value back to the
 * place it was loaded from. The helper first resolves any by-reference slot to the real storage
 * location. It then switches on four kinds of location: a managed-stack object, an instance field,
 * a static field or an array element.
 */
using System;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;
using System.Collections.Generic;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ENUM_ChatChannel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            Type t = typeof(AldaRix.GameLogic.ENUM_ChatChannel);
            // A default-constructed ChatChannel requested by interpreted code is produced as
            // ENUM_ChatChannel.System.
            app.RegisterCLRCreateDefaultInstance(t, () => AldaRix.GameLogic.ENUM_ChatChannel.System);
            // s is the requested length; s = 3 yields a three-element array, with each element
            // holding the enum's zero value.
            app.RegisterCLRCreateArrayInstance(t, s => new AldaRix.GameLogic.ENUM_ChatChannel[s]);
        }

        static unsafe void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, StackObject* ptr_of_this_method, IList<object> __mStack, ref AldaRix.GameLogic.ENUM_ChatChannel instance_of_this_method)
        {
            // Follows a reference slot to the slot that actually stores the value, so the cases
            // below see the true location.
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            // Slot kinds outside these four cases fall through and leave the value unwritten.
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.Object:
                    {
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        // Value indexes the owning object in __mStack and ValueLow is the field
                        // index. Interpreted instances are set by index, while CLR objects are set
                        // through their CLRType.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as CLRType;
                            // ___obj is passed by ref so that an owner held as a boxed struct
                            // receives the update.
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        // Here Value holds the type id and ValueLow the static field index.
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
                 case ObjectTypes.ArrayReference:
                    {
                        // Value indexes the array in __mStack and ValueLow the element; for
                        // example, Value 7 with ValueLow 2 writes element 2 of the array held at
                        // slot 7.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as AldaRix.GameLogic.ENUM_ChatChannel[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


    }
}
