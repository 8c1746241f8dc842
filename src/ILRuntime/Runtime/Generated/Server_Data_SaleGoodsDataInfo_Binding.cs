/*
 * Binds Server.Data.SaleGoodsDataInfo for ILRuntime-interpreted code. The int field count and the
 * long field dbid each get a boxed getter and setter plus a stack copy and stack assign method.
 * The public parameterless constructor is redirected to Ctor_0, so an interpreted construction of
 * this type builds the host object directly and pushes it onto the interpreter stack. Register is
 * what installs both the field bindings and the redirection on the given AppDomain.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SaleGoodsDataInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::Server.Data.SaleGoodsDataInfo);
            field = type.GetField("count", flag);
            app.RegisterCLRFieldGetter(field, get_count_0);
            app.RegisterCLRFieldSetter(field, set_count_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_count_0, AssignFromStack_count_0);
            field = type.GetField("dbid", flag);
            app.RegisterCLRFieldGetter(field, get_dbid_1);
            app.RegisterCLRFieldSetter(field, set_dbid_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_dbid_1, AssignFromStack_dbid_1);


            // An empty Type array selects the constructor with no parameters. Because the flags
            // include Public and Instance, only a public instance constructor matches; otherwise
            // GetConstructor returns null.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_count_0(ref object o)
        {
            return ((global::Server.Data.SaleGoodsDataInfo)o).count;
        }
        static StackObject* CopyToStack_count_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SaleGoodsDataInfo)o).count;
            // count is an int, so it goes straight into the slot. For a count of 4, the slot holds
            // 4 as Integer, and __ret + 1 is the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast requires v to be a boxed int.
        /// </summary>
        static void set_count_0(ref object o, object v)
        {
            ((global::Server.Data.SaleGoodsDataInfo)o).count = (System.Int32)v;
        }
        static StackObject* AssignFromStack_count_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int directly from Value and returns the pointer unchanged after writing
            // the field.
            System.Int32 @count = ptr_of_this_method->Value;
            ((global::Server.Data.SaleGoodsDataInfo)o).count = @count;
            return ptr_of_this_method;
        }

        static object get_dbid_1(ref object o)
        {
            return ((global::Server.Data.SaleGoodsDataInfo)o).dbid;
        }
        /// <summary>
        /// Requires a boxed long; a boxed int throws even if its value is small.
        /// </summary>
        static void set_dbid_1(ref object o, object v)
        {
            ((global::Server.Data.SaleGoodsDataInfo)o).dbid = (System.Int64)v;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The constructor takes no arguments, so stepping back 0 slots leaves the result slot
            // at __esp itself. A two-argument constructor would step back two slots so that the
            // new object overwrites its arguments.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.SaleGoodsDataInfo();

            // PushObject places the new object in that slot and returns the pointer the
            // interpreter continues from.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_dbid_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // dbid is a long, which the int-sized Value cannot hold by itself, so it is pushed
            // through PushObject.
            var result_of_this_method = ((global::Server.Data.SaleGoodsDataInfo)o).dbid;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_dbid_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot back, and CheckCLRTypes fits it to long before the cast. The
            // cast throws if the result is not a boxed long.
            long @dbid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SaleGoodsDataInfo)o).dbid = @dbid;
            return ptr_of_this_method;
        }
    }
}
