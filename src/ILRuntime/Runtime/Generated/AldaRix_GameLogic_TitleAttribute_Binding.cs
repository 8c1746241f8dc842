/*
 * Lets ILRuntime-interpreted code create TitleAttribute objects and read or write their public
 * AttributeID (int) and AttributeValue (float) fields through direct delegates, without reflection
 * on each access. Register must run against the AppDomain before interpreted code touches the
 * type. It looks up each field and the parameterless constructor and pairs them with the static
 * handlers below. Each field gets two paths: boxed get/set delegates that pass values as object,
 * and stack delegates that copy straight between the field and an interpreter StackObject slot.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_TitleAttribute_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members TitleAttribute itself declares, so a field or
            // constructor it only inherits would come back null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.TitleAttribute);

            field = type.GetField("AttributeID", flag);
            app.RegisterCLRFieldGetter(field, get_AttributeID_0);
            app.RegisterCLRFieldSetter(field, set_AttributeID_0);
            // The field binding registers the stack-level pair used when the interpreter moves the
            // value through its evaluation stack rather than as a boxed object.
            app.RegisterCLRFieldBinding(field, CopyToStack_AttributeID_0, AssignFromStack_AttributeID_0);
            field = type.GetField("AttributeValue", flag);
            app.RegisterCLRFieldGetter(field, get_AttributeValue_1);
            app.RegisterCLRFieldSetter(field, set_AttributeValue_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttributeValue_1, AssignFromStack_AttributeValue_1);

            args = new Type[]{};
            // An empty argument array selects the parameterless constructor; redirecting it makes
            // `new TitleAttribute()` in interpreted code run Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        static object get_AttributeID_0(ref object o)
        {
            return ((AldaRix.GameLogic.TitleAttribute)o).AttributeID;
        }
        /// <summary>
        /// Writes the int as an Integer-typed slot at __ret and returns the next slot, so a value
        /// of 7 leaves __ret-&gt;Value == 7 and the stack one entry taller.
        /// </summary>
        static StackObject* CopyToStack_AttributeID_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            int result_of_this_method = ((AldaRix.GameLogic.TitleAttribute)o).AttributeID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as Int32; a boxed value of any other type, such as a long, throws
        /// InvalidCastException rather than converting.
        /// </summary>
        static void set_AttributeID_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.TitleAttribute)o).AttributeID = (System.Int32)v;
        }
        /// <summary>
        /// Reads the raw int from the slot's Value and returns the same pointer it was given,
        /// leaving any stack adjustment to the caller.
        /// </summary>
        static StackObject* AssignFromStack_AttributeID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @AttributeID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TitleAttribute)o).AttributeID = @AttributeID;
            return ptr_of_this_method;
        }

        static object get_AttributeValue_1(ref object o)
        {
            return ((AldaRix.GameLogic.TitleAttribute)o).AttributeValue;
        }
        /// <summary>
        /// As with AttributeID, v must be a boxed Single; a boxed double or int throws
        /// InvalidCastException.
        /// </summary>
        static void set_AttributeValue_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.TitleAttribute)o).AttributeValue = (System.Single)v;
        }

        /// <summary>
        /// Takes no arguments, so __ret is __esp itself; the new object is stored in __mStack and
        /// the returned pointer sits one slot above it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.TitleAttribute result_of_this_method = new AldaRix.GameLogic.TitleAttribute();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AttributeValue_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // Unlike the int field, the float is handed to PushObject, which writes it into __ret
            // and returns the slot after it.
            var result_of_this_method = ((global::AldaRix.GameLogic.TitleAttribute)o).AttributeValue;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AttributeValue_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns whatever the slot holds into a CLR object, then CheckCLRTypes coerces
            // it to float before the cast.
            float @AttributeValue = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.TitleAttribute)o).AttributeValue = @AttributeValue;
            return ptr_of_this_method;
        }
    }
}
