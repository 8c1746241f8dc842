/*
 * Binds the CLR class MonthCardVO into the ILRuntime interpreter so that script code can read its
 * CardName and Des properties and read or write ten public fields through direct delegates rather
 * than reflection at each access. Register looks up each member by name with reflection and hands
 * the AppDomain a delegate for it. After that, the interpreter calls the static helpers below.
 * Property reads take the receiver from the top of the interpreter stack and put the result in the
 * same slot. String and ChongZhiVO fields are kept as references in the managed list __mStack,
 * while int fields are written inline into the StackObject slot as ObjectTypes.Integer.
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
    /// Holds only static helpers; it is unsafe because they read and write StackObject pointers
    /// directly.
    /// </summary>
    unsafe class AldaRix_GameLogic_MonthCardVO_Binding
    {
        /// <summary>
        /// Each method lookup passes an empty Type[] so GetMethod picks the parameterless overload.
        /// DeclaredOnly limits the search to members declared on MonthCardVO itself, so inherited
        /// members are not bound here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.MonthCardVO);
            args = new Type[] { };
            // get_CardName is the getter name the C# compiler gives the CardName property, so
            // redirecting it intercepts property reads made from script code.
            method = type.GetMethod("get_CardName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CardName_0);
            args = new Type[] { };
            method = type.GetMethod("get_Des", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Des_1);

            // Each field gets two pairs of delegates: a getter and setter that work on boxed
            // objects, and a CopyToStack and AssignFromStack pair that move the value straight
            // between the field and an interpreter stack slot.
            field = type.GetField("TypeID", flag);
            app.RegisterCLRFieldGetter(field, get_TypeID_0);
            app.RegisterCLRFieldSetter(field, set_TypeID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TypeID_0, AssignFromStack_TypeID_0);
            field = type.GetField("ChargeVO", flag);
            app.RegisterCLRFieldGetter(field, get_ChargeVO_1);
            app.RegisterCLRFieldSetter(field, set_ChargeVO_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChargeVO_1, AssignFromStack_ChargeVO_1);
            field = type.GetField("ZhiGouBaseID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhiGouBaseID_2);
            app.RegisterCLRFieldSetter(field, set_ZhiGouBaseID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhiGouBaseID_2, AssignFromStack_ZhiGouBaseID_2);
            field = type.GetField("GetZuanShi", flag);
            app.RegisterCLRFieldGetter(field, get_GetZuanShi_3);
            app.RegisterCLRFieldSetter(field, set_GetZuanShi_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_GetZuanShi_3, AssignFromStack_GetZuanShi_3);
            field = type.GetField("DayGetCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DayGetCoin_4);
            app.RegisterCLRFieldSetter(field, set_DayGetCoin_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_DayGetCoin_4, AssignFromStack_DayGetCoin_4);
            field = type.GetField("ChargeID", flag);
            app.RegisterCLRFieldGetter(field, get_ChargeID_5);
            app.RegisterCLRFieldSetter(field, set_ChargeID_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChargeID_5, AssignFromStack_ChargeID_5);
            field = type.GetField("CardNotice", flag);
            app.RegisterCLRFieldGetter(field, get_CardNotice_6);
            app.RegisterCLRFieldSetter(field, set_CardNotice_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_CardNotice_6, AssignFromStack_CardNotice_6);
            field = type.GetField("Fanli", flag);
            app.RegisterCLRFieldGetter(field, get_Fanli_7);
            app.RegisterCLRFieldSetter(field, set_Fanli_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fanli_7, AssignFromStack_Fanli_7);
            field = type.GetField("AllCoin", flag);
            app.RegisterCLRFieldGetter(field, get_AllCoin_8);
            app.RegisterCLRFieldSetter(field, set_AllCoin_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_AllCoin_8, AssignFromStack_AllCoin_8);
            field = type.GetField("CardTime", flag);
            app.RegisterCLRFieldGetter(field, get_CardTime_9);
            app.RegisterCLRFieldSetter(field, set_CardTime_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_CardTime_9, AssignFromStack_CardTime_9);

        }


        /// <summary>
        /// On entry the receiver sits at __esp-1, and __ret points at that same slot. The result
        /// replaces the receiver, so the call takes one slot and leaves one, and the stack depth is
        /// unchanged.
        /// </summary>
        static StackObject* get_CardName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot, which for object types refers into __mStack, to the
            // actual instance. CheckCLRTypes converts it to the CLR type before the cast.
            global::AldaRix.GameLogic.MonthCardVO instance_of_this_method = (global::AldaRix.GameLogic.MonthCardVO)typeof(global::AldaRix.GameLogic.MonthCardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot is freed before the push so that PushObject can overwrite it with
            // the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CardName;

            // PushObject writes the result at __ret and returns the pointer one past it, which
            // becomes the new top of the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same steps as get_CardName_0, but reads the Des property.
        /// </summary>
        static StackObject* get_Des_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.MonthCardVO instance_of_this_method = (global::AldaRix.GameLogic.MonthCardVO)typeof(global::AldaRix.GameLogic.MonthCardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Des;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Here o is the target instance boxed as object; the cast throws InvalidCastException if
        /// it holds any other type.
        /// </summary>
        static object get_TypeID_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).TypeID;
        }

        /// <summary>
        /// TypeID is a string, as the cast in its setter shows, so it goes through PushObject,
        /// which stores the reference in __mStack rather than inline in the slot.
        /// </summary>
        static StackObject* CopyToStack_TypeID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).TypeID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v passes the string cast and clears the field; a non-string value throws
        /// InvalidCastException.
        /// </summary>
        static void set_TypeID_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).TypeID = (string)v;
        }

        /// <summary>
        /// Reads the value held in the slot at ptr_of_this_method, converts it with CheckCLRTypes
        /// and stores it. The pointer comes back unchanged, so this helper does not move the stack
        /// top.
        /// </summary>
        static StackObject* AssignFromStack_TypeID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.MonthCardVO)o).TypeID = result_of_this_method;

            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ChongZhiVO reference as an object; a null field gives null.
        /// </summary>
        static object get_ChargeVO_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).ChargeVO;
        }

        /// <summary>
        /// ChargeVO is a reference type, so like TypeID it is pushed through __mStack.
        /// </summary>
        static StackObject* CopyToStack_ChargeVO_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).ChargeVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or any instance assignable to ChongZhiVO; anything else throws.
        /// </summary>
        static void set_ChargeVO_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).ChargeVO = (global::AldaRix.GameLogic.ChongZhiVO)v;
        }

        /// <summary>
        /// Follows the TypeID path, but checks the slot's object against ChongZhiVO.
        /// </summary>
        static StackObject* AssignFromStack_ChargeVO_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (global::AldaRix.GameLogic.ChongZhiVO)typeof(global::AldaRix.GameLogic.ChongZhiVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.MonthCardVO)o).ChargeVO = result_of_this_method;

            return ptr_of_this_method;
        }

        /// <summary>
        /// ZhiGouBaseID is a string field and uses the same four-helper pattern as TypeID.
        /// </summary>
        static object get_ZhiGouBaseID_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).ZhiGouBaseID;
        }

        static StackObject* CopyToStack_ZhiGouBaseID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).ZhiGouBaseID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ZhiGouBaseID_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).ZhiGouBaseID = (string)v;
        }

        /// <summary>
        /// Converts the slot's object to string with CheckCLRTypes before storing it.
        /// </summary>
        static StackObject* AssignFromStack_ZhiGouBaseID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.MonthCardVO)o).ZhiGouBaseID = result_of_this_method;

            return ptr_of_this_method;
        }

        /// <summary>
        /// The int is boxed on return because the delegate's return type is object.
        /// </summary>
        static object get_GetZuanShi_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).GetZuanShi;
        }

        /// <summary>
        /// For ints no __mStack entry is made. The slot is marked Integer and Value holds the
        /// number itself, and __ret+1 becomes the new top. For example, GetZuanShi = 500 leaves a
        /// slot of {Integer, 500}.
        /// </summary>
        static StackObject* CopyToStack_GetZuanShi_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).GetZuanShi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (System.Int32) needs a boxed int exactly; a boxed long or short throws
        /// InvalidCastException.
        /// </summary>
        static void set_GetZuanShi_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).GetZuanShi = (System.Int32)v;
        }

        /// <summary>
        /// Takes Value straight as the int, without looking at the slot's ObjectType, so the caller
        /// is expected to pass an Integer slot.
        /// </summary>
        static StackObject* AssignFromStack_GetZuanShi_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.MonthCardVO)o).GetZuanShi = result_of_this_method;

            return ptr_of_this_method;
        }

        /// <summary>
        /// DayGetCoin, ChargeID, CardNotice, Fanli, AllCoin and CardTime are all int fields and
        /// repeat the GetZuanShi pattern below.
        /// </summary>
        static object get_DayGetCoin_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).DayGetCoin;
        }

        /// <summary>
        /// Writes the slot inline as Integer and advances the top by one.
        /// </summary>
        static StackObject* CopyToStack_DayGetCoin_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).DayGetCoin;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_DayGetCoin_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).DayGetCoin = (System.Int32)v;
        }

        /// <summary>
        /// Reads the raw int Value; nothing is pushed or popped.
        /// </summary>
        static StackObject* AssignFromStack_DayGetCoin_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.MonthCardVO)o).DayGetCoin = result_of_this_method;

            return ptr_of_this_method;
        }

        static object get_ChargeID_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).ChargeID;
        }

        /// <summary>
        /// Same inline Integer write as the other int fields.
        /// </summary>
        static StackObject* CopyToStack_ChargeID_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).ChargeID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ChargeID_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).ChargeID = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's raw Value into ChargeID.
        /// </summary>
        static StackObject* AssignFromStack_ChargeID_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.MonthCardVO)o).ChargeID = result_of_this_method;

            return ptr_of_this_method;
        }

        static object get_CardNotice_6(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).CardNotice;
        }

        /// <summary>
        /// Same inline Integer write as GetZuanShi.
        /// </summary>
        static StackObject* CopyToStack_CardNotice_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).CardNotice;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CardNotice_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).CardNotice = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's raw Value into CardNotice.
        /// </summary>
        static StackObject* AssignFromStack_CardNotice_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.MonthCardVO)o).CardNotice = result_of_this_method;

            return ptr_of_this_method;
        }

        static object get_Fanli_7(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).Fanli;
        }

        /// <summary>
        /// Same inline Integer write as GetZuanShi.
        /// </summary>
        static StackObject* CopyToStack_Fanli_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).Fanli;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Fanli_7(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).Fanli = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's raw Value into Fanli.
        /// </summary>
        static StackObject* AssignFromStack_Fanli_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.MonthCardVO)o).Fanli = result_of_this_method;

            return ptr_of_this_method;
        }

        static object get_AllCoin_8(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).AllCoin;
        }

        /// <summary>
        /// Same inline Integer write as GetZuanShi.
        /// </summary>
        static StackObject* CopyToStack_AllCoin_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).AllCoin;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_AllCoin_8(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).AllCoin = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's raw Value into AllCoin.
        /// </summary>
        static StackObject* AssignFromStack_AllCoin_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.MonthCardVO)o).AllCoin = result_of_this_method;

            return ptr_of_this_method;
        }

        static object get_CardTime_9(ref object o)
        {
            return ((global::AldaRix.GameLogic.MonthCardVO)o).CardTime;
        }

        /// <summary>
        /// Same inline Integer write; CardTime is the last field that Register binds.
        /// </summary>
        static StackObject* CopyToStack_CardTime_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MonthCardVO)o).CardTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CardTime_9(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MonthCardVO)o).CardTime = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's raw Value into CardTime and leaves the stack pointer as it was.
        /// </summary>
        static StackObject* AssignFromStack_CardTime_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.MonthCardVO)o).CardTime = result_of_this_method;

            return ptr_of_this_method;
        }
    }
}
