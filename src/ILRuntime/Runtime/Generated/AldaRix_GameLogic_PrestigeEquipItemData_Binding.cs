/*
 * Lets ILRuntime-interpreted code read, write and construct PrestigeEquipItemData. Register looks
 * up the equipGoodsData and selected fields and the parameterless constructor. For each field it
 * gives the interpreter two routes: boxed getter and setter delegates, and CopyToStack and
 * AssignFromStack functions that work directly on interpreter stack slots. The constructor is
 * redirected to Ctor_0, which builds the object in native code and pushes it onto the interpreter
 * stack.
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
    class AldaRix_GameLogic_PrestigeEquipItemData_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on PrestigeEquipItemData itself, so
            // GetField here does not find a field inherited from a base class.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PrestigeEquipItemData);

            field = type.GetField("equipGoodsData", flag);
            app.RegisterCLRFieldGetter(field, get_equipGoodsData_0);
            app.RegisterCLRFieldSetter(field, set_equipGoodsData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_equipGoodsData_0, AssignFromStack_equipGoodsData_0);
            field = type.GetField("selected", flag);
            app.RegisterCLRFieldGetter(field, get_selected_1);
            app.RegisterCLRFieldSetter(field, set_selected_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_selected_1, AssignFromStack_selected_1);


            // The empty argument array selects the parameterless constructor, which matches Ctor_0
            // taking no arguments off the stack.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_equipGoodsData_0(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeEquipItemData)o).equipGoodsData;
        }

        /// <summary>
        /// If the field holds a cross-binding adaptor, its wrapped interpreted instance
        /// (ILInstance) is pushed instead, so script code gets back its own object rather than the
        /// CLR-side adaptor; any other value is pushed as it is.
        /// </summary>
        static unsafe StackObject* CopyToStack_equipGoodsData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeEquipItemData)o).equipGoodsData;
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, false);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_equipGoodsData_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeEquipItemData)o).equipGoodsData = (Server.Data.GoodsData)v;
        }

        static unsafe StackObject* AssignFromStack_equipGoodsData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
                        // The slot is turned into an object and passed through CheckCLRTypes for
                        // GoodsData before the cast, so interpreted values reach the field in
                        // their CLR form.
                        var result_of_this_method = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __intp.AppDomain, __mStack));

            ((AldaRix.GameLogic.PrestigeEquipItemData)o).equipGoodsData = (Server.Data.GoodsData)result_of_this_method;
            // The incoming pointer is returned as it was passed in.
            return ptr_of_this_method;
        }

        static object get_selected_1(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeEquipItemData)o).selected;
        }

        static unsafe StackObject* CopyToStack_selected_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeEquipItemData)o).selected;
            // Booleans are kept on the interpreter stack as integers, with true stored as 1 and
            // false as 0, and the returned pointer points one slot past the written value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_selected_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeEquipItemData)o).selected = (System.Boolean)v;
        }

        static unsafe StackObject* AssignFromStack_selected_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
            // Only a stored 1 reads as true; a slot holding 0 or 2 both set selected to false.
            var result_of_this_method = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.PrestigeEquipItemData)o).selected = result_of_this_method;
            return ptr_of_this_method;
        }


        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Subtracting 0 leaves __ret equal to __esp, because the constructor takes no
            // arguments, so the new object is pushed at the current stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameLogic.PrestigeEquipItemData();
            
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
