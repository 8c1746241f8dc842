/*
 * Makes eight static methods of JunTuanHotfixGameInterface callable from interpreted code through
 * stack-level redirections. Register finds each method by name and exact parameter types and pairs
 * it with a wrapper. Each wrapper reads arguments from the stack top downward, last argument at
 * esp-1 and first at esp-n, then calls the method. It writes any result at esp-n and returns the
 * slot above it, or esp-n itself for void methods. GetServerNameByMapId_1 and
 * GetJunTuanTagImagePath_3 read primitive slots directly, while RenMingRun_5 and
 * InitLegionAppointUI_7 convert every argument through ToObject and CheckCLRTypes and free each
 * slot.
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
    unsafe partial class AldaRix_GameLogic_JunTuanHotfixGameInterface_Binding
    {
        /// <summary>
        /// Register has to run on the AppDomain before these redirections apply; each args array
        /// lists parameter types in declaration order and must match the method exactly.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // All eight methods looked up here are static and public; DeclaredOnly means an
            // inherited method of the same name would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.JunTuanHotfixGameInterface);
            args = new Type[]{};
            method = type.GetMethod("GetJunTuanName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetJunTuanName_0);
            // Order matters: int then bool, matching GetServerNameByMapId(mapId, isInOriServer).
            args = new Type[]{typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("GetServerNameByMapId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetServerNameByMapId_1);
            args = new Type[]{};
            method = type.GetMethod("XuanYan", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, XuanYan_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetJunTuanTagImagePath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetJunTuanTagImagePath_3);
            args = new Type[]{};
            method = type.GetMethod("IsHaveJunTuan", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsHaveJunTuan_4);
            // long, string, int, bool in declaration order; the wrapper reads them back in reverse
            // from the stack.
            args = new Type[]{typeof(System.Int64), typeof(System.String), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("RenMingRun", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RenMingRun_5);
            args = new Type[]{};
            method = type.GetMethod("IsLegionLeader", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsLegionLeader_6);
            // Same four types as RenMingRun, with a VerticalBox in front.
            args = new Type[]{typeof(PELLAREX.VerticalBox), typeof(System.Int64), typeof(System.String), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("InitLegionAppointUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitLegionAppointUI_7);


        }


        /// <summary>
        /// Static, no arguments: __ret is esp itself, and PushObject writes the result there and
        /// returns the slot above, so the stack grows by one.
        /// </summary>
        static StackObject* GetJunTuanName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.JunTuanHotfixGameInterface.GetJunTuanName();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Example: for GetServerNameByMapId(5, true), esp-2 holds 5 and esp-1 holds 1; the result
        /// overwrites the mapId slot at esp-2, and the returned esp-1 is the new top.
        /// </summary>
        static StackObject* GetServerNameByMapId_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a Value of exactly 1 reads as true; primitive slots are read in place and not
            // freed.
            System.Boolean @isInOriServer = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int is stored directly in the slot's Value field.
            System.Int32 @mapId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.JunTuanHotfixGameInterface.GetServerNameByMapId(@mapId, @isInOriServer);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same no-argument layout as GetJunTuanName_0.
        /// </summary>
        static StackObject* XuanYan_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.JunTuanHotfixGameInterface.XuanYan();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One int argument at esp-1, which is also __ret, so the result replaces the argument in
        /// the same slot.
        /// </summary>
        static StackObject* GetJunTuanTagImagePath_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @legionType = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.JunTuanHotfixGameInterface.GetJunTuanTagImagePath(@legionType);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Bool results are written as an Integer slot of 1 or 0 rather than through PushObject;
        /// returning __ret + 1 leaves one value above the old top.
        /// </summary>
        static StackObject* IsHaveJunTuan_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.JunTuanHotfixGameInterface.IsHaveJunTuan();
            __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method ? 1 : 0;

            return __ret + 1;
        }

        /// <summary>
        /// Same bool-result handling as IsHaveJunTuan_4.
        /// </summary>
        static StackObject* IsLegionLeader_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.JunTuanHotfixGameInterface.IsLegionLeader();
            __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method ? 1 : 0;

            return __ret + 1;
        }


        /// <summary>
        /// Void, four arguments from roleId at esp-4 up to isJieChuRenMing at esp-1; returning
        /// __ret, which is esp-4, pops all four and pushes nothing.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* RenMingRun_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Here each argument, primitives included, is resolved through ToObject, coerced with
            // CheckCLRTypes and cast; a value of the wrong runtime type makes the unboxing cast
            // throw.
            bool @isJieChuRenMing = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed right after it is read, so no argument slot still holds a managed
            // reference when the call runs.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @zhiWei = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The string is a managed reference, so ToObject resolves it through __mStack.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            string @roleName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The values were read last-to-first but are passed in declaration order.
            global::AldaRix.GameLogic.JunTuanHotfixGameInterface.RenMingRun(@roleId, @roleName, @zhiWei, @isJieChuRenMing);
            return __ret;
        }

        /// <summary>
        /// Void, five arguments from itemList at esp-5 up to isJieChuRenMing at esp-1; it follows
        /// the same read-convert-free sequence as RenMingRun_5, and returning esp-5 pops them all.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* InitLegionAppointUI_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isJieChuRenMing = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @zhiWei = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            string @roleName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            // itemList is read last because it is the first parameter and so the deepest slot.
            global::PELLAREX.VerticalBox @itemList = (global::PELLAREX.VerticalBox)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.VerticalBox), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declaration order, with the VerticalBox first.
            global::AldaRix.GameLogic.JunTuanHotfixGameInterface.InitLegionAppointUI(@itemList, @roleId, @roleName, @zhiWei, @isJieChuRenMing);
            return __ret;
        }
    }
}
