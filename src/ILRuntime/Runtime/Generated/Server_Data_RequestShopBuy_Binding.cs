/*
 * Exposes the public fields and the parameterless constructor of Server.Data.RequestShopBuy to
 * ILRuntime's interpreter, so interpreted code can read, write and create the object through fixed
 * delegates instead of reflection. Register looks up each field by name and gives the AppDomain
 * three kinds of accessor for it: a getter and setter that work on boxed objects, and a
 * CopyToStack/AssignFromStack pair that moves the value directly between the field and an
 * interpreter StackObject slot. The five Int32 fields read and write the slot's int Value in
 * place. The Int64 RoleId goes through PushObject and ToObject. None of these delegates is
 * reachable until Register has run against the AppDomain, because Register is the only place that
 * hands them over.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Every accessor casts its object argument to RequestShopBuy, so passing any other object type
    /// throws InvalidCastException.
    /// </summary>
    unsafe class Server_Data_RequestShopBuy_Binding
    {
        /// <summary>
        /// Follows the same pattern for each field: look it up and reuse the field variable, then
        /// register the getter, the setter and the stack pair. The constructor redirection is
        /// registered last. The numeric suffixes on the delegate names only keep them distinct.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts GetField to members declared on RequestShopBuy itself, so a
            // field inherited from a base type would not be found under these names.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RequestShopBuy);
            // RoleId is the one Int64 field, which is why its stack pair differs from the Int32
            // fields registered after it.
            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_0);
            app.RegisterCLRFieldSetter(field, set_RoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_0, AssignFromStack_RoleId_0);
            field = type.GetField("Times", flag);
            app.RegisterCLRFieldGetter(field, get_Times_1);
            app.RegisterCLRFieldSetter(field, set_Times_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Times_1, AssignFromStack_Times_1);
            field = type.GetField("SaleID", flag);
            app.RegisterCLRFieldGetter(field, get_SaleID_2);
            app.RegisterCLRFieldSetter(field, set_SaleID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SaleID_2, AssignFromStack_SaleID_2);
            field = type.GetField("BuyType", flag);
            app.RegisterCLRFieldGetter(field, get_BuyType_3);
            app.RegisterCLRFieldSetter(field, set_BuyType_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuyType_3, AssignFromStack_BuyType_3);
            field = type.GetField("BuyMethod", flag);
            app.RegisterCLRFieldGetter(field, get_BuyMethod_4);
            app.RegisterCLRFieldSetter(field, set_BuyMethod_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuyMethod_4, AssignFromStack_BuyMethod_4);
            field = type.GetField("DiscountId", flag);
            app.RegisterCLRFieldGetter(field, get_DiscountId_5);
            app.RegisterCLRFieldSetter(field, set_DiscountId_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_DiscountId_5, AssignFromStack_DiscountId_5);


            // An empty argument array selects the parameterless constructor, and
            // RegisterCLRMethodRedirection routes calls to it into Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_RoleId_0(ref object o)
        {
            return ((global::Server.Data.RequestShopBuy)o).RoleId;
        }

        /// <summary>
        /// Unboxing needs an exact Int64 box; a boxed int passed as v throws InvalidCastException
        /// instead of widening.
        /// </summary>
        static void set_RoleId_0(ref object o, object v)
        {
            ((global::Server.Data.RequestShopBuy)o).RoleId = (System.Int64)v;
        }
        static object get_Times_1(ref object o)
        {
            return ((global::Server.Data.RequestShopBuy)o).Times;
        }

        /// <summary>
        /// Tags the slot at __ret as Integer, stores the value in place and returns the next slot.
        /// For Times = 3 the slot becomes {Integer, 3} and the result is __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_Times_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RequestShopBuy)o).Times;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32 exactly, or the unboxing cast throws.
        /// </summary>
        static void set_Times_1(ref object o, object v)
        {
            ((global::Server.Data.RequestShopBuy)o).Times = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's int Value without checking its ObjectType, so the caller must have put
        /// an Integer there. It returns the same pointer it was given, not an advanced one.
        /// </summary>
        static StackObject* AssignFromStack_Times_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Times = ptr_of_this_method->Value;
            ((global::Server.Data.RequestShopBuy)o).Times = @Times;
            return ptr_of_this_method;
        }
        static object get_SaleID_2(ref object o)
        {
            return ((global::Server.Data.RequestShopBuy)o).SaleID;
        }

        /// <summary>
        /// Same in-place Integer write as Times: one slot is filled and the pointer after it is
        /// returned.
        /// </summary>
        static StackObject* CopyToStack_SaleID_2(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RequestShopBuy)o).SaleID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SaleID_2(ref object o, object v)
        {
            ((global::Server.Data.RequestShopBuy)o).SaleID = (System.Int32)v;
        }

        /// <summary>
        /// Same unchecked Value read as Times, so a slot of another type would be reinterpreted as
        /// an int.
        /// </summary>
        static StackObject* AssignFromStack_SaleID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SaleID = ptr_of_this_method->Value;
            ((global::Server.Data.RequestShopBuy)o).SaleID = @SaleID;
            return ptr_of_this_method;
        }
        static object get_BuyType_3(ref object o)
        {
            return ((global::Server.Data.RequestShopBuy)o).BuyType;
        }

        /// <summary>
        /// BuyType is written into one Integer slot the same way, advancing the pointer by one.
        /// </summary>
        static StackObject* CopyToStack_BuyType_3(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RequestShopBuy)o).BuyType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BuyType_3(ref object o, object v)
        {
            ((global::Server.Data.RequestShopBuy)o).BuyType = (System.Int32)v;
        }

        /// <summary>
        /// Stores whatever int the slot holds; no range check is applied to BuyType here.
        /// </summary>
        static StackObject* AssignFromStack_BuyType_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BuyType = ptr_of_this_method->Value;
            ((global::Server.Data.RequestShopBuy)o).BuyType = @BuyType;
            return ptr_of_this_method;
        }
        static object get_BuyMethod_4(ref object o)
        {
            return ((global::Server.Data.RequestShopBuy)o).BuyMethod;
        }

        /// <summary>
        /// BuyMethod is an Int32 too, so it fits the slot's single int Value.
        /// </summary>
        static StackObject* CopyToStack_BuyMethod_4(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RequestShopBuy)o).BuyMethod;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BuyMethod_4(ref object o, object v)
        {
            ((global::Server.Data.RequestShopBuy)o).BuyMethod = (System.Int32)v;
        }

        /// <summary>
        /// Same direct read and unchanged return pointer as the other Int32 fields.
        /// </summary>
        static StackObject* AssignFromStack_BuyMethod_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BuyMethod = ptr_of_this_method->Value;
            ((global::Server.Data.RequestShopBuy)o).BuyMethod = @BuyMethod;
            return ptr_of_this_method;
        }
        static object get_DiscountId_5(ref object o)
        {
            return ((global::Server.Data.RequestShopBuy)o).DiscountId;
        }

        /// <summary>
        /// DiscountId follows the Int32 pattern: tag the slot Integer, store the value, return
        /// __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_DiscountId_5(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RequestShopBuy)o).DiscountId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_DiscountId_5(ref object o, object v)
        {
            ((global::Server.Data.RequestShopBuy)o).DiscountId = (System.Int32)v;
        }

        /// <summary>
        /// The DiscountId value is copied from the slot into the field as is, including zero or
        /// negative values.
        /// </summary>
        static StackObject* AssignFromStack_DiscountId_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @DiscountId = ptr_of_this_method->Value;
            ((global::Server.Data.RequestShopBuy)o).DiscountId = @DiscountId;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Stands in for new RequestShopBuy() in interpreted code. The constructor takes no
        /// arguments, so Minus(__esp, 0) returns __esp unchanged and the new object is written at
        /// the current stack top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::Server.Data.RequestShopBuy result_of_this_method = new global::Server.Data.RequestShopBuy();

            // The pointer PushObject returns is the stack position the interpreter continues from
            // after the constructor call.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// RoleId is a long, which the single int Value used by the other fields cannot hold. So
        /// the long is passed to PushObject to write the slot instead of being stored inline.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RequestShopBuy)o).RoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds a boxed value from the slot and CheckCLRTypes adjusts it for
            // typeof(long). The cast then unboxes, so the slot must end up yielding a boxed long
            // or the cast throws.
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RequestShopBuy)o).RoleId = @RoleId;
            // Like the Int32 assign helpers, this returns the slot pointer unchanged.
            return ptr_of_this_method;
        }
    }
}
