/*
 * Binds Server.Data.CSFashion3DSplit for ILRuntime scripts: its public int field Fashion3dID, its
 * public long field roleId and its parameterless constructor. Register finds each field by
 * reflection and registers a boxed getter and setter and a CopyToStack/AssignFromStack pair. The
 * two fields travel differently on the interpreter stack. Fashion3dID is written straight into an
 * Integer slot's Value. roleId goes out through PushObject and comes back through
 * StackObject.ToObject and CheckCLRTypes. Ctor_0 builds the object natively and pushes it.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_CSFashion3DSplit_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Matches public instance or static fields declared on CSFashion3DSplit itself. Fields
            // inherited from a base type are not found under these names.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFashion3DSplit);
            field = type.GetField("Fashion3dID", flag);
            app.RegisterCLRFieldGetter(field, get_Fashion3dID_0);
            app.RegisterCLRFieldSetter(field, set_Fashion3dID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion3dID_0, AssignFromStack_Fashion3dID_0);
            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_1);
            app.RegisterCLRFieldSetter(field, set_roleId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_1, AssignFromStack_roleId_1);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_Fashion3dID_0(ref object o)
        {
            return ((Server.Data.CSFashion3DSplit)o).Fashion3dID;
        }
        /// <summary>
        /// Fills one Integer slot and returns __ret + 1, so exactly one slot is pushed for the int.
        /// </summary>
        static StackObject* CopyToStack_Fashion3dID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFashion3DSplit)o).Fashion3dID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Fashion3dID_0(ref object o, object v)
        {
            ((Server.Data.CSFashion3DSplit)o).Fashion3dID = (System.Int32)v;
        }
        /// <summary>
        /// The int is read from Value without checking the slot's ObjectType. The pointer is
        /// returned unchanged for the caller.
        /// </summary>
        static StackObject* AssignFromStack_Fashion3dID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Fashion3dID = (System.Int32)ptr_of_this_method->Value;
            ((Server.Data.CSFashion3DSplit)o).Fashion3dID = Fashion3dID;
            return ptr_of_this_method;
        }

        static object get_roleId_1(ref object o)
        {
            return ((Server.Data.CSFashion3DSplit)o).roleId;
        }
        /// <summary>
        /// Unboxes as Int64, so a boxed int like 7 throws InvalidCastException instead of becoming
        /// 7L.
        /// </summary>
        static void set_roleId_1(ref object o, object v)
        {
            ((Server.Data.CSFashion3DSplit)o).roleId = (System.Int64)v;
        }

        /// <summary>
        /// No arguments: Minus(__esp, 0) leaves __ret at __esp, where the new object is pushed.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.CSFashion3DSplit();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSFashion3DSplit)o).roleId;
            // Hands the long to PushObject, which lays it out on the stack and returns the slot
            // after it.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot back to an object, lets CheckCLRTypes coerce it to long, then
            // unboxes. The pointer comes back unchanged for the caller.
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSFashion3DSplit)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
