/*
 * Exposes two fields of MapLegendVO to ILRuntime-interpreted code through direct delegates instead
 * of reflection: the static MapLegendVODict dictionary and the instance string Route. Register
 * looks up each field and hands the AppDomain four delegates per field. The plain getter and
 * setter work with boxed objects. The CopyToStack and AssignFromStack pair reads or writes the
 * value straight on the interpreter's stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_MapLegendVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on MapLegendVO itself, not
            // inherited ones; Instance and Static together let one flag set find both the static
            // dictionary and the instance Route.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.MapLegendVO);

            field = type.GetField("MapLegendVODict", flag);
            app.RegisterCLRFieldGetter(field, get_MapLegendVODict_0);
            app.RegisterCLRFieldSetter(field, set_MapLegendVODict_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapLegendVODict_0, AssignFromStack_MapLegendVODict_0);


            field = type.GetField("Route", flag);
            app.RegisterCLRFieldGetter(field, get_Route_1);
            app.RegisterCLRFieldSetter(field, set_Route_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Route_1, AssignFromStack_Route_1);

        }



        /// <summary>
        /// The field is static, so the instance reference o is ignored.
        /// </summary>
        static object get_MapLegendVODict_0(ref object o)
        {
            return global::AldaRix.GameLogic.MapLegendVO.MapLegendVODict;
        }

        static StackObject* CopyToStack_MapLegendVODict_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.MapLegendVO.MapLegendVODict;
            // Pushes the dictionary reference onto the managed object stack and returns the
            // updated stack pointer to the interpreter.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MapLegendVODict_0(ref object o, object v)
        {
            // A direct cast: a value of another type throws InvalidCastException, while null is
            // stored as is.
            global::AldaRix.GameLogic.MapLegendVO.MapLegendVODict = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<AldaRix.GameLogic.MapLegendVO>>)v;
        }

        static StackObject* AssignFromStack_MapLegendVODict_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the value at ptr_of_this_method from the managed stack, then CheckCLRTypes
            // converts it to the CLR dictionary type before the cast.
            System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<AldaRix.GameLogic.MapLegendVO>> @MapLegendVODict = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<AldaRix.GameLogic.MapLegendVO>>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<AldaRix.GameLogic.MapLegendVO>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            global::AldaRix.GameLogic.MapLegendVO.MapLegendVODict = @MapLegendVODict;
            // The pointer is returned unchanged, and the interpreter continues from it.
            return ptr_of_this_method;
        }

        static object get_Route_1(ref object o)
        {
            // o must be a MapLegendVO instance; the cast throws for any other type.
            return ((global::AldaRix.GameLogic.MapLegendVO)o).Route;
        }

        static StackObject* CopyToStack_Route_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MapLegendVO)o).Route;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Route_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MapLegendVO)o).Route = (System.String)v;
        }

        static StackObject* AssignFromStack_Route_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same stack-read and conversion as the dictionary setter, here targeting
            // System.String.
            System.String @Route = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.MapLegendVO)o).Route = @Route;
            return ptr_of_this_method;
        }
    }
}
