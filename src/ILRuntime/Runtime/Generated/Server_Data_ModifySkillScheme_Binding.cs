/*
 * Exposes the index and scheme fields and the parameterless constructor of
 * Server.Data.ModifySkillScheme to the ILRuntime interpreter. Register must be called with the
 * AppDomain, which then holds two kinds of accessor for each field: boxed getter and setter
 * delegates that work on object, and stack bindings that read or write interpreter StackObject
 * slots directly. The constructor is registered as a method redirection, so an interpreted new
 * call builds the CLR object and pushes it. Every accessor casts its object argument to
 * ModifySkillScheme, so callers must pass that type.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
    internal class Server_Data_ModifySkillScheme_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the GetField and GetConstructor lookups to public members
            // declared on ModifySkillScheme itself, so a field inherited from a base type would
            // not be found here.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.ModifySkillScheme);
            field = type.GetField("index", flag);
            app.RegisterCLRFieldGetter(field, get_index_0);
            app.RegisterCLRFieldSetter(field, set_index_0);
            // The CopyToStack and AssignFromStack pair lets interpreted code move index through
            // the evaluation stack without boxing the int, unlike the getter and setter above.
            app.RegisterCLRFieldBinding(field, CopyToStack_index_0, AssignFromStack_index_0);
            field = type.GetField("scheme", flag);
            app.RegisterCLRFieldGetter(field, get_scheme_1);
            app.RegisterCLRFieldSetter(field, set_scheme_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_scheme_1, AssignFromStack_scheme_1);
            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_index_0(ref object o)
        {
            return ((global::Server.Data.ModifySkillScheme)o).index;
        }

        static unsafe StackObject* CopyToStack_index_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ModifySkillScheme)o).index;
            // An int fits in the slot itself: the type tag is set to Integer, the value is stored
            // inline, and the returned pointer is the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_index_0(ref object o, object v)
        {
            ((global::Server.Data.ModifySkillScheme)o).index = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_index_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from the slot's Value, and the pointer comes back
            // unchanged, so this method does not pop the slot.
            System.Int32 @index = ptr_of_this_method->Value;
            ((global::Server.Data.ModifySkillScheme)o).index = @index;
            return ptr_of_this_method;
        }


        static object get_scheme_1(ref object o)
        {
            return ((global::Server.Data.ModifySkillScheme)o).scheme;
        }

        static unsafe StackObject* CopyToStack_scheme_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ModifySkillScheme)o).scheme;
            // A string reference cannot be stored inline in a slot, so it is handed to PushObject
            // together with the managed stack list __mStack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_scheme_1(ref object o, object v)
        {
            ((global::Server.Data.ModifySkillScheme)o).scheme = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_scheme_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into a CLR object, and CheckCLRTypes adapts it to string
            // before the cast.
            System.String @scheme = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.ModifySkillScheme)o).scheme = @scheme;
            return ptr_of_this_method;
        }


        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The constructor takes no arguments, so Minus by 0 leaves __ret equal to __esp, and
            // the new object is pushed at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new global::Server.Data.ModifySkillScheme();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

    }
}
