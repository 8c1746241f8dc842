/*
 * Lets the ILRuntime interpreter call static methods and read or write fields of two CLR game
 * classes by moving values directly between interpreter stack slots and the CLR members. Each
 * Register method looks up members by reflection once and gives the AppDomain a delegate for each
 * one: method redirections that read arguments off the StackObject array, and for each field a
 * boxed getter and setter plus a pair that copies to or assigns from a stack slot. These delegates
 * take effect only after Register has run on the AppDomain. Int values travel in a slot's Value
 * with ObjectTypes.Integer, while reference values go through the managed object list __mStack.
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
    /// <summary>
    /// Binding for ZhanMengJuanXianStateVO, covering three static int methods, the instance fields
    /// AwardDict and NeedZiJin, and the static field States.
    /// </summary>
    unsafe class AldaRix_GameLogic_ZhanMengJuanXianStateVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves out inherited members. Instance and Static together let one flag
            // set find both the static methods and the instance fields. Only public members match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ZhanMengJuanXianStateVO);
            // The exact parameter-type array selects the overload. GetMethod returns null when no
            // public member declared on this type has this signature.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetJuanXianState", flag, null, args, null);
            // From here on, a script call to GetJuanXianState(int) is routed to
            // GetJuanXianState_0.
            app.RegisterCLRMethodRedirection(method, GetJuanXianState_0);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetPreZiJin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPreZiJin_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCurZiJin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurZiJin_2);

            // Each field gets a boxed getter and setter for object-level access, plus a stack pair
            // that moves the value directly between an interpreter slot and the field.
            field = type.GetField("AwardDict", flag);
            app.RegisterCLRFieldGetter(field, get_AwardDict_0);
            app.RegisterCLRFieldSetter(field, set_AwardDict_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_AwardDict_0, AssignFromStack_AwardDict_0);
            field = type.GetField("NeedZiJin", flag);
            app.RegisterCLRFieldGetter(field, get_NeedZiJin_1);
            app.RegisterCLRFieldSetter(field, set_NeedZiJin_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedZiJin_1, AssignFromStack_NeedZiJin_1);
            field = type.GetField("States", flag);
            app.RegisterCLRFieldGetter(field, get_States_2);
            app.RegisterCLRFieldSetter(field, set_States_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_States_2, AssignFromStack_States_2);


        }


        /// <summary>
        /// __esp points one past the top slot, so the single int argument sits at __esp - 1.
        /// </summary>
        static StackObject* GetJuanXianState_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the argument's own slot, because the call consumes the
            // argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 juanXianStateVOID = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.ZhanMengJuanXianStateVO.GetJuanXianState(juanXianStateVOID);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning one past the written slot leaves one value where one argument was, so the
            // stack depth is unchanged.
            return __ret + 1;
        }

        /// <summary>
        /// Arguments are pushed in call order, so the last one is on top. For a script call
        /// GetPreZiJin(5, 7), 5 is at __esp - 2 and 7 is at __esp - 1.
        /// </summary>
        static StackObject* GetPreZiJin_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result goes into the deeper argument slot, so the two arguments are replaced by
            // one value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 juanXianStateVOID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 preJuanPoint = ptr_of_this_method->Value;

            // preJuanPoint, read from the deeper slot, is passed first so the script's argument
            // order is kept.
            var result_of_this_method = AldaRix.GameLogic.ZhanMengJuanXianStateVO.GetPreZiJin(preJuanPoint, juanXianStateVOID);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // The new top is the old __esp - 1: two slots go in and one comes out.
            return __ret + 1;
        }

        /// <summary>
        /// Uses the same single-argument layout as GetJuanXianState_0: the result replaces the
        /// argument at __esp - 1.
        /// </summary>
        static StackObject* GetCurZiJin_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 juanXianStateVOID = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.ZhanMengJuanXianStateVO.GetCurZiJin(juanXianStateVOID);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// Returns the dictionary reference as object. o must hold a ZhanMengJuanXianStateVO, or
        /// the cast throws InvalidCastException.
        /// </summary>
        static object get_AwardDict_0(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengJuanXianStateVO)o).AwardDict;
        }
        /// <summary>
        /// A reference cannot be held in a slot's Value field, so PushObject stores the dictionary
        /// through __mStack and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_AwardDict_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengJuanXianStateVO)o).AwardDict;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast throws InvalidCastException unless v is null or a Dictionary&lt;int, int&gt;.
        /// </summary>
        static void set_AwardDict_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengJuanXianStateVO)o).AwardDict = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }
        /// <summary>
        /// ToObject turns the slot back into an object, and CheckCLRTypes converts an
        /// interpreter-side value to the CLR type before the cast. The pointer that comes back is
        /// the same one passed in, so this method does not move the stack.
        /// </summary>
        static StackObject* AssignFromStack_AwardDict_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> @AwardDict = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ZhanMengJuanXianStateVO)o).AwardDict = AwardDict;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns NeedZiJin boxed as object.
        /// </summary>
        static object get_NeedZiJin_1(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengJuanXianStateVO)o).NeedZiJin;
        }
        /// <summary>
        /// An int is written inline: the Integer type tag and the value go into the slot at __ret,
        /// and the next free slot is returned.
        /// </summary>
        static StackObject* CopyToStack_NeedZiJin_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengJuanXianStateVO)o).NeedZiJin;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing requires v to be a boxed int. A boxed long throws InvalidCastException, and
        /// null throws NullReferenceException.
        /// </summary>
        static void set_NeedZiJin_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengJuanXianStateVO)o).NeedZiJin = (System.Int32)v;
        }
        /// <summary>
        /// The int is read straight from the slot's Value, and ObjectType is not checked.
        /// </summary>
        static StackObject* AssignFromStack_NeedZiJin_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NeedZiJin = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZhanMengJuanXianStateVO)o).NeedZiJin = @NeedZiJin;
            return ptr_of_this_method;
        }
        /// <summary>
        /// States is static, so o is ignored and may be null.
        /// </summary>
        static object get_States_2(ref object o)
        {
            return AldaRix.GameLogic.ZhanMengJuanXianStateVO.States;
        }
        /// <summary>
        /// Pushes the one static list through __mStack. Every instance shares that list.
        /// </summary>
        static StackObject* CopyToStack_States_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.ZhanMengJuanXianStateVO.States;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Replaces the static list for all code that reads States. o is not used.
        /// </summary>
        static void set_States_2(ref object o, object v)
        {
            AldaRix.GameLogic.ZhanMengJuanXianStateVO.States = (System.Collections.Generic.List<AldaRix.GameLogic.ZhanMengJuanXianStateVO>)v;
        }
        /// <summary>
        /// Converts the slot the same way as AssignFromStack_AwardDict_0, but assigns the static
        /// field, so o is never read.
        /// </summary>
        static StackObject* AssignFromStack_States_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.ZhanMengJuanXianStateVO> @States = (System.Collections.Generic.List<AldaRix.GameLogic.ZhanMengJuanXianStateVO>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.ZhanMengJuanXianStateVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.ZhanMengJuanXianStateVO.States = @States;
            return ptr_of_this_method;
        }


    }
    /// <summary>
    /// Binding for ZhanMengJuanXianVO. Only four public int instance fields are bound, so Register
    /// has no method redirections.
    /// </summary>
    unsafe class AldaRix_GameLogic_ZhanMengJuanXianVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Fields found here must be public and declared directly on this type.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type type = typeof(AldaRix.GameLogic.ZhanMengJuanXianVO);

            // GetField returns null unless the name exactly matches a public field declared on
            // this type.
            field = type.GetField("CostNum", flag);
            app.RegisterCLRFieldGetter(field, get_CostNum_0);
            app.RegisterCLRFieldSetter(field, set_CostNum_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CostNum_0, AssignFromStack_CostNum_0);
            field = type.GetField("HuoBiLeiXing", flag);
            app.RegisterCLRFieldGetter(field, get_HuoBiLeiXing_1);
            app.RegisterCLRFieldSetter(field, set_HuoBiLeiXing_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_HuoBiLeiXing_1, AssignFromStack_HuoBiLeiXing_1);
            field = type.GetField("ZhanMengZiJin", flag);
            app.RegisterCLRFieldGetter(field, get_ZhanMengZiJin_2);
            app.RegisterCLRFieldSetter(field, set_ZhanMengZiJin_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhanMengZiJin_2, AssignFromStack_ZhanMengZiJin_2);
            field = type.GetField("ZhanGong", flag);
            app.RegisterCLRFieldGetter(field, get_ZhanGong_3);
            app.RegisterCLRFieldSetter(field, set_ZhanGong_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhanGong_3, AssignFromStack_ZhanGong_3);


        }



        /// <summary>
        /// The accessors below follow the NeedZiJin pattern: a boxed get and set, plus inline
        /// Integer slots on the stack.
        /// </summary>
        static object get_CostNum_0(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).CostNum;
        }
        /// <summary>
        /// Writes the tag and the value into the slot at __ret and returns __ret + 1 as the new
        /// top.
        /// </summary>
        static StackObject* CopyToStack_CostNum_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).CostNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int, or the unboxing cast throws.
        /// </summary>
        static void set_CostNum_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).CostNum = (System.Int32)v;
        }
        /// <summary>
        /// Assigns the int held in the slot and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_CostNum_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CostNum = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).CostNum = @CostNum;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxes HuoBiLeiXing as object for reflection-style access.
        /// </summary>
        static object get_HuoBiLeiXing_1(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).HuoBiLeiXing;
        }
        /// <summary>
        /// Copies HuoBiLeiXing into the slot as an Integer and advances past it.
        /// </summary>
        static StackObject* CopyToStack_HuoBiLeiXing_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).HuoBiLeiXing;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Requires a boxed int, like the other int setters.
        /// </summary>
        static void set_HuoBiLeiXing_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).HuoBiLeiXing = (System.Int32)v;
        }
        /// <summary>
        /// Takes the value from the slot's Value without checking its type tag.
        /// </summary>
        static StackObject* AssignFromStack_HuoBiLeiXing_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HuoBiLeiXing = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).HuoBiLeiXing = @HuoBiLeiXing;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns ZhanMengZiJin boxed as object.
        /// </summary>
        static object get_ZhanMengZiJin_2(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).ZhanMengZiJin;
        }
        /// <summary>
        /// Same inline Integer write as CopyToStack_CostNum_0.
        /// </summary>
        static StackObject* CopyToStack_ZhanMengZiJin_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).ZhanMengZiJin;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast fails for any value that is not a boxed int.
        /// </summary>
        static void set_ZhanMengZiJin_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).ZhanMengZiJin = (System.Int32)v;
        }
        /// <summary>
        /// Assigns the slot's int to ZhanMengZiJin. The stack pointer is not moved.
        /// </summary>
        static StackObject* AssignFromStack_ZhanMengZiJin_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhanMengZiJin = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).ZhanMengZiJin = @ZhanMengZiJin;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns ZhanGong boxed as object.
        /// </summary>
        static object get_ZhanGong_3(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).ZhanGong;
        }
        /// <summary>
        /// Writes ZhanGong into the slot at __ret with the Integer tag and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_ZhanGong_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).ZhanGong;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int.
        /// </summary>
        static void set_ZhanGong_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).ZhanGong = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int from the slot into ZhanGong and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_ZhanGong_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhanGong = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZhanMengJuanXianVO)o).ZhanGong = @ZhanGong;
            return ptr_of_this_method;
        }


    }
}
