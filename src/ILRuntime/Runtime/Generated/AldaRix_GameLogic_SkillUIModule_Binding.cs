/*
 * Lets interpreted script code call members of the SkillUIModule type and read or write its static
 * fields through direct stack-level wrappers instead of reflection. Register looks up each method
 * by name and exact parameter types, and each field by name, then hands the AppDomain one wrapper
 * per member. Each method wrapper reads its arguments off the interpreter stack, with the last
 * argument at __esp - 1 and the instance, if any, below all arguments. It then calls the real
 * member and either writes the result where the arguments began or returns that position, so the
 * call consumes its operands. Fields get two accessor pairs: boxed getter and setter delegates,
 * and copy/assign delegates that move a value directly between the field and a stack slot.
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
    unsafe partial class AldaRix_GameLogic_SkillUIModule_Binding
    {
        /// <summary>
        /// Runs every registration in this class against one AppDomain. Each method is found by
        /// name plus an exact parameter-type array, so overloaded names resolve to different
        /// wrappers: Send_ZhuangBeiAoYi to _2 and _16, and GetSkillLevelUpVO to _6 and _18.
        /// Renaming a SkillUIModule member or changing its parameter types means the matching
        /// string or Type array here must change with it, or the lookup will no longer find it.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts matches to members declared on SkillUIModule itself, so
            // inherited members are not found. Instance and Static together let one flag set match
            // instance methods such as CheckHongDianForQianNengShengJi and static ones such as
            // GetSkillAttrLevel. Public excludes non-public members from every lookup below.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // method, field and args are scratch variables reused by every lookup. Each args array
            // is rebuilt just before the GetMethod call that consumes it, so the arrays never
            // carry over between methods.
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.SkillUIModule);
            // An empty Type array matches only the parameterless overload. The binder and modifier
            // arguments of GetMethod are null, so the default binder requires an exact parameter
            // match.
            args = new Type[]{};
            method = type.GetMethod("CheckHongDianForQianNengShengJi", flag, null, args, null);
            // After this call, an interpreted call to this method is routed to
            // CheckHongDianForQianNengShengJi_0, which unpacks the stack itself.
            app.RegisterCLRMethodRedirection(method, CheckHongDianForQianNengShengJi_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSkillAttrLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillAttrLevel_1);
            // This is the three-parameter overload of Send_ZhuangBeiAoYi (int, int, bool). The
            // two-parameter (int, int) overload is registered separately below and goes to a
            // different wrapper, Send_ZhuangBeiAoYi_16.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("Send_ZhuangBeiAoYi", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Send_ZhuangBeiAoYi_2);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("Send_UseSkillOrder", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Send_UseSkillOrder_3);
            args = new Type[]{typeof(System.Int32), typeof(System.String)};
            method = type.GetMethod("Send_SaveSkillOrder", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Send_SaveSkillOrder_4);
            args = new Type[]{};
            method = type.GetMethod("InitLevelUpVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitLevelUpVO_5);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            // This is the (int, int) overload of GetSkillLevelUpVO. Another overload that takes a
            // SkillData is registered further down with its own wrapper.
            method = type.GetMethod("GetSkillLevelUpVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillLevelUpVO_6);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSkillCDDes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillCDDes_7);
            // MakeByRefType turns each List<string> into its by-reference form, which is how out
            // and ref parameters appear to reflection. Without it, GetMethod would not match the
            // three out-list parameters of GetSkillPropList. The trailing Int32 is the final count
            // parameter.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Collections.Generic.List<System.String>).MakeByRefType(), typeof(System.Collections.Generic.List<System.String>).MakeByRefType(), typeof(System.Collections.Generic.List<System.String>).MakeByRefType(), typeof(System.Int32)};
            method = type.GetMethod("GetSkillPropList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillPropList_8);
            args = new Type[]{};
            method = type.GetMethod("CheckLeaderAnimationSkill", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckLeaderAnimationSkill_9);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("CheckHongDianForJiHuo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckHongDianForJiHuo_10);
            args = new Type[]{typeof(global::AldaRix.GameLogic.AoYiActionsVO)};
            method = type.GetMethod("GetAoYiOpenConditionText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAoYiOpenConditionText_11);
            // The parameter list is an AoYiActionsVO followed by three by-reference string lists.
            // These match the out parameters that GetAoYiPropList_12 writes back after the call.
            args = new Type[]{typeof(global::AldaRix.GameLogic.AoYiActionsVO), typeof(System.Collections.Generic.List<System.String>).MakeByRefType(), typeof(System.Collections.Generic.List<System.String>).MakeByRefType(), typeof(System.Collections.Generic.List<System.String>).MakeByRefType()};
            method = type.GetMethod("GetAoYiPropList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAoYiPropList_12);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("IsAoYiZhuangBei", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsAoYiZhuangBei_13);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("CheckJiHuoAoYi", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckJiHuoAoYi_14);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("CheckAoYiJinJie", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckAoYiJinJie_15);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            // This second Send_ZhuangBeiAoYi lookup differs from the first only by dropping the
            // bool. The exact Type array is what separates the two overloads.
            method = type.GetMethod("Send_ZhuangBeiAoYi", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Send_ZhuangBeiAoYi_16);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetPassiveSkillCostNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPassiveSkillCostNum_17);
            args = new Type[]{typeof(global::Server.Data.SkillData)};
            // This is the SkillData overload of GetSkillLevelUpVO. The numeric suffix on each
            // wrapper name keeps the two overloads' wrappers apart.
            method = type.GetMethod("GetSkillLevelUpVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillLevelUpVO_18);
            args = new Type[]{};
            method = type.GetMethod("CheckHongDianForUpgrade", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckHongDianForUpgrade_19);
            args = new Type[]{};
            // ForceUpdateRed is a property. Its accessors are ordinary methods named
            // get_ForceUpdateRed and set_ForceUpdateRed, so script reads and writes of the
            // property go through the _20 and _21 wrappers.
            method = type.GetMethod("get_ForceUpdateRed", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ForceUpdateRed_20);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_ForceUpdateRed", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_ForceUpdateRed_21);
            args = new Type[]{typeof(global::Server.Data.FairyIconstateList)};
            method = type.GetMethod("FindUsingPetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FindUsingPetData_22);
            args = new Type[]{};
            method = type.GetMethod("IsShowAllUpButton", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsShowAllUpButton_23);
            args = new Type[]{};
            method = type.GetMethod("Send_GetSkillScheme", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Send_GetSkillScheme_24);
            args = new Type[]{};
            method = type.GetMethod("OrderPetSkillDataList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OrderPetSkillDataList_25);
            args = new Type[]{typeof(System.Int64)};
            // GetPetSkillData takes a 64-bit id, so the lookup needs typeof(System.Int64). An
            // Int32 array would not match it.
            method = type.GetMethod("GetPetSkillData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPetSkillData_26);

            // Fields are looked up with the same flag as the methods. Each field gets three
            // registrations: a getter and setter that exchange boxed objects, and a binding whose
            // copy and assign delegates move the value directly to or from an interpreter stack
            // slot.
            field = type.GetField("PetSkillDataList", flag);
            app.RegisterCLRFieldGetter(field, get_PetSkillDataList_0);
            app.RegisterCLRFieldSetter(field, set_PetSkillDataList_0);
            // The CopyToStack delegate pushes the field's current value onto the stack. The
            // AssignFromStack delegate stores a stack slot's value into the field.
            app.RegisterCLRFieldBinding(field, CopyToStack_PetSkillDataList_0, AssignFromStack_PetSkillDataList_0);
            field = type.GetField("ActionImagePath", flag);
            app.RegisterCLRFieldGetter(field, get_ActionImagePath_1);
            app.RegisterCLRFieldSetter(field, set_ActionImagePath_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActionImagePath_1, AssignFromStack_ActionImagePath_1);
            field = type.GetField("SkillLevelUpVODic", flag);
            app.RegisterCLRFieldGetter(field, get_SkillLevelUpVODic_2);
            app.RegisterCLRFieldSetter(field, set_SkillLevelUpVODic_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillLevelUpVODic_2, AssignFromStack_SkillLevelUpVODic_2);
            field = type.GetField("PetIconSkillData", flag);
            app.RegisterCLRFieldGetter(field, get_PetIconSkillData_3);
            app.RegisterCLRFieldSetter(field, set_PetIconSkillData_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PetIconSkillData_3, AssignFromStack_PetIconSkillData_3);
            field = type.GetField("ElementImagePath", flag);
            app.RegisterCLRFieldGetter(field, get_ElementImagePath_4);
            app.RegisterCLRFieldSetter(field, set_ElementImagePath_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ElementImagePath_4, AssignFromStack_ElementImagePath_4);
            field = type.GetField("IsPetNoHint", flag);
            app.RegisterCLRFieldGetter(field, get_IsPetNoHint_5);
            app.RegisterCLRFieldSetter(field, set_IsPetNoHint_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsPetNoHint_5, AssignFromStack_IsPetNoHint_5);

        }


        /// <summary>
        /// Wrapper for an instance method with no parameters and no return value. The only operand
        /// is the instance at __esp - 1, and __ret points at that same slot. Returning __ret
        /// therefore pops the instance and leaves nothing behind.
        /// </summary>
        static StackObject* CheckHongDianForQianNengShengJi_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // StackObject.ToObject fetches the object the slot refers to from __mStack.
            // CheckCLRTypes adapts it to the requested CLR type before the cast to SkillUIModule.
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the call; the local variable keeps the instance alive
            // for the call itself.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CheckHongDianForQianNengShengJi();

            return __ret;
        }

        /// <summary>
        /// Wrapper for a static method that takes one int and returns an int. Int arguments are
        /// held inline in the slot's Value, so they are read without __mStack and need no Free. For
        /// example, with 3 at __esp - 1, __ret is that same slot. After the call it holds
        /// ObjectTypes.Integer and the result, and __ret + 1 becomes the new top, leaving exactly
        /// one value.
        /// </summary>
        static StackObject* GetSkillAttrLevel_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @type = ptr_of_this_method->Value;


            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.GetSkillAttrLevel(@type);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Wrapper for the three-parameter Send_ZhuangBeiAoYi overload. Four slots are in use, read
        /// from the top down: jinJie at __esp - 1, id at __esp - 2, chongwuTypeId at __esp - 3 and
        /// the instance at __esp - 4. __ret is __esp - 4, so returning it pops all four.
        /// </summary>
        static StackObject* Send_ZhuangBeiAoYi_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 4;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool is stored inline as an integer. Only a Value of exactly 1 becomes true; 0 or
            // any other number becomes false.
            System.Boolean jinJie = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 id = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 chongwuTypeId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declaration order, the reverse of the order they were read
            // off the stack.
            instance_of_this_method.Send_ZhuangBeiAoYi(chongwuTypeId, id, jinJie);

            return __ret;
        }

        /// <summary>
        /// Wrapper for a static method taking one string. A string is a reference type, so it is
        /// fetched from __mStack through ToObject, and its slot is freed afterwards; int arguments
        /// skip both steps.
        /// </summary>
        static StackObject* Send_UseSkillOrder_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String order = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            global::AldaRix.GameLogic.SkillUIModule.Send_UseSkillOrder(order);

            return __ret;
        }

        /// <summary>
        /// Wrapper for an instance method taking an int and a string. The layout is order at __esp
        /// - 1, type at __esp - 2 and the instance at __esp - 3. Only the two object slots, the
        /// string and the instance, are freed.
        /// </summary>
        static StackObject* Send_SaveSkillOrder_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 3;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String order = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 type = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call takes (type, order), the reverse of the order the two values were read off
            // the stack.
            instance_of_this_method.Send_SaveSkillOrder(type, order);

            return __ret;
        }

        /// <summary>
        /// Wrapper for a static, parameterless, void method. __ret equals __esp, so the stack is
        /// left unchanged.
        /// </summary>
        static StackObject* InitLevelUpVO_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 0;


            global::AldaRix.GameLogic.SkillUIModule.InitLevelUpVO();

            return __ret;
        }

        /// <summary>
        /// Wrapper for the (int, int) overload of GetSkillLevelUpVO. star sits on top at __esp - 1
        /// and skillLevel below it at __esp - 2. __ret is __esp - 2, so the result replaces both
        /// arguments.
        /// </summary>
        static StackObject* GetSkillLevelUpVO_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 2;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 star = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 skillLevel = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.GetSkillLevelUpVO(skillLevel, star);

            // The returned object goes into __mStack, and the __ret slot is set to refer to it.
            // PushObject returns the slot after it, so one value remains where the two arguments
            // were.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Wrapper for a static method taking one int and returning a reference type. The result
        /// overwrites the argument's own slot through PushObject.
        /// </summary>
        static StackObject* GetSkillCDDes_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 skillId = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.GetSkillCDDes(skillId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Wrapper for GetSkillPropList, which has three out lists. Seven slots are in use: count
        /// at __esp - 1, the powerList, heroList and monsterList references at __esp - 2 to __esp -
        /// 4, skillLevel at __esp - 5, heroSkillId at __esp - 6 and the instance at __esp - 7. The
        /// out slots hold references to the caller's storage, not list values.
        /// </summary>
        static StackObject* GetSkillPropList_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 7;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 count = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<System.String> powerList;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // RetriveObject follows the reference and reads the variable's current value. Because
            // the parameter is declared out, the called method must assign it before returning, so
            // the value read here is always replaced.
            powerList = (System.Collections.Generic.List<System.String>)typeof(System.Collections.Generic.List<System.String>).CheckCLRTypes(__intp.RetriveObject(ptr_of_this_method, __mStack));
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Collections.Generic.List<System.String> heroList;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            heroList = (System.Collections.Generic.List<System.String>)typeof(System.Collections.Generic.List<System.String>).CheckCLRTypes(__intp.RetriveObject(ptr_of_this_method, __mStack));
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Collections.Generic.List<System.String> monsterList;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            monsterList = (System.Collections.Generic.List<System.String>)typeof(System.Collections.Generic.List<System.String>).CheckCLRTypes(__intp.RetriveObject(ptr_of_this_method, __mStack));
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            System.Int32 skillLevel = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            System.Int32 heroSkillId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            // Unlike the simpler wrappers, the instance slot is not freed here. Every slot is kept
            // until after the call and the write-back below.
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // The call fills the three local lists. These are C# locals, not the script's own
            // variables, so each one has to be copied back to the location its reference slot
            // points at.
            instance_of_this_method.GetSkillPropList(heroSkillId, skillLevel, out monsterList, out heroList, out powerList, count);
            // Only the count slot is freed right after the call. Each reference slot must keep its
            // ObjectType, Value and ValueLow until its own write-back has read them.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The kind of reference decides where the list is stored. StackObjectReference points
            // at another stack slot, FieldReference at an instance field, StaticFieldReference at
            // a static field, and ArrayReference at an array element. A slot of any other kind
            // matches no case and receives nothing.
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        // ResolveReference follows the reference to the target slot it points at.
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        object ___obj = powerList;
                        // A target slot whose type is Object or higher keeps its value in __mStack
                        // at index Value, so the list is stored there. Lower types are inline
                        // primitives and go through UnboxObject instead.
                        if (___dst->ObjectType >= ObjectTypes.Object)
                        {
                            // A cross-binding adaptor wraps an interpreted object. Its ILInstance
                            // is stored instead, so script code reads back its own instance rather
                            // than the adaptor.
                            if (___obj is CrossBindingAdaptorType)                    
                                ___obj = ((CrossBindingAdaptorType)___obj).ILInstance;
                            __mStack[___dst->Value] = ___obj;
                        }
                        else
                        {
                            ILIntepreter.UnboxObject(___dst, ___obj, __mStack, __domain);
                        }
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        // For a field reference, Value is the owning object's index in __mStack
                        // and ValueLow is the field's index within that object.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        // Interpreted objects are written through their field-index indexer. CLR
                        // objects go through the CLRType that the domain holds for their runtime
                        // type, passing the same field index.
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = powerList;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, powerList);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        // For a static field reference, Value identifies the owning type in the
                        // domain and ValueLow identifies the field.
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        // An interpreted type keeps its static fields in StaticInstance; a CLR
                        // type's static field is set through SetStaticFieldValue.
                        if(___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = powerList;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, powerList);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        // For an array reference, Value is the array's index in __mStack and
                        // ValueLow is the element index. The array is read as a List<string>[] so
                        // the element can be assigned directly.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.List<System.String>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = powerList;
                    }
                    break;
            }
            // The reference slot is released only now that its target has been written.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The same write-back is repeated for heroList, whose reference sits one slot lower at
            // __esp - 3.
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        object ___obj = heroList;
                        if (___dst->ObjectType >= ObjectTypes.Object)
                        {
                            if (___obj is CrossBindingAdaptorType)                    
                                ___obj = ((CrossBindingAdaptorType)___obj).ILInstance;
                            __mStack[___dst->Value] = ___obj;
                        }
                        else
                        {
                            ILIntepreter.UnboxObject(___dst, ___obj, __mStack, __domain);
                        }
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = heroList;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, heroList);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if(___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = heroList;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, heroList);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.List<System.String>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = heroList;
                    }
                    break;
            }
            __intp.Free(ptr_of_this_method);

            // The same write-back is repeated for monsterList, at __esp - 4.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        object ___obj = monsterList;
                        if (___dst->ObjectType >= ObjectTypes.Object)
                        {
                            if (___obj is CrossBindingAdaptorType)                    
                                ___obj = ((CrossBindingAdaptorType)___obj).ILInstance;
                            __mStack[___dst->Value] = ___obj;
                        }
                        else
                        {
                            ILIntepreter.UnboxObject(___dst, ___obj, __mStack, __domain);
                        }
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = monsterList;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, monsterList);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if(___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = monsterList;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, monsterList);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.List<System.String>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = monsterList;
                    }
                    break;
            }
            __intp.Free(ptr_of_this_method);

            // What remains are the two int slots and the instance, released last. __ret is __esp -
            // 7, so returning it pops all seven operands of this void call.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            __intp.Free(ptr_of_this_method);

            return __ret;
        }

        /// <summary>
        /// Wrapper for a static, parameterless, void method. Nothing is read, and the stack pointer
        /// is returned unchanged.
        /// </summary>
        static StackObject* CheckLeaderAnimationSkill_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 0;


            global::AldaRix.GameLogic.SkillUIModule.CheckLeaderAnimationSkill();

            return __ret;
        }

        /// <summary>
        /// Wrapper for an instance method taking one int, with type at __esp - 1 and the instance
        /// at __esp - 2. Only the instance slot holds an object, so only it is freed.
        /// </summary>
        static StackObject* CheckHongDianForJiHuo_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 2;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 type = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CheckHongDianForJiHuo(type);

            return __ret;
        }

        /// <summary>
        /// Wrapper for an instance method taking an AoYiActionsVO and returning an object. Both
        /// operand slots are object slots and are freed before the call. The result is then pushed
        /// at __esp - 2, where the instance was.
        /// </summary>
        static StackObject* GetAoYiOpenConditionText_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 2;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.AoYiActionsVO aoYiVO = (global::AldaRix.GameLogic.AoYiActionsVO)typeof(global::AldaRix.GameLogic.AoYiActionsVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetAoYiOpenConditionText(aoYiVO);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Wrapper for GetAoYiPropList. Five slots are in use: the powerList, heroList and
        /// monsterList references at __esp - 1 to __esp - 3, aoYiVO at __esp - 4 and the instance
        /// at __esp - 5. There is no trailing int here, so the out references start at the top of
        /// the stack, unlike in GetSkillPropList_8.
        /// </summary>
        static StackObject* GetAoYiPropList_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 5;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<System.String> powerList;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            powerList = (System.Collections.Generic.List<System.String>)typeof(System.Collections.Generic.List<System.String>).CheckCLRTypes(__intp.RetriveObject(ptr_of_this_method, __mStack));
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<System.String> heroList;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            heroList = (System.Collections.Generic.List<System.String>)typeof(System.Collections.Generic.List<System.String>).CheckCLRTypes(__intp.RetriveObject(ptr_of_this_method, __mStack));
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Collections.Generic.List<System.String> monsterList;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            monsterList = (System.Collections.Generic.List<System.String>)typeof(System.Collections.Generic.List<System.String>).CheckCLRTypes(__intp.RetriveObject(ptr_of_this_method, __mStack));
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // aoYiVO and the instance are read but not freed yet. They are released only after the
            // call and all three write-backs have finished.
            global::AldaRix.GameLogic.AoYiActionsVO aoYiVO = (global::AldaRix.GameLogic.AoYiActionsVO)typeof(global::AldaRix.GameLogic.AoYiActionsVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // As in GetSkillPropList_8, the locals filled by this call are copied back through
            // each reference, starting with powerList at the top.
            instance_of_this_method.GetAoYiPropList(aoYiVO, out monsterList, out heroList, out powerList);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        object ___obj = powerList;
                        if (___dst->ObjectType >= ObjectTypes.Object)
                        {
                            if (___obj is CrossBindingAdaptorType)                    
                                ___obj = ((CrossBindingAdaptorType)___obj).ILInstance;
                            __mStack[___dst->Value] = ___obj;
                        }
                        else
                        {
                            ILIntepreter.UnboxObject(___dst, ___obj, __mStack, __domain);
                        }
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = powerList;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, powerList);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if(___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = powerList;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, powerList);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.List<System.String>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = powerList;
                    }
                    break;
            }
            __intp.Free(ptr_of_this_method);

            // heroList is written back through the reference at __esp - 3 of the original layout's
            // second position, __esp - 2, using the same four-way dispatch.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        object ___obj = heroList;
                        if (___dst->ObjectType >= ObjectTypes.Object)
                        {
                            if (___obj is CrossBindingAdaptorType)                    
                                ___obj = ((CrossBindingAdaptorType)___obj).ILInstance;
                            __mStack[___dst->Value] = ___obj;
                        }
                        else
                        {
                            ILIntepreter.UnboxObject(___dst, ___obj, __mStack, __domain);
                        }
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = heroList;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, heroList);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if(___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = heroList;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, heroList);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.List<System.String>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = heroList;
                    }
                    break;
            }
            __intp.Free(ptr_of_this_method);

            // monsterList is written back through the reference at __esp - 3.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        object ___obj = monsterList;
                        if (___dst->ObjectType >= ObjectTypes.Object)
                        {
                            if (___obj is CrossBindingAdaptorType)                    
                                ___obj = ((CrossBindingAdaptorType)___obj).ILInstance;
                            __mStack[___dst->Value] = ___obj;
                        }
                        else
                        {
                            ILIntepreter.UnboxObject(___dst, ___obj, __mStack, __domain);
                        }
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = monsterList;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, monsterList);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if(___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = monsterList;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, monsterList);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.List<System.String>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = monsterList;
                    }
                    break;
            }
            __intp.Free(ptr_of_this_method);

            // The AoYiActionsVO slot and the instance slot are released last. Returning __ret,
            // which is __esp - 5, consumes all five operands.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            __intp.Free(ptr_of_this_method);

            return __ret;
        }

        /// <summary>
        /// Wrapper for a static method taking two ints and returning a bool: id at __esp - 1 and
        /// chongwuTypeId at __esp - 2. The bool result is stored as an integer, 1 for true and 0
        /// for false, in the lower slot, leaving one value.
        /// </summary>
        static StackObject* IsAoYiZhuangBei_13(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 2;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 id = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 chongwuTypeId = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.IsAoYiZhuangBei(chongwuTypeId, id);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Wrapper for an instance method with two int parameters: id on top, chongwuTypeId below
        /// it, the instance at __esp - 3. The call passes them in declaration order (chongwuTypeId,
        /// id).
        /// </summary>
        static StackObject* CheckJiHuoAoYi_14(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 3;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 id = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 chongwuTypeId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CheckJiHuoAoYi(chongwuTypeId, id);

            return __ret;
        }

        /// <summary>
        /// Same layout as CheckJiHuoAoYi_14, but the top int is passed on as skillId. Only the
        /// instance slot is freed.
        /// </summary>
        static StackObject* CheckAoYiJinJie_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 3;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 skillId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 chongwuTypeId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CheckAoYiJinJie(chongwuTypeId, skillId);

            return __ret;
        }

        /// <summary>
        /// Wrapper for the two-int Send_ZhuangBeiAoYi overload. It has the layout of
        /// Send_ZhuangBeiAoYi_2 without the bool on top, so there are three slots and __ret is
        /// __esp - 3.
        /// </summary>
        static StackObject* Send_ZhuangBeiAoYi_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 3;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 id = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 chongwuTypeId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Send_ZhuangBeiAoYi(chongwuTypeId, id);

            return __ret;
        }

        /// <summary>
        /// Wrapper for a static method mapping one int to an int. The result overwrites the
        /// argument's slot as an Integer, and __ret + 1 leaves exactly one value.
        /// </summary>
        static StackObject* GetPassiveSkillCostNum_17(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 skillId = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.GetPassiveSkillCostNum(skillId);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Wrapper for the SkillData overload of GetSkillLevelUpVO. The SkillData object is fetched
        /// and its slot freed, then the returned object is pushed into that same slot.
        /// </summary>
        static StackObject* GetSkillLevelUpVO_18(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.SkillData skillData = (global::Server.Data.SkillData)typeof(global::Server.Data.SkillData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.GetSkillLevelUpVO(skillData);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Wrapper for an instance method with no parameters and no result. Only the instance is on
        /// the stack, and it is popped.
        /// </summary>
        static StackObject* CheckHongDianForUpgrade_19(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CheckHongDianForUpgrade();

            return __ret;
        }

        /// <summary>
        /// Getter wrapper for the ForceUpdateRed property. The instance at __esp - 1 is replaced by
        /// the property's bool, encoded as Integer 1 or 0.
        /// </summary>
        static StackObject* get_ForceUpdateRed_20(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ForceUpdateRed;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Setter wrapper for ForceUpdateRed, with the new value at __esp - 1 and the instance at
        /// __esp - 2. Only a stored 1 sets the property to true. Both slots are consumed and
        /// nothing is pushed.
        /// </summary>
        static StackObject* set_ForceUpdateRed_21(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 2;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ForceUpdateRed = value;

            return __ret;
        }

        /// <summary>
        /// Wrapper for a static method that takes a FairyIconstateList and returns an object. The
        /// argument slot is freed before the call and then reused for the result.
        /// </summary>
        static StackObject* FindUsingPetData_22(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.FairyIconstateList list = (global::Server.Data.FairyIconstateList)typeof(global::Server.Data.FairyIconstateList).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.FindUsingPetData(list);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Wrapper for an instance method returning a bool. The instance slot is replaced by
        /// Integer 1 or 0.
        /// </summary>
        static StackObject* IsShowAllUpButton_23(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.SkillUIModule instance_of_this_method = (global::AldaRix.GameLogic.SkillUIModule)typeof(global::AldaRix.GameLogic.SkillUIModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsShowAllUpButton();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Wrapper for a static, parameterless, void method that leaves the stack unchanged.
        /// </summary>
        static StackObject* Send_GetSkillScheme_24(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 0;


            global::AldaRix.GameLogic.SkillUIModule.Send_GetSkillScheme();

            return __ret;
        }

        /// <summary>
        /// Wrapper for another static, parameterless, void method, with the same empty stack
        /// effect.
        /// </summary>
        static StackObject* OrderPetSkillDataList_25(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, global::System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = __esp - 0;


            global::AldaRix.GameLogic.SkillUIModule.OrderPetSkillDataList();

            return __ret;
        }


        /// <summary>
        /// Boxed getter for a static field. The ref object o parameter would carry an owning
        /// instance, but the field is static, so o is ignored here and in every other field
        /// accessor below.
        /// </summary>
        static object get_PetSkillDataList_0(ref object o)
        {
            return global::AldaRix.GameLogic.SkillUIModule.PetSkillDataList;
        }

        /// <summary>
        /// Pushes the field's current list reference into the __ret slot and returns the slot after
        /// it, so a field read adds exactly one value to the stack.
        /// </summary>
        static StackObject* CopyToStack_PetSkillDataList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.PetSkillDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The explicit cast accepts only a List&lt;FairySkillData&gt; or null; any other object
        /// throws InvalidCastException. A null value clears the field.
        /// </summary>
        static void set_PetSkillDataList_0(ref object o, object v)
        {
            global::AldaRix.GameLogic.SkillUIModule.PetSkillDataList = (System.Collections.Generic.List<global::Server.Data.FairySkillData>)v;
        }

        /// <summary>
        /// Reads the object referred to by the slot and stores it in the field. The slot is not
        /// freed here, and the same pointer is returned.
        /// </summary>
        static StackObject * AssignFromStack_PetSkillDataList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.FairySkillData> @PetSkillDataList = (System.Collections.Generic.List<global::Server.Data.FairySkillData>)typeof(System.Collections.Generic.List<global::Server.Data.FairySkillData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.SkillUIModule.PetSkillDataList = @PetSkillDataList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the string array; it returns the field's array reference itself.
        /// </summary>
        static object get_ActionImagePath_1(ref object o)
        {
            return global::AldaRix.GameLogic.SkillUIModule.ActionImagePath;
        }

        /// <summary>
        /// Pushes the array reference held by the field onto the stack at __ret.
        /// </summary>
        static StackObject* CopyToStack_ActionImagePath_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.ActionImagePath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The value must be a string[] or null; any other type fails the cast.
        /// </summary>
        static void set_ActionImagePath_1(ref object o, object v)
        {
            global::AldaRix.GameLogic.SkillUIModule.ActionImagePath = (System.String[])v;
        }

        /// <summary>
        /// Converts the slot's object to string[] and assigns it to the static field. The slot
        /// pointer is returned as is.
        /// </summary>
        static StackObject * AssignFromStack_ActionImagePath_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String[] @ActionImagePath = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.SkillUIModule.ActionImagePath = @ActionImagePath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the nested dictionary. An int outer key maps to an inner dictionary,
        /// whose int keys map to SkillLevelUpVO values.
        /// </summary>
        static object get_SkillLevelUpVODic_2(ref object o)
        {
            return global::AldaRix.GameLogic.SkillUIModule.SkillLevelUpVODic;
        }

        /// <summary>
        /// Pushes the outer dictionary reference onto the stack at __ret.
        /// </summary>
        static StackObject* CopyToStack_SkillLevelUpVODic_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.SkillLevelUpVODic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires exactly Dictionary&lt;int, Dictionary&lt;int, SkillLevelUpVO&gt;&gt;.
        /// A dictionary with any other generic arguments throws.
        /// </summary>
        static void set_SkillLevelUpVODic_2(ref object o, object v)
        {
            global::AldaRix.GameLogic.SkillUIModule.SkillLevelUpVODic = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.GameLogic.SkillLevelUpVO>>)v;
        }

        /// <summary>
        /// Converts the slot's object to the nested dictionary type and replaces the whole static
        /// field with it.
        /// </summary>
        static StackObject * AssignFromStack_SkillLevelUpVODic_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.GameLogic.SkillLevelUpVO>> @SkillLevelUpVODic = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.GameLogic.SkillLevelUpVO>>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.GameLogic.SkillLevelUpVO>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.SkillUIModule.SkillLevelUpVODic = @SkillLevelUpVODic;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the FairyIconstateList field.
        /// </summary>
        static object get_PetIconSkillData_3(ref object o)
        {
            return global::AldaRix.GameLogic.SkillUIModule.PetIconSkillData;
        }

        /// <summary>
        /// Pushes the FairyIconstateList reference onto the stack at __ret.
        /// </summary>
        static StackObject* CopyToStack_PetIconSkillData_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.PetIconSkillData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The value must be a FairyIconstateList or null for the cast to succeed.
        /// </summary>
        static void set_PetIconSkillData_3(ref object o, object v)
        {
            global::AldaRix.GameLogic.SkillUIModule.PetIconSkillData = (global::Server.Data.FairyIconstateList)v;
        }

        /// <summary>
        /// Converts the slot's object and stores it in the static field, returning the slot pointer
        /// unchanged.
        /// </summary>
        static StackObject * AssignFromStack_PetIconSkillData_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.FairyIconstateList @PetIconSkillData = (global::Server.Data.FairyIconstateList)typeof(global::Server.Data.FairyIconstateList).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.SkillUIModule.PetIconSkillData = @PetIconSkillData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the second string-array field, handled the same way as ActionImagePath.
        /// </summary>
        static object get_ElementImagePath_4(ref object o)
        {
            return global::AldaRix.GameLogic.SkillUIModule.ElementImagePath;
        }

        /// <summary>
        /// Pushes the array reference held by the field onto the stack at __ret.
        /// </summary>
        static StackObject* CopyToStack_ElementImagePath_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.ElementImagePath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The value must be a string[] or null for the cast to succeed.
        /// </summary>
        static void set_ElementImagePath_4(ref object o, object v)
        {
            global::AldaRix.GameLogic.SkillUIModule.ElementImagePath = (System.String[])v;
        }

        /// <summary>
        /// Converts the slot's object to string[] and assigns it to the static field.
        /// </summary>
        static StackObject * AssignFromStack_ElementImagePath_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String[] @ElementImagePath = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.SkillUIModule.ElementImagePath = @ElementImagePath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for a bool field; the return boxes the current value.
        /// </summary>
        static object get_IsPetNoHint_5(ref object o)
        {
            return global::AldaRix.GameLogic.SkillUIModule.IsPetNoHint;
        }

        /// <summary>
        /// A bool is a primitive, so it is written inline as Integer 1 or 0 instead of going
        /// through __mStack with PushObject.
        /// </summary>
        static StackObject* CopyToStack_IsPetNoHint_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.IsPetNoHint;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsPetNoHint_5(ref object o, object v)
        {
            // This is an unboxing cast: v must be a boxed bool. A null v throws
            // NullReferenceException, and any other boxed type throws InvalidCastException.
            global::AldaRix.GameLogic.SkillUIModule.IsPetNoHint = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the bool inline from the slot's Value. Only 1 becomes true, and any other integer
        /// stores false.
        /// </summary>
        static StackObject * AssignFromStack_IsPetNoHint_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsPetNoHint = ptr_of_this_method->Value == 1;
            global::AldaRix.GameLogic.SkillUIModule.IsPetNoHint = @IsPetNoHint;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Wrapper for a static method taking a 64-bit id and returning an object. The single
        /// argument slot at __esp - 1 serves as __ret, so the result replaces the id.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetPetSkillData_26(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The long is read by converting the slot to an object with ToObject and
            // CheckCLRTypes, then unboxing it with the (long) cast. That cast succeeds only if the
            // object produced is a boxed long.
            long @dbId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.SkillUIModule.GetPetSkillData(@dbId);
            // PushObject stores the returned object where the id was and returns the following
            // slot, leaving one value on the stack.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
