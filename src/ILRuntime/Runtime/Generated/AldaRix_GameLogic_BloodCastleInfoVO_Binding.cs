/*
 * Exposes two static methods of BloodCastleInfoVO to interpreted script code. GetAwardList takes
 * an int, and its handler pushes back whatever the method returns. GetMinMaxLevel takes a level
 * and hands back three ints through out parameters. GetAwardList's handler follows the usual
 * pattern: read the argument, then push the result where it sat. GetMinMaxLevel's handler is
 * longer because each out argument arrives as a reference slot. After the call it resolves each of
 * the three references, writes the value to wherever the script variable lives, and then frees all
 * four slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_BloodCastleInfoVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BloodCastleInfoVO);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetAwardList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAwardList_0);
            // Reflection treats out int as the by-ref type Int32&, so the lookup must use
            // MakeByRefType for the three out parameters to match.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32).MakeByRefType(), typeof(System.Int32).MakeByRefType(), typeof(System.Int32).MakeByRefType()};
            method = type.GetMethod("GetMinMaxLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMinMaxLevel_1);
        }

        static StackObject* GetAwardList_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A static method with one int argument, so the argument's slot at __esp - 1 is also
            // where the result goes.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @index = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.BloodCastleInfoVO.GetAwardList(@index);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetMinMaxLevel_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // All four argument slots are used up, and because the method is void, __ret (the
            // first argument's slot) becomes the new stack top. Slots run in declaration order
            // upward: level at __esp - 4, then rangeType, minLevel and maxLevel at __esp - 3, - 2
            // and - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            System.Int32 @maxLevel;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // RetriveInt32 follows the reference slot to the script variable and reads its current
            // int; that value is then discarded, because GetMinMaxLevel must assign each out
            // parameter.
            @maxLevel = __intp.RetriveInt32(ptr_of_this_method, __mStack);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @minLevel;
            @minLevel = __intp.RetriveInt32(ptr_of_this_method, __mStack);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @rangeType;
            @rangeType = __intp.RetriveInt32(ptr_of_this_method, __mStack);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // level is passed by value, so it sits directly in the slot's Value rather than behind
            // a reference.
            System.Int32 @level = ptr_of_this_method->Value;

            // Example: a script calling GetMinMaxLevel(30, out r, out lo, out hi) has 30 at __esp
            // - 4 and references to r, lo and hi in the three slots above it; after this call the
            // switch blocks copy maxLevel into hi, minLevel into lo and rangeType into r.
            global::AldaRix.GameLogic.BloodCastleInfoVO.GetMinMaxLevel(@level,out rangeType, out minLevel, out maxLevel);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The write-back target depends on what the reference slot points at: a stack local,
            // an instance field, a static field or an array element.
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        // A reference to a local: resolve it to the target stack slot and store
                        // the int there, tagged Integer.
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = maxLevel;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        // Field reference: Value indexes the owning object in __mStack and
                        // ValueLow is the field index. Objects of script-defined types are indexed
                        // directly; CLR objects go through their CLRType's SetFieldValue, which
                        // takes the object by ref.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = maxLevel;
                        }
                        else
                        {
                            var t = ((CLRType)__domain.GetType(___obj.GetType()));
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, maxLevel);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        // Static field reference: Value identifies the type and ValueLow the
                        // field; script-defined types keep statics in StaticInstance, and CLR
                        // types are written via SetStaticFieldValue.
                        var t =__domain.GetType(ptr_of_this_method->Value);
                        if(t is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = maxLevel;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, maxLevel);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        // Array element reference: Value indexes the array in __mStack and
                        // ValueLow is the element index.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Int32[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = maxLevel;
                    }
                    break;
            }

            // Frees the reference slot once its value has been written, so the __mStack entry it
            // held is released before the next slot is handled.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = minLevel;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = minLevel;
                        }
                        else
                        {
                            var t = ((CLRType)__domain.GetType(___obj.GetType()));
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, minLevel);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var t =__domain.GetType(ptr_of_this_method->Value);
                        if(t is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = minLevel;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, minLevel);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Int32[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = minLevel;
                    }
                    break;
            }

            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = rangeType;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = rangeType;
                        }
                        else
                        {
                            var t = ((CLRType)__domain.GetType(___obj.GetType()));
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, rangeType);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var t =__domain.GetType(ptr_of_this_method->Value);
                        if(t is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = rangeType;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, rangeType);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Int32[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = rangeType;
                    }
                    break;
            }

            __intp.Free(ptr_of_this_method);
            // The level slot holds a plain int and is freed last; no result is pushed, so __ret is
            // returned as the new top.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            __intp.Free(ptr_of_this_method);

            return __ret;
        }



    }
}
