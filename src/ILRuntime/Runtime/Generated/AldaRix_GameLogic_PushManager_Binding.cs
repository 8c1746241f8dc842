/*
 * Binds the static PushManager API to the ILRuntime interpreter: four static methods and the
 * static bool field NeedRefresh. Register resolves each member by name and parameter types and
 * maps it to a handler that reads primitive arguments straight from the stack slots' Value, calls
 * PushManager, and returns the adjusted stack top. Because everything is static, no instance is
 * read or freed, and bools cross the boundary as integer slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PushManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PushManager);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCloseOrOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCloseOrOpen_0);
            args = new Type[]{typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("SetCloseOrOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCloseOrOpen_1);
            args = new Type[]{};
            method = type.GetMethod("SaveTuiSongSetting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SaveTuiSongSetting_2);
            args = new Type[]{};
            method = type.GetMethod("UpdatePushData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdatePushData_3);

            field = type.GetField("NeedRefresh", flag);
            app.RegisterCLRFieldGetter(field, get_NeedRefresh_0);
            app.RegisterCLRFieldSetter(field, set_NeedRefresh_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedRefresh_0, AssignFromStack_NeedRefresh_0);


        }


        static StackObject* GetCloseOrOpen_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One int argument comes in and one bool goes out, so the result overwrites the
            // argument slot at esp minus one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is read from the slot's Value without conversion, so the raw integer the
            // script passed reaches GetCloseOrOpen.
            System.Int32 @eType = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.PushManager.GetCloseOrOpen(@eType);

            // The bool is stored as an Integer slot, 1 for true and 0 for false, and __ret + 1
            // marks the new top; for example, with esp at slot 10, __ret is 9, the result goes
            // into 9 and 10 is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* SetCloseOrOpen_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Both arguments are popped and nothing is pushed, so the top drops by two.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // bClose is the last parameter, so it is on top at esp minus one, and only Value 1
            // counts as true; eType lies below it at esp minus two.
            System.Boolean @bClose = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @eType = ptr_of_this_method->Value;

            AldaRix.GameLogic.PushManager.SetCloseOrOpen(@eType, @bClose);

            return __ret;
        }

        static StackObject* SaveTuiSongSetting_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments and no result, subtracting zero leaves the stack top where it was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.PushManager.SaveTuiSongSetting();

            return __ret;
        }

        static StackObject* UpdatePushData_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same zero-argument shape as SaveTuiSongSetting: the stack top is returned unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.PushManager.UpdatePushData();

            return __ret;
        }


        /// <summary>
        /// o is ignored because the field is static, and the bool is boxed on return.
        /// </summary>
        static object get_NeedRefresh_0(ref object o)
        {
            return AldaRix.GameLogic.PushManager.NeedRefresh;
        }

        static StackObject* CopyToStack_NeedRefresh_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.PushManager.NeedRefresh;
            // NeedRefresh is pushed as Integer 1 or 0, matching how GetCloseOrOpen returns its
            // bool, and the top moves up by one.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_NeedRefresh_0(ref object o, object v)
        {
            // Unboxing throws if v is null or is not a boxed bool.
            AldaRix.GameLogic.PushManager.NeedRefresh = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_NeedRefresh_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Any slot Value other than 1 assigns false, and the same pointer is returned after
            // the static field is written.
            System.Boolean @NeedRefresh = ptr_of_this_method->Value == 1;
            AldaRix.GameLogic.PushManager.NeedRefresh = @NeedRefresh;
            return ptr_of_this_method;
        }


    }
}
