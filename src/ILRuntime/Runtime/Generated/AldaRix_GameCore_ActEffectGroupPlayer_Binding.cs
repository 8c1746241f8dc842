/*
 * Exposes the InstanceID int field of ActEffectGroupPlayer instances to interpreted code, using a
 * boxed getter and setter and a pair of direct stack copy and assign handlers that move the value
 * through an Integer slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameCore;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameCore_ActEffectGroupPlayer_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(ActEffectGroupPlayer);
            field = type.GetField("InstanceID", flag);
            app.RegisterCLRFieldGetter(field, get_InstanceID_0);
            app.RegisterCLRFieldSetter(field, set_InstanceID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_InstanceID_0, AssignFromStack_InstanceID_0);
        }

        static object get_InstanceID_0(ref object o)
        {
            // o must be an ActEffectGroupPlayer. A null or foreign object fails at the cast.
            return ((ActEffectGroupPlayer)o).InstanceID;
        }
        static unsafe StackObject* CopyToStack_InstanceID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((ActEffectGroupPlayer)o).InstanceID;
            // The int is stored raw in an Integer slot, and returning __ret + 1 accounts for that
            // one pushed value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_InstanceID_0(ref object o, object v)
        {
            ((ActEffectGroupPlayer)o).InstanceID = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_InstanceID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is taken as the new InstanceID with no type conversion, and the
            // slot pointer is returned unchanged.
            System.Int32 @InstanceID = ptr_of_this_method->Value;
            ((ActEffectGroupPlayer)o).InstanceID = InstanceID;
            return ptr_of_this_method;
        }
    }
}
