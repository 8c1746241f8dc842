/*
 * Lets scripts running in the ILRuntime interpreter call GData's property getters and read and
 * write its fields through the static functions in this class. Register runs against an AppDomain:
 * it finds each member by name with reflection and hands the matching delegates to the domain. The
 * getter redirections take the GData instance from the interpreter's evaluation stack, read the
 * value, and write the result into the slot the instance occupied. Each field gets two kinds of
 * function: a getter and setter that work on boxed objects, and a pair that moves the value
 * between the field and a stack slot. Bool and int values are written into Integer slots directly,
 * while the other values go through PushObject and the managed object list that travels with the
 * stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameData_GData_Binding
    {
        /// <summary>
        /// Wires every binding in this class into the given domain: each of the five property
        /// getters gets one redirection, and each field gets a boxed getter, a boxed setter and a
        /// stack binding pair. The locals method, field and args are reused for every member. Each
        /// lookup must therefore be followed by its registrations before the next lookup overwrites
        /// the variable, or the wrong member would be bound.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookups only find public members declared on GData itself. A member inherited from a
            // base type, or one declared non-public, would not be matched by these name lookups.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // Every lookup below runs against this one type, which is why every handler casts its
            // receiver to GData.
            Type type = typeof(AldaRix.GameData.GData);

            // An empty argument array selects the parameterless overload, which is the signature a
            // property getter such as get_roleData has.
            args = new Type[]{};
            method = type.GetMethod("get_roleData", flag, null, args, null);
            // After this call, an interpreted call to the roleData getter runs get_roleData_0 in
            // place of the CLR getter.
            app.RegisterCLRMethodRedirection(method, get_roleData_0);
            args = new Type[]{};
            // The numeric suffixes only tell the handlers apart. RoleID's handler is declared near
            // the end of the class with fully qualified type names, but it uses the same stack
            // protocol as the others.
            method = type.GetMethod("get_RoleID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RoleID_1);
            args = new Type[]{};
            method = type.GetMethod("get_RoleSex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RoleSex_2);
            args = new Type[]{};
            method = type.GetMethod("get_PlayGame", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PlayGame_3);
            args = new Type[]{};
            method = type.GetMethod("get_RoleName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RoleName_4);

            // Field handlers are numbered separately from 0. For a stack binding, the first
            // delegate writes the field's value into a stack slot and the second assigns a slot's
            // value to the field.
            field = type.GetField("CompleteZhiXianTask", flag);
            app.RegisterCLRFieldGetter(field, get_CompleteZhiXianTask_0);
            app.RegisterCLRFieldSetter(field, set_CompleteZhiXianTask_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CompleteZhiXianTask_0, AssignFromStack_CompleteZhiXianTask_0);
            field = type.GetField("CurrentPropData", flag);
            app.RegisterCLRFieldGetter(field, get_CurrentPropData_1);
            app.RegisterCLRFieldSetter(field, set_CurrentPropData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrentPropData_1, AssignFromStack_CurrentPropData_1);
            field = type.GetField("CurOtherPropData", flag);
            app.RegisterCLRFieldGetter(field, get_CurOtherPropData_2);
            app.RegisterCLRFieldSetter(field, set_CurOtherPropData_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurOtherPropData_2, AssignFromStack_CurOtherPropData_2);
            field = type.GetField("CurrentCopyTeamData", flag);
            app.RegisterCLRFieldGetter(field, get_CurrentCopyTeamData_3);
            app.RegisterCLRFieldSetter(field, set_CurrentCopyTeamData_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrentCopyTeamData_3, AssignFromStack_CurrentCopyTeamData_3);
            field = type.GetField("SystemMonsters", flag);
            app.RegisterCLRFieldGetter(field, get_SystemMonsters_4);
            app.RegisterCLRFieldSetter(field, set_SystemMonsters_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_SystemMonsters_4, AssignFromStack_SystemMonsters_4);
            field = type.GetField("OtherRoles", flag);
            app.RegisterCLRFieldGetter(field, get_OtherRoles_5);
            app.RegisterCLRFieldSetter(field, set_OtherRoles_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_OtherRoles_5, AssignFromStack_OtherRoles_5);
            field = type.GetField("Mercenarys", flag);
            app.RegisterCLRFieldGetter(field, get_Mercenarys_6);
            app.RegisterCLRFieldSetter(field, set_Mercenarys_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Mercenarys_6, AssignFromStack_Mercenarys_6);
            field = type.GetField("HaiWaiHiddenSystem", flag);
            app.RegisterCLRFieldGetter(field, get_HaiWaiHiddenSystem_7);
            app.RegisterCLRFieldSetter(field, set_HaiWaiHiddenSystem_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_HaiWaiHiddenSystem_7, AssignFromStack_HaiWaiHiddenSystem_7);
            field = type.GetField("mBangHuiEnemyListData", flag);
            app.RegisterCLRFieldGetter(field, get_mBangHuiEnemyListData_8);
            app.RegisterCLRFieldSetter(field, set_mBangHuiEnemyListData_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_mBangHuiEnemyListData_8, AssignFromStack_mBangHuiEnemyListData_8);
            field = type.GetField("mBangHuiLeagueData", flag);
            app.RegisterCLRFieldGetter(field, get_mBangHuiLeagueData_9);
            app.RegisterCLRFieldSetter(field, set_mBangHuiLeagueData_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_mBangHuiLeagueData_9, AssignFromStack_mBangHuiLeagueData_9);
            field = type.GetField("FightingPetList", flag);
            app.RegisterCLRFieldGetter(field, get_FightingPetList_10);
            app.RegisterCLRFieldSetter(field, set_FightingPetList_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_FightingPetList_10, AssignFromStack_FightingPetList_10);
            field = type.GetField("StatueRoles", flag);
            app.RegisterCLRFieldGetter(field, get_StatueRoles_11);
            app.RegisterCLRFieldSetter(field, set_StatueRoles_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_StatueRoles_11, AssignFromStack_StatueRoles_11);
            // IsInLockScreen, CollectNum and nAttackLegionID hold bool or int values, so their
            // stack functions write and read the slot's Value directly instead of using the object
            // list.
            field = type.GetField("IsInLockScreen", flag);
            app.RegisterCLRFieldGetter(field, get_IsInLockScreen_12);
            app.RegisterCLRFieldSetter(field, set_IsInLockScreen_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsInLockScreen_12, AssignFromStack_IsInLockScreen_12);
            field = type.GetField("CollectNum", flag);
            app.RegisterCLRFieldGetter(field, get_CollectNum_13);
            app.RegisterCLRFieldSetter(field, set_CollectNum_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_CollectNum_13, AssignFromStack_CollectNum_13);
            // The stack functions for the two long fields, nAttackRoleID and nAttackBHID, are
            // declared at the end of the class. They move the value through PushObject and
            // ToObject instead of the slot's Value.
            field = type.GetField("nAttackRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_nAttackRoleID_14);
            app.RegisterCLRFieldSetter(field, set_nAttackRoleID_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_nAttackRoleID_14, AssignFromStack_nAttackRoleID_14);
            field = type.GetField("nAttackBHID", flag);
            app.RegisterCLRFieldGetter(field, get_nAttackBHID_15);
            app.RegisterCLRFieldSetter(field, set_nAttackBHID_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_nAttackBHID_15, AssignFromStack_nAttackBHID_15);
            field = type.GetField("strAttackName", flag);
            app.RegisterCLRFieldGetter(field, get_strAttackName_16);
            app.RegisterCLRFieldSetter(field, set_strAttackName_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_strAttackName_16, AssignFromStack_strAttackName_16);
            field = type.GetField("nAttackLegionID", flag);
            app.RegisterCLRFieldGetter(field, get_nAttackLegionID_17);
            app.RegisterCLRFieldSetter(field, set_nAttackLegionID_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_nAttackLegionID_17, AssignFromStack_nAttackLegionID_17);
            field = type.GetField("strAttackZMName", flag);
            app.RegisterCLRFieldGetter(field, get_strAttackZMName_18);
            app.RegisterCLRFieldSetter(field, set_strAttackZMName_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_strAttackZMName_18, AssignFromStack_strAttackZMName_18);
            // CurrentSession is registered like the other reference fields. Its boxed setter
            // accepts a Session or null.
            field = type.GetField("CurrentSession", flag);
            app.RegisterCLRFieldGetter(field, get_CurrentSession_19);
            app.RegisterCLRFieldSetter(field, set_CurrentSession_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrentSession_19, AssignFromStack_CurrentSession_19);
            // This is the last binding; nothing else is registered after the field list.
            field = type.GetField("ReadonlyTeamMemberMap", flag);
            app.RegisterCLRFieldGetter(field, get_ReadonlyTeamMemberMap_20);
            app.RegisterCLRFieldSetter(field, set_ReadonlyTeamMemberMap_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReadonlyTeamMemberMap_20, AssignFromStack_ReadonlyTeamMemberMap_20);


        }


        /// <summary>
        /// Redirection for the roleData getter. The receiver is the only argument and sits one slot
        /// below __esp. The result is written back into that same slot.
        /// </summary>
        static StackObject* get_roleData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result slot is the receiver slot. The call consumes one entry and produces one,
            // so after the call the stack depth is the same as before it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into a CLR object, looking up __mStack for reference
            // entries, and CheckCLRTypes adapts it to GData before the cast. An object of another
            // type makes the cast throw InvalidCastException. A null receiver passes the cast but
            // throws NullReferenceException when the property is read.
            AldaRix.GameData.GData instance_of_this_method = (AldaRix.GameData.GData)typeof(AldaRix.GameData.GData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot is released before the result is written over it. The instance has
            // already been read into a local, which is what makes this order workable.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.roleData;
            // The reference result is stored in __mStack. PushObject returns the pointer just past
            // the written slot, and that pointer becomes the caller's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Uses the same stack protocol as get_roleData_0. The difference is that the value is
        /// stored inline in the slot as an integer rather than in the object list.
        /// </summary>
        static StackObject* get_RoleSex_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameData.GData instance_of_this_method = (AldaRix.GameData.GData)typeof(AldaRix.GameData.GData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RoleSex;

            // Marking the slot as Integer tells the interpreter to read Value as a number. No
            // __mStack entry is created for this result.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning one past the result slot leaves the stack top where it was before the
            // call, with the receiver replaced by the result.
            return __ret + 1;
        }

        /// <summary>
        /// PlayGame is a bool. It is carried in an Integer slot, so script code receives a number
        /// rather than a boxed bool.
        /// </summary>
        static StackObject* get_PlayGame_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameData.GData instance_of_this_method = (AldaRix.GameData.GData)typeof(AldaRix.GameData.GData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.PlayGame;

            __ret->ObjectType = ObjectTypes.Integer;
            // Encodes true as 1 and false as 0. AssignFromStack_IsInLockScreen_12 decodes bools by
            // comparing with 1, so these encodings agree.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The name is an object reference, so it goes through PushObject into __mStack like
        /// roleData. A null RoleName is handed to PushObject unchanged.
        /// </summary>
        static StackObject* get_RoleName_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameData.GData instance_of_this_method = (AldaRix.GameData.GData)typeof(AldaRix.GameData.GData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RoleName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter. o must hold a GData, or the cast throws. It returns the List instance
        /// stored in the field, so changes made through the result are visible in GData.
        /// </summary>
        static object get_CompleteZhiXianTask_0(ref object o)
        {
            return ((AldaRix.GameData.GData)o).CompleteZhiXianTask;
        }

        /// <summary>
        /// Pushes the field's list at __ret through the object list and returns the next free slot.
        /// Nothing is popped or freed here, because the owning object arrives as o rather than on
        /// the stack.
        /// </summary>
        static StackObject* CopyToStack_CompleteZhiXianTask_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).CompleteZhiXianTask;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a List&lt;int&gt;. Any other object throws InvalidCastException
        /// before the field is assigned.
        /// </summary>
        static void set_CompleteZhiXianTask_0(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).CompleteZhiXianTask = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// Assigns the value in the slot at ptr_of_this_method to the field. The slot is not freed
        /// and the pointer is not moved; the same pointer is returned to the caller.
        /// </summary>
        static StackObject* AssignFromStack_CompleteZhiXianTask_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the referenced object through __mStack, and CheckCLRTypes matches
            // it to List<int> before the cast.
            System.Collections.Generic.List<System.Int32> @CompleteZhiXianTask = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).CompleteZhiXianTask = @CompleteZhiXianTask;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipPropsData reference field. Its four functions follow the CompleteZhiXianTask
        /// pattern with this type in place of List&lt;int&gt;.
        /// </summary>
        static object get_CurrentPropData_1(ref object o)
        {
            return ((AldaRix.GameData.GData)o).CurrentPropData;
        }

        static StackObject* CopyToStack_CurrentPropData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).CurrentPropData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigning null clears the field. An object of another type throws on the cast and leaves
        /// the field unchanged.
        /// </summary>
        static void set_CurrentPropData_1(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).CurrentPropData = (Server.Data.EquipPropsData)v;
        }

        static StackObject* AssignFromStack_CurrentPropData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value is converted to EquipPropsData before the assignment, so a
            // mismatched object fails here and the field keeps its old value.
            Server.Data.EquipPropsData @CurrentPropData = (Server.Data.EquipPropsData)typeof(Server.Data.EquipPropsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).CurrentPropData = @CurrentPropData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A second EquipPropsData field with its own handlers; each of them reads or writes only
        /// CurOtherPropData.
        /// </summary>
        static object get_CurOtherPropData_2(ref object o)
        {
            return ((AldaRix.GameData.GData)o).CurOtherPropData;
        }

        static StackObject* CopyToStack_CurOtherPropData_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).CurOtherPropData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Has the same type rule as set_CurrentPropData_1: null or an EquipPropsData, or else
        /// InvalidCastException.
        /// </summary>
        static void set_CurOtherPropData_2(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).CurOtherPropData = (Server.Data.EquipPropsData)v;
        }

        static StackObject* AssignFromStack_CurOtherPropData_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.EquipPropsData @CurOtherPropData = (Server.Data.EquipPropsData)typeof(Server.Data.EquipPropsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).CurOtherPropData = @CurOtherPropData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// This boxed getter returns the field as stored and does no adaptor unwrapping, unlike the
        /// stack copy below.
        /// </summary>
        static object get_CurrentCopyTeamData_3(ref object o)
        {
            return ((AldaRix.GameData.GData)o).CurrentCopyTeamData;
        }

        /// <summary>
        /// Of all the stack copies here, this is the only one that checks for a cross-binding
        /// adaptor before pushing.
        /// </summary>
        static StackObject* CopyToStack_CurrentCopyTeamData_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).CurrentCopyTeamData;
            object obj_result_of_this_method = result_of_this_method;
            // When the stored CopyTeamData is an adaptor object, the interpreted instance it wraps
            // is pushed instead. Script code then gets its own object back rather than the
            // CLR-side wrapper.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // Plain CLR objects are pushed unchanged. So is null, which fails the is test.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_CurrentCopyTeamData_3(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).CurrentCopyTeamData = (Server.Data.CopyTeamData)v;
        }

        static StackObject* AssignFromStack_CurrentCopyTeamData_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No reverse unwrapping happens on assignment: whatever CheckCLRTypes yields for
            // CopyTeamData is stored in the field directly.
            Server.Data.CopyTeamData @CurrentCopyTeamData = (Server.Data.CopyTeamData)typeof(Server.Data.CopyTeamData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).CurrentCopyTeamData = @CurrentCopyTeamData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Dictionary keyed by long. The getter returns the dictionary instance itself, so entries
        /// added through the result appear in GData.
        /// </summary>
        static object get_SystemMonsters_4(ref object o)
        {
            return ((AldaRix.GameData.GData)o).SystemMonsters;
        }

        static StackObject* CopyToStack_SystemMonsters_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).SystemMonsters;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Generic types must match exactly. A Dictionary with int keys, for example, fails this
        /// cast even if its contents look alike.
        /// </summary>
        static void set_SystemMonsters_4(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).SystemMonsters = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.MonsterData>)v;
        }

        static StackObject* AssignFromStack_SystemMonsters_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int64, Server.Data.MonsterData> @SystemMonsters = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.MonsterData>)typeof(System.Collections.Generic.Dictionary<System.Int64, Server.Data.MonsterData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).SystemMonsters = @SystemMonsters;
            return ptr_of_this_method;
        }

        /// <summary>
        /// OtherRoles and Mercenarys have the same dictionary type, so a value that passes one
        /// field's cast also passes the other's.
        /// </summary>
        static object get_OtherRoles_5(ref object o)
        {
            return ((AldaRix.GameData.GData)o).OtherRoles;
        }

        static StackObject* CopyToStack_OtherRoles_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).OtherRoles;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole dictionary reference. Code that still holds the old dictionary keeps
        /// seeing the old entries.
        /// </summary>
        static void set_OtherRoles_5(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).OtherRoles = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.RoleData>)v;
        }

        static StackObject* AssignFromStack_OtherRoles_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int64, Server.Data.RoleData> @OtherRoles = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.RoleData>)typeof(System.Collections.Generic.Dictionary<System.Int64, Server.Data.RoleData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).OtherRoles = @OtherRoles;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same shape as OtherRoles; these handlers only ever touch the Mercenarys field.
        /// </summary>
        static object get_Mercenarys_6(ref object o)
        {
            return ((AldaRix.GameData.GData)o).Mercenarys;
        }

        static StackObject* CopyToStack_Mercenarys_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).Mercenarys;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Mercenarys_6(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).Mercenarys = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.RoleData>)v;
        }

        static StackObject* AssignFromStack_Mercenarys_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int64, Server.Data.RoleData> @Mercenarys = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.RoleData>)typeof(System.Collections.Generic.Dictionary<System.Int64, Server.Data.RoleData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).Mercenarys = @Mercenarys;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A List&lt;int&gt; field handled exactly like CompleteZhiXianTask and FightingPetList.
        /// </summary>
        static object get_HaiWaiHiddenSystem_7(ref object o)
        {
            return ((AldaRix.GameData.GData)o).HaiWaiHiddenSystem;
        }

        static StackObject* CopyToStack_HaiWaiHiddenSystem_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).HaiWaiHiddenSystem;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HaiWaiHiddenSystem_7(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).HaiWaiHiddenSystem = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_HaiWaiHiddenSystem_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @HaiWaiHiddenSystem = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).HaiWaiHiddenSystem = @HaiWaiHiddenSystem;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Reference field of type BangHuiEnemyListData, pushed and assigned through the object
        /// list.
        /// </summary>
        static object get_mBangHuiEnemyListData_8(ref object o)
        {
            return ((AldaRix.GameData.GData)o).mBangHuiEnemyListData;
        }

        static StackObject* CopyToStack_mBangHuiEnemyListData_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).mBangHuiEnemyListData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mBangHuiEnemyListData_8(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).mBangHuiEnemyListData = (Server.Data.BangHuiEnemyListData)v;
        }

        static StackObject* AssignFromStack_mBangHuiEnemyListData_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.BangHuiEnemyListData @mBangHuiEnemyListData = (Server.Data.BangHuiEnemyListData)typeof(Server.Data.BangHuiEnemyListData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).mBangHuiEnemyListData = @mBangHuiEnemyListData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Reference field of type BangHuiLeagueData. Its setter throws InvalidCastException for
        /// any other non-null type.
        /// </summary>
        static object get_mBangHuiLeagueData_9(ref object o)
        {
            return ((AldaRix.GameData.GData)o).mBangHuiLeagueData;
        }

        static StackObject* CopyToStack_mBangHuiLeagueData_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).mBangHuiLeagueData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mBangHuiLeagueData_9(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).mBangHuiLeagueData = (Server.Data.BangHuiLeagueData)v;
        }

        static StackObject* AssignFromStack_mBangHuiLeagueData_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.BangHuiLeagueData @mBangHuiLeagueData = (Server.Data.BangHuiLeagueData)typeof(Server.Data.BangHuiLeagueData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).mBangHuiLeagueData = @mBangHuiLeagueData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Another List&lt;int&gt; field. The getter hands out the live list rather than a
        /// snapshot.
        /// </summary>
        static object get_FightingPetList_10(ref object o)
        {
            return ((AldaRix.GameData.GData)o).FightingPetList;
        }

        static StackObject* CopyToStack_FightingPetList_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).FightingPetList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FightingPetList_10(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).FightingPetList = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_FightingPetList_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @FightingPetList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).FightingPetList = @FightingPetList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Dictionary from long to StatueRoleData, handled like SystemMonsters.
        /// </summary>
        static object get_StatueRoles_11(ref object o)
        {
            return ((AldaRix.GameData.GData)o).StatueRoles;
        }

        static StackObject* CopyToStack_StatueRoles_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).StatueRoles;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_StatueRoles_11(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).StatueRoles = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.StatueRoleData>)v;
        }

        static StackObject* AssignFromStack_StatueRoles_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int64, Server.Data.StatueRoleData> @StatueRoles = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.StatueRoleData>)typeof(System.Collections.Generic.Dictionary<System.Int64, Server.Data.StatueRoleData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).StatueRoles = @StatueRoles;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the bool boxed as object.
        /// </summary>
        static object get_IsInLockScreen_12(ref object o)
        {
            return ((AldaRix.GameData.GData)o).IsInLockScreen;
        }

        /// <summary>
        /// The stack copy encodes the bool as 1 or 0 in an Integer slot, matching get_PlayGame_3.
        /// </summary>
        static StackObject* CopyToStack_IsInLockScreen_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).IsInLockScreen;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires a boxed bool. A boxed int such as 1 throws InvalidCastException, even
        /// though the stack path accepts integers.
        /// </summary>
        static void set_IsInLockScreen_12(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).IsInLockScreen = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsInLockScreen_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only the value 1 reads as true. For example, 1 gives true and 0 gives false, and any
            // other integer such as 2 or -1 also gives false.
            System.Boolean @IsInLockScreen = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.GData)o).IsInLockScreen = @IsInLockScreen;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the int field boxed as Int32.
        /// </summary>
        static object get_CollectNum_13(ref object o)
        {
            return ((AldaRix.GameData.GData)o).CollectNum;
        }

        static StackObject* CopyToStack_CollectNum_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).CollectNum;

            // Writes the int straight into the slot's Value. For example, a CollectNum of 7 leaves
            // an Integer slot holding 7.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs an exact boxed int. A boxed long or short throws InvalidCastException
        /// even when the number would fit.
        /// </summary>
        static void set_CollectNum_13(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).CollectNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CollectNum_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is read as it is; the slot's ObjectType is not checked.
            System.Int32 @CollectNum = ptr_of_this_method->Value;
            ((AldaRix.GameData.GData)o).CollectNum = @CollectNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the long field boxed as Int64.
        /// </summary>
        static object get_nAttackRoleID_14(ref object o)
        {
            return ((AldaRix.GameData.GData)o).nAttackRoleID;
        }

        /// <summary>
        /// v must be a boxed long. A boxed int such as 5 throws InvalidCastException, because
        /// unboxing does not widen.
        /// </summary>
        static void set_nAttackRoleID_14(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).nAttackRoleID = (System.Int64)v;
        }

        /// <summary>
        /// Boxed getter for the second long field; it behaves like get_nAttackRoleID_14.
        /// </summary>
        static object get_nAttackBHID_15(ref object o)
        {
            return ((AldaRix.GameData.GData)o).nAttackBHID;
        }

        /// <summary>
        /// Has the same exact-type rule as set_nAttackRoleID_14: only a boxed long is accepted.
        /// </summary>
        static void set_nAttackBHID_15(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).nAttackBHID = (System.Int64)v;
        }

        /// <summary>
        /// String reference field. null is returned as null.
        /// </summary>
        static object get_strAttackName_16(ref object o)
        {
            return ((AldaRix.GameData.GData)o).strAttackName;
        }

        /// <summary>
        /// The string goes into __mStack through PushObject rather than being stored inline.
        /// </summary>
        static StackObject* CopyToStack_strAttackName_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).strAttackName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_strAttackName_16(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).strAttackName = (System.String)v;
        }

        /// <summary>
        /// Converts the slot to string through ToObject and CheckCLRTypes, then assigns it.
        /// </summary>
        static StackObject* AssignFromStack_strAttackName_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @strAttackName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).strAttackName = @strAttackName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// An int field. Unlike nAttackRoleID and nAttackBHID, its stack functions use the slot's
        /// Value directly.
        /// </summary>
        static object get_nAttackLegionID_17(ref object o)
        {
            return ((AldaRix.GameData.GData)o).nAttackLegionID;
        }

        static StackObject* CopyToStack_nAttackLegionID_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).nAttackLegionID;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed int, in contrast to the boxed long needed by the two long fields next
        /// to it.
        /// </summary>
        static void set_nAttackLegionID_17(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).nAttackLegionID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_nAttackLegionID_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value without conversion, mirroring CopyToStack_nAttackLegionID_17, which
            // writes Value.
            System.Int32 @nAttackLegionID = ptr_of_this_method->Value;
            ((AldaRix.GameData.GData)o).nAttackLegionID = @nAttackLegionID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Second string field, handled exactly like strAttackName.
        /// </summary>
        static object get_strAttackZMName_18(ref object o)
        {
            return ((AldaRix.GameData.GData)o).strAttackZMName;
        }

        static StackObject* CopyToStack_strAttackZMName_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).strAttackZMName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_strAttackZMName_18(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).strAttackZMName = (System.String)v;
        }

        static StackObject* AssignFromStack_strAttackZMName_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @strAttackZMName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).strAttackZMName = @strAttackZMName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Session reference stored in GData; no adaptor check is made here.
        /// </summary>
        static object get_CurrentSession_19(ref object o)
        {
            return ((AldaRix.GameData.GData)o).CurrentSession;
        }

        /// <summary>
        /// Unlike CurrentCopyTeamData's stack copy, this one pushes the value without testing for
        /// an adaptor.
        /// </summary>
        static StackObject* CopyToStack_CurrentSession_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).CurrentSession;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_CurrentSession_19(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).CurrentSession = (AldaRix.Network.Session)v;
        }

        static StackObject* AssignFromStack_CurrentSession_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.Network.Session @CurrentSession = (AldaRix.Network.Session)typeof(AldaRix.Network.Session).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).CurrentSession = @CurrentSession;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Dictionary instance is returned itself and stays mutable through the result. Both
        /// setter paths below also replace the field like any other.
        /// </summary>
        static object get_ReadonlyTeamMemberMap_20(ref object o)
        {
            return ((AldaRix.GameData.GData)o).ReadonlyTeamMemberMap;
        }

        static StackObject* CopyToStack_ReadonlyTeamMemberMap_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.GData)o).ReadonlyTeamMemberMap;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ReadonlyTeamMemberMap_20(ref object o, object v)
        {
            ((AldaRix.GameData.GData)o).ReadonlyTeamMemberMap = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.CopyTeamMemberData>)v;
        }

        static StackObject* AssignFromStack_ReadonlyTeamMemberMap_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Needs an exact Dictionary<long, CopyTeamMemberData>. Other generic forms fail the
            // cast.
            System.Collections.Generic.Dictionary<System.Int64, Server.Data.CopyTeamMemberData> @ReadonlyTeamMemberMap = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.CopyTeamMemberData>)typeof(System.Collections.Generic.Dictionary<System.Int64, Server.Data.CopyTeamMemberData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameData.GData)o).ReadonlyTeamMemberMap = @ReadonlyTeamMemberMap;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Redirection for the RoleID getter. It uses fully qualified names but follows the same
        /// protocol as get_roleData_0: pop the receiver, then write the result into its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_RoleID_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Extensions.CheckCLRTypes is called in static form here. It is the same extension
            // method the other handlers call on a Type.
            global::AldaRix.GameData.GData instance_of_this_method = (global::AldaRix.GameData.GData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameData.GData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RoleID;
            // The result goes through PushObject rather than an inline Integer write, so
            // PushObject decides how the RoleID value is stored in the slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack copy for the long field nAttackRoleID. The value is passed to PushObject as an
        /// object instead of being written into the slot's Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_nAttackRoleID_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameData.GData)o).nAttackRoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_nAttackRoleID_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object and converted to long before unboxing, which
            // reverses the PushObject route in CopyToStack_nAttackRoleID_14.
            long @nAttackRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameData.GData)o).nAttackRoleID = @nAttackRoleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same as the nAttackRoleID stack copy, but reads nAttackBHID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_nAttackBHID_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameData.GData)o).nAttackBHID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_nAttackBHID_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot through ToObject and CheckCLRTypes to long. Like the other
            // AssignFromStack functions, it returns the slot pointer unchanged.
            long @nAttackBHID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameData.GData)o).nAttackBHID = @nAttackBHID;
            return ptr_of_this_method;
        }
    }
}
