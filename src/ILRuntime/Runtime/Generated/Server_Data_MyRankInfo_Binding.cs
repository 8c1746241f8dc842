/*
 * Binds three public fields and the parameterless constructor of MyRankInfo so interpreted code
 * can use them directly. For each field, Register wires up a boxed getter/setter and a pair of
 * delegates that copy the value to and from an interpreter stack slot. The int MyRank is written
 * straight into the slot, while the two long lists travel through the managed object list. A
 * redirection replaces the constructor call, so `new MyRankInfo()` in interpreted code runs
 * Ctor_0.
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
    unsafe class Server_Data_MyRankInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.MyRankInfo);

            // Each lookup needs a public field declared on MyRankInfo itself; a misspelt or
            // inherited name makes GetField return null.
            field = type.GetField("MyRank", flag);
            app.RegisterCLRFieldGetter(field, get_MyRank_0);
            app.RegisterCLRFieldSetter(field, set_MyRank_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MyRank_0, AssignFromStack_MyRank_0);

            field = type.GetField("MyValues", flag);
            app.RegisterCLRFieldGetter(field, get_MyValues_1);
            app.RegisterCLRFieldSetter(field, set_MyValues_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MyValues_1, AssignFromStack_MyValues_1);

            field = type.GetField("HaveAdmiredPlayers", flag);
            app.RegisterCLRFieldGetter(field, get_HaveAdmiredPlayers_2);
            app.RegisterCLRFieldSetter(field, set_HaveAdmiredPlayers_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_HaveAdmiredPlayers_2, AssignFromStack_HaveAdmiredPlayers_2);

            // An empty Type array selects the constructor with no parameters; with a non-public or
            // missing one, GetConstructor returns null.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_MyRank_0(ref object o)
        {
            return ((global::Server.Data.MyRankInfo)o).MyRank;
        }
        /// <summary>
        /// MyRank is an int, so it is stored inline: for MyRank = 3 the slot becomes ObjectType
        /// Integer with Value 3, and the pointer after it is returned.
        /// </summary>
        static StackObject* CopyToStack_MyRank_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MyRankInfo)o).MyRank;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: v must be a boxed int, so null throws NullReferenceException and a boxed
        /// long throws InvalidCastException.
        /// </summary>
        static void set_MyRank_0(ref object o, object v)
        {
            ((global::Server.Data.MyRankInfo)o).MyRank = (System.Int32)v;
        }
        static StackObject* AssignFromStack_MyRank_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is trusted to hold an integer, so Value is taken as is and no type check or
            // conversion runs.
            System.Int32 @MyRank = (int)ptr_of_this_method->Value;
            ((global::Server.Data.MyRankInfo)o).MyRank = @MyRank;
            return ptr_of_this_method;
        }

        static object get_MyValues_1(ref object o)
        {
            return ((global::Server.Data.MyRankInfo)o).MyValues;
        }
        static StackObject* CopyToStack_MyValues_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MyRankInfo)o).MyValues;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MyValues_1(ref object o, object v)
        {
            ((global::Server.Data.MyRankInfo)o).MyValues = (System.Collections.Generic.List<System.Int64>)v;
        }
        static StackObject* AssignFromStack_MyValues_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Lists are references, so the slot is resolved through __mStack and CheckCLRTypes
            // before the cast; the same steps apply to HaveAdmiredPlayers.
            System.Collections.Generic.List<System.Int64> @MyValues = (System.Collections.Generic.List<System.Int64>)typeof(System.Collections.Generic.List<System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MyRankInfo)o).MyValues = @MyValues;
            return ptr_of_this_method;
        }

        static object get_HaveAdmiredPlayers_2(ref object o)
        {
            return ((global::Server.Data.MyRankInfo)o).HaveAdmiredPlayers;
        }
        static StackObject* CopyToStack_HaveAdmiredPlayers_2(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MyRankInfo)o).HaveAdmiredPlayers;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HaveAdmiredPlayers_2(ref object o, object v)
        {
            ((global::Server.Data.MyRankInfo)o).HaveAdmiredPlayers = (System.Collections.Generic.List<System.Int64>)v;
        }
        static StackObject* AssignFromStack_HaveAdmiredPlayers_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int64> @HaveAdmiredPlayers = (System.Collections.Generic.List<System.Int64>)typeof(System.Collections.Generic.List<System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MyRankInfo)o).HaveAdmiredPlayers = @HaveAdmiredPlayers;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Builds the object in place of the constructor call; the new instance is the only value
        /// pushed.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Minus with 0 means no arguments are popped, so the result is written at __esp
            // itself, where the arguments would have begun.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.MyRankInfo();

            // The new reference goes into __mStack and the returned pointer is one past the result
            // slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
