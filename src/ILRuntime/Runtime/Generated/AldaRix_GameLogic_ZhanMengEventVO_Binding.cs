/*
 * Lets interpreted ILRuntime code read and assign two static dictionary fields of
 * AldaRix.GameLogic.ZhanMengEventVO without reflection. Register binds each field to a boxed
 * getter and setter and to a pair of stack copy functions, and it redirects no methods.
 */
namespace ILRuntime.Runtime.Generated
{
    class AldaRix_GameLogic_ZhanMengEventVO_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is among the flags, so GetField finds these static fields when they are
            // declared on the type itself.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameLogic.ZhanMengEventVO);

            field = type.GetField("EventTypeRelationDict", flag);
            app.RegisterCLRFieldGetter(field, get_EventTypeRelationDict_0);
            app.RegisterCLRFieldSetter(field, set_EventTypeRelationDict_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_EventTypeRelationDict_0, AssignFromStack_EventTypeRelationDict_0);

            field = type.GetField("EventTypeDict", flag);
            app.RegisterCLRFieldGetter(field, get_EventTypeDict_1);
            app.RegisterCLRFieldSetter(field, set_EventTypeDict_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EventTypeDict_1, AssignFromStack_EventTypeDict_1);

        }


        /// <summary>
        /// The field is static, so o is ignored.
        /// </summary>
        static object get_EventTypeRelationDict_0(ref object o)
        {
            return AldaRix.GameLogic.ZhanMengEventVO.EventTypeRelationDict;
        }
        /// <summary>
        /// A Dictionary is a reference type, so PushObject stores it in __mStack and puts a
        /// reference in the slot instead of writing the value inline as the int bindings do.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EventTypeRelationDict_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.ZhanMengEventVO.EventTypeRelationDict;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast requires v to be a Dictionary&lt;int, int&gt; or null; a null v sets the field
        /// to null.
        /// </summary>
        static void set_EventTypeRelationDict_0(ref object o, object v)
        {
            AldaRix.GameLogic.ZhanMengEventVO.EventTypeRelationDict = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }
        /// <summary>
        /// ToObject resolves the slot to the object it refers to, and CheckCLRTypes converts it to
        /// the field's CLR type. The pointer is returned unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EventTypeRelationDict_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @EventTypeRelationDict = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.ZhanMengEventVO.EventTypeRelationDict = @EventTypeRelationDict;
            return ptr_of_this_method;
        }


        /// <summary>
        /// This follows the same static pattern as EventTypeRelationDict, but the dictionary maps
        /// ints to strings.
        /// </summary>
        static object get_EventTypeDict_1(ref object o)
        {
            return AldaRix.GameLogic.ZhanMengEventVO.EventTypeDict;
        }
        /// <summary>
        /// The dictionary goes through __mStack by reference, just as the other field does.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EventTypeDict_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.ZhanMengEventVO.EventTypeDict;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast requires a Dictionary&lt;int, string&gt; or null.
        /// </summary>
        static void set_EventTypeDict_1(ref object o, object v)
        {
            AldaRix.GameLogic.ZhanMengEventVO.EventTypeDict = (System.Collections.Generic.Dictionary<System.Int32, System.String>)v;
        }
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EventTypeDict_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The conversion target must match the field's exact generic type, Dictionary<int,
            // string>.
            var @EventTypeDict = (System.Collections.Generic.Dictionary<System.Int32, System.String>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.Dictionary<System.Int32, System.String>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.ZhanMengEventVO.EventTypeDict = @EventTypeDict;
            return ptr_of_this_method;
        }
    }
}
