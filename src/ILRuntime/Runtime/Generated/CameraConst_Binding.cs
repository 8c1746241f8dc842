/*
 * Lets ILRuntime-interpreted code reach the static members of CameraConst through direct delegates
 * rather than through reflection on each access. Register looks each member up by name and gives
 * the AppDomain one redirection per method and four delegates per field: a boxed getter and
 * setter, and a CopyToStack/AssignFromStack pair that moves the value between CameraConst and an
 * interpreter stack slot. Int and bool values go straight into or out of the slot's Value, while
 * float and ZalbeRia.Vector3 values pass through PushObject outward and through ToObject plus
 * CheckCLRTypes inward. Register must run before interpreted code touches these members, and
 * CameraConst's static fields are the only shared state.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class CameraConst_Binding
    {
        /// <summary>
        /// Must be called on the AppDomain before any interpreted code uses CameraConst, because
        /// the interpreter only routes a member to the delegates below once it has been registered
        /// here. Every lookup reuses the same flag, method, field and args locals, so each
        /// registration line acts on whichever member the lookup just above it found.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on CameraConst itself, so a
            // member inherited from a base type would not be found by name here. Instance is part
            // of the mask even though every member bound below is reached as a static through the
            // type name.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            // All lookups run against this one Type object and find members by string. If a
            // CameraConst member is renamed, its lookup here still compiles, but the delegate
            // bodies below name the member directly and stop compiling, so both places have to
            // change together.
            Type type = typeof(CameraConst);

            // An empty Type array, together with a null binder and null modifiers, makes GetMethod
            // match only a parameterless overload, so an overload of ReCoverMaxDistance that takes
            // arguments is ignored. A fresh array is assigned before each lookup so that each
            // GetMethod call states its own signature.
            args = new Type[]{};
            method = type.GetMethod("ReCoverMaxDistance", flag, null, args, null);
            // After this call, interpreted code that calls ReCoverMaxDistance runs
            // ReCoverMaxDistance_0, which invokes the CLR method directly on the interpreter's
            // stack.
            app.RegisterCLRMethodRedirection(method, ReCoverMaxDistance_0);
            args = new Type[]{};
            // get_FightPitchAngle is the accessor name C# gives a property getter, so redirecting
            // it covers interpreted reads of FightPitchAngle. No set accessor is looked up, so
            // only reads of that property are routed to a delegate in this class.
            method = type.GetMethod("get_FightPitchAngle", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_FightPitchAngle_1);

            // Each field carries a numeric suffix that counts from 0 independently of the method
            // suffixes: PreviewRoleMaxDelta is 0 and MaxDistance is 42. All four delegates
            // registered for a field share that suffix. The getter and setter work on boxed
            // objects, while the pair passed to RegisterCLRFieldBinding works on interpreter stack
            // slots.
            field = type.GetField("PreviewRoleMaxDelta", flag);
            app.RegisterCLRFieldGetter(field, get_PreviewRoleMaxDelta_0);
            app.RegisterCLRFieldSetter(field, set_PreviewRoleMaxDelta_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PreviewRoleMaxDelta_0, AssignFromStack_PreviewRoleMaxDelta_0);
            // The five Preview fields, indices 0 to 4, hold ZalbeRia.Vector3 values, so their
            // binding pairs move them by object conversion instead of writing a raw slot value.
            field = type.GetField("PreviewEquipMinDelta", flag);
            app.RegisterCLRFieldGetter(field, get_PreviewEquipMinDelta_1);
            app.RegisterCLRFieldSetter(field, set_PreviewEquipMinDelta_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PreviewEquipMinDelta_1, AssignFromStack_PreviewEquipMinDelta_1);
            field = type.GetField("PreviewEquipMaxDelta", flag);
            app.RegisterCLRFieldGetter(field, get_PreviewEquipMaxDelta_2);
            app.RegisterCLRFieldSetter(field, set_PreviewEquipMaxDelta_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_PreviewEquipMaxDelta_2, AssignFromStack_PreviewEquipMaxDelta_2);
            field = type.GetField("PreviewOtherMinDelta", flag);
            app.RegisterCLRFieldGetter(field, get_PreviewOtherMinDelta_3);
            app.RegisterCLRFieldSetter(field, set_PreviewOtherMinDelta_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PreviewOtherMinDelta_3, AssignFromStack_PreviewOtherMinDelta_3);
            field = type.GetField("PreviewOtherMaxDelta", flag);
            app.RegisterCLRFieldGetter(field, get_PreviewOtherMaxDelta_4);
            app.RegisterCLRFieldSetter(field, set_PreviewOtherMaxDelta_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_PreviewOtherMaxDelta_4, AssignFromStack_PreviewOtherMaxDelta_4);
            // From GazeRotationSpeedScale onward every field is a float, except FightDistance and
            // SelectLevelCameraNearLevel (int) and CameraReturn_HorAngleIsChange (bool). The float
            // binding pairs are defined near the end of the class and go through PushObject and
            // CheckCLRTypes.
            field = type.GetField("GazeRotationSpeedScale", flag);
            app.RegisterCLRFieldGetter(field, get_GazeRotationSpeedScale_5);
            app.RegisterCLRFieldSetter(field, set_GazeRotationSpeedScale_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_GazeRotationSpeedScale_5, AssignFromStack_GazeRotationSpeedScale_5);
            field = type.GetField("ZoomSpeed", flag);
            app.RegisterCLRFieldGetter(field, get_ZoomSpeed_6);
            app.RegisterCLRFieldSetter(field, set_ZoomSpeed_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZoomSpeed_6, AssignFromStack_ZoomSpeed_6);
            field = type.GetField("SelectLevelCameraTargetOffsetY", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraTargetOffsetY_7);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraTargetOffsetY_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraTargetOffsetY_7, AssignFromStack_SelectLevelCameraTargetOffsetY_7);
            field = type.GetField("SelectLevelCameraTargetOffsetYMax", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraTargetOffsetYMax_8);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraTargetOffsetYMax_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraTargetOffsetYMax_8, AssignFromStack_SelectLevelCameraTargetOffsetYMax_8);
            field = type.GetField("SelectLevelCameraMinDistance", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraMinDistance_9);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraMinDistance_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraMinDistance_9, AssignFromStack_SelectLevelCameraMinDistance_9);
            field = type.GetField("SafeRegionCameraPitch", flag);
            app.RegisterCLRFieldGetter(field, get_SafeRegionCameraPitch_10);
            app.RegisterCLRFieldSetter(field, set_SafeRegionCameraPitch_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_SafeRegionCameraPitch_10, AssignFromStack_SafeRegionCameraPitch_10);
            // FightDistance is the first int field. Its binding pair reads and writes the slot's
            // integer Value directly, with no boxing and no type conversion.
            field = type.GetField("FightDistance", flag);
            app.RegisterCLRFieldGetter(field, get_FightDistance_11);
            app.RegisterCLRFieldSetter(field, set_FightDistance_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_FightDistance_11, AssignFromStack_FightDistance_11);
            field = type.GetField("DefaultFreeYOffset", flag);
            app.RegisterCLRFieldGetter(field, get_DefaultFreeYOffset_12);
            app.RegisterCLRFieldSetter(field, set_DefaultFreeYOffset_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_DefaultFreeYOffset_12, AssignFromStack_DefaultFreeYOffset_12);
            field = type.GetField("SelectPresetLevelCameraY", flag);
            app.RegisterCLRFieldGetter(field, get_SelectPresetLevelCameraY_13);
            app.RegisterCLRFieldSetter(field, set_SelectPresetLevelCameraY_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectPresetLevelCameraY_13, AssignFromStack_SelectPresetLevelCameraY_13);
            field = type.GetField("SelectPresetLevelCameraZ", flag);
            app.RegisterCLRFieldGetter(field, get_SelectPresetLevelCameraZ_14);
            app.RegisterCLRFieldSetter(field, set_SelectPresetLevelCameraZ_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectPresetLevelCameraZ_14, AssignFromStack_SelectPresetLevelCameraZ_14);
            field = type.GetField("SelectPresetLevelCameraFov", flag);
            app.RegisterCLRFieldGetter(field, get_SelectPresetLevelCameraFov_15);
            app.RegisterCLRFieldSetter(field, set_SelectPresetLevelCameraFov_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectPresetLevelCameraFov_15, AssignFromStack_SelectPresetLevelCameraFov_15);
            field = type.GetField("SelectPresetLevelCameraDistance", flag);
            app.RegisterCLRFieldGetter(field, get_SelectPresetLevelCameraDistance_16);
            app.RegisterCLRFieldSetter(field, set_SelectPresetLevelCameraDistance_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectPresetLevelCameraDistance_16, AssignFromStack_SelectPresetLevelCameraDistance_16);
            field = type.GetField("SelectPresetLevelCameraMinDistance", flag);
            app.RegisterCLRFieldGetter(field, get_SelectPresetLevelCameraMinDistance_17);
            app.RegisterCLRFieldSetter(field, set_SelectPresetLevelCameraMinDistance_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectPresetLevelCameraMinDistance_17, AssignFromStack_SelectPresetLevelCameraMinDistance_17);
            field = type.GetField("SelectPresetLevelTargetOffsetY", flag);
            app.RegisterCLRFieldGetter(field, get_SelectPresetLevelTargetOffsetY_18);
            app.RegisterCLRFieldSetter(field, set_SelectPresetLevelTargetOffsetY_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectPresetLevelTargetOffsetY_18, AssignFromStack_SelectPresetLevelTargetOffsetY_18);
            field = type.GetField("NLPresetLevelCameraY", flag);
            app.RegisterCLRFieldGetter(field, get_NLPresetLevelCameraY_19);
            app.RegisterCLRFieldSetter(field, set_NLPresetLevelCameraY_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_NLPresetLevelCameraY_19, AssignFromStack_NLPresetLevelCameraY_19);
            field = type.GetField("NLPresetLevelCameraZ", flag);
            app.RegisterCLRFieldGetter(field, get_NLPresetLevelCameraZ_20);
            app.RegisterCLRFieldSetter(field, set_NLPresetLevelCameraZ_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_NLPresetLevelCameraZ_20, AssignFromStack_NLPresetLevelCameraZ_20);
            field = type.GetField("NLPresetLevelCameraFov", flag);
            app.RegisterCLRFieldGetter(field, get_NLPresetLevelCameraFov_21);
            app.RegisterCLRFieldSetter(field, set_NLPresetLevelCameraFov_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_NLPresetLevelCameraFov_21, AssignFromStack_NLPresetLevelCameraFov_21);
            field = type.GetField("NLPresetLevelCameraDistance", flag);
            app.RegisterCLRFieldGetter(field, get_NLPresetLevelCameraDistance_22);
            app.RegisterCLRFieldSetter(field, set_NLPresetLevelCameraDistance_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_NLPresetLevelCameraDistance_22, AssignFromStack_NLPresetLevelCameraDistance_22);
            field = type.GetField("NLPresetLevelCameraMinDistance", flag);
            app.RegisterCLRFieldGetter(field, get_NLPresetLevelCameraMinDistance_23);
            app.RegisterCLRFieldSetter(field, set_NLPresetLevelCameraMinDistance_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_NLPresetLevelCameraMinDistance_23, AssignFromStack_NLPresetLevelCameraMinDistance_23);
            field = type.GetField("NLPresetLevelTargetOffsetY", flag);
            app.RegisterCLRFieldGetter(field, get_NLPresetLevelTargetOffsetY_24);
            app.RegisterCLRFieldSetter(field, set_NLPresetLevelTargetOffsetY_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_NLPresetLevelTargetOffsetY_24, AssignFromStack_NLPresetLevelTargetOffsetY_24);
            field = type.GetField("NLPresetLevelCameraMaxDistance", flag);
            app.RegisterCLRFieldGetter(field, get_NLPresetLevelCameraMaxDistance_25);
            app.RegisterCLRFieldSetter(field, set_NLPresetLevelCameraMaxDistance_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_NLPresetLevelCameraMaxDistance_25, AssignFromStack_NLPresetLevelCameraMaxDistance_25);
            field = type.GetField("NLPresetLevelCameraTargetOffsetYMax", flag);
            app.RegisterCLRFieldGetter(field, get_NLPresetLevelCameraTargetOffsetYMax_26);
            app.RegisterCLRFieldSetter(field, set_NLPresetLevelCameraTargetOffsetYMax_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_NLPresetLevelCameraTargetOffsetYMax_26, AssignFromStack_NLPresetLevelCameraTargetOffsetYMax_26);
            // CameraReturn_HorAngleIsChange is the only bool field. On the stack it is kept in an
            // Integer slot that holds 1 or 0.
            field = type.GetField("CameraReturn_HorAngleIsChange", flag);
            app.RegisterCLRFieldGetter(field, get_CameraReturn_HorAngleIsChange_27);
            app.RegisterCLRFieldSetter(field, set_CameraReturn_HorAngleIsChange_27);
            app.RegisterCLRFieldBinding(field, CopyToStack_CameraReturn_HorAngleIsChange_27, AssignFromStack_CameraReturn_HorAngleIsChange_27);
            field = type.GetField("CreateLevelCameraY", flag);
            app.RegisterCLRFieldGetter(field, get_CreateLevelCameraY_28);
            app.RegisterCLRFieldSetter(field, set_CreateLevelCameraY_28);
            app.RegisterCLRFieldBinding(field, CopyToStack_CreateLevelCameraY_28, AssignFromStack_CreateLevelCameraY_28);
            field = type.GetField("CreateLevelCameraZ", flag);
            app.RegisterCLRFieldGetter(field, get_CreateLevelCameraZ_29);
            app.RegisterCLRFieldSetter(field, set_CreateLevelCameraZ_29);
            app.RegisterCLRFieldBinding(field, CopyToStack_CreateLevelCameraZ_29, AssignFromStack_CreateLevelCameraZ_29);
            field = type.GetField("CreateLevelCameraFov", flag);
            app.RegisterCLRFieldGetter(field, get_CreateLevelCameraFov_30);
            app.RegisterCLRFieldSetter(field, set_CreateLevelCameraFov_30);
            app.RegisterCLRFieldBinding(field, CopyToStack_CreateLevelCameraFov_30, AssignFromStack_CreateLevelCameraFov_30);
            field = type.GetField("CreateLevelCameraDistance", flag);
            app.RegisterCLRFieldGetter(field, get_CreateLevelCameraDistance_31);
            app.RegisterCLRFieldSetter(field, set_CreateLevelCameraDistance_31);
            app.RegisterCLRFieldBinding(field, CopyToStack_CreateLevelCameraDistance_31, AssignFromStack_CreateLevelCameraDistance_31);
            field = type.GetField("CreateLevelCameraMinDistance", flag);
            app.RegisterCLRFieldGetter(field, get_CreateLevelCameraMinDistance_32);
            app.RegisterCLRFieldSetter(field, set_CreateLevelCameraMinDistance_32);
            app.RegisterCLRFieldBinding(field, CopyToStack_CreateLevelCameraMinDistance_32, AssignFromStack_CreateLevelCameraMinDistance_32);
            field = type.GetField("CreateLevelCameraTargetOffsetY", flag);
            app.RegisterCLRFieldGetter(field, get_CreateLevelCameraTargetOffsetY_33);
            app.RegisterCLRFieldSetter(field, set_CreateLevelCameraTargetOffsetY_33);
            app.RegisterCLRFieldBinding(field, CopyToStack_CreateLevelCameraTargetOffsetY_33, AssignFromStack_CreateLevelCameraTargetOffsetY_33);
            field = type.GetField("SelectLevelCameraY", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraY_34);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraY_34);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraY_34, AssignFromStack_SelectLevelCameraY_34);
            field = type.GetField("SelectLevelCameraZ", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraZ_35);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraZ_35);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraZ_35, AssignFromStack_SelectLevelCameraZ_35);
            field = type.GetField("SelectLevelCameraFov", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraFov_36);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraFov_36);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraFov_36, AssignFromStack_SelectLevelCameraFov_36);
            field = type.GetField("SelectLevelCameraDistance", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraDistance_37);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraDistance_37);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraDistance_37, AssignFromStack_SelectLevelCameraDistance_37);
            field = type.GetField("SelectLevelCameraMaxDistance", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraMaxDistance_38);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraMaxDistance_38);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraMaxDistance_38, AssignFromStack_SelectLevelCameraMaxDistance_38);
            // SelectLevelCameraNearLevel is the second int field and uses the same inline Integer
            // slot handling as FightDistance.
            field = type.GetField("SelectLevelCameraNearLevel", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraNearLevel_39);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraNearLevel_39);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraNearLevel_39, AssignFromStack_SelectLevelCameraNearLevel_39);
            field = type.GetField("SelectLevelCameraDistanceNear", flag);
            app.RegisterCLRFieldGetter(field, get_SelectLevelCameraDistanceNear_40);
            app.RegisterCLRFieldSetter(field, set_SelectLevelCameraDistanceNear_40);
            app.RegisterCLRFieldBinding(field, CopyToStack_SelectLevelCameraDistanceNear_40, AssignFromStack_SelectLevelCameraDistanceNear_40);
            field = type.GetField("MinDistance", flag);
            app.RegisterCLRFieldGetter(field, get_MinDistance_41);
            app.RegisterCLRFieldSetter(field, set_MinDistance_41);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinDistance_41, AssignFromStack_MinDistance_41);
            // MaxDistance, index 42, is the last field registered. Bridging another CameraConst
            // field takes a lookup block here plus four delegates below that share a new suffix
            // not used by any other field.
            field = type.GetField("MaxDistance", flag);
            app.RegisterCLRFieldGetter(field, get_MaxDistance_42);
            app.RegisterCLRFieldSetter(field, set_MaxDistance_42);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxDistance_42, AssignFromStack_MaxDistance_42);
        }


        /// <summary>
        /// Redirection target for the parameterless static method ReCoverMaxDistance. It receives
        /// the interpreter, the current stack top and the managed object stack, calls the CLR
        /// method, and returns the stack top the interpreter continues from.
        /// </summary>
        static StackObject* ReCoverMaxDistance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Stepping back 0 slots leaves __ret equal to __esp, because the static call has no
            // arguments and no this slot to pop. A method with n arguments would step back n slots
            // at this point.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            // The call runs synchronously on the interpreter's thread, and anything it changes in
            // CameraConst's statics is visible to every delegate in this class afterward.
            CameraConst.ReCoverMaxDistance();

            // Returning __ret without advancing leaves the stack height unchanged. That matches a
            // call that pops nothing and, being void, pushes nothing.
            return __ret;
        }

        /// <summary>
        /// Redirection target for the FightPitchAngle getter. It pops nothing and pushes one
        /// Integer slot that holds the property's value.
        /// </summary>
        static StackObject* get_FightPitchAngle_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With zero arguments, the result slot is the current stack top itself, so the value
            // is written into the slot at __esp.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = CameraConst.FightPitchAngle;

            // The Integer tag tells the interpreter to read Value as an int, and the next line
            // stores the property value in that int field.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning one past the written slot pushes exactly one value. With __esp at slot k,
            // the result sits in slot k and the interpreter continues from k + 1.
            return __ret + 1;
        }


        /// <summary>
        /// Boxed-path getter registered with RegisterCLRFieldGetter. The o parameter is never read
        /// because the field is static and is reached through the type name.
        /// </summary>
        static object get_PreviewRoleMaxDelta_0(ref object o)
        {
            return CameraConst.PreviewRoleMaxDelta;
        }

        /// <summary>
        /// Stack-path read. It places PreviewRoleMaxDelta at __ret so the interpreter sees the
        /// field's value as the next value on its stack.
        /// </summary>
        static StackObject* CopyToStack_PreviewRoleMaxDelta_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = CameraConst.PreviewRoleMaxDelta;
            // PushObject places the value at __ret, with __mStack available for object storage,
            // and returns the slot after it. That returned slot, not __ret, becomes the
            // interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The value must be a boxed ZalbeRia.Vector3. Any other boxed type throws
        /// InvalidCastException at the unboxing cast.
        /// </summary>
        static void set_PreviewRoleMaxDelta_0(ref object o, object v)
        {
            CameraConst.PreviewRoleMaxDelta = (global::ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// Stack-path write. It takes the value found at ptr_of_this_method and stores it into
        /// PreviewRoleMaxDelta.
        /// </summary>
        static StackObject* AssignFromStack_PreviewRoleMaxDelta_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object using the domain and __mStack, and
            // CheckCLRTypes adapts that object to ZalbeRia.Vector3 before the cast runs. A value
            // that cannot be cast throws here, and the field is left unchanged.
            global::ZalbeRia.Vector3 @PreviewRoleMaxDelta = (global::ZalbeRia.Vector3)typeof(global::ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            CameraConst.PreviewRoleMaxDelta = @PreviewRoleMaxDelta;
            // The pointer comes back unchanged, so this delegate frees no stack slot itself.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path getter for PreviewEquipMinDelta. It returns the field's current value as an
        /// object, and o is ignored.
        /// </summary>
        static object get_PreviewEquipMinDelta_1(ref object o)
        {
            return CameraConst.PreviewEquipMinDelta;
        }

        /// <summary>
        /// Stack-path read of PreviewEquipMinDelta. The caller must continue from the slot
        /// PushObject returns, which is one past __ret.
        /// </summary>
        static StackObject* CopyToStack_PreviewEquipMinDelta_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = CameraConst.PreviewEquipMinDelta;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unboxing requires an exact ZalbeRia.Vector3 and throws otherwise.
        /// </summary>
        static void set_PreviewEquipMinDelta_1(ref object o, object v)
        {
            // A single assignment replaces the field's whole value, so no part of the earlier
            // value survives.
            CameraConst.PreviewEquipMinDelta = (global::ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// Stack-path write of PreviewEquipMinDelta. It uses the same ZalbeRia.Vector3 conversion
        /// that CopyToStack_PreviewEquipMinDelta_1 relies on, so a value pushed by that method can
        /// be assigned back here.
        /// </summary>
        static StackObject* AssignFromStack_PreviewEquipMinDelta_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The declared local type, the typeof argument and the cast must all name
            // ZalbeRia.Vector3. If any one of them differs, the conversion result no longer
            // matches the cast.
            global::ZalbeRia.Vector3 @PreviewEquipMinDelta = (global::ZalbeRia.Vector3)typeof(global::ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            CameraConst.PreviewEquipMinDelta = @PreviewEquipMinDelta;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path getter for PreviewEquipMaxDelta, used together with
        /// set_PreviewEquipMaxDelta_2 when the field is accessed by object rather than by stack
        /// slot.
        /// </summary>
        static object get_PreviewEquipMaxDelta_2(ref object o)
        {
            return CameraConst.PreviewEquipMaxDelta;
        }

        /// <summary>
        /// Stack-path read of PreviewEquipMaxDelta. It reads the field once into a local, so the
        /// pushed value is that snapshot.
        /// </summary>
        static StackObject* CopyToStack_PreviewEquipMaxDelta_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = CameraConst.PreviewEquipMaxDelta;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires v to hold a ZalbeRia.Vector3. An unrelated type throws
        /// InvalidCastException before PreviewEquipMaxDelta changes.
        /// </summary>
        static void set_PreviewEquipMaxDelta_2(ref object o, object v)
        {
            CameraConst.PreviewEquipMaxDelta = (global::ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// Stack-path write of PreviewEquipMaxDelta. __domain is fetched because ToObject needs the
        /// AppDomain to resolve what the slot refers to.
        /// </summary>
        static StackObject* AssignFromStack_PreviewEquipMaxDelta_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::ZalbeRia.Vector3 @PreviewEquipMaxDelta = (global::ZalbeRia.Vector3)typeof(global::ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The field is assigned only after the conversion and cast have both succeeded, so a
            // failing conversion leaves the old value in place.
            CameraConst.PreviewEquipMaxDelta = @PreviewEquipMaxDelta;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path getter for PreviewOtherMinDelta. The returned object reflects the field at
        /// the moment of the call.
        /// </summary>
        static object get_PreviewOtherMinDelta_3(ref object o)
        {
            return CameraConst.PreviewOtherMinDelta;
        }

        /// <summary>
        /// Stack-path read of PreviewOtherMinDelta. It pushes one value and returns the next free
        /// slot from PushObject.
        /// </summary>
        static StackObject* CopyToStack_PreviewOtherMinDelta_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = CameraConst.PreviewOtherMinDelta;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for PreviewOtherMinDelta. It stores v only if the cast to ZalbeRia.Vector3
        /// succeeds, and otherwise it throws.
        /// </summary>
        static void set_PreviewOtherMinDelta_3(ref object o, object v)
        {
            CameraConst.PreviewOtherMinDelta = (global::ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// Stack-path write for PreviewOtherMinDelta. The interpreter's AppDomain and managed stack
        /// are both needed to turn the slot back into an object.
        /// </summary>
        static StackObject* AssignFromStack_PreviewOtherMinDelta_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is resolved, type-checked and unboxed as a ZalbeRia.Vector3.
            global::ZalbeRia.Vector3 @PreviewOtherMinDelta = (global::ZalbeRia.Vector3)typeof(global::ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            CameraConst.PreviewOtherMinDelta = @PreviewOtherMinDelta;
            // The unchanged pointer is the result, so the stack height is the same after the write
            // as before.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path getter for PreviewOtherMaxDelta, the last of the five ZalbeRia.Vector3
        /// fields.
        /// </summary>
        static object get_PreviewOtherMaxDelta_4(ref object o)
        {
            return CameraConst.PreviewOtherMaxDelta;
        }

        /// <summary>
        /// Stack-path read of PreviewOtherMaxDelta, handled the same way as the other Vector3
        /// reads: one push through PushObject.
        /// </summary>
        static StackObject* CopyToStack_PreviewOtherMaxDelta_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = CameraConst.PreviewOtherMaxDelta;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast to ZalbeRia.Vector3 throws for an argument of an unrelated type, in which case
        /// PreviewOtherMaxDelta keeps its value.
        /// </summary>
        static void set_PreviewOtherMaxDelta_4(ref object o, object v)
        {
            CameraConst.PreviewOtherMaxDelta = (global::ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// Stack-path write for PreviewOtherMaxDelta. It returns ptr_of_this_method untouched once
        /// the field holds the converted value.
        /// </summary>
        static StackObject* AssignFromStack_PreviewOtherMaxDelta_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is resolved, type-checked and unboxed as a ZalbeRia.Vector3.
            global::ZalbeRia.Vector3 @PreviewOtherMaxDelta = (global::ZalbeRia.Vector3)typeof(global::ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            CameraConst.PreviewOtherMaxDelta = @PreviewOtherMaxDelta;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path getter for GazeRotationSpeedScale. Boxing copies the float, so changing the
        /// returned object never changes the field.
        /// </summary>
        static object get_GazeRotationSpeedScale_5(ref object o)
        {
            return CameraConst.GazeRotationSpeedScale;
        }

        /// <summary>
        /// Unboxing needs an exact System.Single. A boxed 1.5f is stored, but a boxed 1.5 double or
        /// a boxed int 1 throws InvalidCastException and leaves GazeRotationSpeedScale as it was.
        /// </summary>
        static void set_GazeRotationSpeedScale_5(ref object o, object v)
        {
            CameraConst.GazeRotationSpeedScale = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for ZoomSpeed. The float is boxed fresh on each call.
        /// </summary>
        static object get_ZoomSpeed_6(ref object o)
        {
            return CameraConst.ZoomSpeed;
        }

        /// <summary>
        /// Only a boxed float is accepted. A boxed 2 (int) fails even though its value could be
        /// represented as 2f.
        /// </summary>
        static void set_ZoomSpeed_6(ref object o, object v)
        {
            CameraConst.ZoomSpeed = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraTargetOffsetY. o is unused because the field is
        /// static.
        /// </summary>
        static object get_SelectLevelCameraTargetOffsetY_7(ref object o)
        {
            return CameraConst.SelectLevelCameraTargetOffsetY;
        }

        /// <summary>
        /// Stores a boxed float into SelectLevelCameraTargetOffsetY. A boxed double such as 0.25
        /// throws instead of being narrowed.
        /// </summary>
        static void set_SelectLevelCameraTargetOffsetY_7(ref object o, object v)
        {
            CameraConst.SelectLevelCameraTargetOffsetY = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraTargetOffsetYMax. It reads the live static value
        /// at the time of the call.
        /// </summary>
        static object get_SelectLevelCameraTargetOffsetYMax_8(ref object o)
        {
            return CameraConst.SelectLevelCameraTargetOffsetYMax;
        }

        /// <summary>
        /// No range check is made: any float, including negatives, NaN or infinity, is stored into
        /// SelectLevelCameraTargetOffsetYMax as given.
        /// </summary>
        static void set_SelectLevelCameraTargetOffsetYMax_8(ref object o, object v)
        {
            CameraConst.SelectLevelCameraTargetOffsetYMax = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraMinDistance, paired with the setter below on the
        /// object path.
        /// </summary>
        static object get_SelectLevelCameraMinDistance_9(ref object o)
        {
            return CameraConst.SelectLevelCameraMinDistance;
        }

        /// <summary>
        /// Writes SelectLevelCameraMinDistance with no comparison against any other distance field,
        /// so their relative order is not enforced here.
        /// </summary>
        static void set_SelectLevelCameraMinDistance_9(ref object o, object v)
        {
            CameraConst.SelectLevelCameraMinDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SafeRegionCameraPitch. It returns a boxed float.
        /// </summary>
        static object get_SafeRegionCameraPitch_10(ref object o)
        {
            return CameraConst.SafeRegionCameraPitch;
        }

        /// <summary>
        /// Requires an exact boxed float. A boxed decimal or double pitch value throws
        /// InvalidCastException.
        /// </summary>
        static void set_SafeRegionCameraPitch_10(ref object o, object v)
        {
            CameraConst.SafeRegionCameraPitch = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for FightDistance. Here the int is boxed, unlike the stack path, which
        /// writes it inline.
        /// </summary>
        static object get_FightDistance_11(ref object o)
        {
            return CameraConst.FightDistance;
        }

        /// <summary>
        /// Int fields skip PushObject. The value is written straight into the slot's Value under an
        /// Integer tag, and returning __ret + 1 marks exactly one slot as pushed.
        /// </summary>
        static StackObject* CopyToStack_FightDistance_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = CameraConst.FightDistance;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FightDistance_11(ref object o, object v)
        {
            // Unboxing needs an exact System.Int32, so a boxed long 5L or a boxed short 5 throws
            // even though the number would fit.
            CameraConst.FightDistance = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FightDistance_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as-is, with no check of ObjectType, so the slot is expected to already
            // hold an int. A slot tagged for another type would hand over its raw Value bits.
            System.Int32 @FightDistance = ptr_of_this_method->Value;
            CameraConst.FightDistance = @FightDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path getter for DefaultFreeYOffset. It returns the float as an object.
        /// </summary>
        static object get_DefaultFreeYOffset_12(ref object o)
        {
            return CameraConst.DefaultFreeYOffset;
        }

        /// <summary>
        /// Stores DefaultFreeYOffset from an exact boxed float. Other numeric boxes throw.
        /// </summary>
        static void set_DefaultFreeYOffset_12(ref object o, object v)
        {
            CameraConst.DefaultFreeYOffset = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectPresetLevelCameraY. Each call reads the static field anew.
        /// </summary>
        static object get_SelectPresetLevelCameraY_13(ref object o)
        {
            return CameraConst.SelectPresetLevelCameraY;
        }

        /// <summary>
        /// Setter for SelectPresetLevelCameraY. A boxed 3f is stored as 3, while a boxed 3 (int)
        /// throws.
        /// </summary>
        static void set_SelectPresetLevelCameraY_13(ref object o, object v)
        {
            CameraConst.SelectPresetLevelCameraY = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectPresetLevelCameraZ.
        /// </summary>
        static object get_SelectPresetLevelCameraZ_14(ref object o)
        {
            return CameraConst.SelectPresetLevelCameraZ;
        }

        /// <summary>
        /// Stores into SelectPresetLevelCameraZ with no clamping. Whatever float arrives becomes
        /// the field's value.
        /// </summary>
        static void set_SelectPresetLevelCameraZ_14(ref object o, object v)
        {
            CameraConst.SelectPresetLevelCameraZ = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectPresetLevelCameraFov.
        /// </summary>
        static object get_SelectPresetLevelCameraFov_15(ref object o)
        {
            return CameraConst.SelectPresetLevelCameraFov;
        }

        /// <summary>
        /// SelectPresetLevelCameraFov accepts any float here. No bound on the value is applied
        /// along this path.
        /// </summary>
        static void set_SelectPresetLevelCameraFov_15(ref object o, object v)
        {
            CameraConst.SelectPresetLevelCameraFov = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectPresetLevelCameraDistance.
        /// </summary>
        static object get_SelectPresetLevelCameraDistance_16(ref object o)
        {
            return CameraConst.SelectPresetLevelCameraDistance;
        }

        /// <summary>
        /// Setter for SelectPresetLevelCameraDistance. It is not checked against
        /// SelectPresetLevelCameraMinDistance, so the two can be set in either order.
        /// </summary>
        static void set_SelectPresetLevelCameraDistance_16(ref object o, object v)
        {
            CameraConst.SelectPresetLevelCameraDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectPresetLevelCameraMinDistance.
        /// </summary>
        static object get_SelectPresetLevelCameraMinDistance_17(ref object o)
        {
            return CameraConst.SelectPresetLevelCameraMinDistance;
        }

        /// <summary>
        /// Setter for SelectPresetLevelCameraMinDistance. It throws InvalidCastException for
        /// anything other than a boxed float.
        /// </summary>
        static void set_SelectPresetLevelCameraMinDistance_17(ref object o, object v)
        {
            CameraConst.SelectPresetLevelCameraMinDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectPresetLevelTargetOffsetY.
        /// </summary>
        static object get_SelectPresetLevelTargetOffsetY_18(ref object o)
        {
            return CameraConst.SelectPresetLevelTargetOffsetY;
        }

        /// <summary>
        /// Stores SelectPresetLevelTargetOffsetY. A negative float such as -0.5f is kept as given.
        /// </summary>
        static void set_SelectPresetLevelTargetOffsetY_18(ref object o, object v)
        {
            CameraConst.SelectPresetLevelTargetOffsetY = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for NLPresetLevelCameraY.
        /// </summary>
        static object get_NLPresetLevelCameraY_19(ref object o)
        {
            return CameraConst.NLPresetLevelCameraY;
        }

        /// <summary>
        /// Setter for NLPresetLevelCameraY. It needs an exact boxed float.
        /// </summary>
        static void set_NLPresetLevelCameraY_19(ref object o, object v)
        {
            CameraConst.NLPresetLevelCameraY = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for NLPresetLevelCameraZ.
        /// </summary>
        static object get_NLPresetLevelCameraZ_20(ref object o)
        {
            return CameraConst.NLPresetLevelCameraZ;
        }

        /// <summary>
        /// Stores NLPresetLevelCameraZ from a boxed float, and throws for a boxed int or double.
        /// </summary>
        static void set_NLPresetLevelCameraZ_20(ref object o, object v)
        {
            CameraConst.NLPresetLevelCameraZ = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for NLPresetLevelCameraFov.
        /// </summary>
        static object get_NLPresetLevelCameraFov_21(ref object o)
        {
            return CameraConst.NLPresetLevelCameraFov;
        }

        /// <summary>
        /// Setter for NLPresetLevelCameraFov. Nothing here keeps it equal to or apart from
        /// SelectPresetLevelCameraFov, so each field holds its own value.
        /// </summary>
        static void set_NLPresetLevelCameraFov_21(ref object o, object v)
        {
            CameraConst.NLPresetLevelCameraFov = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for NLPresetLevelCameraDistance.
        /// </summary>
        static object get_NLPresetLevelCameraDistance_22(ref object o)
        {
            return CameraConst.NLPresetLevelCameraDistance;
        }

        /// <summary>
        /// Setter for NLPresetLevelCameraDistance. The value is stored without comparing it to
        /// NLPresetLevelCameraMinDistance or NLPresetLevelCameraMaxDistance.
        /// </summary>
        static void set_NLPresetLevelCameraDistance_22(ref object o, object v)
        {
            CameraConst.NLPresetLevelCameraDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for NLPresetLevelCameraMinDistance.
        /// </summary>
        static object get_NLPresetLevelCameraMinDistance_23(ref object o)
        {
            return CameraConst.NLPresetLevelCameraMinDistance;
        }

        /// <summary>
        /// Stores NLPresetLevelCameraMinDistance. A minimum above the matching maximum is accepted
        /// as given.
        /// </summary>
        static void set_NLPresetLevelCameraMinDistance_23(ref object o, object v)
        {
            CameraConst.NLPresetLevelCameraMinDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for NLPresetLevelTargetOffsetY.
        /// </summary>
        static object get_NLPresetLevelTargetOffsetY_24(ref object o)
        {
            return CameraConst.NLPresetLevelTargetOffsetY;
        }

        /// <summary>
        /// Setter for NLPresetLevelTargetOffsetY. It requires an exact boxed float.
        /// </summary>
        static void set_NLPresetLevelTargetOffsetY_24(ref object o, object v)
        {
            CameraConst.NLPresetLevelTargetOffsetY = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for NLPresetLevelCameraMaxDistance.
        /// </summary>
        static object get_NLPresetLevelCameraMaxDistance_25(ref object o)
        {
            return CameraConst.NLPresetLevelCameraMaxDistance;
        }

        /// <summary>
        /// Stores NLPresetLevelCameraMaxDistance with no ordering check against the NL minimum
        /// distance.
        /// </summary>
        static void set_NLPresetLevelCameraMaxDistance_25(ref object o, object v)
        {
            CameraConst.NLPresetLevelCameraMaxDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for NLPresetLevelCameraTargetOffsetYMax.
        /// </summary>
        static object get_NLPresetLevelCameraTargetOffsetYMax_26(ref object o)
        {
            return CameraConst.NLPresetLevelCameraTargetOffsetYMax;
        }

        /// <summary>
        /// Setter for NLPresetLevelCameraTargetOffsetYMax. A boxed double throws instead of being
        /// converted.
        /// </summary>
        static void set_NLPresetLevelCameraTargetOffsetYMax_26(ref object o, object v)
        {
            CameraConst.NLPresetLevelCameraTargetOffsetYMax = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for CameraReturn_HorAngleIsChange. It returns a boxed bool, not the 1
        /// or 0 used on the stack.
        /// </summary>
        static object get_CameraReturn_HorAngleIsChange_27(ref object o)
        {
            return CameraConst.CameraReturn_HorAngleIsChange;
        }

        /// <summary>
        /// Stack-path read of the bool field. It writes the value inline instead of calling
        /// PushObject.
        /// </summary>
        static StackObject* CopyToStack_CameraReturn_HorAngleIsChange_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = CameraConst.CameraReturn_HorAngleIsChange;
            __ret->ObjectType = ObjectTypes.Integer;
            // true becomes 1 and false becomes 0, so a value copied out here and later assigned
            // back through AssignFromStack keeps its meaning.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_CameraReturn_HorAngleIsChange_27(ref object o, object v)
        {
            // Only a boxed bool is accepted on this path. A boxed int 1 throws
            // InvalidCastException, even though the stack path treats 1 as true.
            CameraConst.CameraReturn_HorAngleIsChange = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_CameraReturn_HorAngleIsChange_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 gives true. A slot holding 0, 2 or -1 assigns false.
            System.Boolean @CameraReturn_HorAngleIsChange = ptr_of_this_method->Value == 1;
            CameraConst.CameraReturn_HorAngleIsChange = @CameraReturn_HorAngleIsChange;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path getter for CreateLevelCameraY.
        /// </summary>
        static object get_CreateLevelCameraY_28(ref object o)
        {
            return CameraConst.CreateLevelCameraY;
        }

        /// <summary>
        /// Setter for CreateLevelCameraY. A boxed 4.0f is stored, and a boxed 4.0 double throws.
        /// </summary>
        static void set_CreateLevelCameraY_28(ref object o, object v)
        {
            CameraConst.CreateLevelCameraY = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for CreateLevelCameraZ.
        /// </summary>
        static object get_CreateLevelCameraZ_29(ref object o)
        {
            return CameraConst.CreateLevelCameraZ;
        }

        /// <summary>
        /// Stores CreateLevelCameraZ from an exact boxed float, without any range limit.
        /// </summary>
        static void set_CreateLevelCameraZ_29(ref object o, object v)
        {
            CameraConst.CreateLevelCameraZ = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for CreateLevelCameraFov.
        /// </summary>
        static object get_CreateLevelCameraFov_30(ref object o)
        {
            return CameraConst.CreateLevelCameraFov;
        }

        /// <summary>
        /// Setter for CreateLevelCameraFov. It accepts any float value, zero included.
        /// </summary>
        static void set_CreateLevelCameraFov_30(ref object o, object v)
        {
            CameraConst.CreateLevelCameraFov = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for CreateLevelCameraDistance.
        /// </summary>
        static object get_CreateLevelCameraDistance_31(ref object o)
        {
            return CameraConst.CreateLevelCameraDistance;
        }

        /// <summary>
        /// Stores CreateLevelCameraDistance with no comparison against
        /// CreateLevelCameraMinDistance.
        /// </summary>
        static void set_CreateLevelCameraDistance_31(ref object o, object v)
        {
            CameraConst.CreateLevelCameraDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for CreateLevelCameraMinDistance.
        /// </summary>
        static object get_CreateLevelCameraMinDistance_32(ref object o)
        {
            return CameraConst.CreateLevelCameraMinDistance;
        }

        /// <summary>
        /// Setter for CreateLevelCameraMinDistance. A non-float box throws InvalidCastException and
        /// leaves the field unchanged.
        /// </summary>
        static void set_CreateLevelCameraMinDistance_32(ref object o, object v)
        {
            CameraConst.CreateLevelCameraMinDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for CreateLevelCameraTargetOffsetY.
        /// </summary>
        static object get_CreateLevelCameraTargetOffsetY_33(ref object o)
        {
            return CameraConst.CreateLevelCameraTargetOffsetY;
        }

        /// <summary>
        /// Stores CreateLevelCameraTargetOffsetY from a boxed float.
        /// </summary>
        static void set_CreateLevelCameraTargetOffsetY_33(ref object o, object v)
        {
            CameraConst.CreateLevelCameraTargetOffsetY = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraY.
        /// </summary>
        static object get_SelectLevelCameraY_34(ref object o)
        {
            return CameraConst.SelectLevelCameraY;
        }

        /// <summary>
        /// Setter for SelectLevelCameraY. It requires an exact boxed float.
        /// </summary>
        static void set_SelectLevelCameraY_34(ref object o, object v)
        {
            CameraConst.SelectLevelCameraY = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraZ.
        /// </summary>
        static object get_SelectLevelCameraZ_35(ref object o)
        {
            return CameraConst.SelectLevelCameraZ;
        }

        /// <summary>
        /// Stores SelectLevelCameraZ, and throws for a boxed int such as 10.
        /// </summary>
        static void set_SelectLevelCameraZ_35(ref object o, object v)
        {
            CameraConst.SelectLevelCameraZ = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraFov.
        /// </summary>
        static object get_SelectLevelCameraFov_36(ref object o)
        {
            return CameraConst.SelectLevelCameraFov;
        }

        /// <summary>
        /// Setter for SelectLevelCameraFov. No bound is applied to the incoming float.
        /// </summary>
        static void set_SelectLevelCameraFov_36(ref object o, object v)
        {
            CameraConst.SelectLevelCameraFov = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraDistance.
        /// </summary>
        static object get_SelectLevelCameraDistance_37(ref object o)
        {
            return CameraConst.SelectLevelCameraDistance;
        }

        /// <summary>
        /// Stores SelectLevelCameraDistance independently of SelectLevelCameraMinDistance and
        /// SelectLevelCameraMaxDistance.
        /// </summary>
        static void set_SelectLevelCameraDistance_37(ref object o, object v)
        {
            CameraConst.SelectLevelCameraDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraMaxDistance.
        /// </summary>
        static object get_SelectLevelCameraMaxDistance_38(ref object o)
        {
            return CameraConst.SelectLevelCameraMaxDistance;
        }

        /// <summary>
        /// Setter for SelectLevelCameraMaxDistance. A maximum below the stored minimum is accepted
        /// as given.
        /// </summary>
        static void set_SelectLevelCameraMaxDistance_38(ref object o, object v)
        {
            CameraConst.SelectLevelCameraMaxDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraNearLevel. The int is boxed here, while the stack
        /// path below writes it inline.
        /// </summary>
        static object get_SelectLevelCameraNearLevel_39(ref object o)
        {
            return CameraConst.SelectLevelCameraNearLevel;
        }

        /// <summary>
        /// Stack-path read of an int field. It uses the same inline Integer write as
        /// CopyToStack_FightDistance_11.
        /// </summary>
        static StackObject* CopyToStack_SelectLevelCameraNearLevel_39(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = CameraConst.SelectLevelCameraNearLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 pushes one slot. For example, a __ret at slot 5 leaves the new
            // top at slot 6.
            return __ret + 1;
        }

        static void set_SelectLevelCameraNearLevel_39(ref object o, object v)
        {
            // Exact System.Int32 unboxing applies, so a boxed byte or a boxed long throws.
            CameraConst.SelectLevelCameraNearLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SelectLevelCameraNearLevel_39(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw Value is taken without checking the slot's type tag, so the slot must
            // already hold an int.
            System.Int32 @SelectLevelCameraNearLevel = ptr_of_this_method->Value;
            CameraConst.SelectLevelCameraNearLevel = @SelectLevelCameraNearLevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path getter for SelectLevelCameraDistanceNear.
        /// </summary>
        static object get_SelectLevelCameraDistanceNear_40(ref object o)
        {
            return CameraConst.SelectLevelCameraDistanceNear;
        }

        /// <summary>
        /// Setter for SelectLevelCameraDistanceNear. It needs an exact boxed float.
        /// </summary>
        static void set_SelectLevelCameraDistanceNear_40(ref object o, object v)
        {
            CameraConst.SelectLevelCameraDistanceNear = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for MinDistance.
        /// </summary>
        static object get_MinDistance_41(ref object o)
        {
            return CameraConst.MinDistance;
        }

        /// <summary>
        /// Stores MinDistance without comparing it to MaxDistance, so MinDistance may end up larger
        /// than MaxDistance.
        /// </summary>
        static void set_MinDistance_41(ref object o, object v)
        {
            CameraConst.MinDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed-path getter for MaxDistance.
        /// </summary>
        static object get_MaxDistance_42(ref object o)
        {
            return CameraConst.MaxDistance;
        }

        /// <summary>
        /// Setter for MaxDistance. A boxed double or int throws InvalidCastException before the
        /// field changes.
        /// </summary>
        static void set_MaxDistance_42(ref object o, object v)
        {
            CameraConst.MaxDistance = (System.Single)v;
        }




        /// <summary>
        /// Stack-path read for the float GazeRotationSpeedScale. global::CameraConst resolves from
        /// the root namespace, so a type of the same name inside ILRuntime.Runtime.Generated cannot
        /// capture the reference.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_GazeRotationSpeedScale_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.GazeRotationSpeedScale;
            // The float is boxed into PushObject's object argument, and the slot PushObject
            // returns becomes the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for GazeRotationSpeedScale. The value comes from the slot at
        /// ptr_of_this_method, and that pointer is returned unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_GazeRotationSpeedScale_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is called here in plain static form. That is the same method the
            // Vector3 bindings call with extension syntax. It adapts the object produced by
            // ToObject to float, and the cast then unboxes the result, so a result other than a
            // boxed float throws.
            float @GazeRotationSpeedScale = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.GazeRotationSpeedScale = @GazeRotationSpeedScale;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for ZoomSpeed. It snapshots the field once and pushes that value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZoomSpeed_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.ZoomSpeed;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for ZoomSpeed. It converts the slot to float before assigning.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZoomSpeed_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @ZoomSpeed = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The assignment happens only after the conversion succeeds, so a failing cast leaves
            // ZoomSpeed untouched.
            global::CameraConst.ZoomSpeed = @ZoomSpeed;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraTargetOffsetY, pushed through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraTargetOffsetY_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraTargetOffsetY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraTargetOffsetY. It resolves the slot with the
        /// interpreter's AppDomain and managed stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraTargetOffsetY_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraTargetOffsetY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraTargetOffsetY = @SelectLevelCameraTargetOffsetY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraTargetOffsetYMax. It pushes one value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraTargetOffsetYMax_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraTargetOffsetYMax;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraTargetOffsetYMax. The unchanged pointer it returns
        /// means no slot is freed here.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraTargetOffsetYMax_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraTargetOffsetYMax = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraTargetOffsetYMax = @SelectLevelCameraTargetOffsetYMax;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraMinDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraMinDistance_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraMinDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraMinDistance. As on the boxed path, there is no
        /// range check.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraMinDistance_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraMinDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraMinDistance = @SelectLevelCameraMinDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SafeRegionCameraPitch.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SafeRegionCameraPitch_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SafeRegionCameraPitch;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SafeRegionCameraPitch. It converts the slot through ToObject and
        /// CheckCLRTypes to float.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SafeRegionCameraPitch_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SafeRegionCameraPitch = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SafeRegionCameraPitch = @SafeRegionCameraPitch;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for DefaultFreeYOffset. Index 12 follows FightDistance, whose stack path
        /// writes the slot inline instead of calling PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_DefaultFreeYOffset_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.DefaultFreeYOffset;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for DefaultFreeYOffset.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_DefaultFreeYOffset_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @DefaultFreeYOffset = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.DefaultFreeYOffset = @DefaultFreeYOffset;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectPresetLevelCameraY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectPresetLevelCameraY_13(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectPresetLevelCameraY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectPresetLevelCameraY. ptr_of_this_method is both the source
        /// slot and the return value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectPresetLevelCameraY_13(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectPresetLevelCameraY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectPresetLevelCameraY = @SelectPresetLevelCameraY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectPresetLevelCameraZ.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectPresetLevelCameraZ_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectPresetLevelCameraZ;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectPresetLevelCameraZ.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectPresetLevelCameraZ_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectPresetLevelCameraZ = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectPresetLevelCameraZ = @SelectPresetLevelCameraZ;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectPresetLevelCameraFov.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectPresetLevelCameraFov_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectPresetLevelCameraFov;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectPresetLevelCameraFov. A slot that cannot become a float
        /// throws at the cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectPresetLevelCameraFov_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectPresetLevelCameraFov = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectPresetLevelCameraFov = @SelectPresetLevelCameraFov;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectPresetLevelCameraDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectPresetLevelCameraDistance_16(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectPresetLevelCameraDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectPresetLevelCameraDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectPresetLevelCameraDistance_16(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectPresetLevelCameraDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectPresetLevelCameraDistance = @SelectPresetLevelCameraDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectPresetLevelCameraMinDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectPresetLevelCameraMinDistance_17(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectPresetLevelCameraMinDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectPresetLevelCameraMinDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectPresetLevelCameraMinDistance_17(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectPresetLevelCameraMinDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectPresetLevelCameraMinDistance = @SelectPresetLevelCameraMinDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectPresetLevelTargetOffsetY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectPresetLevelTargetOffsetY_18(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectPresetLevelTargetOffsetY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectPresetLevelTargetOffsetY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectPresetLevelTargetOffsetY_18(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectPresetLevelTargetOffsetY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectPresetLevelTargetOffsetY = @SelectPresetLevelTargetOffsetY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for NLPresetLevelCameraY, the first of the NL fields at indices 19 to
        /// 26.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NLPresetLevelCameraY_19(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.NLPresetLevelCameraY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for NLPresetLevelCameraY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NLPresetLevelCameraY_19(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @NLPresetLevelCameraY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.NLPresetLevelCameraY = @NLPresetLevelCameraY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for NLPresetLevelCameraZ.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NLPresetLevelCameraZ_20(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.NLPresetLevelCameraZ;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for NLPresetLevelCameraZ.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NLPresetLevelCameraZ_20(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @NLPresetLevelCameraZ = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.NLPresetLevelCameraZ = @NLPresetLevelCameraZ;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for NLPresetLevelCameraFov.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NLPresetLevelCameraFov_21(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.NLPresetLevelCameraFov;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for NLPresetLevelCameraFov.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NLPresetLevelCameraFov_21(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @NLPresetLevelCameraFov = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.NLPresetLevelCameraFov = @NLPresetLevelCameraFov;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for NLPresetLevelCameraDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NLPresetLevelCameraDistance_22(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.NLPresetLevelCameraDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for NLPresetLevelCameraDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NLPresetLevelCameraDistance_22(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @NLPresetLevelCameraDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.NLPresetLevelCameraDistance = @NLPresetLevelCameraDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for NLPresetLevelCameraMinDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NLPresetLevelCameraMinDistance_23(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.NLPresetLevelCameraMinDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for NLPresetLevelCameraMinDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NLPresetLevelCameraMinDistance_23(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @NLPresetLevelCameraMinDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.NLPresetLevelCameraMinDistance = @NLPresetLevelCameraMinDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for NLPresetLevelTargetOffsetY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NLPresetLevelTargetOffsetY_24(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.NLPresetLevelTargetOffsetY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for NLPresetLevelTargetOffsetY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NLPresetLevelTargetOffsetY_24(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @NLPresetLevelTargetOffsetY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.NLPresetLevelTargetOffsetY = @NLPresetLevelTargetOffsetY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for NLPresetLevelCameraMaxDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NLPresetLevelCameraMaxDistance_25(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.NLPresetLevelCameraMaxDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for NLPresetLevelCameraMaxDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NLPresetLevelCameraMaxDistance_25(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @NLPresetLevelCameraMaxDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.NLPresetLevelCameraMaxDistance = @NLPresetLevelCameraMaxDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for NLPresetLevelCameraTargetOffsetYMax. Index 27 comes after it and is
        /// the bool field, whose binding pair is defined further up.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NLPresetLevelCameraTargetOffsetYMax_26(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.NLPresetLevelCameraTargetOffsetYMax;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for NLPresetLevelCameraTargetOffsetYMax.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NLPresetLevelCameraTargetOffsetYMax_26(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @NLPresetLevelCameraTargetOffsetYMax = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.NLPresetLevelCameraTargetOffsetYMax = @NLPresetLevelCameraTargetOffsetYMax;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for CreateLevelCameraY, the first of the CreateLevel fields at indices
        /// 28 to 33.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CreateLevelCameraY_28(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.CreateLevelCameraY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for CreateLevelCameraY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CreateLevelCameraY_28(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @CreateLevelCameraY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.CreateLevelCameraY = @CreateLevelCameraY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for CreateLevelCameraZ.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CreateLevelCameraZ_29(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.CreateLevelCameraZ;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for CreateLevelCameraZ.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CreateLevelCameraZ_29(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @CreateLevelCameraZ = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.CreateLevelCameraZ = @CreateLevelCameraZ;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for CreateLevelCameraFov.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CreateLevelCameraFov_30(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.CreateLevelCameraFov;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for CreateLevelCameraFov.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CreateLevelCameraFov_30(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @CreateLevelCameraFov = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.CreateLevelCameraFov = @CreateLevelCameraFov;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for CreateLevelCameraDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CreateLevelCameraDistance_31(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.CreateLevelCameraDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for CreateLevelCameraDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CreateLevelCameraDistance_31(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @CreateLevelCameraDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.CreateLevelCameraDistance = @CreateLevelCameraDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for CreateLevelCameraMinDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CreateLevelCameraMinDistance_32(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.CreateLevelCameraMinDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for CreateLevelCameraMinDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CreateLevelCameraMinDistance_32(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @CreateLevelCameraMinDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.CreateLevelCameraMinDistance = @CreateLevelCameraMinDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for CreateLevelCameraTargetOffsetY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CreateLevelCameraTargetOffsetY_33(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.CreateLevelCameraTargetOffsetY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for CreateLevelCameraTargetOffsetY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CreateLevelCameraTargetOffsetY_33(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @CreateLevelCameraTargetOffsetY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.CreateLevelCameraTargetOffsetY = @CreateLevelCameraTargetOffsetY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraY. The SelectLevel fields at indices 34 to 38
        /// follow.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraY_34(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraY.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraY_34(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraY = @SelectLevelCameraY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraZ.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraZ_35(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraZ;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraZ.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraZ_35(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraZ = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraZ = @SelectLevelCameraZ;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraFov.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraFov_36(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraFov;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraFov.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraFov_36(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraFov = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraFov = @SelectLevelCameraFov;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraDistance_37(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraDistance_37(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraDistance = @SelectLevelCameraDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraMaxDistance. Index 39, the int
        /// SelectLevelCameraNearLevel, has its binding pair further up.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraMaxDistance_38(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraMaxDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraMaxDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraMaxDistance_38(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraMaxDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraMaxDistance = @SelectLevelCameraMaxDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for SelectLevelCameraDistanceNear.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SelectLevelCameraDistanceNear_40(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.SelectLevelCameraDistanceNear;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for SelectLevelCameraDistanceNear.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SelectLevelCameraDistanceNear_40(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @SelectLevelCameraDistanceNear = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.SelectLevelCameraDistanceNear = @SelectLevelCameraDistanceNear;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for MinDistance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MinDistance_41(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.MinDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for MinDistance. It is not compared against MaxDistance, matching the
        /// boxed setter.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MinDistance_41(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @MinDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.MinDistance = @MinDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack-path read for MaxDistance, the last field bound in Register.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MaxDistance_42(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::CameraConst.MaxDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-path write for MaxDistance. Like every AssignFromStack here, it returns the slot
        /// pointer it was given.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MaxDistance_42(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @MaxDistance = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraConst.MaxDistance = @MaxDistance;
            return ptr_of_this_method;
        }
    }
}
