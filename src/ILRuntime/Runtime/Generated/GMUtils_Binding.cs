/*
 * Lets interpreted script code call members of GMUtils directly instead of going through
 * reflection. Register looks up seven GMUtils methods and five fields and gives the AppDomain a
 * static handler for each one. Each method handler pops the instance and arguments off the
 * interpreter stack, calls the real method and writes any result back into the lowest consumed
 * slot. Each field gets a boxed getter and setter, plus a CopyToStack/AssignFromStack pair that
 * moves the value between the field and a stack slot. The handlers keep no state of their own:
 * values live either in GMUtils or on the interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Every member is static, so the class carries no per-instance state.
    /// </summary>
    unsafe class GMUtils_Binding
    {
        /// <summary>
        /// Each lookup names the exact parameter type list. A change to a GMUtils signature must
        /// therefore be copied into the matching args array, because otherwise GetMethod or
        /// GetField finds nothing and returns null.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves inherited members out of the lookup. Instance and Static
            // together let one flag set find both static members, such as GetInstance and Angle,
            // and instance members, such as ClearDupMainTask and nSetToTaskID.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(GMUtils);

            args = new Type[]{};
            method = type.GetMethod("GetInstance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetInstance_0);
            args = new Type[]{};
            method = type.GetMethod("ClearDupMainTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearDupMainTask_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetTaskToComplete", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetTaskToComplete_2);
            // These are the seven Int32 parameters in declaration order. The handler reads them
            // from the stack in the reverse order.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GMGetGoodsByID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GMGetGoodsByID_3);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GMGetEquipByID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GMGetEquipByID_4);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("TriggerTaskPlotByID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, TriggerTaskPlotByID_5);
            // The lookup only matches if the parameter type is exactly
            // GMRoleAttributeTriggerReason.
            args = new Type[]{typeof(GMRoleAttributeTriggerReason)};
            method = type.GetMethod("OutRoleAttributeToFile", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OutRoleAttributeToFile_6);

            // nSetToTaskID is an instance field, while the other four fields are static, as their
            // accessors below show. The getter and setter exchange the value as a boxed object,
            // and the CopyToStack/AssignFromStack pair reads and writes a raw stack slot.
            field = type.GetField("nSetToTaskID", flag);
            app.RegisterCLRFieldGetter(field, get_nSetToTaskID_0);
            app.RegisterCLRFieldSetter(field, set_nSetToTaskID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_nSetToTaskID_0, AssignFromStack_nSetToTaskID_0);
            field = type.GetField("Angle", flag);
            app.RegisterCLRFieldGetter(field, get_Angle_1);
            app.RegisterCLRFieldSetter(field, set_Angle_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Angle_1, AssignFromStack_Angle_1);
            field = type.GetField("ShowNpcDialogParams", flag);
            app.RegisterCLRFieldGetter(field, get_ShowNpcDialogParams_2);
            app.RegisterCLRFieldSetter(field, set_ShowNpcDialogParams_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowNpcDialogParams_2, AssignFromStack_ShowNpcDialogParams_2);
            field = type.GetField("ShowMercenaryPath", flag);
            app.RegisterCLRFieldGetter(field, get_ShowMercenaryPath_3);
            app.RegisterCLRFieldSetter(field, set_ShowMercenaryPath_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowMercenaryPath_3, AssignFromStack_ShowMercenaryPath_3);
            field = type.GetField("NoLoadNpcID", flag);
            app.RegisterCLRFieldGetter(field, get_NoLoadNpcID_4);
            app.RegisterCLRFieldSetter(field, set_NoLoadNpcID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_NoLoadNpcID_4, AssignFromStack_NoLoadNpcID_4);


        }


        /// <summary>
        /// GetInstance is static and takes no arguments, so nothing is popped. __ret equals __esp,
        /// and PushObject stores the returned object in that slot, leaving one value on the stack.
        /// </summary>
        static StackObject* GetInstance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = GMUtils.GetInstance();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Consumes one slot, the instance at __esp-1, and pushes nothing. Returning __ret
        /// therefore leaves the stack one slot lower than on entry.
        /// </summary>
        static StackObject* ClearDupMainTask_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The instance is read as a managed object and converted by CheckCLRTypes. Its slot is
            // then freed so the stack no longer holds the reference, while the local variable
            // keeps it for the call.
            GMUtils instance_of_this_method = (GMUtils)typeof(GMUtils).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearDupMainTask();

            return __ret;
        }

        /// <summary>
        /// Uses two slots: the instance at __esp-2 and nStoryPlotID on top at __esp-1.
        /// </summary>
        static StackObject* SetTaskToComplete_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is held inline in Value, so it is read directly and its slot needs
            // no Free.
            System.Int32 nStoryPlotID = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            GMUtils instance_of_this_method = (GMUtils)typeof(GMUtils).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetTaskToComplete(nStoryPlotID);

            return __ret;
        }

        /// <summary>
        /// Uses eight slots, with the instance at __esp-8 and the seven arguments above it, the
        /// last parameter on top. For example, nBind (parameter seven) sits at __esp-1 and
        /// nEquipExValue (parameter one) at __esp-7. Nothing is returned, so the stack ends at
        /// __esp-8.
        /// </summary>
        static StackObject* GMGetGoodsByID_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 8);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 nBind = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 nNum = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 nQuality = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 nStar = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            System.Int32 nLevel = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            System.Int32 nStarProcValue = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            System.Int32 nEquipExValue = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 8);
            GMUtils instance_of_this_method = (GMUtils)typeof(GMUtils).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments go back in declaration order, the reverse of the order they were read.
            // All seven are Int32, so swapping two of them would still compile but would pass the
            // wrong numbers.
            instance_of_this_method.GMGetGoodsByID(nEquipExValue, nStarProcValue, nLevel, nStar, nQuality, nNum, nBind);

            return __ret;
        }

        /// <summary>
        /// Has the same eight-slot layout and argument order as GMGetGoodsByID_3, with the instance
        /// deepest and nBind on top.
        /// </summary>
        static StackObject* GMGetEquipByID_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 8);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 nBind = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 nNum = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 nQuality = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 nStar = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            System.Int32 nLevel = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            System.Int32 nStarProcValue = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            System.Int32 nEquipExValue = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 8);
            GMUtils instance_of_this_method = (GMUtils)typeof(GMUtils).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // As with GMGetGoodsByID, the call order must mirror the reversed reads above.
            instance_of_this_method.GMGetEquipByID(nEquipExValue, nStarProcValue, nLevel, nStar, nQuality, nNum, nBind);

            return __ret;
        }

        /// <summary>
        /// Takes the instance and one Int32 argument, and returns a bool that is written back onto
        /// the stack.
        /// </summary>
        static StackObject* TriggerTaskPlotByID_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 nTaskID = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            GMUtils instance_of_this_method = (GMUtils)typeof(GMUtils).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The instance's slot was freed above, so the result can reuse it at __ret.
            var result_of_this_method = instance_of_this_method.TriggerTaskPlotByID(nTaskID);

            // A bool has no slot type of its own, so it is stored as an Integer: 1 for true, 0 for
            // false.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 tells the interpreter that one value was pushed. Entering at
            // __esp, the stack exits at __esp-1: two slots popped and one pushed.
            return __ret + 1;
        }

        /// <summary>
        /// Unlike the Int32 arguments elsewhere, reason is read as an object through ToObject and
        /// CheckCLRTypes. Its slot is freed as well as the instance's, and nothing is returned.
        /// </summary>
        static StackObject* OutRoleAttributeToFile_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            GMRoleAttributeTriggerReason reason = (GMRoleAttributeTriggerReason)typeof(GMRoleAttributeTriggerReason).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            GMUtils instance_of_this_method = (GMUtils)typeof(GMUtils).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OutRoleAttributeToFile(reason);

            return __ret;
        }



        /// <summary>
        /// nSetToTaskID belongs to each instance, so all four of its accessors cast o to GMUtils. A
        /// null o throws NullReferenceException, and an object of another type throws
        /// InvalidCastException.
        /// </summary>
        static object get_nSetToTaskID_0(ref object o)
        {
            return ((GMUtils)o).nSetToTaskID;
        }
        /// <summary>
        /// Writes the field inline as an Integer into the slot at __ret and returns the next free
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_nSetToTaskID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GMUtils)o).nSetToTaskID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int32. Unboxing a boxed long or short, for example, throws
        /// InvalidCastException.
        /// </summary>
        static void set_nSetToTaskID_0(ref object o, object v)
        {
            ((GMUtils)o).nSetToTaskID = (System.Int32)v;
        }
        /// <summary>
        /// Reads the new value inline from the slot's Value and returns the same pointer, so the
        /// slot count does not change.
        /// </summary>
        static StackObject* AssignFromStack_nSetToTaskID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nSetToTaskID = (System.Int32)ptr_of_this_method->Value;
            ((GMUtils)o).nSetToTaskID = nSetToTaskID;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Angle is static, so all four Angle accessors ignore o.
        /// </summary>
        static object get_Angle_1(ref object o)
        {
            return GMUtils.Angle;
        }
        /// <summary>
        /// Angle is written inline as an Integer, and the returned pointer is one past the written
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_Angle_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = GMUtils.Angle;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int32, or the unboxing cast throws.
        /// </summary>
        static void set_Angle_1(ref object o, object v)
        {
            GMUtils.Angle = (System.Int32)v;
        }
        /// <summary>
        /// Reads Value straight into the static field. The pointer is returned unchanged because no
        /// further slots are consumed.
        /// </summary>
        static StackObject* AssignFromStack_Angle_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Angle = (System.Int32)ptr_of_this_method->Value;
            GMUtils.Angle = Angle;
            return ptr_of_this_method;
        }
        /// <summary>
        /// ShowNpcDialogParams is a static bool, so o is ignored here and in the three accessors
        /// that follow.
        /// </summary>
        static object get_ShowNpcDialogParams_2(ref object o)
        {
            return GMUtils.ShowNpcDialogParams;
        }
        static StackObject* CopyToStack_ShowNpcDialogParams_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = GMUtils.ShowNpcDialogParams;
            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as an Integer slot holding 1 or 0, the same encoding as the
            // TriggerTaskPlotByID result.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_ShowNpcDialogParams_2(ref object o, object v)
        {
            // v must be a boxed Boolean. A boxed 0 or 1 would throw on unboxing.
            GMUtils.ShowNpcDialogParams = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_ShowNpcDialogParams_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true. Any other value, such as 0, 2 or -1, sets
            // the field to false.
            System.Boolean @ShowNpcDialogParams = ptr_of_this_method->Value == 1;
            GMUtils.ShowNpcDialogParams = ShowNpcDialogParams;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Follows the ShowNpcDialogParams pattern: the field is a static bool, o is ignored, and
        /// the value is 1 or 0 on the stack.
        /// </summary>
        static object get_ShowMercenaryPath_3(ref object o)
        {
            return GMUtils.ShowMercenaryPath;
        }
        static StackObject* CopyToStack_ShowMercenaryPath_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = GMUtils.ShowMercenaryPath;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_ShowMercenaryPath_3(ref object o, object v)
        {
            // v must be a boxed Boolean, as with ShowNpcDialogParams.
            GMUtils.ShowMercenaryPath = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_ShowMercenaryPath_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As above, any Value other than 1 sets ShowMercenaryPath to false.
            System.Boolean @ShowMercenaryPath = ptr_of_this_method->Value == 1;
            GMUtils.ShowMercenaryPath = ShowMercenaryPath;
            return ptr_of_this_method;
        }
        /// <summary>
        /// NoLoadNpcID is a static Int32, so these four accessors follow the Angle pattern and
        /// ignore o.
        /// </summary>
        static object get_NoLoadNpcID_4(ref object o)
        {
            return GMUtils.NoLoadNpcID;
        }
        static StackObject* CopyToStack_NoLoadNpcID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = GMUtils.NoLoadNpcID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NoLoadNpcID_4(ref object o, object v)
        {
            GMUtils.NoLoadNpcID = (System.Int32)v;
        }
        /// <summary>
        /// Like the other Int32 assigners, this takes the value inline and returns the pointer
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_NoLoadNpcID_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NoLoadNpcID = (System.Int32)ptr_of_this_method->Value;
            GMUtils.NoLoadNpcID = NoLoadNpcID;
            return ptr_of_this_method;
        }

    }
}
