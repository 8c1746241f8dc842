/*
 * Lets interpreted scripts call three static methods of AldaRix.GameCore.TM3DUtility directly
 * instead of through reflection. Register looks up each method by name and exact parameter types
 * and gives the interpreter a handler for it. When a script calls the method, the handler reads
 * the arguments off the interpreter stack, calls the real method and puts any result in the first
 * argument's slot. Arguments sit in call order, so the last one is at __esp - 1. The ref overload
 * also copies the changed value back to whatever the script passed by reference.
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
    unsafe class AldaRix_GameCore_TM3DUtility_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to public static and instance members declared on
            // TM3DUtility itself.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.TM3DUtility);
            args = new Type[]{typeof(AldaRix.Grid.Point), typeof(System.Byte)};
            method = type.GetMethod("GetGroundPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGroundPos_0);
            // MakeByRefType makes this lookup match the overload whose first parameter is ref
            // Vector3.
            args = new Type[]{typeof(ZalbeRia.Vector3).MakeByRefType(), typeof(System.Byte)};
            method = type.GetMethod("GetGroundPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGroundPos_1);
            args = new Type[]{typeof(ZalbeRia.Vector3)};
            method = type.GetMethod("CheckIsInViewport", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckIsInViewport_2);
        }


        /// <summary>
        /// Handles GetGroundPos(Point, byte): two stack slots in, one result out.
        /// </summary>
        static StackObject* GetGroundPos_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the first argument's slot. For example, with __esp at slot 10
            // the arguments are in slots 8 and 9, and the result goes to slot 8.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A byte argument is kept as a plain integer in the slot's Value, so a direct cast
            // reads it.
            System.Byte @height = (System.Byte)ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // ToObject fetches the Point from the slot or __mStack, and CheckCLRTypes turns it
            // into the CLR type before the cast.
            AldaRix.Grid.Point @p = (AldaRix.Grid.Point)typeof(AldaRix.Grid.Point).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameCore.TM3DUtility.GetGroundPos(@p, @height);
            // PushObject stores the result in __ret and returns the slot above it as the new stack
            // top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles GetGroundPos(ref Vector3, byte). The real method may change resultPos, so the
        /// new value has to be copied back to the location the script passed by reference.
        /// </summary>
        static StackObject* GetGroundPos_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Byte @height = (System.Byte)ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // RetriveObject follows the reference to read the caller's current Vector3, so the
            // call starts from that value.
            ZalbeRia.Vector3 @resultPos = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(__intp.RetriveObject(ptr_of_this_method, __mStack));

            AldaRix.GameCore.TM3DUtility.GetGroundPos(ref @resultPos, @height);

            // The reference slot is kept until the write-back finishes, because its ObjectType,
            // Value and ValueLow say where resultPos must go.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);

            // ObjectTypes values not listed here fall through with nothing written.
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        // ResolveReference follows the reference to the slot holding the caller's
                        // variable.
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        object obj_resolved_this_method = @resultPos;
                        // If the destination's ObjectType is Object or later, the value is stored
                        // in __mStack at index Value. A CrossBindingAdaptorType is swapped for its
                        // ILInstance so that the script gets its own object back.
                        if(___dst->ObjectType >= ObjectTypes.Object)
                        {
                            if(obj_resolved_this_method is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)
                                obj_resolved_this_method = ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)obj_resolved_this_method).ILInstance;
                            __mStack[___dst->Value] = obj_resolved_this_method;
                        }
                        else
                        {
                            // Otherwise the data lives in the slot itself, and UnboxObject writes
                            // it there.
                            ILIntepreter.UnboxObject(___dst, obj_resolved_this_method, __mStack, __domain);
                        }
                    }
                    break;
                // __mStack[Value] is the owning object and ValueLow is the field index.
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @resultPos;
                        }
                        else
                        {
                            // A plain CLR owner is set through the CLRType looked up from its
                            // runtime type.
                            var t = __domain.GetType(___obj.GetType()) as ILRuntime.CLR.TypeSystem.CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @resultPos);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        // Value identifies the declaring type and ValueLow the static field.
                        // Script types keep their statics in StaticInstance.
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        if(t is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = @resultPos;
                        }
                        else
                        {
                            ((ILRuntime.CLR.TypeSystem.CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, @resultPos);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        // __mStack[Value] is the array and ValueLow is the element index.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as ZalbeRia.Vector3[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @resultPos;
                    }
                    break;
            }

            // The method is void, so returning __ret with nothing pushed drops both argument
            // slots.
            __intp.Free(ptr_of_this_method);
            return __ret;
        }

        /// <summary>
        /// Handles CheckIsInViewport(Vector3). The bool result is stored as an integer, not boxed.
        /// </summary>
        static StackObject* CheckIsInViewport_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ZalbeRia.Vector3 @pos = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameCore.TM3DUtility.CheckIsInViewport(@pos);
            __ret->ObjectType = ObjectTypes.Integer;
            // true becomes 1 and false becomes 0 in the slot that held pos, and __ret + 1 becomes
            // the new top.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
    }
}
