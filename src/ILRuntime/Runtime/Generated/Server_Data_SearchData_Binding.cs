/*
 * Exposes Server.Data.SearchData to ILRuntime-interpreted code: its public fields type, pageIndex,
 * pageCount and list, and its parameterless constructor. Register hooks boxed and stack-slot
 * accessors for each field into the AppDomain. It also redirects the constructor to Ctor_0, so
 * interpreted code can create and fill SearchData instances without reflection. The three int
 * fields are read and written directly in a StackObject's Value. The list field goes through the
 * interpreter's object push and ToObject helpers. Register has to run before interpreted code uses
 * this type.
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
    unsafe class Server_Data_SearchData_Binding
    {
        /// <summary>
        /// Registration order does not matter between fields. Each one is looked up by its exact
        /// name, so renaming a field on SearchData means updating the string here too.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SearchData);
            field = type.GetField("type", flag);
            app.RegisterCLRFieldGetter(field, get_type_0);
            app.RegisterCLRFieldSetter(field, set_type_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_type_0, AssignFromStack_type_0);
            field = type.GetField("pageIndex", flag);
            app.RegisterCLRFieldGetter(field, get_pageIndex_1);
            app.RegisterCLRFieldSetter(field, set_pageIndex_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_pageIndex_1, AssignFromStack_pageIndex_1);
            field = type.GetField("pageCount", flag);
            app.RegisterCLRFieldGetter(field, get_pageCount_2);
            app.RegisterCLRFieldSetter(field, set_pageCount_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_pageCount_2, AssignFromStack_pageCount_2);
            field = type.GetField("list", flag);
            app.RegisterCLRFieldGetter(field, get_list_3);
            app.RegisterCLRFieldSetter(field, set_list_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_list_3, AssignFromStack_list_3);

            // An empty Type array asks GetConstructor for the parameterless constructor. The
            // redirection makes a `new SearchData()` in interpreted code call Ctor_0 instead of
            // invoking the constructor by reflection.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }



        static object get_type_0(ref object o)
        {
            return ((global::Server.Data.SearchData)o).type;
        }

        /// <summary>
        /// Puts the int in the slot tagged Integer and returns the slot after it, the new top of
        /// the stack.
        /// </summary>
        static StackObject* CopyToStack_type_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SearchData)o).type;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; any other boxed numeric type fails the unboxing cast.
        /// </summary>
        static void set_type_0(ref object o, object v)
        {
            ((global::Server.Data.SearchData)o).type = (System.Int32)v;
        }

        /// <summary>
        /// The incoming slot is taken to hold an Integer, so its Value is read as-is and stored in
        /// the field.
        /// </summary>
        static StackObject* AssignFromStack_type_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @type = ptr_of_this_method->Value;
            ((global::Server.Data.SearchData)o).type = @type;
            return ptr_of_this_method;
        }

        static object get_pageIndex_1(ref object o)
        {
            return ((global::Server.Data.SearchData)o).pageIndex;
        }

        static StackObject* CopyToStack_pageIndex_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SearchData)o).pageIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_pageIndex_1(ref object o, object v)
        {
            ((global::Server.Data.SearchData)o).pageIndex = (System.Int32)v;
        }

        static StackObject* AssignFromStack_pageIndex_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @pageIndex = ptr_of_this_method->Value;
            ((global::Server.Data.SearchData)o).pageIndex = @pageIndex;
            return ptr_of_this_method;
        }

        static object get_pageCount_2(ref object o)
        {
            return ((global::Server.Data.SearchData)o).pageCount;
        }

        static StackObject* CopyToStack_pageCount_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SearchData)o).pageCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_pageCount_2(ref object o, object v)
        {
            ((global::Server.Data.SearchData)o).pageCount = (System.Int32)v;
        }

        static StackObject* AssignFromStack_pageCount_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @pageCount = ptr_of_this_method->Value;
            ((global::Server.Data.SearchData)o).pageCount = @pageCount;
            return ptr_of_this_method;
        }

        static object get_list_3(ref object o)
        {
            return ((global::Server.Data.SearchData)o).list;
        }

        /// <summary>
        /// A List is a reference and cannot be held in the slot's numeric Value. PushObject is
        /// given __mStack so it can keep the object on the managed side and record the reference in
        /// the slot.
        /// </summary>
        static StackObject* CopyToStack_list_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SearchData)o).list;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is stored as null, and any object that is not a List&lt;SearchItem&gt; throws
        /// on the cast.
        /// </summary>
        static void set_list_3(ref object o, object v)
        {
            ((global::Server.Data.SearchData)o).list = (System.Collections.Generic.List<global::Server.Data.SearchItem>)v;
        }

        static StackObject* AssignFromStack_list_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object the slot refers to, and CheckCLRTypes brings it to the
            // CLR List<SearchItem> type before the cast and assignment.
            System.Collections.Generic.List<global::Server.Data.SearchItem> @list = (System.Collections.Generic.List<global::Server.Data.SearchItem>)typeof(System.Collections.Generic.List<global::Server.Data.SearchItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SearchData)o).list = @list;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Runs in place of the constructor when interpreted code creates a SearchData. There are
        /// no arguments to pop from the stack.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With zero arguments, subtracting 0 leaves the result slot at the current stack top,
            // where the new object will be pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.SearchData();

            // The new instance is pushed as an object reference, so it lands in __mStack and the
            // returned pointer is the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
