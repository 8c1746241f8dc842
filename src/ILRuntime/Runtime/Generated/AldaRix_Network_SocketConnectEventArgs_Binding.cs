/*
 * Lets interpreted script code reach the fields and one property of the host type
 * AldaRix.Network.SocketConnectEventArgs without reflection. Register looks up each member by name
 * and hands the interpreter a delegate for it: a method redirection for the fields getter, and for
 * each of the three fields a boxed getter/setter pair plus a pair that reads and writes
 * interpreter stack slots directly. Register has to run on the AppDomain before script code uses
 * these members. Every accessor casts the passed object to SocketConnectEventArgs, so an object of
 * another type throws InvalidCastException.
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
    unsafe class AldaRix_Network_SocketConnectEventArgs_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on the type itself, so an inherited
            // field or method with the same name is not bound; Instance and Static together let
            // one flag find both kinds.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.Network.SocketConnectEventArgs);
            args = new Type[]{};
            // The property is looked up by its accessor name with an empty parameter list, which
            // is how a C# property read appears as a method.
            method = type.GetMethod("get_fields", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_fields_0);

            // The getter/setter pair works on boxed values, while CopyToStack/AssignFromStack move
            // the value straight between the field and an interpreter stack slot.
            field = type.GetField("bytesData", flag);
            app.RegisterCLRFieldGetter(field, get_bytesData_0);
            app.RegisterCLRFieldSetter(field, set_bytesData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_bytesData_0, AssignFromStack_bytesData_0);
            field = type.GetField("objectData", flag);
            app.RegisterCLRFieldGetter(field, get_objectData_1);
            app.RegisterCLRFieldSetter(field, set_objectData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_objectData_1, AssignFromStack_objectData_1);
            field = type.GetField("CmdID", flag);
            app.RegisterCLRFieldGetter(field, get_CmdID_2);
            app.RegisterCLRFieldSetter(field, set_CmdID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CmdID_2, AssignFromStack_CmdID_2);


        }


        /// <summary>
        /// Handles a read of the fields property: the only stack entry is the instance at esp-1,
        /// and the result overwrites that same slot, so the value ends up where the instance was.
        /// </summary>
        static StackObject* get_fields_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the stack entry into the host type expected here before the
            // cast.
            global::AldaRix.Network.SocketConnectEventArgs instance_of_this_method = (global::AldaRix.Network.SocketConnectEventArgs)typeof(global::AldaRix.Network.SocketConnectEventArgs).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before the result is pushed, because the same slot is
            // reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.fields;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_bytesData_0(ref object o)
        {
            return ((global::AldaRix.Network.SocketConnectEventArgs)o).bytesData;
        }

        /// <summary>
        /// Pushes the byte array as an object reference at __ret and returns the slot after it.
        /// </summary>
        static unsafe StackObject* CopyToStack_bytesData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            byte[] result_of_this_method = ((global::AldaRix.Network.SocketConnectEventArgs)o).bytesData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_bytesData_0(ref object o, object v)
        {
            ((global::AldaRix.Network.SocketConnectEventArgs)o).bytesData = (byte[])v;
        }

        static unsafe StackObject* AssignFromStack_bytesData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the new array from the slot the interpreter passes and returns that same
            // pointer.
            byte[] @bytesData = (byte[])typeof(byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.Network.SocketConnectEventArgs)o).bytesData = @bytesData;
            return ptr_of_this_method;
        }

        static object get_objectData_1(ref object o)
        {
            return ((global::AldaRix.Network.SocketConnectEventArgs)o).objectData;
        }

        static unsafe StackObject* CopyToStack_objectData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            object result_of_this_method = ((global::AldaRix.Network.SocketConnectEventArgs)o).objectData;
            // A value that is an adaptor wrapping a script object is pushed as the wrapped script
            // instance, so script code gets back its own type rather than the host-side adaptor.
            if(result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)result_of_this_method).ILInstance, true);
            }
            // The true flag keeps the value as an object reference, so a boxed number stored in
            // this object-typed field stays boxed on the script side.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }

        static void set_objectData_1(ref object o, object v)
        {
            ((global::AldaRix.Network.SocketConnectEventArgs)o).objectData = v;
        }

        static unsafe StackObject* AssignFromStack_objectData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            object @objectData = (object)typeof(object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.Network.SocketConnectEventArgs)o).objectData = @objectData;
            return ptr_of_this_method;
        }

        static object get_CmdID_2(ref object o)
        {
            return ((global::AldaRix.Network.SocketConnectEventArgs)o).CmdID;
        }

        static unsafe StackObject* CopyToStack_CmdID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result_of_this_method = ((global::AldaRix.Network.SocketConnectEventArgs)o).CmdID;
            // An int needs no managed-stack entry: it is written into the slot as an Integer
            // value, and the next free slot, __ret + 1, is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast accepts only a boxed int; a boxed long or any other numeric type
        /// throws InvalidCastException.
        /// </summary>
        static void set_CmdID_2(ref object o, object v)
        {
            ((global::AldaRix.Network.SocketConnectEventArgs)o).CmdID = (int)v;
        }

        static unsafe StackObject* AssignFromStack_CmdID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from the slot's Value with no object conversion, since
            // integer arguments sit in the slot itself.
            int @CmdID = ptr_of_this_method->Value;
            ((global::AldaRix.Network.SocketConnectEventArgs)o).CmdID = @CmdID;
            return ptr_of_this_method;
        }



    }
}
