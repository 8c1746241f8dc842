/*
 * Lets interpreted script code call two instance methods of QualityControlModule and read or write
 * three of its static integer-array fields through direct callbacks instead of reflection.
 * Register looks each member up by name with one fixed set of binding flags and hands the matching
 * callback to the AppDomain. A method callback takes the receiver and arguments off the
 * interpreter stack, calls the real method and returns the stack position where its result would
 * go. Each field gets two pairs of callbacks: an object-based get and set, and a pair that copies
 * the value onto the stack or assigns it from a stack slot. Every field bound here is static, so
 * each field callback ignores its object argument.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_QualityControlModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on QualityControlModule itself,
            // so an inherited AddPlayers or suits would not be found. Instance and Static together
            // let the same flags match both the instance methods and the static fields.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.QualityControlModule);
            // GetMethod matches parameter types exactly, so AddPlayers is bound only if it takes a
            // single Int32. The empty array used for RemovePlayers selects the parameterless
            // overload.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("AddPlayers", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddPlayers_0);
            args = new Type[]{};
            method = type.GetMethod("RemovePlayers", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RemovePlayers_1);

            // Each field gets three registrations: an object getter and setter, plus a pair that
            // copies the value onto the interpreter stack and assigns it back from a stack slot.
            field = type.GetField("suits", flag);
            app.RegisterCLRFieldGetter(field, get_suits_0);
            app.RegisterCLRFieldSetter(field, set_suits_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_suits_0, AssignFromStack_suits_0);
            field = type.GetField("singleWeapons", flag);
            app.RegisterCLRFieldGetter(field, get_singleWeapons_1);
            app.RegisterCLRFieldSetter(field, set_singleWeapons_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_singleWeapons_1, AssignFromStack_singleWeapons_1);
            field = type.GetField("magics", flag);
            app.RegisterCLRFieldGetter(field, get_magics_2);
            app.RegisterCLRFieldSetter(field, set_magics_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_magics_2, AssignFromStack_magics_2);


        }


        /// <summary>
        /// Arguments sit on the stack in call order with the receiver first. The last argument is
        /// therefore at __esp - 1 and the receiver at __esp - 2, and they are read from the top
        /// down.
        /// </summary>
        static StackObject* AddPlayers_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result pointer is the receiver's slot. Nothing is written there, so returning it
            // drops both consumed slots and leaves no value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is held inline in the slot's Value, so it is read directly with no
            // object conversion and no Free.
            System.Int32 @num = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The receiver is fetched from the managed object list by ToObject, and CheckCLRTypes
            // converts it before the cast. Free then releases the slot.
            global::AldaRix.GameLogic.QualityControlModule instance_of_this_method = (global::AldaRix.GameLogic.QualityControlModule)typeof(global::AldaRix.GameLogic.QualityControlModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The real method runs only after both slots have been read and the receiver slot
            // freed.
            instance_of_this_method.AddPlayers(@num);

            return __ret;
        }

        static StackObject* RemovePlayers_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With no arguments only the receiver is consumed, so the result pointer is one slot
            // below the top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.QualityControlModule instance_of_this_method = (global::AldaRix.GameLogic.QualityControlModule)typeof(global::AldaRix.GameLogic.QualityControlModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RemovePlayers();

            return __ret;
        }


        /// <summary>
        /// suits is static, so o is never read. The same holds for every field callback in this
        /// class.
        /// </summary>
        static object get_suits_0(ref object o)
        {
            return global::AldaRix.GameLogic.QualityControlModule.suits;
        }

        static StackObject* CopyToStack_suits_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.QualityControlModule.suits;
            // PushObject is handed the array reference and returns the slot above __ret, so the
            // stack grows by one.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_suits_0(ref object o, object v)
        {
            // The cast throws InvalidCastException when v is a non-null object other than an
            // Int32[][]. A null v is accepted and clears the field.
            global::AldaRix.GameLogic.QualityControlModule.suits = (System.Int32[][])v;
        }

        static StackObject* AssignFromStack_suits_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the stack value to Int32[][] before the cast. The stack pointer
            // is returned unchanged.
            System.Int32[][] @suits = (System.Int32[][])typeof(System.Int32[][]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.QualityControlModule.suits = @suits;
            return ptr_of_this_method;
        }
        static object get_singleWeapons_1(ref object o)
        {
            return global::AldaRix.GameLogic.QualityControlModule.singleWeapons;
        }

        static StackObject* CopyToStack_singleWeapons_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.QualityControlModule.singleWeapons;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_singleWeapons_1(ref object o, object v)
        {
            // singleWeapons is a one-dimensional Int32[], unlike the jagged suits and magics.
            // Passing a jagged array here throws InvalidCastException.
            global::AldaRix.GameLogic.QualityControlModule.singleWeapons = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_singleWeapons_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @singleWeapons = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.QualityControlModule.singleWeapons = @singleWeapons;
            return ptr_of_this_method;
        }
        static object get_magics_2(ref object o)
        {
            return global::AldaRix.GameLogic.QualityControlModule.magics;
        }

        static StackObject* CopyToStack_magics_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.QualityControlModule.magics;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_magics_2(ref object o, object v)
        {
            global::AldaRix.GameLogic.QualityControlModule.magics = (System.Int32[][])v;
        }

        static StackObject* AssignFromStack_magics_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[][] @magics = (System.Int32[][])typeof(System.Int32[][]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.QualityControlModule.magics = @magics;
            return ptr_of_this_method;
        }


    }
}
