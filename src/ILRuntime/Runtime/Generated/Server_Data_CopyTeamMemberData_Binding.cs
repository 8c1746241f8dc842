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
    unsafe partial class Server_Data_CopyTeamMemberData_Binding
    {
        /// <summary>
        /// Hands every bound member of CopyTeamMemberData to app together with its stub. Each
        /// member is found by name and exact signature. Interpreted code touching these members
        /// after this call lands in the stubs below instead of a reflective Invoke or field access.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on CopyTeamMemberData itself,
            // and Public leaves out non-public ones. A field moved to a base class, or made
            // non-public, would no longer be found by the GetField calls below.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // Every GetMethod, GetField and GetConstructor call below runs against this one CLR
            // type.
            Type type = typeof(global::Server.Data.CopyTeamMemberData);
            args = new Type[]{};
            // The empty args array matches only the overload with no parameters, which is the
            // compiled getter of the RoleName property.
            method = type.GetMethod("get_RoleName", flag, null, args, null);
            // After this registration, interpreted calls to the getter are routed to
            // get_RoleName_0, which receives the interpreter and its stack pointer rather than a
            // reflected argument array.
            app.RegisterCLRMethodRedirection(method, get_RoleName_0);
            // args is rebuilt before each lookup; a single string parameter selects the RoleName
            // setter and no other overload.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_RoleName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_RoleName_1);

            // Each field below gets three registrations: a boxed getter, a boxed setter, and a
            // binding pair that copies between the field and an interpreter stack slot. The
            // numeric suffix on the stub names is the field's index in this list.
            field = type.GetField("RoleID", flag);
            // The boxed getter and setter take the target and the value as object, so int, long
            // and bool values are boxed on every call.
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            // The binding pair is the boxing-free path for int and bool fields. CopyToStack goes
            // from the field to a slot, and AssignFromStack goes from a slot to the field.
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("OnlineState", flag);
            app.RegisterCLRFieldGetter(field, get_OnlineState_1);
            app.RegisterCLRFieldSetter(field, set_OnlineState_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnlineState_1, AssignFromStack_OnlineState_1);
            field = type.GetField("MapCode", flag);
            app.RegisterCLRFieldGetter(field, get_MapCode_2);
            app.RegisterCLRFieldSetter(field, set_MapCode_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapCode_2, AssignFromStack_MapCode_2);
            field = type.GetField("MapInstanceID", flag);
            app.RegisterCLRFieldGetter(field, get_MapInstanceID_3);
            app.RegisterCLRFieldSetter(field, set_MapInstanceID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapInstanceID_3, AssignFromStack_MapInstanceID_3);
            // NewCurrentLifeV is a long field. Its CopyToStack/AssignFromStack pair is the one
            // defined near the end of the file and goes through PushObject and CheckCLRTypes
            // rather than the int Value field.
            field = type.GetField("NewCurrentLifeV", flag);
            app.RegisterCLRFieldGetter(field, get_NewCurrentLifeV_4);
            app.RegisterCLRFieldSetter(field, set_NewCurrentLifeV_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewCurrentLifeV_4, AssignFromStack_NewCurrentLifeV_4);
            field = type.GetField("PosX", flag);
            app.RegisterCLRFieldGetter(field, get_PosX_5);
            app.RegisterCLRFieldSetter(field, set_PosX_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosX_5, AssignFromStack_PosX_5);
            field = type.GetField("PosY", flag);
            app.RegisterCLRFieldGetter(field, get_PosY_6);
            app.RegisterCLRFieldSetter(field, set_PosY_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosY_6, AssignFromStack_PosY_6);
            field = type.GetField("RoleSex", flag);
            app.RegisterCLRFieldGetter(field, get_RoleSex_7);
            app.RegisterCLRFieldSetter(field, set_RoleSex_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleSex_7, AssignFromStack_RoleSex_7);
            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_8);
            app.RegisterCLRFieldSetter(field, set_Level_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_8, AssignFromStack_Level_8);
            field = type.GetField("Occupation", flag);
            app.RegisterCLRFieldGetter(field, get_Occupation_9);
            app.RegisterCLRFieldSetter(field, set_Occupation_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_Occupation_9, AssignFromStack_Occupation_9);
            field = type.GetField("NewMaxLifeV", flag);
            app.RegisterCLRFieldGetter(field, get_NewMaxLifeV_10);
            app.RegisterCLRFieldSetter(field, set_NewMaxLifeV_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewMaxLifeV_10, AssignFromStack_NewMaxLifeV_10);
            field = type.GetField("CombatForce", flag);
            app.RegisterCLRFieldGetter(field, get_CombatForce_11);
            app.RegisterCLRFieldSetter(field, set_CombatForce_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_CombatForce_11, AssignFromStack_CombatForce_11);
            field = type.GetField("ChangeLifeLev", flag);
            app.RegisterCLRFieldGetter(field, get_ChangeLifeLev_12);
            app.RegisterCLRFieldSetter(field, set_ChangeLifeLev_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChangeLifeLev_12, AssignFromStack_ChangeLifeLev_12);
            // IsReady is a bool field. Its stubs reuse the Integer slot encoding, storing true as
            // 1 and false as 0.
            field = type.GetField("IsReady", flag);
            app.RegisterCLRFieldGetter(field, get_IsReady_13);
            app.RegisterCLRFieldSetter(field, set_IsReady_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsReady_13, AssignFromStack_IsReady_13);
            field = type.GetField("ServerId", flag);
            app.RegisterCLRFieldGetter(field, get_ServerId_14);
            app.RegisterCLRFieldSetter(field, set_ServerId_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerId_14, AssignFromStack_ServerId_14);
            field = type.GetField("SchoolId", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolId_15);
            app.RegisterCLRFieldSetter(field, set_SchoolId_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolId_15, AssignFromStack_SchoolId_15);
            field = type.GetField("VipLv", flag);
            app.RegisterCLRFieldGetter(field, get_VipLv_16);
            app.RegisterCLRFieldSetter(field, set_VipLv_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_VipLv_16, AssignFromStack_VipLv_16);
            // OpenID is a string field. Its stubs pass the reference through PushObject and
            // ToObject instead of Value, because a reference cannot live in the int Value field.
            field = type.GetField("OpenID", flag);
            app.RegisterCLRFieldGetter(field, get_OpenID_17);
            app.RegisterCLRFieldSetter(field, set_OpenID_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_OpenID_17, AssignFromStack_OpenID_17);
            field = type.GetField("HeadIconURL", flag);
            app.RegisterCLRFieldGetter(field, get_HeadIconURL_18);
            app.RegisterCLRFieldSetter(field, set_HeadIconURL_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeadIconURL_18, AssignFromStack_HeadIconURL_18);
            field = type.GetField("FollowRole", flag);
            app.RegisterCLRFieldGetter(field, get_FollowRole_19);
            app.RegisterCLRFieldSetter(field, set_FollowRole_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_FollowRole_19, AssignFromStack_FollowRole_19);
            field = type.GetField("MemberType", flag);
            app.RegisterCLRFieldGetter(field, get_MemberType_20);
            app.RegisterCLRFieldSetter(field, set_MemberType_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_MemberType_20, AssignFromStack_MemberType_20);
            field = type.GetField("YueLi", flag);
            app.RegisterCLRFieldGetter(field, get_YueLi_21);
            app.RegisterCLRFieldSetter(field, set_YueLi_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_YueLi_21, AssignFromStack_YueLi_21);
            field = type.GetField("BHName", flag);
            app.RegisterCLRFieldGetter(field, get_BHName_22);
            app.RegisterCLRFieldSetter(field, set_BHName_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHName_22, AssignFromStack_BHName_22);
            field = type.GetField("AssistFight", flag);
            app.RegisterCLRFieldGetter(field, get_AssistFight_23);
            app.RegisterCLRFieldSetter(field, set_AssistFight_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_AssistFight_23, AssignFromStack_AssistFight_23);
            field = type.GetField("FightTitleID", flag);
            app.RegisterCLRFieldGetter(field, get_FightTitleID_24);
            app.RegisterCLRFieldSetter(field, set_FightTitleID_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_FightTitleID_24, AssignFromStack_FightTitleID_24);
            field = type.GetField("BHID", flag);
            app.RegisterCLRFieldGetter(field, get_BHID_25);
            app.RegisterCLRFieldSetter(field, set_BHID_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHID_25, AssignFromStack_BHID_25);
            field = type.GetField("BHZhiWu", flag);
            app.RegisterCLRFieldGetter(field, get_BHZhiWu_26);
            app.RegisterCLRFieldSetter(field, set_BHZhiWu_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHZhiWu_26, AssignFromStack_BHZhiWu_26);
            // Fashion2Data holds a Fashion2DRoleData reference. Its CopyToStack stub unwraps
            // cross-binding adaptors before pushing the value.
            field = type.GetField("Fashion2Data", flag);
            app.RegisterCLRFieldGetter(field, get_Fashion2Data_27);
            app.RegisterCLRFieldSetter(field, set_Fashion2Data_27);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion2Data_27, AssignFromStack_Fashion2Data_27);
            field = type.GetField("ReadyState", flag);
            app.RegisterCLRFieldGetter(field, get_ReadyState_28);
            app.RegisterCLRFieldSetter(field, set_ReadyState_28);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReadyState_28, AssignFromStack_ReadyState_28);
            field = type.GetField("RequestFollowRoleEndTick", flag);
            app.RegisterCLRFieldGetter(field, get_RequestFollowRoleEndTick_29);
            app.RegisterCLRFieldSetter(field, set_RequestFollowRoleEndTick_29);
            app.RegisterCLRFieldBinding(field, CopyToStack_RequestFollowRoleEndTick_29, AssignFromStack_RequestFollowRoleEndTick_29);


            args = new Type[]{};
            // GetConstructor with an empty args array finds only the public parameterless instance
            // constructor. It is registered as a method redirection, so a new CopyTeamMemberData
            // in interpreted code is created through Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// Stub for the RoleName getter. The only stack argument is the instance, and the string
        /// result is written back into that same slot.
        /// </summary>
        static StackObject* get_RoleName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and the argument slot are the same address, so the result overwrites the
            // instance. With one slot taken in and one slot given back, the stack depth ends where
            // it started.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the object held by the slot, and the cast then throws
            // InvalidCastException if that object is not a CopyTeamMemberData. A null instance
            // instead fails with NullReferenceException at the property read below.
            global::Server.Data.CopyTeamMemberData instance_of_this_method = (global::Server.Data.CopyTeamMemberData)typeof(global::Server.Data.CopyTeamMemberData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free runs only after the instance has been read out, and before PushObject writes
            // into the same slot. Freeing after the push would release the result that had just
            // been placed there.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RoleName;

            // PushObject stores the string, including null, at __ret and returns the slot after it
            // as the new top of the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stub for the RoleName setter, a void call with two stack arguments: the instance
        /// underneath and the new string on top.
        /// </summary>
        static StackObject* set_RoleName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Both argument slots are consumed and nothing is pushed, so after the call the
            // caller's top sits two slots below esp.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Arguments are read from the top down. The value was pushed last, so it sits at esp-1
            // and is taken and freed before the instance.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A null string passes through and is assigned as it is. A non-string object in the
            // slot makes the cast throw before the property is touched.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance slot is read only after the value slot has been freed. A null instance
            // throws NullReferenceException at the assignment below.
            global::Server.Data.CopyTeamMemberData instance_of_this_method = (global::Server.Data.CopyTeamMemberData)typeof(global::Server.Data.CopyTeamMemberData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RoleName = value;

            // The returned pointer is the former instance slot, now freed, which becomes the
            // caller's new top because the setter returns nothing.
            return __ret;
        }


        /// <summary>
        /// Boxed getter for the object-based access path. The long comes back boxed, so a RoleID of
        /// 12 is returned as an object holding 12L.
        /// </summary>
        static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).RoleID;
        }

        /// <summary>
        /// Unboxing requires the exact boxed type. v must be a boxed long, so a boxed int such as
        /// (object)5 throws InvalidCastException here even though 5 fits in a long.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).RoleID = (System.Int64)v;
        }

        /// <summary>
        /// Returns OnlineState boxed as an int, which allocates a new box on every call, unlike the
        /// stack pair below.
        /// </summary>
        static object get_OnlineState_1(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).OnlineState;
        }

        /// <summary>
        /// Writes OnlineState straight into the slot at __ret without boxing. The returned __ret +
        /// 1 is the next free slot, so exactly one slot is used.
        /// </summary>
        static StackObject* CopyToStack_OnlineState_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).OnlineState;
            // The slot is tagged before its payload is written. For an OnlineState of 3, the slot
            // ends up tagged Integer with Value 3.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// (System.Int32)v is an unboxing cast, so v must be a boxed int. A boxed long or short
        /// throws InvalidCastException instead of being converted.
        /// </summary>
        static void set_OnlineState_1(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).OnlineState = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int directly out of the slot's Value and assigns it to OnlineState, without
        /// going through ToObject or CheckCLRTypes.
        /// </summary>
        static StackObject* AssignFromStack_OnlineState_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as it is, without checking ObjectType, so whatever 32-bit payload the
            // slot carries becomes the new OnlineState.
            System.Int32 @OnlineState = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).OnlineState = @OnlineState;
            // The pointer is returned unchanged: this stub neither frees the slot nor moves past
            // it.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of MapCode, used where the interpreter handles the field as an object rather
        /// than through stack slots.
        /// </summary>
        static object get_MapCode_2(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).MapCode;
        }

        /// <summary>
        /// Example: a MapCode of 1001 leaves the slot at __ret tagged Integer with Value 1001, and
        /// the stub returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_MapCode_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).MapCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only an exactly boxed int is accepted here; a boxed 1001L fails the unboxing cast.
        /// </summary>
        static void set_MapCode_2(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).MapCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MapCode_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The 32-bit Value is copied without conversion, so any int from int.MinValue to
            // int.MaxValue round-trips through the slot unchanged.
            System.Int32 @MapCode = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).MapCode = @MapCode;
            return ptr_of_this_method;
        }

        static object get_MapInstanceID_3(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).MapInstanceID;
        }

        /// <summary>
        /// Value is a signed int, so a MapInstanceID of -1 is stored as Value -1 and comes back as
        /// -1 through AssignFromStack_MapInstanceID_3.
        /// </summary>
        static StackObject* CopyToStack_MapInstanceID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).MapInstanceID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MapInstanceID_3(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).MapInstanceID = (System.Int32)v;
        }

        /// <summary>
        /// Writes MapInstanceID in place from the slot. Nothing is pushed, so the returned pointer
        /// is the same one that was passed in.
        /// </summary>
        static StackObject* AssignFromStack_MapInstanceID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MapInstanceID = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).MapInstanceID = @MapInstanceID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the long NewCurrentLifeV boxed. The stack pair for this field is the
        /// PushObject-based one further down, not a direct Value write.
        /// </summary>
        static object get_NewCurrentLifeV_4(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).NewCurrentLifeV;
        }

        /// <summary>
        /// v must be a boxed long: (object)100L is accepted, while (object)100, which is a boxed
        /// int, throws on unboxing.
        /// </summary>
        static void set_NewCurrentLifeV_4(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).NewCurrentLifeV = (System.Int64)v;
        }

        static object get_PosX_5(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).PosX;
        }

        /// <summary>
        /// For a PosX of 250, the slot becomes Integer with Value 250, and the pointer one past it
        /// is returned as the new top.
        /// </summary>
        static StackObject* CopyToStack_PosX_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).PosX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Like every int setter here, this only unboxes; a boxed double such as 12.0 is not
        /// rounded but rejected with InvalidCastException.
        /// </summary>
        static void set_PosX_5(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).PosX = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PosX_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A negative coordinate such as -40 reads back as -40, because Value and PosX are both
            // signed 32-bit integers.
            System.Int32 @PosX = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).PosX = @PosX;
            return ptr_of_this_method;
        }

        static object get_PosY_6(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).PosY;
        }

        /// <summary>
        /// Uses the same one-slot Integer encoding as PosX, so a PosY value written here and read
        /// back through AssignFromStack_PosY_6 is unchanged.
        /// </summary>
        static StackObject* CopyToStack_PosY_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).PosY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PosY_6(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).PosY = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PosY_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value becomes PosY directly; there is no range check, so any int is
            // accepted.
            System.Int32 @PosY = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).PosY = @PosY;
            return ptr_of_this_method;
        }

        static object get_RoleSex_7(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).RoleSex;
        }

        static StackObject* CopyToStack_RoleSex_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // RoleSex is stored as an int in the slot, with no mapping; a RoleSex of 1 becomes
            // Value 1.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).RoleSex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed int is accepted; a boxed byte holding 1 still fails the unboxing cast.
        /// </summary>
        static void set_RoleSex_7(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).RoleSex = (System.Int32)v;
        }

        static StackObject* AssignFromStack_RoleSex_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @RoleSex = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).RoleSex = @RoleSex;
            return ptr_of_this_method;
        }

        static object get_Level_8(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).Level;
        }

        static StackObject* CopyToStack_Level_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Example: a Level of 45 is written as Integer/45 at __ret, and __ret + 1 is returned.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).Level;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Level_8(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).Level = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Level_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The Level assignment uses whatever int the slot carries, with no clamping to any
            // level range.
            System.Int32 @Level = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).Level = @Level;
            return ptr_of_this_method;
        }

        static object get_Occupation_9(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).Occupation;
        }

        static StackObject* CopyToStack_Occupation_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Occupation takes the same Integer encoding as the other int fields: one slot, with
            // the payload in Value.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).Occupation;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Occupation_9(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).Occupation = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Occupation_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reading Value directly is valid only because Occupation is an int; a field of
            // another width would need conversion here.
            System.Int32 @Occupation = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).Occupation = @Occupation;
            return ptr_of_this_method;
        }

        static object get_NewMaxLifeV_10(ref object o)
        {
            // NewMaxLifeV is a long and is returned boxed. Its stack pair is defined at the end of
            // the file and uses PushObject.
            return ((global::Server.Data.CopyTeamMemberData)o).NewMaxLifeV;
        }

        static void set_NewMaxLifeV_10(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).NewMaxLifeV = (System.Int64)v;
        }

        static object get_CombatForce_11(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).CombatForce;
        }

        static StackObject* CopyToStack_CombatForce_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // CombatForce is declared as an int, which is what lets this stub write it into the
            // 32-bit Value with no narrowing.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).CombatForce;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CombatForce_11(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).CombatForce = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CombatForce_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CombatForce is replaced wholesale by the slot's Value; the stub makes no attempt to
            // add to or accumulate the existing value.
            System.Int32 @CombatForce = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).CombatForce = @CombatForce;
            return ptr_of_this_method;
        }

        static object get_ChangeLifeLev_12(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).ChangeLifeLev;
        }

        static StackObject* CopyToStack_ChangeLifeLev_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // ChangeLifeLev fits the int Value directly, so it is copied with no boxing and uses
            // one slot.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).ChangeLifeLev;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ChangeLifeLev_12(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).ChangeLifeLev = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ChangeLifeLev_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ChangeLifeLev = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).ChangeLifeLev = @ChangeLifeLev;
            return ptr_of_this_method;
        }

        static object get_IsReady_13(ref object o)
        {
            // Returns IsReady boxed as a bool, not as the 0 or 1 that the stack pair uses.
            return ((global::Server.Data.CopyTeamMemberData)o).IsReady;
        }

        static StackObject* CopyToStack_IsReady_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).IsReady;
            __ret->ObjectType = ObjectTypes.Integer;
            // Booleans travel as Integer 1 or 0, so true becomes Value 1 and false becomes Value
            // 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed bool; a boxed int 1 does not unbox to a bool and throws
        /// InvalidCastException.
        /// </summary>
        static void set_IsReady_13(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).IsReady = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsReady_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only exactly 1 reads as true. A Value of 0 gives false, and so would 2 or -1, unlike
            // the C-style rule where any nonzero value is true.
            System.Boolean @IsReady = ptr_of_this_method->Value == 1;
            ((global::Server.Data.CopyTeamMemberData)o).IsReady = @IsReady;
            return ptr_of_this_method;
        }

        static object get_ServerId_14(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).ServerId;
        }

        static StackObject* CopyToStack_ServerId_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // ServerId is copied into Value as it is, tagged Integer, taking one slot.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).ServerId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ServerId_14(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).ServerId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ServerId_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ServerId is overwritten from the slot's Value, with no validation against any list
            // of servers.
            System.Int32 @ServerId = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).ServerId = @ServerId;
            return ptr_of_this_method;
        }

        static object get_SchoolId_15(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).SchoolId;
        }

        static StackObject* CopyToStack_SchoolId_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // SchoolId uses the shared int encoding: Integer tag, the payload in Value, and one
            // slot.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).SchoolId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SchoolId_15(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).SchoolId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SchoolId_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SchoolId = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).SchoolId = @SchoolId;
            return ptr_of_this_method;
        }

        static object get_VipLv_16(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).VipLv;
        }

        static StackObject* CopyToStack_VipLv_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // VipLv is copied into Value directly; a VipLv of 0 is stored as Value 0 and is
            // indistinguishable from an unset slot's zero.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).VipLv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_VipLv_16(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).VipLv = (System.Int32)v;
        }

        static StackObject* AssignFromStack_VipLv_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's int as the new VipLv with no range check.
            System.Int32 @VipLv = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).VipLv = @VipLv;
            return ptr_of_this_method;
        }

        static object get_OpenID_17(ref object o)
        {
            // Returns the OpenID reference itself, which may be null; no copy is made, since
            // strings are immutable.
            return ((global::Server.Data.CopyTeamMemberData)o).OpenID;
        }

        static StackObject* CopyToStack_OpenID_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).OpenID;
            // A string cannot sit in the int Value field, so the reference goes through
            // PushObject, which is also given __mStack. A null OpenID is pushed as null.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or any string. Any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_OpenID_17(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).OpenID = (System.String)v;
        }

        static StackObject* AssignFromStack_OpenID_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject retrieves the slot's object, and CheckCLRTypes adapts it for string before
            // the cast. A slot holding a non-string makes the cast throw.
            System.String @OpenID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CopyTeamMemberData)o).OpenID = @OpenID;
            // Returns the same pointer; unlike the RoleName setter stub, this one does not free
            // the slot it read.
            return ptr_of_this_method;
        }

        static object get_HeadIconURL_18(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).HeadIconURL;
        }

        static StackObject* CopyToStack_HeadIconURL_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).HeadIconURL;
            // Pushes the HeadIconURL reference, or null, through PushObject, just as the OpenID
            // stub does.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HeadIconURL_18(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).HeadIconURL = (System.String)v;
        }

        static StackObject* AssignFromStack_HeadIconURL_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // HeadIconURL is replaced with whatever string the slot holds, including null.
            System.String @HeadIconURL = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CopyTeamMemberData)o).HeadIconURL = @HeadIconURL;
            return ptr_of_this_method;
        }

        static object get_FollowRole_19(ref object o)
        {
            // FollowRole is a long and is returned boxed; its stack pair is one of the
            // PushObject-based ones at the end of the file.
            return ((global::Server.Data.CopyTeamMemberData)o).FollowRole;
        }

        /// <summary>
        /// Unboxing to Int64 needs a boxed long; a boxed int role identifier throws here.
        /// </summary>
        static void set_FollowRole_19(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).FollowRole = (System.Int64)v;
        }

        static object get_MemberType_20(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).MemberType;
        }

        static StackObject* CopyToStack_MemberType_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // MemberType is encoded as a plain int in Value, with one slot consumed.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).MemberType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MemberType_20(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).MemberType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MemberType_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // MemberType takes the slot's Value directly; no check limits it to particular member
            // kinds.
            System.Int32 @MemberType = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).MemberType = @MemberType;
            return ptr_of_this_method;
        }

        static object get_YueLi_21(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).YueLi;
        }

        static StackObject* CopyToStack_YueLi_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // YueLi is copied into Value under the Integer tag; the returned __ret + 1 is the next
            // free slot.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).YueLi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_YueLi_21(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).YueLi = (System.Int32)v;
        }

        static StackObject* AssignFromStack_YueLi_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // YueLi is assigned from the slot's 32-bit Value without conversion.
            System.Int32 @YueLi = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).YueLi = @YueLi;
            return ptr_of_this_method;
        }

        static object get_BHName_22(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).BHName;
        }

        static StackObject* CopyToStack_BHName_22(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // BHName is a string, so it goes through PushObject rather than Value; a null BHName
            // is pushed as null.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).BHName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_BHName_22(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).BHName = (System.String)v;
        }

        static StackObject* AssignFromStack_BHName_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is adapted for string and then cast; a null reference is assigned
            // as null.
            System.String @BHName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CopyTeamMemberData)o).BHName = @BHName;
            return ptr_of_this_method;
        }

        static object get_AssistFight_23(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).AssistFight;
        }

        static StackObject* CopyToStack_AssistFight_23(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // AssistFight uses the same 1/0 Integer encoding as IsReady.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).AssistFight;
            __ret->ObjectType = ObjectTypes.Integer;
            // true is written as Value 1 and false as Value 0, so only these two payloads are
            // produced here.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_AssistFight_23(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).AssistFight = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_AssistFight_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 sets AssistFight to true; any other integer, 5 included,
            // sets it to false.
            System.Boolean @AssistFight = ptr_of_this_method->Value == 1;
            ((global::Server.Data.CopyTeamMemberData)o).AssistFight = @AssistFight;
            return ptr_of_this_method;
        }

        static object get_FightTitleID_24(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).FightTitleID;
        }

        static StackObject* CopyToStack_FightTitleID_24(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // FightTitleID fits in Value directly and is tagged Integer.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).FightTitleID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FightTitleID_24(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).FightTitleID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FightTitleID_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // FightTitleID is overwritten from the slot's Value with no lookup or check.
            System.Int32 @FightTitleID = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).FightTitleID = @FightTitleID;
            return ptr_of_this_method;
        }

        static object get_BHID_25(ref object o)
        {
            // BHID is a long and is returned boxed; its binding pair lives at the end of the file.
            return ((global::Server.Data.CopyTeamMemberData)o).BHID;
        }

        /// <summary>
        /// v must be a boxed long; an identifier boxed as an int fails the unboxing cast.
        /// </summary>
        static void set_BHID_25(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).BHID = (System.Int64)v;
        }

        static object get_BHZhiWu_26(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).BHZhiWu;
        }

        static StackObject* CopyToStack_BHZhiWu_26(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // BHZhiWu is an int, written into Value with the Integer tag and taking one slot.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).BHZhiWu;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BHZhiWu_26(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).BHZhiWu = (System.Int32)v;
        }

        static StackObject* AssignFromStack_BHZhiWu_26(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // BHZhiWu receives the slot's Value without any bounds check.
            System.Int32 @BHZhiWu = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).BHZhiWu = @BHZhiWu;
            return ptr_of_this_method;
        }

        static object get_Fashion2Data_27(ref object o)
        {
            // Returns the Fashion2Data reference as it is, with no unwrapping, unlike the
            // CopyToStack stub below.
            return ((global::Server.Data.CopyTeamMemberData)o).Fashion2Data;
        }

        /// <summary>
        /// Pushes Fashion2Data for interpreted code, swapping in the interpreted object when the
        /// field holds a cross-binding adaptor.
        /// </summary>
        static StackObject* CopyToStack_Fashion2Data_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).Fashion2Data;
            var ___obj = result_of_this_method;
            // A CrossBindingAdaptorType wraps an object created by interpreted code. Pushing its
            // ILInstance gives the script its own object rather than the compiled wrapper.
            if (___obj is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)___obj).ILInstance);
            }
            // Plain Fashion2DRoleData instances and null are pushed unchanged.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or any Fashion2DRoleData, including instances of derived types.
        /// </summary>
        static void set_Fashion2Data_27(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).Fashion2Data = (global::Server.Data.Fashion2DRoleData)v;
        }

        static StackObject* AssignFromStack_Fashion2Data_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes for Fashion2DRoleData runs before the cast. A slot holding an
            // unrelated type makes the cast throw InvalidCastException.
            global::Server.Data.Fashion2DRoleData @Fashion2Data = (global::Server.Data.Fashion2DRoleData)typeof(global::Server.Data.Fashion2DRoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CopyTeamMemberData)o).Fashion2Data = @Fashion2Data;
            return ptr_of_this_method;
        }

        static object get_ReadyState_28(ref object o)
        {
            return ((global::Server.Data.CopyTeamMemberData)o).ReadyState;
        }

        static StackObject* CopyToStack_ReadyState_28(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // ReadyState is an int, distinct from the bool IsReady, and it is copied into Value as
            // is.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).ReadyState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ReadyState_28(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).ReadyState = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ReadyState_28(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ReadyState takes the full int from the slot, so values other than 0 and 1 are kept,
            // unlike the bool fields.
            System.Int32 @ReadyState = ptr_of_this_method->Value;
            ((global::Server.Data.CopyTeamMemberData)o).ReadyState = @ReadyState;
            return ptr_of_this_method;
        }

        static object get_RequestFollowRoleEndTick_29(ref object o)
        {
            // RequestFollowRoleEndTick is a long and is returned boxed.
            return ((global::Server.Data.CopyTeamMemberData)o).RequestFollowRoleEndTick;
        }

        /// <summary>
        /// Only a boxed long is accepted; a tick value boxed as an int throws on unboxing.
        /// </summary>
        static void set_RequestFollowRoleEndTick_29(ref object o, object v)
        {
            ((global::Server.Data.CopyTeamMemberData)o).RequestFollowRoleEndTick = (System.Int64)v;
        }


        /// <summary>
        /// Constructor stub: it takes no stack arguments and pushes the newly created
        /// CopyTeamMemberData.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments nothing is popped, so __ret equals esp and the new object takes
            // one fresh slot, leaving the stack one deeper.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            // Calls the compiled parameterless constructor, so any field initializers declared in
            // CopyTeamMemberData run here as usual.
            var result_of_this_method = new global::Server.Data.CopyTeamMemberData();

            // The new instance is pushed as an object reference, and the slot after it becomes the
            // top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Long fields use PushObject instead of writing __ret-&gt;Value. Value is a 32-bit int, so
        /// a RoleID such as 5000000000 could not be assigned there without an explicit narrowing
        /// cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).RoleID;
            // The long is boxed into PushObject's object parameter, so each read of RoleID through
            // this path allocates a box.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // This path is the general one: ToObject produces an object from the slot,
            // CheckCLRTypes adapts it for long, and the final unboxing cast requires a boxed long.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CopyTeamMemberData)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NewCurrentLifeV_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // NewCurrentLifeV goes through PushObject for the same reason as RoleID: a long does
            // not fit the int Value field.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).NewCurrentLifeV;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NewCurrentLifeV_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads NewCurrentLifeV back through ToObject and CheckCLRTypes; if the adapted object
            // is not a boxed long, the cast throws.
            long @NewCurrentLifeV = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CopyTeamMemberData)o).NewCurrentLifeV = @NewCurrentLifeV;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NewMaxLifeV_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // NewMaxLifeV is boxed and pushed through PushObject rather than being written into
            // Value.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).NewMaxLifeV;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NewMaxLifeV_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's content becomes NewMaxLifeV only after conversion by CheckCLRTypes for
            // long and an unboxing cast.
            long @NewMaxLifeV = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CopyTeamMemberData)o).NewMaxLifeV = @NewMaxLifeV;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_FollowRole_19(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // FollowRole is pushed through PushObject, boxed, since its long value exceeds what
            // Value can hold.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).FollowRole;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_FollowRole_19(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // FollowRole is assigned from the converted slot object; the pointer is returned
            // without being freed or advanced.
            long @FollowRole = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CopyTeamMemberData)o).FollowRole = @FollowRole;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BHID_25(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // BHID takes the same boxed PushObject path as the other long fields in this class.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).BHID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BHID_25(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // An identifier such as 9000000000 survives this round trip only because it travels as
            // a boxed long and is never narrowed to Value.
            long @BHID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CopyTeamMemberData)o).BHID = @BHID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RequestFollowRoleEndTick_29(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // RequestFollowRoleEndTick is pushed boxed through PushObject, as every long field
            // here is.
            var result_of_this_method = ((global::Server.Data.CopyTeamMemberData)o).RequestFollowRoleEndTick;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RequestFollowRoleEndTick_29(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A tick count larger than int.MaxValue is restored intact, since conversion goes to
            // long and not through the int Value field.
            long @RequestFollowRoleEndTick = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CopyTeamMemberData)o).RequestFollowRoleEndTick = @RequestFollowRoleEndTick;
            return ptr_of_this_method;
        }
    }
}
