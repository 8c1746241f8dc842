/*
 * Lets ILRuntime-interpreted code use Server.Data.MsgFashion3dSuitColorReq natively. Its int field
 * SuitId and its List<MsgF3dSuitColorItem> field ItemList each get a boxed getter and setter plus
 * a pair of stack handlers, and its public parameterless constructor is redirected to Ctor_0.
 * SuitId moves as an Integer slot value. ItemList is a reference, so it is kept in the managed
 * object list __mStack and only located through the slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3dSuitColorReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3dSuitColorReq);

            field = type.GetField("SuitId", flag);
            app.RegisterCLRFieldGetter(field, get_SuitId_0);
            app.RegisterCLRFieldSetter(field, set_SuitId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SuitId_0, AssignFromStack_SuitId_0);

            // ItemList is registered with the same four delegates as SuitId, but its stack
            // handlers take the object path.
            field = type.GetField("ItemList", flag);
            app.RegisterCLRFieldGetter(field, get_ItemList_1);
            app.RegisterCLRFieldSetter(field, set_ItemList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ItemList_1, AssignFromStack_ItemList_1);


            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }



        static object get_SuitId_0(ref object o)
        {
            return ((Server.Data.MsgFashion3dSuitColorReq)o).SuitId;
        }

        static StackObject* CopyToStack_SuitId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3dSuitColorReq)o).SuitId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Example: with SuitId 8 the slot becomes Integer 8 and the returned pointer is one
            // slot higher.
            return __ret + 1;
        }

        static void set_SuitId_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3dSuitColorReq)o).SuitId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SuitId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SuitId = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3dSuitColorReq)o).SuitId = @SuitId;
            return ptr_of_this_method;
        }

        static object get_ItemList_1(ref object o)
        {
            return ((Server.Data.MsgFashion3dSuitColorReq)o).ItemList;
        }

        static StackObject* CopyToStack_ItemList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3dSuitColorReq)o).ItemList;
            // PushObject records the list in __mStack and returns the slot after the one it
            // filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a List&lt;MsgF3dSuitColorItem&gt; or null; a list of any other element type
        /// throws InvalidCastException.
        /// </summary>
        static void set_ItemList_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3dSuitColorReq)o).ItemList = (System.Collections.Generic.List<Server.Data.MsgF3dSuitColorItem>)v;
        }

        static StackObject* AssignFromStack_ItemList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the list through __mStack, CheckCLRTypes adjusts it for the
            // declared list type, and the cast then enforces that type.
            System.Collections.Generic.List<Server.Data.MsgF3dSuitColorItem> @ItemList = (System.Collections.Generic.List<Server.Data.MsgF3dSuitColorItem>)typeof(System.Collections.Generic.List<Server.Data.MsgF3dSuitColorItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion3dSuitColorReq)o).ItemList = @ItemList;
            return ptr_of_this_method;
        }



        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // There are no constructor arguments, so nothing is popped and the new request lands
            // at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.MsgFashion3dSuitColorReq();
            // Leaves exactly one value, the new request, on the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
