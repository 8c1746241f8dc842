/*
 * Lets interpreted script code read and write the five public fields of ServerListRespondArgs, and
 * construct it, as direct native calls instead of reflection. Register hands each delegate to the
 * app domain, and the interpreter then calls them when a script touches these members. Every field
 * gets four delegates. A boxed getter and setter work on plain objects. A CopyToStack and
 * AssignFromStack pair work on interpreter stack slots. The four int fields use inline Integer
 * slots, while the string field goes through the managed object list that sits beside the stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static delegates and one Register entry point, so it keeps no state between
    /// calls.
    /// </summary>
    unsafe class AldaRix_SDKManagement_ServerListRespondArgs_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public means an inherited or non-public field or
            // constructor is not found here, and the lookups below then return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.SDKManagement.ServerListRespondArgs);
            // The names must match the declared field names exactly, because GetField is
            // case-sensitive with these flags.
            field = type.GetField("respondType", flag);
            app.RegisterCLRFieldGetter(field, get_respondType_0);
            app.RegisterCLRFieldSetter(field, set_respondType_0);
            // The stack-level pair is what the interpreter uses on its fast path. The boxed getter
            // and setter above cover callers that only hold an object.
            app.RegisterCLRFieldBinding(field, CopyToStack_respondType_0, AssignFromStack_respondType_0);
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_1);
            app.RegisterCLRFieldSetter(field, set_errorCode_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_1, AssignFromStack_errorCode_1);
            field = type.GetField("reason", flag);
            app.RegisterCLRFieldGetter(field, get_reason_2);
            app.RegisterCLRFieldSetter(field, set_reason_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_reason_2, AssignFromStack_reason_2);
            field = type.GetField("extend", flag);
            app.RegisterCLRFieldGetter(field, get_extend_3);
            app.RegisterCLRFieldSetter(field, set_extend_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_extend_3, AssignFromStack_extend_3);
            field = type.GetField("extend2", flag);
            app.RegisterCLRFieldGetter(field, get_extend2_4);
            app.RegisterCLRFieldSetter(field, set_extend2_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_extend2_4, AssignFromStack_extend2_4);


            // An empty argument array selects the parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // A script's `new ServerListRespondArgs()` is routed to Ctor_0 instead of invoking the
            // constructor through reflection.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// Returns the int boxed as object, for callers that work without stack slots.
        /// </summary>
        static object get_respondType_0(ref object o)
        {
            return ((AldaRix.SDKManagement.ServerListRespondArgs)o).respondType;
        }

        /// <summary>
        /// Writes the field into the slot at __ret and returns the next free slot, so the caller's
        /// stack top moves up by exactly one.
        /// </summary>
        static StackObject* CopyToStack_respondType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.ServerListRespondArgs)o).respondType;
            // Tagging the slot as Integer tells the interpreter to read the number straight from
            // Value, with nothing stored in __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs a boxed Int32 exactly. A boxed long such as 5L throws
        /// InvalidCastException, even though the number would fit.
        /// </summary>
        static void set_respondType_0(ref object o, object v)
        {
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).respondType = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value. It returns the same pointer without
        /// popping anything, so freeing the slot is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_respondType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @respondType = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).respondType = @respondType;
            return ptr_of_this_method;
        }

        static object get_errorCode_1(ref object o)
        {
            return ((AldaRix.SDKManagement.ServerListRespondArgs)o).errorCode;
        }

        static StackObject* CopyToStack_errorCode_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.ServerListRespondArgs)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_errorCode_1(ref object o, object v)
        {
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).errorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_errorCode_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @errorCode = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }

        static object get_reason_2(ref object o)
        {
            return ((AldaRix.SDKManagement.ServerListRespondArgs)o).reason;
        }

        /// <summary>
        /// Strings are references, so the value is stored in __mStack through PushObject instead of
        /// being written inline into the slot. A null reason is pushed as null.
        /// </summary>
        static StackObject* CopyToStack_reason_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.ServerListRespondArgs)o).reason;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_reason_2(ref object o, object v)
        {
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).reason = (System.String)v;
        }

        static StackObject* AssignFromStack_reason_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot, which may refer into __mStack, back to an object.
            // CheckCLRTypes then adapts it to System.String before the cast.
            System.String @reason = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).reason = @reason;
            return ptr_of_this_method;
        }



        static object get_extend_3(ref object o)
        {
            return ((AldaRix.SDKManagement.ServerListRespondArgs)o).extend;
        }

        /// <summary>
        /// Same inline Integer layout as respondType. Only the field that is read differs.
        /// </summary>
        static StackObject* CopyToStack_extend_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.ServerListRespondArgs)o).extend;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_extend_3(ref object o, object v)
        {
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).extend = (System.Int32)v;
        }

        static StackObject* AssignFromStack_extend_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @extend = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).extend = @extend;
            return ptr_of_this_method;
        }

        static object get_extend2_4(ref object o)
        {
            return ((AldaRix.SDKManagement.ServerListRespondArgs)o).extend2;
        }

        /// <summary>
        /// Same inline Integer layout as the other int fields.
        /// </summary>
        static StackObject* CopyToStack_extend2_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.ServerListRespondArgs)o).extend2;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_extend2_4(ref object o, object v)
        {
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).extend2 = (System.Int32)v;
        }

        static StackObject* AssignFromStack_extend2_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @extend2 = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.SDKManagement.ServerListRespondArgs)o).extend2 = @extend2;
            return ptr_of_this_method;
        }





        /// <summary>
        /// Takes no arguments, so nothing is read from or freed on the stack before the object is
        /// built.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Subtracting zero leaves __ret at the current stack top, so the new instance lands in
            // the first free slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new AldaRix.SDKManagement.ServerListRespondArgs();
            // The new object is a CLR instance, so it is kept in __mStack and the slot holds a
            // reference to it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
