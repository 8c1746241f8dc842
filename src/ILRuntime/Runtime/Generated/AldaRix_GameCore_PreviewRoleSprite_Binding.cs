/*
 * Connects interpreted code to PreviewRoleSprite: Register redirects six instance methods, each
 * chosen by its exact parameter list, and binds the static bool CanMoveWhenChangeBody. Each method
 * stub reads the instance and its arguments off the interpreter stack, top slot first, so
 * arguments come off in reverse of the declared order. It then calls the real method and returns
 * the lowest slot, pushing no result. The field accessors store the bool as an Integer slot
 * holding 1 or 0, and read it back by comparing with 1.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class AldaRix_GameCore_PreviewRoleSprite_Binding
    {
        /// <summary>
        /// Register the CLR redirection method.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Instance, Static and Public together let this one flag set find both the six
            // instance methods and the static field.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameCore.PreviewRoleSprite);
            args = new Type[]{typeof(System.String), typeof(System.Int32)};
            method = type.GetMethod("ReSetPinchData", flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, ReSetPinchData_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("UpdateEquipStreamLight", flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateEquipStreamLight_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("UpdateShuangWeaponStreamLight", flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateShuangWeaponStreamLight_2);
            // The generic List<GoodsData> and Action types must match ChangeWeapon's declared
            // parameters exactly for GetMethod to return it.
            args = new Type[]{typeof(System.Collections.Generic.List<Server.Data.GoodsData>), typeof(System.Action)};
            method = type.GetMethod("ChangeWeapon", flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, ChangeWeapon_3);
            args = new Type[]{typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("SetWeaponHoldStateBySelf", flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, SetWeaponHoldStateBySelf_4);
            args = new Type[]{typeof(System.Boolean), typeof(AldaRix.GameLogic.GoodVO), typeof(System.Boolean)};
            method = type.GetMethod("SetHeadVisible", flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, SetHeadVisible_5);

            // The field lookup reuses the same flag set. CanMoveWhenChangeBody is accessed as a
            // static, so o is never read in its accessors.
            field = type.GetField("CanMoveWhenChangeBody", flag);
            app.RegisterCLRFieldGetter(field, get_CanMoveWhenChangeBody_0);
            app.RegisterCLRFieldSetter(field, set_CanMoveWhenChangeBody_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CanMoveWhenChangeBody_0, AssignFromStack_CanMoveWhenChangeBody_0);
        }


        static StackObject* ReSetPinchData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots are in use: the instance at __esp-3, strPinch at -2 and scale at -1.
            // __ret points at the instance slot, so returning it drops all three.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            //System.Int32 scale
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // scale is an int held inline in the slot, so unlike the string it needs no Free.
            int @scale = ptr_of_this_method->Value;
            //System.String strPinch
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // strPinch is an object slot. It is converted, cast to string and freed before the
            // code moves down to the instance.
            System.String @strPinch = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameCore.PreviewRoleSprite instance_of_this_method = (AldaRix.GameCore.PreviewRoleSprite)typeof(AldaRix.GameCore.PreviewRoleSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed back in declared order, string first, even though they were
            // read top-down.
            instance_of_this_method.ReSetPinchData(@strPinch, @scale);

            return __ret;
        }

        /// <summary>
        /// Every stub takes the same parameters: the interpreter, the stack top __esp, the managed
        /// object stack, the bound CLRMethod and isNewObj. These instance-method stubs do not use
        /// the last two.
        /// </summary>
        static StackObject* UpdateEquipStreamLight_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots, the instance and _streamType, are both dropped on return.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            //System.Int32 _streamType
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            int @_streamType = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.PreviewRoleSprite instance_of_this_method = (AldaRix.GameCore.PreviewRoleSprite)typeof(AldaRix.GameCore.PreviewRoleSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateEquipStreamLight(@_streamType);

            return __ret;
        }

        static StackObject* UpdateShuangWeaponStreamLight_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            //System.Int32 _streamType
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The layout matches UpdateEquipStreamLight_1: one inline int argument sits above the
            // instance.
            int @_streamType = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.PreviewRoleSprite instance_of_this_method = (AldaRix.GameCore.PreviewRoleSprite)typeof(AldaRix.GameCore.PreviewRoleSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateShuangWeaponStreamLight(@_streamType);

            return __ret;
        }

        static StackObject* ChangeWeapon_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            //System.Action resumeAction
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The top slot holds the last parameter, resumeAction. It is read and freed first.
            System.Action @resumeAction = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            //System.Collections.Generic.List<Server.Data.GoodsData> goodsList
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // goodsList sits one slot below resumeAction and is likewise freed right after it is
            // read.
            System.Collections.Generic.List<Server.Data.GoodsData> @goodsList = (System.Collections.Generic.List<Server.Data.GoodsData>)typeof(System.Collections.Generic.List<Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameCore.PreviewRoleSprite instance_of_this_method = (AldaRix.GameCore.PreviewRoleSprite)typeof(AldaRix.GameCore.PreviewRoleSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call restores the declared order, goodsList then resumeAction.
            instance_of_this_method.ChangeWeapon(@goodsList, @resumeAction);

            return __ret;
        }

        static StackObject* SetWeaponHoldStateBySelf_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            //System.Boolean isDoLeft
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Bools are stored as integers, and only a Value of exactly 1 counts as true, so 2 or
            // -1 read as false.
            bool @isDoLeft = ptr_of_this_method->Value == 1;
            //System.Boolean move
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // move is the first declared parameter, so it sits below isDoLeft at __esp-2.
            bool @move = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameCore.PreviewRoleSprite instance_of_this_method = (AldaRix.GameCore.PreviewRoleSprite)typeof(AldaRix.GameCore.PreviewRoleSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // move goes first and isDoLeft second, the reverse of the order they were read.
            instance_of_this_method.SetWeaponHoldStateBySelf(@move, @isDoLeft);

            return __ret;
        }

        static StackObject* SetHeadVisible_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Four slots are in use: the instance at -4, partState at -3, _item at -2 and isShow
            // at -1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);
            //System.Boolean isShow
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            bool @isShow = ptr_of_this_method->Value == 1;
            //AldaRix.GameLogic.GoodVO _item
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // Of the three arguments only _item, the one reference, is freed. The two bools are
            // read from Value in place.
            AldaRix.GameLogic.GoodVO @_item = (AldaRix.GameLogic.GoodVO)typeof(AldaRix.GameLogic.GoodVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            //System.Boolean partState
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            bool @partState = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameCore.PreviewRoleSprite instance_of_this_method = (AldaRix.GameCore.PreviewRoleSprite)typeof(AldaRix.GameCore.PreviewRoleSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call order is partState, _item, isShow, matching the SetHeadVisible(bool,
            // GoodVO, bool) signature looked up in Register.
            instance_of_this_method.SetHeadVisible(@partState, @_item, @isShow);

            return __ret;
        }


        static object get_CanMoveWhenChangeBody_0(ref object o)
        {
            return AldaRix.GameCore.PreviewRoleSprite.CanMoveWhenChangeBody;
        }

        static StackObject* CopyToStack_CanMoveWhenChangeBody_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.PreviewRoleSprite.CanMoveWhenChangeBody;
            // A bool is pushed as an Integer slot with Value 1 or 0 rather than as an object. The
            // returned __ret + 1 is the new stack top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_CanMoveWhenChangeBody_0(ref object o, object v)
        {
            // This is an unboxing cast, so v must be a boxed bool; null or a boxed int would
            // throw.
            AldaRix.GameCore.PreviewRoleSprite.CanMoveWhenChangeBody = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_CanMoveWhenChangeBody_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is read with the same == 1 rule used for bool arguments, so a slot holding
            // 1 sets true and any other value sets false.
            System.Boolean @CanMoveWhenChangeBody = ptr_of_this_method->Value == 1;

            AldaRix.GameCore.PreviewRoleSprite.CanMoveWhenChangeBody = @CanMoveWhenChangeBody;
            return ptr_of_this_method;
        }



    }
}
