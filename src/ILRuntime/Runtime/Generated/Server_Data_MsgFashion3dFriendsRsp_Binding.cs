/*
 * Gives ILRuntime script code direct access to the two public fields of
 * Server.Data.MsgFashion3dFriendsRsp. Register looks up each field and gives the AppDomain a boxed
 * getter and setter plus a pair of routines that move the value between the field and an
 * interpreter stack slot. OperCode travels as a raw int in the slot's Value, while friendList, a
 * List of FriendData, is carried through the managed object list that backs the stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3dFriendsRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Because GetField matches names case-sensitively, the lowercase "friendList" below
            // must match the field exactly, and DeclaredOnly also excludes inherited fields.
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3dFriendsRsp);

            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);
            field = type.GetField("friendList", flag);
            app.RegisterCLRFieldGetter(field, get_friendList_1);
            app.RegisterCLRFieldSetter(field, set_friendList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_friendList_1, AssignFromStack_friendList_1);


        }



        static object get_OperCode_0(ref object o)
        {
            return ((Server.Data.MsgFashion3dFriendsRsp)o).OperCode;
        }

        /// <summary>
        /// Writes OperCode into the slot as an Integer and returns __ret + 1, since one slot is
        /// consumed.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3dFriendsRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_OperCode_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3dFriendsRsp)o).OperCode = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int from the slot's Value and returns the pointer unchanged, because no extra
        /// slot is used.
        /// </summary>
        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OperCode = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3dFriendsRsp)o).OperCode = OperCode;
            return ptr_of_this_method;
        }



        static object get_friendList_1(ref object o)
        {
            return ((Server.Data.MsgFashion3dFriendsRsp)o).friendList;
        }

        /// <summary>
        /// The list is a reference, so it is pushed through __mStack by PushObject instead of being
        /// stored in the slot.
        /// </summary>
        static StackObject* CopyToStack_friendList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3dFriendsRsp)o).friendList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears the field, while an object that is not a List&lt;FriendData&gt; throws
        /// InvalidCastException.
        /// </summary>
        static void set_friendList_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3dFriendsRsp)o).friendList = (System.Collections.Generic.List<Server.Data.FriendData>)v;
        }

        /// <summary>
        /// Rebuilds the object from the slot with ToObject, checks it against
        /// List&lt;FriendData&gt; with CheckCLRTypes, then casts and assigns it.
        /// </summary>
        static StackObject* AssignFromStack_friendList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.FriendData> @friendList = (System.Collections.Generic.List<Server.Data.FriendData>)typeof(System.Collections.Generic.List<Server.Data.FriendData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion3dFriendsRsp)o).friendList = friendList;
            return ptr_of_this_method;
        }


    }
}
