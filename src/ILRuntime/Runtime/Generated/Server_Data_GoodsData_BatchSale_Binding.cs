/*
 * Lets interpreted ILRuntime code read, write and construct the host type GoodsData_BatchSale
 * through prebuilt delegates instead of reflection on each access. Register finds the two public
 * instance fields and the parameterless constructor by reflection once. It then gives the
 * AppDomain delegates for each field: a boxed getter and setter, plus a copy and assign pair that
 * work directly on interpreter stack slots. The constructor gets a redirection. Register has to be
 * called on the AppDomain for these delegates to be known to it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_GoodsData_BatchSale_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on GoodsData_BatchSale itself,
            // not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.GoodsData_BatchSale);

            // Each field is registered twice: object-level getter and setter work on boxed values,
            // while the copy and assign pair move the value between the field and a stack slot.
            field = type.GetField("bagType", flag);
            app.RegisterCLRFieldGetter(field, get_bagType_0);
            app.RegisterCLRFieldSetter(field, set_bagType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_bagType_0, AssignFromStack_bagType_0);
            field = type.GetField("saleGoodsDatas", flag);
            app.RegisterCLRFieldGetter(field, get_saleGoodsDatas_1);
            app.RegisterCLRFieldSetter(field, set_saleGoodsDatas_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_saleGoodsDatas_1, AssignFromStack_saleGoodsDatas_1);


            args = new Type[]{};
            // The empty argument array selects the parameterless constructor.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static object get_bagType_0(ref object o)
        {
            return ((global::Server.Data.GoodsData_BatchSale)o).bagType;
        }

        /// <summary>
        /// An int fits in the slot itself, so the slot is tagged Integer, Value holds the field,
        /// and the next free slot (__ret + 1) is returned.
        /// </summary>
        static StackObject* CopyToStack_bagType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.GoodsData_BatchSale)o).bagType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_bagType_0(ref object o, object v)
        {
            ((global::Server.Data.GoodsData_BatchSale)o).bagType = (System.Int32)v;
        }

        /// <summary>
        /// The slot's raw Value is taken as the int; the slot pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_bagType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @bagType = ptr_of_this_method->Value;
            ((global::Server.Data.GoodsData_BatchSale)o).bagType = @bagType;
            return ptr_of_this_method;
        }

        static object get_saleGoodsDatas_1(ref object o)
        {
            return ((global::Server.Data.GoodsData_BatchSale)o).saleGoodsDatas;
        }

        /// <summary>
        /// A list is a reference, so PushObject keeps it in the managed stack __mStack rather than
        /// in the slot, and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_saleGoodsDatas_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.GoodsData_BatchSale)o).saleGoodsDatas;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_saleGoodsDatas_1(ref object o, object v)
        {
            ((global::Server.Data.GoodsData_BatchSale)o).saleGoodsDatas = (System.Collections.Generic.List<global::Server.Data.SaleGoodsDataInfo>)v;
        }

        static StackObject* AssignFromStack_saleGoodsDatas_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object through __mStack, and CheckCLRTypes
            // converts it to the declared List type before the cast.
            System.Collections.Generic.List<global::Server.Data.SaleGoodsDataInfo> @saleGoodsDatas = (System.Collections.Generic.List<global::Server.Data.SaleGoodsDataInfo>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<global::Server.Data.SaleGoodsDataInfo>), StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.GoodsData_BatchSale)o).saleGoodsDatas = @saleGoodsDatas;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus by 0 because the constructor takes no arguments, so the new object is written
            // at the current top __esp.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.GoodsData_BatchSale();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
