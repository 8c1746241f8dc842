/*
 * Lets interpreted code call the static members of UIBuffModule through direct stack bindings
 * instead of reflection. Register looks up five static methods by their exact parameter lists and
 * maps each one to a redirect method below. It then attaches getter, setter and stack copy/assign
 * delegates to the ICON_PATH and BossBuffMaxCount fields. Each method redirect reads its single
 * argument from the slot just below the stack top and frees that slot. It then calls the real
 * method and either pushes the result into that same slot or, for void methods, returns the slot
 * as the new top. Register must run on the AppDomain before these redirects can be used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static registration and redirect methods; it has no instance state.
    /// </summary>
    unsafe class AldaRix_GameLogic_UIBuffModule_Binding
    {
        /// <summary>
        /// Each GetMethod call passes an args array, so only the overload with exactly that
        /// parameter list is bound.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on UIBuffModule itself, and
            // Public leaves out non-public ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.UIBuffModule);
            // args is rebuilt before each lookup because every method has its own parameter list.
            args = new Type[]{typeof(System.Collections.Generic.List<Server.Data.BuffData>)};
            method = type.GetMethod("GetShowBuffList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetShowBuffList_0);
            args = new Type[]{typeof(System.Collections.Generic.List<Server.Data.BuffData>)};
            method = type.GetMethod("GroupingBuff", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GroupingBuff_1);
            args = new Type[]{typeof(System.Collections.Generic.List<BuffGroupData>)};
            method = type.GetMethod("SortBuff", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SortBuff_2);
            args = new Type[]{typeof(Server.Data.BuffData)};
            method = type.GetMethod("UpdateBuffEndTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateBuffEndTime_3);
            args = new Type[]{typeof(BuffGroupData)};
            method = type.GetMethod("GetIconPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetIconPath_4);

            // The getter and setter serve boxed access to the field, while CopyToStack and
            // AssignFromStack move values directly between the field and an interpreter stack
            // slot.
            FieldInfo field;
            field = type.GetField("ICON_PATH", flag);
            app.RegisterCLRFieldGetter(field, get_ICON_PATH_0);
            app.RegisterCLRFieldSetter(field, set_ICON_PATH_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ICON_PATH_0, AssignFromStack_ICON_PATH_0);
            field = type.GetField("BossBuffMaxCount", flag);
            app.RegisterCLRFieldGetter(field, get_BossBuffMaxCount_1);
            app.RegisterCLRFieldSetter(field, set_BossBuffMaxCount_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_BossBuffMaxCount_1, AssignFromStack_BossBuffMaxCount_1);


        }


        /// <summary>
        /// __esp points just past the last argument, and __mStack holds the reference values that
        /// stack slots point into.
        /// </summary>
        static StackObject* GetShowBuffList_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With a single argument, the return slot is the argument's own slot, esp minus 1, so
            // the result overwrites the argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Resolves the slot to its object in __mStack and converts it to the CLR list type the
            // real method expects.
            System.Collections.Generic.List<Server.Data.BuffData> @buffs = (System.Collections.Generic.List<Server.Data.BuffData>)typeof(System.Collections.Generic.List<Server.Data.BuffData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument's managed entry is released before the same slot is reused for the
            // return value.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.UIBuffModule.GetShowBuffList(@buffs);

            // PushObject stores the returned object in __ret and returns the slot after it as the
            // new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GroupingBuff_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<Server.Data.BuffData> @buffs = (System.Collections.Generic.List<Server.Data.BuffData>)typeof(System.Collections.Generic.List<Server.Data.BuffData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.UIBuffModule.GroupingBuff(@buffs);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// SortBuff returns nothing, so returning __ret pops the argument and pushes no result,
        /// which lowers the top by one slot.
        /// </summary>
        static StackObject* SortBuff_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<BuffGroupData> @buffs = (System.Collections.Generic.List<BuffGroupData>)typeof(System.Collections.Generic.List<BuffGroupData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            AldaRix.GameLogic.UIBuffModule.SortBuff(@buffs);

            return __ret;
        }

        /// <summary>
        /// Follows the same void pattern as SortBuff_2: it takes one argument and pushes nothing.
        /// </summary>
        static StackObject* UpdateBuffEndTime_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.BuffData @_data = (Server.Data.BuffData)typeof(Server.Data.BuffData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            AldaRix.GameLogic.UIBuffModule.UpdateBuffEndTime(@_data);

            return __ret;
        }

        /// <summary>
        /// GetIconPath returns a value, so this redirect pushes that result into the argument slot,
        /// as GetShowBuffList_0 does.
        /// </summary>
        static StackObject* GetIconPath_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            BuffGroupData @_data = (BuffGroupData)typeof(BuffGroupData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.UIBuffModule.GetIconPath(@_data);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// o is ignored because the field is static and there is no instance to read from.
        /// </summary>
        static object get_ICON_PATH_0(ref object o)
        {
            return AldaRix.GameLogic.UIBuffModule.ICON_PATH;
        }
        /// <summary>
        /// A string is a reference, so it goes through PushObject and the managed stack rather than
        /// being stored inline like the int field below.
        /// </summary>
        static StackObject* CopyToStack_ICON_PATH_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.UIBuffModule.ICON_PATH;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The boxed value is cast straight to String, so a value of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_ICON_PATH_0(ref object o, object v)
        {
            AldaRix.GameLogic.UIBuffModule.ICON_PATH = (System.String)v;
        }
        /// <summary>
        /// Reads the object in the given slot, converts it to String, assigns the static field and
        /// returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ICON_PATH_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.String @ICON_PATH = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameLogic.UIBuffModule.ICON_PATH = @ICON_PATH;
            return ptr_of_this_method;
        }
        static object get_BossBuffMaxCount_1(ref object o)
        {
            return AldaRix.GameLogic.UIBuffModule.BossBuffMaxCount;
        }
        /// <summary>
        /// The int is stored inline: the slot is tagged Integer, the number goes in Value, and
        /// __ret + 1 is returned as the next free slot. For example, if __ret is slot k, the call
        /// returns slot k+1.
        /// </summary>
        static StackObject* CopyToStack_BossBuffMaxCount_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.UIBuffModule.BossBuffMaxCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing to Int32 requires the boxed value to be exactly an int, so a boxed long or
        /// short throws.
        /// </summary>
        static void set_BossBuffMaxCount_1(ref object o, object v)
        {
            AldaRix.GameLogic.UIBuffModule.BossBuffMaxCount = (System.Int32)v;
        }
        /// <summary>
        /// Ints live inline in the slot, so the value is read straight from Value, and __mStack is
        /// not consulted.
        /// </summary>
        static StackObject* AssignFromStack_BossBuffMaxCount_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @BossBuffMaxCount = (Int32)ptr_of_this_method->Value;

            AldaRix.GameLogic.UIBuffModule.BossBuffMaxCount = @BossBuffMaxCount;
            return ptr_of_this_method;
        }


    }
}
