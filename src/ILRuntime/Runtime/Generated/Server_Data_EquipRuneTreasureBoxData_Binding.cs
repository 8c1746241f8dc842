/*
 * Binds Server.Data.EquipRuneTreasureBoxData for ILRuntime-interpreted code. Each of its three
 * public fields gets a boxed getter and setter and a pair of stack delegates. Its public
 * parameterless constructor is redirected to Ctor_0, so scripts can create instances without
 * reflection. GoodsID and Slot are ints copied straight into a stack slot tagged
 * ObjectTypes.Integer. The long EndSeconds is boxed through PushObject on the way out and read
 * back with StackObject.ToObject and CheckCLRTypes. The bindings apply only once Register has run
 * on the app domain.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using Server.Data;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_EquipRuneTreasureBoxData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.EquipRuneTreasureBoxData);
            // Each GetField result is consumed by the three calls that follow before field is
            // reassigned, so every group must stay directly after its lookup.
            field = type.GetField("GoodsID", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsID_0);
            app.RegisterCLRFieldSetter(field, set_GoodsID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsID_0, AssignFromStack_GoodsID_0);
            field = type.GetField("EndSeconds", flag);
            app.RegisterCLRFieldGetter(field, get_EndSeconds_1);
            app.RegisterCLRFieldSetter(field, set_EndSeconds_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EndSeconds_1, AssignFromStack_EndSeconds_1);
            field = type.GetField("Slot", flag);
            app.RegisterCLRFieldGetter(field, get_Slot_2);
            app.RegisterCLRFieldSetter(field, set_Slot_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Slot_2, AssignFromStack_Slot_2);

            // An empty Type array asks GetConstructor for the parameterless constructor; if no
            // public one exists, method is null.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // After this, the interpreter's call to that constructor goes to Ctor_0 instead.
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_GoodsID_0(ref object o)
        {
            return ((Server.Data.EquipRuneTreasureBoxData)o).GoodsID;
        }

        static StackObject* CopyToStack_GoodsID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipRuneTreasureBoxData)o).GoodsID;
            // GoodsID fits in the slot's Value: tagging it Integer and returning __ret + 1 leaves
            // the caller on the next free slot, so a GoodsID of 7 becomes the slot (Integer, 7).
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires a boxed int exactly; a boxed long with the same number throws
        /// InvalidCastException.
        /// </summary>
        static void set_GoodsID_0(ref object o, object v)
        {
            ((Server.Data.EquipRuneTreasureBoxData)o).GoodsID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_GoodsID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @GoodsID = (Int32)ptr_of_this_method->Value;
            ((Server.Data.EquipRuneTreasureBoxData)o).GoodsID = @GoodsID;
            return ptr_of_this_method;
        }

        static object get_EndSeconds_1(ref object o)
        {
            return ((Server.Data.EquipRuneTreasureBoxData)o).EndSeconds;
        }

        /// <summary>
        /// v must be a boxed long; a boxed int such as 60 fails the unboxing cast.
        /// </summary>
        static void set_EndSeconds_1(ref object o, object v)
        {
            ((Server.Data.EquipRuneTreasureBoxData)o).EndSeconds = (System.Int64)v;
        }

        static object get_Slot_2(ref object o)
        {
            return ((Server.Data.EquipRuneTreasureBoxData)o).Slot;
        }

        static StackObject* CopyToStack_Slot_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipRuneTreasureBoxData)o).Slot;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Slot_2(ref object o, object v)
        {
            ((Server.Data.EquipRuneTreasureBoxData)o).Slot = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Slot_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value with no ObjectType check and no range check, so any int in the slot
            // becomes the new Slot.
            System.Int32 @Slot = (Int32)ptr_of_this_method->Value;
            ((Server.Data.EquipRuneTreasureBoxData)o).Slot = @Slot;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) leaves __ret at the current stack
        /// top and pops nothing. The new instance is pushed into that slot, and PushObject returns
        /// the pointer just past it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            Server.Data.EquipRuneTreasureBoxData result_of_this_method = new Server.Data.EquipRuneTreasureBoxData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EndSeconds_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.EquipRuneTreasureBoxData)o).EndSeconds;
            // The long is boxed when passed to PushObject, which chooses how the slot holds it and
            // returns the next slot pointer.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EndSeconds_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes must yield a boxed long for the (long) cast to work, and the pointer
            // is returned unchanged after the store.
            long @EndSeconds = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.EquipRuneTreasureBoxData)o).EndSeconds = @EndSeconds;
            return ptr_of_this_method;
        }
    }
}
