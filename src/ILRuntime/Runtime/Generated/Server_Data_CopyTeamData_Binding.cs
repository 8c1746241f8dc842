/*
 * Lets ILRuntime-interpreted scripts call SimpleClone on the host type Server.Data.CopyTeamData
 * and read and write its fields through direct delegates instead of plain reflection. Register
 * looks each member up once and gives the AppDomain a redirection for SimpleClone and, for each of
 * fourteen fields, a boxed getter and setter plus a CopyToStack/AssignFromStack pair that work on
 * interpreter stack slots. The stack pairs use three encodings. Bools become Integer slots holding
 * 1 or 0, and ints go straight into the slot's Value. Longs, strings and lists go through
 * PushObject and are read back with ToObject. None of these paths exist until Register has run on
 * the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_CopyTeamData_Binding
    {
        /// <summary>
        /// Each name looked up here must match a public member declared on CopyTeamData itself. The
        /// numeric suffix on every delegate (_0 to _13) ties together the four callbacks of one
        /// field in registration order.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly drops members inherited from base classes, so a field moved to a base
            // class would no longer be found by these lookups.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CopyTeamData);
            args = new Type[]{};
            // The empty args array selects only the parameterless SimpleClone overload.
            method = type.GetMethod("SimpleClone", flag, null, args, null);
            // After this, interpreted calls to CopyTeamData.SimpleClone run SimpleClone_0 against
            // the interpreter stack.
            app.RegisterCLRMethodRedirection(method, SimpleClone_0);

            // The getter and setter exchange the value as a boxed object. The binding pair reads
            // the field into a stack slot or writes it from one.
            field = type.GetField("MatchState", flag);
            app.RegisterCLRFieldGetter(field, get_MatchState_0);
            app.RegisterCLRFieldSetter(field, set_MatchState_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MatchState_0, AssignFromStack_MatchState_0);
            // TeamRoles is a reference, so its stack pair stores the list object in the managed
            // stack list rather than in the slot's Value.
            field = type.GetField("TeamRoles", flag);
            app.RegisterCLRFieldGetter(field, get_TeamRoles_1);
            app.RegisterCLRFieldSetter(field, set_TeamRoles_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TeamRoles_1, AssignFromStack_TeamRoles_1);
            // LeaderRoleID's stack pair is declared at the end of the class. Like TeamID, it moves
            // the 64-bit value through PushObject and ToObject.
            field = type.GetField("LeaderRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_LeaderRoleID_2);
            app.RegisterCLRFieldSetter(field, set_LeaderRoleID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_LeaderRoleID_2, AssignFromStack_LeaderRoleID_2);
            field = type.GetField("TeamTargetType", flag);
            app.RegisterCLRFieldGetter(field, get_TeamTargetType_3);
            app.RegisterCLRFieldSetter(field, set_TeamTargetType_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_TeamTargetType_3, AssignFromStack_TeamTargetType_3);
            field = type.GetField("EmpirePatrolProgress", flag);
            app.RegisterCLRFieldGetter(field, get_EmpirePatrolProgress_4);
            app.RegisterCLRFieldSetter(field, set_EmpirePatrolProgress_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_EmpirePatrolProgress_4, AssignFromStack_EmpirePatrolProgress_4);
            field = type.GetField("TeamName", flag);
            app.RegisterCLRFieldGetter(field, get_TeamName_5);
            app.RegisterCLRFieldSetter(field, set_TeamName_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_TeamName_5, AssignFromStack_TeamName_5);
            field = type.GetField("MinLevel", flag);
            app.RegisterCLRFieldGetter(field, get_MinLevel_6);
            app.RegisterCLRFieldSetter(field, set_MinLevel_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinLevel_6, AssignFromStack_MinLevel_6);
            field = type.GetField("MaxLvl", flag);
            app.RegisterCLRFieldGetter(field, get_MaxLvl_7);
            app.RegisterCLRFieldSetter(field, set_MaxLvl_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxLvl_7, AssignFromStack_MaxLvl_7);
            field = type.GetField("IsAutoInTeam", flag);
            app.RegisterCLRFieldGetter(field, get_IsAutoInTeam_8);
            app.RegisterCLRFieldSetter(field, set_IsAutoInTeam_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsAutoInTeam_8, AssignFromStack_IsAutoInTeam_8);
            // TeamID follows the same long-typed pattern as LeaderRoleID.
            field = type.GetField("TeamID", flag);
            app.RegisterCLRFieldGetter(field, get_TeamID_9);
            app.RegisterCLRFieldSetter(field, set_TeamID_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_TeamID_9, AssignFromStack_TeamID_9);
            field = type.GetField("MsgType", flag);
            app.RegisterCLRFieldGetter(field, get_MsgType_10);
            app.RegisterCLRFieldSetter(field, set_MsgType_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_MsgType_10, AssignFromStack_MsgType_10);
            field = type.GetField("FuBenMinLvl", flag);
            app.RegisterCLRFieldGetter(field, get_FuBenMinLvl_11);
            app.RegisterCLRFieldSetter(field, set_FuBenMinLvl_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_FuBenMinLvl_11, AssignFromStack_FuBenMinLvl_11);
            field = type.GetField("FuBenMaxLvl", flag);
            app.RegisterCLRFieldGetter(field, get_FuBenMaxLvl_12);
            app.RegisterCLRFieldSetter(field, set_FuBenMaxLvl_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_FuBenMaxLvl_12, AssignFromStack_FuBenMaxLvl_12);
            // BossID is the last field, with suffix 13. It uses the int encoding.
            field = type.GetField("BossID", flag);
            app.RegisterCLRFieldGetter(field, get_BossID_13);
            app.RegisterCLRFieldSetter(field, set_BossID_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_BossID_13, AssignFromStack_BossID_13);


        }


        /// <summary>
        /// The interpreter has pushed the receiver as the call's only stack argument. This method
        /// consumes that slot and leaves the returned clone in its place.
        /// </summary>
        static StackObject* SimpleClone_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and the receiver pointer are the same slot, one below __esp, so the result
            // overwrites the argument and the stack ends the call one slot lower than before the
            // push.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot, fetching references from __mStack, and the cast gives
            // the host instance. If the slot is null, the call on the instance throws
            // NullReferenceException.
            Server.Data.CopyTeamData instance_of_this_method = (Server.Data.CopyTeamData)typeof(Server.Data.CopyTeamData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot is freed before PushObject writes the result into that same slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SimpleClone();
            object obj_result_of_this_method = result_of_this_method;
            // When the clone is a cross-binding adaptor wrapping an interpreted object, the
            // wrapped ILInstance is pushed so scripts see their own object instead of the adaptor.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // Otherwise the host object itself goes onto the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The bool is boxed on return.
        /// </summary>
        static object get_MatchState_0(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).MatchState;
        }

        /// <summary>
        /// The bool is written as an Integer slot, with true as 1 and false as 0. The return of
        /// __ret + 1 points at the next free slot.
        /// </summary>
        static StackObject* CopyToStack_MatchState_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).MatchState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method?1:0;
            return __ret + 1;
        }

        /// <summary>
        /// This is an unboxing cast, so v must be a boxed bool: null throws NullReferenceException
        /// and any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_MatchState_0(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).MatchState = (System.Boolean)v;
        }

        /// <summary>
        /// The method returns the same pointer it was given, so moving the stack past this slot is
        /// left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_MatchState_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true. For example, a slot holding 2 stores false,
            // not true.
            System.Boolean @MatchState = ptr_of_this_method->Value == 1;
            ((Server.Data.CopyTeamData)o).MatchState = @MatchState;
            return ptr_of_this_method;
        }

        /// <summary>
        /// This returns the field's own list reference, so changes made to the list through it show
        /// up in the object.
        /// </summary>
        static object get_TeamRoles_1(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).TeamRoles;
        }

        /// <summary>
        /// PushObject keeps the list in __mStack and lets the slot refer to it.
        /// </summary>
        static StackObject* CopyToStack_TeamRoles_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).TeamRoles;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is stored as null here, because a reference cast does not unbox.
        /// </summary>
        static void set_TeamRoles_1(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).TeamRoles = (System.Collections.Generic.List<Server.Data.CopyTeamMemberData>)v;
        }

        static StackObject* AssignFromStack_TeamRoles_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The object read from the slot must end up as a List<CopyTeamMemberData>. A non-null
            // object of another type makes the final cast throw InvalidCastException.
            System.Collections.Generic.List<Server.Data.CopyTeamMemberData> @TeamRoles = (System.Collections.Generic.List<Server.Data.CopyTeamMemberData>)typeof(System.Collections.Generic.List<Server.Data.CopyTeamMemberData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.CopyTeamData)o).TeamRoles = @TeamRoles;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The long is boxed on return.
        /// </summary>
        static object get_LeaderRoleID_2(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).LeaderRoleID;
        }

        /// <summary>
        /// The unboxing cast needs a boxed long exactly. A boxed int such as 5 throws
        /// InvalidCastException even though 5 fits in a long.
        /// </summary>
        static void set_LeaderRoleID_2(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).LeaderRoleID = (System.Int64)v;
        }

        static object get_TeamTargetType_3(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).TeamTargetType;
        }

        /// <summary>
        /// The int goes straight into Value. For example, a TeamTargetType of 7 yields an Integer
        /// slot with Value 7.
        /// </summary>
        static StackObject* CopyToStack_TeamTargetType_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).TeamTargetType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The same unboxing rule applies: only a boxed int is accepted.
        /// </summary>
        static void set_TeamTargetType_3(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).TeamTargetType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TeamTargetType_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as is, with no range or enum check, so any int reaches the field.
            System.Int32 @TeamTargetType = ptr_of_this_method->Value;
            ((Server.Data.CopyTeamData)o).TeamTargetType = @TeamTargetType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EmpirePatrolProgress is boxed on return as an int.
        /// </summary>
        static object get_EmpirePatrolProgress_4(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).EmpirePatrolProgress;
        }

        /// <summary>
        /// This uses the same direct Integer encoding as TeamTargetType.
        /// </summary>
        static StackObject* CopyToStack_EmpirePatrolProgress_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).EmpirePatrolProgress;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EmpirePatrolProgress_4(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).EmpirePatrolProgress = (System.Int32)v;
        }

        static StackObject* AssignFromStack_EmpirePatrolProgress_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Any int in the slot is stored unchanged, negatives included.
            System.Int32 @EmpirePatrolProgress = ptr_of_this_method->Value;
            ((Server.Data.CopyTeamData)o).EmpirePatrolProgress = @EmpirePatrolProgress;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The string reference is returned, and it may be null.
        /// </summary>
        static object get_TeamName_5(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).TeamName;
        }

        /// <summary>
        /// Like TeamRoles, the string travels through __mStack instead of the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_TeamName_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).TeamName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TeamName_5(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).TeamName = (System.String)v;
        }

        static StackObject* AssignFromStack_TeamName_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is resolved and cast to string. A non-null object of another type
            // throws InvalidCastException.
            System.String @TeamName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.CopyTeamData)o).TeamName = @TeamName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MinLevel is boxed on return.
        /// </summary>
        static object get_MinLevel_6(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).MinLevel;
        }

        /// <summary>
        /// MinLevel uses the direct Integer encoding.
        /// </summary>
        static StackObject* CopyToStack_MinLevel_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).MinLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MinLevel_6(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).MinLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MinLevel_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The bindings do no cross-field checks. A MinLevel of 50 is accepted even when MaxLvl
            // holds 10.
            System.Int32 @MinLevel = ptr_of_this_method->Value;
            ((Server.Data.CopyTeamData)o).MinLevel = @MinLevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MaxLvl is boxed on return.
        /// </summary>
        static object get_MaxLvl_7(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).MaxLvl;
        }

        /// <summary>
        /// MaxLvl uses the same Integer encoding as MinLevel.
        /// </summary>
        static StackObject* CopyToStack_MaxLvl_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).MaxLvl;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MaxLvl_7(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).MaxLvl = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MaxLvl_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // MaxLvl is stored without being compared to MinLevel.
            System.Int32 @MaxLvl = ptr_of_this_method->Value;
            ((Server.Data.CopyTeamData)o).MaxLvl = @MaxLvl;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsAutoInTeam is boxed on return as a bool.
        /// </summary>
        static object get_IsAutoInTeam_8(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).IsAutoInTeam;
        }

        /// <summary>
        /// The same 1/0 Integer encoding is used as for MatchState.
        /// </summary>
        static StackObject* CopyToStack_IsAutoInTeam_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).IsAutoInTeam;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method?1:0;
            return __ret + 1;
        }

        static void set_IsAutoInTeam_8(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).IsAutoInTeam = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsAutoInTeam_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with MatchState, only a Value of exactly 1 gives true.
            System.Boolean @IsAutoInTeam = ptr_of_this_method->Value == 1;
            ((Server.Data.CopyTeamData)o).IsAutoInTeam = @IsAutoInTeam;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TeamID is boxed on return as a long.
        /// </summary>
        static object get_TeamID_9(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).TeamID;
        }

        /// <summary>
        /// The setter needs a boxed long. A boxed int throws InvalidCastException.
        /// </summary>
        static void set_TeamID_9(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).TeamID = (System.Int64)v;
        }

        /// <summary>
        /// MsgType is boxed on return.
        /// </summary>
        static object get_MsgType_10(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).MsgType;
        }

        /// <summary>
        /// MsgType uses the direct Integer encoding.
        /// </summary>
        static StackObject* CopyToStack_MsgType_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).MsgType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MsgType_10(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).MsgType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MsgType_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // MsgType is stored as read from the slot, with no check of which values are valid.
            System.Int32 @MsgType = ptr_of_this_method->Value;
            ((Server.Data.CopyTeamData)o).MsgType = @MsgType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FuBenMinLvl is boxed on return.
        /// </summary>
        static object get_FuBenMinLvl_11(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).FuBenMinLvl;
        }

        /// <summary>
        /// FuBenMinLvl uses the direct Integer encoding.
        /// </summary>
        static StackObject* CopyToStack_FuBenMinLvl_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).FuBenMinLvl;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FuBenMinLvl_11(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).FuBenMinLvl = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FuBenMinLvl_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The lower bound is stored without being compared to FuBenMaxLvl.
            System.Int32 @FuBenMinLvl = ptr_of_this_method->Value;
            ((Server.Data.CopyTeamData)o).FuBenMinLvl = @FuBenMinLvl;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FuBenMaxLvl is boxed on return.
        /// </summary>
        static object get_FuBenMaxLvl_12(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).FuBenMaxLvl;
        }

        /// <summary>
        /// FuBenMaxLvl uses the same encoding as FuBenMinLvl.
        /// </summary>
        static StackObject* CopyToStack_FuBenMaxLvl_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).FuBenMaxLvl;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FuBenMaxLvl_12(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).FuBenMaxLvl = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FuBenMaxLvl_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // FuBenMaxLvl is stored unchanged, even if it is below FuBenMinLvl.
            System.Int32 @FuBenMaxLvl = ptr_of_this_method->Value;
            ((Server.Data.CopyTeamData)o).FuBenMaxLvl = @FuBenMaxLvl;
            return ptr_of_this_method;
        }

        /// <summary>
        /// BossID is boxed on return.
        /// </summary>
        static object get_BossID_13(ref object o)
        {
            return ((Server.Data.CopyTeamData)o).BossID;
        }

        /// <summary>
        /// BossID uses the direct Integer encoding.
        /// </summary>
        static StackObject* CopyToStack_BossID_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CopyTeamData)o).BossID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BossID_13(ref object o, object v)
        {
            ((Server.Data.CopyTeamData)o).BossID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_BossID_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // BossID is taken from the slot's Value as is.
            System.Int32 @BossID = ptr_of_this_method->Value;
            ((Server.Data.CopyTeamData)o).BossID = @BossID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Unlike the int fields, the 64-bit value is not written into the slot's Value here. It is
        /// boxed and handed to PushObject, which decides how to store it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LeaderRoleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamData)o).LeaderRoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LeaderRoleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is resolved to an object, passed through CheckCLRTypes with typeof(long),
            // and then unboxed. The result must be a boxed long or the cast throws.
            long @LeaderRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CopyTeamData)o).LeaderRoleID = @LeaderRoleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TeamID is pushed through PushObject, the same way as LeaderRoleID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TeamID_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CopyTeamData)o).TeamID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TeamID_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // TeamID's slot is resolved and unboxed to long, with the same requirements as
            // LeaderRoleID.
            long @TeamID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CopyTeamData)o).TeamID = @TeamID;
            return ptr_of_this_method;
        }
    }
}
