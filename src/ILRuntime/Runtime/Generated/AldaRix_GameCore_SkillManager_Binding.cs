/*
 * Connects interpreted ILRuntime script code to the static members of
 * AldaRix.GameCore.SkillManager, so script calls reach those methods directly instead of going
 * through reflection. Register looks up each SkillManager method by name and exact parameter list
 * and pairs it with one of the static wrappers below. It also registers getter, setter and
 * stack-copy handlers for two static bool fields. Each wrapper reads its arguments from the
 * interpreter's evaluation stack below __esp, calls the SkillManager member, and leaves any result
 * in the slot of its first argument (or at __esp when there are none). It then returns the new top
 * of stack. Register has to be called on the AppDomain for any of these redirections to take
 * effect.
 */
using AldaRix;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Server;
using Server.Data;
using System;
using System.Collections.Generic;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_SkillManager_Binding
    {
        /// <summary>
        /// Builds the SkillManager redirection table for one AppDomain. Each lookup passes an
        /// explicit Type[] so overloads that share a name, such as the two GetAoYiActionsVO and the
        /// three UpdateRoleSkillList methods, each resolve to their own wrapper. The numeric suffix
        /// on each wrapper name only keeps these overloads apart.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags admit both static and instance members, but DeclaredOnly limits the search
            // to members declared on SkillManager itself, so inherited members are not matched.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            // Every GetMethod and GetField call below searches this type, and the wrappers call
            // the same members statically.
            Type type = typeof(AldaRix.GameCore.SkillManager);
            // The args array is reassigned before every lookup because GetMethod matches the
            // parameter list exactly; a stale array would bind the wrong overload or none.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSkillDataByID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillDataByID_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMainSkillAoYiList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMainSkillAoYiList_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetAoYiActionsVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAoYiActionsVO_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetAoYiSkillData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAoYiSkillData_3);
            // An empty array selects the parameterless overload of GetOccupationBranchType.
            args = new Type[]{};
            method = type.GetMethod("GetOccupationBranchType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetOccupationBranchType_4);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("UseSkill", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UseSkill_5);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetAllActiveAoYiActionsVOList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAllActiveAoYiActionsVOList_6);
            // Same name as the int overload above; the AoYiSkillData parameter type is what routes
            // script calls with an object argument to GetAoYiActionsVO_7 instead of _2.
            args = new Type[]{typeof(Server.Data.AoYiSkillData)};
            method = type.GetMethod("GetAoYiActionsVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAoYiActionsVO_7);
            args = new Type[]{typeof(AldaRix.GameLogic.AoYiActionsVO)};
            method = type.GetMethod("GetNextLevelAoYiActionsVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNextLevelAoYiActionsVO_8);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("IsPassiveSkill", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsPassiveSkill_9);
            // Parameter order here must match the order the wrapper reads them from the stack: the
            // int is the deeper slot and the bool the top one.
            args = new Type[]{typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("ReduceAllSkillCD", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReduceAllSkillCD_10);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMainSkillId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMainSkillId_11);
            args = new Type[]{typeof(System.Int32), typeof(System.Double)};
            method = type.GetMethod("ReduceSkillCDByPercent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReduceSkillCDByPercent_12);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("ReduceSkillCD", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReduceSkillCD_13);
            args = new Type[]{typeof(System.Double), typeof(System.Boolean)};
            method = type.GetMethod("ReduceAllSkillCDByPercent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReduceAllSkillCDByPercent_14);
            // The three UpdateRoleSkillList overloads differ only in parameter type: a single
            // level-up message, a single item, and a list of items. Each goes to its own wrapper.
            args = new Type[]{typeof(Server.Data.SCSkillLevelUp)};
            method = type.GetMethod("UpdateRoleSkillList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateRoleSkillList_15);
            args = new Type[]{typeof(Server.Data.SCAllSkillLevelItem)};
            method = type.GetMethod("UpdateRoleSkillList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateRoleSkillList_16);
            args = new Type[]{typeof(System.Collections.Generic.List<Server.Data.SCAllSkillLevelItem>)};
            method = type.GetMethod("UpdateRoleSkillList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateRoleSkillList_17);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetSkillCDEnd", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetSkillCDEnd_18);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetPassiveDataByBaseSkillId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPassiveDataByBaseSkillId_19);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSkillCDEndTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillCDEndTime_20);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSkillCDStartTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillCDStartTime_21);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("IsSkillInCD", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsSkillInCD_22);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("AddPetCD", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddPetCD_23);
            args = new Type[]{};
            method = type.GetMethod("ResetSkillData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetSkillData_24);

            // Each static bool field gets two kinds of handler. The getter and setter work on
            // boxed objects, while the field binding copies the value straight between the field
            // and a stack slot without boxing.
            field = type.GetField("ShowPlayerSkillArea", flag);
            app.RegisterCLRFieldGetter(field, get_ShowPlayerSkillArea_0);
            app.RegisterCLRFieldSetter(field, set_ShowPlayerSkillArea_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowPlayerSkillArea_0, AssignFromStack_ShowPlayerSkillArea_0);
            field = type.GetField("ShowMonsterSkillArea", flag);
            app.RegisterCLRFieldGetter(field, get_ShowMonsterSkillArea_1);
            app.RegisterCLRFieldSetter(field, set_ShowMonsterSkillArea_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowMonsterSkillArea_1, AssignFromStack_ShowMonsterSkillArea_1);


        }


        /// <summary>
        /// Stack contract shared by every one-argument wrapper: the argument sits at __esp minus 1,
        /// and that same slot becomes __ret. The result overwrites the consumed argument, so the
        /// stack ends one slot above __ret.
        /// </summary>
        static StackObject* GetSkillDataByID_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and the argument pointer are the same slot, so the argument has to be read
            // into a local before the result is pushed over it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument is stored inline in the slot's Value field, so it is read directly
            // with no unboxing and no Free call.
            System.Int32 @skillID = ptr_of_this_method->Value;


            var result_of_this_method = SkillManager.GetSkillDataByID(@skillID);

            // PushObject writes the returned reference into __ret and returns the next free slot.
            // A null result still occupies that slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetMainSkillAoYiList_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @mainSkillID = ptr_of_this_method->Value;


            // The int read from the stack is passed through unchanged; what the returned list
            // holds is decided entirely inside SkillManager.
            var result_of_this_method = SkillManager.GetMainSkillAoYiList(@mainSkillID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetAoYiActionsVO_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @aoyiSkillID = ptr_of_this_method->Value;


            var result_of_this_method = SkillManager.GetAoYiActionsVO(@aoyiSkillID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetAoYiSkillData_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @aoyiSkillID = ptr_of_this_method->Value;


            var result_of_this_method = SkillManager.GetAoYiSkillData(@aoyiSkillID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// With no arguments, nothing is read from the stack and the result is placed at the
        /// current top.
        /// </summary>
        static StackObject* GetOccupationBranchType_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;


            var result_of_this_method = SkillManager.GetOccupationBranchType();
            // Minus(__esp, 0) is __esp itself. For example, with __esp at slot 10 the result is
            // written to slot 10 and slot 11 is returned, so the stack grows by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            // The result is stored inline as an Integer slot instead of a boxed object, which only
            // works because it fits the slot's int Value field.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// A void call: the argument is consumed and nothing is pushed.
        /// </summary>
        static StackObject* UseSkill_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @skillID = ptr_of_this_method->Value;

            SkillManager.UseSkill(@skillID);

            // Returning __ret, the former argument slot, pops the argument. With __esp at 10,
            // __ret is 9 and the caller's next free slot becomes 9.
            return __ret;
        }

        static StackObject* GetAllActiveAoYiActionsVOList_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @mainSkillID = ptr_of_this_method->Value;


            var result_of_this_method = SkillManager.GetAllActiveAoYiActionsVOList(@mainSkillID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetAoYiActionsVO_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Object arguments live in the managed object list __mStack. ToObject fetches the
            // instance, and CheckCLRTypes adapts it to the CLR type before the cast. The cast
            // throws if the stack holds an object of another type.
            Server.Data.AoYiSkillData @aoyiSkillData = (Server.Data.AoYiSkillData)typeof(Server.Data.AoYiSkillData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's reference in __mStack before the slot is reused for the
            // result; the managed object itself is already held in the local.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = SkillManager.GetAoYiActionsVO(@aoyiSkillData);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetNextLevelAoYiActionsVO_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Same object-argument path as GetAoYiActionsVO_7, here for an AoYiActionsVO.
            AldaRix.GameLogic.AoYiActionsVO @vo = (AldaRix.GameLogic.AoYiActionsVO)typeof(AldaRix.GameLogic.AoYiActionsVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = SkillManager.GetNextLevelAoYiActionsVO(@vo);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* IsPassiveSkill_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @skillID = ptr_of_this_method->Value;


            // Bools have no separate slot type here, so the result is written as an Integer 1 or
            // 0.
            var result_of_this_method = SkillManager.IsPassiveSkill(@skillID);

            __ret->ObjectType = ObjectTypes.Integer;
            // Callers read this slot back as a boolean, so only 0 and 1 are written.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Two arguments: __ret is __esp minus 2, the slot of the first parameter. Arguments are
        /// read from the top down, so the last parameter is at __esp minus 1.
        /// </summary>
        static StackObject* ReduceAllSkillCD_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool argument arrives as an Integer slot. Only a Value of exactly 1 is read as
            // true; 0 or any other value reads as false.
            System.Boolean @escapeGCD = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // cdTime is the first parameter, so it sits in the deeper slot, which is also __ret.
            // With __esp at 12, escapeGCD is read from 11 and cdTime from 10, and 10 is returned.
            System.Int32 @cdTime = ptr_of_this_method->Value;

            // The call passes the arguments in declaration order even though they were read in
            // reverse.
            SkillManager.ReduceAllSkillCD(@cdTime, @escapeGCD);

            return __ret;
        }

        static StackObject* GetMainSkillId_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @skillID = ptr_of_this_method->Value;


            // The int result replaces the skillID argument in the same slot, and the stack is left
            // one above __ret.
            var result_of_this_method = SkillManager.GetMainSkillId(@skillID);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }



        /// <summary>
        /// Reads two int arguments: cdTime from the top slot, then skillID one below it. __ret
        /// points at the skillID slot, so both slots are popped on return.
        /// </summary>
        static StackObject* ReduceSkillCD_13(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @cdTime = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @skillID = ptr_of_this_method->Value;

            SkillManager.ReduceSkillCD(@skillID, @cdTime);

            return __ret;
        }

        /// <summary>
        /// Unlike the other two UpdateRoleSkillList overloads, this one returns an int. That value
        /// is written inline where the message argument was.
        /// </summary>
        static StackObject* UpdateRoleSkillList_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.SCSkillLevelUp @msg = (Server.Data.SCSkillLevelUp)typeof(Server.Data.SCSkillLevelUp).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The message reference was already released by Free above, but the local keeps the
            // object alive for this call.
            var result_of_this_method = SkillManager.UpdateRoleSkillList(@msg);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The void overload taking a single item: the item is unboxed from __mStack, its slot
        /// freed, and the stack shrinks by one.
        /// </summary>
        static StackObject* UpdateRoleSkillList_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.SCAllSkillLevelItem @item = (Server.Data.SCAllSkillLevelItem)typeof(Server.Data.SCAllSkillLevelItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            SkillManager.UpdateRoleSkillList(@item);

            return __ret;
        }

        static StackObject* UpdateRoleSkillList_17(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The list is passed as the same object the script holds, so anything SkillManager
            // does to its contents is visible to the caller.
            System.Collections.Generic.List<Server.Data.SCAllSkillLevelItem> @msg = (System.Collections.Generic.List<Server.Data.SCAllSkillLevelItem>)typeof(System.Collections.Generic.List<Server.Data.SCAllSkillLevelItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            SkillManager.UpdateRoleSkillList(@msg);

            return __ret;
        }

        /// <summary>
        /// Void, one int argument: returns __ret so the argument is popped.
        /// </summary>
        static StackObject* SetSkillCDEnd_18(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @skillID = ptr_of_this_method->Value;

            SkillManager.SetSkillCDEnd(@skillID);

            return __ret;
        }

        /// <summary>
        /// Returns an object, so the result goes through PushObject into __mStack, not inline.
        /// </summary>
        static StackObject* GetPassiveDataByBaseSkillId_19(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @baseSkillID = ptr_of_this_method->Value;


            var result_of_this_method = SkillManager.GetPassiveDataByBaseSkillId(@baseSkillID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The int result is written inline over the skillID argument slot.
        /// </summary>
        static StackObject* GetSkillCDEndTime_20(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @skillID = ptr_of_this_method->Value;


            // How SkillManager derives the end time is not visible here; it is only forwarded.
            var result_of_this_method = SkillManager.GetSkillCDEndTime(@skillID);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same stack shape as GetSkillCDEndTime_20: one int in, one int out in the same slot.
        /// </summary>
        static StackObject* GetSkillCDStartTime_21(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @skillID = ptr_of_this_method->Value;


            var result_of_this_method = SkillManager.GetSkillCDStartTime(@skillID);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The bool result is stored as Integer 1 or 0 in the former argument slot.
        /// </summary>
        static StackObject* IsSkillInCD_22(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @skillID = ptr_of_this_method->Value;


            var result_of_this_method = SkillManager.IsSkillInCD(@skillID);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Void, one int argument that is consumed. The int is passed to SkillManager.AddPetCD
        /// unchanged.
        /// </summary>
        static StackObject* AddPetCD_23(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @petSkillID = ptr_of_this_method->Value;

            SkillManager.AddPetCD(@petSkillID);

            return __ret;
        }

        /// <summary>
        /// Neither reads nor writes stack slots. Returning __esp unchanged leaves the caller's
        /// stack height as it was.
        /// </summary>
        static StackObject* ResetSkillData_24(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            SkillManager.ResetSkillData();

            return __esp;
        }


        /// <summary>
        /// The ref object parameter carries an instance, which a static field does not need, so it
        /// is ignored. The bool is returned boxed.
        /// </summary>
        static object get_ShowPlayerSkillArea_0(ref object o)
        {
            return AldaRix.GameCore.SkillManager.ShowPlayerSkillArea;
        }
        /// <summary>
        /// Writes the field onto the evaluation stack at __ret as Integer 1 or 0, matching how bool
        /// arguments are read elsewhere. It returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_ShowPlayerSkillArea_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.SkillManager.ShowPlayerSkillArea;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed bool; the unboxing cast throws for any other type, including a boxed
        /// int.
        /// </summary>
        static void set_ShowPlayerSkillArea_0(ref object o, object v)
        {
            AldaRix.GameCore.SkillManager.ShowPlayerSkillArea = (System.Boolean)v;
        }
        /// <summary>
        /// Reads the new value from a stack slot. Only Value 1 sets true, so any other integer
        /// stores false.
        /// </summary>
        static StackObject* AssignFromStack_ShowPlayerSkillArea_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameCore.SkillManager.ShowPlayerSkillArea = (ptr_of_this_method)->Value == 1;
            // Returns the same slot pointer; no slot is pushed or popped here.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed-getter pattern as ShowPlayerSkillArea, applied to ShowMonsterSkillArea.
        /// </summary>
        static object get_ShowMonsterSkillArea_1(ref object o)
        {
            return AldaRix.GameCore.SkillManager.ShowMonsterSkillArea;
        }
        /// <summary>
        /// Writes ShowMonsterSkillArea to the stack as Integer 1 or 0 and advances one slot.
        /// </summary>
        static StackObject* CopyToStack_ShowMonsterSkillArea_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.SkillManager.ShowMonsterSkillArea;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// The cast requires a boxed bool in v.
        /// </summary>
        static void set_ShowMonsterSkillArea_1(ref object o, object v)
        {
            AldaRix.GameCore.SkillManager.ShowMonsterSkillArea = (System.Boolean)v;
        }
        /// <summary>
        /// Only Value 1 sets ShowMonsterSkillArea to true; the slot pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ShowMonsterSkillArea_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameCore.SkillManager.ShowMonsterSkillArea = (ptr_of_this_method)->Value == 1;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Two arguments, an int and a double. Unlike the int-only wrappers, both are read through
        /// ToObject and CheckCLRTypes instead of raw Value, so a double's full-width storage is
        /// converted correctly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ReduceSkillCDByPercent_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // __ret is the skillId slot, two below __esp; the void call returns it, popping both
            // arguments.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // cdPer is the last parameter, so it is at the top of the stack and is read first.
            double @cdPer = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed right after its value is copied out, so no reference remains in
            // __mStack for a slot about to be popped.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The unboxing casts require ToObject to return a boxed double and a boxed int; a slot
            // of another type would throw InvalidCastException.
            int @skillId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The two values are passed in declaration order after being read top-down.
            global::AldaRix.GameCore.SkillManager.ReduceSkillCDByPercent(@skillId, @cdPer);
            return __ret;
        }

        /// <summary>
        /// Same reading scheme as ReduceSkillCDByPercent_12, with a double first and a bool last.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ReduceAllSkillCDByPercent_14(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Both argument slots are popped by returning __ret, the slot of cdPer.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Here the bool goes through ToObject and an unboxing cast rather than the Value == 1
            // test used by ReduceAllSkillCD_10, so the slot must convert to a boxed bool.
            bool @hasPet = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // cdPer is the first parameter, so it lies in the deeper slot at __esp minus 2.
            double @cdPer = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments reach SkillManager in declaration order: percentage first, then the
            // flag.
            global::AldaRix.GameCore.SkillManager.ReduceAllSkillCDByPercent(@cdPer, @hasPet);
            return __ret;
        }
    }
}
