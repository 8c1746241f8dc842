/*
 * Lets interpreted script code call AngelDevelopVO's methods and read or write its public fields
 * without reflection. Register looks up each method and field by name, then hands the AppDomain a
 * static handler for it. Each method handler reads its arguments (and the instance, if any) from
 * the interpreter's evaluation stack, calls the real CLR member, and writes the return value back
 * in place of the consumed slots. Each field gets four handlers: a boxed getter and setter, plus a
 * pair that copies the value directly to and from a stack slot. Register must run before the
 * script calls these members, or the handlers are never used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameLogic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_AngelDevelopVO_Binding
    {
        /// <summary>
        /// Builds each method lookup from a name plus an exact parameter-type array, so each entry
        /// matches only one overload. The handler then replaces the CLR method for the interpreter.
        /// Field registrations follow the same name-based lookup.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly skips members inherited from base types. Instance and Static are both
            // set so one flag value finds the static GetVoByWeaponID and GetRisingStarMaxNum as
            // well as the instance methods.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AngelDevelopVO);
            // The Type[] must list the parameter types in declaration order; GetVoByWeaponID is
            // matched only with a single Int32 parameter.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVoByWeaponID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVoByWeaponID_0);
            // An empty array matches only the parameterless overload, not overloads that take
            // arguments.
            args = new Type[]{};
            method = type.GetMethod("GetRisingStarMaxNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRisingStarMaxNum_1);
            args = new Type[]{};
            method = type.GetMethod("OccupationRight", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OccupationRight_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("UseSlotList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UseSlotList_3);
            args = new Type[]{};
            // get_Name is the accessor the compiler emits for the Name property getter, so script
            // reads of Name are redirected here.
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_4);
            args = new Type[]{};
            method = type.GetMethod("GetAttributes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAttributes_5);

            // Each field is wired three ways. The boxed getter and setter serve object-based
            // access. The CopyToStack/AssignFromStack pair lets the interpreter move the value
            // straight between the field and a stack slot.
            field = type.GetField("SuitAttribute", flag);
            app.RegisterCLRFieldGetter(field, get_SuitAttribute_0);
            app.RegisterCLRFieldSetter(field, set_SuitAttribute_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SuitAttribute_0, AssignFromStack_SuitAttribute_0);
            field = type.GetField("NextStarEquip", flag);
            app.RegisterCLRFieldGetter(field, get_NextStarEquip_1);
            app.RegisterCLRFieldSetter(field, set_NextStarEquip_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextStarEquip_1, AssignFromStack_NextStarEquip_1);
            field = type.GetField("MoneyType", flag);
            app.RegisterCLRFieldGetter(field, get_MoneyType_2);
            app.RegisterCLRFieldSetter(field, set_MoneyType_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MoneyType_2, AssignFromStack_MoneyType_2);
            field = type.GetField("Cost", flag);
            app.RegisterCLRFieldGetter(field, get_Cost_3);
            app.RegisterCLRFieldSetter(field, set_Cost_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Cost_3, AssignFromStack_Cost_3);
            field = type.GetField("StarUpCostItem", flag);
            app.RegisterCLRFieldGetter(field, get_StarUpCostItem_4);
            app.RegisterCLRFieldSetter(field, set_StarUpCostItem_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_StarUpCostItem_4, AssignFromStack_StarUpCostItem_4);
            field = type.GetField("StarUpCostItemNum", flag);
            app.RegisterCLRFieldGetter(field, get_StarUpCostItemNum_5);
            app.RegisterCLRFieldSetter(field, set_StarUpCostItemNum_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_StarUpCostItemNum_5, AssignFromStack_StarUpCostItemNum_5);
            field = type.GetField("StarLv", flag);
            app.RegisterCLRFieldGetter(field, get_StarLv_6);
            app.RegisterCLRFieldSetter(field, set_StarLv_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_StarLv_6, AssignFromStack_StarLv_6);
            field = type.GetField("AttribList", flag);
            app.RegisterCLRFieldGetter(field, get_AttribList_7);
            app.RegisterCLRFieldSetter(field, set_AttribList_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttribList_7, AssignFromStack_AttribList_7);
            field = type.GetField("AmplifyValue", flag);
            app.RegisterCLRFieldGetter(field, get_AmplifyValue_8);
            app.RegisterCLRFieldSetter(field, set_AmplifyValue_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_AmplifyValue_8, AssignFromStack_AmplifyValue_8);
            field = type.GetField("AngelsAttrNameColour", flag);
            app.RegisterCLRFieldGetter(field, get_AngelsAttrNameColour_9);
            app.RegisterCLRFieldSetter(field, set_AngelsAttrNameColour_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_AngelsAttrNameColour_9, AssignFromStack_AngelsAttrNameColour_9);
            field = type.GetField("AngelsAttrNumColour", flag);
            app.RegisterCLRFieldGetter(field, get_AngelsAttrNumColour_10);
            app.RegisterCLRFieldSetter(field, set_AngelsAttrNumColour_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_AngelsAttrNumColour_10, AssignFromStack_AngelsAttrNumColour_10);
            // The stack handlers for this float field sit at the end of the class. Unlike the
            // Int32 fields, they move the value as an object rather than through an Integer slot.
            field = type.GetField("BaseAttrIncrease", flag);
            app.RegisterCLRFieldGetter(field, get_BaseAttrIncrease_11);
            app.RegisterCLRFieldSetter(field, set_BaseAttrIncrease_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_BaseAttrIncrease_11, AssignFromStack_BaseAttrIncrease_11);
            field = type.GetField("ReLifeEquip", flag);
            app.RegisterCLRFieldGetter(field, get_ReLifeEquip_12);
            app.RegisterCLRFieldSetter(field, set_ReLifeEquip_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReLifeEquip_12, AssignFromStack_ReLifeEquip_12);
        }

        /// <summary>
        /// Static method with one Int32 argument, so there is no instance slot. The argument is the
        /// only stack entry consumed.
        /// </summary>
        static StackObject* GetVoByWeaponID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result is written over the argument slot. With the argument at __esp-1, the
            // stack ends one slot shorter than before the argument was pushed, plus one for the
            // result, giving a net size unchanged at one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int32 arguments live in the slot's Value field, so no boxing or type conversion is
            // needed.
            System.Int32 @WeaponID = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.AngelDevelopVO.GetVoByWeaponID(@WeaponID);

            // The return value is a reference (or at least not written as an Integer), so
            // PushObject stores it through the managed object list and returns the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static and parameterless: nothing is popped, and the result is pushed as a new slot.
        /// </summary>
        static StackObject* GetRisingStarMaxNum_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Minus(__esp, 0) is __esp itself, so the result goes into the first free slot.
            // Returning __ret + 1 grows the stack by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.AngelDevelopVO.GetRisingStarMaxNum();

            // The Int32 result is stored inline, tagged Integer, so script code reads it like any
            // other int.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// An instance method with no arguments, so the only stack entry is the target object at
        /// __esp-1. The result replaces it.
        /// </summary>
        static StackObject* OccupationRight_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // StackObject.ToObject turns the slot into a CLR object. CheckCLRTypes coerces it to
            // AngelDevelopVO before the cast. A slot that does not hold this type fails the cast
            // with an InvalidCastException.
            AldaRix.GameLogic.AngelDevelopVO instance_of_this_method = (AldaRix.GameLogic.AngelDevelopVO)typeof(AldaRix.GameLogic.AngelDevelopVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before the call. Its reference is already held in a
            // local, and the same slot is about to be reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.OccupationRight();

            __ret->ObjectType = ObjectTypes.Integer;
            // A bool result is carried as an Integer slot holding 1 for true and 0 for false,
            // since the stack has no separate boolean tag.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Two stack entries are consumed. Arguments are pushed in order, so the instance sits
        /// below num. For example, with __esp at slot 10, num is read from slot 9, the instance
        /// from slot 8, and the result is written to slot 8. The returned top is then slot 9.
        /// </summary>
        static StackObject* UseSlotList_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The last-pushed argument is nearest the top, so num is at __esp-1. The instance,
            // pushed first, is read next at __esp-2.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @num = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.AngelDevelopVO instance_of_this_method = (AldaRix.GameLogic.AngelDevelopVO)typeof(AldaRix.GameLogic.AngelDevelopVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Any exception thrown by UseSlotList propagates out of this handler to the
            // interpreter, after the instance slot has already been freed.
            var result_of_this_method = instance_of_this_method.UseSlotList(@num);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Property read: the instance is the only input, and the string result takes its slot.
        /// </summary>
        static StackObject* get_Name_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.AngelDevelopVO instance_of_this_method = (AldaRix.GameLogic.AngelDevelopVO)typeof(AldaRix.GameLogic.AngelDevelopVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;

            // Name's value goes through PushObject like other non-inline results, so a null name
            // is still pushed rather than rejected here.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as get_Name_4: instance popped and freed, call made, and the returned object
        /// pushed where the instance was.
        /// </summary>
        static StackObject* GetAttributes_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.AngelDevelopVO instance_of_this_method = (AldaRix.GameLogic.AngelDevelopVO)typeof(AldaRix.GameLogic.AngelDevelopVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetAttributes();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter. The Int32 is boxed into the returned object, and the cast throws if o is
        /// not an AngelDevelopVO.
        /// </summary>
        static object get_SuitAttribute_0(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).SuitAttribute;
        }

        /// <summary>
        /// Unboxed read path: the field value is written straight into the __ret slot as an
        /// Integer. The next free slot is returned, one past __ret.
        /// </summary>
        static StackObject* CopyToStack_SuitAttribute_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).SuitAttribute;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The (System.Int32) cast unboxes, so v must be a boxed Int32 exactly. A boxed long or a
        /// null v throws instead of converting.
        /// </summary>
        static void set_SuitAttribute_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).SuitAttribute = (System.Int32)v;
        }

        /// <summary>
        /// Stack write path: reads the int inline from the slot and stores it into the field. o is
        /// passed by ref so the same object reference is updated.
        /// </summary>
        static StackObject* AssignFromStack_SuitAttribute_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).SuitAttribute = (System.Int32)v;
            // The slot pointer is returned unchanged. Popping and freeing the slot is left to the
            // caller.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for NextStarEquip. It follows the same Int32 pattern as SuitAttribute.
        /// </summary>
        static object get_NextStarEquip_1(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).NextStarEquip;
        }

        /// <summary>
        /// Writes NextStarEquip inline as an Integer slot and advances the stack by one.
        /// </summary>
        static StackObject* CopyToStack_NextStarEquip_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).NextStarEquip;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NextStarEquip_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).NextStarEquip = (System.Int32)v;
        }

        /// <summary>
        /// Reads an inline int from the slot into NextStarEquip and returns the slot pointer
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_NextStarEquip_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).NextStarEquip = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_MoneyType_2(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).MoneyType;
        }

        /// <summary>
        /// MoneyType is an Int32, so it is copied inline with the Integer tag rather than pushed as
        /// an object.
        /// </summary>
        static StackObject* CopyToStack_MoneyType_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).MoneyType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MoneyType_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).MoneyType = (System.Int32)v;
        }

        /// <summary>
        /// MoneyType is assigned from the slot's Value field with no type check. Whatever int the
        /// slot holds is stored.
        /// </summary>
        static StackObject* AssignFromStack_MoneyType_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).MoneyType = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_Cost_3(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).Cost;
        }

        /// <summary>
        /// Cost is copied as an inline Integer. The stack grows by one slot.
        /// </summary>
        static StackObject* CopyToStack_Cost_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).Cost;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Cost_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).Cost = (System.Int32)v;
        }

        /// <summary>
        /// Cost is assigned straight from the slot's int value, and the pointer is returned as
        /// given.
        /// </summary>
        static StackObject* AssignFromStack_Cost_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).Cost = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_StarUpCostItem_4(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).StarUpCostItem;
        }

        /// <summary>
        /// StarUpCostItem uses the same inline Integer copy as the other Int32 fields.
        /// </summary>
        static StackObject* CopyToStack_StarUpCostItem_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).StarUpCostItem;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_StarUpCostItem_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).StarUpCostItem = (System.Int32)v;
        }

        static StackObject* AssignFromStack_StarUpCostItem_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).StarUpCostItem = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_StarUpCostItemNum_5(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).StarUpCostItemNum;
        }

        /// <summary>
        /// StarUpCostItemNum is copied inline. A reader that expects another numeric tag would see
        /// Integer here.
        /// </summary>
        static StackObject* CopyToStack_StarUpCostItemNum_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).StarUpCostItemNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_StarUpCostItemNum_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).StarUpCostItemNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_StarUpCostItemNum_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).StarUpCostItemNum = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_StarLv_6(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).StarLv;
        }

        /// <summary>
        /// StarLv is copied inline as an Integer slot, one slot consumed.
        /// </summary>
        static StackObject* CopyToStack_StarLv_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).StarLv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_StarLv_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).StarLv = (System.Int32)v;
        }

        static StackObject* AssignFromStack_StarLv_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).StarLv = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_AttribList_7(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).AttribList;
        }

        /// <summary>
        /// AttribList is a List&lt;float&gt; reference. It is pushed as an object, so a null list
        /// is pushed as well, and the list itself, not a copy, is exposed.
        /// </summary>
        static StackObject* CopyToStack_AttribList_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).AttribList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AttribList_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).AttribList = (System.Collections.Generic.List<System.Single>)v;
        }

        /// <summary>
        /// Reference-typed fields cannot be read from Value. The slot is first converted to an
        /// object and coerced with CheckCLRTypes before the cast.
        /// </summary>
        static StackObject* AssignFromStack_AttribList_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot through the managed object list. CheckCLRTypes adapts the
            // result to List<float>, and the cast fails for any other type.
            System.Collections.Generic.List<System.Single> v = (System.Collections.Generic.List<System.Single>)typeof(System.Collections.Generic.List<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AngelDevelopVO)o).AttribList = (System.Collections.Generic.List<System.Single>)v;
            return ptr_of_this_method;
        }

        static object get_AmplifyValue_8(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).AmplifyValue;
        }

        /// <summary>
        /// AmplifyValue is an Int32, so it is written inline even though it sits among the list and
        /// string fields.
        /// </summary>
        static StackObject* CopyToStack_AmplifyValue_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).AmplifyValue;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_AmplifyValue_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).AmplifyValue = (System.Int32)v;
        }

        static StackObject* AssignFromStack_AmplifyValue_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).AmplifyValue = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_AngelsAttrNameColour_9(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).AngelsAttrNameColour;
        }

        /// <summary>
        /// String fields go through PushObject, not an Integer slot, since strings are references.
        /// </summary>
        static StackObject* CopyToStack_AngelsAttrNameColour_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).AngelsAttrNameColour;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AngelsAttrNameColour_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).AngelsAttrNameColour = (System.String)v;
        }

        /// <summary>
        /// The slot is converted to a string via ToObject and CheckCLRTypes. A null reference is
        /// stored as null.
        /// </summary>
        static StackObject* AssignFromStack_AngelsAttrNameColour_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AngelDevelopVO)o).AngelsAttrNameColour = (System.String)v;
            return ptr_of_this_method;
        }

        static object get_AngelsAttrNumColour_10(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).AngelsAttrNumColour;
        }

        /// <summary>
        /// AngelsAttrNumColour is pushed as an object reference, like AngelsAttrNameColour.
        /// </summary>
        static StackObject* CopyToStack_AngelsAttrNumColour_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).AngelsAttrNumColour;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AngelsAttrNumColour_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).AngelsAttrNumColour = (System.String)v;
        }

        /// <summary>
        /// Follows the same coercion as the name colour. A non-string slot fails the cast before
        /// the field is touched.
        /// </summary>
        static StackObject* AssignFromStack_AngelsAttrNumColour_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AngelDevelopVO)o).AngelsAttrNumColour = (System.String)v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the float field. The value is returned as a boxed Single.
        /// </summary>
        static object get_BaseAttrIncrease_11(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).BaseAttrIncrease;
        }

        /// <summary>
        /// The unbox requires a boxed Single exactly. A boxed double such as 1.5 (rather than 1.5f)
        /// throws InvalidCastException instead of narrowing.
        /// </summary>
        static void set_BaseAttrIncrease_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).BaseAttrIncrease = (System.Single)v;
        }

        static object get_ReLifeEquip_12(ref object o)
        {
            return ((AldaRix.GameLogic.AngelDevelopVO)o).ReLifeEquip;
        }

        /// <summary>
        /// ReLifeEquip is copied inline as an Integer, advancing the stack by one slot.
        /// </summary>
        static StackObject* CopyToStack_ReLifeEquip_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AngelDevelopVO)o).ReLifeEquip;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ReLifeEquip_12(ref object o, object v)
        {
            ((AldaRix.GameLogic.AngelDevelopVO)o).ReLifeEquip = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's int into ReLifeEquip and leaves the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_ReLifeEquip_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AngelDevelopVO)o).ReLifeEquip = (System.Int32)v;
            return ptr_of_this_method;
        }







        /// <summary>
        /// Unlike the Int32 fields, the float value is handed to PushObject as a boxed object
        /// rather than written inline. PushObject decides how the slot is tagged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BaseAttrIncrease_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.AngelDevelopVO)o).BaseAttrIncrease;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BaseAttrIncrease_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read as an object and coerced to float with CheckCLRTypes before the
            // cast. This differs from the Int32 fields, which read Value directly.
            float @BaseAttrIncrease = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.AngelDevelopVO)o).BaseAttrIncrease = @BaseAttrIncrease;
            // Like every AssignFromStack handler, this returns the input slot pointer without
            // popping it.
            return ptr_of_this_method;
        }
    }
}
