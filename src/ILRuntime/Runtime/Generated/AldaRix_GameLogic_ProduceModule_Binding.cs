/*
 * Gives interpreted code native access to two members of ProduceModule: the ShakeThreashold
 * property setter and the currLevel field of type Server.Data.ProduceLevel. Register redirects
 * calls to set_ShakeThreashold(float) to a stub. The stub takes the value and the instance from
 * the interpreter stack and assigns the property. For currLevel it adds boxed getter and setter
 * functions and a stack copy and assign pair that moves the value through the interpreter's
 * managed object list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ProduceModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ProduceModule);
            args = new Type[]{typeof(System.Single)};
            // A property setter is looked up by its accessor name, set_ShakeThreashold, with a
            // single float parameter. DeclaredOnly limits the search to ProduceModule itself.
            method = type.GetMethod("set_ShakeThreashold", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_ShakeThreashold_0);

            // If the field is renamed on ProduceModule without changing this string, GetField
            // returns null.
            field = type.GetField("currLevel", flag);
            app.RegisterCLRFieldGetter(field, get_currLevel_0);
            app.RegisterCLRFieldSetter(field, set_currLevel_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_currLevel_0, AssignFromStack_currLevel_0);


        }


        static object get_currLevel_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.ProduceModule)o).currLevel;
        }

        static StackObject* CopyToStack_currLevel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.ProduceModule)o).currLevel;
            // currLevel is pushed through PushObject as an object, not as a raw slot value, and
            // PushObject returns the slot after the pushed value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast succeeds only for a value of type ProduceLevel; any other object throws
        /// InvalidCastException.
        /// </summary>
        static void set_currLevel_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ProduceModule)o).currLevel = (Server.Data.ProduceLevel)v;
        }

        static StackObject* AssignFromStack_currLevel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object comes from __mStack through ToObject and is passed through
            // CheckCLRTypes for ProduceLevel before the cast.
            Server.Data.ProduceLevel @currLevel = (Server.Data.ProduceLevel)typeof(Server.Data.ProduceLevel).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ProduceModule)o).currLevel = @currLevel;
            return ptr_of_this_method;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* set_ShakeThreashold_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The setter consumes two slots, the instance at esp-2 and the value at esp-1, and
            // returns nothing. The stub therefore returns esp-2 as the new top without pushing a
            // value.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The float is read through ToObject and CheckCLRTypes rather than straight from the
            // slot, and then the slot is freed.
            float @value = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.ProduceModule instance_of_this_method = (global::AldaRix.GameLogic.ProduceModule)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ProduceModule), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assigning through the property runs ProduceModule's own setter, so whatever that
            // setter does happens here too.
            instance_of_this_method.ShakeThreashold = @value;
            return __ret;
        }
    }
}
