/*
 * Exposes the MapCode and ParallelDatas fields of Server.Data.ParallelInfo to the ILRuntime
 * interpreter, so script code can read and write them without reflection. Register looks up each
 * field and attaches four delegates to it. A boxed getter and setter serve object-based access. A
 * second pair copies the value onto the interpreter's evaluation stack or assigns it from a stack
 * slot. The int field travels inline in a stack slot, while the list field goes through the
 * managed object stack __mStack.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    class Server_Data_ParallelInfo_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on ParallelInfo itself, so an
            // inherited field of the same name would not be found; Instance and Static together
            // let either kind of field match.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.ParallelInfo);
            field = type.GetField("MapCode", flag);
            app.RegisterCLRFieldGetter(field, get_MapCode_0);
            app.RegisterCLRFieldSetter(field, set_MapCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapCode_0, AssignFromStack_MapCode_0);
            field = type.GetField("ParallelDatas", flag);
            app.RegisterCLRFieldGetter(field, get_ParallelDatas_1);
            app.RegisterCLRFieldSetter(field, set_ParallelDatas_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ParallelDatas_1, AssignFromStack_ParallelDatas_1);


        }



        static object get_MapCode_0(ref object o)
        {
            return ((global::Server.Data.ParallelInfo)o).MapCode;
        }

        static unsafe StackObject* CopyToStack_MapCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ParallelInfo)o).MapCode;

            // An int fits in the slot itself: the slot is tagged as Integer and its Value is
            // written, which keeps the number off __mStack, and the pointer then advances one slot
            // so the caller gets the next free position.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;

            __ret++;

            return __ret;
        }

        /// <summary>
        /// Unboxes v, so v must be a boxed Int32; a boxed long or short throws InvalidCastException
        /// instead of being converted.
        /// </summary>
        static void set_MapCode_0(ref object o, object v)
        {
            ((global::Server.Data.ParallelInfo)o).MapCode = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_MapCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int straight from the slot's Value, matching how CopyToStack_MapCode_0
            // wrote it; the pointer comes back unchanged.
            System.Int32 @MapCode = (System.Int32)ptr_of_this_method->Value;


            ((global::Server.Data.ParallelInfo)o).MapCode = MapCode;

            return ptr_of_this_method;
        }

        static object get_ParallelDatas_1(ref object o)
        {
            return ((global::Server.Data.ParallelInfo)o).ParallelDatas;
        }

        static unsafe StackObject* CopyToStack_ParallelDatas_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ParallelInfo)o).ParallelDatas;

            // A List is a reference, so PushObject stores it in __mStack, points the slot at __ret
            // to it and returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ParallelDatas_1(ref object o, object v)
        {
            ((global::Server.Data.ParallelInfo)o).ParallelDatas = (System.Collections.Generic.List<global::Server.Data.ParallelData>)v;
        }

        static unsafe StackObject* AssignFromStack_ParallelDatas_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot back to the object held in __mStack, and CheckCLRTypes
            // adapts it to the List type before the cast, mirroring how
            // CopyToStack_ParallelDatas_1 pushed it.
            System.Collections.Generic.List<global::Server.Data.ParallelData> @ParallelDatas = (System.Collections.Generic.List<global::Server.Data.ParallelData>)typeof(System.Collections.Generic.List<global::Server.Data.ParallelData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.ParallelInfo)o).ParallelDatas = @ParallelDatas;

            return ptr_of_this_method;
        }



    }
}
