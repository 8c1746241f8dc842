/*
 * Gives the interpreter direct access to the fields of Server.Data.RoleData. Each field gets up to
 * four static accessors that share a numeric suffix. The get_ and set_ pair read and write the
 * field as a boxed object. CopyToStack_ pushes the field's value onto the interpreter's evaluation
 * stack, and AssignFromStack_ reads a stack entry and stores it into the field. Int32 and Boolean
 * fields are written straight into a StackObject's ObjectType and Value, while the other fields go
 * through ILIntepreter.PushObject and StackObject.ToObject, which both take the managed list
 * __mStack. Every accessor first casts o to RoleData, so a target of another type throws
 * InvalidCastException and a null target throws NullReferenceException when the field is touched.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_RoleData_Binding
    {
        /// <summary>
        /// The explicit cast of v throws InvalidCastException when v holds an object that is not a
        /// MsgFashion3Ds. Because the cast result is assigned to a field, RoleData has to be a
        /// reference type, so the write lands on the object that o refers to.
        /// </summary>
        static private void set_Fashion3Ds_10(ref object o, object v)
        {
            ((Server.Data.RoleData)o).Fashion3Ds = (Server.Data.MsgFashion3Ds)v;
        }
        /// <summary>
        /// A reference-typed value is not written into the StackObject's Value here. PushObject
        /// receives the target entry and __mStack, and the pointer it returns is passed back
        /// unchanged as this accessor's result.
        /// </summary>
        static unsafe private StackObject* CopyToStack_Fashion3Ds_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The field is read once into a local, so PushObject sees a single value even if the
            // field is later reassigned.
            var result_of_this_method = ((Server.Data.RoleData)o).Fashion3Ds;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Reading a reference value goes in two steps: StackObject.ToObject turns the entry at
        /// ptr_of_this_method into an object using the AppDomain and __mStack, and CheckCLRTypes
        /// for the MsgFashion3Ds type processes that object before the explicit cast.
        /// </summary>
        static unsafe private StackObject* AssignFromStack_Fashion3Ds_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The Type passed to CheckCLRTypes is the same type the result is cast to, so the two
            // have to be changed together if the field's type changes.
            Server.Data.MsgFashion3Ds @Fashion3Ds = (Server.Data.MsgFashion3Ds)typeof(Server.Data.MsgFashion3Ds).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.RoleData)o).Fashion3Ds = @Fashion3Ds;
            // The pointer is returned exactly as received, so this accessor neither pops nor
            // advances the stack itself.
            return ptr_of_this_method;
        }


        /// <summary>
        /// The Boolean is boxed on return, so whoever unboxes it has to use (bool) and not an
        /// integer type.
        /// </summary>
        static object get_IsShowTouKui_11(ref object o)
        {
            return ((Server.Data.RoleData)o).IsShowTouKui;
        }

        /// <summary>
        /// A Boolean takes one Integer entry: true is written as 1 and false as 0. The method
        /// returns __ret + 1 because exactly one StackObject was filled.
        /// </summary>
        static unsafe StackObject* CopyToStack_IsShowTouKui_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).IsShowTouKui;
            // ObjectType is set as well as Value so that the entry is tagged as an integer and not
            // left with whatever tag it held before.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// (System.Boolean)v is an unboxing conversion, so v must be a boxed bool. A null, or a
        /// boxed int such as 1, throws instead of converting.
        /// </summary>
        static void set_IsShowTouKui_11(ref object o, object v)
        {
            ((Server.Data.RoleData)o).IsShowTouKui = (System.Boolean)v;
        }

        static unsafe StackObject* AssignFromStack_IsShowTouKui_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true, so an entry holding 2 or -1 gives false.
            // This matches CopyToStack_IsShowTouKui_11, which writes only 0 or 1.
            System.Boolean @IsShowTouKui = ptr_of_this_method->Value == 1;
            ((Server.Data.RoleData)o).IsShowTouKui = @IsShowTouKui;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The List reference itself is returned, not a copy, so edits made through the result
        /// change the RoleData's list.
        /// </summary>
        static object get_equipDevelopInfos_12(ref object o)
        {
            return ((Server.Data.RoleData)o).equipDevelopInfos;
        }

        /// <summary>
        /// The list goes through PushObject like any other reference field. A null field is handed
        /// to PushObject as null.
        /// </summary>
        static unsafe StackObject* CopyToStack_equipDevelopInfos_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).equipDevelopInfos;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// List is a reference type, so a null v is stored as null. A list with a different element
        /// type, such as List&lt;object&gt;, throws InvalidCastException.
        /// </summary>
        static void set_equipDevelopInfos_12(ref object o, object v)
        {
            ((Server.Data.RoleData)o).equipDevelopInfos = (System.Collections.Generic.List<Server.Data.EquipDevelopInfo>)v;
        }

        static unsafe StackObject* AssignFromStack_equipDevelopInfos_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is called on the closed generic List<EquipDevelopInfo>, which is the
            // same type used in the cast that follows.
            System.Collections.Generic.List<Server.Data.EquipDevelopInfo> @equipDevelopInfos = (System.Collections.Generic.List<Server.Data.EquipDevelopInfo>)typeof(System.Collections.Generic.List<Server.Data.EquipDevelopInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).equipDevelopInfos = @equipDevelopInfos;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the PinchData value boxed as object for the generic getter path.
        /// </summary>
        static object get_PinchValue_13(ref object o)
        {
            return ((Server.Data.RoleData)o).PinchValue;
        }

        /// <summary>
        /// PinchData is pushed through PushObject and not as an Integer entry, which puts it in the
        /// same group as the other class-typed fields in this file.
        /// </summary>
        static unsafe StackObject* CopyToStack_PinchValue_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).PinchValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts only a PinchData or something convertible to it; any other object
        /// throws InvalidCastException.
        /// </summary>
        static void set_PinchValue_13(ref object o, object v)
        {
            ((Server.Data.RoleData)o).PinchValue = (Server.Data.PinchData)v;
        }

        static unsafe StackObject* AssignFromStack_PinchValue_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject, then CheckCLRTypes, then the cast: this is the same three-step read used
            // for every non-primitive field here.
            Server.Data.PinchData @PinchValue = (Server.Data.PinchData)typeof(Server.Data.PinchData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).PinchValue = @PinchValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Int32 is boxed, so for example 7 comes back as a boxed int that set_ServerID_14 can
        /// take back unchanged.
        /// </summary>
        static object get_ServerID_14(ref object o)
        {
            return ((Server.Data.RoleData)o).ServerID;
        }

        /// <summary>
        /// An Int32 fits StackObject.Value directly, so no conversion is needed: a ServerID of 1001
        /// is stored as Value 1001 tagged Integer.
        /// </summary>
        static unsafe StackObject* CopyToStack_ServerID_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).ServerID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed Int32 exactly. A boxed long or short holding the same number
        /// throws InvalidCastException.
        /// </summary>
        static void set_ServerID_14(ref object o, object v)
        {
            ((Server.Data.RoleData)o).ServerID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_ServerID_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as the Int32 without looking at ObjectType, so the entry has to
            // already hold an integer for the result to mean anything.
            System.Int32 @ServerID = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).ServerID = @ServerID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the live BuffDataList reference, so the caller shares the list with the
        /// RoleData.
        /// </summary>
        static object get_BuffDataList_15(ref object o)
        {
            return ((Server.Data.RoleData)o).BuffDataList;
        }

        static unsafe StackObject* CopyToStack_BuffDataList_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // A single read of the field feeds PushObject, exactly as for equipDevelopInfos.
            var result_of_this_method = ((Server.Data.RoleData)o).BuffDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears the list field, since the cast target is a reference type.
        /// </summary>
        static void set_BuffDataList_15(ref object o, object v)
        {
            ((Server.Data.RoleData)o).BuffDataList = (System.Collections.Generic.List<Server.Data.BuffData>)v;
        }

        static unsafe StackObject* AssignFromStack_BuffDataList_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The element type BuffData is part of the checked type, so a list of another element
            // type does not pass the cast.
            System.Collections.Generic.List<Server.Data.BuffData> @BuffDataList = (System.Collections.Generic.List<Server.Data.BuffData>)typeof(System.Collections.Generic.List<Server.Data.BuffData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).BuffDataList = @BuffDataList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Dictionary&lt;int, int&gt; itself, so adding entries through it changes the
        /// RoleData.
        /// </summary>
        static object get_BHSkillLevelUp_16(ref object o)
        {
            return ((Server.Data.RoleData)o).BHSkillLevelUp;
        }

        static unsafe StackObject* CopyToStack_BHSkillLevelUp_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).BHSkillLevelUp;
            // The dictionary is pushed as an object through PushObject, not spread into integer
            // entries.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A Dictionary with other key or value types, such as Dictionary&lt;int, long&gt;, throws
        /// InvalidCastException, while null is accepted.
        /// </summary>
        static void set_BHSkillLevelUp_16(ref object o, object v)
        {
            ((Server.Data.RoleData)o).BHSkillLevelUp = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }

        static unsafe StackObject* AssignFromStack_BHSkillLevelUp_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The closed generic Dictionary<int, int> is the Type handed to CheckCLRTypes and also
            // the cast target.
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> @BHSkillLevelUp = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).BHSkillLevelUp = @BHSkillLevelUp;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Int64 comes back boxed as a long, so it must be unboxed as long and not as int.
        /// </summary>
        static object get_BuffStatus_17(ref object o)
        {
            return ((Server.Data.RoleData)o).BuffStatus;
        }

        /// <summary>
        /// This setter unboxes to Int64, so a boxed Int32 of 5 throws even though 5 fits in a long.
        /// Callers must box a long such as 5L.
        /// </summary>
        static void set_BuffStatus_17(ref object o, object v)
        {
            ((Server.Data.RoleData)o).BuffStatus = (System.Int64)v;
        }

        /// <summary>
        /// Boxed Int32 read used by the generic getter path.
        /// </summary>
        static object get_SchoolID_18(ref object o)
        {
            return ((Server.Data.RoleData)o).SchoolID;
        }

        /// <summary>
        /// This is the same direct Integer write as ServerID: one entry is filled, so the method
        /// returns __ret + 1.
        /// </summary>
        static unsafe StackObject* CopyToStack_SchoolID_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).SchoolID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 unboxes here; a boxed long of the same value throws.
        /// </summary>
        static void set_SchoolID_18(ref object o, object v)
        {
            ((Server.Data.RoleData)o).SchoolID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_SchoolID_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw Value is copied into the field with no range or tag check.
            System.Int32 @SchoolID = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).SchoolID = @SchoolID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns CombatForce boxed as Int32.
        /// </summary>
        static object get_CombatForce_19(ref object o)
        {
            return ((Server.Data.RoleData)o).CombatForce;
        }

        /// <summary>
        /// No range check is made, so a negative CombatForce such as -3 is pushed as Value -3
        /// unchanged.
        /// </summary>
        static unsafe StackObject* CopyToStack_CombatForce_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).CombatForce;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires an Int32 exactly.
        /// </summary>
        static void set_CombatForce_19(ref object o, object v)
        {
            ((Server.Data.RoleData)o).CombatForce = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_CombatForce_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Whatever integer sits in Value is stored, including 0 or a negative number.
            System.Int32 @CombatForce = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).CombatForce = @CombatForce;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the PlayerSysSettingData reference held by the role.
        /// </summary>
        static object get_sysSettingData_20(ref object o)
        {
            return ((Server.Data.RoleData)o).sysSettingData;
        }

        static unsafe StackObject* CopyToStack_sysSettingData_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).sysSettingData;
            // Goes through PushObject, like every class-typed field in this file.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// An object that is not a PlayerSysSettingData throws InvalidCastException here.
        /// </summary>
        static void set_sysSettingData_20(ref object o, object v)
        {
            ((Server.Data.RoleData)o).sysSettingData = (Server.Data.PlayerSysSettingData)v;
        }

        static unsafe StackObject* AssignFromStack_sysSettingData_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The entry is turned into an object, checked against PlayerSysSettingData, and then
            // cast.
            Server.Data.PlayerSysSettingData @sysSettingData = (Server.Data.PlayerSysSettingData)typeof(Server.Data.PlayerSysSettingData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).sysSettingData = @sysSettingData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Boolean is boxed on return.
        /// </summary>
        static object get_isShowShiZhuang_21(ref object o)
        {
            return ((Server.Data.RoleData)o).isShowShiZhuang;
        }

        static unsafe StackObject* CopyToStack_isShowShiZhuang_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).isShowShiZhuang;
            // This uses the same 1/0 encoding as IsShowTouKui, so the two Boolean fields
            // round-trip the same way through the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// An unboxing cast: only a boxed bool is accepted, and null throws.
        /// </summary>
        static void set_isShowShiZhuang_21(ref object o, object v)
        {
            ((Server.Data.RoleData)o).isShowShiZhuang = (System.Boolean)v;
        }

        static unsafe StackObject* AssignFromStack_isShowShiZhuang_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A Value of 1 gives true; 0, or any other number such as 2, gives false.
            System.Boolean @isShowShiZhuang = ptr_of_this_method->Value == 1;
            ((Server.Data.RoleData)o).isShowShiZhuang = @isShowShiZhuang;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns CompletedMainTaskID boxed as Int32.
        /// </summary>
        static object get_CompletedMainTaskID_22(ref object o)
        {
            return ((Server.Data.RoleData)o).CompletedMainTaskID;
        }

        /// <summary>
        /// The Int32 is copied straight into Value with the Integer tag, so one entry is used.
        /// </summary>
        static unsafe StackObject* CopyToStack_CompletedMainTaskID_22(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).CompletedMainTaskID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// A boxed long holding the same number still throws, because unboxing requires an exact
        /// Int32.
        /// </summary>
        static void set_CompletedMainTaskID_22(ref object o, object v)
        {
            ((Server.Data.RoleData)o).CompletedMainTaskID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_CompletedMainTaskID_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The field takes the entry's Value as it is.
            System.Int32 @CompletedMainTaskID = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).CompletedMainTaskID = @CompletedMainTaskID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the FuBenSystemData reference itself.
        /// </summary>
        static object get_FuBenDatas_23(ref object o)
        {
            return ((Server.Data.RoleData)o).FuBenDatas;
        }

        static unsafe StackObject* CopyToStack_FuBenDatas_23(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).FuBenDatas;
            // A reference field, so the value is pushed through PushObject with __mStack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// InvalidCastException is thrown for any object that is not a FuBenSystemData.
        /// </summary>
        static void set_FuBenDatas_23(ref object o, object v)
        {
            ((Server.Data.RoleData)o).FuBenDatas = (Server.Data.FuBenSystemData)v;
        }

        static unsafe StackObject* AssignFromStack_FuBenDatas_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The conversion order is ToObject, then CheckCLRTypes, then the cast, the same as the
            // other reference fields.
            Server.Data.FuBenSystemData @FuBenDatas = (Server.Data.FuBenSystemData)typeof(Server.Data.FuBenSystemData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).FuBenDatas = @FuBenDatas;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns ZoneID boxed as Int32.
        /// </summary>
        static object get_ZoneID_24(ref object o)
        {
            return ((Server.Data.RoleData)o).ZoneID;
        }

        /// <summary>
        /// A ZoneID of 3 is written as Value 3 with the Integer tag, and the method returns __ret +
        /// 1.
        /// </summary>
        static unsafe StackObject* CopyToStack_ZoneID_24(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).ZoneID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires an Int32 exactly.
        /// </summary>
        static void set_ZoneID_24(ref object o, object v)
        {
            ((Server.Data.RoleData)o).ZoneID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_ZoneID_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as an Int32 with no check of ObjectType.
            System.Int32 @ZoneID = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).ZoneID = @ZoneID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns MapInstID boxed as Int32.
        /// </summary>
        static object get_MapInstID_25(ref object o)
        {
            return ((Server.Data.RoleData)o).MapInstID;
        }

        /// <summary>
        /// This is the same single-entry Integer write used for ServerID and ZoneID.
        /// </summary>
        static unsafe StackObject* CopyToStack_MapInstID_25(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).MapInstID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32, or the cast throws.
        /// </summary>
        static void set_MapInstID_25(ref object o, object v)
        {
            ((Server.Data.RoleData)o).MapInstID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_MapInstID_25(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Whatever integer the entry holds is stored, with no validation.
            System.Int32 @MapInstID = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).MapInstID = @MapInstID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Int64 is boxed as long on return.
        /// </summary>
        static object get_BindNpcID_26(ref object o)
        {
            return ((Server.Data.RoleData)o).BindNpcID;
        }

        /// <summary>
        /// BindNpcID is an Int64, so v must box a long. A boxed int such as 42 throws, while 42L is
        /// accepted.
        /// </summary>
        static void set_BindNpcID_26(ref object o, object v)
        {
            ((Server.Data.RoleData)o).BindNpcID = (System.Int64)v;
        }

        /// <summary>
        /// Returns the WingData held by the role.
        /// </summary>
        static object get_MyWingData_27(ref object o)
        {
            return ((Server.Data.RoleData)o).MyWingData;
        }

        static unsafe StackObject* CopyToStack_MyWingData_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).MyWingData;
            // WingData is pushed as an object through PushObject.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// An object of any other type throws InvalidCastException.
        /// </summary>
        static void set_MyWingData_27(ref object o, object v)
        {
            ((Server.Data.RoleData)o).MyWingData = (Server.Data.WingData)v;
        }

        static unsafe StackObject* AssignFromStack_MyWingData_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The entry is converted with ToObject and checked against WingData before the cast.
            Server.Data.WingData @MyWingData = (Server.Data.WingData)typeof(Server.Data.WingData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).MyWingData = @MyWingData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the live Dictionary&lt;int, GoodsData&gt;, so changes made through it reach the
        /// RoleData.
        /// </summary>
        static object get_WingSkillItems_28(ref object o)
        {
            return ((Server.Data.RoleData)o).WingSkillItems;
        }

        static unsafe StackObject* CopyToStack_WingSkillItems_28(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).WingSkillItems;
            // The whole dictionary is pushed as one object through PushObject.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast checks both generic arguments, so a Dictionary&lt;int, object&gt; is rejected
        /// even if every value in it is a GoodsData.
        /// </summary>
        static void set_WingSkillItems_28(ref object o, object v)
        {
            ((Server.Data.RoleData)o).WingSkillItems = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.GoodsData>)v;
        }

        static unsafe StackObject* AssignFromStack_WingSkillItems_28(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is given the exact closed type Dictionary<int, GoodsData>.
            System.Collections.Generic.Dictionary<System.Int32, Server.Data.GoodsData> @WingSkillItems = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.GoodsData>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).WingSkillItems = @WingSkillItems;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ShengQiData value held by the role.
        /// </summary>
        static object get_shengQiData_29(ref object o)
        {
            return ((Server.Data.RoleData)o).shengQiData;
        }

        static unsafe StackObject* CopyToStack_shengQiData_29(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).shengQiData;
            // Pushed through PushObject like the other class-typed fields.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A non-ShengQiData object throws InvalidCastException.
        /// </summary>
        static void set_shengQiData_29(ref object o, object v)
        {
            ((Server.Data.RoleData)o).shengQiData = (Server.Data.ShengQiData)v;
        }

        static unsafe StackObject* AssignFromStack_shengQiData_29(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The read order is ToObject, then CheckCLRTypes for ShengQiData, then the explicit
            // cast.
            Server.Data.ShengQiData @shengQiData = (Server.Data.ShengQiData)typeof(Server.Data.ShengQiData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).shengQiData = @shengQiData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The field's declared type is InfluenceData, and that is the type used by the setter cast
        /// and by CheckCLRTypes below.
        /// </summary>
        static object get_PrestigeData_30(ref object o)
        {
            return ((Server.Data.RoleData)o).PrestigeData;
        }

        static unsafe StackObject* CopyToStack_PrestigeData_30(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).PrestigeData;
            // The InfluenceData value goes through PushObject.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast targets InfluenceData, so an object of any other type throws.
        /// </summary>
        static void set_PrestigeData_30(ref object o, object v)
        {
            ((Server.Data.RoleData)o).PrestigeData = (Server.Data.InfluenceData)v;
        }

        static unsafe StackObject* AssignFromStack_PrestigeData_30(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The Type given to CheckCLRTypes is InfluenceData, matching the field's declared
            // type.
            Server.Data.InfluenceData @PrestigeData = (Server.Data.InfluenceData)typeof(Server.Data.InfluenceData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).PrestigeData = @PrestigeData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The string reference is returned as it is, and a null field comes back as null.
        /// </summary>
        static object get_KaiFuStartDay_31(ref object o)
        {
            return ((Server.Data.RoleData)o).KaiFuStartDay;
        }

        static unsafe StackObject* CopyToStack_KaiFuStartDay_31(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).KaiFuStartDay;
            // A string is a reference type, so it is pushed through PushObject and not through an
            // Integer entry.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is a reference cast, so null clears the field; any object that is not a string
        /// throws InvalidCastException.
        /// </summary>
        static void set_KaiFuStartDay_31(ref object o, object v)
        {
            ((Server.Data.RoleData)o).KaiFuStartDay = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_KaiFuStartDay_31(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The entry becomes an object through ToObject, passes through CheckCLRTypes for
            // System.String, and is then cast to string.
            System.String @KaiFuStartDay = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).KaiFuStartDay = @KaiFuStartDay;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the headIconURL string reference, which may be null.
        /// </summary>
        static object get_headIconURL_32(ref object o)
        {
            return ((Server.Data.RoleData)o).headIconURL;
        }

        /// <summary>
        /// The string is pushed through PushObject in the same way as KaiFuStartDay.
        /// </summary>
        static unsafe StackObject* CopyToStack_headIconURL_32(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).headIconURL;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v stores null; a non-string object throws InvalidCastException.
        /// </summary>
        static void set_headIconURL_32(ref object o, object v)
        {
            ((Server.Data.RoleData)o).headIconURL = (System.String)v;
        }
    }
}
