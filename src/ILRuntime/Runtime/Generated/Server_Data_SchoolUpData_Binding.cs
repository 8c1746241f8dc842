/*
 * Lets interpreted script code read and write the three public fields of Server.Data.SchoolUpData,
 * and construct it through its parameterless constructor, using direct accessors instead of
 * run-time reflection. Register looks up each field and the constructor once. For each field it
 * gives the app domain a boxed getter and setter, plus a stack-level pair that moves the value
 * straight between the object and an interpreter StackObject slot. The int fields travel as
 * Integer slot values, while the dictionary field goes through PushObject and ToObject as an
 * object reference.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SchoolUpData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookups see only public members declared on SchoolUpData itself, static or instance,
            // so a field it inherits would not be found by these names.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SchoolUpData);
            field = type.GetField("SchoolID", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolID_0);
            app.RegisterCLRFieldSetter(field, set_SchoolID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolID_0, AssignFromStack_SchoolID_0);
            field = type.GetField("SchoolCondits", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolCondits_1);
            app.RegisterCLRFieldSetter(field, set_SchoolCondits_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolCondits_1, AssignFromStack_SchoolCondits_1);
            field = type.GetField("stateCode", flag);
            app.RegisterCLRFieldGetter(field, get_stateCode_2);
            app.RegisterCLRFieldSetter(field, set_stateCode_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_stateCode_2, AssignFromStack_stateCode_2);
            args = new Type[]{};
            // An empty argument array selects the parameterless constructor, which Ctor_0 then
            // stands in for when interpreted code creates the object.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static object get_SchoolID_0(ref object o)
        {
            return ((global::Server.Data.SchoolUpData)o).SchoolID;
        }

        /// <summary>
        /// Writes the int into the slot at __ret and tags it Integer so Value is read as an int,
        /// then returns the next free slot; e.g. SchoolID 1002 leaves Integer/1002 at __ret and
        /// returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_SchoolID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpData)o).SchoolID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must box exactly an Int32; unboxing a value boxed as long or short here throws
        /// InvalidCastException.
        /// </summary>
        static void set_SchoolID_0(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpData)o).SchoolID = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value without checking ObjectType, and returns
        /// the same pointer, consuming no slot itself.
        /// </summary>
        static StackObject* AssignFromStack_SchoolID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SchoolID = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpData)o).SchoolID = @SchoolID;
            return ptr_of_this_method;
        }

        static object get_SchoolCondits_1(ref object o)
        {
            return ((global::Server.Data.SchoolUpData)o).SchoolCondits;
        }

        /// <summary>
        /// The dictionary is a reference, not an int, so it is handed to PushObject together with
        /// __mStack rather than written into Value.
        /// </summary>
        static StackObject* CopyToStack_SchoolCondits_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpData)o).SchoolCondits;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SchoolCondits_1(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpData)o).SchoolCondits = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.ConditionData>)v;
        }

        static StackObject* AssignFromStack_SchoolCondits_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot to the object it refers to, and CheckCLRTypes converts it
            // to the CLR dictionary type before the cast; an object of any other type makes the
            // cast throw.
            System.Collections.Generic.Dictionary<System.Int32, Server.Data.ConditionData> @SchoolCondits = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.ConditionData>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.ConditionData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SchoolUpData)o).SchoolCondits = @SchoolCondits;
            return ptr_of_this_method;
        }

        static object get_stateCode_2(ref object o)
        {
            return ((global::Server.Data.SchoolUpData)o).stateCode;
        }

        static StackObject* CopyToStack_stateCode_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpData)o).stateCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_stateCode_2(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpData)o).stateCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_stateCode_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @stateCode = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpData)o).stateCode = @stateCode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Minus(__esp, 0) leaves __ret at the stack top because the constructor takes no
        /// arguments; the new object is pushed there and the slot after it is returned.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.SchoolUpData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
