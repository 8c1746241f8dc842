/*
 * Lets scripts run by the ILRuntime interpreter read and write the five public fields of
 * Server.Data.NotifyMsgWithGoodsData, and call its text getter, without going through reflection.
 * Register looks up each field and gives the AppDomain four delegates per field: a boxed getter
 * and setter for object-level access, and a CopyToStack/AssignFromStack pair that moves the value
 * between the object and an interpreter stack slot. The int fields travel as raw Integer slots,
 * while the list and the string go through the managed object stack. Register must run on an
 * AppDomain before that domain can use any of these handlers.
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
    unsafe class Server_Data_NotifyMsgWithGoodsData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Public means each name must match a public field declared on
            // NotifyMsgWithGoodsData itself, because GetField will not search base types.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.NotifyMsgWithGoodsData);
            field = type.GetField("index", flag);
            app.RegisterCLRFieldGetter(field, get_index_0);
            app.RegisterCLRFieldSetter(field, set_index_0);
            // CopyToStack serves reads and AssignFromStack serves writes made directly on
            // interpreter stack slots. They complement the boxed getter and setter registered just
            // above.
            app.RegisterCLRFieldBinding(field, CopyToStack_index_0, AssignFromStack_index_0);
            field = type.GetField("priority", flag);
            app.RegisterCLRFieldGetter(field, get_priority_1);
            app.RegisterCLRFieldSetter(field, set_priority_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_priority_1, AssignFromStack_priority_1);
            field = type.GetField("goodsDataList", flag);
            app.RegisterCLRFieldGetter(field, get_goodsDataList_2);
            app.RegisterCLRFieldSetter(field, set_goodsDataList_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_goodsDataList_2, AssignFromStack_goodsDataList_2);
            field = type.GetField("serverID", flag);
            app.RegisterCLRFieldGetter(field, get_serverID_3);
            app.RegisterCLRFieldSetter(field, set_serverID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_serverID_3, AssignFromStack_serverID_3);
            field = type.GetField("param1", flag);
            app.RegisterCLRFieldGetter(field, get_param1_4);
            app.RegisterCLRFieldSetter(field, set_param1_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_param1_4, AssignFromStack_param1_4);


            // The empty type array selects the parameterless get_text, which is the getter of the
            // text property. Calls to it are redirected to get_text_0 instead of being invoked
            // through reflection.
            args = new Type[]{};
            method = type.GetMethod("get_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_text_0);

        }


        /// <summary>
        /// Handles a call to the text getter. The instance occupies the slot just below __esp, and
        /// __ret points at that same slot, so the returned text replaces the instance. For example,
        /// with __esp at slot 5, the instance is read from slot 4 and freed, and the text is pushed
        /// into slot 4.
        /// </summary>
        static StackObject* get_text_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.NotifyMsgWithGoodsData instance_of_this_method = (global::Server.Data.NotifyMsgWithGoodsData)typeof(global::Server.Data.NotifyMsgWithGoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before the result is pushed, because the push reuses
            // that slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.text;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Returns the int boxed, for callers of the object-level getter registered in Register.
        /// </summary>
        static object get_index_0(ref object o)
        {
            return ((global::Server.Data.NotifyMsgWithGoodsData)o).index;
        }

        /// <summary>
        /// Writes the int straight into the slot at __ret, tags it Integer and returns the next
        /// free slot. With index 7 and __ret at slot 3, slot 3 becomes Integer 7 and slot 4 is
        /// returned.
        /// </summary>
        static StackObject* CopyToStack_index_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NotifyMsgWithGoodsData)o).index;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires v to be a boxed Int32. A boxed value of any other type, such
        /// as a long, throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_index_0(ref object o, object v)
        {
            ((global::Server.Data.NotifyMsgWithGoodsData)o).index = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's Value as the int and stores it on the object. The pointer comes back
        /// unchanged, so this method does not move the stack.
        /// </summary>
        static StackObject* AssignFromStack_index_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @index = ptr_of_this_method->Value;
            ((global::Server.Data.NotifyMsgWithGoodsData)o).index = index;
            return ptr_of_this_method;
        }

        static object get_priority_1(ref object o)
        {
            return ((global::Server.Data.NotifyMsgWithGoodsData)o).priority;
        }

        static StackObject* CopyToStack_priority_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NotifyMsgWithGoodsData)o).priority;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_priority_1(ref object o, object v)
        {
            ((global::Server.Data.NotifyMsgWithGoodsData)o).priority = (System.Int32)v;
        }

        static StackObject* AssignFromStack_priority_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @priority = ptr_of_this_method->Value;
            ((global::Server.Data.NotifyMsgWithGoodsData)o).priority = priority;
            return ptr_of_this_method;
        }

        static object get_goodsDataList_2(ref object o)
        {
            return ((global::Server.Data.NotifyMsgWithGoodsData)o).goodsDataList;
        }

        /// <summary>
        /// The list is a reference and cannot be held in the slot's Value, so PushObject stores it
        /// on the managed stack __mStack and the slot refers to it there.
        /// </summary>
        static StackObject* CopyToStack_goodsDataList_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NotifyMsgWithGoodsData)o).goodsDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_goodsDataList_2(ref object o, object v)
        {
            ((global::Server.Data.NotifyMsgWithGoodsData)o).goodsDataList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)v;
        }

        static StackObject* AssignFromStack_goodsDataList_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, fetching it from __mStack when the slot
            // refers there. CheckCLRTypes then converts it to the CLR List type before the cast.
            System.Collections.Generic.List<global::Server.Data.GoodsData> @goodsDataList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NotifyMsgWithGoodsData)o).goodsDataList = goodsDataList;
            return ptr_of_this_method;
        }

        static object get_serverID_3(ref object o)
        {
            return ((global::Server.Data.NotifyMsgWithGoodsData)o).serverID;
        }

        /// <summary>
        /// serverID uses the same raw Integer slot layout as index and priority.
        /// </summary>
        static StackObject* CopyToStack_serverID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NotifyMsgWithGoodsData)o).serverID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_serverID_3(ref object o, object v)
        {
            ((global::Server.Data.NotifyMsgWithGoodsData)o).serverID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_serverID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @serverID = ptr_of_this_method->Value;
            ((global::Server.Data.NotifyMsgWithGoodsData)o).serverID = serverID;
            return ptr_of_this_method;
        }

        static object get_param1_4(ref object o)
        {
            return ((global::Server.Data.NotifyMsgWithGoodsData)o).param1;
        }

        /// <summary>
        /// param1 is a string, so like goodsDataList it is pushed through __mStack rather than
        /// stored in the slot.
        /// </summary>
        static StackObject* CopyToStack_param1_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NotifyMsgWithGoodsData)o).param1;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_param1_4(ref object o, object v)
        {
            ((global::Server.Data.NotifyMsgWithGoodsData)o).param1 = (System.String)v;
        }

        static StackObject* AssignFromStack_param1_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Read back the same way as goodsDataList, with CheckCLRTypes targeting System.String.
            System.String @param1 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NotifyMsgWithGoodsData)o).param1 = param1;
            return ptr_of_this_method;
        }



    }
}
