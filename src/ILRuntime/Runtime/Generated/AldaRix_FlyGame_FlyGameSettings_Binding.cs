/*
 * Exposes the static int DelayTime field of FlyGameSettings to interpreted code through four
 * delegates: a boxed getter and setter, plus handlers that copy the value straight to and from an
 * Integer stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_FlyGame_FlyGameSettings_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(AldaRix.FlyGame.FlyGameSettings);
            field = type.GetField("DelayTime", flag);
            app.RegisterCLRFieldGetter(field, get_DelayTime_0);
            app.RegisterCLRFieldSetter(field, set_DelayTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_DelayTime_0, AssignFromStack_DelayTime_0);
        }

        /// <summary>
        /// DelayTime is static, so the object reference o is ignored by every handler for this
        /// field.
        /// </summary>
        static object get_DelayTime_0(ref object o)
        {
            return AldaRix.FlyGame.FlyGameSettings.DelayTime;
        }
        static unsafe StackObject* CopyToStack_DelayTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.FlyGame.FlyGameSettings.DelayTime;
            // The int is written raw into an Integer slot, and returning __ret + 1 marks that one
            // slot as used.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_DelayTime_0(ref object o, object v)
        {
            // The boxed value must be exactly an Int32. Any other boxed type fails at the unboxing
            // cast.
            AldaRix.FlyGame.FlyGameSettings.DelayTime = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_DelayTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int straight from the slot's Value without any type check and returns the
            // slot pointer unchanged.
            System.Int32 @DelayTime = ptr_of_this_method->Value;
            AldaRix.FlyGame.FlyGameSettings.DelayTime = @DelayTime;
            return ptr_of_this_method;
        }
    }
}
