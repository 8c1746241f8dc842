/*
 * Lets scripts run by ILRuntime call four methods of FairySlotVO on the host object. They can also
 * read and write its unlock and unlockValue fields there, without going through reflection.
 * Register finds each member by its exact signature and hands delegates for it to the AppDomain.
 * After that, the interpreter calls these static handlers with a pointer just past its evaluation
 * stack. Each method handler reads its arguments from the top down, recovers and frees the
 * instance slot, calls the real method, and writes the result where the instance was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FairySlotVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on FairySlotVO itself, not
            // inherited ones. Both public instance and public static members are searched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.FairySlotVO);
            // GetMethod matches parameter types exactly, so this array picks the overload taking
            // two Int32 values.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("IsUnLock", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsUnLock_0);
            // An empty type array selects the parameterless overload of each method.
            args = new Type[]{};
            method = type.GetMethod("IsFairySlotUnLockForRoleLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsFairySlotUnLockForRoleLevel_1);
            args = new Type[]{};
            method = type.GetMethod("GetDescription_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetDescription_Language_2);
            args = new Type[]{};
            method = type.GetMethod("GetFairySlotUnLockRoleLevelLimit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetFairySlotUnLockRoleLevelLimit_3);
            // The getter and setter serve boxed, reflective access. The CopyToStack and
            // AssignFromStack pair lets the interpreter move the value straight between the field
            // and its stack.
            field = type.GetField("unlock", flag);
            app.RegisterCLRFieldGetter(field, get_unlock_0);
            app.RegisterCLRFieldSetter(field, set_unlock_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_unlock_0, AssignFromStack_unlock_0);
            field = type.GetField("unlockValue", flag);
            app.RegisterCLRFieldGetter(field, get_unlockValue_1);
            app.RegisterCLRFieldSetter(field, set_unlockValue_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_unlockValue_1, AssignFromStack_unlockValue_1);
        }


        static StackObject* IsUnLock_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance and two arguments take three slots, and the result overwrites the
            // lowest one. Example: with s0 = this, s1 = _curValue and s2 = _roleLevelLimit below
            // __esp, __ret is s0 and s0 + 1 is returned, leaving one value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are pushed left to right, so the last parameter, _roleLevelLimit, is on
            // top and _curValue is one slot below it.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 _roleLevelLimit = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 _curValue = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.FairySlotVO instance_of_this_method = (global::AldaRix.GameLogic.FairySlotVO)typeof(global::AldaRix.GameLogic.FairySlotVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before __ret reuses it, releasing whatever that slot
            // referenced in the managed stack list.
            __intp.Free(ptr_of_this_method);

            // The arguments are passed back in declared order, reversing the order in which they
            // were read off the stack.
            var result_of_this_method = instance_of_this_method.IsUnLock(_curValue, _roleLevelLimit);

            // A bool travels on the interpreter stack as an Integer slot holding 1 or 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* IsFairySlotUnLockForRoleLevel_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance is on the stack, so its single slot becomes the result slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FairySlotVO instance_of_this_method = (global::AldaRix.GameLogic.FairySlotVO)typeof(global::AldaRix.GameLogic.FairySlotVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsFairySlotUnLockForRoleLevel();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* GetDescription_Language_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FairySlotVO instance_of_this_method = (global::AldaRix.GameLogic.FairySlotVO)typeof(global::AldaRix.GameLogic.FairySlotVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetDescription_Language();

            // PushObject writes the returned value into the __ret slot, adding it to __mStack when
            // it needs a managed reference, and returns the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetFairySlotUnLockRoleLevelLimit_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FairySlotVO instance_of_this_method = (global::AldaRix.GameLogic.FairySlotVO)typeof(global::AldaRix.GameLogic.FairySlotVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetFairySlotUnLockRoleLevelLimit();

            // This result is handed to PushObject as a general object, rather than written
            // directly as an Integer slot the way the bool results are.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_unlock_0(ref object o)
        {
            // The boxed target is cast to FairySlotVO, so an object of any other type throws
            // InvalidCastException here.
            return ((global::AldaRix.GameLogic.FairySlotVO)o).unlock;
        }

        static StackObject* CopyToStack_unlock_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.FairySlotVO)o).unlock;
            // unlock is a string, so it is pushed as an object reference rather than stored
            // inline.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_unlock_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.FairySlotVO)o).unlock = (System.String)v;
        }

        static StackObject* AssignFromStack_unlock_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string is rebuilt from the given slot, and the same pointer is returned. The
            // slot is not freed here.
            System.String @unlock = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.FairySlotVO)o).unlock = @unlock;
            return ptr_of_this_method;
        }

        static object get_unlockValue_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.FairySlotVO)o).unlockValue;
        }

        static StackObject* CopyToStack_unlockValue_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.FairySlotVO)o).unlockValue;
            // The int field is written inline into an Integer slot, with no boxing or managed
            // stack entry.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly; a boxed long or short would
        /// throw.
        /// </summary>
        static void set_unlockValue_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.FairySlotVO)o).unlockValue = (System.Int32)v;
        }

        static StackObject* AssignFromStack_unlockValue_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // An Integer slot holds its number in Value, so no lookup in __mStack is needed.
            System.Int32 @unlockValue = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.FairySlotVO)o).unlockValue = @unlockValue;
            return ptr_of_this_method;
        }
    }
}
