/*
 * Exposes static members of Server.Data.BuffStatusMask to ILRuntime-interpreted code: the
 * GetMask(int) method and six public static fields. Register redirects GetMask to a wrapper that
 * takes its int argument off the stack, calls the method and pushes the result. Each field gets
 * only a getter and a CopyToStack delegate, with null where the assign delegate would go, so no
 * setter or assign path is registered for them. Because the fields are static, the getter and copy
 * delegates ignore the object reference they receive.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_BuffStatusMask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BuffStatusMask);
            // The one-element Type array selects the GetMask overload that takes a single Int32;
            // GetMethod returns null if there is no such public method.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMask_0);
            // Only a getter and a copy delegate are registered here, with no
            // RegisterCLRFieldSetter call and a null assign delegate.
            field = type.GetField("JinYan", flag);
            app.RegisterCLRFieldGetter(field, get_JinYan_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_JinYan_0, null);
            field = type.GetField("ChaoFeng", flag);
            app.RegisterCLRFieldGetter(field, get_ChaoFeng_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChaoFeng_1, null);
            field = type.GetField("Fear", flag);
            app.RegisterCLRFieldGetter(field, get_Fear_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fear_2, null);
            field = type.GetField("PetChenMo", flag);
            app.RegisterCLRFieldGetter(field, get_PetChenMo_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PetChenMo_3, null);
            field = type.GetField("YinShen", flag);
            app.RegisterCLRFieldGetter(field, get_YinShen_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_YinShen_4, null);
            field = type.GetField("ImmunityCruel", flag);
            app.RegisterCLRFieldGetter(field, get_ImmunityCruel_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ImmunityCruel_5, null);
        }

        /// <summary>
        /// The field is static, so o is never read; the value is boxed on return.
        /// </summary>
        private static object get_JinYan_0(ref object o)
        {
            return global::Server.Data.BuffStatusMask.JinYan;
        }
        private static object get_ChaoFeng_1(ref object o)
        {
            return global::Server.Data.BuffStatusMask.ChaoFeng;
        }
        private static object get_Fear_2(ref object o)
        {
            return global::Server.Data.BuffStatusMask.Fear;
        }
        private static object get_PetChenMo_3(ref object o)
        {
            return global::Server.Data.BuffStatusMask.PetChenMo;
        }
        private static object get_YinShen_4(ref object o)
        {
            return global::Server.Data.BuffStatusMask.YinShen;
        }
        private static object get_ImmunityCruel_5(ref object o)
        {
            return global::Server.Data.BuffStatusMask.ImmunityCruel;
        }


        /// <summary>
        /// With one argument on the stack, ptr_of_this_method and __ret both point one slot below
        /// __esp, so the result is written over the argument's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMask_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The slot is turned into an object and adapted to int before unboxing, so the cast
            // sees an int.
            int @buffID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument is already copied into buffID, so freeing its slot before the call
            // loses nothing.
            __intp.Free(ptr_of_this_method);

            // The call runs on the host type itself. PushObject stores whatever GetMask returns at
            // __ret and returns the slot after it.
            var result_of_this_method = global::Server.Data.BuffStatusMask.GetMask(@buffID);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the static field directly and passes it to PushObject rather than tagging the slot
        /// by hand, as do the other five copy delegates below.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_JinYan_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::Server.Data.BuffStatusMask.JinYan;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ChaoFeng_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::Server.Data.BuffStatusMask.ChaoFeng;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Fear_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::Server.Data.BuffStatusMask.Fear;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_PetChenMo_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::Server.Data.BuffStatusMask.PetChenMo;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_YinShen_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::Server.Data.BuffStatusMask.YinShen;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ImmunityCruel_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::Server.Data.BuffStatusMask.ImmunityCruel;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
