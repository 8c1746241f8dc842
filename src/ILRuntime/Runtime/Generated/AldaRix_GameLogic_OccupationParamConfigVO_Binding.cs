/*
 * Lets ILRuntime-interpreted code call members of the native OccupationParamConfigVO type
 * directly, without going through reflection. Register looks up seven methods and five fields by
 * exact signature and gives the AppDomain a stub for each one. Each method stub reads its
 * arguments, plus the target object for instance methods, from the interpreter's value stack. It
 * then calls the real member and writes the result back into the lowest stack slot the call used.
 * Each field gets a boxed getter/setter pair and a CopyToStack/AssignFromStack pair that moves the
 * value between a stack slot and the field. None of these stubs take effect until Register has run
 * on the AppDomain.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.Utils;

#pragma warning disable 219, 1591

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_OccupationParamConfigVO_Binding
    {
        /// <summary>
        /// Looks up each member by reflection and binds it to the matching stub below; a stub is
        /// reached only through the MethodBase or FieldInfo it was registered with.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookups to members declared on OccupationParamConfigVO
            // itself, so inherited public members are never matched; Instance and Static together
            // let one flag set find both kinds.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.OccupationParamConfigVO);

            // GetMethod matches on this exact parameter type array, so an overload is found only
            // if its parameters are exactly these Int32 types in this order.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVoByOccEnum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVoByOccEnum_0);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetEquipName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetEquipName_1);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetFaceHair", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetFaceHair_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetGhostPathKey", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGhostPathKey_3);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetOccProgressImage", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetOccProgressImage_4);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetResetDetailOffsetY", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetResetDetailOffsetY_5);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCreateShowSound", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCreateShowSound_6);

            // Each field gets four callbacks: a boxed getter and setter for object-level access,
            // plus a stack pair for reading into and assigning from an interpreter slot.
            field = type.GetField("FogSiteDataName", flag);
            app.RegisterCLRFieldGetter(field, get_FogSiteDataName_0);
            app.RegisterCLRFieldSetter(field, set_FogSiteDataName_0);
            // The binding pairs CopyToStack (field to stack) with AssignFromStack (stack to
            // field); the index suffix only ties the four callbacks of one field together.
            app.RegisterCLRFieldBinding(field, CopyToStack_FogSiteDataName_0, AssignFromStack_FogSiteDataName_0);
            field = type.GetField("PinchCameraControllerZ", flag);
            app.RegisterCLRFieldGetter(field, get_PinchCameraControllerZ_1);
            app.RegisterCLRFieldSetter(field, set_PinchCameraControllerZ_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PinchCameraControllerZ_1, AssignFromStack_PinchCameraControllerZ_1);
            field = type.GetField("UIShadowIstance", flag);
            app.RegisterCLRFieldGetter(field, get_UIShadowIstance_2);
            app.RegisterCLRFieldSetter(field, set_UIShadowIstance_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_UIShadowIstance_2, AssignFromStack_UIShadowIstance_2);
            field = type.GetField("UIShadowRatio", flag);
            app.RegisterCLRFieldGetter(field, get_UIShadowRatio_3);
            app.RegisterCLRFieldSetter(field, set_UIShadowRatio_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_UIShadowRatio_3, AssignFromStack_UIShadowRatio_3);
            field = type.GetField("AnimationPath", flag);
            app.RegisterCLRFieldGetter(field, get_AnimationPath_4);
            app.RegisterCLRFieldSetter(field, set_AnimationPath_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_AnimationPath_4, AssignFromStack_AnimationPath_4);

        }


        /// <summary>
        /// Static method with one argument, so no instance slot sits below the argument on the
        /// stack.
        /// </summary>
        static StackObject* GetVoByOccEnum_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one static argument the result slot is the argument's own slot, esp-1, so the
            // returned value replaces the argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @occEnum = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.OccupationParamConfigVO.GetVoByOccEnum(@occEnum);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance method with three Int32 arguments; the caller pushed the instance first and the
        /// arguments in declaration order. For example, a call with sex=1, equipIndex=2, equipPos=3
        /// leaves the instance at esp-4, 1 at esp-3, 2 at esp-2 and 3 at esp-1.
        /// </summary>
        static StackObject* GetEquipName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Four slots are consumed (instance plus three arguments), so the result is written
            // where the instance was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            // Arguments are read from the top down, so the last declared parameter comes out
            // first.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @equipPos = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @equipIndex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @sex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // ToObject resolves the slot to its managed object, and CheckCLRTypes adapts it to the
            // CLR type before the cast; a slot holding some other type makes the cast throw.
            AldaRix.GameLogic.OccupationParamConfigVO instance_of_this_method = (AldaRix.GameLogic.OccupationParamConfigVO)typeof(AldaRix.GameLogic.OccupationParamConfigVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the instance slot's stack entry before PushObject writes the result into
            // that same slot.
            __intp.Free(ptr_of_this_method);

            // The reversed read order is undone here, so the real method receives (sex,
            // equipIndex, equipPos) in declaration order.
            var result_of_this_method = instance_of_this_method.GetEquipName(@sex, @equipIndex, @equipPos);

            // PushObject stores the result at __ret and returns the next free slot, which becomes
            // the caller's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same pattern with two arguments: sex is on top at esp-1, index at esp-2, and the
        /// instance at esp-3, which also receives the result.
        /// </summary>
        static StackObject* GetFaceHair_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @sex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.OccupationParamConfigVO instance_of_this_method = (AldaRix.GameLogic.OccupationParamConfigVO)typeof(AldaRix.GameLogic.OccupationParamConfigVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call passes index before sex, matching the declared parameter order rather than
            // the order the slots were read.
            var result_of_this_method = instance_of_this_method.GetFaceHair(@index, @sex);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One argument plus the instance, so two slots are consumed and the result lands at esp-2.
        /// </summary>
        static StackObject* GetGhostPathKey_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @sex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.OccupationParamConfigVO instance_of_this_method = (AldaRix.GameLogic.OccupationParamConfigVO)typeof(AldaRix.GameLogic.OccupationParamConfigVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetGhostPathKey(@sex);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static like GetVoByOccEnum_0: one slot in, one slot out, with no instance to convert or
        /// free.
        /// </summary>
        static StackObject* GetOccProgressImage_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @occIndex = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.OccupationParamConfigVO.GetOccProgressImage(@occIndex);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Laid out like GetGhostPathKey_3, but the result is stored as a raw integer in the slot
        /// instead of being pushed as an object.
        /// </summary>
        static StackObject* GetResetDetailOffsetY_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.OccupationParamConfigVO instance_of_this_method = (AldaRix.GameLogic.OccupationParamConfigVO)typeof(AldaRix.GameLogic.OccupationParamConfigVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetResetDetailOffsetY(@index);

            // Tagging the slot as Integer and setting Value directly avoids boxing; returning
            // __ret + 1 marks exactly one result slot as filled.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same stack layout as GetResetDetailOffsetY_5; the result goes through PushObject because
        /// it is not written as a raw integer.
        /// </summary>
        static StackObject* GetCreateShowSound_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.OccupationParamConfigVO instance_of_this_method = (AldaRix.GameLogic.OccupationParamConfigVO)typeof(AldaRix.GameLogic.OccupationParamConfigVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCreateShowSound(@index);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter; o must already be an OccupationParamConfigVO or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_FogSiteDataName_0(ref object o)
        {
            return ((AldaRix.GameLogic.OccupationParamConfigVO)o).FogSiteDataName;
        }

        /// <summary>
        /// Pushes the string field as an object reference into the slot at __ret and returns the
        /// slot after it.
        /// </summary>
        static StackObject* CopyToStack_FogSiteDataName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.OccupationParamConfigVO)o).FogSiteDataName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null value is stored as-is, while a non-string value throws InvalidCastException.
        /// </summary>
        static void set_FogSiteDataName_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.OccupationParamConfigVO)o).FogSiteDataName = (System.String)v;
        }

        /// <summary>
        /// Reads the managed object held in the slot and assigns it to the field. The slot pointer
        /// is returned unchanged, so this routine never advances the stack.
        /// </summary>
        static StackObject* AssignFromStack_FogSiteDataName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FogSiteDataName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.OccupationParamConfigVO)o).FogSiteDataName = @FogSiteDataName;
            return ptr_of_this_method;
        }

        static object get_PinchCameraControllerZ_1(ref object o)
        {
            return ((AldaRix.GameLogic.OccupationParamConfigVO)o).PinchCameraControllerZ;
        }

        /// <summary>
        /// The int field is written straight into the slot as an Integer, with no boxing, and one
        /// slot is marked as filled.
        /// </summary>
        static StackObject* CopyToStack_PinchCameraControllerZ_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.OccupationParamConfigVO)o).PinchCameraControllerZ;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: a null v throws NullReferenceException, and a boxed value of any type
        /// other than Int32 throws InvalidCastException.
        /// </summary>
        static void set_PinchCameraControllerZ_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.OccupationParamConfigVO)o).PinchCameraControllerZ = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PinchCameraControllerZ_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's raw Value with no type check, so whatever integer the slot holds is
            // stored in the field.
            System.Int32 @PinchCameraControllerZ = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.OccupationParamConfigVO)o).PinchCameraControllerZ = @PinchCameraControllerZ;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same pattern as PinchCameraControllerZ: an int field, read and written as a raw stack
        /// integer.
        /// </summary>
        static object get_UIShadowIstance_2(ref object o)
        {
            return ((AldaRix.GameLogic.OccupationParamConfigVO)o).UIShadowIstance;
        }

        static StackObject* CopyToStack_UIShadowIstance_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.OccupationParamConfigVO)o).UIShadowIstance;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_UIShadowIstance_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.OccupationParamConfigVO)o).UIShadowIstance = (System.Int32)v;
        }

        /// <summary>
        /// Returns the slot pointer unchanged, like the other AssignFromStack routines.
        /// </summary>
        static StackObject* AssignFromStack_UIShadowIstance_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @UIShadowIstance = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.OccupationParamConfigVO)o).UIShadowIstance = @UIShadowIstance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// UIShadowRatio is a float field, so this getter returns a boxed Single.
        /// </summary>
        static object get_UIShadowRatio_3(ref object o)
        {
            return ((AldaRix.GameLogic.OccupationParamConfigVO)o).UIShadowRatio;
        }

        /// <summary>
        /// Unboxing to Single requires v to be a boxed float exactly; a boxed int or double throws
        /// InvalidCastException.
        /// </summary>
        static void set_UIShadowRatio_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.OccupationParamConfigVO)o).UIShadowRatio = (System.Single)v;
        }

        static object get_AnimationPath_4(ref object o)
        {
            return ((AldaRix.GameLogic.OccupationParamConfigVO)o).AnimationPath;
        }

        /// <summary>
        /// AnimationPath is handled exactly like FogSiteDataName: a string moved by reference
        /// through PushObject.
        /// </summary>
        static StackObject* CopyToStack_AnimationPath_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.OccupationParamConfigVO)o).AnimationPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AnimationPath_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.OccupationParamConfigVO)o).AnimationPath = (System.String)v;
        }

        /// <summary>
        /// The string is taken from the slot's managed object via ToObject and CheckCLRTypes before
        /// the cast.
        /// </summary>
        static StackObject* AssignFromStack_AnimationPath_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @AnimationPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.OccupationParamConfigVO)o).AnimationPath = @AnimationPath;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Unlike the int fields, the float is handed to the general PushObject path instead of
        /// being written into the slot's raw Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_UIShadowRatio_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.OccupationParamConfigVO)o).UIShadowRatio;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The float is recovered through ToObject and CheckCLRTypes and then unboxed, so the slot
        /// has to resolve to something CheckCLRTypes can turn into a float.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_UIShadowRatio_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The (float) cast unboxes; if the conversion yields null or a non-float object, it
            // throws before the field is touched.
            float @UIShadowRatio = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.OccupationParamConfigVO)o).UIShadowRatio = @UIShadowRatio;
            return ptr_of_this_method;
        }
    }
}
