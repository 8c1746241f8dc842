/*
 * Binds the four public fields and the parameterless constructor of RuneExtPropData for the
 * interpreter. Register looks up SuitID, Noraml, Add and Index in that order. Each field gets a
 * boxed getter and setter plus a CopyToStack and AssignFromStack pair, and the numeric suffix on
 * each method follows that order. The two int fields are copied straight into and out of a stack
 * slot's Value without boxing or __mStack, while the two ExtPropData fields travel as objects.
 * Ctor_0 is installed as the redirection for the parameterless constructor.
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
    unsafe class Server_Data_RuneExtPropData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared on RuneExtPropData itself are matched, instance or
            // static.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RuneExtPropData);
            // GetField matches names case-sensitively, so each string here must stay identical to
            // the declared field name.
            field = type.GetField("SuitID", flag);
            app.RegisterCLRFieldGetter(field, get_SuitID_0);
            app.RegisterCLRFieldSetter(field, set_SuitID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SuitID_0, AssignFromStack_SuitID_0);
            field = type.GetField("Noraml", flag);
            app.RegisterCLRFieldGetter(field, get_Noraml_1);
            app.RegisterCLRFieldSetter(field, set_Noraml_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Noraml_1, AssignFromStack_Noraml_1);
            field = type.GetField("Add", flag);
            app.RegisterCLRFieldGetter(field, get_Add_2);
            app.RegisterCLRFieldSetter(field, set_Add_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Add_2, AssignFromStack_Add_2);
            field = type.GetField("Index", flag);
            app.RegisterCLRFieldGetter(field, get_Index_3);
            app.RegisterCLRFieldSetter(field, set_Index_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Index_3, AssignFromStack_Index_3);
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static object get_SuitID_0(ref object o)
        {
            return ((global::Server.Data.RuneExtPropData)o).SuitID;
        }
        static StackObject* CopyToStack_SuitID_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RuneExtPropData)o).SuitID;
            // An int fits in the slot itself, so the slot is tagged Integer and filled in place,
            // and __ret + 1 marks the next free slot. For example, SuitID 12 leaves ObjectType
            // Integer and Value 12 at __ret.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing accepts only a boxed int; a boxed long or short throws InvalidCastException.
        /// </summary>
        static void set_SuitID_0(ref object o, object v)
        {
            ((global::Server.Data.RuneExtPropData)o).SuitID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_SuitID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as is, without checking ObjectType, so the caller must pass a slot
            // that holds an integer.
            System.Int32 @SuitID = ptr_of_this_method->Value;
            ((global::Server.Data.RuneExtPropData)o).SuitID = @SuitID;
            return ptr_of_this_method;
        }

        static object get_Noraml_1(ref object o)
        {
            return ((global::Server.Data.RuneExtPropData)o).Noraml;
        }
        static StackObject* CopyToStack_Noraml_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RuneExtPropData)o).Noraml;
            object obj_result_of_this_method = result_of_this_method;
            // When the field holds a cross-binding adaptor, the interpreted instance it wraps is
            // pushed instead, so interpreted code gets back its own object rather than the
            // CLR-side wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // Any other value, including null, goes to PushObject unchanged.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Noraml_1(ref object o, object v)
        {
            ((global::Server.Data.RuneExtPropData)o).Noraml = (global::Server.Data.ExtPropData)v;
        }
        static StackObject* AssignFromStack_Noraml_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The object recovered from the slot is passed through CheckCLRTypes for ExtPropData
            // before the cast; if the result is of another type, the cast throws
            // InvalidCastException.
            global::Server.Data.ExtPropData @Noraml = (global::Server.Data.ExtPropData)typeof(global::Server.Data.ExtPropData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RuneExtPropData)o).Noraml = @Noraml;
            return ptr_of_this_method;
        }

        static object get_Add_2(ref object o)
        {
            return ((global::Server.Data.RuneExtPropData)o).Add;
        }
        static StackObject* CopyToStack_Add_2(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RuneExtPropData)o).Add;
            object obj_result_of_this_method = result_of_this_method;
            // Add gets the same unwrapping as Noraml: an adaptor stored in Add is replaced on the
            // stack by its ILInstance.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Add_2(ref object o, object v)
        {
            ((global::Server.Data.RuneExtPropData)o).Add = (global::Server.Data.ExtPropData)v;
        }
        static StackObject* AssignFromStack_Add_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The assignment replaces the whole Add reference; the ExtPropData object it held
            // before is left untouched.
            global::Server.Data.ExtPropData @Add = (global::Server.Data.ExtPropData)typeof(global::Server.Data.ExtPropData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RuneExtPropData)o).Add = @Add;
            return ptr_of_this_method;
        }

        static object get_Index_3(ref object o)
        {
            return ((global::Server.Data.RuneExtPropData)o).Index;
        }
        static StackObject* CopyToStack_Index_3(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RuneExtPropData)o).Index;
            // Index follows the same unboxed path as SuitID: Index 3 becomes an Integer slot with
            // Value 3, and the pointer moves on by one slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Index_3(ref object o, object v)
        {
            ((global::Server.Data.RuneExtPropData)o).Index = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Index_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with SuitID, the slot's Value is stored directly and the pointer is returned
            // without moving.
            System.Int32 @Index = ptr_of_this_method->Value;
            ((global::Server.Data.RuneExtPropData)o).Index = @Index;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No arguments are consumed, so the return slot is __esp itself and the new
            // RuneExtPropData is pushed there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new global::Server.Data.RuneExtPropData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
