/*
 * Lets interpreted script code call the three static experience and level methods of the host type
 * PetLevelExpVO, and read or write its four public fields. Register must run against the AppDomain
 * before scripts use the type. It finds each member by reflection and gives the AppDomain
 * delegates for it: one redirection per method, and a getter, a setter and a stack copy/assign
 * pair per field. Each method redirection pops its arguments off the interpreter's evaluation
 * stack, calls the real method and pushes the result where the first argument lay. The int fields
 * move through a stack slot's Value directly, while the array and list fields go through the
 * managed object stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_PetLevelExpVO_Binding
    {
        /// <summary>
        /// Members are looked up with exact parameter types, so each redirection binds one specific
        /// overload. The numeric suffixes on the delegate names only keep those names unique.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on PetLevelExpVO itself. A member
            // inherited from a base type is not found, and the lookup returns null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.PetLevelExpVO);
            // The order (Int32, Int32, Int64) must match the declaration exactly, because
            // GetMethod with a type array matches parameter types position by position.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int64)};
            method = type.GetMethod("GetExperienceByLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetExperienceByLevel_0);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetExperienceMaxByLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetExperienceMaxByLevel_1);
            // Here the long parameter comes first, unlike GetExperienceByLevel, where it comes
            // last.
            args = new Type[]{typeof(System.Int64), typeof(System.Int32)};
            method = type.GetMethod("GetLevelByTotalExperience", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetLevelByTotalExperience_2);

            // Each field gets two kinds of access. The getter and setter work on boxed object
            // values, while the binding pair reads and writes interpreter stack slots directly.
            field = type.GetField("RebirthCostID", flag);
            app.RegisterCLRFieldGetter(field, get_RebirthCostID_0);
            app.RegisterCLRFieldSetter(field, set_RebirthCostID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RebirthCostID_0, AssignFromStack_RebirthCostID_0);
            field = type.GetField("RebirthCostNum", flag);
            app.RegisterCLRFieldGetter(field, get_RebirthCostNum_1);
            app.RegisterCLRFieldSetter(field, set_RebirthCostNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_RebirthCostNum_1, AssignFromStack_RebirthCostNum_1);
            field = type.GetField("TotalExp", flag);
            app.RegisterCLRFieldGetter(field, get_TotalExp_2);
            app.RegisterCLRFieldSetter(field, set_TotalExp_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TotalExp_2, AssignFromStack_TotalExp_2);
            field = type.GetField("Costs", flag);
            app.RegisterCLRFieldGetter(field, get_Costs_3);
            app.RegisterCLRFieldSetter(field, set_Costs_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Costs_3, AssignFromStack_Costs_3);


        }



        /// <summary>
        /// Returns the int field boxed as object. o must hold a PetLevelExpVO, or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_RebirthCostID_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.PetLevelExpVO)o).RebirthCostID;
        }

        /// <summary>
        /// Writes the int straight into the slot at __ret, tagged as Integer, and returns the next
        /// slot, so no managed-stack entry is needed. For example, a RebirthCostID of 7 leaves
        /// Value 7 at __ret, and the caller continues at __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_RebirthCostID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.PetLevelExpVO)o).RebirthCostID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as exactly Int32, so a boxed long or short throws InvalidCastException instead
        /// of being converted.
        /// </summary>
        static void set_RebirthCostID_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.PetLevelExpVO)o).RebirthCostID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_RebirthCostID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is taken as an int without checking its ObjectType, so the slot
            // must already hold an integer.
            var @RebirthCostID = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.PetLevelExpVO)o).RebirthCostID = @RebirthCostID;
            // Returns the same slot pointer; nothing is popped or freed here.
            return ptr_of_this_method;
        }

        /// <summary>
        /// RebirthCostNum follows the same pattern as RebirthCostID: boxed get, a direct write to
        /// the slot on copy, and an exact Int32 unbox on set.
        /// </summary>
        static object get_RebirthCostNum_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.PetLevelExpVO)o).RebirthCostNum;
        }

        static StackObject* CopyToStack_RebirthCostNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.PetLevelExpVO)o).RebirthCostNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_RebirthCostNum_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.PetLevelExpVO)o).RebirthCostNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_RebirthCostNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @RebirthCostNum = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.PetLevelExpVO)o).RebirthCostNum = @RebirthCostNum;
            return ptr_of_this_method;
        }

        static object get_TotalExp_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.PetLevelExpVO)o).TotalExp;
        }

        /// <summary>
        /// An Int64 array is a reference and cannot sit in the slot's integer Value, so it goes
        /// through PushObject with __mStack.
        /// </summary>
        static StackObject* CopyToStack_TotalExp_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.PetLevelExpVO)o).TotalExp;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The field receives the array reference itself, so later element changes are seen both
        /// through the field and through the caller's array.
        /// </summary>
        static void set_TotalExp_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.PetLevelExpVO)o).TotalExp = (System.Int64[])v;
        }

        static StackObject* AssignFromStack_TotalExp_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot to an object, including a reference held on __mStack, and
            // CheckCLRTypes adapts it to Int64[]. The cast then throws for any other type, while
            // null passes through.
            var @TotalExp = (System.Int64[])typeof(System.Int64[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.PetLevelExpVO)o).TotalExp = @TotalExp;
            return ptr_of_this_method;
        }

        static object get_Costs_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.PetLevelExpVO)o).Costs;
        }

        /// <summary>
        /// Like TotalExp, the list reference is pushed through PushObject rather than written into
        /// the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_Costs_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.PetLevelExpVO)o).Costs;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts only a List&lt;NeedGood&gt; or null. The list is stored by reference,
        /// not copied.
        /// </summary>
        static void set_Costs_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.PetLevelExpVO)o).Costs = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)v;
        }

        static StackObject* AssignFromStack_Costs_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same resolution path as TotalExp: ToObject reads the slot, CheckCLRTypes adapts it
            // to List<NeedGood>, then the cast runs.
            var @Costs = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.PetLevelExpVO)o).Costs = @Costs;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Arguments sit on the stack in call order, so the last one (total) is at __esp - 1 and
        /// the first (level) at __esp - 3. For a call with level 5, quality 2 and total 1000, slots
        /// __esp - 3, - 2 and - 1 hold 5, 2 and 1000. The result is then pushed at __esp - 3,
        /// collapsing the three argument slots into one return slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetExperienceByLevel_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // __ret is the first argument's slot, so the return value overwrites the argument area
            // once all arguments have been read.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @total = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is released as soon as its value has been copied out, before __ret is
            // written over it.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @quality = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The real method runs on the host side. Its result is pushed at __ret through
            // PushObject, and the returned pointer is the slot after it.
            var result_of_this_method = global::AldaRix.GameLogic.PetLevelExpVO.GetExperienceByLevel(@level, @quality, @total);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// With two arguments, __ret is __esp - 2. quality at __esp - 1 is read before level at
        /// __esp - 2, matching the (level, quality) call below.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetExperienceMaxByLevel_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @quality = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.PetLevelExpVO.GetExperienceMaxByLevel(@level, @quality);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// exp is the first parameter, so it sits deeper, at __esp - 2, and quality, the last, is
        /// on top at __esp - 1. This matches the (Int64, Int32) lookup in Register.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetLevelByTotalExperience_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @quality = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @exp = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.PetLevelExpVO.GetLevelByTotalExperience(@exp, @quality);
            // The result replaces the two argument slots, starting at __esp - 2.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
