/*
 * Lets scripts run by the ILRuntime interpreter reach the members of
 * AldaRix.GameLogic.ThroneComponentData through direct static handlers instead of reflection on
 * each access. Register looks up eight methods and fifteen fields once and gives the AppDomain a
 * handler for each. After that, an interpreted call or field access jumps straight into the
 * matching handler. Method handlers read the instance and any argument off the interpreter's
 * evaluation stack, call the real member, and write the result over the slot the instance held.
 * Each field gets a boxed getter and setter, plus a pair that copies the value to a stack slot and
 * assigns it from one. Register has to run on a domain before these handlers can serve any access
 * there.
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
    /// Marked unsafe because every handler reads and writes raw StackObject pointers into the
    /// interpreter's stack memory. The numeric suffix on each handler name only keeps overloads of
    /// the same pattern apart and matches the order in which Register binds them.
    /// </summary>
    unsafe class AldaRix_GameLogic_ThroneComponentData_Binding
    {
        /// <summary>
        /// Every lookup uses one BindingFlags value and, for methods, an exact parameter-type
        /// array, so GetMethod picks the overload with precisely that signature. Each found member
        /// is paired with its handler in the domain passed in.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on ThroneComponentData itself,
            // so a member that is only inherited from a base type is not found. Public leaves out
            // private and internal members. Instance and Static together let either kind match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // These three locals are reused for every lookup below and reassigned before each use,
            // so a handler is always paired with the member looked up just before it.
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(AldaRix.GameLogic.ThroneComponentData);
            // An empty Type array asks GetMethod for the parameterless overload only. Properties
            // are reached through their accessor method names, such as get_IsFullLevel.
            args = new Type[] { };
            method = type.GetMethod("get_IsFullLevel", flag, null, args, null);
            // From here on, when the interpreter calls this method it runs get_IsFullLevel_0 with
            // a pointer to its stack instead of invoking through reflection.
            app.RegisterCLRMethodRedirection(method, get_IsFullLevel_0);
            args = new Type[] { };
            method = type.GetMethod("GetNextLevelPropertyList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNextLevelPropertyList_1);
            // The single Boolean in this array must match CanAdvanceThroneComponent_2, which reads
            // exactly one argument slot above the instance. If the two drift apart, the handler
            // reads the wrong slots.
            args = new Type[] { typeof(System.Boolean) };
            method = type.GetMethod("CanAdvanceThroneComponent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CanAdvanceThroneComponent_2);
            args = new Type[] { };
            method = type.GetMethod("get_IsFullStar", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsFullStar_3);
            args = new Type[] { };
            method = type.GetMethod("CanStarThroneComponent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CanStarThroneComponent_4);
            args = new Type[] { };
            method = type.GetMethod("get_IsFullZhuiJia", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsFullZhuiJia_5);
            args = new Type[] { };
            method = type.GetMethod("CanZhuiJiaThroneComponent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CanZhuiJiaThroneComponent_6);
            args = new Type[] { };
            // GetMaxJinJieLevel is bound like the other parameterless methods, but its handler
            // leaves no value on the stack.
            method = type.GetMethod("GetMaxJinJieLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMaxJinJieLevel_7);

            // Each field gets four hooks. The getter and setter exchange the value as a boxed
            // object. The binding pair moves it between the field and an interpreter stack slot,
            // which for the int and bool fields avoids boxing.
            field = type.GetField("isUnlocked", flag);
            app.RegisterCLRFieldGetter(field, get_isUnlocked_0);
            app.RegisterCLRFieldSetter(field, set_isUnlocked_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_isUnlocked_0, AssignFromStack_isUnlocked_0);
            field = type.GetField("level", flag);
            app.RegisterCLRFieldGetter(field, get_level_1);
            app.RegisterCLRFieldSetter(field, set_level_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_level_1, AssignFromStack_level_1);
            // propertyPairList holds an object reference, so its stack hooks go through the
            // managed object list __mStack rather than a raw Integer slot.
            field = type.GetField("propertyPairList", flag);
            app.RegisterCLRFieldGetter(field, get_propertyPairList_2);
            app.RegisterCLRFieldSetter(field, set_propertyPairList_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_propertyPairList_2, AssignFromStack_propertyPairList_2);
            field = type.GetField("campData", flag);
            app.RegisterCLRFieldGetter(field, get_campData_3);
            app.RegisterCLRFieldSetter(field, set_campData_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_campData_3, AssignFromStack_campData_3);
            field = type.GetField("nextThroneComponentUpdateVO", flag);
            app.RegisterCLRFieldGetter(field, get_nextThroneComponentUpdateVO_4);
            app.RegisterCLRFieldSetter(field, set_nextThroneComponentUpdateVO_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_nextThroneComponentUpdateVO_4, AssignFromStack_nextThroneComponentUpdateVO_4);
            field = type.GetField("throneComponentUpdateVO", flag);
            app.RegisterCLRFieldGetter(field, get_throneComponentUpdateVO_5);
            app.RegisterCLRFieldSetter(field, set_throneComponentUpdateVO_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_throneComponentUpdateVO_5, AssignFromStack_throneComponentUpdateVO_5);
            // id, star and zhuiJia are Int32 fields and share one pattern: the integer is stored
            // directly in the slot's Value.
            field = type.GetField("id", flag);
            app.RegisterCLRFieldGetter(field, get_id_6);
            app.RegisterCLRFieldSetter(field, set_id_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_id_6, AssignFromStack_id_6);
            field = type.GetField("star", flag);
            app.RegisterCLRFieldGetter(field, get_star_7);
            app.RegisterCLRFieldSetter(field, set_star_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_star_7, AssignFromStack_star_7);
            field = type.GetField("throneComponentStarVO", flag);
            app.RegisterCLRFieldGetter(field, get_throneComponentStarVO_8);
            app.RegisterCLRFieldSetter(field, set_throneComponentStarVO_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_throneComponentStarVO_8, AssignFromStack_throneComponentStarVO_8);
            field = type.GetField("nextThroneComponentStarVO", flag);
            app.RegisterCLRFieldGetter(field, get_nextThroneComponentStarVO_9);
            app.RegisterCLRFieldSetter(field, set_nextThroneComponentStarVO_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_nextThroneComponentStarVO_9, AssignFromStack_nextThroneComponentStarVO_9);
            field = type.GetField("throneComponentAddVO", flag);
            app.RegisterCLRFieldGetter(field, get_throneComponentAddVO_10);
            app.RegisterCLRFieldSetter(field, set_throneComponentAddVO_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_throneComponentAddVO_10, AssignFromStack_throneComponentAddVO_10);
            field = type.GetField("zhuiJia", flag);
            app.RegisterCLRFieldGetter(field, get_zhuiJia_11);
            app.RegisterCLRFieldSetter(field, set_zhuiJia_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_zhuiJia_11, AssignFromStack_zhuiJia_11);
            field = type.GetField("nextThroneComponentAddVO", flag);
            app.RegisterCLRFieldGetter(field, get_nextThroneComponentAddVO_12);
            app.RegisterCLRFieldSetter(field, set_nextThroneComponentAddVO_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_nextThroneComponentAddVO_12, AssignFromStack_nextThroneComponentAddVO_12);
            field = type.GetField("throneData", flag);
            app.RegisterCLRFieldGetter(field, get_throneData_13);
            app.RegisterCLRFieldSetter(field, set_throneData_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_throneData_13, AssignFromStack_throneData_13);
            // selected is a Boolean field encoded on the stack as Integer 1 or 0, like isUnlocked.
            field = type.GetField("selected", flag);
            app.RegisterCLRFieldGetter(field, get_selected_14);
            app.RegisterCLRFieldSetter(field, set_selected_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_selected_14, AssignFromStack_selected_14);


        }
        /// <summary>
        /// Handles the IsFullLevel getter. The call consumes one slot, the instance at __esp - 1,
        /// and the bool result is written back into that same slot.
        /// </summary>
        static StackObject* get_IsFullLevel_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is __esp minus the number of slots the call consumes, here one for the
            // instance. Returning __ret + 1 tells the interpreter that exactly one value now sits
            // on the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot's object through __mStack. CheckCLRTypes then turns an
            // interpreter-side value into its CLR form before the cast to ThroneComponentData.
            AldaRix.GameLogic.ThroneComponentData instance_of_this_method = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the result is written. Here ptr_of_this_method and
            // __ret point to the same slot, so the result takes the place of the instance.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsFullLevel;

            // Booleans travel on the interpreter stack as Integer slots holding 1 for true and 0
            // for false.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Calls GetNextLevelPropertyList on the instance in the single consumed slot and pushes
        /// whatever object it returns in that slot's place.
        /// </summary>
        static StackObject* GetNextLevelPropertyList_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentData instance_of_this_method = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetNextLevelPropertyList();

            // PushObject records the returned reference through __mStack in the __ret slot and
            // returns the slot after it, so the call leaves one value on the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Consumes two slots. The instance was pushed first, at __esp - 2, and the Boolean
        /// argument last, at __esp - 1. For example, with __esp at slot 10, the argument comes from
        /// slot 9 and the instance from slot 8. The result goes into slot 8 and slot 9 is returned,
        /// leaving one value.
        /// </summary>
        static StackObject* CanAdvanceThroneComponent_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a Value of exactly 1 reads as true; 0 and every other integer read as false.
            // This primitive slot holds no object reference, so it is not passed to Free.
            System.Boolean isFullStar = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance sits below the argument, so it is read second, from the lowest consumed
            // slot, which is also where __ret points.
            AldaRix.GameLogic.ThroneComponentData instance_of_this_method = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The decoded Boolean is passed on unchanged. Whatever the method returns is encoded
            // as 1 or 0 into the instance's old slot.
            var result_of_this_method = instance_of_this_method.CanAdvanceThroneComponent(isFullStar);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same shape as get_IsFullLevel_0: one slot in, and the IsFullStar value out as Integer 1
        /// or 0 in that same slot.
        /// </summary>
        static StackObject* get_IsFullStar_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentData instance_of_this_method = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsFullStar;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// A parameterless instance call. Its bool result replaces the instance slot as 1 or 0, and
        /// the pointer after it is returned.
        /// </summary>
        static StackObject* CanStarThroneComponent_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentData instance_of_this_method = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CanStarThroneComponent();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Reads the IsFullZhuiJia property through the same one-slot-in, one-Integer-out pattern
        /// as the other bool getters here.
        /// </summary>
        static StackObject* get_IsFullZhuiJia_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentData instance_of_this_method = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsFullZhuiJia;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Calls CanZhuiJiaThroneComponent with no arguments and encodes its bool result as 1 or 0
        /// over the instance slot.
        /// </summary>
        static StackObject* CanZhuiJiaThroneComponent_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentData instance_of_this_method = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CanZhuiJiaThroneComponent();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Consumes only the instance slot and returns __ret itself rather than __ret + 1. After
        /// the call the stack is one slot shorter and no value is left for the caller.
        /// </summary>
        static StackObject* GetMaxJinJieLevel_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentData instance_of_this_method = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call is made only for what it does to the instance; nothing it might return is
            // read or pushed.
            instance_of_this_method.GetMaxJinJieLevel();

            return __ret;
        }


        /// <summary>
        /// Boxed getter: o is the target instance typed as object, and the bool comes back boxed as
        /// object for callers working through the untyped path.
        /// </summary>
        static object get_isUnlocked_0(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).isUnlocked;
        }

        /// <summary>
        /// Writes isUnlocked straight into the slot at __ret as Integer 1 or 0 and returns the next
        /// free slot, so the read adds one value to the stack.
        /// </summary>
        static StackObject* CopyToStack_isUnlocked_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).isUnlocked;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Boolean exactly. A boxed int such as 1 throws
        /// InvalidCastException instead of converting.
        /// </summary>
        static void set_isUnlocked_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).isUnlocked = (System.Boolean)v;
        }

        /// <summary>
        /// Decodes the new value from the slot at ptr_of_this_method, where 1 means true and any
        /// other Integer false. The same pointer is returned, so moving the stack is left to the
        /// caller.
        /// </summary>
        static StackObject* AssignFromStack_isUnlocked_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @isUnlocked = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.ThroneComponentData)o).isUnlocked = isUnlocked;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns level boxed as Int32. Callers unboxing it must use Int32, not another integer
        /// type.
        /// </summary>
        static object get_level_1(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).level;
        }

        /// <summary>
        /// The int is copied into Value with no conversion, so any Int32, negative ones included,
        /// round-trips exactly.
        /// </summary>
        static StackObject* CopyToStack_level_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).level;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32. A boxed long, short or byte throws InvalidCastException at the
        /// unboxing cast even if the number would fit.
        /// </summary>
        static void set_level_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).level = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value verbatim as the new level. No range check is made here, so any
        /// Int32 is accepted.
        /// </summary>
        static StackObject* AssignFromStack_level_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @level = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ThroneComponentData)o).level = level;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the list reference itself, not a copy. Changes a caller makes to the returned
        /// list are seen through this instance's field.
        /// </summary>
        static object get_propertyPairList_2(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).propertyPairList;
        }

        /// <summary>
        /// The list reference goes through PushObject into __mStack and the __ret slot, and the
        /// slot after it is returned.
        /// </summary>
        static StackObject* CopyToStack_propertyPairList_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).propertyPairList;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null, which leaves the field null. Any object that is not this exact
        /// List&lt;KeyValuePair&lt;int, float&gt;&gt; type throws InvalidCastException.
        /// </summary>
        static void set_propertyPairList_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).propertyPairList = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>)v;
        }

        /// <summary>
        /// Resolves the slot's object through __mStack, converts it with CheckCLRTypes, and casts
        /// it to the list type before storing it in the field.
        /// </summary>
        static StackObject* AssignFromStack_propertyPairList_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>> @propertyPairList = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>)typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).propertyPairList = propertyPairList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the campData field boxed as object for the untyped access path.
        /// </summary>
        static object get_campData_3(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).campData;
        }

        /// <summary>
        /// Pushes campData into the slot at __ret through the managed object list rather than
        /// storing it in Value.
        /// </summary>
        static StackObject* CopyToStack_campData_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).campData;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores v into campData after a cast to CampData, so v must be of that type.
        /// </summary>
        static void set_campData_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).campData = (AldaRix.GameLogic.CampData)v;
        }

        /// <summary>
        /// Reads the CampData value from ptr_of_this_method via ToObject and CheckCLRTypes, then
        /// stores it and returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_campData_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.CampData @campData = (AldaRix.GameLogic.CampData)typeof(AldaRix.GameLogic.CampData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).campData = campData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// nextThroneComponentUpdateVO and throneComponentUpdateVO share the type
        /// ThroneComponentUpdateVO. Their hooks are identical apart from which field they touch.
        /// </summary>
        static object get_nextThroneComponentUpdateVO_4(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentUpdateVO;
        }

        /// <summary>
        /// Same push path as the other object fields: PushObject places the value via __mStack and
        /// returns the following slot.
        /// </summary>
        static StackObject* CopyToStack_nextThroneComponentUpdateVO_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentUpdateVO;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns the next-update field only; the current one is set through
        /// set_throneComponentUpdateVO_5, so the two can be changed independently.
        /// </summary>
        static void set_nextThroneComponentUpdateVO_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentUpdateVO = (AldaRix.GameLogic.ThroneComponentUpdateVO)v;
        }

        /// <summary>
        /// Converts the stack value to ThroneComponentUpdateVO before assigning it to the
        /// next-update field.
        /// </summary>
        static StackObject* AssignFromStack_nextThroneComponentUpdateVO_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneComponentUpdateVO @nextThroneComponentUpdateVO = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentUpdateVO = nextThroneComponentUpdateVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the current update field, not the next one, boxed as object.
        /// </summary>
        static object get_throneComponentUpdateVO_5(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentUpdateVO;
        }

        /// <summary>
        /// Pushes throneComponentUpdateVO onto the interpreter stack via __mStack and returns the
        /// slot after it.
        /// </summary>
        static StackObject* CopyToStack_throneComponentUpdateVO_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentUpdateVO;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to ThroneComponentUpdateVO and stores it in the current update field.
        /// </summary>
        static void set_throneComponentUpdateVO_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentUpdateVO = (AldaRix.GameLogic.ThroneComponentUpdateVO)v;
        }

        /// <summary>
        /// Reads the stack value, converts it to the CLR type, and assigns it to the current update
        /// field, leaving the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_throneComponentUpdateVO_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneComponentUpdateVO @throneComponentUpdateVO = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentUpdateVO = throneComponentUpdateVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns id boxed as Int32.
        /// </summary>
        static object get_id_6(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).id;
        }

        /// <summary>
        /// Writes id directly into the slot as an Integer; no managed object is involved.
        /// </summary>
        static StackObject* CopyToStack_id_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).id;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; any other boxed numeric type throws at the cast.
        /// </summary>
        static void set_id_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).id = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value straight into id without any check on its range.
        /// </summary>
        static StackObject* AssignFromStack_id_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @id = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ThroneComponentData)o).id = id;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns star boxed as Int32.
        /// </summary>
        static object get_star_7(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).star;
        }

        /// <summary>
        /// Writes star directly into the slot's Value as an Integer and advances one slot.
        /// </summary>
        static StackObject* CopyToStack_star_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).star;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as Int32 into star; a boxed value of another numeric type throws here.
        /// </summary>
        static void set_star_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).star = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the raw Integer Value from the slot to star; no limits are applied here.
        /// </summary>
        static StackObject* AssignFromStack_star_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @star = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ThroneComponentData)o).star = star;
            return ptr_of_this_method;
        }

        /// <summary>
        /// throneComponentStarVO and nextThroneComponentStarVO share the type
        /// ThroneComponentStarVO, mirroring the pair of update fields above.
        /// </summary>
        static object get_throneComponentStarVO_8(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentStarVO;
        }

        /// <summary>
        /// Pushes the current star field onto the stack through __mStack.
        /// </summary>
        static StackObject* CopyToStack_throneComponentStarVO_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentStarVO;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to ThroneComponentStarVO for the current star field.
        /// </summary>
        static void set_throneComponentStarVO_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentStarVO = (AldaRix.GameLogic.ThroneComponentStarVO)v;
        }

        /// <summary>
        /// Converts the stack value with CheckCLRTypes before assigning it to the current star
        /// field.
        /// </summary>
        static StackObject* AssignFromStack_throneComponentStarVO_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneComponentStarVO @throneComponentStarVO = (AldaRix.GameLogic.ThroneComponentStarVO)typeof(AldaRix.GameLogic.ThroneComponentStarVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentStarVO = throneComponentStarVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the next star field, boxed as object.
        /// </summary>
        static object get_nextThroneComponentStarVO_9(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentStarVO;
        }

        /// <summary>
        /// Pushes nextThroneComponentStarVO via PushObject and returns the slot after __ret.
        /// </summary>
        static StackObject* CopyToStack_nextThroneComponentStarVO_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentStarVO;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores v into the next star field after a cast to ThroneComponentStarVO.
        /// </summary>
        static void set_nextThroneComponentStarVO_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentStarVO = (AldaRix.GameLogic.ThroneComponentStarVO)v;
        }

        /// <summary>
        /// Reads, converts and stores the next star field, returning ptr_of_this_method as given.
        /// </summary>
        static StackObject* AssignFromStack_nextThroneComponentStarVO_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneComponentStarVO @nextThroneComponentStarVO = (AldaRix.GameLogic.ThroneComponentStarVO)typeof(AldaRix.GameLogic.ThroneComponentStarVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentStarVO = nextThroneComponentStarVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// throneComponentAddVO and nextThroneComponentAddVO share the type ThroneComponentAddVO
        /// and follow the same current/next pattern as the update and star fields.
        /// </summary>
        static object get_throneComponentAddVO_10(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentAddVO;
        }

        /// <summary>
        /// Pushes the current add field through __mStack into the __ret slot.
        /// </summary>
        static StackObject* CopyToStack_throneComponentAddVO_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentAddVO;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to ThroneComponentAddVO for the current add field.
        /// </summary>
        static void set_throneComponentAddVO_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentAddVO = (AldaRix.GameLogic.ThroneComponentAddVO)v;
        }

        /// <summary>
        /// Converts the stack value to ThroneComponentAddVO and assigns it to the current add
        /// field.
        /// </summary>
        static StackObject* AssignFromStack_throneComponentAddVO_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneComponentAddVO @throneComponentAddVO = (AldaRix.GameLogic.ThroneComponentAddVO)typeof(AldaRix.GameLogic.ThroneComponentAddVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).throneComponentAddVO = throneComponentAddVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns zhuiJia boxed as Int32.
        /// </summary>
        static object get_zhuiJia_11(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).zhuiJia;
        }

        /// <summary>
        /// Writes zhuiJia directly as an Integer Value, like id and star.
        /// </summary>
        static StackObject* CopyToStack_zhuiJia_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).zhuiJia;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as Int32 into zhuiJia; other boxed numeric types throw.
        /// </summary>
        static void set_zhuiJia_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).zhuiJia = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new zhuiJia with no range check.
        /// </summary>
        static StackObject* AssignFromStack_zhuiJia_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @zhuiJia = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ThroneComponentData)o).zhuiJia = zhuiJia;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the next add field boxed as object.
        /// </summary>
        static object get_nextThroneComponentAddVO_12(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentAddVO;
        }

        /// <summary>
        /// Pushes nextThroneComponentAddVO through PushObject and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_nextThroneComponentAddVO_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentAddVO;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to ThroneComponentAddVO for the next add field.
        /// </summary>
        static void set_nextThroneComponentAddVO_12(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentAddVO = (AldaRix.GameLogic.ThroneComponentAddVO)v;
        }

        /// <summary>
        /// Converts the stack value and assigns it to the next add field, leaving stack movement to
        /// the caller.
        /// </summary>
        static StackObject* AssignFromStack_nextThroneComponentAddVO_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneComponentAddVO @nextThroneComponentAddVO = (AldaRix.GameLogic.ThroneComponentAddVO)typeof(AldaRix.GameLogic.ThroneComponentAddVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).nextThroneComponentAddVO = nextThroneComponentAddVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns throneData boxed as object.
        /// </summary>
        static object get_throneData_13(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).throneData;
        }

        /// <summary>
        /// Pushes throneData into the __ret slot via __mStack and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_throneData_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).throneData;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to ThroneData before assigning it, so v must be of that type.
        /// </summary>
        static void set_throneData_13(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).throneData = (AldaRix.GameLogic.ThroneData)v;
        }

        /// <summary>
        /// Resolves the slot through ToObject and CheckCLRTypes, then stores the ThroneData value
        /// and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_throneData_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneData @throneData = (AldaRix.GameLogic.ThroneData)typeof(AldaRix.GameLogic.ThroneData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneComponentData)o).throneData = throneData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns selected as a boxed Boolean.
        /// </summary>
        static object get_selected_14(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneComponentData)o).selected;
        }

        /// <summary>
        /// Encodes selected as Integer 1 or 0 in the __ret slot and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_selected_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneComponentData)o).selected;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Boolean; a boxed integer such as 0 or 1 throws InvalidCastException.
        /// </summary>
        static void set_selected_14(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneComponentData)o).selected = (System.Boolean)v;
        }

        /// <summary>
        /// Sets selected to true only when the slot's Value is exactly 1; every other Integer sets
        /// it to false.
        /// </summary>
        static StackObject* AssignFromStack_selected_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @selected = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.ThroneComponentData)o).selected = selected;
            return ptr_of_this_method;
        }



    }
}
