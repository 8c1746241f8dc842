/*
 * Lets ILRuntime-interpreted script code call the native ChatItem class directly, covering its
 * constructor, RefreshHeadInfo, GetchatMsg and the HasTimeUP field. Register must run on the
 * AppDomain before any script touches these members. Each redirection reads its arguments off the
 * interpreter stack: the last argument sits at __esp-1, and earlier ones, then the instance, lie
 * further down. It frees each slot after reading it, calls the real member, and writes any result
 * into the lowest consumed slot.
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
    unsafe partial class AldaRix_GameLogic_ChatItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookups match only public static or instance members declared on ChatItem itself, so
            // inherited members are not found.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ChatItem);
            // The type array must match the parameter list exactly, in order, or GetMethod returns
            // null.
            args = new Type[]{typeof(Server.Data.Fashion2DRoleData), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("RefreshHeadInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RefreshHeadInfo_0);

            args = new Type[]{};
            method = type.GetMethod("GetchatMsg", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetchatMsg_1);

            // The field gets two kinds of handlers: boxed getter and setter delegates that work
            // with object values, and stack copy/assign delegates that move the value straight
            // between the field and an interpreter stack slot.
            field = type.GetField("HasTimeUP", flag);
            app.RegisterCLRFieldGetter(field, get_HasTimeUP_0);
            app.RegisterCLRFieldSetter(field, set_HasTimeUP_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_HasTimeUP_0, AssignFromStack_HasTimeUP_0);


            // The fourteen types are in declaration order; Ctor_0 reads them from the stack in
            // reverse.
            args = new Type[]{typeof(AldaRix.GameLogic.ENUM_ChatChannel), typeof(System.Boolean), typeof(System.String), typeof(System.String), typeof(System.Int64), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.String), typeof(System.Byte[]), typeof(System.String), typeof(AldaRix.GameLogic.ChatMsg), typeof(AldaRix.GameLogic.ENUM_ChatChannel), typeof(AldaRix.GameLogic.ChatRoleType)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }
        /// <summary>
        /// Handles a script call to RefreshHeadInfo, which takes three arguments on top of the
        /// instance.
        /// </summary>
        static StackObject* RefreshHeadInfo_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Four slots are consumed, three arguments plus the instance. The method is void, so
            // nothing is written and __ret simply becomes the new stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans travel as integers, and only an exact 1 counts as true.
            System.Boolean @obj = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // An int argument is read straight from the slot's Value without unboxing.
            System.Int32 @isFemale = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // Reference-typed arguments live in __mStack; ToObject fetches the object through the
            // slot, and Free then releases that slot.
            Server.Data.Fashion2DRoleData @fashion = (Server.Data.Fashion2DRoleData)typeof(Server.Data.Fashion2DRoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The instance is the deepest slot; if it is null, the call below throws
            // NullReferenceException.
            AldaRix.GameLogic.ChatItem instance_of_this_method = (AldaRix.GameLogic.ChatItem)typeof(AldaRix.GameLogic.ChatItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RefreshHeadInfo(fashion, @isFemale, @obj);

            return __ret;
        }

        static StackObject* GetchatMsg_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // GetchatMsg has no arguments, so the instance slot at __esp-1 doubles as the return
            // slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ChatItem instance_of_this_method = (AldaRix.GameLogic.ChatItem)typeof(AldaRix.GameLogic.ChatItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetchatMsg();

            // PushObject stores the returned object in __ret and returns the pointer just past it,
            // leaving one value on the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter: the bool comes back as an object.
        /// </summary>
        static object get_HasTimeUP_0(ref object o)
        {
            return ((AldaRix.GameLogic.ChatItem)o).HasTimeUP;
        }
        static StackObject* CopyToStack_HasTimeUP_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChatItem)o).HasTimeUP;
            // The bool is stored as an Integer slot holding 1 or 0, the same encoding
            // AssignFromStack_HasTimeUP_0 reads back.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // One slot was filled, so the new top is one past __ret.
            return __ret + 1;
        }
        static void set_HasTimeUP_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChatItem)o).HasTimeUP = (System.Boolean)v;
        }
        /// <summary>
        /// Writes the bool in the given slot into the field, treating only Value 1 as true, and
        /// returns the same pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_HasTimeUP_0(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @HasTimeUP = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.ChatItem)o).HasTimeUP = @HasTimeUP;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Builds a new ChatItem for a script-side constructor call.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // A constructor has no instance on the stack, so exactly fourteen argument slots are
            // consumed and the new object goes into the lowest one, __esp-14.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 14);

            // roleType is the last constructor parameter, so it is on top.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ChatRoleType @roleType = (global::AldaRix.GameLogic.ChatRoleType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ChatRoleType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.ENUM_ChatChannel @CurENUM_ChatChannel = (global::AldaRix.GameLogic.ENUM_ChatChannel)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ENUM_ChatChannel), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.ChatMsg @chatMsg = (global::AldaRix.GameLogic.ChatMsg)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ChatMsg), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            string @locationName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            // The byte array is taken as whatever object the slot refers to; no copy is made here.
            byte[] @bytes = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);
            string @SourceLanguage = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 7);
            // Value-typed arguments here go through ToObject and are unboxed by cast, unlike the
            // direct Value reads in RefreshHeadInfo_0.
            int @speakIdentity = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 8);
            int @occupation = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 9);
            int @roleSex = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 10);
            // The long nId takes one slot like every other argument, so offset 10 still lines up
            // with parameter position five counted from the start, fourteen minus ten plus one.
            long @nId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 11);
            string @Msgtext = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 12);
            string @name = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 13);
            bool @bIsSelf = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 14);
            // eChannelType is the first parameter, so it sits deepest at __esp-14.
            global::AldaRix.GameLogic.ENUM_ChatChannel @eChannelType = (global::AldaRix.GameLogic.ENUM_ChatChannel)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ENUM_ChatChannel), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed back in declaration order, reversing the reading order above;
            // swapping two same-typed values such as name and Msgtext would compile but mix up the
            // fields.
            var result_of_this_method = new global::AldaRix.GameLogic.ChatItem(@eChannelType, @bIsSelf, @name, @Msgtext, @nId, @roleSex, @occupation, @speakIdentity, @SourceLanguage, @bytes, @locationName, @chatMsg, @CurENUM_ChatChannel, @roleType);
            // The new instance replaces the fourteen argument slots, leaving one value for the
            // script to use.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
