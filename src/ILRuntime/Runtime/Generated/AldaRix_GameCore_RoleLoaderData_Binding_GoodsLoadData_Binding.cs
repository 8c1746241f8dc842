/*
 * Exposes the public fields vo, resID and data of GoodsLoadData to ILRuntime-interpreted code.
 * Register must run on the AppDomain before script code reads or writes these fields. For each
 * field it registers four delegates: a boxed getter and setter, and a pair that copies the value
 * onto the interpreter's evaluation stack or assigns it from there. Every delegate casts the boxed
 * instance o to GoodsLoadData, so any other type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_RoleLoaderData_Binding_GoodsLoadData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on GoodsLoadData itself, so fields
            // inherited from a base class are not matched by name.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.RoleLoaderData.GoodsLoadData);

            field = type.GetField("vo", flag);
            app.RegisterCLRFieldGetter(field, get_vo_0);
            app.RegisterCLRFieldSetter(field, set_vo_0);
            // The getter and setter move values as plain objects. The CopyToStack and
            // AssignFromStack pair works directly on interpreter stack slots, writing a field
            // value to a slot or taking it from one.
            app.RegisterCLRFieldBinding(field, CopyToStack_vo_0, AssignFromStack_vo_0);
            field = type.GetField("resID", flag);
            app.RegisterCLRFieldGetter(field, get_resID_1);
            app.RegisterCLRFieldSetter(field, set_resID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_resID_1, AssignFromStack_resID_1);
            field = type.GetField("data", flag);
            app.RegisterCLRFieldGetter(field, get_data_2);
            app.RegisterCLRFieldSetter(field, set_data_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_data_2, AssignFromStack_data_2);


        }



        static object get_vo_0(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).vo;
        }

        static StackObject* CopyToStack_vo_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).vo;
            // PushObject stores the value at __ret and returns the next free slot, which the
            // interpreter continues from.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_vo_0(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).vo = (AldaRix.GameLogic.GoodVO)v;
        }

        static StackObject* AssignFromStack_vo_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the value held in the slot, using __mStack for managed references.
            // CheckCLRTypes then adapts it to GoodVO before the cast.
            AldaRix.GameLogic.GoodVO @vo = (AldaRix.GameLogic.GoodVO)typeof(AldaRix.GameLogic.GoodVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).vo = @vo;
            // The pointer is returned unchanged, so popping the slot stays with the caller.
            return ptr_of_this_method;
        }

        static object get_resID_1(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).resID;
        }

        static StackObject* CopyToStack_resID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).resID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_resID_1(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).resID = (System.String)v;
        }

        static StackObject* AssignFromStack_resID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same read-and-adapt sequence as for vo, here producing a string for resID.
            System.String @resID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).resID = @resID;
            return ptr_of_this_method;
        }

        static object get_data_2(ref object o)
        {
            return ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).data;
        }

        static StackObject* CopyToStack_data_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).data;

            object obj_result_of_this_method = result_of_this_method;
            // If data holds a cross-binding adaptor, the script sees its own instance instead of
            // the wrapper. This happens when interpreted code subclasses GoodsData and the wrapper
            // carries a script instance. Plain CLR objects take the direct push below.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_data_2(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).data = (Server.Data.GoodsData)v;
        }

        static StackObject* AssignFromStack_data_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A stack value is adapted to GoodsData with CheckCLRTypes before it is stored,
            // whatever the stack slot held.
            Server.Data.GoodsData @data = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.RoleLoaderData.GoodsLoadData)o).data = @data;
            return ptr_of_this_method;
        }
    }
}
