/*
 * Exposes five fields of one CLR type to interpreted code: a bool, a uint, a reference to another
 * bound type and two ulongs. Register gives each field a boxed getter and setter pair and a stack
 * pair for direct copies. The stack pair stores each value in the slot form the interpreter
 * expects. The bool and the uint are written by hand as Integer slots, while the object and the
 * two ulongs go through PushObject and CheckCLRTypes. Register must run on the AppDomain before
 * script code reads or writes these fields.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameFramework_TMCDNTaskInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.TMCDNTaskInfo);

            // GetField with the flags above finds only public fields declared on this type itself,
            // so each name must match a field declared here exactly.
            field = type.GetField("isDownloaded", flag);
            app.RegisterCLRFieldGetter(field, get_isDownloaded_0);
            app.RegisterCLRFieldSetter(field, set_isDownloaded_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_isDownloaded_0, AssignFromStack_isDownloaded_0);
            field = type.GetField("downloadPriority", flag);
            app.RegisterCLRFieldGetter(field, get_downloadPriority_1);
            app.RegisterCLRFieldSetter(field, set_downloadPriority_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_downloadPriority_1, AssignFromStack_downloadPriority_1);
            field = type.GetField("resInfo", flag);
            app.RegisterCLRFieldGetter(field, get_resInfo_2);
            app.RegisterCLRFieldSetter(field, set_resInfo_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_resInfo_2, AssignFromStack_resInfo_2);
            field = type.GetField("downloadedSize", flag);
            app.RegisterCLRFieldGetter(field, get_downloadedSize_3);
            app.RegisterCLRFieldSetter(field, set_downloadedSize_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_downloadedSize_3, AssignFromStack_downloadedSize_3);
            field = type.GetField("totalSize", flag);
            app.RegisterCLRFieldGetter(field, get_totalSize_4);
            app.RegisterCLRFieldSetter(field, set_totalSize_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_totalSize_4, AssignFromStack_totalSize_4);
        }



        static object get_isDownloaded_0(ref object o)
        {
            return ((AldaRix.GameFramework.TMCDNTaskInfo)o).isDownloaded;
        }

        static StackObject* CopyToStack_isDownloaded_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.TMCDNTaskInfo)o).isDownloaded;
            // The bool is stored as an Integer slot holding 1 for true and 0 for false, and
            // returning __ret + 1 marks one slot as pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed bool exactly: a boxed int 1 throws InvalidCastException, and a
        /// null v throws NullReferenceException.
        /// </summary>
        static void set_isDownloaded_0(ref object o, object v)
        {
            ((AldaRix.GameFramework.TMCDNTaskInfo)o).isDownloaded = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isDownloaded_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only exactly 1 reads as true, so a slot Value of 2 or -1 becomes false; writers must
            // encode true as 1, as CopyToStack above does.
            System.Boolean @isDownloaded = ptr_of_this_method->Value == 1;
            ((AldaRix.GameFramework.TMCDNTaskInfo)o).isDownloaded = @isDownloaded;
            return ptr_of_this_method;
        }

        static object get_downloadPriority_1(ref object o)
        {
            return ((AldaRix.GameFramework.TMCDNTaskInfo)o).downloadPriority;
        }

        static StackObject* CopyToStack_downloadPriority_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.TMCDNTaskInfo)o).downloadPriority;
            __ret->ObjectType = ObjectTypes.Integer;
            // The uint is kept bit for bit in the int Value. In an unchecked context 4294967295
            // becomes -1, and the (uint) cast in AssignFromStack turns -1 back into 4294967295, so
            // the round trip loses nothing.
            __ret->Value = (int)result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed UInt32 exactly, so a boxed int throws InvalidCastException even
        /// when its value would fit.
        /// </summary>
        static void set_downloadPriority_1(ref object o, object v)
        {
            ((AldaRix.GameFramework.TMCDNTaskInfo)o).downloadPriority = (System.UInt32)v;
        }

        static StackObject* AssignFromStack_downloadPriority_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.UInt32 @downloadPriority = (uint)ptr_of_this_method->Value;
            ((AldaRix.GameFramework.TMCDNTaskInfo)o).downloadPriority = @downloadPriority;
            return ptr_of_this_method;
        }

        static object get_resInfo_2(ref object o)
        {
            return ((AldaRix.GameFramework.TMCDNTaskInfo)o).resInfo;
        }

        static StackObject* CopyToStack_resInfo_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.TMCDNTaskInfo)o).resInfo;
            // The reference is handed to PushObject the same way the string fields of the bound
            // type are.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_resInfo_2(ref object o, object v)
        {
            ((AldaRix.GameFramework.TMCDNTaskInfo)o).resInfo = (AldaRix.GameFramework.TMCDNResInfo)v;
        }

        static StackObject* AssignFromStack_resInfo_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the slot's object to the CLR form of the field type, and the
            // cast throws InvalidCastException if it is anything else.
            AldaRix.GameFramework.TMCDNResInfo @resInfo = (AldaRix.GameFramework.TMCDNResInfo)typeof(AldaRix.GameFramework.TMCDNResInfo).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.TMCDNTaskInfo)o).resInfo = @resInfo;
            return ptr_of_this_method;
        }

        static object get_downloadedSize_3(ref object o)
        {
            return ((AldaRix.GameFramework.TMCDNTaskInfo)o).downloadedSize;
        }

        /// <summary>
        /// Unboxing needs a boxed UInt64, so a boxed long or int throws InvalidCastException; the
        /// totalSize setter below has the same rule.
        /// </summary>
        static void set_downloadedSize_3(ref object o, object v)
        {
            ((AldaRix.GameFramework.TMCDNTaskInfo)o).downloadedSize = (System.UInt64)v;
        }

        static object get_totalSize_4(ref object o)
        {
            return ((AldaRix.GameFramework.TMCDNTaskInfo)o).totalSize;
        }

        static void set_totalSize_4(ref object o, object v)
        {
            ((AldaRix.GameFramework.TMCDNTaskInfo)o).totalSize = (System.UInt64)v;
        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_downloadedSize_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameFramework.TMCDNTaskInfo)o).downloadedSize;
            // Unlike the bool and uint fields, the ulong is not written into the slot by hand but
            // boxed and handed to PushObject, which writes it at __ret and returns the next slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_downloadedSize_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes with typeof(ulong) converts the object read from the slot to ulong, so
            // the unboxing cast that follows receives a boxed ulong.
            ulong @downloadedSize = (ulong)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ulong), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameFramework.TMCDNTaskInfo)o).downloadedSize = @downloadedSize;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_totalSize_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // totalSize uses the same PushObject and CheckCLRTypes pattern as downloadedSize.
            var result_of_this_method = ((global::AldaRix.GameFramework.TMCDNTaskInfo)o).totalSize;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_totalSize_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ulong @totalSize = (ulong)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ulong), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameFramework.TMCDNTaskInfo)o).totalSize = @totalSize;
            return ptr_of_this_method;
        }
    }
}
