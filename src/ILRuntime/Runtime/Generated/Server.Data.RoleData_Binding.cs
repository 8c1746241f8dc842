/*
 * Exposes fields of Server.Data.RoleData to the ILRuntime interpreter through up to four static
 * accessors per field. The get_ and set_ pairs work on plain object values, boxing and unboxing as
 * needed. The CopyToStack_ and AssignFromStack_ pairs read and write the interpreter's evaluation
 * stack directly. Int32 and Boolean fields go inline in a StackObject slot tagged Integer.
 * Strings, lists, dictionaries and data objects go through the managed object list __mStack and
 * pass CheckCLRTypes on the way in. Every accessor first casts o to RoleData, so a null o fails
 * with NullReferenceException and any other type fails with InvalidCastException.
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
        /// Object-based read of dailyPrestigeData. It returns the field's current reference as it
        /// stands, including null.
        /// </summary>
        static object get_dailyPrestigeData_55(ref object o)
        {
            return ((Server.Data.RoleData)o).dailyPrestigeData;
        }

        /// <summary>
        /// Pushes dailyPrestigeData onto the interpreter stack at __ret. Because the field is a
        /// reference type, the value is handed to PushObject rather than written into the slot's
        /// integer Value.
        /// </summary>
        static StackObject* CopyToStack_dailyPrestigeData_55(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).dailyPrestigeData;
            // PushObject stores the object through __mStack and returns the next free slot, so the
            // caller gets back a pointer already moved past the written value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is stored as null. A v of any other class fails the cast with
        /// InvalidCastException before the field changes.
        /// </summary>
        static void set_dailyPrestigeData_55(ref object o, object v)
        {
            ((Server.Data.RoleData)o).dailyPrestigeData = (Server.Data.DailyPrestigeData)v;
        }

        /// <summary>
        /// Writes the value found at ptr_of_this_method into dailyPrestigeData. The pointer is
        /// returned as given and not advanced, so popping the consumed slot is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_dailyPrestigeData_55(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject needs the AppDomain to turn the slot back into an object.
            // CheckCLRTypes then lets the runtime reconcile that object with the declared CLR type
            // before the hard cast.
            Server.Data.DailyPrestigeData @dailyPrestigeData = (Server.Data.DailyPrestigeData)typeof(Server.Data.DailyPrestigeData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).dailyPrestigeData = @dailyPrestigeData;
            // Returning the original pointer keeps the stack position unchanged for the caller
            // that invoked this setter.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Object-based read of SevenDailyAwardData. The caller receives the same instance the role
        /// holds, so changes made through it are visible on the role.
        /// </summary>
        static object get_SevenDailyAwardData_56(ref object o)
        {
            return ((Server.Data.RoleData)o).SevenDailyAwardData;
        }

        /// <summary>
        /// Uses the same reference-type path as dailyPrestigeData: the value goes through
        /// PushObject into __mStack and one slot is consumed.
        /// </summary>
        static StackObject* CopyToStack_SevenDailyAwardData_56(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).SevenDailyAwardData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires v to be a SevenDailyAwardRoleData or null. For example, passing a
        /// DailyPrestigeData instance throws before assignment.
        /// </summary>
        static void set_SevenDailyAwardData_56(ref object o, object v)
        {
            ((Server.Data.RoleData)o).SevenDailyAwardData = (Server.Data.SevenDailyAwardRoleData)v;
        }

        /// <summary>
        /// Pops nothing itself. It reads the slot, converts it with the domain and CheckCLRTypes,
        /// assigns the field and returns the unmoved pointer.
        /// </summary>
        static StackObject* AssignFromStack_SevenDailyAwardData_56(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The field type is used twice: once for the typeof passed to CheckCLRTypes and once
            // for the cast. Both must change together if the field type changes.
            Server.Data.SevenDailyAwardRoleData @SevenDailyAwardData = (Server.Data.SevenDailyAwardRoleData)typeof(Server.Data.SevenDailyAwardRoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).SevenDailyAwardData = @SevenDailyAwardData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the List&lt;GoodsData&gt; itself, not a copy. Adding or removing items through
        /// the result alters the role's list directly.
        /// </summary>
        static object get_UsingElementGemGoodsList_57(ref object o)
        {
            return ((Server.Data.RoleData)o).UsingElementGemGoodsList;
        }

        /// <summary>
        /// Lists are reference values, so this uses PushObject like the data-object fields. The
        /// stack slot refers to the list rather than holding its contents.
        /// </summary>
        static StackObject* CopyToStack_UsingElementGemGoodsList_57(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).UsingElementGemGoodsList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole list reference. A null v leaves the role with a null
        /// UsingElementGemGoodsList rather than an empty list.
        /// </summary>
        static void set_UsingElementGemGoodsList_57(ref object o, object v)
        {
            ((Server.Data.RoleData)o).UsingElementGemGoodsList = (System.Collections.Generic.List<Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// Assigns a List&lt;GoodsData&gt; taken from the interpreter stack, after the same
        /// ToObject and CheckCLRTypes conversion used for other reference fields.
        /// </summary>
        static StackObject* AssignFromStack_UsingElementGemGoodsList_57(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The generic type argument must match exactly. A List of another element type fails
            // the final cast with InvalidCastException.
            System.Collections.Generic.List<Server.Data.GoodsData> @UsingElementGemGoodsList = (System.Collections.Generic.List<Server.Data.GoodsData>)typeof(System.Collections.Generic.List<Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).UsingElementGemGoodsList = @UsingElementGemGoodsList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Object-based read of empirePatrolData, returning null if the role has none assigned.
        /// </summary>
        static object get_empirePatrolData_58(ref object o)
        {
            return ((Server.Data.RoleData)o).empirePatrolData;
        }

        /// <summary>
        /// Pushes empirePatrolData by reference through PushObject and returns the advanced stack
        /// pointer.
        /// </summary>
        static StackObject* CopyToStack_empirePatrolData_58(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).empirePatrolData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_empirePatrolData_58(ref object o, object v)
        {
            ((Server.Data.RoleData)o).empirePatrolData = (Server.Data.EmpirePatrolData)v;
        }

        /// <summary>
        /// Stack-based write of empirePatrolData. The returned pointer still addresses the consumed
        /// slot.
        /// </summary>
        static StackObject* AssignFromStack_empirePatrolData_58(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.EmpirePatrolData @empirePatrolData = (Server.Data.EmpirePatrolData)typeof(Server.Data.EmpirePatrolData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).empirePatrolData = @empirePatrolData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CanAutoFindEmpirePatrolTaskNpc is a Boolean, so this getter returns it boxed as
        /// System.Boolean.
        /// </summary>
        static object get_CanAutoFindEmpirePatrolTaskNpc_59(ref object o)
        {
            return ((Server.Data.RoleData)o).CanAutoFindEmpirePatrolTaskNpc;
        }

        /// <summary>
        /// Booleans have no dedicated slot kind here. They are written as an Integer slot holding 1
        /// for true and 0 for false.
        /// </summary>
        static StackObject* CopyToStack_CanAutoFindEmpirePatrolTaskNpc_59(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).CanAutoFindEmpirePatrolTaskNpc;
            __ret->ObjectType = ObjectTypes.Integer;
            // With the field set to true, Value becomes 1. With it set to false, Value becomes 0.
            // No other value is ever written by this path.
            __ret->Value = result_of_this_method ? 1 : 0;
            // A value-type write fills exactly one slot in place, so the next free slot is __ret +
            // 1. No entry is added to __mStack.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires v to be a boxed Boolean. A boxed integer such as 1 throws
        /// InvalidCastException instead of converting.
        /// </summary>
        static void set_CanAutoFindEmpirePatrolTaskNpc_59(ref object o, object v)
        {
            ((Server.Data.RoleData)o).CanAutoFindEmpirePatrolTaskNpc = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the Boolean straight from the slot's integer Value without touching __mStack.
        /// AppDomain is fetched but not needed for this conversion.
        /// </summary>
        static StackObject* AssignFromStack_CanAutoFindEmpirePatrolTaskNpc_59(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only exactly 1 reads as true. For example, 0 gives false, and so does 2, because the
            // test is equality with 1 rather than non-zero.
            System.Boolean @CanAutoFindEmpirePatrolTaskNpc = ptr_of_this_method->Value == 1;
            ((Server.Data.RoleData)o).CanAutoFindEmpirePatrolTaskNpc = @CanAutoFindEmpirePatrolTaskNpc;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the role's UsingGemGoodsList reference. This is a separate field from
        /// UsingElementGemGoodsList even though both hold List&lt;GoodsData&gt;.
        /// </summary>
        static object get_UsingGemGoodsList_60(ref object o)
        {
            return ((Server.Data.RoleData)o).UsingGemGoodsList;
        }

        static StackObject* CopyToStack_UsingGemGoodsList_60(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).UsingGemGoodsList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_UsingGemGoodsList_60(ref object o, object v)
        {
            ((Server.Data.RoleData)o).UsingGemGoodsList = (System.Collections.Generic.List<Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// Same list conversion as UsingElementGemGoodsList: the slot object is reconciled to
        /// List&lt;GoodsData&gt; and then assigned, and the pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_UsingGemGoodsList_60(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.GoodsData> @UsingGemGoodsList = (System.Collections.Generic.List<Server.Data.GoodsData>)typeof(System.Collections.Generic.List<Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).UsingGemGoodsList = @UsingGemGoodsList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// YueLi is an Int32. This object-based getter boxes it, so each call allocates a boxed
        /// integer.
        /// </summary>
        static object get_YueLi_61(ref object o)
        {
            return ((Server.Data.RoleData)o).YueLi;
        }

        /// <summary>
        /// Avoids boxing by writing the integer directly into the slot. This is the reason integer
        /// fields use this path instead of PushObject.
        /// </summary>
        static StackObject* CopyToStack_YueLi_61(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).YueLi;
            __ret->ObjectType = ObjectTypes.Integer;
            // For YueLi = 250, the slot becomes ObjectType Integer with Value 250, and the method
            // returns __ret + 1.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing to Int32 demands an exact boxed Int32. A boxed long or short holding the same
        /// number throws InvalidCastException.
        /// </summary>
        static void set_YueLi_61(ref object o, object v)
        {
            ((Server.Data.RoleData)o).YueLi = (System.Int32)v;
        }

        /// <summary>
        /// Reads YueLi from the slot's Value. The slot is assumed to already hold an integer, since
        /// its ObjectType is not checked here.
        /// </summary>
        static StackObject* AssignFromStack_YueLi_61(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw 32-bit Value is taken as-is, so negative numbers and the full Int32 range
            // pass through unchanged.
            System.Int32 @YueLi = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).YueLi = @YueLi;
            return ptr_of_this_method;
        }

        /// <summary>
        /// openid is a string, which is a reference type, so it is returned directly without
        /// boxing.
        /// </summary>
        static object get_openid_62(ref object o)
        {
            return ((Server.Data.RoleData)o).openid;
        }

        /// <summary>
        /// Strings go through PushObject like other reference values, because a slot's integer
        /// Value cannot hold string contents.
        /// </summary>
        static StackObject* CopyToStack_openid_62(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).openid;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v stores a null openid. A non-string v throws InvalidCastException.
        /// </summary>
        static void set_openid_62(ref object o, object v)
        {
            ((Server.Data.RoleData)o).openid = (System.String)v;
        }

        /// <summary>
        /// Converts the slot to a string through ToObject and CheckCLRTypes before assigning
        /// openid.
        /// </summary>
        static StackObject* AssignFromStack_openid_62(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The cast to System.String succeeds for null, so an empty slot reference leaves
            // openid null rather than empty.
            System.String @openid = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).openid = @openid;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Object-based read of worldBossData, returning the stored WorldBossData reference or
        /// null.
        /// </summary>
        static object get_worldBossData_63(ref object o)
        {
            return ((Server.Data.RoleData)o).worldBossData;
        }

        static StackObject* CopyToStack_worldBossData_63(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).worldBossData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces worldBossData with v cast to WorldBossData. A null v is accepted.
        /// </summary>
        static void set_worldBossData_63(ref object o, object v)
        {
            ((Server.Data.RoleData)o).worldBossData = (Server.Data.WorldBossData)v;
        }

        /// <summary>
        /// Stack-based write of worldBossData, using the AppDomain-dependent ToObject conversion
        /// and returning the unmoved pointer.
        /// </summary>
        static StackObject* AssignFromStack_worldBossData_63(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.WorldBossData @worldBossData = (Server.Data.WorldBossData)typeof(Server.Data.WorldBossData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).worldBossData = @worldBossData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsStartUpVIP is declared Int32, not Boolean, so it is returned as a boxed integer.
        /// </summary>
        static object get_IsStartUpVIP_64(ref object o)
        {
            return ((Server.Data.RoleData)o).IsStartUpVIP;
        }

        /// <summary>
        /// Written as a plain integer slot. Unlike CanAutoFindEmpirePatrolTaskNpc, the value is not
        /// collapsed to 0 or 1.
        /// </summary>
        static StackObject* CopyToStack_IsStartUpVIP_64(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).IsStartUpVIP;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Expects a boxed Int32. A boxed Boolean true is rejected with InvalidCastException.
        /// </summary>
        static void set_IsStartUpVIP_64(ref object o, object v)
        {
            ((Server.Data.RoleData)o).IsStartUpVIP = (System.Int32)v;
        }

        static StackObject* AssignFromStack_IsStartUpVIP_64(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Any stored integer is kept. For example, a slot Value of 2 sets IsStartUpVIP to 2,
            // whereas the Boolean setter above would read 2 as false.
            System.Int32 @IsStartUpVIP = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).IsStartUpVIP = @IsStartUpVIP;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LegionData holds a ClientRoleLegionData, and this getter returns that reference
        /// unchanged.
        /// </summary>
        static object get_LegionData_65(ref object o)
        {
            return ((Server.Data.RoleData)o).LegionData;
        }

        static StackObject* CopyToStack_LegionData_65(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).LegionData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast target is ClientRoleLegionData. Assigning an object of any other type fails
        /// before the field changes.
        /// </summary>
        static void set_LegionData_65(ref object o, object v)
        {
            ((Server.Data.RoleData)o).LegionData = (Server.Data.ClientRoleLegionData)v;
        }

        /// <summary>
        /// Converts the slot object with CheckCLRTypes against ClientRoleLegionData and stores it
        /// in LegionData.
        /// </summary>
        static StackObject* AssignFromStack_LegionData_65(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.ClientRoleLegionData @LegionData = (Server.Data.ClientRoleLegionData)typeof(Server.Data.ClientRoleLegionData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).LegionData = @LegionData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// BattleWhichSide is an Int32 and is returned boxed by this object-based getter.
        /// </summary>
        static object get_BattleWhichSide_66(ref object o)
        {
            return ((Server.Data.RoleData)o).BattleWhichSide;
        }

        /// <summary>
        /// Inline integer write: one slot holds BattleWhichSide, and the returned pointer moves one
        /// slot forward.
        /// </summary>
        static StackObject* CopyToStack_BattleWhichSide_66(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).BattleWhichSide;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BattleWhichSide_66(ref object o, object v)
        {
            ((Server.Data.RoleData)o).BattleWhichSide = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the slot's raw integer to BattleWhichSide. No range is enforced, so any Int32
        /// value is accepted.
        /// </summary>
        static StackObject* AssignFromStack_BattleWhichSide_66(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BattleWhichSide = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).BattleWhichSide = @BattleWhichSide;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NewMaxLifeV is an Int64, so this getter returns a boxed long.
        /// </summary>
        static object get_NewMaxLifeV_67(ref object o)
        {
            return ((Server.Data.RoleData)o).NewMaxLifeV;
        }

        /// <summary>
        /// Only an exactly boxed Int64 unboxes here. A boxed Int32 such as 5 throws
        /// InvalidCastException even though the value would fit.
        /// </summary>
        static void set_NewMaxLifeV_67(ref object o, object v)
        {
            ((Server.Data.RoleData)o).NewMaxLifeV = (System.Int64)v;
        }

        /// <summary>
        /// MagicV is an Int32 returned boxed for object-based callers.
        /// </summary>
        static object get_MagicV_68(ref object o)
        {
            return ((Server.Data.RoleData)o).MagicV;
        }

        /// <summary>
        /// Integer path with no __mStack use: MagicV is written into the slot's Value and the
        /// pointer advances by one.
        /// </summary>
        static StackObject* CopyToStack_MagicV_68(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).MagicV;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The v argument must be a boxed Int32 for the unbox to succeed.
        /// </summary>
        static void set_MagicV_68(ref object o, object v)
        {
            ((Server.Data.RoleData)o).MagicV = (System.Int32)v;
        }

        /// <summary>
        /// Sets MagicV directly from the slot's Value and leaves the pointer for the caller to
        /// adjust.
        /// </summary>
        static StackObject* AssignFromStack_MagicV_68(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MagicV = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).MagicV = @MagicV;
            return ptr_of_this_method;
        }

        /// <summary>
        /// AdorationCount is an Int32 and is returned boxed.
        /// </summary>
        static object get_AdorationCount_69(ref object o)
        {
            return ((Server.Data.RoleData)o).AdorationCount;
        }

        /// <summary>
        /// For AdorationCount = 3, the slot gets ObjectType Integer and Value 3, and the method
        /// returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_AdorationCount_69(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).AdorationCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as Int32. A null v throws NullReferenceException during unboxing.
        /// </summary>
        static void set_AdorationCount_69(ref object o, object v)
        {
            ((Server.Data.RoleData)o).AdorationCount = (System.Int32)v;
        }

        /// <summary>
        /// Takes AdorationCount from the slot without checking its ObjectType tag.
        /// </summary>
        static StackObject* AssignFromStack_AdorationCount_69(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @AdorationCount = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).AdorationCount = @AdorationCount;
            return ptr_of_this_method;
        }

        /// <summary>
        /// DonateDataSer holds a DonateData reference, and this getter returns it directly.
        /// </summary>
        static object get_DonateDataSer_70(ref object o)
        {
            return ((Server.Data.RoleData)o).DonateDataSer;
        }

        /// <summary>
        /// Reference-type push: the DonateData instance, or null, goes through PushObject into
        /// __mStack.
        /// </summary>
        static StackObject* CopyToStack_DonateDataSer_70(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).DonateDataSer;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_DonateDataSer_70(ref object o, object v)
        {
            ((Server.Data.RoleData)o).DonateDataSer = (Server.Data.DonateData)v;
        }

        /// <summary>
        /// Stack-based write of DonateDataSer, after the value passes ToObject and CheckCLRTypes
        /// against DonateData.
        /// </summary>
        static StackObject* AssignFromStack_DonateDataSer_70(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.DonateData @DonateDataSer = (Server.Data.DonateData)typeof(Server.Data.DonateData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).DonateDataSer = @DonateDataSer;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MailAutoJuanXian is declared Int32 and is returned boxed.
        /// </summary>
        static object get_MailAutoJuanXian_71(ref object o)
        {
            return ((Server.Data.RoleData)o).MailAutoJuanXian;
        }

        /// <summary>
        /// Although the name reads like a flag, the field is an Int32, so its full value is copied
        /// into the slot rather than normalized to 0 or 1.
        /// </summary>
        static StackObject* CopyToStack_MailAutoJuanXian_71(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).MailAutoJuanXian;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32. A boxed Boolean fails the unbox.
        /// </summary>
        static void set_MailAutoJuanXian_71(ref object o, object v)
        {
            ((Server.Data.RoleData)o).MailAutoJuanXian = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's integer into MailAutoJuanXian unchanged and returns the unmoved
        /// pointer.
        /// </summary>
        static StackObject* AssignFromStack_MailAutoJuanXian_71(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MailAutoJuanXian = ptr_of_this_method->Value;
            ((Server.Data.RoleData)o).MailAutoJuanXian = @MailAutoJuanXian;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the List&lt;int&gt; reference held in EquipRuneOpenPage. The caller shares the
        /// list with the role.
        /// </summary>
        static object get_EquipRuneOpenPage_72(ref object o)
        {
            return ((Server.Data.RoleData)o).EquipRuneOpenPage;
        }

        /// <summary>
        /// Even though the elements are integers, the list itself is a reference type, so it is
        /// pushed through PushObject and not written inline.
        /// </summary>
        static StackObject* CopyToStack_EquipRuneOpenPage_72(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).EquipRuneOpenPage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the list reference. A List&lt;long&gt; or an int[] would fail this cast.
        /// </summary>
        static void set_EquipRuneOpenPage_72(ref object o, object v)
        {
            ((Server.Data.RoleData)o).EquipRuneOpenPage = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// Converts the slot to List&lt;int&gt; with CheckCLRTypes and assigns it to
        /// EquipRuneOpenPage.
        /// </summary>
        static StackObject* AssignFromStack_EquipRuneOpenPage_72(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @EquipRuneOpenPage = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).EquipRuneOpenPage = @EquipRuneOpenPage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRuneOpenSlot is a separate List&lt;int&gt; from EquipRuneOpenPage, though it uses
        /// the same accessor pattern.
        /// </summary>
        static object get_EquipRuneOpenSlot_73(ref object o)
        {
            return ((Server.Data.RoleData)o).EquipRuneOpenSlot;
        }

        static StackObject* CopyToStack_EquipRuneOpenSlot_73(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).EquipRuneOpenSlot;
            // Pushes the EquipRuneOpenSlot list by reference and returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores v as the new EquipRuneOpenSlot list. Null is allowed, and other types throw.
        /// </summary>
        static void set_EquipRuneOpenSlot_73(ref object o, object v)
        {
            ((Server.Data.RoleData)o).EquipRuneOpenSlot = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// Stack-based write of EquipRuneOpenSlot. The pointer is returned unadvanced, like every
        /// AssignFromStack method here.
        /// </summary>
        static StackObject* AssignFromStack_EquipRuneOpenSlot_73(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @EquipRuneOpenSlot = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).EquipRuneOpenSlot = @EquipRuneOpenSlot;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the role's Dictionary&lt;int, EquipRuneTreasureBoxData&gt; itself, so entries
        /// changed through the result change on the role.
        /// </summary>
        static object get_EquipRuneTreasureBoxDict_74(ref object o)
        {
            return ((Server.Data.RoleData)o).EquipRuneTreasureBoxDict;
        }

        /// <summary>
        /// The dictionary goes through PushObject like the lists, with one stack slot referring to
        /// the whole dictionary.
        /// </summary>
        static StackObject* CopyToStack_EquipRuneTreasureBoxDict_74(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).EquipRuneTreasureBoxDict;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Both generic arguments must match. A dictionary keyed by long or string fails the cast
        /// with InvalidCastException.
        /// </summary>
        static void set_EquipRuneTreasureBoxDict_74(ref object o, object v)
        {
            ((Server.Data.RoleData)o).EquipRuneTreasureBoxDict = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.EquipRuneTreasureBoxData>)v;
        }

        /// <summary>
        /// Takes a dictionary from the interpreter stack and installs it as
        /// EquipRuneTreasureBoxDict.
        /// </summary>
        static StackObject* AssignFromStack_EquipRuneTreasureBoxDict_74(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is given the full closed dictionary type, so any conversion it applies
            // targets Dictionary<int, EquipRuneTreasureBoxData> specifically.
            System.Collections.Generic.Dictionary<System.Int32, Server.Data.EquipRuneTreasureBoxData> @EquipRuneTreasureBoxDict = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.EquipRuneTreasureBoxData>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.EquipRuneTreasureBoxData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.RoleData)o).EquipRuneTreasureBoxDict = @EquipRuneTreasureBoxDict;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRuneTotalOpenNum is an Int32 and is returned boxed by this getter.
        /// </summary>
        static object get_EquipRuneTotalOpenNum_75(ref object o)
        {
            return ((Server.Data.RoleData)o).EquipRuneTotalOpenNum;
        }

        /// <summary>
        /// For EquipRuneTotalOpenNum = 12, the slot receives ObjectType Integer and Value 12, and
        /// the method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_EquipRuneTotalOpenNum_75(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.RoleData)o).EquipRuneTotalOpenNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Object-based write of EquipRuneTotalOpenNum. The argument must be a boxed Int32, or the
        /// unbox throws before the field is set.
        /// </summary>
        static void set_EquipRuneTotalOpenNum_75(ref object o, object v)
        {
            ((Server.Data.RoleData)o).EquipRuneTotalOpenNum = (System.Int32)v;
        }


    }
}
