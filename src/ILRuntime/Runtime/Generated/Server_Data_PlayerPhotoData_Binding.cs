/*
 * Exposes three List<int> fields of the host type Server.Data.PlayerPhotoData to the ILRuntime
 * interpreter. Register looks up each field by name and gives the AppDomain four delegates per
 * field: a boxed getter and setter, and a CopyToStack and AssignFromStack pair. The stack pair
 * moves the list reference between the field and an interpreter stack slot by way of the managed
 * stack list __mStack. Every accessor first casts the incoming object to PlayerPhotoData, so
 * another object type throws InvalidCastException and a null one throws NullReferenceException at
 * the field access.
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
    unsafe class Server_Data_PlayerPhotoData_Binding
    {
        /// <summary>
        /// DeclaredOnly limits lookup to public members declared on PlayerPhotoData itself.
        /// GetField returns null for a name that does not match, and that null is what reaches the
        /// three registration calls.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.PlayerPhotoData);

            // The getter and setter pass the list as a plain object, while the binding pair works
            // on StackObject slots for interpreted code.
            field = type.GetField("GotPhotoList", flag);
            app.RegisterCLRFieldGetter(field, get_GotPhotoList_0);
            app.RegisterCLRFieldSetter(field, set_GotPhotoList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GotPhotoList_0, AssignFromStack_GotPhotoList_0);
            field = type.GetField("GotPhotoNumAwardList", flag);
            app.RegisterCLRFieldGetter(field, get_GotPhotoNumAwardList_1);
            app.RegisterCLRFieldSetter(field, set_GotPhotoNumAwardList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_GotPhotoNumAwardList_1, AssignFromStack_GotPhotoNumAwardList_1);
            field = type.GetField("GotLabelAwardList", flag);
            app.RegisterCLRFieldGetter(field, get_GotLabelAwardList_2);
            app.RegisterCLRFieldSetter(field, set_GotLabelAwardList_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_GotLabelAwardList_2, AssignFromStack_GotLabelAwardList_2);


        }



        static object get_GotPhotoList_0(ref object o)
        {
            return ((global::Server.Data.PlayerPhotoData)o).GotPhotoList;
        }
        /// <summary>
        /// The list is a reference, so PushObject puts it in __mStack, points the slot at __ret to
        /// it and returns the slot above as the new stack top. A null list is passed on to
        /// PushObject as null.
        /// </summary>
        static StackObject* CopyToStack_GotPhotoList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerPhotoData)o).GotPhotoList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast accepts null and any List&lt;int&gt;, but another object type throws
        /// InvalidCastException.
        /// </summary>
        static void set_GotPhotoList_0(ref object o, object v)
        {
            ((global::Server.Data.PlayerPhotoData)o).GotPhotoList = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// ToObject reads the reference the slot points to, and CheckCLRTypes adapts it to
        /// List&lt;int&gt; before the cast. The method returns the slot it read from rather than a
        /// new top.
        /// </summary>
        static StackObject* AssignFromStack_GotPhotoList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> v;            v = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PlayerPhotoData)o).GotPhotoList = v;
            return ptr_of_this_method;
            }

        /// <summary>
        /// GotPhotoNumAwardList follows the same four-delegate pattern as GotPhotoList with no
        /// differences.
        /// </summary>
        static object get_GotPhotoNumAwardList_1(ref object o)
        {
            return ((global::Server.Data.PlayerPhotoData)o).GotPhotoNumAwardList;
        }
        static StackObject* CopyToStack_GotPhotoNumAwardList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerPhotoData)o).GotPhotoNumAwardList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_GotPhotoNumAwardList_1(ref object o, object v)
        {
            ((global::Server.Data.PlayerPhotoData)o).GotPhotoNumAwardList = (System.Collections.Generic.List<System.Int32>)v;
        }
        static StackObject* AssignFromStack_GotPhotoNumAwardList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> v;            v = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PlayerPhotoData)o).GotPhotoNumAwardList = v;
            return ptr_of_this_method;
            }

        /// <summary>
        /// GotLabelAwardList repeats the GotPhotoList pattern too. Each of the three fields has its
        /// own copies of these methods, so a change to one does not reach the others.
        /// </summary>
        static object get_GotLabelAwardList_2(ref object o)
        {
            return ((global::Server.Data.PlayerPhotoData)o).GotLabelAwardList;
        }
        static StackObject* CopyToStack_GotLabelAwardList_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerPhotoData)o).GotLabelAwardList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_GotLabelAwardList_2(ref object o, object v)
        {
            ((global::Server.Data.PlayerPhotoData)o).GotLabelAwardList = (System.Collections.Generic.List<System.Int32>)v;
        }
        static StackObject* AssignFromStack_GotLabelAwardList_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> v;            v = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PlayerPhotoData)o).GotLabelAwardList = v;
            return ptr_of_this_method;
            }



    }
}
