/*
 * Lets ILRuntime-interpreted code use the host-side ThroneData class directly. Interpreted calls
 * to five of its members, reads and writes of its ten fields, and its parameterless constructor
 * run against the CLR object instead of going through reflection. Register must run on the
 * AppDomain before interpreted code touches ThroneData; it looks up each member by name and exact
 * signature and pairs it with one static handler below. Method handlers read the receiver and
 * arguments from the interpreter's evaluation stack, call the real member, write the result into
 * the lowest consumed slot and return the new stack top. Field handlers come as boxed getters and
 * setters plus stack copy-out and assign-in pairs.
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
    /// <summary>
    /// Holds only static handlers and keeps no state of its own; all per-call data lives on the
    /// interpreter stack and in the __mStack list passed in.
    /// </summary>
    unsafe class AldaRix_GameLogic_ThroneData_Binding
    {
        /// <summary>
        /// Call once per AppDomain during setup, before any interpreted code uses ThroneData,
        /// because every member lookup and binding happens only here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on ThroneData itself, so an
            // inherited member of the same name is not found; Instance and Static together let one
            // flag set serve every lookup below.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ThroneData);
            // An empty argument array selects only the parameterless overload of CalculateZhanLi.
            args = new Type[]{};
            method = type.GetMethod("CalculateZhanLi", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CalculateZhanLi_0);

            args = new Type[]{};
            // IsFullLevel is a property, so it is bound through its get accessor, whose metadata
            // name is get_IsFullLevel.
            method = type.GetMethod("get_IsFullLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsFullLevel_1);

            // The second parameter is an out List<int>, which reflection describes as a by-ref
            // type; without MakeByRefType the signature would not match that parameter.
            args = new Type[]{typeof(System.Int32), typeof(System.Collections.Generic.List<System.Int32>).MakeByRefType()};
            method = type.GetMethod("GetAdvanceReason", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAdvanceReason_2);

            args = new Type[]{};
            method = type.GetMethod("CanAdvanceThrone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CanAdvanceThrone_3);

            // Matches the overload that takes a single bool.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("HasUpgradableComponent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HasUpgradableComponent_4);

            // Each field gets four hooks: a boxed getter and setter working on object values, and
            // a stack pair that copies the field onto, or assigns it from, an interpreter
            // StackObject slot.
            FieldInfo field;
            field = type.GetField("throneVO", flag);
            app.RegisterCLRFieldGetter(field, get_throneVO_0);
            app.RegisterCLRFieldSetter(field, set_throneVO_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_throneVO_0, AssignFromStack_throneVO_0);
            field = type.GetField("throneUpdateVO", flag);
            app.RegisterCLRFieldGetter(field, get_throneUpdateVO_1);
            app.RegisterCLRFieldSetter(field, set_throneUpdateVO_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_throneUpdateVO_1, AssignFromStack_throneUpdateVO_1);
            field = type.GetField("level", flag);
            app.RegisterCLRFieldGetter(field, get_level_2);
            app.RegisterCLRFieldSetter(field, set_level_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_level_2, AssignFromStack_level_2);
            field = type.GetField("isUnlocked", flag);
            app.RegisterCLRFieldGetter(field, get_isUnlocked_3);
            app.RegisterCLRFieldSetter(field, set_isUnlocked_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_isUnlocked_3, AssignFromStack_isUnlocked_3);
            field = type.GetField("nextThroneUpdateVO", flag);
            app.RegisterCLRFieldGetter(field, get_nextThroneUpdateVO_4);
            app.RegisterCLRFieldSetter(field, set_nextThroneUpdateVO_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_nextThroneUpdateVO_4, AssignFromStack_nextThroneUpdateVO_4);
            field = type.GetField("campData", flag);
            app.RegisterCLRFieldGetter(field, get_campData_5);
            app.RegisterCLRFieldSetter(field, set_campData_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_campData_5, AssignFromStack_campData_5);
            field = type.GetField("componentDataList", flag);
            app.RegisterCLRFieldGetter(field, get_componentDataList_6);
            app.RegisterCLRFieldSetter(field, set_componentDataList_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_componentDataList_6, AssignFromStack_componentDataList_6);
            field = type.GetField("id", flag);
            app.RegisterCLRFieldGetter(field, get_id_7);
            app.RegisterCLRFieldSetter(field, set_id_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_id_7, AssignFromStack_id_7);
            field = type.GetField("selected", flag);
            app.RegisterCLRFieldGetter(field, get_selected_8);
            app.RegisterCLRFieldSetter(field, set_selected_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_selected_8, AssignFromStack_selected_8);
            field = type.GetField("currentThroneComponentData", flag);
            app.RegisterCLRFieldGetter(field, get_currentThroneComponentData_9);
            app.RegisterCLRFieldSetter(field, set_currentThroneComponentData_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_currentThroneComponentData_9, AssignFromStack_currentThroneComponentData_9);

            args = new Type[]{};
            // The constructor is looked up with the same flags and an empty signature, so only the
            // public parameterless constructor is redirected to Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        
        /// <summary>
        /// Interpreted call of CalculateZhanLi: the only stack entry consumed is the receiver at
        /// esp-1, and the int result overwrites that same slot.
        /// </summary>
        static StackObject* CalculateZhanLi_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is the lowest consumed slot; the result goes there, so the caller's stack
            // loses the arguments and gains one result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The receiver is read out of its slot, whose Value indexes __mStack for objects, and
            // passed through CheckCLRTypes before the cast to ThroneData.
            AldaRix.GameLogic.ThroneData instance_of_this_method = (AldaRix.GameLogic.ThroneData)typeof(AldaRix.GameLogic.ThroneData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot can be freed before the call because the reference is already held
            // in a local; the same slot is then reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CalculateZhanLi();

            // An int result is stored inline: the slot is tagged Integer and the number kept in
            // Value, with no __mStack entry.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 makes the slot after the result the new top; for example, with
            // esp at slot 10 and one consumed entry, __ret is slot 9 and the new top is slot 10.
            return __ret + 1;
        }

        /// <summary>
        /// Interpreted read of the IsFullLevel property, following the same single-slot pattern as
        /// CalculateZhanLi_0.
        /// </summary>
        static StackObject* get_IsFullLevel_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneData instance_of_this_method = (AldaRix.GameLogic.ThroneData)typeof(AldaRix.GameLogic.ThroneData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsFullLevel;

            __ret->ObjectType = ObjectTypes.Integer;
            // Booleans travel as Integer slots holding 1 for true and 0 for false.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Interpreted call of GetAdvanceReason(int, out List&lt;int&gt;). Three slots are consumed
        /// in call order: the receiver at esp-3, the int at esp-2 and the out reference at esp-1.
        /// The bool result lands at esp-3.
        /// </summary>
        static StackObject* GetAdvanceReason_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The out slot holds a reference to a storage location, not the list itself;
            // RetriveObject follows that reference to read what the location currently holds.
            System.Collections.Generic.List<System.Int32> @list = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(__intp.RetriveObject(ptr_of_this_method, __mStack));
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int argument is stored inline in the slot's Value, so it is read without
            // touching __mStack.
            System.Int32 needCountArr = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // Unlike the single-slot handlers, no slot is freed yet; the reference at esp-1 must
            // stay intact until the out value has been written back through it.
            AldaRix.GameLogic.ThroneData instance_of_this_method = (AldaRix.GameLogic.ThroneData)typeof(AldaRix.GameLogic.ThroneData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            var result_of_this_method = instance_of_this_method.GetAdvanceReason(needCountArr, out @list);

            // After the call, the new list must be stored wherever the interpreted caller's out
            // argument points. The slot's ObjectType says which kind of location that is; an
            // ObjectType matching none of the four cases leaves the list unwritten.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            switch(ptr_of_this_method->ObjectType)
            {
                // A local variable or argument slot; ResolveReference yields the target slot
                // itself.
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        object ___obj = @list;
                        // Targets tagged Object or higher keep their value in __mStack at the
                        // index in Value; lower tags are inline value slots, so UnboxObject writes
                        // into the slot instead.
                        if(___dst->ObjectType >= ObjectTypes.Object)
                        {
                            // A cross-binding adaptor is replaced by the interpreted instance it
                            // wraps, so interpreted code gets back its own object rather than the
                            // host-side wrapper.
                            if(___obj is CrossBindingAdaptorType)
                                ___obj = ((CrossBindingAdaptorType)___obj).ILInstance;
                            __mStack[___dst->Value] = ___obj;
                        }
                        else
                        {
                            ILIntepreter.UnboxObject(___dst, ___obj, __mStack, __domain);
                        }
                    }
                    break;
                // A field of an object: Value indexes the owning object in __mStack and ValueLow
                // is the field index.
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        // Interpreted instances are indexed by field number directly; host objects
                        // go through their CLRType, which sets the field at the same index.
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @list;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @list);
                        }
                    }
                    break;
                // A static field: Value is the type id and ValueLow the field index. Interpreted
                // types keep statics in StaticInstance, and CLR types set them through
                // SetStaticFieldValue.
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if(___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = @list;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, @list);
                        }
                    }
                    break;
                // An array element: Value indexes the List<int>[] array in __mStack and ValueLow
                // is the element index.
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.List<System.Int32>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @list;
                    }
                    break;
            }

            // The three consumed slots are freed from the top down once the write-back has
            // finished.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            __intp.Free(ptr_of_this_method);

            // The bool result overwrites the receiver's slot at esp-3 as 1 or 0, and __ret + 1
            // becomes the new top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Interpreted call of CanAdvanceThrone; it consumes only the receiver and returns the bool
        /// as 1 or 0.
        /// </summary>
        static StackObject* CanAdvanceThrone_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneData instance_of_this_method = (AldaRix.GameLogic.ThroneData)typeof(AldaRix.GameLogic.ThroneData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CanAdvanceThrone();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Interpreted call of HasUpgradableComponent(bool): the receiver is at esp-2 and the bool
        /// argument at esp-1, and the result replaces the receiver slot.
        /// </summary>
        static StackObject* HasUpgradableComponent_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only an exact 1 counts as true; 0, or any other value such as 2, becomes false.
            System.Boolean isProduceCard = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ThroneData instance_of_this_method = (AldaRix.GameLogic.ThroneData)typeof(AldaRix.GameLogic.ThroneData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the receiver slot is freed here; the bool argument was read inline from the
            // slot's Value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.HasUpgradableComponent(isProduceCard);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// Boxed getter used when the field is read as an object value. The owner arrives as object
        /// and is cast to ThroneData, so an owner of any other type throws InvalidCastException.
        /// </summary>
        static object get_throneVO_0(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).throneVO;
        }

        /// <summary>
        /// Pushes the throneVO reference at __ret through PushObject and returns the slot after it
        /// as the new top.
        /// </summary>
        static StackObject* CopyToStack_throneVO_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).throneVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter; v must be a ThroneVO or null, or the cast throws.
        /// </summary>
        static void set_throneVO_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).throneVO = (AldaRix.GameLogic.ThroneVO)v;
        }

        /// <summary>
        /// Reads a ThroneVO out of the given slot through CheckCLRTypes and stores it in the field,
        /// then returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_throneVO_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneVO @throneVO = (AldaRix.GameLogic.ThroneVO)typeof(AldaRix.GameLogic.ThroneVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneData)o).throneVO = @throneVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same four-hook pattern as throneVO, applied to the throneUpdateVO field.
        /// </summary>
        static object get_throneUpdateVO_1(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).throneUpdateVO;
        }

        static StackObject* CopyToStack_throneUpdateVO_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).throneUpdateVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_throneUpdateVO_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).throneUpdateVO = (AldaRix.GameLogic.ThroneUpdateVO)v;
        }

        /// <summary>
        /// The incoming object must resolve to a ThroneUpdateVO or null for the cast to succeed.
        /// </summary>
        static StackObject* AssignFromStack_throneUpdateVO_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneUpdateVO @throneUpdateVO = (AldaRix.GameLogic.ThroneUpdateVO)typeof(AldaRix.GameLogic.ThroneUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneData)o).throneUpdateVO = @throneUpdateVO;
            return ptr_of_this_method;
        }

        static object get_level_2(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).level;
        }

        /// <summary>
        /// Int fields skip PushObject: the value goes inline into Value under the Integer tag, and
        /// the next slot is returned.
        /// </summary>
        static StackObject* CopyToStack_level_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).level;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as Int32, so a boxed value of another numeric type, such as long, fails the
        /// cast instead of being converted.
        /// </summary>
        static void set_level_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).level = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value; no __mStack lookup is needed.
        /// </summary>
        static StackObject* AssignFromStack_level_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @level = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ThroneData)o).level = @level;
            return ptr_of_this_method;
        }

        static object get_isUnlocked_3(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).isUnlocked;
        }

        /// <summary>
        /// Copies the bool out as 1 or 0 in an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_isUnlocked_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).isUnlocked;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_isUnlocked_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).isUnlocked = (System.Boolean)v;
        }

        /// <summary>
        /// Any stored value other than exactly 1 sets isUnlocked to false.
        /// </summary>
        static StackObject* AssignFromStack_isUnlocked_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @isUnlocked = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.ThroneData)o).isUnlocked = @isUnlocked;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The hooks for nextThroneUpdateVO mirror those of throneUpdateVO; both fields share the
        /// ThroneUpdateVO type but are separate fields.
        /// </summary>
        static object get_nextThroneUpdateVO_4(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).nextThroneUpdateVO;
        }

        static StackObject* CopyToStack_nextThroneUpdateVO_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).nextThroneUpdateVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_nextThroneUpdateVO_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).nextThroneUpdateVO = (AldaRix.GameLogic.ThroneUpdateVO)v;
        }

        static StackObject* AssignFromStack_nextThroneUpdateVO_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneUpdateVO @nextThroneUpdateVO = (AldaRix.GameLogic.ThroneUpdateVO)typeof(AldaRix.GameLogic.ThroneUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneData)o).nextThroneUpdateVO = @nextThroneUpdateVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Reference-type hooks for campData, following the throneVO pattern with the CampData
        /// type.
        /// </summary>
        static object get_campData_5(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).campData;
        }

        static StackObject* CopyToStack_campData_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).campData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_campData_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).campData = (AldaRix.GameLogic.CampData)v;
        }

        static StackObject* AssignFromStack_campData_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.CampData @campData = (AldaRix.GameLogic.CampData)typeof(AldaRix.GameLogic.CampData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneData)o).campData = @campData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The getters hand out the list reference itself, so interpreted code that adds to or
        /// removes from it changes the same List held by the ThroneData.
        /// </summary>
        static object get_componentDataList_6(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).componentDataList;
        }

        static StackObject* CopyToStack_componentDataList_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).componentDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole list reference; v must be a List&lt;ThroneComponentData&gt; or null.
        /// </summary>
        static void set_componentDataList_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).componentDataList = (System.Collections.Generic.List<AldaRix.GameLogic.ThroneComponentData>)v;
        }

        static StackObject* AssignFromStack_componentDataList_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.ThroneComponentData> @componentDataList = (System.Collections.Generic.List<AldaRix.GameLogic.ThroneComponentData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.ThroneComponentData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneData)o).componentDataList = @componentDataList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// id follows the same inline int path as level.
        /// </summary>
        static object get_id_7(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).id;
        }

        static StackObject* CopyToStack_id_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_id_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).id = (System.Int32)v;
        }

        static StackObject* AssignFromStack_id_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @id = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ThroneData)o).id = @id;
            return ptr_of_this_method;
        }

        static object get_selected_8(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).selected;
        }

        /// <summary>
        /// selected uses the same 1-or-0 bool encoding as isUnlocked.
        /// </summary>
        static StackObject* CopyToStack_selected_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).selected;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_selected_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).selected = (System.Boolean)v;
        }

        /// <summary>
        /// As with isUnlocked, only an exact 1 in Value sets selected to true.
        /// </summary>
        static StackObject* AssignFromStack_selected_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @selected = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.ThroneData)o).selected = @selected;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Reference-type hooks for currentThroneComponentData, whose type is ThroneComponentData,
        /// the same type as each entry of componentDataList.
        /// </summary>
        static object get_currentThroneComponentData_9(ref object o)
        {
            return ((AldaRix.GameLogic.ThroneData)o).currentThroneComponentData;
        }

        static StackObject* CopyToStack_currentThroneComponentData_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ThroneData)o).currentThroneComponentData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_currentThroneComponentData_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.ThroneData)o).currentThroneComponentData = (AldaRix.GameLogic.ThroneComponentData)v;
        }

        static StackObject* AssignFromStack_currentThroneComponentData_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.ThroneComponentData @currentThroneComponentData = (AldaRix.GameLogic.ThroneComponentData)typeof(AldaRix.GameLogic.ThroneComponentData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ThroneData)o).currentThroneComponentData = @currentThroneComponentData;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Interpreted new ThroneData(): no arguments are consumed, so the new object is pushed at
        /// esp itself and the returned pointer is one slot above it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new AldaRix.GameLogic.ThroneData();

            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }



    }
}
