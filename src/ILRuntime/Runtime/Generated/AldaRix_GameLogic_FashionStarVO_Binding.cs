/*
 * Binds FashionStarVO's SkillDescribe property getter and its fields CoinType, CoinNum, CostDic
 * and Ability for code run by ILRuntime. Register must be called on the AppDomain first. It
 * redirects the property getter and gives each field a boxed getter and setter plus a pair of
 * stack-slot handlers. The two int fields are stored as raw values in the slot, while the
 * Dictionary<int,int> and string fields pass through the managed stack list via PushObject and
 * ToObject. The handler suffixes _0 to _3 follow the order in which the fields are registered.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FashionStarVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FashionStarVO);
            // The property getter is looked up as its accessor method get_SkillDescribe with an
            // empty parameter list.
            args = new Type[]{};
            method = type.GetMethod("get_SkillDescribe", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SkillDescribe_0);

            // Each field takes three registrations: a boxed getter, a boxed setter, and a binding
            // for direct stack copies.
            field = type.GetField("CoinType", flag);
            app.RegisterCLRFieldGetter(field, get_CoinType_0);
            app.RegisterCLRFieldSetter(field, set_CoinType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CoinType_0, AssignFromStack_CoinType_0);
            field = type.GetField("CoinNum", flag);
            app.RegisterCLRFieldGetter(field, get_CoinNum_1);
            app.RegisterCLRFieldSetter(field, set_CoinNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_CoinNum_1, AssignFromStack_CoinNum_1);
            field = type.GetField("CostDic", flag);
            app.RegisterCLRFieldGetter(field, get_CostDic_2);
            app.RegisterCLRFieldSetter(field, set_CostDic_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CostDic_2, AssignFromStack_CostDic_2);
            field = type.GetField("Ability", flag);
            app.RegisterCLRFieldGetter(field, get_Ability_3);
            app.RegisterCLRFieldSetter(field, set_Ability_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Ability_3, AssignFromStack_Ability_3);


        }

        static StackObject* get_SkillDescribe_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The only slot is the instance at esp-1, and the result goes into that same slot, so
            // the stack height after the call is unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.FashionStarVO instance_of_this_method = (AldaRix.GameLogic.FashionStarVO)typeof(AldaRix.GameLogic.FashionStarVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before it is reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SkillDescribe;

            // PushObject puts the property value into the slot that held the instance.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        static object get_CoinType_0(ref object o)
        {
            return ((AldaRix.GameLogic.FashionStarVO)o).CoinType;
        }

        static StackObject* CopyToStack_CoinType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.FashionStarVO)o).CoinType;
            __ret->ObjectType = ObjectTypes.Integer;
            // This int field is written as a raw value into the slot, as in the other bindings,
            // and one slot is consumed.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CoinType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.FashionStarVO)o).CoinType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CoinType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The new CoinType comes straight from the slot's int Value; the pointer is returned
            // unchanged.
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.FashionStarVO)o).CoinType = v;
            return ptr_of_this_method;
        }

        static object get_CoinNum_1(ref object o)
        {
            return ((AldaRix.GameLogic.FashionStarVO)o).CoinNum;
        }

        static StackObject* CopyToStack_CoinNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.FashionStarVO)o).CoinNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CoinNum_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.FashionStarVO)o).CoinNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CoinNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // CoinNum is assigned from the slot's raw Value in the same way as CoinType.
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.FashionStarVO)o).CoinNum = v;
            return ptr_of_this_method;
        }

        static object get_CostDic_2(ref object o)
        {
            return ((AldaRix.GameLogic.FashionStarVO)o).CostDic;
        }

        static StackObject* CopyToStack_CostDic_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.FashionStarVO)o).CostDic;
            // A Dictionary reference cannot be held in the slot's int Value, so it goes through
            // PushObject together with the managed stack list.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts only a Dictionary&lt;int,int&gt; or null; any other object throws
        /// InvalidCastException.
        /// </summary>
        static void set_CostDic_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.FashionStarVO)o).CostDic = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }

        static StackObject* AssignFromStack_CostDic_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The slot's object is fetched from the managed stack with ToObject and adapted by
            // CheckCLRTypes before the cast, unlike the int fields, which read Value directly.
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> v = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.FashionStarVO)o).CostDic = v;
            return ptr_of_this_method;
        }

        static object get_Ability_3(ref object o)
        {
            return ((AldaRix.GameLogic.FashionStarVO)o).Ability;
        }

        static StackObject* CopyToStack_Ability_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.FashionStarVO)o).Ability;
            // The string is placed through PushObject just like CostDic, since it is a reference
            // type.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v sets Ability to null; an object that is not a string throws
        /// InvalidCastException.
        /// </summary>
        static void set_Ability_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.FashionStarVO)o).Ability = (System.String)v;
        }

        static StackObject* AssignFromStack_Ability_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The string is resolved from the managed stack through ToObject and CheckCLRTypes,
            // then assigned, and the pointer is returned as it came in.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.FashionStarVO)o).Ability = v;
            return ptr_of_this_method;
        }

    }
}
