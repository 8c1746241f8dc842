/*
 * Lets interpreted script code read and write the six public fields of
 * Server.Data.PaiMaiRecordInfoUI through direct delegates instead of reflection. Register must run
 * against the AppDomain before scripts touch these fields. It looks up each field by name and
 * gives the domain three ways to reach it: a boxed getter, a boxed setter, and a
 * CopyToStack/AssignFromStack pair that moves the value between the field and an interpreter stack
 * slot. The int fields go straight into a slot's Value. The object reference, the string and the
 * 64-bit field go through PushObject and ToObject, which use the managed object list __mStack.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    using global::ILRuntime.CLR.TypeSystem;
    using global::ILRuntime.CLR.Method;
    using global::ILRuntime.Runtime.Enviorment;
    using global::ILRuntime.Runtime.Intepreter;
    using global::ILRuntime.Runtime.Stack;
    using global::ILRuntime.CLR.Utils;

    unsafe partial class Server_Data_PaiMaiRecordInfoUI_Binding
    {
        /// <summary>
        /// Each field gets three registrations, always in the same order: the boxed getter, then
        /// the boxed setter, then the stack copy pair. The number at the end of each helper's name
        /// only keeps one field's helpers apart from another's.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on PaiMaiRecordInfoUI itself, so a
            // field inherited from a base type is not found here. Public leaves out non-public
            // fields.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.PaiMaiRecordInfoUI);
            field = type.GetField("GoodsId", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsId_0);
            app.RegisterCLRFieldSetter(field, set_GoodsId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsId_0, AssignFromStack_GoodsId_0);
            field = type.GetField("goodsData", flag);
            app.RegisterCLRFieldGetter(field, get_goodsData_1);
            app.RegisterCLRFieldSetter(field, set_goodsData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_goodsData_1, AssignFromStack_goodsData_1);
            field = type.GetField("Price", flag);
            app.RegisterCLRFieldGetter(field, get_Price_2);
            app.RegisterCLRFieldSetter(field, set_Price_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Price_2, AssignFromStack_Price_2);
            field = type.GetField("isLoseAuction", flag);
            app.RegisterCLRFieldGetter(field, get_isLoseAuction_3);
            app.RegisterCLRFieldSetter(field, set_isLoseAuction_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_isLoseAuction_3, AssignFromStack_isLoseAuction_3);
            field = type.GetField("AuctionTime", flag);
            app.RegisterCLRFieldGetter(field, get_AuctionTime_4);
            app.RegisterCLRFieldSetter(field, set_AuctionTime_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_AuctionTime_4, AssignFromStack_AuctionTime_4);
            field = type.GetField("Name", flag);
            app.RegisterCLRFieldGetter(field, get_Name_5);
            app.RegisterCLRFieldSetter(field, set_Name_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Name_5, AssignFromStack_Name_5);
        }





        /// <summary>
        /// Boxed getter for callers that work with object values, for example a GoodsId of 1001
        /// comes back as a boxed Int32.
        /// </summary>
        static object get_GoodsId_0(ref object o)
        {
            return ((Server.Data.PaiMaiRecordInfoUI)o).GoodsId;
        }
        /// <summary>
        /// Writes the int into the slot at __ret as an Integer value and returns __ret + 1, the
        /// next free slot, to show that one slot was pushed. No __mStack entry is needed because
        /// the value fits in the slot itself.
        /// </summary>
        static StackObject* CopyToStack_GoodsId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiMaiRecordInfoUI)o).GoodsId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly. A boxed long or short throws
        /// InvalidCastException instead of being converted.
        /// </summary>
        static void set_GoodsId_0(ref object o, object v)
        {
            ((Server.Data.PaiMaiRecordInfoUI)o).GoodsId = (System.Int32)v;
        } static StackObject* AssignFromStack_GoodsId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int straight from the slot's Value, the same place CopyToStack_GoodsId_0
            // writes it. The pointer returned is the same slot, not the one after it.
            int @GoodsId = ptr_of_this_method->Value;
            ((Server.Data.PaiMaiRecordInfoUI)o).GoodsId = GoodsId;
            return ptr_of_this_method;
        }

        static object get_goodsData_1(ref object o)
        {
            return ((Server.Data.PaiMaiRecordInfoUI)o).goodsData;
        }
        /// <summary>
        /// goodsData is a reference, so it cannot be held in the slot's Value and is stored in
        /// __mStack through PushObject.
        /// </summary>
        static StackObject* CopyToStack_goodsData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiMaiRecordInfoUI)o).goodsData;
object obj_result_of_this_method = result_of_this_method;
                // When the field holds a cross-binding adaptor, the interpreted object it wraps is
                // pushed instead, so script code gets back its own instance rather than the
                // CLR-side adaptor.
                if(obj_result_of_this_method is CrossBindingAdaptorType)
                {    
                    return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
                }
    return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_goodsData_1(ref object o, object v)
        {
            ((Server.Data.PaiMaiRecordInfoUI)o).goodsData = (Server.Data.GoodsData)v;
        } static StackObject* AssignFromStack_goodsData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object held by the slot, and CheckCLRTypes converts it toward
            // GoodsData before the cast. A value that still does not match throws
            // InvalidCastException at the cast.
            Server.Data.GoodsData @goodsData = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PaiMaiRecordInfoUI)o).goodsData = goodsData;
            return ptr_of_this_method;
        }

        static object get_Price_2(ref object o)
        {
            return ((Server.Data.PaiMaiRecordInfoUI)o).Price;
        }
        static StackObject* CopyToStack_Price_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiMaiRecordInfoUI)o).Price;
            // Price uses the same Integer-slot layout as GoodsId, so it reads and writes as a
            // plain int with no __mStack entry.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Price_2(ref object o, object v)
        {
            ((Server.Data.PaiMaiRecordInfoUI)o).Price = (System.Int32)v;
        } static StackObject* AssignFromStack_Price_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @Price = ptr_of_this_method->Value;
            ((Server.Data.PaiMaiRecordInfoUI)o).Price = Price;
            return ptr_of_this_method;
        }

        static object get_isLoseAuction_3(ref object o)
        {
            return ((Server.Data.PaiMaiRecordInfoUI)o).isLoseAuction;
        }
        static StackObject* CopyToStack_isLoseAuction_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiMaiRecordInfoUI)o).isLoseAuction;
            // isLoseAuction is an Int32 field, so it is stored as a full integer. Any value, not
            // only 0 or 1, makes the round trip unchanged.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_isLoseAuction_3(ref object o, object v)
        {
            ((Server.Data.PaiMaiRecordInfoUI)o).isLoseAuction = (System.Int32)v;
        } static StackObject* AssignFromStack_isLoseAuction_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @isLoseAuction = ptr_of_this_method->Value;
            ((Server.Data.PaiMaiRecordInfoUI)o).isLoseAuction = isLoseAuction;
            return ptr_of_this_method;
        }

        static object get_AuctionTime_4(ref object o)
        {
            // Returns the long boxed as Int64, which is exactly the type set_AuctionTime_4
            // unboxes.
            return ((Server.Data.PaiMaiRecordInfoUI)o).AuctionTime;
        }
        /// <summary>
        /// Needs v to be a boxed Int64. A boxed int such as 5 throws InvalidCastException even
        /// though the value would fit.
        /// </summary>
        static void set_AuctionTime_4(ref object o, object v)
        {
            ((Server.Data.PaiMaiRecordInfoUI)o).AuctionTime = (System.Int64)v;
        }
        static object get_Name_5(ref object o)
        {
            return ((Server.Data.PaiMaiRecordInfoUI)o).Name;
        }
        static StackObject* CopyToStack_Name_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // A string is a reference, so it goes to __mStack through PushObject rather than into
            // the slot's Value.
            var result_of_this_method = ((Server.Data.PaiMaiRecordInfoUI)o).Name;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Name_5(ref object o, object v)
        {
            ((Server.Data.PaiMaiRecordInfoUI)o).Name = (System.String)v;
        } static StackObject* AssignFromStack_Name_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Turns the slot contents back into an object, checks it against String and casts it.
            // A non-string value throws at the cast.
            string @Name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PaiMaiRecordInfoUI)o).Name = Name;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Unlike the int fields, the 64-bit value is handed to PushObject, which picks the slot
        /// layout for a boxed long instead of writing only the 32-bit Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AuctionTime_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PaiMaiRecordInfoUI)o).AuctionTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AuctionTime_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Rebuilds the long from the slot through ToObject and CheckCLRTypes, then unboxes it,
            // mirroring how CopyToStack_AuctionTime_4 stores it.
            long @AuctionTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PaiMaiRecordInfoUI)o).AuctionTime = @AuctionTime;
            return ptr_of_this_method;
        }
    }
}
