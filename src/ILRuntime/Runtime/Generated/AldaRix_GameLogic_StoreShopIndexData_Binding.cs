/*
 * Connects the interpreted runtime to the native StoreShopIndexData type. Register looks up its
 * two public int fields and its parameterless constructor by reflection, and gives the AppDomain a
 * delegate for each way of reaching them. The boxed getters and setters serve object-based access.
 * The CopyToStack and AssignFromStack pairs move the int directly between a field and an
 * interpreter stack slot. Calls to the constructor are redirected to Ctor_0, which creates the
 * object natively and pushes it; none of these delegates is referenced anywhere but Register, so
 * Register must be called on the domain for any of them to be used.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_StoreShopIndexData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of the lookups, so each name below must be
            // declared on StoreShopIndexData itself and be public, either instance or static.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.StoreShopIndexData);

            // The string must match the declared field name exactly; the _0 and _1 suffixes only
            // pair each delegate set with its own field.
            field = type.GetField("targetShopType", flag);
            app.RegisterCLRFieldGetter(field, get_targetShopType_0);
            app.RegisterCLRFieldSetter(field, set_targetShopType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_targetShopType_0, AssignFromStack_targetShopType_0);
            field = type.GetField("targetStoreSubTabIndex", flag);
            app.RegisterCLRFieldGetter(field, get_targetStoreSubTabIndex_1);
            app.RegisterCLRFieldSetter(field, set_targetStoreSubTabIndex_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_targetStoreSubTabIndex_1, AssignFromStack_targetStoreSubTabIndex_1);

            // An empty argument array selects the parameterless constructor and no other overload.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_targetShopType_0(ref object o)
        {
            return ((AldaRix.GameLogic.StoreShopIndexData)o).targetShopType;
        }
        /// <summary>
        /// Writes the int into the slot at __ret as an Integer entry and returns __ret + 1, the
        /// next free slot, so the stack grows by exactly one entry.
        /// </summary>
        static StackObject* CopyToStack_targetShopType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreShopIndexData)o).targetShopType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as Int32; a boxed value of another numeric type, such as a long, throws
        /// InvalidCastException instead of being converted.
        /// </summary>
        static void set_targetShopType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreShopIndexData)o).targetShopType = (System.Int32)v;
        }
        /// <summary>
        /// Takes the slot's raw Value as the new field value; returning the same pointer means this
        /// path consumes no further slots.
        /// </summary>
        static StackObject* AssignFromStack_targetShopType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @targetShopType = (System.Int32)ptr_of_this_method->Value;

            ((AldaRix.GameLogic.StoreShopIndexData)o).targetShopType = targetShopType;

            return ptr_of_this_method;
        }
        static object get_targetStoreSubTabIndex_1(ref object o)
        {
            return ((AldaRix.GameLogic.StoreShopIndexData)o).targetStoreSubTabIndex;
        }
        static StackObject* CopyToStack_targetStoreSubTabIndex_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreShopIndexData)o).targetStoreSubTabIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_targetStoreSubTabIndex_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreShopIndexData)o).targetStoreSubTabIndex = (System.Int32)v;
        }
        static StackObject* AssignFromStack_targetStoreSubTabIndex_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @targetStoreSubTabIndex = (System.Int32)ptr_of_this_method->Value;

            ((AldaRix.GameLogic.StoreShopIndexData)o).targetStoreSubTabIndex = targetStoreSubTabIndex;

            return ptr_of_this_method;
        }

        /// <summary>
        /// Minus(__esp, 0) leaves __ret at the current top because the constructor takes no
        /// arguments, so the new object goes into the first free slot.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameLogic.StoreShopIndexData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
