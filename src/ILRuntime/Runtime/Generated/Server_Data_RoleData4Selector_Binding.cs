/*
 * Lets ILRuntime-interpreted code create Server.Data.RoleData4Selector objects and read and write
 * their public fields through direct delegates instead of reflection. Register looks each field up
 * by name and gives the AppDomain four delegates for it: a getter and setter that pass the value
 * boxed as object, and a CopyToStack/AssignFromStack pair that moves the value between the field
 * and an interpreter stack slot. Int and bool fields are written straight into the slot as
 * ObjectTypes.Integer. Reference-typed fields, and the long RoleID, go through
 * ILIntepreter.PushObject and StackObject.ToObject, which use the managed object list __mStack.
 * Every delegate casts its object argument to RoleData4Selector, so it throws InvalidCastException
 * for any other type and NullReferenceException for null.
 */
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
    unsafe partial class Server_Data_RoleData4Selector_Binding
    {
        /// <summary>
        /// Wires every binding for RoleData4Selector into the given AppDomain; the delegates below
        /// take effect only after this has run on that domain. The numeric suffix on each delegate
        /// name ties together the four delegates of one field. Fields are found by string, so
        /// GetField returns null if a field in RoleData4Selector is renamed, and the compiler does
        /// not catch it.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on RoleData4Selector itself, so
            // a field inherited from a base class would not be found. Public leaves out private
            // and internal fields.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // These locals are reused for every lookup; field is reassigned before each group of
            // three registrations.
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // The single Type that every GetField and GetConstructor call below searches.
            Type type = typeof(global::Server.Data.RoleData4Selector);

            // GoodsDataList is a List of GoodsData, a reference type, so its stack pair passes the
            // list through the managed object list rather than a slot's Value.
            field = type.GetField("GoodsDataList", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsDataList_0);
            app.RegisterCLRFieldSetter(field, set_GoodsDataList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsDataList_0, AssignFromStack_GoodsDataList_0);
            // IsShowTouKui is a bool; its stack pair stores it as an Integer slot holding 1 or 0.
            field = type.GetField("IsShowTouKui", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowTouKui_1);
            app.RegisterCLRFieldSetter(field, set_IsShowTouKui_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowTouKui_1, AssignFromStack_IsShowTouKui_1);
            // Occupation is an Int32, stored directly in a slot's Value.
            field = type.GetField("Occupation", flag);
            app.RegisterCLRFieldGetter(field, get_Occupation_2);
            app.RegisterCLRFieldSetter(field, set_Occupation_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Occupation_2, AssignFromStack_Occupation_2);
            field = type.GetField("IsShowShiZhuang", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowShiZhuang_3);
            app.RegisterCLRFieldSetter(field, set_IsShowShiZhuang_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowShiZhuang_3, AssignFromStack_IsShowShiZhuang_3);
            field = type.GetField("F3ds", flag);
            app.RegisterCLRFieldGetter(field, get_F3ds_4);
            app.RegisterCLRFieldSetter(field, set_F3ds_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3ds_4, AssignFromStack_F3ds_4);
            field = type.GetField("MyWingData", flag);
            app.RegisterCLRFieldGetter(field, get_MyWingData_5);
            app.RegisterCLRFieldSetter(field, set_MyWingData_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_MyWingData_5, AssignFromStack_MyWingData_5);
            field = type.GetField("PinchValue", flag);
            app.RegisterCLRFieldGetter(field, get_PinchValue_6);
            app.RegisterCLRFieldSetter(field, set_PinchValue_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_PinchValue_6, AssignFromStack_PinchValue_6);
            field = type.GetField("SchoolId", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolId_7);
            app.RegisterCLRFieldSetter(field, set_SchoolId_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolId_7, AssignFromStack_SchoolId_7);
            // GetField matches names case-sensitively by default, so the lower-case first letter
            // of equipDevelopInfos must stay exactly as written.
            field = type.GetField("equipDevelopInfos", flag);
            app.RegisterCLRFieldGetter(field, get_equipDevelopInfos_8);
            app.RegisterCLRFieldSetter(field, set_equipDevelopInfos_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_equipDevelopInfos_8, AssignFromStack_equipDevelopInfos_8);
            field = type.GetField("WingSkillItems", flag);
            app.RegisterCLRFieldGetter(field, get_WingSkillItems_9);
            app.RegisterCLRFieldSetter(field, set_WingSkillItems_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingSkillItems_9, AssignFromStack_WingSkillItems_9);
            field = type.GetField("ShengQiID", flag);
            app.RegisterCLRFieldGetter(field, get_ShengQiID_10);
            app.RegisterCLRFieldSetter(field, set_ShengQiID_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShengQiID_10, AssignFromStack_ShengQiID_10);
            field = type.GetField("PrestigeCampID", flag);
            app.RegisterCLRFieldGetter(field, get_PrestigeCampID_11);
            app.RegisterCLRFieldSetter(field, set_PrestigeCampID_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_PrestigeCampID_11, AssignFromStack_PrestigeCampID_11);
            field = type.GetField("RoleSex", flag);
            app.RegisterCLRFieldGetter(field, get_RoleSex_12);
            app.RegisterCLRFieldSetter(field, set_RoleSex_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleSex_12, AssignFromStack_RoleSex_12);
            field = type.GetField("RoleName", flag);
            app.RegisterCLRFieldGetter(field, get_RoleName_13);
            app.RegisterCLRFieldSetter(field, set_RoleName_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleName_13, AssignFromStack_RoleName_13);
            field = type.GetField("CombatForce", flag);
            app.RegisterCLRFieldGetter(field, get_CombatForce_14);
            app.RegisterCLRFieldSetter(field, set_CombatForce_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_CombatForce_14, AssignFromStack_CombatForce_14);
            // RoleID is the only Int64 field registered here; its stack pair, declared at the end
            // of the class, boxes the value through PushObject and ToObject instead of writing an
            // Integer slot.
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_15);
            app.RegisterCLRFieldSetter(field, set_RoleID_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_15, AssignFromStack_RoleID_15);
            field = type.GetField("ZoneID", flag);
            app.RegisterCLRFieldGetter(field, get_ZoneID_16);
            app.RegisterCLRFieldSetter(field, set_ZoneID_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZoneID_16, AssignFromStack_ZoneID_16);
            field = type.GetField("ServerID", flag);
            app.RegisterCLRFieldGetter(field, get_ServerID_17);
            app.RegisterCLRFieldSetter(field, set_ServerID_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerID_17, AssignFromStack_ServerID_17);
            field = type.GetField("RenQi", flag);
            app.RegisterCLRFieldGetter(field, get_RenQi_18);
            app.RegisterCLRFieldSetter(field, set_RenQi_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_RenQi_18, AssignFromStack_RenQi_18);

            // An empty Type array makes GetConstructor select the constructor that takes no
            // parameters.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // When interpreted code calls this constructor, the interpreter runs Ctor_0 in its
            // place.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// Returns the list reference held in the field; it does not build a new list.
        /// </summary>
        static object get_GoodsDataList_0(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).GoodsDataList;
        }

        /// <summary>
        /// PushObject records the list in __mStack, writes a slot at __ret that refers to it, and
        /// returns the slot after it, so one slot is used.
        /// </summary>
        static StackObject* CopyToStack_GoodsDataList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).GoodsDataList;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v passes the cast and clears the field. An object of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_GoodsDataList_0(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).GoodsDataList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// Reads the slot at ptr_of_this_method, resolving any reference into __mStack, and passes
        /// the result through CheckCLRTypes for the List type before the cast. The pointer it was
        /// given is returned unchanged, so any popping of the slot is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_GoodsDataList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.GoodsData> @GoodsDataList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData4Selector)o).GoodsDataList = @GoodsDataList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The bool comes back boxed because the getter delegate returns object.
        /// </summary>
        static object get_IsShowTouKui_1(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).IsShowTouKui;
        }

        /// <summary>
        /// A bool has no slot form of its own here, so true is written as Integer 1 and false as
        /// Integer 0; for example, true yields ObjectTypes.Integer with Value 1 and a return of
        /// __ret + 1. Nothing is added to __mStack.
        /// </summary>
        static StackObject* CopyToStack_IsShowTouKui_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).IsShowTouKui;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method ? 1 : 0;
             return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed bool: a boxed int 1 throws InvalidCastException, and null throws
        /// NullReferenceException.
        /// </summary>
        static void set_IsShowTouKui_1(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).IsShowTouKui = (System.Boolean)v;
        }

        /// <summary>
        /// Same contract as the other AssignFromStack methods: one slot is read and the pointer is
        /// returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_IsShowTouKui_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true; 0, 2 or -1 all store false. Values written
            // by CopyToStack survive the round trip because it only writes 1 or 0.
            System.Boolean @IsShowTouKui = ptr_of_this_method->Value == 1;
            ((global::Server.Data.RoleData4Selector)o).IsShowTouKui = @IsShowTouKui;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the int boxed as object.
        /// </summary>
        static object get_Occupation_2(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).Occupation;
        }

        /// <summary>
        /// The Int32 goes straight into Value; for example, Occupation 7 becomes an Integer slot
        /// with Value 7.
        /// </summary>
        static StackObject* CopyToStack_Occupation_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).Occupation;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// This unboxing accepts only a boxed Int32; a boxed long or short throws
        /// InvalidCastException even if the number fits.
        /// </summary>
        static void set_Occupation_2(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).Occupation = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value as the field's new value without checking the slot's ObjectType tag.
        /// </summary>
        static StackObject* AssignFromStack_Occupation_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Occupation = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).Occupation = @Occupation;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed-getter pattern as IsShowTouKui.
        /// </summary>
        static object get_IsShowShiZhuang_3(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).IsShowShiZhuang;
        }

        /// <summary>
        /// Uses the same 1/0 encoding as IsShowTouKui.
        /// </summary>
        static StackObject* CopyToStack_IsShowShiZhuang_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).IsShowShiZhuang;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method ? 1 : 0;
             return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed bool, exactly as set_IsShowTouKui_1 does.
        /// </summary>
        static void set_IsShowShiZhuang_3(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).IsShowShiZhuang = (System.Boolean)v;
        }

        /// <summary>
        /// Same rule as IsShowTouKui: a stack Value of 2 would be stored as false.
        /// </summary>
        static StackObject* AssignFromStack_IsShowShiZhuang_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsShowShiZhuang = ptr_of_this_method->Value == 1;
            ((global::Server.Data.RoleData4Selector)o).IsShowShiZhuang = @IsShowShiZhuang;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the MsgFashion3Ds reference held in the field.
        /// </summary>
        static object get_F3ds_4(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).F3ds;
        }

        /// <summary>
        /// MsgFashion3Ds is referenced through __mStack, the same way GoodsDataList is.
        /// </summary>
        static StackObject* CopyToStack_F3ds_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).F3ds;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts null or a MsgFashion3Ds; any other object throws InvalidCastException.
        /// </summary>
        static void set_F3ds_4(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).F3ds = (global::Server.Data.MsgFashion3Ds)v;
        }

        /// <summary>
        /// Converts the slot with ToObject and CheckCLRTypes for MsgFashion3Ds, then assigns the
        /// field.
        /// </summary>
        static StackObject* AssignFromStack_F3ds_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.MsgFashion3Ds @F3ds = (global::Server.Data.MsgFashion3Ds)typeof(global::Server.Data.MsgFashion3Ds).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData4Selector)o).F3ds = @F3ds;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the WingData reference held in the field.
        /// </summary>
        static object get_MyWingData_5(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).MyWingData;
        }

        /// <summary>
        /// Pushes the WingData reference through __mStack.
        /// </summary>
        static StackObject* CopyToStack_MyWingData_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).MyWingData;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts null or a WingData.
        /// </summary>
        static void set_MyWingData_5(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).MyWingData = (global::Server.Data.WingData)v;
        }

        /// <summary>
        /// Same ToObject and CheckCLRTypes path as the other reference fields, here for WingData.
        /// </summary>
        static StackObject* AssignFromStack_MyWingData_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.WingData @MyWingData = (global::Server.Data.WingData)typeof(global::Server.Data.WingData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData4Selector)o).MyWingData = @MyWingData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the PinchData reference held in the field.
        /// </summary>
        static object get_PinchValue_6(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).PinchValue;
        }

        /// <summary>
        /// Pushes the PinchData reference through __mStack.
        /// </summary>
        static StackObject* CopyToStack_PinchValue_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).PinchValue;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts null or a PinchData.
        /// </summary>
        static void set_PinchValue_6(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).PinchValue = (global::Server.Data.PinchData)v;
        }

        /// <summary>
        /// Converts the slot to a PinchData before it is assigned.
        /// </summary>
        static StackObject* AssignFromStack_PinchValue_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.PinchData @PinchValue = (global::Server.Data.PinchData)typeof(global::Server.Data.PinchData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData4Selector)o).PinchValue = @PinchValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SchoolId is an Int32 and is returned boxed.
        /// </summary>
        static object get_SchoolId_7(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).SchoolId;
        }

        /// <summary>
        /// Writes SchoolId into an Integer slot and moves one slot forward.
        /// </summary>
        static StackObject* CopyToStack_SchoolId_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).SchoolId;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_SchoolId_7(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).SchoolId = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new SchoolId.
        /// </summary>
        static StackObject* AssignFromStack_SchoolId_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SchoolId = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).SchoolId = @SchoolId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the List of EquipDevelopInfo held in the field.
        /// </summary>
        static object get_equipDevelopInfos_8(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).equipDevelopInfos;
        }

        /// <summary>
        /// Pushes the list through __mStack, one slot.
        /// </summary>
        static StackObject* CopyToStack_equipDevelopInfos_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).equipDevelopInfos;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts null or a List of EquipDevelopInfo; a list of any other element type throws
        /// InvalidCastException.
        /// </summary>
        static void set_equipDevelopInfos_8(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).equipDevelopInfos = (System.Collections.Generic.List<global::Server.Data.EquipDevelopInfo>)v;
        }

        /// <summary>
        /// Converts the slot with CheckCLRTypes for the exact List type before the cast.
        /// </summary>
        static StackObject* AssignFromStack_equipDevelopInfos_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.EquipDevelopInfo> @equipDevelopInfos = (System.Collections.Generic.List<global::Server.Data.EquipDevelopInfo>)typeof(System.Collections.Generic.List<global::Server.Data.EquipDevelopInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData4Selector)o).equipDevelopInfos = @equipDevelopInfos;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Dictionary keyed by Int32 held in the field.
        /// </summary>
        static object get_WingSkillItems_9(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).WingSkillItems;
        }

        /// <summary>
        /// The dictionary is a reference type and goes through __mStack.
        /// </summary>
        static StackObject* CopyToStack_WingSkillItems_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).WingSkillItems;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires a Dictionary with Int32 keys and GoodsData values; other key or value
        /// types throw InvalidCastException.
        /// </summary>
        static void set_WingSkillItems_9(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).WingSkillItems = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// Converts the slot with CheckCLRTypes for the Dictionary type, then assigns the field.
        /// </summary>
        static StackObject* AssignFromStack_WingSkillItems_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.GoodsData> @WingSkillItems = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.GoodsData>)typeof(System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData4Selector)o).WingSkillItems = @WingSkillItems;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShengQiID is an Int32 and is returned boxed.
        /// </summary>
        static object get_ShengQiID_10(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).ShengQiID;
        }

        /// <summary>
        /// Writes ShengQiID into an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_ShengQiID_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).ShengQiID;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_ShengQiID_10(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).ShengQiID = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new ShengQiID.
        /// </summary>
        static StackObject* AssignFromStack_ShengQiID_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShengQiID = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).ShengQiID = @ShengQiID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PrestigeCampID is an Int32 and is returned boxed.
        /// </summary>
        static object get_PrestigeCampID_11(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).PrestigeCampID;
        }

        /// <summary>
        /// Writes PrestigeCampID into an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_PrestigeCampID_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).PrestigeCampID;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_PrestigeCampID_11(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).PrestigeCampID = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new PrestigeCampID.
        /// </summary>
        static StackObject* AssignFromStack_PrestigeCampID_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PrestigeCampID = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).PrestigeCampID = @PrestigeCampID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RoleSex is an Int32, not an enum, so it is returned as a boxed int.
        /// </summary>
        static object get_RoleSex_12(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).RoleSex;
        }

        /// <summary>
        /// Writes RoleSex into an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_RoleSex_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).RoleSex;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_RoleSex_12(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).RoleSex = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new RoleSex.
        /// </summary>
        static StackObject* AssignFromStack_RoleSex_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @RoleSex = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).RoleSex = @RoleSex;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the string held in the field, which may be null.
        /// </summary>
        static object get_RoleName_13(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).RoleName;
        }

        /// <summary>
        /// A string is a reference type, so it goes through __mStack rather than into Value.
        /// </summary>
        static StackObject* CopyToStack_RoleName_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).RoleName;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts null or a string.
        /// </summary>
        static void set_RoleName_13(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).RoleName = (System.String)v;
        }

        /// <summary>
        /// Converts the slot with CheckCLRTypes for System.String, then assigns the field.
        /// </summary>
        static StackObject* AssignFromStack_RoleName_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @RoleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData4Selector)o).RoleName = @RoleName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CombatForce is an Int32 and is returned boxed.
        /// </summary>
        static object get_CombatForce_14(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).CombatForce;
        }

        /// <summary>
        /// Writes CombatForce into an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_CombatForce_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).CombatForce;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_CombatForce_14(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).CombatForce = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new CombatForce.
        /// </summary>
        static StackObject* AssignFromStack_CombatForce_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CombatForce = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).CombatForce = @CombatForce;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns RoleID as a boxed Int64.
        /// </summary>
        static object get_RoleID_15(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).RoleID;
        }

        /// <summary>
        /// Accepts only a boxed Int64; a boxed int such as 5 throws InvalidCastException.
        /// </summary>
        static void set_RoleID_15(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).RoleID = (System.Int64)v;
        }

        /// <summary>
        /// ZoneID is an Int32 and is returned boxed.
        /// </summary>
        static object get_ZoneID_16(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).ZoneID;
        }

        /// <summary>
        /// Writes ZoneID into an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_ZoneID_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).ZoneID;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_ZoneID_16(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).ZoneID = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new ZoneID.
        /// </summary>
        static StackObject* AssignFromStack_ZoneID_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZoneID = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).ZoneID = @ZoneID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ServerID is an Int32 and is returned boxed.
        /// </summary>
        static object get_ServerID_17(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).ServerID;
        }

        /// <summary>
        /// Writes ServerID into an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_ServerID_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).ServerID;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_ServerID_17(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).ServerID = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new ServerID.
        /// </summary>
        static StackObject* AssignFromStack_ServerID_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ServerID = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).ServerID = @ServerID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RenQi is an Int32 and is returned boxed.
        /// </summary>
        static object get_RenQi_18(ref object o)
        {
            return ((global::Server.Data.RoleData4Selector)o).RenQi;
        }

        /// <summary>
        /// Writes RenQi into an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_RenQi_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).RenQi;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_RenQi_18(ref object o, object v)
        {
            ((global::Server.Data.RoleData4Selector)o).RenQi = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new RenQi.
        /// </summary>
        static StackObject* AssignFromStack_RenQi_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @RenQi = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData4Selector)o).RenQi = @RenQi;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Replaces the parameterless constructor: it builds a RoleData4Selector directly and
        /// leaves it on the interpreter stack as the call's result.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor takes no arguments, so no slots are dropped and the result slot is
            // the current top, __esp. A two-argument constructor would use Minus(__esp, 2) so that
            // its result overwrites its arguments.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.RoleData4Selector();

            // PushObject stores the new object in __mStack and returns the slot after the one it
            // wrote.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }





        /// <summary>
        /// The stack binding RoleID is registered with. The long is boxed and pushed through
        /// __mStack instead of being written into a slot's Value the way the Int32 fields are.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData4Selector)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot at ptr_of_this_method and returns that pointer unchanged, like the other
        /// AssignFromStack methods.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into an object, and CheckCLRTypes is called in static form
            // with typeof(long). The (long) cast then unboxes it, so a result that is not a boxed
            // Int64 throws InvalidCastException.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData4Selector)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
