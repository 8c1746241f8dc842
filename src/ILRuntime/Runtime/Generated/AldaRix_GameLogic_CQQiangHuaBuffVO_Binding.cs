/*
 * Exposes the host-side type AldaRix.GameLogic.CQQiangHuaBuffVO to ILRuntime-interpreted code
 * without falling back to reflection. Register looks up three methods and nine fields by name and
 * gives the AppDomain a static stub for each, so a call or field access from script code lands in
 * one of the functions below. The method stubs read their arguments from the interpreter's value
 * stack, call the real member and write the result back over the argument slot. Each field gets
 * two paths: boxed getters and setters that work on plain objects, and stack routines that copy
 * the value straight into or out of a StackObject slot. Register must run on the AppDomain before
 * scripts touch these members, or none of the stubs is used.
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
    unsafe partial class AldaRix_GameLogic_CQQiangHuaBuffVO_Binding
    {
        /// <summary>
        /// Called during AppDomain setup; each RegisterCLRMethodRedirection pairs a reflected
        /// MethodBase with the stub that replaces its invocation, and each field gets a getter, a
        /// setter and a stack binding pair under the same FieldInfo.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on CQQiangHuaBuffVO itself, so a
            // member inherited from a base class would not be found; Instance and Static together
            // let one flag set serve both the static methods and the instance property.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.CQQiangHuaBuffVO);
            // The args array selects the overload by exact parameter types, so only the
            // GetCountByType overload taking a single int is matched.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCountByType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCountByType_0);
            // An empty array selects the parameterless overload; the property is looked up by its
            // accessor method name get_AttrIncreaseText, because redirection replaces a method,
            // not a property.
            args = new Type[]{};
            method = type.GetMethod("get_AttrIncreaseText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_AttrIncreaseText_1);
            args = new Type[]{typeof(Server.Data.RoleData)};
            method = type.GetMethod("GetCurrentBuffVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentBuffVO_2);

            // Each field is registered under its own FieldInfo, and the numeric suffix on the
            // helper names only pairs each field with its own set of helpers.
            field = type.GetField("Value_2", flag);
            app.RegisterCLRFieldGetter(field, get_Value_2_0);
            app.RegisterCLRFieldSetter(field, set_Value_2_0);
            // The binding pair lets the interpreter move the value between the object and a stack
            // slot directly, while the getter and setter above serve the boxed path where the
            // value travels as object.
            app.RegisterCLRFieldBinding(field, CopyToStack_Value_2_0, AssignFromStack_Value_2_0);
            field = type.GetField("Value_1", flag);
            app.RegisterCLRFieldGetter(field, get_Value_1_1);
            app.RegisterCLRFieldSetter(field, set_Value_1_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Value_1_1, AssignFromStack_Value_1_1);
            // propertyDictionary is a reference type, so its stack helpers store it through the
            // managed object list instead of writing it into the slot itself.
            field = type.GetField("propertyDictionary", flag);
            app.RegisterCLRFieldGetter(field, get_propertyDictionary_2);
            app.RegisterCLRFieldSetter(field, set_propertyDictionary_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_propertyDictionary_2, AssignFromStack_propertyDictionary_2);
            // The six float fields starting here use stack helpers defined further down, which go
            // through PushObject and ToObject instead of writing raw slot values.
            field = type.GetField("EquipBaseAttack", flag);
            app.RegisterCLRFieldGetter(field, get_EquipBaseAttack_3);
            app.RegisterCLRFieldSetter(field, set_EquipBaseAttack_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipBaseAttack_3, AssignFromStack_EquipBaseAttack_3);
            field = type.GetField("EquipBaseDefense", flag);
            app.RegisterCLRFieldGetter(field, get_EquipBaseDefense_4);
            app.RegisterCLRFieldSetter(field, set_EquipBaseDefense_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipBaseDefense_4, AssignFromStack_EquipBaseDefense_4);
            field = type.GetField("EquipBaseLife", flag);
            app.RegisterCLRFieldGetter(field, get_EquipBaseLife_5);
            app.RegisterCLRFieldSetter(field, set_EquipBaseLife_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipBaseLife_5, AssignFromStack_EquipBaseLife_5);
            field = type.GetField("ZhuiJiaAttack", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaAttack_6);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaAttack_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaAttack_6, AssignFromStack_ZhuiJiaAttack_6);
            field = type.GetField("ZhuiJiaDefense", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaDefense_7);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaDefense_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaDefense_7, AssignFromStack_ZhuiJiaDefense_7);
            field = type.GetField("ZhuiJiaLife", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaLife_8);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaLife_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaLife_8, AssignFromStack_ZhuiJiaLife_8);
            // ZhanLi is an int and is bound like Value_1 and Value_2, with its value held directly
            // in the slot.
            field = type.GetField("ZhanLi", flag);
            app.RegisterCLRFieldGetter(field, get_ZhanLi_9);
            app.RegisterCLRFieldSetter(field, set_ZhanLi_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhanLi_9, AssignFromStack_ZhanLi_9);


        }


        /// <summary>
        /// Stub for the static GetCountByType(int). The caller pushed one argument, so it sits one
        /// slot below __esp, and the result is written back into that same slot: for type 3 the
        /// stack goes from [3] to [GetCountByType(3)], and the depth stays one slot.
        /// </summary>
        static StackObject* GetCountByType_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and the argument pointer are the same address, so the argument must be read
            // before PushObject overwrites it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument is held inline in the slot's Value, so no managed-object lookup and
            // no Free are needed here.
            System.Int32 @type = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.CQQiangHuaBuffVO.GetCountByType(@type);

            // PushObject picks how to store the result from its runtime type and returns the slot
            // just past it, which becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stub for the instance property getter AttrIncreaseText; its only stack argument is the
        /// target object itself, since the getter takes no other parameters.
        /// </summary>
        static StackObject* get_AttrIncreaseText_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot back to the managed instance held in __mStack, and
            // CheckCLRTypes adapts the value to the CLR type before the cast; a null passes the
            // cast unchanged.
            AldaRix.GameLogic.CQQiangHuaBuffVO instance_of_this_method = (AldaRix.GameLogic.CQQiangHuaBuffVO)typeof(AldaRix.GameLogic.CQQiangHuaBuffVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's managed reference before the slot is reused for the return
            // value; the instance stays reachable through the local.
            __intp.Free(ptr_of_this_method);

            // A null target throws NullReferenceException here, after its argument slot has
            // already been freed.
            var result_of_this_method = instance_of_this_method.AttrIncreaseText;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stub for the static GetCurrentBuffVO(RoleData); same single-slot layout as
        /// GetCountByType, but the argument is an object, so it is resolved through __mStack and
        /// its slot freed before the result is pushed.
        /// </summary>
        static StackObject* GetCurrentBuffVO_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A null role is passed through as null; how that is handled is up to
            // GetCurrentBuffVO.
            Server.Data.RoleData role = (Server.Data.RoleData)typeof(Server.Data.RoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.CQQiangHuaBuffVO.GetCurrentBuffVO(role);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter used when the interpreter needs the field as an object; the int is boxed on
        /// return.
        /// </summary>
        static object get_Value_2_0(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).Value_2;
        }
        /// <summary>
        /// Writes the int field straight into the slot at __ret, tagged Integer so the interpreter
        /// reads Value as a number, and returns __ret + 1 because exactly one slot was filled.
        /// </summary>
        static StackObject* CopyToStack_Value_2_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).Value_2;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The cast unboxes, so v must be a boxed Int32 exactly; a boxed long or short throws
        /// InvalidCastException rather than converting.
        /// </summary>
        static void set_Value_2_0(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).Value_2 = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int from the slot's Value and stores it; the same pointer is handed back, so
        /// this routine does not move the stack position.
        /// </summary>
        static StackObject* AssignFromStack_Value_2_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Value_2 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).Value_2 = @Value_2;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Value_1 follows the same int pattern as Value_2: boxed access through the getter and
        /// setter, direct slot access through the binding pair.
        /// </summary>
        static object get_Value_1_1(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).Value_1;
        }
        static StackObject* CopyToStack_Value_1_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).Value_1;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Value_1_1(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).Value_1 = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Value_1_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Value_1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).Value_1 = @Value_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the stored Dictionary reference itself, so the caller shares and can change the
        /// same dictionary the object holds.
        /// </summary>
        static object get_propertyDictionary_2(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).propertyDictionary;
        }
        /// <summary>
        /// PushObject keeps the dictionary reference in __mStack and records its position in the
        /// slot; a null field is pushed as a null value.
        /// </summary>
        static StackObject* CopyToStack_propertyDictionary_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).propertyDictionary;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Assigns the given dictionary reference without copying it; a null v clears the field,
        /// and an object of any other type throws on the cast.
        /// </summary>
        static void set_propertyDictionary_2(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).propertyDictionary = (System.Collections.Generic.Dictionary<System.String, System.Single>)v;
        }
        static StackObject* AssignFromStack_propertyDictionary_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes runs before the cast so a value coming from interpreted code is
            // brought into its CLR form first.
            System.Collections.Generic.Dictionary<System.String, System.Single> @propertyDictionary = (System.Collections.Generic.Dictionary<System.String, System.Single>)typeof(System.Collections.Generic.Dictionary<System.String, System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).propertyDictionary = @propertyDictionary;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The float fields have only their boxed getter and setter here; their stack helpers
        /// follow the ZhanLi helpers.
        /// </summary>
        static object get_EquipBaseAttack_3(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseAttack;
        }

        /// <summary>
        /// (System.Single)v unboxes, so a boxed double or int from the caller throws
        /// InvalidCastException instead of being converted.
        /// </summary>
        static void set_EquipBaseAttack_3(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseAttack = (System.Single)v;
        }

        static object get_EquipBaseDefense_4(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseDefense;
        }

        static void set_EquipBaseDefense_4(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseDefense = (System.Single)v;
        }

        static object get_EquipBaseLife_5(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseLife;
        }

        static void set_EquipBaseLife_5(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseLife = (System.Single)v;
        }

        /// <summary>
        /// ZhuiJiaAttack, ZhuiJiaDefense and ZhuiJiaLife mirror the EquipBase fields: float values,
        /// boxed access here, stack access further down.
        /// </summary>
        static object get_ZhuiJiaAttack_6(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaAttack;
        }

        static void set_ZhuiJiaAttack_6(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaAttack = (System.Single)v;
        }

        static object get_ZhuiJiaDefense_7(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaDefense;
        }

        static void set_ZhuiJiaDefense_7(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaDefense = (System.Single)v;
        }

        static object get_ZhuiJiaLife_8(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaLife;
        }

        static void set_ZhuiJiaLife_8(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaLife = (System.Single)v;
        }

        /// <summary>
        /// ZhanLi's getter boxes the int the same way as the Value fields.
        /// </summary>
        static object get_ZhanLi_9(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhanLi;
        }
        /// <summary>
        /// Same raw-slot write as the Value fields: Integer tag, value in Value, exactly one slot
        /// filled.
        /// </summary>
        static StackObject* CopyToStack_ZhanLi_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhanLi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_ZhanLi_9(ref object o, object v)
        {
             ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhanLi = (System.Int32)v;
        }
        /// <summary>
        /// The slot's Value is read as an int without checking its ObjectTypes tag, so the
        /// interpreter must already have placed an int there.
        /// </summary>
        static StackObject* AssignFromStack_ZhanLi_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhanLi = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhanLi = @ZhanLi;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The float is boxed and handed to PushObject, which stores it by its runtime type,
        /// instead of writing Value directly as the int helpers do.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EquipBaseAttack_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseAttack;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ToObject rebuilds a managed value from the slot, CheckCLRTypes converts it to float and
        /// the cast unboxes it; the input pointer is handed back unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EquipBaseAttack_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @EquipBaseAttack = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseAttack = @EquipBaseAttack;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxing route through PushObject as EquipBaseAttack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EquipBaseDefense_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseDefense;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EquipBaseDefense_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @EquipBaseDefense = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseDefense = @EquipBaseDefense;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EquipBaseLife_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseLife;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EquipBaseLife_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @EquipBaseLife = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).EquipBaseLife = @EquipBaseLife;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same float route as the EquipBase fields, writing one slot through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZhuiJiaAttack_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaAttack;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZhuiJiaAttack_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @ZhuiJiaAttack = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaAttack = @ZhuiJiaAttack;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZhuiJiaDefense_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaDefense;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZhuiJiaDefense_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @ZhuiJiaDefense = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaDefense = @ZhuiJiaDefense;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZhuiJiaLife_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaLife;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Like every float setter here, it reads through ToObject and CheckCLRTypes, so a slot
        /// holding a value that cannot become a float fails at the cast before the field changes.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZhuiJiaLife_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @ZhuiJiaLife = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaBuffVO)o).ZhuiJiaLife = @ZhuiJiaLife;
            return ptr_of_this_method;
        }
    }
}
