/*
 * Exposes CrystalRankRewardVO's GetAwardByEra method and its HighestRank and LowestRank int fields
 * to interpreted script code without reflection. Register finds the method by its exact signature,
 * an int followed by two by-ref ints, and the fields by name, then registers a stub for each
 * access path. The method stub reads the instance and the era from the stack and calls the real
 * method. It then writes each out result back to the location the script passed by reference: a
 * stack slot, an object field, a static field or an int array element. The field stubs follow the
 * plain int getter, setter and stack copy pattern.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameLogic_CrystalRankRewardVO_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.CrystalRankRewardVO);

            // MakeByRefType is needed because reflection sees out parameters as by-ref int; with
            // plain int the lookup would return null.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32).MakeByRefType(), typeof(System.Int32).MakeByRefType()};
            method = type.GetMethod("GetAwardByEra", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAwardByEra_0);

            field = type.GetField("HighestRank", flag);
            app.RegisterCLRFieldGetter(field, get_HighestRank_0);
            app.RegisterCLRFieldSetter(field, set_HighestRank_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_HighestRank_0, AssignFromStack_HighestRank_0);
            field = type.GetField("LowestRank", flag);
            app.RegisterCLRFieldGetter(field, get_LowestRank_1);
            app.RegisterCLRFieldSetter(field, set_LowestRank_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LowestRank_1, AssignFromStack_LowestRank_1);


        }


        /// <summary>
        /// On entry the slots run, from the top: esp-1 is the reference for awardId, esp-2 the
        /// reference for awardCount, esp-3 the era value and esp-4 the instance; __ret is esp-4.
        /// </summary>
        static unsafe StackObject* GetAwardByEra_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // RetriveInt32 follows the reference and reads the current int; because the parameters
            // are out, the call assigns both locals before returning, so these values only seed
            // them.
            int @awardId = __intp.RetriveInt32(ptr_of_this_method, __mStack);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            int @awardCount = __intp.RetriveInt32(ptr_of_this_method, __mStack);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // era is passed by value, so its slot holds the int directly in Value.
            int @era = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The instance slot is kept until the end, after both write-backs.
            global::AldaRix.GameLogic.CrystalRankRewardVO instance_of_this_method = (global::AldaRix.GameLogic.CrystalRankRewardVO)typeof(global::AldaRix.GameLogic.CrystalRankRewardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // Parameter order is era, awardCount, awardId, so the stack offsets read above run in
            // reverse of the parameter list.
            instance_of_this_method.GetAwardByEra(@era, out @awardCount, out @awardId);

            // The write-back must happen before the reference slot is freed. Its target depends on
            // what kind of location the script referenced, and any other kind of slot is left
            // unwritten.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            switch(ptr_of_this_method->ObjectType)
            {
                // A reference to another stack slot: the target slot is resolved and overwritten
                // with the int, tagged Integer.
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = @awardId;
                    }
                    break;
                // A reference to an instance field: Value indexes the owning object in __mStack
                // and ValueLow is the field index; interpreted instances take the value through
                // their indexer, CLR objects through their CLRType.
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @awardId;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @awardId);
                        }
                    }
                    break;
                // A static field: Value is the type id and ValueLow the field index; interpreted
                // types store it in their static instance, CLR types through SetStaticFieldValue.
                case ObjectTypes.StaticFieldReference:
                    {
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        if(t is ILType)
                        {
                            ((ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = @awardId;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, @awardId);
                        }
                    }
                    break;
                 // An array element: Value indexes the array in __mStack and ValueLow is the
                 // element index; the array is taken as int[].
                 case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as int[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @awardId;
                    }
                    break;
            }

            __intp.Free(ptr_of_this_method);
            // The same write-back is repeated for awardCount through the reference at esp-2.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = @awardCount;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @awardCount;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @awardCount);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        if(t is ILType)
                        {
                            ((ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = @awardCount;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, @awardCount);
                        }
                    }
                    break;
                 case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as int[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @awardCount;
                    }
                    break;
            }

            __intp.Free(ptr_of_this_method);
            // The era and instance slots hold no reference, so they are only freed.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            __intp.Free(ptr_of_this_method);

            // Returning esp-4 drops all four argument slots, and no result is pushed.
            return __ret;
        }

        /// <summary>
        /// Boxed getter for HighestRank; the int is boxed on return.
        /// </summary>
        static object get_HighestRank_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.CrystalRankRewardVO)o).HighestRank;
        }

        /// <summary>
        /// Writes the int into the slot tagged Integer and returns the next slot as the new top.
        /// </summary>
        static unsafe StackObject* CopyToStack_HighestRank_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CrystalRankRewardVO)o).HighestRank;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast only unboxes an int; any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_HighestRank_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CrystalRankRewardVO)o).HighestRank = (int)v;
        }

        /// <summary>
        /// Reads the Value of an Integer slot and returns the same pointer, so nothing is pushed.
        /// </summary>
        static unsafe StackObject* AssignFromStack_HighestRank_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @HighestRank = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.CrystalRankRewardVO)o).HighestRank = HighestRank;

            return ptr_of_this_method;
        }

        /// <summary>
        /// LowestRank uses the same four stubs as HighestRank, with the same int handling.
        /// </summary>
        static object get_LowestRank_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.CrystalRankRewardVO)o).LowestRank;
        }

        static unsafe StackObject* CopyToStack_LowestRank_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CrystalRankRewardVO)o).LowestRank;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LowestRank_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CrystalRankRewardVO)o).LowestRank = (int)v;
        }

        static unsafe StackObject* AssignFromStack_LowestRank_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @LowestRank = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.CrystalRankRewardVO)o).LowestRank = LowestRank;

            return ptr_of_this_method;
        }



    }
}
