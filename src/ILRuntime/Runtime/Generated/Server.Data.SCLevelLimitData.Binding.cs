/*
 * Lets interpreted code reach Server.Data.SCLevelLimitData through one redirected method and four
 * bound fields. The UnlockDay property getter is redirected to a stack-based method, and four
 * public int fields get boxed getter and setter delegates plus stack copy and assign delegates.
 * Register finds the getter by its accessor name with an empty argument list and finds the fields
 * by name, then hands each delegate to the AppDomain. The redirection takes the instance from the
 * interpreter stack and puts UnlockDay's value in its place, while the field pairs write or read
 * an Integer stack slot directly.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCLevelLimitData_Binding
    {
        /// <summary>
        /// Method and field delegate names are numbered separately, which is why get_UnlockDay_0
        /// and get_CurLevel_0 both end in 0.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCLevelLimitData);

            // An empty Type array selects the parameterless overload; reflection exposes a
            // property's get accessor as a method named get_ followed by the property name.
            args = new Type[]{};
            method = type.GetMethod("get_UnlockDay", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_UnlockDay_0);
            field = type.GetField("CurLevel", flag);
            app.RegisterCLRFieldGetter(field, get_CurLevel_0);
            app.RegisterCLRFieldSetter(field, set_CurLevel_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurLevel_0, AssignFromStack_CurLevel_0);
            field = type.GetField("ExpPercent", flag);
            app.RegisterCLRFieldGetter(field, get_ExpPercent_1);
            app.RegisterCLRFieldSetter(field, set_ExpPercent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExpPercent_1, AssignFromStack_ExpPercent_1);
            field = type.GetField("NeedDay", flag);
            app.RegisterCLRFieldGetter(field, get_NeedDay_2);
            app.RegisterCLRFieldSetter(field, set_NeedDay_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedDay_2, AssignFromStack_NeedDay_2);
            field = type.GetField("NextLevel", flag);
            app.RegisterCLRFieldGetter(field, get_NextLevel_3);
            app.RegisterCLRFieldSetter(field, set_NextLevel_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextLevel_3, AssignFromStack_NextLevel_3);

        }


        /// <summary>
        /// Runs in place of the UnlockDay getter. The instance is the only argument, at __esp - 1,
        /// and the result goes into that same slot, so the stack keeps its height. For example,
        /// with __esp at slot 6, the instance is read from slot 5, slot 5 is freed, UnlockDay is
        /// written into slot 5, and slot 6 is returned as the new top.
        /// </summary>
        static unsafe StackObject* get_UnlockDay_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the object taken from the slot to SCLevelLimitData before the
            // cast.
            Server.Data.SCLevelLimitData instance_of_this_method = (Server.Data.SCLevelLimitData)typeof(Server.Data.SCLevelLimitData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // ptr_of_this_method and __ret name the same slot, so the slot is freed before the
            // result is pushed; freeing it afterwards would release the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.UnlockDay;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_CurLevel_0(ref object o)
        {
            return ((Server.Data.SCLevelLimitData)o).CurLevel;
        }
        /// <summary>
        /// Each int field is written as an Integer-tagged slot and the next slot is returned; a
        /// CurLevel of 12 placed at slot 2 leaves slot 3 as the top.
        /// </summary>
        static unsafe StackObject* CopyToStack_CurLevel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCLevelLimitData)o).CurLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_CurLevel_0(ref object o, object v)
        {
            ((Server.Data.SCLevelLimitData)o).CurLevel = (System.Int32)v;
        }
        /// <summary>
        /// Copies the slot's Value into the field and returns the pointer unchanged, so the caller
        /// still owns the slot.
        /// </summary>
        static unsafe StackObject* AssignFromStack_CurLevel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CurLevel = (int)ptr_of_this_method->Value;
            ((Server.Data.SCLevelLimitData)o).CurLevel = CurLevel;
            return ptr_of_this_method;
        }

        static object get_ExpPercent_1(ref object o)
        {
            return ((Server.Data.SCLevelLimitData)o).ExpPercent;
        }
        static unsafe StackObject* CopyToStack_ExpPercent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCLevelLimitData)o).ExpPercent;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing needs a boxed Int32 exactly, so a boxed long or short passed here throws
        /// InvalidCastException.
        /// </summary>
        static void set_ExpPercent_1(ref object o, object v)
        {
            ((Server.Data.SCLevelLimitData)o).ExpPercent = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_ExpPercent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ExpPercent = (int)ptr_of_this_method->Value;
            ((Server.Data.SCLevelLimitData)o).ExpPercent = ExpPercent;
            return ptr_of_this_method;
        }

        static object get_NeedDay_2(ref object o)
        {
            return ((Server.Data.SCLevelLimitData)o).NeedDay;
        }
        static unsafe StackObject* CopyToStack_NeedDay_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCLevelLimitData)o).NeedDay;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedDay_2(ref object o, object v)
        {
            ((Server.Data.SCLevelLimitData)o).NeedDay = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_NeedDay_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NeedDay = (int)ptr_of_this_method->Value;
            ((Server.Data.SCLevelLimitData)o).NeedDay = NeedDay;
            return ptr_of_this_method;
        }

        static object get_NextLevel_3(ref object o)
        {
            return ((Server.Data.SCLevelLimitData)o).NextLevel;
        }
        static unsafe StackObject* CopyToStack_NextLevel_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCLevelLimitData)o).NextLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NextLevel_3(ref object o, object v)
        {
            ((Server.Data.SCLevelLimitData)o).NextLevel = (System.Int32)v;
        }
        /// <summary>
        /// The field takes whatever int the slot holds, with no range check against CurLevel or any
        /// other field.
        /// </summary>
        static unsafe StackObject* AssignFromStack_NextLevel_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NextLevel = (int)ptr_of_this_method->Value;
            ((Server.Data.SCLevelLimitData)o).NextLevel = NextLevel;
            return ptr_of_this_method;
        }


    }
}
