/*
 * Maps ten static methods of FriendHotfixGameInterface to stack-based handlers, so interpreted
 * code calls the native versions directly. Register resolves each method by name plus its exact
 * parameter type list and pairs it with the handler whose suffix numbers the registration.
 * Arguments were pushed left to right, so each handler reads them from __esp minus 1 (the last
 * argument) downward to __esp minus N (the first). It frees every slot it read, then calls the
 * method. Handlers for value-returning methods write the result into the first argument's slot;
 * void handlers return that slot unchanged, which pops all arguments.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_FriendHotfixGameInterface_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is the member kind that matters here, because every handler calls its target
            // through the type name.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FriendHotfixGameInterface);
            args = new Type[]{};
            method = type.GetMethod("GetGroupMemberMaxSize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGroupMemberMaxSize_0);
            // Overloads are chosen by exact types. A method whose parameter list differs in type
            // or order from this array does not match the lookup.
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("IsFriend", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsFriend_1);
            // SendFriendAddFriend and SendFriendAddBalck share the signature (Int64, Int32,
            // String). Each name is looked up separately, so the identical arrays do not clash.
            args = new Type[]{typeof(System.Int64), typeof(System.Int32), typeof(System.String)};
            method = type.GetMethod("SendFriendAddFriend", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendFriendAddFriend_2);
            // FriendOpType is referenced without a namespace and resolves to the global type of
            // that name, as the handlers make explicit with global::.
            args = new Type[]{typeof(System.String), typeof(System.Int64), typeof(System.Int32), typeof(System.String), typeof(FriendOpType)};
            method = type.GetMethod("RemoveFriendLogic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RemoveFriendLogic_3);
            // The Action<Boolean> parameter lets the hotfix side pass a callback. It reaches the
            // native method as whatever delegate object the stack slot resolves to.
            args = new Type[]{typeof(AldaRix.GameLogic.RoleInfoData), typeof(System.Action<System.Boolean>)};
            method = type.GetMethod("RunPrivateChatLogic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RunPrivateChatLogic_4);
            args = new Type[]{typeof(System.Int64), typeof(System.Int32), typeof(System.String)};
            method = type.GetMethod("SendFriendAddBalck", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendFriendAddBalck_5);
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("SendFriendSendGift", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendFriendSendGift_6);
            args = new Type[]{typeof(System.Int64), typeof(System.Int32), typeof(System.String), typeof(FriendOpType)};
            method = type.GetMethod("SendFriendDeleteFriend", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendFriendDeleteFriend_7);
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("GetIsInBlackList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetIsInBlackList_8);
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("GetIsInFriendEnemyList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetIsInFriendEnemyList_9);


        }


        static StackObject* GetGroupMemberMaxSize_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // No arguments means the result goes into a new slot at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.FriendHotfixGameInterface.GetGroupMemberMaxSize();
            // The int result is written inline and the slot is tagged Integer instead of going
            // through PushObject. Returning __ret + 1 records one pushed value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* RunPrivateChatLogic_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two arguments: info at __esp-2 and onClose at __esp-1. The method is void, so
            // returning this slot pops both.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The delegate is read and its slot freed first, because it is the last argument and
            // sits on top.
            System.Action<System.Boolean> @onClose = (System.Action<System.Boolean>)typeof(System.Action<System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The cast throws InvalidCastException if the slot holds an object of a different
            // type. A null object passes through as null.
            AldaRix.GameLogic.RoleInfoData @info = (AldaRix.GameLogic.RoleInfoData)typeof(AldaRix.GameLogic.RoleInfoData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            AldaRix.GameLogic.FriendHotfixGameInterface.RunPrivateChatLogic(@info, @onClose);

            return __ret;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* IsFriend_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // One argument, so the result replaces the roleID slot and the stack size is
            // unchanged.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The long is boxed by ToObject and converted back by CheckCLRTypes before the cast.
            // Unboxing to long requires the value to arrive as a boxed Int64.
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.FriendHotfixGameInterface.IsFriend(@roleID);
            // PushObject picks the slot layout from the runtime type of the result and returns the
            // next free slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* SendFriendAddFriend_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Three arguments in call order (roleID, serverId, roleName) occupy __esp-3, __esp-2
            // and __esp-1. The handler reads them top down and returns __esp-3, which pops all
            // three.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @m_nRoleName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @m_serverId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            long @m_nRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals are passed in declaration order, the reverse of the order they were read,
            // so the stack layout maps back to the original call.
            global::AldaRix.GameLogic.FriendHotfixGameInterface.SendFriendAddFriend(@m_nRoleID, @m_serverId, @m_nRoleName);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* RemoveFriendLogic_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Five arguments: title at __esp-5, then roleID, serverId, roleName, and opType at
            // __esp-1 on top. The method is void, so __esp-5 becomes the new top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The enum argument is converted back to FriendOpType with CheckCLRTypes before the
            // cast.
            global::FriendOpType @opType = (global::FriendOpType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::FriendOpType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @m_nRoleName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @m_serverId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            long @m_nRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            string @title = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call order (title, roleID, serverId, roleName, opType) mirrors the reads from
            // __esp-5 up to __esp-1.
            global::AldaRix.GameLogic.FriendHotfixGameInterface.RemoveFriendLogic(@title, @m_nRoleID, @m_serverId, @m_nRoleName, @opType);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* SendFriendAddBalck_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Same three-slot layout as SendFriendAddFriend_2: roleID at __esp-3, serverId at
            // __esp-2, roleName on top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @m_nRoleName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @m_serverId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            long @m_nRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.FriendHotfixGameInterface.SendFriendAddBalck(@m_nRoleID, @m_serverId, @m_nRoleName);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* SendFriendSendGift_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // One long argument and a void method, so returning __esp-1 removes just that
            // argument.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @FriendRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.FriendHotfixGameInterface.SendFriendSendGift(@FriendRoleID);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* SendFriendDeleteFriend_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Four arguments: roleID at __esp-4, serverId at __esp-3, roleName at __esp-2, and
            // operType on top. All four are popped on return.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::FriendOpType @operType = (global::FriendOpType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::FriendOpType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @m_nRoleName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @m_serverId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            long @m_nRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Argument order here matches the Int64, Int32, String, FriendOpType array registered
            // for SendFriendDeleteFriend.
            global::AldaRix.GameLogic.FriendHotfixGameInterface.SendFriendDeleteFriend(@m_nRoleID, @m_serverId, @m_nRoleName, @operType);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetIsInBlackList_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // A single roleId argument is consumed and the result reuses its slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The returned value is not converted here. PushObject stores it according to its
            // runtime type.
            var result_of_this_method = global::AldaRix.GameLogic.FriendHotfixGameInterface.GetIsInBlackList(@roleId);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetIsInFriendEnemyList_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Same layout as GetIsInBlackList_8: one long in, one value out, in the same slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.FriendHotfixGameInterface.GetIsInFriendEnemyList(@roleId);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
