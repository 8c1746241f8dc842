/*
 * Binds the three Int32 fields of Server.Data.GoodsDataCostConfig (itemCount, itemId and itemBind)
 * into an ILRuntime AppDomain, so interpreted code can get and set them through compiled
 * accessors. Register looks up each public field and registers a boxed getter and setter, plus a
 * pair of delegates that copy the value to and from the stack. Because the fields are integers,
 * that stack pair reads and writes the raw StackObject slot directly. It does not go through the
 * managed object list that the reference-typed bindings use.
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
    unsafe class Server_Data_GoodsDataCostConfig_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.GoodsDataCostConfig);

            field = type.GetField("itemCount", flag);
            app.RegisterCLRFieldGetter(field, get_itemCount_0);
            app.RegisterCLRFieldSetter(field, set_itemCount_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_itemCount_0, AssignFromStack_itemCount_0);
            field = type.GetField("itemId", flag);
            app.RegisterCLRFieldGetter(field, get_itemId_1);
            app.RegisterCLRFieldSetter(field, set_itemId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_itemId_1, AssignFromStack_itemId_1);
            field = type.GetField("itemBind", flag);
            app.RegisterCLRFieldGetter(field, get_itemBind_2);
            app.RegisterCLRFieldSetter(field, set_itemBind_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_itemBind_2, AssignFromStack_itemBind_2);
        }



        /// <summary>
        /// Returns the int boxed as an object, so the caller receives a separate boxed copy rather
        /// than a link to the field.
        /// </summary>
        static object get_itemCount_0(ref object o)
        {
            return ((global::Server.Data.GoodsDataCostConfig)o).itemCount;
        }

        static StackObject* CopyToStack_itemCount_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.GoodsDataCostConfig)o).itemCount;
            // Tagging the slot as Integer and storing the value inline avoids creating any managed
            // object. Returning __ret + 1 hands back the next free slot; for example, a write at
            // slot p leaves the stack top at p + 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs exactly a boxed Int32. A boxed long or short throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_itemCount_0(ref object o, object v)
        {
            ((global::Server.Data.GoodsDataCostConfig)o).itemCount = (System.Int32)v;
        }

        static StackObject* AssignFromStack_itemCount_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read straight from the slot without checking ObjectType, so the slot must
            // already hold an int.
            System.Int32 @itemCount = (int)ptr_of_this_method->Value;

            ((global::Server.Data.GoodsDataCostConfig)o).itemCount = @itemCount;
            // As in the reference-typed bindings, the slot pointer comes back unchanged.
            return ptr_of_this_method;
        }

        static object get_itemId_1(ref object o)
        {
            return ((global::Server.Data.GoodsDataCostConfig)o).itemId;
        }

        static StackObject* CopyToStack_itemId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.GoodsDataCostConfig)o).itemId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_itemId_1(ref object o, object v)
        {
            ((global::Server.Data.GoodsDataCostConfig)o).itemId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_itemId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // itemId uses the same unchecked inline read as itemCount.
            System.Int32 @itemId = (int)ptr_of_this_method->Value;

            ((global::Server.Data.GoodsDataCostConfig)o).itemId = @itemId;
            return ptr_of_this_method;
        }

        static object get_itemBind_2(ref object o)
        {
            return ((global::Server.Data.GoodsDataCostConfig)o).itemBind;
        }

        static StackObject* CopyToStack_itemBind_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.GoodsDataCostConfig)o).itemBind;
            // itemBind follows the same inline-integer path as itemCount and itemId, so it needs
            // no object-list entry.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_itemBind_2(ref object o, object v)
        {
            ((global::Server.Data.GoodsDataCostConfig)o).itemBind = (System.Int32)v;
        }

        static StackObject* AssignFromStack_itemBind_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The unchecked raw read applies here too: the value on the stack has to be an int
            // already.
            System.Int32 @itemBind = (int)ptr_of_this_method->Value;

            ((global::Server.Data.GoodsDataCostConfig)o).itemBind = @itemBind;
            return ptr_of_this_method;
        }



    }
}
