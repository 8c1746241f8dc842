/*
 * Exposes the public fields and parameterless constructor of KuaFuSimpleData to
 * ILRuntime-interpreted script code, so that reads, writes and object creation run through direct
 * delegates instead of reflection. Register must run against the AppDomain before script code uses
 * the type. It looks up each of the eight fields and gives the runtime four delegates per field: a
 * get and set pair that work on boxed objects, and a pair that moves the value straight between
 * the field and an interpreter stack slot. The single bool field travels on the stack as an
 * integer 1 or 0, while the seven DateTime fields are pushed and read as objects. Ctor_0 replaces
 * the constructor call and pushes the new instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Static holder for the binding delegates with no state of its own; it is unsafe because the
    /// stack delegates take and return raw StackObject pointers.
    /// </summary>
    unsafe class AldaRix_GameLogic_KuaFuSimpleData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared on KuaFuSimpleData itself match these flags, so a field
            // inherited from a base type would not be found by the lookups below.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.KuaFuSimpleData);
            // Each field gets two pairs of delegates. The get and set pair is for callers that
            // hold the value as a boxed object. The CopyToStack and AssignFromStack pair moves the
            // value directly to or from an interpreter stack slot.
            field = type.GetField("mIsValid", flag);
            app.RegisterCLRFieldGetter(field, get_mIsValid_0);
            app.RegisterCLRFieldSetter(field, set_mIsValid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mIsValid_0, AssignFromStack_mIsValid_0);
            // From here on, the same three registrations repeat for each DateTime field, and the
            // numeric suffix keeps each field's delegates apart.
            field = type.GetField("mServerStartTime", flag);
            app.RegisterCLRFieldGetter(field, get_mServerStartTime_1);
            app.RegisterCLRFieldSetter(field, set_mServerStartTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mServerStartTime_1, AssignFromStack_mServerStartTime_1);
            field = type.GetField("mServerDelayStartTime", flag);
            app.RegisterCLRFieldGetter(field, get_mServerDelayStartTime_2);
            app.RegisterCLRFieldSetter(field, set_mServerDelayStartTime_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_mServerDelayStartTime_2, AssignFromStack_mServerDelayStartTime_2);
            field = type.GetField("mSleepStartTime", flag);
            app.RegisterCLRFieldGetter(field, get_mSleepStartTime_3);
            app.RegisterCLRFieldSetter(field, set_mSleepStartTime_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_mSleepStartTime_3, AssignFromStack_mSleepStartTime_3);
            field = type.GetField("mStopTime", flag);
            app.RegisterCLRFieldGetter(field, get_mStopTime_4);
            app.RegisterCLRFieldSetter(field, set_mStopTime_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_mStopTime_4, AssignFromStack_mStopTime_4);
            field = type.GetField("mNextStartTime", flag);
            app.RegisterCLRFieldGetter(field, get_mNextStartTime_5);
            app.RegisterCLRFieldSetter(field, set_mNextStartTime_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_mNextStartTime_5, AssignFromStack_mNextStartTime_5);
            field = type.GetField("mNextSleepTime", flag);
            app.RegisterCLRFieldGetter(field, get_mNextSleepTime_6);
            app.RegisterCLRFieldSetter(field, set_mNextSleepTime_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_mNextSleepTime_6, AssignFromStack_mNextSleepTime_6);
            field = type.GetField("mNextStopTime", flag);
            app.RegisterCLRFieldGetter(field, get_mNextStopTime_7);
            app.RegisterCLRFieldSetter(field, set_mNextStopTime_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_mNextStopTime_7, AssignFromStack_mNextStopTime_7);


            // An empty argument list selects the parameterless constructor, so a script-side new
            // KuaFuSimpleData() is routed to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// Returns the bool boxed as an object; o must be a KuaFuSimpleData, otherwise the cast
        /// throws.
        /// </summary>
        static object get_mIsValid_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mIsValid;
        }
        /// <summary>
        /// Writes the field into the slot at __ret and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_mIsValid_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mIsValid;

            // A bool occupies the slot as an Integer: 1 for true and 0 for false.
            // AssignFromStack_mIsValid_0 and the module's bool arguments read it back with the
            // same encoding.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method?1:0;
            // Returning the slot after the one just written tells the interpreter the stack grew
            // by one value.
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed bool; unboxing any other boxed type throws.
        /// </summary>
        static void set_mIsValid_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mIsValid = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_mIsValid_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            // The domain is fetched here but only the slot's raw Value is needed for a bool.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            // Only a slot value of exactly 1 becomes true; 0 and every other
                            // number become false.
                            var result_of_this_method = ptr_of_this_method->Value == 1;
                            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mIsValid = result_of_this_method;
            // The pointer comes back unchanged, so this delegate neither frees nor moves the slot
            // it read.
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the DateTime boxed as an object.
        /// </summary>
        static object get_mServerStartTime_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mServerStartTime;
        }
        static StackObject* CopyToStack_mServerStartTime_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mServerStartTime;

            // A DateTime does not fit the slot's integer Value the way the bool does, so it goes
            // through PushObject, which returns the slot after the one it filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// v must be a boxed DateTime; a null or differently typed value makes the unboxing cast
        /// throw.
        /// </summary>
        static void set_mServerStartTime_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mServerStartTime = (System.DateTime)v;
        }
        static StackObject* AssignFromStack_mServerStartTime_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            // StackObject.ToObject reads the slot as an object and CheckCLRTypes
                            // turns it into a CLR value before the unboxing cast; if the slot
                            // yields null, the cast to DateTime throws.
                            var result_of_this_method = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mServerStartTime = result_of_this_method;
            // The slot pointer is returned untouched, as in the bool case.
            return ptr_of_this_method;
        }
        /// <summary>
        /// mServerDelayStartTime follows the same DateTime pattern as mServerStartTime, with only
        /// the field changing.
        /// </summary>
        static object get_mServerDelayStartTime_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mServerDelayStartTime;
        }
        static StackObject* CopyToStack_mServerDelayStartTime_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mServerDelayStartTime;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_mServerDelayStartTime_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mServerDelayStartTime = (System.DateTime)v;
        }
        static StackObject* AssignFromStack_mServerDelayStartTime_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            var result_of_this_method = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mServerDelayStartTime = result_of_this_method;
            return ptr_of_this_method;
        }
        /// <summary>
        /// mSleepStartTime uses the same four DateTime delegates; the stack versions push and read
        /// the value as an object.
        /// </summary>
        static object get_mSleepStartTime_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mSleepStartTime;
        }
        static StackObject* CopyToStack_mSleepStartTime_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mSleepStartTime;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_mSleepStartTime_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mSleepStartTime = (System.DateTime)v;
        }
        static StackObject* AssignFromStack_mSleepStartTime_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            var result_of_this_method = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mSleepStartTime = result_of_this_method;
            return ptr_of_this_method;
        }
        /// <summary>
        /// mStopTime uses the same pattern; the casts in all four delegates require o to be a
        /// KuaFuSimpleData.
        /// </summary>
        static object get_mStopTime_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mStopTime;
        }
        static StackObject* CopyToStack_mStopTime_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mStopTime;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_mStopTime_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mStopTime = (System.DateTime)v;
        }
        static StackObject* AssignFromStack_mStopTime_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            var result_of_this_method = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mStopTime = result_of_this_method;
            return ptr_of_this_method;
        }
        /// <summary>
        /// mNextStartTime uses the same DateTime pattern.
        /// </summary>
        static object get_mNextStartTime_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextStartTime;
        }
        static StackObject* CopyToStack_mNextStartTime_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextStartTime;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_mNextStartTime_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextStartTime = (System.DateTime)v;
        }
        static StackObject* AssignFromStack_mNextStartTime_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            var result_of_this_method = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextStartTime = result_of_this_method;
            return ptr_of_this_method;
        }
        /// <summary>
        /// mNextSleepTime uses the same DateTime pattern.
        /// </summary>
        static object get_mNextSleepTime_6(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextSleepTime;
        }
        static StackObject* CopyToStack_mNextSleepTime_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextSleepTime;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_mNextSleepTime_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextSleepTime = (System.DateTime)v;
        }
        static StackObject* AssignFromStack_mNextSleepTime_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            var result_of_this_method = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextSleepTime = result_of_this_method;
            return ptr_of_this_method;
        }
        /// <summary>
        /// mNextStopTime, the last of the eight bound fields, uses the same DateTime pattern.
        /// </summary>
        static object get_mNextStopTime_7(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextStopTime;
        }
        static StackObject* CopyToStack_mNextStopTime_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextStopTime;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_mNextStopTime_7(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextStopTime = (System.DateTime)v;
        }
        static StackObject* AssignFromStack_mNextStopTime_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            var result_of_this_method = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                            ((global::AldaRix.GameLogic.KuaFuSimpleData)o).mNextStopTime = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Runs in place of the parameterless constructor. With no arguments on the stack,
        /// Minus(__esp, 0) leaves the return slot at the current top, so the new object takes the
        /// next free slot and the stack grows by one.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            
            // A fresh instance is created on every call.
            var result_of_this_method = new global::AldaRix.GameLogic.KuaFuSimpleData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
