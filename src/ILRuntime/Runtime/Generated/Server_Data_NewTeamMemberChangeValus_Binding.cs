/*
 * Exposes the fields of the host type Server.Data.NewTeamMemberChangeValus to scripts run by the
 * ILRuntime interpreter, so script code can read and write them through delegates registered on
 * the AppDomain. Register looks up each field by name and hands the domain four delegates for it:
 * a boxed getter, a boxed setter, and a pair that moves the value between the object and an
 * interpreter stack slot. The stack pair comes in two forms. The Int32 fields write and read the
 * slot's integer payload directly, while the long and string fields go through PushObject and
 * ToObject as objects. Every delegate takes the target instance as an object and casts it to the
 * host type, so the delegates keep no state of their own.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_NewTeamMemberChangeValus_Binding
    {
        /// <summary>
        /// Must run against the AppDomain before scripts touch these fields. The numeric suffix on
        /// every delegate name matches the field's position in this list, 0 through 13, so a new
        /// field needs a new suffix and all four delegates.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public plus Instance and Static lets GetField find a field whether or not it is
            // static. DeclaredOnly limits the search to members declared on this type itself, so a
            // field inherited from a base class yields null here.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // The global:: prefix makes Server resolve from the root namespace rather than against
            // anything nested under ILRuntime.Runtime.
            Type type = typeof(global::Server.Data.NewTeamMemberChangeValus);

            // The single field variable is reassigned before each block. Every block must use the
            // FieldInfo fetched just above it, so moving a registration line into another block
            // binds its delegate to the wrong field.
            field = type.GetField("RoleID", flag);
            // This getter and the setter below exchange boxed objects. The binding on the line
            // after them moves the value between the object and a stack slot instead.
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("OnlineState", flag);
            app.RegisterCLRFieldGetter(field, get_OnlineState_1);
            app.RegisterCLRFieldSetter(field, set_OnlineState_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnlineState_1, AssignFromStack_OnlineState_1);
            field = type.GetField("CombatForce", flag);
            app.RegisterCLRFieldGetter(field, get_CombatForce_2);
            app.RegisterCLRFieldSetter(field, set_CombatForce_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CombatForce_2, AssignFromStack_CombatForce_2);
            field = type.GetField("MapCode", flag);
            app.RegisterCLRFieldGetter(field, get_MapCode_3);
            app.RegisterCLRFieldSetter(field, set_MapCode_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapCode_3, AssignFromStack_MapCode_3);
            field = type.GetField("PosX", flag);
            app.RegisterCLRFieldGetter(field, get_PosX_4);
            app.RegisterCLRFieldSetter(field, set_PosX_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosX_4, AssignFromStack_PosX_4);
            field = type.GetField("PosY", flag);
            app.RegisterCLRFieldGetter(field, get_PosY_5);
            app.RegisterCLRFieldSetter(field, set_PosY_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosY_5, AssignFromStack_PosY_5);
            field = type.GetField("Lvl", flag);
            app.RegisterCLRFieldGetter(field, get_Lvl_6);
            app.RegisterCLRFieldSetter(field, set_Lvl_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Lvl_6, AssignFromStack_Lvl_6);
            // NewCurHP, NewMaxHP, FactionID and RoleID are Int64. Their stack delegates sit at the
            // end of the class and go through PushObject and ToObject rather than the slot's
            // integer payload.
            field = type.GetField("NewCurHP", flag);
            app.RegisterCLRFieldGetter(field, get_NewCurHP_7);
            app.RegisterCLRFieldSetter(field, set_NewCurHP_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewCurHP_7, AssignFromStack_NewCurHP_7);
            field = type.GetField("NewMaxHP", flag);
            app.RegisterCLRFieldGetter(field, get_NewMaxHP_8);
            app.RegisterCLRFieldSetter(field, set_NewMaxHP_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewMaxHP_8, AssignFromStack_NewMaxHP_8);
            field = type.GetField("MapInstaceID", flag);
            app.RegisterCLRFieldGetter(field, get_MapInstaceID_9);
            app.RegisterCLRFieldSetter(field, set_MapInstaceID_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapInstaceID_9, AssignFromStack_MapInstaceID_9);
            field = type.GetField("ZhuanZhiLevel", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuanZhiLevel_10);
            app.RegisterCLRFieldSetter(field, set_ZhuanZhiLevel_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuanZhiLevel_10, AssignFromStack_ZhuanZhiLevel_10);
            field = type.GetField("VipLev", flag);
            app.RegisterCLRFieldGetter(field, get_VipLev_11);
            app.RegisterCLRFieldSetter(field, set_VipLev_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_VipLev_11, AssignFromStack_VipLev_11);
            field = type.GetField("FactionID", flag);
            app.RegisterCLRFieldGetter(field, get_FactionID_12);
            app.RegisterCLRFieldSetter(field, set_FactionID_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_FactionID_12, AssignFromStack_FactionID_12);
            // RoleName is the only string field. Both of its stack delegates pass __mStack along,
            // since a string cannot be packed into the slot's integer payload the way the Int32
            // fields are.
            field = type.GetField("RoleName", flag);
            app.RegisterCLRFieldGetter(field, get_RoleName_13);
            app.RegisterCLRFieldSetter(field, set_RoleName_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleName_13, AssignFromStack_RoleName_13);

        }



        /// <summary>
        /// Boxes the long into the returned object, so a caller has to unbox it as Int64, not as
        /// Int32.
        /// </summary>
        static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).RoleID;
        }

        /// <summary>
        /// Unboxing with (System.Int64) needs v to be a boxed long exactly. A boxed int throws
        /// InvalidCastException, null throws NullReferenceException, and either way the field is
        /// left unchanged.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).RoleID = (System.Int64)v;
        }

        static object get_OnlineState_1(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).OnlineState;
        }

        /// <summary>
        /// Writes the field into the slot at __ret and returns the next free slot. For example,
        /// with OnlineState equal to 3, the slot ends up with ObjectType Integer and Value 3, and
        /// __ret + 1 comes back as the new stack top.
        /// </summary>
        static StackObject* CopyToStack_OnlineState_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).OnlineState;
            // The type tag is set alongside Value so that whoever reads the slot knows the payload
            // is an integer.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Advancing by exactly one slot tells the caller that one value was pushed.
            return __ret + 1;
        }

        /// <summary>
        /// Needs v to be a boxed int. A boxed long, short or byte fails the unboxing cast even when
        /// the number would fit.
        /// </summary>
        static void set_OnlineState_1(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).OnlineState = (System.Int32)v;
        }

        /// <summary>
        /// Reads the new value from the slot the interpreter passes in and stores it on the object.
        /// The pointer comes back unchanged because this delegate consumes a value rather than
        /// pushing one.
        /// </summary>
        static StackObject* AssignFromStack_OnlineState_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's payload as is without checking ObjectType, so the caller must
            // already have put an Int32 in that slot.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).OnlineState = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CombatForce follows the OnlineState layout exactly: an Int32 field, a boxed pair, and a
        /// direct slot pair.
        /// </summary>
        static object get_CombatForce_2(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).CombatForce;
        }

        /// <summary>
        /// Same slot write as OnlineState. If the field type ever widens beyond Int32, this direct
        /// assignment to Value stops compiling and must switch to PushObject like the Int64 fields.
        /// </summary>
        static StackObject* CopyToStack_CombatForce_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).CombatForce;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CombatForce_2(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).CombatForce = (System.Int32)v;
        }

        /// <summary>
        /// The slot is read but not popped here; the returned pointer leaves stack adjustment to
        /// the caller.
        /// </summary>
        static StackObject* AssignFromStack_CombatForce_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).CombatForce = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MapCode is another Int32 field and uses the same four delegate shapes.
        /// </summary>
        static object get_MapCode_3(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).MapCode;
        }

        static StackObject* CopyToStack_MapCode_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).MapCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MapCode_3(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).MapCode = (System.Int32)v;
        }

        /// <summary>
        /// For example, a slot holding Integer 12 leaves MapCode at 12 and returns the same slot
        /// pointer.
        /// </summary>
        static StackObject* AssignFromStack_MapCode_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).MapCode = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PosX and PosY are separate Int32 fields, each with its own full set of four delegates.
        /// </summary>
        static object get_PosX_4(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).PosX;
        }

        static StackObject* CopyToStack_PosX_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).PosX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PosX_4(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).PosX = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PosX_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).PosX = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PosY mirrors PosX. Register binds each one by name, so swapping their delegates would
        /// cross the two coordinates silently.
        /// </summary>
        static object get_PosY_5(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).PosY;
        }

        static StackObject* CopyToStack_PosY_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).PosY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PosY_5(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).PosY = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PosY_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).PosY = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Lvl is an Int32 field handled by the direct slot write and read.
        /// </summary>
        static object get_Lvl_6(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).Lvl;
        }

        static StackObject* CopyToStack_Lvl_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).Lvl;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Lvl_6(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).Lvl = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Lvl_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).Lvl = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NewCurHP's boxed pair sits here, while its stack pair is grouped with the other Int64
        /// delegates at the end. Register binds them by name, so their placement in the class does
        /// not matter.
        /// </summary>
        static object get_NewCurHP_7(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).NewCurHP;
        }

        /// <summary>
        /// As with RoleID, only a boxed long is accepted. An int boxed by the caller fails the
        /// cast.
        /// </summary>
        static void set_NewCurHP_7(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).NewCurHP = (System.Int64)v;
        }

        /// <summary>
        /// NewMaxHP is stored independently of NewCurHP, and nothing here compares or clamps the
        /// two.
        /// </summary>
        static object get_NewMaxHP_8(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).NewMaxHP;
        }

        static void set_NewMaxHP_8(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).NewMaxHP = (System.Int64)v;
        }

        /// <summary>
        /// MapInstaceID is an Int32 field, spelled as it stands on the host type. GetField matches
        /// the name exactly, so it must stay in step with that field.
        /// </summary>
        static object get_MapInstaceID_9(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).MapInstaceID;
        }

        static StackObject* CopyToStack_MapInstaceID_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).MapInstaceID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MapInstaceID_9(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).MapInstaceID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MapInstaceID_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).MapInstaceID = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ZhuanZhiLevel is an Int32 field and uses the direct slot path.
        /// </summary>
        static object get_ZhuanZhiLevel_10(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).ZhuanZhiLevel;
        }

        static StackObject* CopyToStack_ZhuanZhiLevel_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).ZhuanZhiLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ZhuanZhiLevel_10(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).ZhuanZhiLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ZhuanZhiLevel_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).ZhuanZhiLevel = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// VipLev is an Int32 field and uses the direct slot path.
        /// </summary>
        static object get_VipLev_11(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).VipLev;
        }

        static StackObject* CopyToStack_VipLev_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).VipLev;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_VipLev_11(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).VipLev = (System.Int32)v;
        }

        static StackObject* AssignFromStack_VipLev_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamMemberChangeValus)o).VipLev = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FactionID is Int64, so its stack pair is grouped at the end of the class.
        /// </summary>
        static object get_FactionID_12(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).FactionID;
        }

        static void set_FactionID_12(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).FactionID = (System.Int64)v;
        }

        /// <summary>
        /// Returns whatever reference the field holds, null included.
        /// </summary>
        static object get_RoleName_13(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValus)o).RoleName;
        }

        /// <summary>
        /// PushObject decides how the string is stored and returns the new stack top. It plays the
        /// role that __ret + 1 plays for the Int32 fields.
        /// </summary>
        static StackObject* CopyToStack_RoleName_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).RoleName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The (System.String) cast lets null through, so a null v clears the name. Any non-string
        /// object throws InvalidCastException.
        /// </summary>
        static void set_RoleName_13(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValus)o).RoleName = (System.String)v;
        }

        static StackObject* AssignFromStack_RoleName_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds a CLR object from the slot using the domain and __mStack, and
            // CheckCLRTypes adjusts it to System.String before the cast. It is written here as an
            // extension call, which is the same method the Int64 delegates call in static form.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NewTeamMemberChangeValus)o).RoleName = value;
            // Consumes the slot without pushing anything, so the pointer is returned as received.
            return ptr_of_this_method;
        }




        /// <summary>
        /// Boxes the long and lets PushObject write it, since a 64-bit value cannot fit the int
        /// Value payload that the Int32 delegates fill directly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads through ToObject rather than Value, because Value alone would carry only 32 of the
        /// 64 bits.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The (long) cast unboxes, so CheckCLRTypes must hand back a boxed long. A null result
            // throws NullReferenceException before the field is touched.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NewTeamMemberChangeValus)o).RoleID = @RoleID;
            // Like every AssignFromStack delegate here, this returns the input pointer because
            // nothing was pushed.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same PushObject path as RoleID, applied to NewCurHP.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NewCurHP_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).NewCurHP;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same ToObject, CheckCLRTypes and unboxing sequence as RoleID, storing into NewCurHP.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NewCurHP_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @NewCurHP = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NewTeamMemberChangeValus)o).NewCurHP = @NewCurHP;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same PushObject path as the other Int64 fields, applied to NewMaxHP.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NewMaxHP_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).NewMaxHP;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Writing NewMaxHP here leaves NewCurHP untouched, even if the new maximum is below the
        /// current value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NewMaxHP_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @NewMaxHP = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NewTeamMemberChangeValus)o).NewMaxHP = @NewMaxHP;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same PushObject path as the other Int64 fields, applied to FactionID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_FactionID_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValus)o).FactionID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// FactionID is read back as long through CheckCLRTypes, matching the Int64 field type, so
        /// a slot holding a plain Int32 is converted rather than unboxed directly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_FactionID_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @FactionID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NewTeamMemberChangeValus)o).FactionID = @FactionID;
            return ptr_of_this_method;
        }
    }
}
