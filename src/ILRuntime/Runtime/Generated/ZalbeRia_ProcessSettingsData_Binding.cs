/*
 * Exposes the public fields and the one-argument constructor of ZalbeRia.ProcessSettingsData to
 * the ILRuntime interpreter, so that interpreted scripts can read, write, clone and create the
 * type. Register must run against an AppDomain before scripts touch the type. For each of the 24
 * fields it hands the domain two routes: boxed getter and setter delegates, and a
 * CopyToStack/AssignFromStack pair that moves the value directly between the field and the
 * interpreter's evaluation stack. Every setter casts the target, writes the field and stores the
 * result back through its ref parameter, so a change made on an unboxed copy still reaches the
 * caller's object. Ctor_0 builds an instance from a bool on the stack and then either pushes it or
 * gives it to WriteBackInstance, which stores it into whatever local, field, static field or array
 * element the stack slot refers to.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class ZalbeRia_ProcessSettingsData_Binding
    {
        /// <summary>
        /// Wires every accessor and the constructor redirection into the given domain. The numeric
        /// suffix on each delegate name (0 to 23) follows the order in which the fields are
        /// registered here, which keeps each getter, setter and stack pair matched to one field
        /// name. Calling this a second time on the same domain registers the same delegates again;
        /// whether that replaces or duplicates entries depends on the domain.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public restricts lookups to public members declared on
            // the type itself. An inherited or non-public field with one of these names is not
            // found, and GetField returns null for it.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // Reused for the constructor lookup at the end; no method other than the bool
            // constructor is bound.
            MethodBase method;
            FieldInfo field;
            // Parameter type list for GetConstructor; it is only filled in just before the
            // constructor lookup.
            Type[] args;
            // Every lookup below targets this exact type, so renaming or removing a field on it
            // makes the matching GetField call return null.
            Type type = typeof(global::ZalbeRia.ProcessSettingsData);

            // The same four steps repeat for each field: look the field up by name, then register
            // a boxed getter, a boxed setter and a stack-level binding for it.
            field = type.GetField("WhiteTemp", flag);
            // The getter is used when the interpreter needs the field as a plain object, for
            // example through reflection-style access from script code.
            app.RegisterCLRFieldGetter(field, get_WhiteTemp_0);
            // The setter receives the owning object by ref, so that a value-type owner can be
            // written back after the field changes.
            app.RegisterCLRFieldSetter(field, set_WhiteTemp_0);
            // The stack binding lets field loads and stores move values between the field and
            // interpreter stack slots without first boxing them through the getter and setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_WhiteTemp_0, AssignFromStack_WhiteTemp_0);
            field = type.GetField("WhiteTint", flag);
            app.RegisterCLRFieldGetter(field, get_WhiteTint_1);
            app.RegisterCLRFieldSetter(field, set_WhiteTint_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_WhiteTint_1, AssignFromStack_WhiteTint_1);
            // From here to ColorOffsetHighlights the fields are AldaRix.GameCore.Vector4 values,
            // 20 in all. Their setters and AssignFromStack methods cast to that type, whereas the
            // first two fields and the last two are System.Single.
            field = type.GetField("ColorSaturation", flag);
            app.RegisterCLRFieldGetter(field, get_ColorSaturation_2);
            app.RegisterCLRFieldSetter(field, set_ColorSaturation_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorSaturation_2, AssignFromStack_ColorSaturation_2);
            field = type.GetField("ColorContrast", flag);
            app.RegisterCLRFieldGetter(field, get_ColorContrast_3);
            app.RegisterCLRFieldSetter(field, set_ColorContrast_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorContrast_3, AssignFromStack_ColorContrast_3);
            field = type.GetField("ColorGamma", flag);
            app.RegisterCLRFieldGetter(field, get_ColorGamma_4);
            app.RegisterCLRFieldSetter(field, set_ColorGamma_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorGamma_4, AssignFromStack_ColorGamma_4);
            field = type.GetField("ColorGain", flag);
            app.RegisterCLRFieldGetter(field, get_ColorGain_5);
            app.RegisterCLRFieldSetter(field, set_ColorGain_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorGain_5, AssignFromStack_ColorGain_5);
            field = type.GetField("ColorOffset", flag);
            app.RegisterCLRFieldGetter(field, get_ColorOffset_6);
            app.RegisterCLRFieldSetter(field, set_ColorOffset_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorOffset_6, AssignFromStack_ColorOffset_6);
            field = type.GetField("ColorSaturationShadows", flag);
            app.RegisterCLRFieldGetter(field, get_ColorSaturationShadows_7);
            app.RegisterCLRFieldSetter(field, set_ColorSaturationShadows_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorSaturationShadows_7, AssignFromStack_ColorSaturationShadows_7);
            field = type.GetField("ColorContrastShadows", flag);
            app.RegisterCLRFieldGetter(field, get_ColorContrastShadows_8);
            app.RegisterCLRFieldSetter(field, set_ColorContrastShadows_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorContrastShadows_8, AssignFromStack_ColorContrastShadows_8);
            field = type.GetField("ColorGammaShadows", flag);
            app.RegisterCLRFieldGetter(field, get_ColorGammaShadows_9);
            app.RegisterCLRFieldSetter(field, set_ColorGammaShadows_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorGammaShadows_9, AssignFromStack_ColorGammaShadows_9);
            field = type.GetField("ColorGainShadows", flag);
            app.RegisterCLRFieldGetter(field, get_ColorGainShadows_10);
            app.RegisterCLRFieldSetter(field, set_ColorGainShadows_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorGainShadows_10, AssignFromStack_ColorGainShadows_10);
            field = type.GetField("ColorOffsetShadows", flag);
            app.RegisterCLRFieldGetter(field, get_ColorOffsetShadows_11);
            app.RegisterCLRFieldSetter(field, set_ColorOffsetShadows_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorOffsetShadows_11, AssignFromStack_ColorOffsetShadows_11);
            field = type.GetField("ColorSaturationMidtones", flag);
            app.RegisterCLRFieldGetter(field, get_ColorSaturationMidtones_12);
            app.RegisterCLRFieldSetter(field, set_ColorSaturationMidtones_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorSaturationMidtones_12, AssignFromStack_ColorSaturationMidtones_12);
            field = type.GetField("ColorContrastMidtones", flag);
            app.RegisterCLRFieldGetter(field, get_ColorContrastMidtones_13);
            app.RegisterCLRFieldSetter(field, set_ColorContrastMidtones_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorContrastMidtones_13, AssignFromStack_ColorContrastMidtones_13);
            field = type.GetField("ColorGammaMidtones", flag);
            app.RegisterCLRFieldGetter(field, get_ColorGammaMidtones_14);
            app.RegisterCLRFieldSetter(field, set_ColorGammaMidtones_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorGammaMidtones_14, AssignFromStack_ColorGammaMidtones_14);
            field = type.GetField("ColorGainMidtones", flag);
            app.RegisterCLRFieldGetter(field, get_ColorGainMidtones_15);
            app.RegisterCLRFieldSetter(field, set_ColorGainMidtones_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorGainMidtones_15, AssignFromStack_ColorGainMidtones_15);
            field = type.GetField("ColorOffsetMidtones", flag);
            app.RegisterCLRFieldGetter(field, get_ColorOffsetMidtones_16);
            app.RegisterCLRFieldSetter(field, set_ColorOffsetMidtones_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorOffsetMidtones_16, AssignFromStack_ColorOffsetMidtones_16);
            field = type.GetField("ColorSaturationHighlights", flag);
            app.RegisterCLRFieldGetter(field, get_ColorSaturationHighlights_17);
            app.RegisterCLRFieldSetter(field, set_ColorSaturationHighlights_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorSaturationHighlights_17, AssignFromStack_ColorSaturationHighlights_17);
            field = type.GetField("ColorContrastHighlights", flag);
            app.RegisterCLRFieldGetter(field, get_ColorContrastHighlights_18);
            app.RegisterCLRFieldSetter(field, set_ColorContrastHighlights_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorContrastHighlights_18, AssignFromStack_ColorContrastHighlights_18);
            field = type.GetField("ColorGammaHighlights", flag);
            app.RegisterCLRFieldGetter(field, get_ColorGammaHighlights_19);
            app.RegisterCLRFieldSetter(field, set_ColorGammaHighlights_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorGammaHighlights_19, AssignFromStack_ColorGammaHighlights_19);
            field = type.GetField("ColorGainHighlights", flag);
            app.RegisterCLRFieldGetter(field, get_ColorGainHighlights_20);
            app.RegisterCLRFieldSetter(field, set_ColorGainHighlights_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorGainHighlights_20, AssignFromStack_ColorGainHighlights_20);
            field = type.GetField("ColorOffsetHighlights", flag);
            app.RegisterCLRFieldGetter(field, get_ColorOffsetHighlights_21);
            app.RegisterCLRFieldSetter(field, set_ColorOffsetHighlights_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorOffsetHighlights_21, AssignFromStack_ColorOffsetHighlights_21);
            // The last two fields are floats again, like WhiteTemp and WhiteTint. Their
            // stack-binding methods appear at the end of the class together with the ones for the
            // first two fields.
            field = type.GetField("ColorCorrectionHighlightsMin", flag);
            app.RegisterCLRFieldGetter(field, get_ColorCorrectionHighlightsMin_22);
            app.RegisterCLRFieldSetter(field, set_ColorCorrectionHighlightsMin_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorCorrectionHighlightsMin_22, AssignFromStack_ColorCorrectionHighlightsMin_22);
            field = type.GetField("ColorCorrectionShadowsMax", flag);
            app.RegisterCLRFieldGetter(field, get_ColorCorrectionShadowsMax_23);
            app.RegisterCLRFieldSetter(field, set_ColorCorrectionShadowsMax_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_ColorCorrectionShadowsMax_23, AssignFromStack_ColorCorrectionShadowsMax_23);


            // Gives the interpreter a way to copy an instance of this CLR type when script code
            // asks for a memberwise copy; see PerformMemberwiseClone for how the copy is produced.
            app.RegisterCLRMemberwiseClone(type, PerformMemberwiseClone);

            // Factory the interpreter calls when it needs a fresh default instance of the type
            // without running script code, using the parameterless constructor expression.
            app.RegisterCLRCreateDefaultInstance(type, () => new global::ZalbeRia.ProcessSettingsData());

            // Selects the constructor overload that takes exactly one System.Boolean parameter.
            args = new Type[]{typeof(System.Boolean)};
            // With the public-only flags, a constructor that is not public or has a different
            // signature yields null here.
            method = type.GetConstructor(flag, null, args, null);
            // From now on, an interpreted call to that constructor runs Ctor_0 instead of going
            // through reflection.
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// Stores a newly built instance into the place that a stack slot refers to. The slot may
        /// be a local on the managed stack, a field of an object, a static field or an array
        /// element, and the instance is passed by ref so the same value can be written to any of
        /// these targets.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack, ref global::ZalbeRia.ProcessSettingsData instance_of_this_method)
        {
            // A slot can hold a reference to another slot, as when a local's address was taken.
            // This follows that reference to the slot that actually describes the destination.
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            // Only the four cases below are handled. A slot of any other object type falls through
            // the switch and nothing is written.
            switch(ptr_of_this_method->ObjectType)
            {
                // A plain object slot keeps its object in the managed list, and Value is the index
                // into that list.
                case ObjectTypes.Object:
                    {
                        // Replaces the list entry at that index, so later reads of this slot see
                        // the new instance.
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                // For a field reference, Value indexes the owning object in the managed list and
                // ValueLow is the field's index within that owner.
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        // Interpreted objects store their fields by index, so the indexer writes
                        // the field directly.
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            // A CLR owner is written through the domain's type wrapper for its
                            // runtime type, which knows how to set the field at index ValueLow.
                            var t = __domain.GetType(___obj.GetType()) as CLRType;
                            // The owner is passed by ref so that a boxed value-type owner is
                            // replaced in ___obj after the write.
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                // For a static field, Value identifies the declaring type and ValueLow is the
                // index of the field within it.
                case ObjectTypes.StaticFieldReference:
                    {
                        // Looks up the declaring type by the identifier held in Value. The type
                        // may be interpreted or CLR, and the branch below depends on which.
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        // Interpreted types keep their statics in an instance-like StaticInstance
                        // object with indexed fields; CLR types go through SetStaticFieldValue.
                        if(t is ILType)
                        {
                            ((ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, instance_of_this_method);
                        }
                    }
                    break;
                // For an array element, Value indexes the array in the managed list and ValueLow
                // is the element index.
                case ObjectTypes.ArrayReference:
                    {
                        // The as cast produces null if the list entry is not an array of this
                        // exact element type.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as global::ZalbeRia.ProcessSettingsData[];
                        // Stores into the array in place, so every holder of this array sees the
                        // new element.
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    // After any branch the write is complete; the method returns nothing and
                    // leaves the stack pointer to the caller.
                    break;
            }
        }

        /// <summary>
        /// Reads WhiteTemp from the boxed owner. The float is boxed again as the return value, so
        /// the caller gets a copy and not a reference into the owner.
        /// </summary>
        static object get_WhiteTemp_0(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).WhiteTemp;
        }

        /// <summary>
        /// Boxed setter for WhiteTemp.
        /// </summary>
        static void set_WhiteTemp_0(ref object o, object v)
        {
            // Casting o gives a working instance. If the type is a value type this is an unboxed
            // copy, and changes to it do not reach the box on their own.
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            // The unbox requires v to be a boxed float exactly. A boxed double or int, for example
            // 1.0 boxed as double, throws InvalidCastException and is not converted.
            ins.WhiteTemp = (System.Single)v;
            // Assigning back through the ref parameter is what publishes the change. For a
            // value-type owner it replaces the caller's box with a new one holding the updated
            // field.
            o = ins;
        }

        /// <summary>
        /// Same pattern as the WhiteTemp getter, for WhiteTint.
        /// </summary>
        static object get_WhiteTint_1(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).WhiteTint;
        }

        /// <summary>
        /// Same cast, assign and write-back sequence as set_WhiteTemp_0; v must be a boxed float.
        /// </summary>
        static void set_WhiteTint_1(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.WhiteTint = (System.Single)v;
            o = ins;
        }

        /// <summary>
        /// Returns ColorSaturation boxed as an object. For a struct field the result is a copy, so
        /// changing it does not change the owner.
        /// </summary>
        static object get_ColorSaturation_2(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorSaturation;
        }

        /// <summary>
        /// Stack-level read: pushes the field value into the slot at __ret and returns the stack
        /// pointer that PushObject gives back, which the interpreter then continues from.
        /// </summary>
        static StackObject* CopyToStack_ColorSaturation_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The cast happens at the point of the read, so o must hold this data type or the cast
            // throws.
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorSaturation;
            // PushObject decides how to store the value, either inline in the slot or through the
            // managed list __mStack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The unbox in the next step succeeds only when v is a boxed AldaRix.GameCore.Vector4; any
        /// other type throws InvalidCastException.
        /// </summary>
        static void set_ColorSaturation_2(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            // Writes onto the working instance; the change becomes visible only once it is
            // assigned back to o.
            ins.ColorSaturation = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack-level write for ColorSaturation: reads the value from the slot ptr_of_this_method
        /// points to and stores it into the owner held in o.
        /// </summary>
        static StackObject* AssignFromStack_ColorSaturation_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            // The domain is needed to turn the raw stack slot into an object.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject materialises the slot as an object, and CheckCLRTypes brings a value coming
            // from interpreted code into the CLR type Vector4 before the cast unboxes it.
            var @ColorSaturation = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            // The field is set only after the conversion succeeds, so a failed conversion throws
            // and leaves the owner unchanged.
            ins.ColorSaturation = @ColorSaturation;
            // Publishes the updated instance back to the caller, which matters when the owner is a
            // value type held in a box.
            o = ins;
            // Returns the same pointer it was given. This method does not pop or move the stack
            // itself; adjusting the stack is up to the caller.
            return ptr_of_this_method;
        }

        /// <summary>
        /// ColorContrast uses the same four accessors as ColorSaturation: a boxed getter, a push
        /// onto the stack, a boxed setter and an assignment from the stack.
        /// </summary>
        static object get_ColorContrast_3(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorContrast;
        }

        /// <summary>
        /// Pushes ColorContrast at __ret and returns the pointer PushObject yields.
        /// </summary>
        static StackObject* CopyToStack_ColorContrast_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorContrast;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Requires v to be a boxed Vector4; the updated copy is written back through o.
        /// </summary>
        static void set_ColorContrast_3(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorContrast = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Converts the stack slot with CheckCLRTypes, assigns ColorContrast, writes the owner back
        /// and returns the input pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ColorContrast_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorContrast = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorContrast = @ColorContrast;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorGamma; like the other Vector4 getters it returns a boxed copy.
        /// </summary>
        static object get_ColorGamma_4(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorGamma;
        }

        /// <summary>
        /// Pushes ColorGamma onto the interpreter stack at __ret.
        /// </summary>
        static StackObject* CopyToStack_ColorGamma_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorGamma;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorGamma; an InvalidCastException is thrown unless v holds a Vector4.
        /// </summary>
        static void set_ColorGamma_4(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGamma = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Reads a Vector4 from the stack slot and stores it into ColorGamma, following the
        /// ColorSaturation pattern.
        /// </summary>
        static StackObject* AssignFromStack_ColorGamma_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorGamma = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGamma = @ColorGamma;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorGain.
        /// </summary>
        static object get_ColorGain_5(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorGain;
        }

        /// <summary>
        /// Pushes ColorGain and returns the next stack position that PushObject reports.
        /// </summary>
        static StackObject* CopyToStack_ColorGain_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorGain;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Sets ColorGain on a working copy and writes that copy back to o, so value-type owners
        /// are updated.
        /// </summary>
        static void set_ColorGain_5(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGain = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorGain; the returned pointer is the one passed in.
        /// </summary>
        static StackObject* AssignFromStack_ColorGain_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorGain = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGain = @ColorGain;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorOffset.
        /// </summary>
        static object get_ColorOffset_6(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorOffset;
        }

        /// <summary>
        /// Pushes ColorOffset onto the interpreter stack.
        /// </summary>
        static StackObject* CopyToStack_ColorOffset_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorOffset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorOffset; v must be exactly a boxed Vector4.
        /// </summary>
        static void set_ColorOffset_6(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorOffset = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorOffset. The slot value goes through ToObject and CheckCLRTypes
        /// before the unboxing cast.
        /// </summary>
        static StackObject* AssignFromStack_ColorOffset_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorOffset = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorOffset = @ColorOffset;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// From here to index 11 come the five shadow variants, which use the same accessor shapes
        /// as the base colour fields.
        /// </summary>
        static object get_ColorSaturationShadows_7(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorSaturationShadows;
        }

        /// <summary>
        /// Pushes ColorSaturationShadows at __ret.
        /// </summary>
        static StackObject* CopyToStack_ColorSaturationShadows_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorSaturationShadows;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Sets ColorSaturationShadows and writes the owner back through o.
        /// </summary>
        static void set_ColorSaturationShadows_7(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorSaturationShadows = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Assigns ColorSaturationShadows from the stack slot and returns ptr_of_this_method
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ColorSaturationShadows_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorSaturationShadows = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorSaturationShadows = @ColorSaturationShadows;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorContrastShadows.
        /// </summary>
        static object get_ColorContrastShadows_8(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorContrastShadows;
        }

        /// <summary>
        /// Pushes ColorContrastShadows onto the interpreter stack.
        /// </summary>
        static StackObject* CopyToStack_ColorContrastShadows_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorContrastShadows;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorContrastShadows; the unbox fails on any type other than Vector4.
        /// </summary>
        static void set_ColorContrastShadows_8(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorContrastShadows = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorContrastShadows.
        /// </summary>
        static StackObject* AssignFromStack_ColorContrastShadows_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorContrastShadows = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorContrastShadows = @ColorContrastShadows;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorGammaShadows.
        /// </summary>
        static object get_ColorGammaShadows_9(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorGammaShadows;
        }

        /// <summary>
        /// Pushes ColorGammaShadows.
        /// </summary>
        static StackObject* CopyToStack_ColorGammaShadows_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorGammaShadows;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorGammaShadows with the same write-back through o.
        /// </summary>
        static void set_ColorGammaShadows_9(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGammaShadows = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorGammaShadows.
        /// </summary>
        static StackObject* AssignFromStack_ColorGammaShadows_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorGammaShadows = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGammaShadows = @ColorGammaShadows;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorGainShadows.
        /// </summary>
        static object get_ColorGainShadows_10(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorGainShadows;
        }

        /// <summary>
        /// Pushes ColorGainShadows.
        /// </summary>
        static StackObject* CopyToStack_ColorGainShadows_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorGainShadows;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorGainShadows.
        /// </summary>
        static void set_ColorGainShadows_10(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGainShadows = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorGainShadows.
        /// </summary>
        static StackObject* AssignFromStack_ColorGainShadows_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorGainShadows = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGainShadows = @ColorGainShadows;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorOffsetShadows.
        /// </summary>
        static object get_ColorOffsetShadows_11(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorOffsetShadows;
        }

        /// <summary>
        /// Pushes ColorOffsetShadows.
        /// </summary>
        static StackObject* CopyToStack_ColorOffsetShadows_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorOffsetShadows;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorOffsetShadows.
        /// </summary>
        static void set_ColorOffsetShadows_11(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorOffsetShadows = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorOffsetShadows; this ends the shadow group.
        /// </summary>
        static StackObject* AssignFromStack_ColorOffsetShadows_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorOffsetShadows = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorOffsetShadows = @ColorOffsetShadows;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Indices 12 to 16 cover the midtone variants, in the same order as the shadow group:
        /// saturation, contrast, gamma, gain, offset.
        /// </summary>
        static object get_ColorSaturationMidtones_12(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorSaturationMidtones;
        }

        /// <summary>
        /// Pushes ColorSaturationMidtones.
        /// </summary>
        static StackObject* CopyToStack_ColorSaturationMidtones_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorSaturationMidtones;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorSaturationMidtones.
        /// </summary>
        static void set_ColorSaturationMidtones_12(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorSaturationMidtones = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorSaturationMidtones.
        /// </summary>
        static StackObject* AssignFromStack_ColorSaturationMidtones_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorSaturationMidtones = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorSaturationMidtones = @ColorSaturationMidtones;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorContrastMidtones.
        /// </summary>
        static object get_ColorContrastMidtones_13(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorContrastMidtones;
        }

        /// <summary>
        /// Pushes ColorContrastMidtones.
        /// </summary>
        static StackObject* CopyToStack_ColorContrastMidtones_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorContrastMidtones;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorContrastMidtones.
        /// </summary>
        static void set_ColorContrastMidtones_13(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorContrastMidtones = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorContrastMidtones.
        /// </summary>
        static StackObject* AssignFromStack_ColorContrastMidtones_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorContrastMidtones = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorContrastMidtones = @ColorContrastMidtones;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorGammaMidtones.
        /// </summary>
        static object get_ColorGammaMidtones_14(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorGammaMidtones;
        }

        /// <summary>
        /// Pushes ColorGammaMidtones.
        /// </summary>
        static StackObject* CopyToStack_ColorGammaMidtones_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorGammaMidtones;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorGammaMidtones.
        /// </summary>
        static void set_ColorGammaMidtones_14(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGammaMidtones = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorGammaMidtones.
        /// </summary>
        static StackObject* AssignFromStack_ColorGammaMidtones_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorGammaMidtones = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGammaMidtones = @ColorGammaMidtones;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorGainMidtones.
        /// </summary>
        static object get_ColorGainMidtones_15(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorGainMidtones;
        }

        /// <summary>
        /// Pushes ColorGainMidtones.
        /// </summary>
        static StackObject* CopyToStack_ColorGainMidtones_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorGainMidtones;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorGainMidtones.
        /// </summary>
        static void set_ColorGainMidtones_15(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGainMidtones = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorGainMidtones.
        /// </summary>
        static StackObject* AssignFromStack_ColorGainMidtones_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorGainMidtones = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGainMidtones = @ColorGainMidtones;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorOffsetMidtones.
        /// </summary>
        static object get_ColorOffsetMidtones_16(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorOffsetMidtones;
        }

        /// <summary>
        /// Pushes ColorOffsetMidtones.
        /// </summary>
        static StackObject* CopyToStack_ColorOffsetMidtones_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorOffsetMidtones;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorOffsetMidtones.
        /// </summary>
        static void set_ColorOffsetMidtones_16(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorOffsetMidtones = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorOffsetMidtones; this ends the midtone group.
        /// </summary>
        static StackObject* AssignFromStack_ColorOffsetMidtones_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorOffsetMidtones = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorOffsetMidtones = @ColorOffsetMidtones;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Indices 17 to 21 cover the highlight variants, again in the order saturation, contrast,
        /// gamma, gain, offset.
        /// </summary>
        static object get_ColorSaturationHighlights_17(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorSaturationHighlights;
        }

        /// <summary>
        /// Pushes ColorSaturationHighlights.
        /// </summary>
        static StackObject* CopyToStack_ColorSaturationHighlights_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorSaturationHighlights;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorSaturationHighlights.
        /// </summary>
        static void set_ColorSaturationHighlights_17(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorSaturationHighlights = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorSaturationHighlights.
        /// </summary>
        static StackObject* AssignFromStack_ColorSaturationHighlights_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorSaturationHighlights = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorSaturationHighlights = @ColorSaturationHighlights;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorContrastHighlights.
        /// </summary>
        static object get_ColorContrastHighlights_18(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorContrastHighlights;
        }

        /// <summary>
        /// Pushes ColorContrastHighlights.
        /// </summary>
        static StackObject* CopyToStack_ColorContrastHighlights_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorContrastHighlights;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorContrastHighlights.
        /// </summary>
        static void set_ColorContrastHighlights_18(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorContrastHighlights = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorContrastHighlights.
        /// </summary>
        static StackObject* AssignFromStack_ColorContrastHighlights_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorContrastHighlights = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorContrastHighlights = @ColorContrastHighlights;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorGammaHighlights.
        /// </summary>
        static object get_ColorGammaHighlights_19(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorGammaHighlights;
        }

        /// <summary>
        /// Pushes ColorGammaHighlights.
        /// </summary>
        static StackObject* CopyToStack_ColorGammaHighlights_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorGammaHighlights;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorGammaHighlights.
        /// </summary>
        static void set_ColorGammaHighlights_19(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGammaHighlights = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorGammaHighlights.
        /// </summary>
        static StackObject* AssignFromStack_ColorGammaHighlights_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorGammaHighlights = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGammaHighlights = @ColorGammaHighlights;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorGainHighlights.
        /// </summary>
        static object get_ColorGainHighlights_20(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorGainHighlights;
        }

        /// <summary>
        /// Pushes ColorGainHighlights.
        /// </summary>
        static StackObject* CopyToStack_ColorGainHighlights_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorGainHighlights;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorGainHighlights.
        /// </summary>
        static void set_ColorGainHighlights_20(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGainHighlights = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorGainHighlights.
        /// </summary>
        static StackObject* AssignFromStack_ColorGainHighlights_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorGainHighlights = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorGainHighlights = @ColorGainHighlights;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for ColorOffsetHighlights.
        /// </summary>
        static object get_ColorOffsetHighlights_21(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorOffsetHighlights;
        }

        /// <summary>
        /// Pushes ColorOffsetHighlights.
        /// </summary>
        static StackObject* CopyToStack_ColorOffsetHighlights_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorOffsetHighlights;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for ColorOffsetHighlights.
        /// </summary>
        static void set_ColorOffsetHighlights_21(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorOffsetHighlights = (AldaRix.GameCore.Vector4)v;
            o = ins;
        }

        /// <summary>
        /// Stack assignment for ColorOffsetHighlights; this is the last Vector4 field.
        /// </summary>
        static StackObject* AssignFromStack_ColorOffsetHighlights_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ColorOffsetHighlights = (AldaRix.GameCore.Vector4)typeof(AldaRix.GameCore.Vector4).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorOffsetHighlights = @ColorOffsetHighlights;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for the float ColorCorrectionHighlightsMin, boxed as a Single.
        /// </summary>
        static object get_ColorCorrectionHighlightsMin_22(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorCorrectionHighlightsMin;
        }

        /// <summary>
        /// Like set_WhiteTemp_0, the unbox below accepts only a boxed float. A boxed double such as
        /// 0.5d throws instead of being narrowed.
        /// </summary>
        static void set_ColorCorrectionHighlightsMin_22(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            // Writes the threshold onto the working instance; the assignment to o afterwards
            // publishes it.
            ins.ColorCorrectionHighlightsMin = (System.Single)v;
            o = ins;
        }

        /// <summary>
        /// Getter for the float ColorCorrectionShadowsMax.
        /// </summary>
        static object get_ColorCorrectionShadowsMax_23(ref object o)
        {
            return ((global::ZalbeRia.ProcessSettingsData)o).ColorCorrectionShadowsMax;
        }

        /// <summary>
        /// Boxed setter for ColorCorrectionShadowsMax; it needs a boxed float and writes the owner
        /// back through o.
        /// </summary>
        static void set_ColorCorrectionShadowsMax_23(ref object o, object v)
        {
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorCorrectionShadowsMax = (System.Single)v;
            o = ins;
        }

        /// <summary>
        /// Produces the copy that the interpreter requests for a memberwise clone of this type.
        /// </summary>
        static object PerformMemberwiseClone(ref object o)
        {
            var result = new global::ZalbeRia.ProcessSettingsData();
            // The result is whatever o holds, cast to the data type. If the type is a value type,
            // the unboxing cast copies every field out of the box, and returning the value boxes a
            // new copy that is independent of o.
            result = (global::ZalbeRia.ProcessSettingsData)o;


            return result;
        }

        /// <summary>
        /// Runs in place of the bool constructor whenever interpreted code calls it. It reads the
        /// single argument from the stack, builds the instance, and either pushes it as the result
        /// or stores it into existing storage.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // The domain is needed only on the write-back path.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result slot is the argument's slot. For example, with __esp at slot k the bool
            // sits at k-1, and on the newobj path the new instance replaces it there, which pops
            // the argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            // The only argument is directly below the stack top.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool is stored as an integer in Value, and only exactly 1 counts as true; 0 or
            // any other number gives false.
            System.Boolean @bClearToNull = ptr_of_this_method->Value == 1;

            // The real CLR constructor runs here, so all of its initialisation happens outside the
            // interpreter.
            var result_of_this_method = new global::ZalbeRia.ProcessSettingsData(@bClearToNull);

            // When the constructor is called on storage that already exists rather than through
            // newobj, the result must be written into that storage and not pushed.
            if (!isNewObj)
            {
                // Steps down from the argument slot to the slot below it, which refers to the
                // storage being initialised. In the example above that is slot k-2.
                __ret--;
                // Follows that reference and stores the new instance into the local, field, static
                // or array element it names.
                WriteBackInstance(__domain, __ret, __mStack, ref result_of_this_method);
                // Returning k-2 pops both the reference and the argument, and leaves no return
                // value on the stack.
                return __ret;
            }

            // newobj path: pushes the instance into the argument slot and returns the pointer
            // PushObject gives back, so the new object is left on the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-level read for WhiteTemp, the same as the Vector4 versions but written with fully
        /// qualified names.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_WhiteTemp_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The float is read from a cast of o, so o must hold this data type.
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).WhiteTemp;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-level write for WhiteTemp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_WhiteTemp_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is called here in plain static form rather than as an extension, with
            // the same effect. The result is unboxed as float, so the converted object must be a
            // float.
            float @WhiteTemp = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            // Assigns the converted value to WhiteTemp on the working instance.
            ins.WhiteTemp = @WhiteTemp;
            // Publishes the working instance back to the caller, as the boxed setters do.
            o = ins;
            // Returns the input pointer unchanged; the caller adjusts the stack.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes WhiteTint onto the interpreter stack at __ret.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_WhiteTint_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).WhiteTint;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads a float from the stack slot, converts it with CheckCLRTypes, and stores it into
        /// WhiteTint through the working instance before writing o back.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_WhiteTint_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @WhiteTint = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.WhiteTint = @WhiteTint;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes ColorCorrectionHighlightsMin onto the interpreter stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ColorCorrectionHighlightsMin_22(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorCorrectionHighlightsMin;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-level write for ColorCorrectionHighlightsMin.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ColorCorrectionHighlightsMin_22(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Conversion and unbox to float; if the slot yields anything other than a float after
            // CheckCLRTypes, the cast throws and the owner is left unchanged.
            float @ColorCorrectionHighlightsMin = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            // Stores the threshold on the working instance.
            ins.ColorCorrectionHighlightsMin = @ColorCorrectionHighlightsMin;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes ColorCorrectionShadowsMax onto the interpreter stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ColorCorrectionShadowsMax_23(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.ProcessSettingsData)o).ColorCorrectionShadowsMax;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack-level write for ColorCorrectionShadowsMax, the last field binding registered in
        /// Register.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ColorCorrectionShadowsMax_23(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot to a float in the same way as the other float fields.
            float @ColorCorrectionShadowsMax = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::ZalbeRia.ProcessSettingsData)o;
            ins.ColorCorrectionShadowsMax = @ColorCorrectionShadowsMax;
            // Writes the updated instance back through o so that a value-type owner sees the new
            // threshold.
            o = ins;
            return ptr_of_this_method;
        }
    }
}
