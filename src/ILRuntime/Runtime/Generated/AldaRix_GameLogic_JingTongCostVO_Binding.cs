/*
 * Lets interpreted script code read and write the fields of the compiled
 * AldaRix.GameLogic.JingTongCostVO class without going through reflection on every access.
 * Register looks up each field once and hands the runtime four delegates for it. Two of them are
 * boxed getter/setter delegates that pass values as object. The other two copy a value straight to
 * or from an interpreter StackObject slot. Integer and boolean fields are written inline into the
 * slot's Value. List and string fields go through the managed object list (__mStack) instead,
 * because a StackObject cannot hold a reference itself.
 */
using AutoList = System.Collections.Generic.IList<object>;
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members, and the runtime reaches them solely through the delegates
    /// registered in Register; unsafe is required because the stack helpers take and return raw
    /// StackObject pointers.
    /// </summary>
    unsafe class AldaRix_GameLogic_JingTongCostVO_Binding
    {
        /// <summary>
        /// Must run against the AppDomain before script code touches these fields; otherwise the
        /// runtime has no fast delegates for them. Each field's getter, setter and stack pair share
        /// the numeric suffix 0 to 7 in the order they are registered here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means a field inherited from a base class would not be found under this
            // lookup, even if it has one of the names below.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.JingTongCostVO);
            // GetField matches the name exactly, so renaming a field on JingTongCostVO needs the
            // matching string here changed too.
            field = type.GetField("CostMoney", flag);
            app.RegisterCLRFieldGetter(field, get_CostMoney_0);
            app.RegisterCLRFieldSetter(field, set_CostMoney_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CostMoney_0, AssignFromStack_CostMoney_0);
            field = type.GetField("LockCostNeedGoodList", flag);
            app.RegisterCLRFieldGetter(field, get_LockCostNeedGoodList_1);
            app.RegisterCLRFieldSetter(field, set_LockCostNeedGoodList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LockCostNeedGoodList_1, AssignFromStack_LockCostNeedGoodList_1);
            field = type.GetField("LockCostMoney", flag);
            app.RegisterCLRFieldGetter(field, get_LockCostMoney_2);
            app.RegisterCLRFieldSetter(field, set_LockCostMoney_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_LockCostMoney_2, AssignFromStack_LockCostMoney_2);
            field = type.GetField("NeedGoodList", flag);
            app.RegisterCLRFieldGetter(field, get_NeedGoodList_3);
            app.RegisterCLRFieldSetter(field, set_NeedGoodList_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedGoodList_3, AssignFromStack_NeedGoodList_3);
            field = type.GetField("IsAllJinMang", flag);
            app.RegisterCLRFieldGetter(field, get_IsAllJinMang_4);
            app.RegisterCLRFieldSetter(field, set_IsAllJinMang_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsAllJinMang_4, AssignFromStack_IsAllJinMang_4);
            field = type.GetField("MaxLockNum", flag);
            app.RegisterCLRFieldGetter(field, get_MaxLockNum_5);
            app.RegisterCLRFieldSetter(field, set_MaxLockNum_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxLockNum_5, AssignFromStack_MaxLockNum_5);
            field = type.GetField("DescribeTransformTime", flag);
            app.RegisterCLRFieldGetter(field, get_DescribeTransformTime_6);
            app.RegisterCLRFieldSetter(field, set_DescribeTransformTime_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_DescribeTransformTime_6, AssignFromStack_DescribeTransformTime_6);
            field = type.GetField("Describe", flag);
            app.RegisterCLRFieldGetter(field, get_Describe_7);
            app.RegisterCLRFieldSetter(field, set_Describe_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Describe_7, AssignFromStack_Describe_7);
        }
        /// <summary>
        /// Returns the int boxed as object; a null o makes the cast yield null and the field access
        /// throw NullReferenceException.
        /// </summary>
        static object get_CostMoney_0(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongCostVO)o).CostMoney;
        }

        /// <summary>
        /// Writes the value into the slot at __ret and returns the next free slot, so the caller's
        /// stack pointer advances by exactly one.
        /// </summary>
        static StackObject* CopyToStack_CostMoney_0(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongCostVO)o).CostMoney;
            // The type tag tells the interpreter how to read Value; an int fits in it directly, so
            // nothing is added to __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing needs a boxed Int32 exactly; a boxed long or short passed as v throws
        /// InvalidCastException rather than converting.
        /// </summary>
        static void set_CostMoney_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongCostVO)o).CostMoney = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int from the slot the interpreter already filled and returns the same pointer,
        /// because assigning a field adds nothing to the stack.
        /// </summary>
        static StackObject* AssignFromStack_CostMoney_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.JingTongCostVO)o).CostMoney = value;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the list reference itself, so changes made through it show up in the object's
        /// field.
        /// </summary>
        static object get_LockCostNeedGoodList_1(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongCostVO)o).LockCostNeedGoodList;
        }

        /// <summary>
        /// PushObject stores the reference in __mStack and leaves the slot pointing at it, since a
        /// list cannot live inside a StackObject's Value.
        /// </summary>
        static StackObject* CopyToStack_LockCostNeedGoodList_1(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongCostVO)o).LockCostNeedGoodList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast requires v to be a List&lt;List&lt;NeedGood&gt;&gt; or null; null clears the
        /// field.
        /// </summary>
        static void set_LockCostNeedGoodList_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongCostVO)o).LockCostNeedGoodList = (System.Collections.Generic.List<System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>>)v;
        }
        /// <summary>
        /// Reference-typed fields are read back through StackObject.ToObject, which looks the
        /// object up in __mStack for the given domain.
        /// </summary>
        static StackObject* AssignFromStack_LockCostNeedGoodList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the interpreter-side object into the CLR type named by typeof
            // before the cast; the outer cast still throws if the result is some other type.
            System.Collections.Generic.List<System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>> @LockCostNeedGoodList = (System.Collections.Generic.List<System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>>)typeof(System.Collections.Generic.List<System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.JingTongCostVO)o).LockCostNeedGoodList = LockCostNeedGoodList;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the List&lt;int&gt; itself boxed only as an object reference, not a copy of its
        /// items.
        /// </summary>
        static object get_LockCostMoney_2(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongCostVO)o).LockCostMoney;
        }

        /// <summary>
        /// Pushed as an object even though it holds ints, because the field is a List and so a
        /// reference type.
        /// </summary>
        static StackObject* CopyToStack_LockCostMoney_2(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongCostVO)o).LockCostMoney;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_LockCostMoney_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongCostVO)o).LockCostMoney = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// Follows the same ToObject and CheckCLRTypes path as the nested-list field, only with
        /// List&lt;int&gt; as the target type.
        /// </summary>
        static StackObject* AssignFromStack_LockCostMoney_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @LockCostMoney = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.JingTongCostVO)o).LockCostMoney = LockCostMoney;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Hands out the shared NeedGood list; callers that modify it alter the JingTongCostVO as
        /// well.
        /// </summary>
        static object get_NeedGoodList_3(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongCostVO)o).NeedGoodList;
        }

        static StackObject* CopyToStack_NeedGoodList_3(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongCostVO)o).NeedGoodList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_NeedGoodList_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongCostVO)o).NeedGoodList = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)v;
        }
        /// <summary>
        /// Null from the script side passes through the casts and sets the field to null.
        /// </summary>
        static StackObject* AssignFromStack_NeedGoodList_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.NeedGood> @NeedGoodList = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.JingTongCostVO)o).NeedGoodList = NeedGoodList;
            return ptr_of_this_method;
        }
        /// <summary>
        /// The bool comes back boxed, so set_IsAllJinMang_4 can take this value unchanged.
        /// </summary>
        static object get_IsAllJinMang_4(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongCostVO)o).IsAllJinMang;
        }

        /// <summary>
        /// Booleans have no slot type of their own here and are stored under ObjectTypes.Integer.
        /// </summary>
        static StackObject* CopyToStack_IsAllJinMang_4(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongCostVO)o).IsAllJinMang;
            __ret->ObjectType = ObjectTypes.Integer;
            // For example, true is stored as 1 and false as 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_IsAllJinMang_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongCostVO)o).IsAllJinMang = (System.Boolean)v;
        }
        /// <summary>
        /// Decodes the integer slot written by CopyToStack_IsAllJinMang_4 or by script code.
        /// </summary>
        static StackObject* AssignFromStack_IsAllJinMang_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only exactly 1 reads as true; a slot holding 2 or -1 gives false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.JingTongCostVO)o).IsAllJinMang = value;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Same boxed int getter shape as CostMoney.
        /// </summary>
        static object get_MaxLockNum_5(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongCostVO)o).MaxLockNum;
        }

        /// <summary>
        /// Inline int write identical to CopyToStack_CostMoney_0, consuming one slot.
        /// </summary>
        static StackObject* CopyToStack_MaxLockNum_5(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongCostVO)o).MaxLockNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// As with the other int setters, v must be a boxed Int32.
        /// </summary>
        static void set_MaxLockNum_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongCostVO)o).MaxLockNum = (System.Int32)v;
        }
        /// <summary>
        /// Takes the raw Value as an int with no range check, so any stored int becomes MaxLockNum.
        /// </summary>
        static StackObject* AssignFromStack_MaxLockNum_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.JingTongCostVO)o).MaxLockNum = value;
            return ptr_of_this_method;
        }
        /// <summary>
        /// DescribeTransformTime is an int field and follows the same boxed getter pattern.
        /// </summary>
        static object get_DescribeTransformTime_6(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongCostVO)o).DescribeTransformTime;
        }

        /// <summary>
        /// Written inline with the Integer tag like the other int fields; returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_DescribeTransformTime_6(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongCostVO)o).DescribeTransformTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_DescribeTransformTime_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongCostVO)o).DescribeTransformTime = (System.Int32)v;
        }
        /// <summary>
        /// Copies the slot's Value unchanged into DescribeTransformTime and leaves the stack
        /// pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_DescribeTransformTime_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.JingTongCostVO)o).DescribeTransformTime = value;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Strings are reference types, so this returns the same string instance the object holds.
        /// </summary>
        static object get_Describe_7(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongCostVO)o).Describe;
        }

        /// <summary>
        /// The string goes through __mStack like the list fields rather than being stored inline.
        /// </summary>
        static StackObject* CopyToStack_Describe_7(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongCostVO)o).Describe;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v sets Describe to null; any non-string object throws InvalidCastException.
        /// </summary>
        static void set_Describe_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongCostVO)o).Describe = (System.String)v;
        }
        /// <summary>
        /// Uses the same ToObject and CheckCLRTypes path as the list fields, with System.String as
        /// the target type.
        /// </summary>
        static StackObject* AssignFromStack_Describe_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.JingTongCostVO)o).Describe = value;
            // Returning the unchanged pointer tells the interpreter the assignment consumed no
            // extra slots.
            return ptr_of_this_method;
        }
    }
}
