/*
 * Lets the ILRuntime interpreter reach two static methods and two instance fields of EnvSettingVO
 * through direct delegates instead of reflection. Register must run on the AppDomain before
 * interpreted code touches these members. It looks up each member by name and exact parameter
 * types and hands the matching handler to the domain. Method handlers read their arguments off the
 * interpreter stack, call the real method and write the result into the slot of the first
 * argument. Field handlers come in two kinds: boxed getter/setter pairs, and copy/assign pairs
 * that move the value straight between the object and a stack slot.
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
    unsafe partial class AldaRix_GameLogic_EnvSettingVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static and instance members are both searched, but DeclaredOnly excludes inherited
            // ones, so each name must be declared on EnvSettingVO itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EnvSettingVO);
            // GetMethod picks the overload from this array, so it must match the declared
            // parameter types exactly.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("ParseStrToColor32", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ParseStrToColor32_0);

            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetEnvSettingVo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetEnvSettingVo_1);

            // The same FieldInfo is registered with both the boxed getter/setter pair and the
            // stack-level copy/assign pair.
            var field = type.GetField("FadeTime", flag);
            app.RegisterCLRFieldGetter(field, get_FadeTime_0);
            app.RegisterCLRFieldSetter(field, set_FadeTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FadeTime_0, AssignFromStack_FadeTime_0);
            field = type.GetField("WeatherID", flag);
            app.RegisterCLRFieldGetter(field, get_WeatherID_1);
            app.RegisterCLRFieldSetter(field, set_WeatherID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_WeatherID_1, AssignFromStack_WeatherID_1);
        }

        static StackObject* ParseStrToColor32_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument is consumed, so the result overwrites that slot and PushObject returns
            // the slot after it as the new stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A string is held in the managed object list, so ToObject fetches it and Free then
            // releases that slot before the call.
            System.String @str = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.EnvSettingVO.ParseStrToColor32(@str);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetEnvSettingVo_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Arguments are pushed left to right, so the last parameter sits nearest the top. For
            // GetEnvSettingVo(5, 2, 1), mapId 5 is at esp-3, mapChapter 2 at esp-2 and dayTime 1
            // at esp-1. The result is written at esp-3, and esp-2 becomes the new top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int32 arguments are stored inline in the Value field, so they need no conversion and
            // no Free.
            System.Int32 dayTime = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 mapChapter = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 mapId = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.EnvSettingVO.GetEnvSettingVo(mapId, mapChapter, dayTime);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_FadeTime_0(ref object o)
        {
            return ((AldaRix.GameLogic.EnvSettingVO)o).FadeTime;
        }

        /// <summary>
        /// The unboxing cast requires v to be a boxed float; any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        static void set_FadeTime_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.EnvSettingVO)o).FadeTime = (System.Single)v;
        }

        static object get_WeatherID_1(ref object o)
        {
            return ((AldaRix.GameLogic.EnvSettingVO)o).WeatherID;
        }

        /// <summary>
        /// PushObject places the enum value in __ret and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_WeatherID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EnvSettingVO)o).WeatherID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_WeatherID_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.EnvSettingVO)o).WeatherID = (EnvWeather)v;
        }
        /// <summary>
        /// The stack value is turned into an object and passed through CheckCLRTypes to obtain an
        /// EnvWeather before it is assigned.
        /// </summary>
        static StackObject* AssignFromStack_WeatherID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            EnvWeather @WeatherID = (EnvWeather)typeof(EnvWeather).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EnvSettingVO)o).WeatherID = @WeatherID;
            // The pointer is returned unchanged, so this handler does not move the stack position.
            return ptr_of_this_method;
        }

        /// <summary>
        /// FadeTime is pushed through PushObject like WeatherID, so the caller gets back the slot
        /// after __ret.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_FadeTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EnvSettingVO)o).FadeTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_FadeTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The float is read through ToObject and CheckCLRTypes, not straight from Value the
            // way Int32 arguments are read above.
            float @FadeTime = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.EnvSettingVO)o).FadeTime = @FadeTime;
            return ptr_of_this_method;
        }
    }
}
