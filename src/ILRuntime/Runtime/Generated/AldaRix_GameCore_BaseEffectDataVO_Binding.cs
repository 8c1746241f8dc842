/*
 * Lets interpreted ILRuntime scripts call into the compiled BaseEffectDataVO type without
 * reflection at call time. Register looks up ParseData and the fields StartTime, Duration,
 * EffectType and GroupID once. It gives the AppDomain a method redirection for ParseData and, for
 * each field, a boxed getter and setter plus a pair that moves the value between the field and an
 * interpreter stack slot. The delegates share no state, and each casts its boxed target to
 * BaseEffectDataVO.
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
    unsafe partial class AldaRix_GameCore_BaseEffectDataVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on this type itself, so inherited
            // members are not found; Instance and Static together let either kind match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameCore.BaseEffectDataVO);
            // The parameter list selects the ParseData overload that takes exactly one XElement.
            args = new Type[]{typeof(global::Mellalia.Xml.XElement)};
            method = type.GetMethod("ParseData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ParseData_0);

            // GetField returns null rather than throwing when the name does not match. The
            // getter/setter pair works on boxed objects, while the binding pair copies the value
            // to or from an interpreter stack slot.
            field = type.GetField("StartTime", flag);
            app.RegisterCLRFieldGetter(field, get_StartTime_0);
            app.RegisterCLRFieldSetter(field, set_StartTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_StartTime_0, AssignFromStack_StartTime_0);

            field = type.GetField("Duration", flag);
            app.RegisterCLRFieldGetter(field, get_Duration_1);
            app.RegisterCLRFieldSetter(field, set_Duration_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Duration_1, AssignFromStack_Duration_1);

            field = type.GetField("EffectType", flag);
            app.RegisterCLRFieldGetter(field, get_EffectType_2);
            app.RegisterCLRFieldSetter(field, set_EffectType_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectType_2, AssignFromStack_EffectType_2);

            field = type.GetField("GroupID", flag);
            app.RegisterCLRFieldGetter(field, get_GroupID_3);
            app.RegisterCLRFieldSetter(field, set_GroupID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_GroupID_3, AssignFromStack_GroupID_3);

        }


        /// <summary>
        /// Runs in place of BaseEffectDataVO.ParseData when a script calls it. The instance is
        /// pushed before the argument, so with one argument the instance sits two slots below __esp
        /// and the XElement one slot below.
        /// </summary>
        static StackObject* ParseData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret points at the instance's slot, so returning it with nothing written leaves the
            // stack as if both inputs were popped and nothing pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot as an object, and CheckCLRTypes adapts it to the declared
            // CLR type before the cast.
            global::Mellalia.Xml.XElement xElement = (global::Mellalia.Xml.XElement)typeof(global::Mellalia.Xml.XElement).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameCore.BaseEffectDataVO instance_of_this_method = (global::AldaRix.GameCore.BaseEffectDataVO)typeof(global::AldaRix.GameCore.BaseEffectDataVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // A null instance throws NullReferenceException here, after both slots have already
            // been freed.
            instance_of_this_method.ParseData(xElement);

            return __ret;
        }

        /// <summary>
        /// The getter boxes the float, and the setter unboxes with a direct cast. It accepts only a
        /// boxed Single, so a boxed double such as 1.5d throws InvalidCastException instead of
        /// converting.
        /// </summary>
        static object get_StartTime_0(ref object o)
        {
            return ((global::AldaRix.GameCore.BaseEffectDataVO)o).StartTime;
        }
        static void set_StartTime_0(ref object o, object v)
        {
            ((global::AldaRix.GameCore.BaseEffectDataVO)o).StartTime = (System.Single)v;
        }
        static object get_Duration_1(ref object o)
        {
            return ((global::AldaRix.GameCore.BaseEffectDataVO)o).Duration;
        }
        static void set_Duration_1(ref object o, object v)
        {
            ((global::AldaRix.GameCore.BaseEffectDataVO)o).Duration = (System.Single)v;
        }
        static object get_EffectType_2(ref object o)
        {
            return ((global::AldaRix.GameCore.BaseEffectDataVO)o).EffectType;
        }
        /// <summary>
        /// PushObject writes the string at __ret, using __mStack for the object reference, and
        /// returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_EffectType_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.BaseEffectDataVO)o).EffectType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_EffectType_2(ref object o, object v)
        {
            ((global::AldaRix.GameCore.BaseEffectDataVO)o).EffectType = (System.String)v;
        }
        static StackObject* AssignFromStack_EffectType_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read as an object and checked against String before the cast, the same
            // path ParseData uses for its XElement.
            System.String @EffectType = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.BaseEffectDataVO)o).EffectType = @EffectType;
            // The slot pointer comes back unchanged, because this method reads the stack without
            // moving it.
            return ptr_of_this_method;
        }
        static object get_GroupID_3(ref object o)
        {
            return ((global::AldaRix.GameCore.BaseEffectDataVO)o).GroupID;
        }
        static StackObject* CopyToStack_GroupID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.BaseEffectDataVO)o).GroupID;
            // An int fits in the slot's own Value field, so it is written directly and tagged
            // Integer instead of going through PushObject.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot was filled, so the next free slot is __ret + 1.
            return __ret + 1;
        }
        static void set_GroupID_3(ref object o, object v)
        {
            ((global::AldaRix.GameCore.BaseEffectDataVO)o).GroupID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_GroupID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as the int without a type check, so the slot must already hold an
            // Integer; a slot holding 7 sets GroupID to 7.
            System.Int32 @GroupID = ptr_of_this_method->Value;
            ((global::AldaRix.GameCore.BaseEffectDataVO)o).GroupID = @GroupID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The float fields use the general PushObject path rather than writing the slot directly
        /// as GroupID does.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_StartTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.BaseEffectDataVO)o).StartTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_StartTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The float is read back through ToObject and CheckCLRTypes and then cast, and
            // Duration below repeats these steps.
            float @StartTime = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.BaseEffectDataVO)o).StartTime = @StartTime;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Duration_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.BaseEffectDataVO)o).Duration;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Duration_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @Duration = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.BaseEffectDataVO)o).Duration = @Duration;
            return ptr_of_this_method;
        }
    }
}
