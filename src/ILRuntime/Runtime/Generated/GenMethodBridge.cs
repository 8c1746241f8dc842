/*
 * Lets interpreted script code reach several game-logic CLR types through handlers registered with
 * an ILRuntime AppDomain. Each nested class's Register finds members by reflection. It gives the
 * AppDomain a redirection delegate for each method or constructor, and a getter, a setter and a
 * stack copy/assign pair for each field. Redirections read arguments from the interpreter's
 * evaluation stack relative to __esp, call the real member, and write the result back in place of
 * the consumed slots. Ints and bools travel inline in a slot's Value, while objects go through the
 * __mStack list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Binds the SelectImage property getter, the SelectAction delegate field and the four-argument
    /// constructor of WolfSoulRankItem.
    /// </summary>
    unsafe class AldaRix_GameLogic_WolfSoulRankItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on the type itself, so
            // inherited members are not found. Instance and Static are both included so that one
            // flag set serves the instance and static members below.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.WolfSoulRankItem);

            args = new Type[]{};
            // The property is looked up by its accessor method name, with an empty argument list
            // to match the parameterless getter.
            method = type.GetMethod("get_SelectImage", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SelectImage_0);

            field = type.GetField("SelectAction", flag);
            app.RegisterCLRFieldGetter(field, get_SelectAction_0);
            app.RegisterCLRFieldSetter(field, set_SelectAction_0);
            // The getter and setter above handle reflection-style access with boxed values. This
            // pair is used instead when the interpreter loads or stores the field directly on its
            // stack.
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectAction_0, AssignFromStack_SelectAction_0);
            args = new Type[]{typeof(PELLAREX.PrefabWidget), typeof(System.Int32), typeof(System.Int32), typeof(Server.Data.PaiHangItemData)};
            method = type.GetConstructor(flag, null, args, null);
            // Scripted `new` expressions with exactly these four argument types, in this order,
            // are routed to Ctor_0.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// For an instance call with no arguments, the receiver is the only consumed slot, at __esp
        /// - 1. The property value overwrites that slot, so the stack height stays the same.
        /// </summary>
        static StackObject* get_SelectImage_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.WolfSoulRankItem instance_of_this_method = (AldaRix.GameLogic.WolfSoulRankItem)typeof(AldaRix.GameLogic.WolfSoulRankItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the receiver's managed-stack entry before the result is written into that
            // same slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SelectImage;

            // PushObject stores the result at __ret, going through __mStack for reference values,
            // and returns the slot just above it as the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reflection getter: the boxed instance is cast directly, so an object of any other type
        /// throws InvalidCastException.
        /// </summary>
        static object get_SelectAction_0(ref object o)
        {
            return ((AldaRix.GameLogic.WolfSoulRankItem)o).SelectAction;
        }

        static StackObject* CopyToStack_SelectAction_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WolfSoulRankItem)o).SelectAction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears the delegate. A non-null value of another delegate type throws on the
        /// cast.
        /// </summary>
        static void set_SelectAction_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.WolfSoulRankItem)o).SelectAction = (System.Action<System.Int32, System.Int32, PELLAREX.TMImage>)v;
        }

        /// <summary>
        /// Reads the new value from ptr_of_this_method and returns that same pointer, leaving any
        /// stack adjustment to the interpreter.
        /// </summary>
        static StackObject* AssignFromStack_SelectAction_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the value taken from the stack to the declared Action<int, int,
            // TMImage> type before the cast.
            System.Action<System.Int32, System.Int32, PELLAREX.TMImage> @SelectAction = (System.Action<System.Int32, System.Int32, PELLAREX.TMImage>)typeof(System.Action<System.Int32, System.Int32, PELLAREX.TMImage>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.WolfSoulRankItem)o).SelectAction = @SelectAction;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Arguments are pushed left to right, so with four of them _prefab is lowest at __esp - 4
        /// and _iteminfo is at __esp - 1. __ret points at the _prefab slot, where the new object is
        /// written. For example, with __esp at slot 10 the arguments fill slots 6 to 9, the object
        /// lands in slot 6, and slot 7 becomes the new top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.PaiHangItemData _iteminfo = (Server.Data.PaiHangItemData)typeof(Server.Data.PaiHangItemData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The object argument is freed here. The two ints below sit inline in each slot's
            // Value and are read without a Free.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 rankNum = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // rank comes from the lower slot (__esp - 3) and rankNum from __esp - 2, matching
            // their second and third parameter positions.
            System.Int32 rank = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            PELLAREX.PrefabWidget _prefab = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // _prefab's slot is freed before __ret, which is the same slot, receives the
            // constructed object.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new AldaRix.GameLogic.WolfSoulRankItem(_prefab, rank, rankNum, _iteminfo);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }

    /// <summary>
    /// Redirects three static query methods of WorldBossHotfixGameInterface. Because the methods
    /// are static, no call has a receiver slot.
    /// </summary>
    unsafe class AldaRix_GameLogic_WorldBossHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.WorldBossHotfixGameInterface);
            args = new Type[]{};
            method = type.GetMethod("GetCurrentBossDeathList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentBossDeathList_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetBossBelongCDTimeByActivityID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBossBelongCDTimeByActivityID_1);
            args = new Type[]{};
            method = type.GetMethod("GetCurKillBossNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurKillBossNum_2);
        }

        static StackObject* GetCurrentBossDeathList_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // With no arguments and no receiver, Minus(__esp, 0) is the current top. The result is
            // pushed above whatever the caller already had, raising the stack by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.WorldBossHotfixGameInterface.GetCurrentBossDeathList();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetBossBelongCDTimeByActivityID_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The single int argument is read inline from Value. Its slot is also where the result
            // goes.
            System.Int32 activityId = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.WorldBossHotfixGameInterface.GetBossBelongCDTimeByActivityID(activityId);

            // An int result is written directly as an Integer-typed slot rather than through
            // __mStack. __ret + 1 then becomes the new top, so the stack height stays the same.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* GetCurKillBossNum_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // No arguments are consumed, so the int result occupies a new slot at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.WorldBossHotfixGameInterface.GetCurKillBossNum();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }



    }

    /// <summary>
    /// Binds the public bossInfoConfigVO, locked and killNum fields and the parameterless
    /// constructor of WorldBossItemData.
    /// </summary>
    unsafe class AldaRix_GameLogic_WorldBossItemData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.WorldBossItemData);

            // Each field receives four delegates: a boxed getter, a boxed setter, and a stack
            // copy/assign pair. The trailing numbers in the names only keep them distinct.
            field = type.GetField("bossInfoConfigVO", flag);
            app.RegisterCLRFieldGetter(field, get_bossInfoConfigVO_0);
            app.RegisterCLRFieldSetter(field, set_bossInfoConfigVO_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_bossInfoConfigVO_0, AssignFromStack_bossInfoConfigVO_0);
            field = type.GetField("locked", flag);
            app.RegisterCLRFieldGetter(field, get_locked_1);
            app.RegisterCLRFieldSetter(field, set_locked_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_locked_1, AssignFromStack_locked_1);
            field = type.GetField("killNum", flag);
            app.RegisterCLRFieldGetter(field, get_killNum_2);
            app.RegisterCLRFieldSetter(field, set_killNum_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_killNum_2, AssignFromStack_killNum_2);


            args = new Type[]{};
            // An empty args array selects the parameterless constructor.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_bossInfoConfigVO_0(ref object o)
        {
            return ((AldaRix.GameLogic.WorldBossItemData)o).bossInfoConfigVO;
        }

        static StackObject* CopyToStack_bossInfoConfigVO_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WorldBossItemData)o).bossInfoConfigVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_bossInfoConfigVO_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.WorldBossItemData)o).bossInfoConfigVO = (AldaRix.GameLogic.BossInfoConfigVO)v;
        }

        static StackObject* AssignFromStack_bossInfoConfigVO_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the stack value to BossInfoConfigVO before the cast. A null
            // slot leaves the field null.
            AldaRix.GameLogic.BossInfoConfigVO @bossInfoConfigVO = (AldaRix.GameLogic.BossInfoConfigVO)typeof(AldaRix.GameLogic.BossInfoConfigVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.WorldBossItemData)o).bossInfoConfigVO = @bossInfoConfigVO;
            return ptr_of_this_method;
        }

        static object get_locked_1(ref object o)
        {
            // The bool is returned boxed. set_locked_1 expects a boxed bool back in the same form.
            return ((AldaRix.GameLogic.WorldBossItemData)o).locked;
        }

        static StackObject* CopyToStack_locked_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WorldBossItemData)o).locked;
            __ret->ObjectType = ObjectTypes.Integer;
            // Booleans travel on the stack as Integer slots holding 1 for true and 0 for false.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_locked_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.WorldBossItemData)o).locked = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_locked_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true. Any other value, such as 2 or -1, becomes
            // false.
            System.Boolean @locked = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.WorldBossItemData)o).locked = @locked;
            return ptr_of_this_method;
        }

        static object get_killNum_2(ref object o)
        {
            return ((AldaRix.GameLogic.WorldBossItemData)o).killNum;
        }

        static StackObject* CopyToStack_killNum_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WorldBossItemData)o).killNum;
            __ret->ObjectType = ObjectTypes.Integer;
            // The int is copied inline into Value. Nothing is added to __mStack.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_killNum_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.WorldBossItemData)o).killNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_killNum_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The whole 32-bit Value is taken as the field value, with no range check.
            System.Int32 @killNum = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.WorldBossItemData)o).killNum = @killNum;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The constructor takes nothing, so the new object is pushed at the current top,
            // growing the stack by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new AldaRix.GameLogic.WorldBossItemData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }

    /// <summary>
    /// Binds the InitData instance method and the int CurSelectedTab field of
    /// XingHunAtributeModule.
    /// </summary>
    unsafe class AldaRix_GameLogic_XingHunAtributeModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.XingHunAtributeModule);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("InitData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitData_0);

            field = type.GetField("CurSelectedTab", flag);
            app.RegisterCLRFieldGetter(field, get_CurSelectedTab_0);
            app.RegisterCLRFieldSetter(field, set_CurSelectedTab_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurSelectedTab_0, AssignFromStack_CurSelectedTab_0);
        }


        static StackObject* InitData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // InitData is void and takes a receiver plus one argument, so __ret is the receiver's
            // slot at __esp - 2. Returning it unchanged pops both slots without pushing a result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // index is the last argument, so it is on top at __esp - 1, above the receiver.
            System.Int32 index = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.XingHunAtributeModule instance_of_this_method = (AldaRix.GameLogic.XingHunAtributeModule)typeof(AldaRix.GameLogic.XingHunAtributeModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the receiver slot is freed, because index is an inline int.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitData(index);

            return __ret;
        }

        static object get_CurSelectedTab_0(ref object o)
        {
            return ((AldaRix.GameLogic.XingHunAtributeModule)o).CurSelectedTab;
        }

        static StackObject* CopyToStack_CurSelectedTab_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.XingHunAtributeModule)o).CurSelectedTab;
            // The tab value is written as an Integer slot, and the top moves up by one.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CurSelectedTab_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.XingHunAtributeModule)o).CurSelectedTab = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CurSelectedTab_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CurSelectedTab = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.XingHunAtributeModule)o).CurSelectedTab = @CurSelectedTab;
            return ptr_of_this_method;
        }



    }

    /// <summary>
    /// Binds the static bool field IsPreviewScene of YueLiEntranceModule.
    /// </summary>
    unsafe class AldaRix_GameLogic_YueLiEntranceModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.YueLiEntranceModule);

            field = type.GetField("IsPreviewScene", flag);
            app.RegisterCLRFieldGetter(field, get_IsPreviewScene_0);
            app.RegisterCLRFieldSetter(field, set_IsPreviewScene_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsPreviewScene_0, AssignFromStack_IsPreviewScene_0);
        }


        static object get_IsPreviewScene_0(ref object o)
        {
            // The field is static, so o is ignored and the value is read from the type.
            return AldaRix.GameLogic.YueLiEntranceModule.IsPreviewScene;
        }

        static StackObject* CopyToStack_IsPreviewScene_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.YueLiEntranceModule.IsPreviewScene;
            __ret->ObjectType = ObjectTypes.Integer;
            // As with the other bool fields, true is sent as Integer 1 and false as 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsPreviewScene_0(ref object o, object v)
        {
            // v must be a boxed bool. The write changes the single static value seen by every
            // caller.
            AldaRix.GameLogic.YueLiEntranceModule.IsPreviewScene = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsPreviewScene_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 sets the flag. Any other integer clears it.
            System.Boolean @IsPreviewScene = ptr_of_this_method->Value == 1;

            AldaRix.GameLogic.YueLiEntranceModule.IsPreviewScene = @IsPreviewScene;
            // The same slot pointer is returned, and o is not used, because the field is static.
            return ptr_of_this_method;
        }



    }
}
