/*
 * Exposes three public instance fields of Server.Data.SCEquipAdvance to interpreted code: the
 * Int64 main_dbid and the two Dictionary<long, double> fields ExcellenceDic_Wash and
 * ExcellenceDic. Register attaches a boxed getter and setter plus a stack-slot copy and assign
 * callback to each field on the AppDomain. No field here fits a single Int32 slot word, so every
 * stack callback goes through PushObject or through ToObject with CheckCLRTypes rather than
 * writing Value directly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCEquipAdvance_Binding
    {
        /// <summary>
        /// main_dbid's stack pair is declared at the end of the class but registered first. Each
        /// block pairs four callbacks with one FieldInfo found by exact name.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on SCEquipAdvance itself are found; an inherited field
            // would make GetField return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCEquipAdvance);
            field = type.GetField("main_dbid", flag);
            app.RegisterCLRFieldGetter(field, get_main_dbid_0);
            app.RegisterCLRFieldSetter(field, set_main_dbid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_main_dbid_0, AssignFromStack_main_dbid_0);
            field = type.GetField("ExcellenceDic_Wash", flag);
            app.RegisterCLRFieldGetter(field, get_ExcellenceDic_Wash_1);
            app.RegisterCLRFieldSetter(field, set_ExcellenceDic_Wash_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExcellenceDic_Wash_1, AssignFromStack_ExcellenceDic_Wash_1);
            field = type.GetField("ExcellenceDic", flag);
            app.RegisterCLRFieldGetter(field, get_ExcellenceDic_2);
            app.RegisterCLRFieldSetter(field, set_ExcellenceDic_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExcellenceDic_2, AssignFromStack_ExcellenceDic_2);

        }



        static object get_main_dbid_0(ref object o)
        {
            return ((global::Server.Data.SCEquipAdvance)o).main_dbid;
        }

        /// <summary>
        /// v must be a boxed Int64; a boxed Int32 is not widened and throws InvalidCastException.
        /// </summary>
        static void set_main_dbid_0(ref object o, object v)
        {
            ((global::Server.Data.SCEquipAdvance)o).main_dbid = (System.Int64)v;
        }

        /// <summary>
        /// Returns the dictionary reference itself, so entries changed through it change the
        /// message's own dictionary.
        /// </summary>
        static object get_ExcellenceDic_Wash_1(ref object o)
        {
            return ((global::Server.Data.SCEquipAdvance)o).ExcellenceDic_Wash;
        }

        /// <summary>
        /// The dictionary is a reference, so it goes through PushObject rather than into the slot's
        /// Value word. The pointer PushObject returns is the next free slot.
        /// </summary>
        static StackObject* CopyToStack_ExcellenceDic_Wash_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipAdvance)o).ExcellenceDic_Wash;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores the reference as given, so the caller and the message share one dictionary
        /// afterwards; null clears the field.
        /// </summary>
        static void set_ExcellenceDic_Wash_1(ref object o, object v)
        {
            ((global::Server.Data.SCEquipAdvance)o).ExcellenceDic_Wash = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)v;
        }

        static StackObject* AssignFromStack_ExcellenceDic_Wash_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object and CheckCLRTypes adjusts it toward
            // Dictionary<long, double>. An object of another type fails the cast with
            // InvalidCastException.
            System.Collections.Generic.Dictionary<System.Int64, System.Double> @ExcellenceDic_Wash = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCEquipAdvance)o).ExcellenceDic_Wash = ExcellenceDic_Wash;
            // The slot pointer comes back unchanged; this callback does not move past the slot it
            // read.
            return ptr_of_this_method;
        }

        /// <summary>
        /// ExcellenceDic has the same Dictionary&lt;long, double&gt; type as ExcellenceDic_Wash and
        /// the same four-callback handling, through its own callbacks numbered _2.
        /// </summary>
        static object get_ExcellenceDic_2(ref object o)
        {
            return ((global::Server.Data.SCEquipAdvance)o).ExcellenceDic;
        }

        static StackObject* CopyToStack_ExcellenceDic_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipAdvance)o).ExcellenceDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ExcellenceDic_2(ref object o, object v)
        {
            ((global::Server.Data.SCEquipAdvance)o).ExcellenceDic = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)v;
        }

        static StackObject* AssignFromStack_ExcellenceDic_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int64, System.Double> @ExcellenceDic = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCEquipAdvance)o).ExcellenceDic = ExcellenceDic;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Serves field 0 though declared last. The Int64 is boxed and handed to PushObject, since
        /// an Int32 Value word cannot hold values above 2,147,483,647.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_main_dbid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipAdvance)o).main_dbid;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_main_dbid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The (long) cast unboxes the CheckCLRTypes result, so anything but a boxed Int64
            // throws InvalidCastException.
            long @main_dbid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCEquipAdvance)o).main_dbid = @main_dbid;
            return ptr_of_this_method;
        }
    }
}
