/*
 * Lets scripts run by the ILRuntime interpreter call CampData.CanDonate and read or write eight
 * public CampData fields through direct calls on the host object. Register must run against the
 * AppDomain before script code uses these members. It looks up each member and passes the matching
 * static handlers to the domain. Each field gets four handlers: a getter and setter that work with
 * boxed values, and a CopyToStack/AssignFromStack pair that moves the value between the field and
 * an interpreter stack slot. Bool and int values travel in a slot's Value with ObjectType Integer,
 * while the list field goes through the managed object stack __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members; the unsafe modifier is needed because the stack handlers read and
    /// write raw StackObject pointers.
    /// </summary>
    unsafe class AldaRix_GameLogic_CampData_Binding
    {
        /// <summary>
        /// Each lookup result is passed to the domain as it is. The numeric suffix on each field's
        /// handlers follows the order in which the fields are registered here, from isShowModel (0)
        /// to IsFullLevel (7).
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of the lookups, so only public static or
            // instance members declared on CampData itself can match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.CampData);
            // An empty argument array makes GetMethod pick the parameterless CanDonate overload.
            args = new Type[]{};
            method = type.GetMethod("CanDonate", flag, null, args, null);
            // Script calls to CanDonate are routed to CanDonate_0 rather than invoked through the
            // method object.
            app.RegisterCLRMethodRedirection(method, CanDonate_0);

            // The getter and setter exchange boxed objects, while the binding pair works directly
            // on interpreter stack slots; every field below gets all four registrations.
            field = type.GetField("isShowModel", flag);
            app.RegisterCLRFieldGetter(field, get_isShowModel_0);
            app.RegisterCLRFieldSetter(field, set_isShowModel_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_isShowModel_0, AssignFromStack_isShowModel_0);
            field = type.GetField("isOpened", flag);
            app.RegisterCLRFieldGetter(field, get_isOpened_1);
            app.RegisterCLRFieldSetter(field, set_isOpened_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_isOpened_1, AssignFromStack_isOpened_1);
            field = type.GetField("isUnlocked", flag);
            app.RegisterCLRFieldGetter(field, get_isUnlocked_2);
            app.RegisterCLRFieldSetter(field, set_isUnlocked_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_isUnlocked_2, AssignFromStack_isUnlocked_2);
            field = type.GetField("InfluenceUpgradeId", flag);
            app.RegisterCLRFieldGetter(field, get_InfluenceUpgradeId_3);
            app.RegisterCLRFieldSetter(field, set_InfluenceUpgradeId_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_InfluenceUpgradeId_3, AssignFromStack_InfluenceUpgradeId_3);
            field = type.GetField("currentExperience", flag);
            app.RegisterCLRFieldGetter(field, get_currentExperience_4);
            app.RegisterCLRFieldSetter(field, set_currentExperience_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_currentExperience_4, AssignFromStack_currentExperience_4);
            field = type.GetField("InfluenceId", flag);
            app.RegisterCLRFieldGetter(field, get_InfluenceId_5);
            app.RegisterCLRFieldSetter(field, set_InfluenceId_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_InfluenceId_5, AssignFromStack_InfluenceId_5);
            // throneDataList is the only reference-typed field here, so its stack handlers go
            // through __mStack instead of the slot's Value.
            field = type.GetField("throneDataList", flag);
            app.RegisterCLRFieldGetter(field, get_throneDataList_6);
            app.RegisterCLRFieldSetter(field, set_throneDataList_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_throneDataList_6, AssignFromStack_throneDataList_6);
            field = type.GetField("IsFullLevel", flag);
            app.RegisterCLRFieldGetter(field, get_IsFullLevel_7);
            app.RegisterCLRFieldSetter(field, set_IsFullLevel_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsFullLevel_7, AssignFromStack_IsFullLevel_7);
            
        }

        /// <summary>
        /// The instance is the single stack argument at __esp - 1, and the bool result overwrites
        /// that same slot. The call therefore consumes one slot and produces one, and the returned
        /// __ret + 1 becomes the new stack top. isNewObj is not read.
        /// </summary>
        static StackObject* CanDonate_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.Boolean CanDonate()
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot to the object it refers to, using __mStack for managed
            // references, and CheckCLRTypes converts it to the CLR type before the cast.
            global::AldaRix.GameLogic.CampData instance_of_this_method = (global::AldaRix.GameLogic.CampData)typeof(global::AldaRix.GameLogic.CampData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before it is reused for the result, so the reference it held is
            // released first.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CanDonate();

            // Bools are stored as integers: true becomes 1 and false becomes 0. For example, when
            // CanDonate returns true, the slot holds ObjectType Integer and Value 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// The field is returned as object, so a bool or int value is boxed on each read.
        /// </summary>
        static object get_isShowModel_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.CampData)o).isShowModel;
        }

        /// <summary>
        /// Writes the field into the slot at __ret and returns the next slot, which becomes the new
        /// stack top.
        /// </summary>
        static StackObject* CopyToStack_isShowModel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CampData)o).isShowModel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast throws if v is not a boxed Boolean.
        /// </summary>
        static void set_isShowModel_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CampData)o).isShowModel = (System.Boolean)v;
        }

        /// <summary>
        /// Only a Value of exactly 1 is read as true; any other number, including 2, sets the field
        /// to false. The slot is neither freed nor moved, and its pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_isShowModel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @isShowModel = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.CampData)o).isShowModel = @isShowModel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// isOpened uses the same bool handling as isShowModel: boxed on read and unboxed as
        /// Boolean on write.
        /// </summary>
        static object get_isOpened_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.CampData)o).isOpened;
        }

        static StackObject* CopyToStack_isOpened_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Encoded as 1 or 0 in the same way as the CanDonate result.
            var result_of_this_method = ((global::AldaRix.GameLogic.CampData)o).isOpened;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_isOpened_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CampData)o).isOpened = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isOpened_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A slot holding 0 or any value other than 1 clears isOpened.
            System.Boolean @isOpened = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.CampData)o).isOpened = @isOpened;
            return ptr_of_this_method;
        }

        static object get_isUnlocked_2(ref object o)
        {
            // isUnlocked follows the same bool pattern, including the exact-1 rule on assignment.
            return ((global::AldaRix.GameLogic.CampData)o).isUnlocked;
        }

        static StackObject* CopyToStack_isUnlocked_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CampData)o).isUnlocked;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_isUnlocked_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CampData)o).isUnlocked = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isUnlocked_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @isUnlocked = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.CampData)o).isUnlocked = @isUnlocked;
            return ptr_of_this_method;
        }

        static object get_InfluenceUpgradeId_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.CampData)o).InfluenceUpgradeId;
        }

        static StackObject* CopyToStack_InfluenceUpgradeId_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Int32 fields are copied into Value unchanged. For example, an InfluenceUpgradeId of
            // 42 leaves a slot with ObjectType Integer and Value 42.
            var result_of_this_method = ((global::AldaRix.GameLogic.CampData)o).InfluenceUpgradeId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs v to be a boxed Int32 exactly; a boxed long or short throws even when its
        /// number would fit.
        /// </summary>
        static void set_InfluenceUpgradeId_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CampData)o).InfluenceUpgradeId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_InfluenceUpgradeId_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken without checking the slot's ObjectType, so whatever integer the slot
            // holds is stored.
            System.Int32 @InfluenceUpgradeId = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.CampData)o).InfluenceUpgradeId = @InfluenceUpgradeId;
            return ptr_of_this_method;
        }

        static object get_currentExperience_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.CampData)o).currentExperience;
        }

        static StackObject* CopyToStack_currentExperience_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // currentExperience is copied the same way as InfluenceUpgradeId; negative numbers
            // pass through unchanged.
            var result_of_this_method = ((global::AldaRix.GameLogic.CampData)o).currentExperience;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_currentExperience_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CampData)o).currentExperience = (System.Int32)v;
        }

        static StackObject* AssignFromStack_currentExperience_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's integer is stored directly, with no range check on the experience amount.
            System.Int32 @currentExperience = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.CampData)o).currentExperience = @currentExperience;
            return ptr_of_this_method;
        }

        static object get_InfluenceId_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.CampData)o).InfluenceId;
        }

        static StackObject* CopyToStack_InfluenceId_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // InfluenceId also travels as a plain Int32 in Value.
            var result_of_this_method = ((global::AldaRix.GameLogic.CampData)o).InfluenceId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_InfluenceId_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CampData)o).InfluenceId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_InfluenceId_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Read straight from Value, as with the other int fields.
            System.Int32 @InfluenceId = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.CampData)o).InfluenceId = @InfluenceId;
            return ptr_of_this_method;
        }

        static object get_throneDataList_6(ref object o)
        {
            // Returns the list reference itself, so changes made through it show up in the
            // CampData instance.
            return ((global::AldaRix.GameLogic.CampData)o).throneDataList;
        }

        static StackObject* CopyToStack_throneDataList_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CampData)o).throneDataList;
            // PushObject places the list reference on the managed stack __mStack and writes the
            // slot at __ret to refer to it. The false flag marks the value as not boxed, and the
            // returned pointer is the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_throneDataList_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CampData)o).throneDataList = (System.Collections.Generic.List<global::AldaRix.GameLogic.ThroneData>)v;
        }

        static StackObject* AssignFromStack_throneDataList_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The reference is resolved from the managed stack by ToObject and converted by
            // CheckCLRTypes before the cast. As in the other assign handlers, the slot is left in
            // place and its pointer is returned.
            System.Collections.Generic.List<global::AldaRix.GameLogic.ThroneData> @throneDataList = (System.Collections.Generic.List<global::AldaRix.GameLogic.ThroneData>)typeof(System.Collections.Generic.List<global::AldaRix.GameLogic.ThroneData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            
            ((global::AldaRix.GameLogic.CampData)o).throneDataList = @throneDataList;
            return ptr_of_this_method;
        }

        static object get_IsFullLevel_7(ref object o)
        {
            // IsFullLevel is a bool field and is handled like isShowModel.
            return ((global::AldaRix.GameLogic.CampData)o).IsFullLevel;
        }

        static StackObject* CopyToStack_IsFullLevel_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Written to the slot as 1 for true and 0 for false.
            var result_of_this_method = ((global::AldaRix.GameLogic.CampData)o).IsFullLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsFullLevel_7(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CampData)o).IsFullLevel = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsFullLevel_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with the other bools, only a Value of exactly 1 sets IsFullLevel to true.
            System.Boolean @IsFullLevel = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.CampData)o).IsFullLevel = @IsFullLevel;
            return ptr_of_this_method;
        }


    }
}
