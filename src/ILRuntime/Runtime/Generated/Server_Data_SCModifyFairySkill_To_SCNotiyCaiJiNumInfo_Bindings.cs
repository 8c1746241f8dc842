/*
 * Registers ILRuntime field and method handlers so that interpreted script code can read and write
 * public fields of several Server.Data message classes, and can call
 * SCNotifyAchievementComplete.IsWorld. Each binding class has a Register method that looks up each
 * member by name on its CLR type and gives the AppDomain handlers for it. A field gets a getter
 * and setter that work on boxed objects, plus a CopyToStack/AssignFromStack pair that moves the
 * value between the field and an interpreter StackObject slot. Int fields are written straight
 * into the slot and tagged ObjectTypes.Integer, while reference and long fields go through
 * ILIntepreter.PushObject and StackObject.ToObject, which use the managed list __mStack. The
 * classes share no state except the AppDomain they register into, and each handler reaches that
 * AppDomain only after its Register call has run on it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Binds the two fields of Server.Data.SCModifyFairySkill: skillData, a FairySkillData
    /// reference, and useGoods, an int. The _0 and _1 suffixes keep each field's handlers apart.
    /// </summary>
    unsafe class Server_Data_SCModifyFairySkill_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on the type itself, so a field
            // inherited from a base class is not found under these names. Public leaves out
            // non-public fields.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCModifyFairySkill);
            // The string has to match the field name exactly, because the flags do not include
            // IgnoreCase.
            field = type.GetField("skillData", flag);
            // The getter and setter work on boxed values. The binding registered two lines down
            // works on interpreter stack slots instead.
            app.RegisterCLRFieldGetter(field, get_skillData_0);
            app.RegisterCLRFieldSetter(field, set_skillData_0);
            // CopyToStack handles reads by pushing the field's value onto the evaluation stack.
            // AssignFromStack handles writes by taking the new value from a stack slot.
            app.RegisterCLRFieldBinding(field, CopyToStack_skillData_0, AssignFromStack_skillData_0);
            field = type.GetField("useGoods", flag);
            app.RegisterCLRFieldGetter(field, get_useGoods_1);
            app.RegisterCLRFieldSetter(field, set_useGoods_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_useGoods_1, AssignFromStack_useGoods_1);


        }

        /// <summary>
        /// o must be an SCModifyFairySkill, or the cast throws InvalidCastException. The field's
        /// reference is returned as it is.
        /// </summary>
        static object get_skillData_0(ref object o)
        {
            return ((global::Server.Data.SCModifyFairySkill)o).skillData;
        }
        /// <summary>
        /// A reference field goes through PushObject, which records the object via __mStack and the
        /// __ret slot. The pointer PushObject returns is passed back as the new top of the stack.
        /// </summary>
        static StackObject* CopyToStack_skillData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCModifyFairySkill)o).skillData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v gives a null field. An object of another type makes the cast throw.
        /// </summary>
        static void set_skillData_0(ref object o, object v)
        {
            ((global::Server.Data.SCModifyFairySkill)o).skillData = (global::Server.Data.FairySkillData)v;
        }
        /// <summary>
        /// ptr_of_this_method points at the slot holding the value to store. The same pointer is
        /// returned unchanged, not advanced.
        /// </summary>
        static StackObject* AssignFromStack_skillData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, using __mStack for reference entries.
            // CheckCLRTypes then adapts that object to FairySkillData before the cast.
            global::Server.Data.FairySkillData @skillData = (global::Server.Data.FairySkillData)typeof(global::Server.Data.FairySkillData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCModifyFairySkill)o).skillData = @skillData;
            return ptr_of_this_method;
        }
        static object get_useGoods_1(ref object o)
        {
            return ((global::Server.Data.SCModifyFairySkill)o).useGoods;
        }
        /// <summary>
        /// Int fields skip __mStack. The slot is tagged Integer, the number is stored straight into
        /// its Value, and __ret + 1 marks the next free slot. For example, useGoods = 3 leaves the
        /// slot as Integer with value 3, and the top of the stack one slot higher.
        /// </summary>
        static StackObject* CopyToStack_useGoods_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCModifyFairySkill)o).useGoods;
            __ret->ObjectType = ObjectTypes.Integer;
            *(int*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing with (int) needs v to be a boxed int exactly. A boxed long or short, such as
        /// 3L, throws InvalidCastException instead of converting.
        /// </summary>
        static void set_useGoods_1(ref object o, object v)
        {
            ((global::Server.Data.SCModifyFairySkill)o).useGoods = (int)v;
        }
        /// <summary>
        /// The slot's Value is read as an int without checking its type tag, so the slot must
        /// already hold an Integer entry.
        /// </summary>
        static StackObject* AssignFromStack_useGoods_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @useGoods = ptr_of_this_method->Value;
            ((global::Server.Data.SCModifyFairySkill)o).useGoods = @useGoods;
            return ptr_of_this_method;
        }



    }
    /// <summary>
    /// Binds SCNotifyAchievementComplete: the instance method IsWorld through a redirection, plus
    /// the info reference field and the curPoint int field. Methods and fields are numbered
    /// separately, so IsWorld_0 and info_0 both end in 0.
    /// </summary>
    unsafe class Server_Data_SCNotifyAchievementComplete_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCNotifyAchievementComplete);
            // An empty argument array selects the IsWorld overload that takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("IsWorld", flag, null, args, null);
            // After this, a call to IsWorld from interpreted code runs IsWorld_0 against the
            // interpreter's stack.
            app.RegisterCLRMethodRedirection(method, IsWorld_0);
            field = type.GetField("info", flag);
            app.RegisterCLRFieldGetter(field, get_info_0);
            app.RegisterCLRFieldSetter(field, set_info_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_info_0, AssignFromStack_info_0);
            field = type.GetField("curPoint", flag);
            app.RegisterCLRFieldGetter(field, get_curPoint_1);
            app.RegisterCLRFieldSetter(field, set_curPoint_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_curPoint_1, AssignFromStack_curPoint_1);


        }

        /// <summary>
        /// With no arguments, the only slot used is the instance at __esp - 1. The result goes back
        /// into that same slot, so __ret and the instance pointer are equal.
        /// </summary>
        static StackObject* IsWorld_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            StackObject* __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = __ptr_of_this_method;
            // The instance is rebuilt from the slot through ToObject and CheckCLRTypes. A slot
            // holding any other type makes the cast throw.
            global::Server.Data.SCNotifyAchievementComplete instance_of_this_method = (global::Server.Data.SCNotifyAchievementComplete)typeof(global::Server.Data.SCNotifyAchievementComplete).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before it is reused for the result. The instance is already held
            // in a local, so the IsWorld call below still has it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsWorld();

            // A bool is carried in an Integer slot, with true stored as 1 and false as 0.
            // Returning __ret + 1 leaves exactly one value, the result, where the instance was.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// Returns info as it is, adaptor or not. Only the stack path below unwraps it.
        /// </summary>
        static object get_info_0(ref object o)
        {
            return ((global::Server.Data.SCNotifyAchievementComplete)o).info;
        }
        static StackObject* CopyToStack_info_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCNotifyAchievementComplete)o).info;
            object obj_result_of_this_method = result_of_this_method;
            // A CrossBindingAdaptorType wraps an instance whose type is defined in script code.
            // Pushing its ILInstance gives interpreted code its own object rather than the
            // CLR-side wrapper. Any other value is pushed unchanged.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_info_0(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyAchievementComplete)o).info = (global::Server.Data.AchievementInfo)v;
        }
        /// <summary>
        /// Reverses the unwrapping above. CheckCLRTypes adapts the object taken from the slot to
        /// AchievementInfo before the cast and the store.
        /// </summary>
        static StackObject* AssignFromStack_info_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.AchievementInfo @info = (global::Server.Data.AchievementInfo)typeof(global::Server.Data.AchievementInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCNotifyAchievementComplete)o).info = @info;
            return ptr_of_this_method;
        }
        static object get_curPoint_1(ref object o)
        {
            return ((global::Server.Data.SCNotifyAchievementComplete)o).curPoint;
        }
        /// <summary>
        /// curPoint follows the same inline Integer pattern as useGoods: tag the slot, write the
        /// int, and return the next slot.
        /// </summary>
        static StackObject* CopyToStack_curPoint_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCNotifyAchievementComplete)o).curPoint;
            __ret->ObjectType = ObjectTypes.Integer;
            *(int*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing needs a boxed int exactly. Any other boxed numeric type throws
        /// InvalidCastException.
        /// </summary>
        static void set_curPoint_1(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyAchievementComplete)o).curPoint = (int)v;
        }
        /// <summary>
        /// The Value is read as an int with no tag check, so the slot must hold an Integer.
        /// </summary>
        static StackObject* AssignFromStack_curPoint_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @curPoint = ptr_of_this_method->Value;
            ((global::Server.Data.SCNotifyAchievementComplete)o).curPoint = @curPoint;
            return ptr_of_this_method;
        }



    }
    unsafe partial class Server_Data_SCNotifyAroundChuanDaoEnd_Binding
    {
        /// <summary>
        /// Registers TeachRoleId and LearnRoleId, both long. Their stack handlers are declared
        /// further down, after the boxed getter and setter pairs.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCNotifyAroundChuanDaoEnd);
            field = type.GetField("TeachRoleId", flag);
            app.RegisterCLRFieldGetter(field, get_TeachRoleId_0);
            app.RegisterCLRFieldSetter(field, set_TeachRoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TeachRoleId_0, AssignFromStack_TeachRoleId_0);
            field = type.GetField("LearnRoleId", flag);
            app.RegisterCLRFieldGetter(field, get_LearnRoleId_1);
            app.RegisterCLRFieldSetter(field, set_LearnRoleId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LearnRoleId_1, AssignFromStack_LearnRoleId_1);


        }

        static object get_TeachRoleId_0(ref object o)
        {
            return ((global::Server.Data.SCNotifyAroundChuanDaoEnd)o).TeachRoleId;
        }
        /// <summary>
        /// (long)v only unboxes a boxed long. A boxed int such as 5 throws InvalidCastException
        /// instead of widening.
        /// </summary>
        static void set_TeachRoleId_0(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyAroundChuanDaoEnd)o).TeachRoleId = (long)v;
        }

        static object get_LearnRoleId_1(ref object o)
        {
            return ((global::Server.Data.SCNotifyAroundChuanDaoEnd)o).LearnRoleId;
        }
        static void set_LearnRoleId_1(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyAroundChuanDaoEnd)o).LearnRoleId = (long)v;
        }




        /// <summary>
        /// Unlike the int fields in this document, a long is not written into the slot inline. It
        /// is passed to PushObject as an object parameter, which boxes it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TeachRoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCNotifyAroundChuanDaoEnd)o).TeachRoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TeachRoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A long write takes a longer path than an int. ToObject gives an object,
            // CheckCLRTypes is told the target is long, and only then is the result unboxed. The
            // int handlers instead read Value directly.
            long @TeachRoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCNotifyAroundChuanDaoEnd)o).TeachRoleId = @TeachRoleId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Follows the same boxed PushObject path as TeachRoleId.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LearnRoleId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCNotifyAroundChuanDaoEnd)o).LearnRoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LearnRoleId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Uses the same ToObject-then-CheckCLRTypes conversion to long as TeachRoleId before
            // storing.
            long @LearnRoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCNotifyAroundChuanDaoEnd)o).LearnRoleId = @LearnRoleId;
            return ptr_of_this_method;
        }
    }
    unsafe partial class Server_Data_SCNotifyChuanDaoTimes_Binding
    {
        /// <summary>
        /// SCNotifyChuanDaoTimes pairs a long roleId, handled through PushObject and ToObject like
        /// the fields above, with an int times handled inline.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCNotifyChuanDaoTimes);
            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_0);
            app.RegisterCLRFieldSetter(field, set_roleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_0, AssignFromStack_roleId_0);
            field = type.GetField("times", flag);
            app.RegisterCLRFieldGetter(field, get_times_1);
            app.RegisterCLRFieldSetter(field, set_times_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_times_1, AssignFromStack_times_1);


        }

        static object get_roleId_0(ref object o)
        {
            return ((global::Server.Data.SCNotifyChuanDaoTimes)o).roleId;
        }
        /// <summary>
        /// Requires v to be a boxed long. Any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_roleId_0(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyChuanDaoTimes)o).roleId = (long)v;
        }

        static object get_times_1(ref object o)
        {
            return ((global::Server.Data.SCNotifyChuanDaoTimes)o).times;
        }
        /// <summary>
        /// times is written inline: the slot is tagged Integer, holds the value, and the next slot
        /// is returned.
        /// </summary>
        static StackObject* CopyToStack_times_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCNotifyChuanDaoTimes)o).times;
            __ret->ObjectType = ObjectTypes.Integer;
            *(int*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_times_1(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyChuanDaoTimes)o).times = (int)v;
        }
        /// <summary>
        /// Reads the slot's Value directly as an int, unlike the longer object-based path roleId
        /// uses.
        /// </summary>
        static StackObject* AssignFromStack_times_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @times = ptr_of_this_method->Value;
            ((global::Server.Data.SCNotifyChuanDaoTimes)o).times = @times;
            return ptr_of_this_method;
        }




        /// <summary>
        /// roleId is boxed into PushObject in the same way as the long fields of the previous
        /// class.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCNotifyChuanDaoTimes)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts through ToObject and CheckCLRTypes to long before the unboxing cast and the
        /// field store.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCNotifyChuanDaoTimes)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
    /// <summary>
    /// Binds the single int field mapcode of SCNotifyDownLoadMapResource.
    /// </summary>
    unsafe class Server_Data_SCNotifyDownLoadMapResource_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCNotifyDownLoadMapResource);
            field = type.GetField("mapcode", flag);
            app.RegisterCLRFieldGetter(field, get_mapcode_0);
            app.RegisterCLRFieldSetter(field, set_mapcode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mapcode_0, AssignFromStack_mapcode_0);


        }

        static object get_mapcode_0(ref object o)
        {
            return ((global::Server.Data.SCNotifyDownLoadMapResource)o).mapcode;
        }
        /// <summary>
        /// Writes mapcode inline as an Integer slot. For example, mapcode = 1001 gives an Integer
        /// slot holding 1001 and returns the slot above it.
        /// </summary>
        static StackObject* CopyToStack_mapcode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCNotifyDownLoadMapResource)o).mapcode;
            __ret->ObjectType = ObjectTypes.Integer;
            *(int*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_mapcode_0(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyDownLoadMapResource)o).mapcode = (int)v;
        }
        /// <summary>
        /// The slot's Value goes straight into mapcode. The returned pointer is the one passed in.
        /// </summary>
        static StackObject* AssignFromStack_mapcode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @mapcode = ptr_of_this_method->Value;
            ((global::Server.Data.SCNotifyDownLoadMapResource)o).mapcode = @mapcode;
            return ptr_of_this_method;
        }



    }
    /// <summary>
    /// Both fields of SCNotifyFairyShopChangeDay, FreeNum and RefreshCost, are int, so all four
    /// stack handlers use the inline Integer pattern.
    /// </summary>
    unsafe class Server_Data_SCNotifyFairyShopChangeDay_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCNotifyFairyShopChangeDay);
            field = type.GetField("FreeNum", flag);
            app.RegisterCLRFieldGetter(field, get_FreeNum_0);
            app.RegisterCLRFieldSetter(field, set_FreeNum_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FreeNum_0, AssignFromStack_FreeNum_0);
            field = type.GetField("RefreshCost", flag);
            app.RegisterCLRFieldGetter(field, get_RefreshCost_1);
            app.RegisterCLRFieldSetter(field, set_RefreshCost_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_RefreshCost_1, AssignFromStack_RefreshCost_1);


        }

        static object get_FreeNum_0(ref object o)
        {
            return ((global::Server.Data.SCNotifyFairyShopChangeDay)o).FreeNum;
        }
        /// <summary>
        /// The FreeNum read writes a single Integer slot and advances the stack by one.
        /// </summary>
        static StackObject* CopyToStack_FreeNum_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCNotifyFairyShopChangeDay)o).FreeNum;
            __ret->ObjectType = ObjectTypes.Integer;
            *(int*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int. Any other boxed numeric type throws on unboxing.
        /// </summary>
        static void set_FreeNum_0(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyFairyShopChangeDay)o).FreeNum = (int)v;
        }
        static StackObject* AssignFromStack_FreeNum_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @FreeNum = ptr_of_this_method->Value;
            ((global::Server.Data.SCNotifyFairyShopChangeDay)o).FreeNum = @FreeNum;
            return ptr_of_this_method;
        }

        static object get_RefreshCost_1(ref object o)
        {
            return ((global::Server.Data.SCNotifyFairyShopChangeDay)o).RefreshCost;
        }
        /// <summary>
        /// The RefreshCost read uses the same inline write as FreeNum.
        /// </summary>
        static StackObject* CopyToStack_RefreshCost_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCNotifyFairyShopChangeDay)o).RefreshCost;
            __ret->ObjectType = ObjectTypes.Integer;
            *(int*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_RefreshCost_1(ref object o, object v)
        {
            ((global::Server.Data.SCNotifyFairyShopChangeDay)o).RefreshCost = (int)v;
        }
        /// <summary>
        /// The slot's Value is used as the new RefreshCost without checking its tag.
        /// </summary>
        static StackObject* AssignFromStack_RefreshCost_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @RefreshCost = ptr_of_this_method->Value;
            ((global::Server.Data.SCNotifyFairyShopChangeDay)o).RefreshCost = @RefreshCost;
            return ptr_of_this_method;
        }



    }
    /// <summary>
    /// Binds the single int field curNum of SCNotiyCaiJiNumInfo. The type name is used exactly as
    /// spelled, since both typeof and the field lookup depend on it.
    /// </summary>
    unsafe class Server_Data_SCNotiyCaiJiNumInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCNotiyCaiJiNumInfo);
            field = type.GetField("curNum", flag);
            app.RegisterCLRFieldGetter(field, get_curNum_0);
            app.RegisterCLRFieldSetter(field, set_curNum_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_curNum_0, AssignFromStack_curNum_0);


        }

        static object get_curNum_0(ref object o)
        {
            return ((global::Server.Data.SCNotiyCaiJiNumInfo)o).curNum;
        }
        /// <summary>
        /// Tags the slot Integer, writes curNum into its Value, and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_curNum_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCNotiyCaiJiNumInfo)o).curNum;
            __ret->ObjectType = ObjectTypes.Integer;
            *(int*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing needs v to be a boxed int exactly.
        /// </summary>
        static void set_curNum_0(ref object o, object v)
        {
            ((global::Server.Data.SCNotiyCaiJiNumInfo)o).curNum = (int)v;
        }
        /// <summary>
        /// Stores the slot's Value in curNum and returns the same slot pointer, matching the other
        /// AssignFromStack handlers in this document.
        /// </summary>
        static StackObject* AssignFromStack_curNum_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @curNum = ptr_of_this_method->Value;
            ((global::Server.Data.SCNotiyCaiJiNumInfo)o).curNum = @curNum;
            return ptr_of_this_method;
        }



    }
}
