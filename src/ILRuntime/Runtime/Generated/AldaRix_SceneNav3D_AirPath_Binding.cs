/*
 * Gives script code field access to AldaRix.SceneNav3D.AirPath: the Data array of ZalbeRia.Vector3
 * and the int Count. Register binds both fields with a boxed getter/setter pair and a stack pair
 * each. The Data helpers move the array as an object reference, while the Count helpers copy the
 * int through the stack slot itself. The two fields are bound separately, so nothing here keeps
 * Count in step with the length of Data.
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
    unsafe class AldaRix_SceneNav3D_AirPath_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.SceneNav3D.AirPath);

            field = type.GetField("Data", flag);
            app.RegisterCLRFieldGetter(field, get_Data_0);
            app.RegisterCLRFieldSetter(field, set_Data_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Data_0, AssignFromStack_Data_0);
            field = type.GetField("Count", flag);
            app.RegisterCLRFieldGetter(field, get_Count_1);
            app.RegisterCLRFieldSetter(field, set_Count_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Count_1, AssignFromStack_Count_1);


        }


        static object get_Data_0(ref object o)
        {
            return ((global::AldaRix.SceneNav3D.AirPath)o).Data;
        }

        static unsafe StackObject* CopyToStack_Data_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ZalbeRia.Vector3[] result_of_this_method = ((global::AldaRix.SceneNav3D.AirPath)o).Data;
            // The array is pushed by reference, so script code writing to its elements changes the
            // same array the host object holds.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Data_0(ref object o, object v)
        {
            ((global::AldaRix.SceneNav3D.AirPath)o).Data = (ZalbeRia.Vector3[])v;
        }

        static unsafe StackObject* AssignFromStack_Data_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The whole array reference is replaced; Count is not touched by this assignment.
            ZalbeRia.Vector3[] @Data = (ZalbeRia.Vector3[])typeof(ZalbeRia.Vector3[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SceneNav3D.AirPath)o).Data = @Data;
            return ptr_of_this_method;
        }

        static object get_Count_1(ref object o)
        {
            return ((global::AldaRix.SceneNav3D.AirPath)o).Count;
        }

        static unsafe StackObject* CopyToStack_Count_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result_of_this_method = ((global::AldaRix.SceneNav3D.AirPath)o).Count;
            // Count is written as an Integer value directly into __ret, and the slot after it is
            // returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes only an int; any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_Count_1(ref object o, object v)
        {
            ((global::AldaRix.SceneNav3D.AirPath)o).Count = (int)v;
        }

        static unsafe StackObject* AssignFromStack_Count_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The new value comes straight from the slot's Value field.
            int @Count = ptr_of_this_method->Value;
            ((global::AldaRix.SceneNav3D.AirPath)o).Count = @Count;
            return ptr_of_this_method;
        }



    }
}
