/*
 * Exposes MsgFashiondInfo to interpreted code: its constructor, its GetSortNum method and seven
 * public fields. Register maps the method and the constructor to redirection functions, which take
 * their arguments off the interpreter stack and push their result. Every field gets a boxed
 * get/set pair plus a stack copy/assign pair. The int fields and the bool IsNEW are carried inline
 * in a stack slot, with the bool stored as 1 or 0. The two long fields instead go through
 * PushObject and ToObject. The accessors keep no state and act only on the object passed in.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_MsgFashiondInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashiondInfo);
            // The empty argument array selects the GetSortNum overload that takes no parameters.
            // With DeclaredOnly set, an inherited GetSortNum would not be found.
            args = new Type[] { };
            method = type.GetMethod("GetSortNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSortNum_0);

            FieldInfo field;
            // Field accessor suffixes restart at zero here, so fUseState_0 is the first field and
            // has nothing to do with the method redirection GetSortNum_0.
            field = type.GetField("fUseState", flag);
            app.RegisterCLRFieldGetter(field, get_fUseState_0);
            app.RegisterCLRFieldSetter(field, set_fUseState_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_fUseState_0, AssignFromStack_fUseState_0);
            // IsNEW is the only bool field. Its stack accessors differ from the int ones only in
            // converting to and from 1 and 0.
            field = type.GetField("IsNEW", flag);
            app.RegisterCLRFieldGetter(field, get_IsNEW_1);
            app.RegisterCLRFieldSetter(field, set_IsNEW_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsNEW_1, AssignFromStack_IsNEW_1);
            field = type.GetField("fType", flag);
            app.RegisterCLRFieldGetter(field, get_fType_2);
            app.RegisterCLRFieldSetter(field, set_fType_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_fType_2, AssignFromStack_fType_2);
            field = type.GetField("fDefault", flag);
            app.RegisterCLRFieldGetter(field, get_fDefault_3);
            app.RegisterCLRFieldSetter(field, set_fDefault_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_fDefault_3, AssignFromStack_fDefault_3);
            field = type.GetField("fId", flag);
            app.RegisterCLRFieldGetter(field, get_fId_4);
            app.RegisterCLRFieldSetter(field, set_fId_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_fId_4, AssignFromStack_fId_4);
            field = type.GetField("fMinutesTime", flag);
            app.RegisterCLRFieldGetter(field, get_fMinutesTime_5);
            app.RegisterCLRFieldSetter(field, set_fMinutesTime_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_fMinutesTime_5, AssignFromStack_fMinutesTime_5);
            // fMinutesTime and fEndTimeTick are long fields. Their stack accessors are defined
            // further down and use the object-push path.
            field = type.GetField("fEndTimeTick", flag);
            app.RegisterCLRFieldGetter(field, get_fEndTimeTick_6);
            app.RegisterCLRFieldSetter(field, set_fEndTimeTick_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_fEndTimeTick_6, AssignFromStack_fEndTimeTick_6);

            // The constructor is looked up with the same flags and no parameter types, so only the
            // public parameterless constructor is redirected.
            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// On entry __esp points one past the top argument, and for this instance method the only
        /// argument is the target, at __esp - 1. That slot is read, freed and then reused for the
        /// int result, so the call consumes one slot and produces one. For example, with __esp at
        /// slot 10, the instance is read from slot 9, the result is written to slot 9, and slot 10
        /// is returned.
        /// </summary>
        static StackObject* GetSortNum_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes reconciles the resolved object with the CLR type before it is cast to
            // MsgFashiondInfo.
            Server.Data.MsgFashiondInfo instance_of_this_method = (Server.Data.MsgFashiondInfo)typeof(Server.Data.MsgFashiondInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the call because the result will overwrite it; the instance
            // has already been copied into a local.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSortNum();

            // The Integer tag means the result travels inline in Value, the same way the int
            // fields are copied out.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static object get_fUseState_0(ref object o)
        {
            return ((Server.Data.MsgFashiondInfo)o).fUseState;
        }
        static StackObject* CopyToStack_fUseState_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashiondInfo)o).fUseState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_fUseState_0(ref object o, object v)
        {
            ((Server.Data.MsgFashiondInfo)o).fUseState = (System.Int32)v;
        }
        /// <summary>
        /// The slot's Value is taken as the int directly with no type check, so an Integer must
        /// already have been placed there.
        /// </summary>
        static StackObject* AssignFromStack_fUseState_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @fUseState = ptr_of_this_method->Value;
            ((Server.Data.MsgFashiondInfo)o).fUseState = @fUseState;
            return ptr_of_this_method;
        }
        static object get_IsNEW_1(ref object o)
        {
            return ((Server.Data.MsgFashiondInfo)o).IsNEW;
        }
        /// <summary>
        /// The bool is stored in an Integer slot, holding 1 for true and 0 for false.
        /// </summary>
        static StackObject* CopyToStack_IsNEW_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashiondInfo)o).IsNEW;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing needs a boxed bool here; a boxed int 1 throws instead of converting.
        /// </summary>
        static void set_IsNEW_1(ref object o, object v)
        {
            ((Server.Data.MsgFashiondInfo)o).IsNEW = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsNEW_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a slot value of exactly 1 counts as true, so 0, 2 or -1 all set IsNEW to false.
            System.Boolean @IsNEW = ptr_of_this_method->Value == 1;
            ((Server.Data.MsgFashiondInfo)o).IsNEW = @IsNEW;
            return ptr_of_this_method;
        }
        static object get_fType_2(ref object o)
        {
            return ((Server.Data.MsgFashiondInfo)o).fType;
        }
        static StackObject* CopyToStack_fType_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashiondInfo)o).fType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_fType_2(ref object o, object v)
        {
            ((Server.Data.MsgFashiondInfo)o).fType = (System.Int32)v;
        }
        static StackObject* AssignFromStack_fType_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @fType = ptr_of_this_method->Value;
            ((Server.Data.MsgFashiondInfo)o).fType = @fType;
            return ptr_of_this_method;
        }
        static object get_fDefault_3(ref object o)
        {
            return ((Server.Data.MsgFashiondInfo)o).fDefault;
        }
        static StackObject* CopyToStack_fDefault_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashiondInfo)o).fDefault;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_fDefault_3(ref object o, object v)
        {
            ((Server.Data.MsgFashiondInfo)o).fDefault = (System.Int32)v;
        }
        static StackObject* AssignFromStack_fDefault_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @fDefault = ptr_of_this_method->Value;
            ((Server.Data.MsgFashiondInfo)o).fDefault = @fDefault;
            return ptr_of_this_method;
        }
        static object get_fId_4(ref object o)
        {
            return ((Server.Data.MsgFashiondInfo)o).fId;
        }
        static StackObject* CopyToStack_fId_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashiondInfo)o).fId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_fId_4(ref object o, object v)
        {
            ((Server.Data.MsgFashiondInfo)o).fId = (System.Int32)v;
        }
        static StackObject* AssignFromStack_fId_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @fId = ptr_of_this_method->Value;
            ((Server.Data.MsgFashiondInfo)o).fId = @fId;
            return ptr_of_this_method;
        }
        /// <summary>
        /// The getter boxes the long. The setter below unboxes it and so accepts only a boxed long,
        /// not an int.
        /// </summary>
        static object get_fMinutesTime_5(ref object o)
        {
            return ((Server.Data.MsgFashiondInfo)o).fMinutesTime;
        }
        static void set_fMinutesTime_5(ref object o, object v)
        {
            ((Server.Data.MsgFashiondInfo)o).fMinutesTime = (System.Int64)v;
        }
        static object get_fEndTimeTick_6(ref object o)
        {
            return ((Server.Data.MsgFashiondInfo)o).fEndTimeTick;
        }
        /// <summary>
        /// As with the fMinutesTime setter, v must be a boxed long or the unboxing throws.
        /// </summary>
        static void set_fEndTimeTick_6(ref object o, object v)
        {
            ((Server.Data.MsgFashiondInfo)o).fEndTimeTick = (System.Int64)v;
        }


        /// <summary>
        /// No arguments are read, so __ret equals __esp. The new object is pushed at the current
        /// top, which grows the stack by one slot.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new Server.Data.MsgFashiondInfo();

            // PushObject places the new reference in __mStack and returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Unlike the int fields, the long is handed to PushObject instead of being written inline
        /// with an Integer tag.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_fMinutesTime_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashiondInfo)o).fMinutesTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ToObject turns the slot back into an object, which CheckCLRTypes checks against long
        /// before the unboxing cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_fMinutesTime_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @fMinutesTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashiondInfo)o).fMinutesTime = @fMinutesTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Uses the same PushObject path as fMinutesTime, here for the end time tick.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_fEndTimeTick_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashiondInfo)o).fEndTimeTick;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Works like AssignFromStack_fMinutesTime_5, but for fEndTimeTick; the returned pointer is
        /// the input slot, unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_fEndTimeTick_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @fEndTimeTick = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashiondInfo)o).fEndTimeTick = @fEndTimeTick;
            return ptr_of_this_method;
        }
    }
}
