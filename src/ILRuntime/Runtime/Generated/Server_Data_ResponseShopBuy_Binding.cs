/*
 * Exposes nine public int fields of Server.Data.ResponseShopBuy to the ILRuntime interpreter, so
 * interpreted code can read and write them without going through reflection. Register looks up
 * each field by name and gives the AppDomain four delegates per field. Two are an object-based
 * getter and setter, and two are a stack pair that moves the value straight between the field and
 * an interpreter StackObject slot. Every accessor casts its ref object argument to
 * ResponseShopBuy, so it must be called with an instance of that type. Register must run against
 * the AppDomain before the interpreter can use these accessors.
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
    /// <summary>
    /// Holds only static members and no state of its own, so every accessor works only on the
    /// object it is given.
    /// </summary>
    unsafe class Server_Data_ResponseShopBuy_Binding
    {
        /// <summary>
        /// Wires up the fields in a fixed order, one getter, one setter and one stack binding each.
        /// The numeric suffix on each accessor name only keeps the nine sets of delegates apart.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields declared on ResponseShopBuy itself, so a field
            // inherited from a base type would not be found by name here. Instance and Static
            // together let either kind match, and Public excludes non-public fields.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.ResponseShopBuy);

            // GetField matches the name exactly and case-sensitively, so the string must stay in
            // step with the field's declaration. If the field is renamed and this string is not,
            // the lookup returns null.
            field = type.GetField("nResult", flag);
            app.RegisterCLRFieldGetter(field, get_nResult_0);
            app.RegisterCLRFieldSetter(field, set_nResult_0);
            // The stack pair is the fast path: CopyToStack writes the field's value into an
            // interpreter stack slot and AssignFromStack stores a value read from one, avoiding
            // the boxing that the getter and setter incur.
            app.RegisterCLRFieldBinding(field, CopyToStack_nResult_0, AssignFromStack_nResult_0);
            field = type.GetField("nShopDataID", flag);
            app.RegisterCLRFieldGetter(field, get_nShopDataID_1);
            app.RegisterCLRFieldSetter(field, set_nShopDataID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_nShopDataID_1, AssignFromStack_nShopDataID_1);
            field = type.GetField("nBuyTimes", flag);
            app.RegisterCLRFieldGetter(field, get_nBuyTimes_2);
            app.RegisterCLRFieldSetter(field, set_nBuyTimes_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_nBuyTimes_2, AssignFromStack_nBuyTimes_2);
            field = type.GetField("nThisTimes", flag);
            app.RegisterCLRFieldGetter(field, get_nThisTimes_3);
            app.RegisterCLRFieldSetter(field, set_nThisTimes_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_nThisTimes_3, AssignFromStack_nThisTimes_3);
            // LifeBuyTimes, Fashion3dAwake, BuyMethod and GoosCount lack the n prefix of the
            // others but are bound the same way; each string is used exactly as the field name
            // stands.
            field = type.GetField("LifeBuyTimes", flag);
            app.RegisterCLRFieldGetter(field, get_LifeBuyTimes_4);
            app.RegisterCLRFieldSetter(field, set_LifeBuyTimes_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_LifeBuyTimes_4, AssignFromStack_LifeBuyTimes_4);
            field = type.GetField("Fashion3dAwake", flag);
            app.RegisterCLRFieldGetter(field, get_Fashion3dAwake_5);
            app.RegisterCLRFieldSetter(field, set_Fashion3dAwake_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion3dAwake_5, AssignFromStack_Fashion3dAwake_5);
            field = type.GetField("BuyMethod", flag);
            app.RegisterCLRFieldGetter(field, get_BuyMethod_6);
            app.RegisterCLRFieldSetter(field, set_BuyMethod_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuyMethod_6, AssignFromStack_BuyMethod_6);
            field = type.GetField("nGoodsID", flag);
            app.RegisterCLRFieldGetter(field, get_nGoodsID_7);
            app.RegisterCLRFieldSetter(field, set_nGoodsID_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_nGoodsID_7, AssignFromStack_nGoodsID_7);
            field = type.GetField("GoosCount", flag);
            app.RegisterCLRFieldGetter(field, get_GoosCount_8);
            app.RegisterCLRFieldSetter(field, set_GoosCount_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoosCount_8, AssignFromStack_GoosCount_8);


        }



        /// <summary>
        /// Object-path getter: the int field is boxed into the returned object, so callers receive
        /// a boxed copy rather than a live view of the field.
        /// </summary>
        static object get_nResult_0(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).nResult;
        }

        /// <summary>
        /// Writes the field into the slot at __ret without touching the managed object list
        /// __mStack, since an int fits directly in the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_nResult_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).nResult;
            // The type tag tells the interpreter how to read Value; for example, an nResult of 3
            // leaves the slot as Integer with Value 3.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning the next slot tells the caller that exactly one slot was filled, so the
            // new stack top sits just past the value.
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed int exactly; a boxed long or short, or null,
        /// throws instead of converting.
        /// </summary>
        static void set_nResult_0(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).nResult = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot and stores it in the field. Value is taken as is,
        /// and the slot's ObjectType is left unread.
        /// </summary>
        static StackObject* AssignFromStack_nResult_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nResult = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).nResult = @nResult;
            // Unlike CopyToStack, it returns the slot it was given and uses no extra stack space.
            return ptr_of_this_method;
        }

        static object get_nShopDataID_1(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).nShopDataID;
        }

        static StackObject* CopyToStack_nShopDataID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).nShopDataID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nShopDataID_1(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).nShopDataID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_nShopDataID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nShopDataID = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).nShopDataID = @nShopDataID;
            return ptr_of_this_method;
        }

        static object get_nBuyTimes_2(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).nBuyTimes;
        }

        static StackObject* CopyToStack_nBuyTimes_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).nBuyTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// As with every setter here, v is unboxed straight to int, so only a boxed Int32 is
        /// accepted.
        /// </summary>
        static void set_nBuyTimes_2(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).nBuyTimes = (System.Int32)v;
        }

        static StackObject* AssignFromStack_nBuyTimes_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nBuyTimes = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).nBuyTimes = @nBuyTimes;
            return ptr_of_this_method;
        }

        static object get_nThisTimes_3(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).nThisTimes;
        }

        static StackObject* CopyToStack_nThisTimes_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).nThisTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nThisTimes_3(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).nThisTimes = (System.Int32)v;
        }

        static StackObject* AssignFromStack_nThisTimes_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nThisTimes = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).nThisTimes = @nThisTimes;
            return ptr_of_this_method;
        }

        static object get_LifeBuyTimes_4(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).LifeBuyTimes;
        }

        /// <summary>
        /// LifeBuyTimes moves through the slot as a plain int; a negative value is copied
        /// unchanged, since no range is applied on the way.
        /// </summary>
        static StackObject* CopyToStack_LifeBuyTimes_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).LifeBuyTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LifeBuyTimes_4(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).LifeBuyTimes = (System.Int32)v;
        }

        static StackObject* AssignFromStack_LifeBuyTimes_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @LifeBuyTimes = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).LifeBuyTimes = @LifeBuyTimes;
            return ptr_of_this_method;
        }

        static object get_Fashion3dAwake_5(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).Fashion3dAwake;
        }

        static StackObject* CopyToStack_Fashion3dAwake_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).Fashion3dAwake;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast is evaluated before the assignment, so a failed cast leaves the old
        /// Fashion3dAwake value in place.
        /// </summary>
        static void set_Fashion3dAwake_5(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).Fashion3dAwake = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Fashion3dAwake_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Fashion3dAwake = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).Fashion3dAwake = @Fashion3dAwake;
            return ptr_of_this_method;
        }

        static object get_BuyMethod_6(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).BuyMethod;
        }

        static StackObject* CopyToStack_BuyMethod_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).BuyMethod;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BuyMethod_6(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).BuyMethod = (System.Int32)v;
        }

        /// <summary>
        /// Reads BuyMethod from the slot with no mapping or validation, so any int the interpreter
        /// left in Value ends up in the field.
        /// </summary>
        static StackObject* AssignFromStack_BuyMethod_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BuyMethod = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).BuyMethod = @BuyMethod;
            return ptr_of_this_method;
        }

        static object get_nGoodsID_7(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).nGoodsID;
        }

        /// <summary>
        /// nGoodsID goes out as an Integer slot like the rest; a value of 0 is pushed as Integer 0,
        /// not treated as absent.
        /// </summary>
        static StackObject* CopyToStack_nGoodsID_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).nGoodsID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nGoodsID_7(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).nGoodsID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_nGoodsID_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nGoodsID = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).nGoodsID = @nGoodsID;
            return ptr_of_this_method;
        }

        static object get_GoosCount_8(ref object o)
        {
            return ((global::Server.Data.ResponseShopBuy)o).GoosCount;
        }

        /// <summary>
        /// GoosCount is the last of the nine bindings; its stack copy follows the same one-slot
        /// rule and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_GoosCount_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResponseShopBuy)o).GoosCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_GoosCount_8(ref object o, object v)
        {
            ((global::Server.Data.ResponseShopBuy)o).GoosCount = (System.Int32)v;
        }

        /// <summary>
        /// Final assigner: writes GoosCount from the slot and hands back ptr_of_this_method
        /// unchanged, leaving stack bookkeeping to the caller.
        /// </summary>
        static StackObject* AssignFromStack_GoosCount_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @GoosCount = ptr_of_this_method->Value;
            ((global::Server.Data.ResponseShopBuy)o).GoosCount = @GoosCount;
            return ptr_of_this_method;
        }


    }
}
