/*
 * Exposes one game-state class, ClientGameData, to scripts run by the ILRuntime interpreter, so
 * that script reads and writes of its properties and public fields call compiled delegates instead
 * of reflection. Register looks up six property accessors and thirty-two fields on the type and
 * hands the library a static handler for each one. The property handlers read their arguments from
 * the interpreter's evaluation stack and write results back to it. Each field gets four handlers:
 * an object-based getter and setter, and a pair that copies the field straight to or from a stack
 * slot. The numeric suffixes only keep the handler names unique within each group.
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
    unsafe partial class AldaRix_GameData_ClientGameData_Binding
    {
        /// <summary>
        /// Must run against the AppDomain before scripts touch ClientGameData, or those accesses
        /// fall back to the library's slower reflection path. Each lookup reuses the shared method,
        /// field and args locals, so every GetMethod or GetField call must come straight before the
        /// registration that consumes its result. Method suffixes run from 0 to 5 and field
        /// suffixes from 0 to 31, and the same suffix ties a field's getter, setter, copy and
        /// assign handlers together.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits each lookup to members declared on ClientGameData itself, so a
            // property or field inherited from a base type is not found by these names. Public
            // means no lookup here can reach a non-public member.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // Every lookup and every cast in the handlers below targets this one type.
            Type type = typeof(AldaRix.GameData.ClientGameData);
            // The args array picks the exact overload: a setter is matched by its single Boolean
            // parameter, and an empty array matches a parameterless getter.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsPlayingSequence", flag, null, args, null);
            // Redirection replaces the interpreter's normal call with set_IsPlayingSequence_0,
            // which must pop exactly the arguments this signature declares.
            app.RegisterCLRMethodRedirection(method, set_IsPlayingSequence_0);
            args = new Type[]{};
            method = type.GetMethod("get_IsPlayingSequence", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsPlayingSequence_1);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsTriggerWorldBossTaskGuide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsTriggerWorldBossTaskGuide_2);
            args = new Type[]{};
            // Only getters are redirected for AutoSlowRunValue and AutoRunTimeInSafeRegion, so a
            // script write to either goes through whatever path the library uses for members that
            // are not registered.
            method = type.GetMethod("get_AutoSlowRunValue", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_AutoSlowRunValue_3);
            args = new Type[]{};
            method = type.GetMethod("get_AutoRunTimeInSafeRegion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_AutoRunTimeInSafeRegion_4);
            args = new Type[]{};
            method = type.GetMethod("get_IsTriggerWorldBossTaskGuide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsTriggerWorldBossTaskGuide_5);

            // Each field gets three registrations: the boxed getter and setter take and return
            // plain objects, and the binding pair moves the value between the field and an
            // interpreter stack slot without going through those boxed handlers.
            field = type.GetField("OtherRoleData", flag);
            app.RegisterCLRFieldGetter(field, get_OtherRoleData_0);
            app.RegisterCLRFieldSetter(field, set_OtherRoleData_0);
            // The copy handler pushes the field onto the stack for a load, and the assign handler
            // stores a stack slot into the field.
            app.RegisterCLRFieldBinding(field, CopyToStack_OtherRoleData_0, AssignFromStack_OtherRoleData_0);
            field = type.GetField("IsOpenNpcDialog", flag);
            app.RegisterCLRFieldGetter(field, get_IsOpenNpcDialog_1);
            app.RegisterCLRFieldSetter(field, set_IsOpenNpcDialog_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsOpenNpcDialog_1, AssignFromStack_IsOpenNpcDialog_1);
            field = type.GetField("IsOnClickTaskView", flag);
            app.RegisterCLRFieldGetter(field, get_IsOnClickTaskView_2);
            app.RegisterCLRFieldSetter(field, set_IsOnClickTaskView_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsOnClickTaskView_2, AssignFromStack_IsOnClickTaskView_2);
            field = type.GetField("AutoFightData", flag);
            app.RegisterCLRFieldGetter(field, get_AutoFightData_3);
            app.RegisterCLRFieldSetter(field, set_AutoFightData_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoFightData_3, AssignFromStack_AutoFightData_3);
            field = type.GetField("TargetExtensionID", flag);
            app.RegisterCLRFieldGetter(field, get_TargetExtensionID_4);
            app.RegisterCLRFieldSetter(field, set_TargetExtensionID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetExtensionID_4, AssignFromStack_TargetExtensionID_4);
            field = type.GetField("isRunClickNpcLogic", flag);
            app.RegisterCLRFieldGetter(field, get_isRunClickNpcLogic_5);
            app.RegisterCLRFieldSetter(field, set_isRunClickNpcLogic_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_isRunClickNpcLogic_5, AssignFromStack_isRunClickNpcLogic_5);
            field = type.GetField("TaskTargetNpcID", flag);
            app.RegisterCLRFieldGetter(field, get_TaskTargetNpcID_6);
            app.RegisterCLRFieldSetter(field, set_TaskTargetNpcID_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_TaskTargetNpcID_6, AssignFromStack_TaskTargetNpcID_6);
            field = type.GetField("IsLeaderPlayingSequenceWithWing", flag);
            app.RegisterCLRFieldGetter(field, get_IsLeaderPlayingSequenceWithWing_7);
            app.RegisterCLRFieldSetter(field, set_IsLeaderPlayingSequenceWithWing_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsLeaderPlayingSequenceWithWing_7, AssignFromStack_IsLeaderPlayingSequenceWithWing_7);
            field = type.GetField("RoleUsingGoodsDataList", flag);
            app.RegisterCLRFieldGetter(field, get_RoleUsingGoodsDataList_8);
            app.RegisterCLRFieldSetter(field, set_RoleUsingGoodsDataList_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleUsingGoodsDataList_8, AssignFromStack_RoleUsingGoodsDataList_8);
            // FollowTeamRoleID is an Int64, and its copy and assign handlers are the two fully
            // qualified methods at the end of the class rather than the int-slot style used for
            // the 32-bit fields.
            field = type.GetField("FollowTeamRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_FollowTeamRoleID_9);
            app.RegisterCLRFieldSetter(field, set_FollowTeamRoleID_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_FollowTeamRoleID_9, AssignFromStack_FollowTeamRoleID_9);
            field = type.GetField("IsFollowTeamRoleIng", flag);
            app.RegisterCLRFieldGetter(field, get_IsFollowTeamRoleIng_10);
            app.RegisterCLRFieldSetter(field, set_IsFollowTeamRoleIng_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsFollowTeamRoleIng_10, AssignFromStack_IsFollowTeamRoleIng_10);
            field = type.GetField("LastMapCode", flag);
            app.RegisterCLRFieldGetter(field, get_LastMapCode_11);
            app.RegisterCLRFieldSetter(field, set_LastMapCode_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_LastMapCode_11, AssignFromStack_LastMapCode_11);
            field = type.GetField("AutoRoadExtAction", flag);
            app.RegisterCLRFieldGetter(field, get_AutoRoadExtAction_12);
            app.RegisterCLRFieldSetter(field, set_AutoRoadExtAction_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoRoadExtAction_12, AssignFromStack_AutoRoadExtAction_12);
            field = type.GetField("OpenWorldBossSelectTaskId", flag);
            app.RegisterCLRFieldGetter(field, get_OpenWorldBossSelectTaskId_13);
            app.RegisterCLRFieldSetter(field, set_OpenWorldBossSelectTaskId_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_OpenWorldBossSelectTaskId_13, AssignFromStack_OpenWorldBossSelectTaskId_13);
            field = type.GetField("OpenActivityTipsActivityId", flag);
            app.RegisterCLRFieldGetter(field, get_OpenActivityTipsActivityId_14);
            app.RegisterCLRFieldSetter(field, set_OpenActivityTipsActivityId_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_OpenActivityTipsActivityId_14, AssignFromStack_OpenActivityTipsActivityId_14);
            field = type.GetField("isShouChongClosed", flag);
            app.RegisterCLRFieldGetter(field, get_isShouChongClosed_15);
            app.RegisterCLRFieldSetter(field, set_isShouChongClosed_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_isShouChongClosed_15, AssignFromStack_isShouChongClosed_15);
            field = type.GetField("CurrDoTask", flag);
            app.RegisterCLRFieldGetter(field, get_CurrDoTask_16);
            app.RegisterCLRFieldSetter(field, set_CurrDoTask_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrDoTask_16, AssignFromStack_CurrDoTask_16);
            field = type.GetField("CurrDoTaskId", flag);
            app.RegisterCLRFieldGetter(field, get_CurrDoTaskId_17);
            app.RegisterCLRFieldSetter(field, set_CurrDoTaskId_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrDoTaskId_17, AssignFromStack_CurrDoTaskId_17);
            field = type.GetField("ServerWeatherID", flag);
            app.RegisterCLRFieldGetter(field, get_ServerWeatherID_18);
            app.RegisterCLRFieldSetter(field, set_ServerWeatherID_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerWeatherID_18, AssignFromStack_ServerWeatherID_18);
            field = type.GetField("IsRequestTransferIng", flag);
            app.RegisterCLRFieldGetter(field, get_IsRequestTransferIng_19);
            app.RegisterCLRFieldSetter(field, set_IsRequestTransferIng_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsRequestTransferIng_19, AssignFromStack_IsRequestTransferIng_19);
            field = type.GetField("OpenKaLiMaMainUIIsFromTransferUI", flag);
            app.RegisterCLRFieldGetter(field, get_OpenKaLiMaMainUIIsFromTransferUI_20);
            app.RegisterCLRFieldSetter(field, set_OpenKaLiMaMainUIIsFromTransferUI_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_OpenKaLiMaMainUIIsFromTransferUI_20, AssignFromStack_OpenKaLiMaMainUIIsFromTransferUI_20);
            field = type.GetField("isTenDayClosed", flag);
            app.RegisterCLRFieldGetter(field, get_isTenDayClosed_21);
            app.RegisterCLRFieldSetter(field, set_isTenDayClosed_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_isTenDayClosed_21, AssignFromStack_isTenDayClosed_21);
            field = type.GetField("LastHandleTime", flag);
            app.RegisterCLRFieldGetter(field, get_LastHandleTime_22);
            app.RegisterCLRFieldSetter(field, set_LastHandleTime_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_LastHandleTime_22, AssignFromStack_LastHandleTime_22);
            field = type.GetField("IsInPauseing", flag);
            app.RegisterCLRFieldGetter(field, get_IsInPauseing_23);
            app.RegisterCLRFieldSetter(field, set_IsInPauseing_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsInPauseing_23, AssignFromStack_IsInPauseing_23);
            field = type.GetField("IsOpenBagByQuickUse", flag);
            app.RegisterCLRFieldGetter(field, get_IsOpenBagByQuickUse_24);
            app.RegisterCLRFieldSetter(field, set_IsOpenBagByQuickUse_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsOpenBagByQuickUse_24, AssignFromStack_IsOpenBagByQuickUse_24);
            // ChangeLinePreWorldPos holds a Vector3Int, so its handlers go through the object path
            // (PushObject and ToObject) rather than the integer slot.
            field = type.GetField("ChangeLinePreWorldPos", flag);
            app.RegisterCLRFieldGetter(field, get_ChangeLinePreWorldPos_25);
            app.RegisterCLRFieldSetter(field, set_ChangeLinePreWorldPos_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChangeLinePreWorldPos_25, AssignFromStack_ChangeLinePreWorldPos_25);
            field = type.GetField("IsFirstEnterThridStage", flag);
            app.RegisterCLRFieldGetter(field, get_IsFirstEnterThridStage_26);
            app.RegisterCLRFieldSetter(field, set_IsFirstEnterThridStage_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsFirstEnterThridStage_26, AssignFromStack_IsFirstEnterThridStage_26);
            field = type.GetField("IsNeedDealyLoading", flag);
            app.RegisterCLRFieldGetter(field, get_IsNeedDealyLoading_27);
            app.RegisterCLRFieldSetter(field, set_IsNeedDealyLoading_27);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsNeedDealyLoading_27, AssignFromStack_IsNeedDealyLoading_27);
            field = type.GetField("TransferTargetNpcID", flag);
            app.RegisterCLRFieldGetter(field, get_TransferTargetNpcID_28);
            app.RegisterCLRFieldSetter(field, set_TransferTargetNpcID_28);
            app.RegisterCLRFieldBinding(field, CopyToStack_TransferTargetNpcID_28, AssignFromStack_TransferTargetNpcID_28);
            field = type.GetField("IsPlayingTransferSequence", flag);
            app.RegisterCLRFieldGetter(field, get_IsPlayingTransferSequence_29);
            app.RegisterCLRFieldSetter(field, set_IsPlayingTransferSequence_29);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsPlayingTransferSequence_29, AssignFromStack_IsPlayingTransferSequence_29);
            field = type.GetField("AutoRoadMapItems", flag);
            app.RegisterCLRFieldGetter(field, get_AutoRoadMapItems_30);
            app.RegisterCLRFieldSetter(field, set_AutoRoadMapItems_30);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoRoadMapItems_30, AssignFromStack_AutoRoadMapItems_30);
            // This is the last of the 32 field registrations. Adding a field means adding all four
            // handlers with a new suffix and one matching block here.
            field = type.GetField("WaitingForMapChange", flag);
            app.RegisterCLRFieldGetter(field, get_WaitingForMapChange_31);
            app.RegisterCLRFieldSetter(field, set_WaitingForMapChange_31);
            app.RegisterCLRFieldBinding(field, CopyToStack_WaitingForMapChange_31, AssignFromStack_WaitingForMapChange_31);


        }


        /// <summary>
        /// Stands in for the property setter. On entry the instance sits two slots below __esp and
        /// the Boolean argument one slot below, so the handler reads both, assigns, and leaves
        /// nothing behind on the stack.
        /// </summary>
        static StackObject* set_IsPlayingSequence_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret marks where the instance slot starts, which is also the new top of stack once
            // both arguments are consumed. Returning it drops two slots and pushes none, as a void
            // setter should.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The interpreter keeps a Boolean as an integer in Value. Only exactly 1 reads as
            // true, so 1 gives true while 0, or any other number such as 2, gives false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // ToObject turns the slot into a CLR object, using __mStack for reference slots.
            // CheckCLRTypes then adapts it to ClientGameData before the cast, and the cast throws
            // if the slot holds something else.
            AldaRix.GameData.ClientGameData instance_of_this_method = (AldaRix.GameData.ClientGameData)typeof(AldaRix.GameData.ClientGameData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the instance slot once the object reference has been taken out of it. The
            // argument slot above it holds only an integer, so no separate release is done for it.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsPlayingSequence = @value;

            // No value is pushed, so the caller's stack ends at __ret, two slots lower than on
            // entry.
            return __ret;
        }

        /// <summary>
        /// Replaces the IsPlayingSequence getter. The only argument is the instance, one slot below
        /// __esp, and its slot is reused to hold the Boolean result.
        /// </summary>
        static StackObject* get_IsPlayingSequence_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result is written into the same slot that held the instance, so reading one
            // argument and pushing one result leaves the stack height unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameData.ClientGameData instance_of_this_method = (AldaRix.GameData.ClientGameData)typeof(AldaRix.GameData.ClientGameData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the result overwrites it, so any object reference it
            // held is dropped first.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsPlayingSequence;

            __ret->ObjectType = ObjectTypes.Integer;
            // Booleans are pushed as Integer 1 or 0, the same encoding the setter reads back with
            // == 1. A true property therefore comes back as Value 1.
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning one past __ret tells the interpreter that exactly one value was pushed.
            return __ret + 1;
        }

        /// <summary>
        /// Same stack layout as set_IsPlayingSequence_0: the Boolean is one slot below __esp, the
        /// instance two below, and nothing is pushed.
        /// </summary>
        static StackObject* set_IsTriggerWorldBossTaskGuide_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameData.ClientGameData instance_of_this_method = (AldaRix.GameData.ClientGameData)typeof(AldaRix.GameData.ClientGameData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsTriggerWorldBossTaskGuide = @value;

            return __ret;
        }

        /// <summary>
        /// Reads AutoSlowRunValue from the instance and pushes it as an Integer in the slot the
        /// instance occupied.
        /// </summary>
        static StackObject* get_AutoSlowRunValue_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameData.ClientGameData instance_of_this_method = (AldaRix.GameData.ClientGameData)typeof(AldaRix.GameData.ClientGameData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.AutoSlowRunValue;

            __ret->ObjectType = ObjectTypes.Integer;
            // The property value goes into Value with no conversion and no ?: mapping, so the
            // script sees the number itself. For example, a property value of 5 leaves Value 5
            // with ObjectType Integer.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same integer-returning pattern as get_AutoSlowRunValue_3, applied to
        /// AutoRunTimeInSafeRegion.
        /// </summary>
        static StackObject* get_AutoRunTimeInSafeRegion_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameData.ClientGameData instance_of_this_method = (AldaRix.GameData.ClientGameData)typeof(AldaRix.GameData.ClientGameData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.AutoRunTimeInSafeRegion;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Boolean getter paired with the setter registered earlier. It uses the same 1/0 encoding,
        /// so a value written through the setter comes back unchanged.
        /// </summary>
        static StackObject* get_IsTriggerWorldBossTaskGuide_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameData.ClientGameData instance_of_this_method = (AldaRix.GameData.ClientGameData)typeof(AldaRix.GameData.ClientGameData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsTriggerWorldBossTaskGuide;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// Object-based field getter used when the library needs the value as a plain object. For a
        /// reference field like this one it returns the field's reference, so the caller and
        /// ClientGameData share the same RoleData.
        /// </summary>
        static object get_OtherRoleData_0(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).OtherRoleData;
        }

        /// <summary>
        /// Binding used when a script loads the field onto the evaluation stack. A reference-typed
        /// field cannot fit in a slot's integer Value, so it goes through PushObject instead.
        /// </summary>
        static StackObject* CopyToStack_OtherRoleData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).OtherRoleData;
            // PushObject stores the object in the managed stack list __mStack and records it in
            // the slot at __ret. The returned pointer is the new top of stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// o is the ClientGameData instance passed as an object. The cast throws
        /// InvalidCastException if v is not a RoleData, while null is accepted and clears the
        /// field.
        /// </summary>
        static void set_OtherRoleData_0(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).OtherRoleData = (Server.Data.RoleData)v;
        }

        /// <summary>
        /// Counterpart of CopyToStack for stores. ptr_of_this_method points at the slot holding the
        /// new value, which is converted and written into the field.
        /// </summary>
        static StackObject* AssignFromStack_OtherRoleData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts whatever ToObject recovers from the slot to a CLR RoleData
            // before the explicit cast.
            Server.Data.RoleData @OtherRoleData = (Server.Data.RoleData)typeof(Server.Data.RoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.ClientGameData)o).OtherRoleData = @OtherRoleData;
            // Returns the same slot pointer it was given, leaving stack bookkeeping to the
            // interpreter.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Boolean boxed as an object, so a caller must unbox it as bool and not as
        /// int.
        /// </summary>
        static object get_IsOpenNpcDialog_1(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsOpenNpcDialog;
        }

        /// <summary>
        /// Booleans need no managed storage: the slot becomes Integer with Value 1 or 0, the same
        /// encoding the redirected property getters use.
        /// </summary>
        static StackObject* CopyToStack_IsOpenNpcDialog_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsOpenNpcDialog;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast accepts only a boxed Boolean. A null v throws NullReferenceException,
        /// and a boxed int such as 1 throws InvalidCastException.
        /// </summary>
        static void set_IsOpenNpcDialog_1(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsOpenNpcDialog = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsOpenNpcDialog_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the stack encoding directly: only Value 1 stores true, and any other value
            // stores false.
            System.Boolean @IsOpenNpcDialog = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsOpenNpcDialog = @IsOpenNpcDialog;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsOnClickTaskView is an Int32 field despite its Is prefix, so all four of its handlers
        /// use the integer pattern rather than the 1/0 Boolean mapping.
        /// </summary>
        static object get_IsOnClickTaskView_2(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsOnClickTaskView;
        }

        static StackObject* CopyToStack_IsOnClickTaskView_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsOnClickTaskView;
            __ret->ObjectType = ObjectTypes.Integer;
            // The int goes into Value unchanged, so a field value of 3 is pushed as Integer 3, not
            // collapsed to 1.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs v to be a boxed Int32 exactly. A boxed long or short, even one holding a
        /// small number such as 3, throws InvalidCastException instead of being converted.
        /// </summary>
        static void set_IsOnClickTaskView_2(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsOnClickTaskView = (System.Int32)v;
        }

        static StackObject* AssignFromStack_IsOnClickTaskView_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value as the int itself, so every 32-bit value, negative ones included,
            // survives a round trip through the stack.
            System.Int32 @IsOnClickTaskView = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).IsOnClickTaskView = @IsOnClickTaskView;
            return ptr_of_this_method;
        }

        /// <summary>
        /// AutoFightData is reference-typed, so its four handlers follow the same object pattern as
        /// OtherRoleData.
        /// </summary>
        static object get_AutoFightData_3(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).AutoFightData;
        }

        static StackObject* CopyToStack_AutoFightData_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).AutoFightData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AutoFightData_3(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).AutoFightData = (AldaRix.GameData.LocalAutoFightData)v;
        }

        static StackObject* AssignFromStack_AutoFightData_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot through ToObject and CheckCLRTypes. A null slot stores null, which
            // clears the field.
            AldaRix.GameData.LocalAutoFightData @AutoFightData = (AldaRix.GameData.LocalAutoFightData)typeof(AldaRix.GameData.LocalAutoFightData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.ClientGameData)o).AutoFightData = @AutoFightData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TargetExtensionID is an Int32 field and uses the integer pattern: pushed straight into
        /// Value and read straight back.
        /// </summary>
        static object get_TargetExtensionID_4(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).TargetExtensionID;
        }

        static StackObject* CopyToStack_TargetExtensionID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).TargetExtensionID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TargetExtensionID_4(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).TargetExtensionID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TargetExtensionID_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TargetExtensionID = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).TargetExtensionID = @TargetExtensionID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// isRunClickNpcLogic is a Boolean field, stored on the stack as 1 or 0 and read back with
        /// the == 1 test.
        /// </summary>
        static object get_isRunClickNpcLogic_5(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).isRunClickNpcLogic;
        }

        static StackObject* CopyToStack_isRunClickNpcLogic_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).isRunClickNpcLogic;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_isRunClickNpcLogic_5(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).isRunClickNpcLogic = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isRunClickNpcLogic_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @isRunClickNpcLogic = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).isRunClickNpcLogic = @isRunClickNpcLogic;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TaskTargetNpcID is an Int32 field, handled exactly like TargetExtensionID.
        /// </summary>
        static object get_TaskTargetNpcID_6(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).TaskTargetNpcID;
        }

        static StackObject* CopyToStack_TaskTargetNpcID_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).TaskTargetNpcID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TaskTargetNpcID_6(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).TaskTargetNpcID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TaskTargetNpcID_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TaskTargetNpcID = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).TaskTargetNpcID = @TaskTargetNpcID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsLeaderPlayingSequenceWithWing is a Boolean field and follows the same 1/0 mapping.
        /// </summary>
        static object get_IsLeaderPlayingSequenceWithWing_7(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsLeaderPlayingSequenceWithWing;
        }

        static StackObject* CopyToStack_IsLeaderPlayingSequenceWithWing_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsLeaderPlayingSequenceWithWing;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsLeaderPlayingSequenceWithWing_7(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsLeaderPlayingSequenceWithWing = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsLeaderPlayingSequenceWithWing_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsLeaderPlayingSequenceWithWing = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsLeaderPlayingSequenceWithWing = @IsLeaderPlayingSequenceWithWing;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the dictionary reference itself, so entries a caller adds or removes change the
        /// data ClientGameData holds.
        /// </summary>
        static object get_RoleUsingGoodsDataList_8(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).RoleUsingGoodsDataList;
        }

        static StackObject* CopyToStack_RoleUsingGoodsDataList_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).RoleUsingGoodsDataList;
            // The dictionary goes onto the stack through PushObject, so a script loading this
            // field receives the same instance rather than a snapshot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts only a Dictionary keyed by Int64 with GoodsData values. Any other collection
        /// type throws on the cast, and null clears the field.
        /// </summary>
        static void set_RoleUsingGoodsDataList_8(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).RoleUsingGoodsDataList = (Dictionary<System.Int64, Server.Data.GoodsData>)v;
        }

        static StackObject* AssignFromStack_RoleUsingGoodsDataList_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the value recovered from the slot to the closed generic
            // Dictionary type before the explicit cast.
            Dictionary<System.Int64, Server.Data.GoodsData> @RoleUsingGoodsDataList = (Dictionary<System.Int64, Server.Data.GoodsData>)typeof(Dictionary<System.Int64, Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.ClientGameData)o).RoleUsingGoodsDataList = @RoleUsingGoodsDataList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FollowTeamRoleID is an Int64, so this getter returns a boxed long and callers must unbox
        /// it as long.
        /// </summary>
        static object get_FollowTeamRoleID_9(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).FollowTeamRoleID;
        }

        /// <summary>
        /// Unboxing needs a boxed Int64. A boxed int such as 42 throws InvalidCastException even
        /// though its value would fit.
        /// </summary>
        static void set_FollowTeamRoleID_9(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).FollowTeamRoleID = (System.Int64)v;
        }

        /// <summary>
        /// IsFollowTeamRoleIng is a Boolean field using the 1/0 stack encoding.
        /// </summary>
        static object get_IsFollowTeamRoleIng_10(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsFollowTeamRoleIng;
        }

        static StackObject* CopyToStack_IsFollowTeamRoleIng_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsFollowTeamRoleIng;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsFollowTeamRoleIng_10(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsFollowTeamRoleIng = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsFollowTeamRoleIng_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsFollowTeamRoleIng = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsFollowTeamRoleIng = @IsFollowTeamRoleIng;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LastMapCode is an Int32 field following the integer pattern.
        /// </summary>
        static object get_LastMapCode_11(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).LastMapCode;
        }

        static StackObject* CopyToStack_LastMapCode_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).LastMapCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LastMapCode_11(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).LastMapCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_LastMapCode_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @LastMapCode = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).LastMapCode = @LastMapCode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// AutoRoadExtAction has type ExtActionTypes and goes through PushObject and ToObject
        /// instead of the raw integer slot.
        /// </summary>
        static object get_AutoRoadExtAction_12(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).AutoRoadExtAction;
        }

        static StackObject* CopyToStack_AutoRoadExtAction_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).AutoRoadExtAction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast takes v straight to ExtActionTypes, so v must already be a value of that type.
        /// </summary>
        static void set_AutoRoadExtAction_12(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).AutoRoadExtAction = (ExtActionTypes)v;
        }

        static StackObject* AssignFromStack_AutoRoadExtAction_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot value is converted with CheckCLRTypes against ExtActionTypes before the
            // cast, so whatever representation the interpreter kept is adapted to the CLR type
            // first.
            ExtActionTypes @AutoRoadExtAction = (ExtActionTypes)typeof(ExtActionTypes).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.ClientGameData)o).AutoRoadExtAction = @AutoRoadExtAction;
            return ptr_of_this_method;
        }

        /// <summary>
        /// OpenWorldBossSelectTaskId is an Int32 field following the integer pattern.
        /// </summary>
        static object get_OpenWorldBossSelectTaskId_13(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).OpenWorldBossSelectTaskId;
        }

        static StackObject* CopyToStack_OpenWorldBossSelectTaskId_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).OpenWorldBossSelectTaskId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_OpenWorldBossSelectTaskId_13(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).OpenWorldBossSelectTaskId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OpenWorldBossSelectTaskId_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OpenWorldBossSelectTaskId = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).OpenWorldBossSelectTaskId = @OpenWorldBossSelectTaskId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// OpenActivityTipsActivityId is an Int32 field following the integer pattern.
        /// </summary>
        static object get_OpenActivityTipsActivityId_14(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).OpenActivityTipsActivityId;
        }

        static StackObject* CopyToStack_OpenActivityTipsActivityId_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).OpenActivityTipsActivityId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_OpenActivityTipsActivityId_14(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).OpenActivityTipsActivityId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OpenActivityTipsActivityId_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OpenActivityTipsActivityId = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).OpenActivityTipsActivityId = @OpenActivityTipsActivityId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// isShouChongClosed is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_isShouChongClosed_15(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).isShouChongClosed;
        }

        static StackObject* CopyToStack_isShouChongClosed_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).isShouChongClosed;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_isShouChongClosed_15(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).isShouChongClosed = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isShouChongClosed_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @isShouChongClosed = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).isShouChongClosed = @isShouChongClosed;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CurrDoTask has type TaskClasses and uses the object path on both load and store.
        /// </summary>
        static object get_CurrDoTask_16(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).CurrDoTask;
        }

        static StackObject* CopyToStack_CurrDoTask_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).CurrDoTask;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must already be a TaskClasses value, and any other type fails on the cast.
        /// </summary>
        static void set_CurrDoTask_16(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).CurrDoTask = (TaskClasses)v;
        }

        static StackObject* AssignFromStack_CurrDoTask_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot as an object and adapts it to TaskClasses before the field is
            // written.
            TaskClasses @CurrDoTask = (TaskClasses)typeof(TaskClasses).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.ClientGameData)o).CurrDoTask = @CurrDoTask;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CurrDoTaskId is an Int32 field following the integer pattern.
        /// </summary>
        static object get_CurrDoTaskId_17(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).CurrDoTaskId;
        }

        static StackObject* CopyToStack_CurrDoTaskId_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).CurrDoTaskId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CurrDoTaskId_17(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).CurrDoTaskId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CurrDoTaskId_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CurrDoTaskId = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).CurrDoTaskId = @CurrDoTaskId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ServerWeatherID is an Int32 field following the integer pattern.
        /// </summary>
        static object get_ServerWeatherID_18(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).ServerWeatherID;
        }

        static StackObject* CopyToStack_ServerWeatherID_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).ServerWeatherID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ServerWeatherID_18(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).ServerWeatherID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ServerWeatherID_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ServerWeatherID = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).ServerWeatherID = @ServerWeatherID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsRequestTransferIng is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_IsRequestTransferIng_19(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsRequestTransferIng;
        }

        static StackObject* CopyToStack_IsRequestTransferIng_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsRequestTransferIng;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsRequestTransferIng_19(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsRequestTransferIng = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsRequestTransferIng_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsRequestTransferIng = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsRequestTransferIng = @IsRequestTransferIng;
            return ptr_of_this_method;
        }

        /// <summary>
        /// OpenKaLiMaMainUIIsFromTransferUI is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_OpenKaLiMaMainUIIsFromTransferUI_20(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).OpenKaLiMaMainUIIsFromTransferUI;
        }

        static StackObject* CopyToStack_OpenKaLiMaMainUIIsFromTransferUI_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).OpenKaLiMaMainUIIsFromTransferUI;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_OpenKaLiMaMainUIIsFromTransferUI_20(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).OpenKaLiMaMainUIIsFromTransferUI = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_OpenKaLiMaMainUIIsFromTransferUI_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @OpenKaLiMaMainUIIsFromTransferUI = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).OpenKaLiMaMainUIIsFromTransferUI = @OpenKaLiMaMainUIIsFromTransferUI;
            return ptr_of_this_method;
        }

        /// <summary>
        /// isTenDayClosed is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_isTenDayClosed_21(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).isTenDayClosed;
        }

        static StackObject* CopyToStack_isTenDayClosed_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).isTenDayClosed;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_isTenDayClosed_21(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).isTenDayClosed = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isTenDayClosed_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @isTenDayClosed = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).isTenDayClosed = @isTenDayClosed;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LastHandleTime is an Int32 field, so it is pushed and read as a plain 32-bit integer.
        /// </summary>
        static object get_LastHandleTime_22(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).LastHandleTime;
        }

        static StackObject* CopyToStack_LastHandleTime_22(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).LastHandleTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LastHandleTime_22(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).LastHandleTime = (System.Int32)v;
        }

        static StackObject* AssignFromStack_LastHandleTime_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @LastHandleTime = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).LastHandleTime = @LastHandleTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsInPauseing is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_IsInPauseing_23(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsInPauseing;
        }

        static StackObject* CopyToStack_IsInPauseing_23(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsInPauseing;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsInPauseing_23(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsInPauseing = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsInPauseing_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsInPauseing = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsInPauseing = @IsInPauseing;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsOpenBagByQuickUse is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_IsOpenBagByQuickUse_24(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsOpenBagByQuickUse;
        }

        static StackObject* CopyToStack_IsOpenBagByQuickUse_24(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsOpenBagByQuickUse;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsOpenBagByQuickUse_24(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsOpenBagByQuickUse = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsOpenBagByQuickUse_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsOpenBagByQuickUse = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsOpenBagByQuickUse = @IsOpenBagByQuickUse;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ChangeLinePreWorldPos has type Vector3Int. Its getter returns the value as an object,
        /// which a caller must unbox as Vector3Int.
        /// </summary>
        static object get_ChangeLinePreWorldPos_25(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).ChangeLinePreWorldPos;
        }

        static StackObject* CopyToStack_ChangeLinePreWorldPos_25(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).ChangeLinePreWorldPos;
            // A Vector3Int does not fit in a slot's single Value, so it is handed to PushObject
            // and held in __mStack instead.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unboxing to the Vector3Int struct throws NullReferenceException when v is null and
        /// InvalidCastException when v is any other type.
        /// </summary>
        static void set_ChangeLinePreWorldPos_25(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).ChangeLinePreWorldPos = (ZalbeRia.Vector3Int)v;
        }

        static StackObject* AssignFromStack_ChangeLinePreWorldPos_25(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot must yield something CheckCLRTypes can turn into a Vector3Int. The cast to
            // this struct fails if the result is null or another type.
            ZalbeRia.Vector3Int @ChangeLinePreWorldPos = (ZalbeRia.Vector3Int)typeof(ZalbeRia.Vector3Int).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.ClientGameData)o).ChangeLinePreWorldPos = @ChangeLinePreWorldPos;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsFirstEnterThridStage is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_IsFirstEnterThridStage_26(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsFirstEnterThridStage;
        }

        static StackObject* CopyToStack_IsFirstEnterThridStage_26(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsFirstEnterThridStage;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsFirstEnterThridStage_26(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsFirstEnterThridStage = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsFirstEnterThridStage_26(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsFirstEnterThridStage = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsFirstEnterThridStage = @IsFirstEnterThridStage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsNeedDealyLoading is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_IsNeedDealyLoading_27(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsNeedDealyLoading;
        }

        static StackObject* CopyToStack_IsNeedDealyLoading_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsNeedDealyLoading;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsNeedDealyLoading_27(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsNeedDealyLoading = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsNeedDealyLoading_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsNeedDealyLoading = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsNeedDealyLoading = @IsNeedDealyLoading;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TransferTargetNpcID is an Int32 field following the integer pattern.
        /// </summary>
        static object get_TransferTargetNpcID_28(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).TransferTargetNpcID;
        }

        static StackObject* CopyToStack_TransferTargetNpcID_28(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).TransferTargetNpcID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TransferTargetNpcID_28(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).TransferTargetNpcID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TransferTargetNpcID_28(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TransferTargetNpcID = ptr_of_this_method->Value;
            ((AldaRix.GameData.ClientGameData)o).TransferTargetNpcID = @TransferTargetNpcID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsPlayingTransferSequence is a Boolean field using the 1/0 encoding.
        /// </summary>
        static object get_IsPlayingTransferSequence_29(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).IsPlayingTransferSequence;
        }

        static StackObject* CopyToStack_IsPlayingTransferSequence_29(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).IsPlayingTransferSequence;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsPlayingTransferSequence_29(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).IsPlayingTransferSequence = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsPlayingTransferSequence_29(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsPlayingTransferSequence = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).IsPlayingTransferSequence = @IsPlayingTransferSequence;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the list reference itself, so changes a caller makes to its RoadItem entries are
        /// seen through ClientGameData.
        /// </summary>
        static object get_AutoRoadMapItems_30(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).AutoRoadMapItems;
        }

        static StackObject* CopyToStack_AutoRoadMapItems_30(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).AutoRoadMapItems;
            // The list is pushed through PushObject, so a script loading this field shares the
            // same list instance.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts only a List of RoadItem. A different list type throws on the cast, and null
        /// clears the field.
        /// </summary>
        static void set_AutoRoadMapItems_30(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).AutoRoadMapItems = (List<AldaRix.GameData.RoadItem>)v;
        }

        static StackObject* AssignFromStack_AutoRoadMapItems_30(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the recovered object to the closed List type before it is
            // stored.
            List<AldaRix.GameData.RoadItem> @AutoRoadMapItems = (List<AldaRix.GameData.RoadItem>)typeof(List<AldaRix.GameData.RoadItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.ClientGameData)o).AutoRoadMapItems = @AutoRoadMapItems;
            return ptr_of_this_method;
        }

        /// <summary>
        /// WaitingForMapChange is the last Boolean field and uses the same 1/0 encoding as the
        /// others.
        /// </summary>
        static object get_WaitingForMapChange_31(ref object o)
        {
            return ((AldaRix.GameData.ClientGameData)o).WaitingForMapChange;
        }

        static StackObject* CopyToStack_WaitingForMapChange_31(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.ClientGameData)o).WaitingForMapChange;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_WaitingForMapChange_31(ref object o, object v)
        {
            ((AldaRix.GameData.ClientGameData)o).WaitingForMapChange = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_WaitingForMapChange_31(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with every Boolean assign handler here, only a slot Value of exactly 1 stores
            // true.
            System.Boolean @WaitingForMapChange = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.ClientGameData)o).WaitingForMapChange = @WaitingForMapChange;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Copy handler for the Int64 field registered with suffix 9. A 64-bit value cannot be
        /// written into the 32-bit Value the int fields use, so it goes through PushObject instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_FollowTeamRoleID_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameData.ClientGameData)o).FollowTeamRoleID;
            // PushObject decides how the long is laid out on the stack. The returned pointer is
            // the new top that the interpreter continues from.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assign handler for the Int64 FollowTeamRoleID. It uses the static-call form of
        /// CheckCLRTypes but otherwise follows the same steps as the other assign handlers.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_FollowTeamRoleID_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is first recovered as an object, then CheckCLRTypes adapts it to long
            // before the explicit cast. This keeps all 64 bits instead of truncating to an int.
            long @FollowTeamRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameData.ClientGameData)o).FollowTeamRoleID = @FollowTeamRoleID;
            return ptr_of_this_method;
        }
    }
}
