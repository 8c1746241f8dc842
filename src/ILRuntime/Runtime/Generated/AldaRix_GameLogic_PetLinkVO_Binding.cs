/*
 * Lets interpreted scripts read and write the two public list fields of the host type PetLinkVO.
 * Register finds each field by reflection and gives the AppDomain a boxed getter and setter, plus
 * a pair that copies the field onto, or assigns it from, an interpreter stack slot. Both fields
 * are list references, so values move through PushObject and the managed object stack. Assignment
 * stores the list reference itself rather than a copy.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PetLinkVO_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before scripts touch these fields. DeclaredOnly means a field
        /// inherited from a base type is not found, and GetField returns null for it.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.PetLinkVO);

            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_0);
            app.RegisterCLRFieldSetter(field, set_FairyID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_0, AssignFromStack_FairyID_0);
            field = type.GetField("Attribute", flag);
            app.RegisterCLRFieldGetter(field, get_Attribute_1);
            app.RegisterCLRFieldSetter(field, set_Attribute_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Attribute_1, AssignFromStack_Attribute_1);


        }



        /// <summary>
        /// o must hold a PetLinkVO, or the cast throws InvalidCastException.
        /// </summary>
        static object get_FairyID_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.PetLinkVO)o).FairyID;
        }

        /// <summary>
        /// Pushes the list reference through PushObject and returns the slot just after the one
        /// written.
        /// </summary>
        static StackObject* CopyToStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.PetLinkVO)o).FairyID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts only a List&lt;Int32&gt; or null. Any other list type, such as
        /// List&lt;long&gt;, throws InvalidCastException.
        /// </summary>
        static void set_FairyID_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.PetLinkVO)o).FairyID = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into an object, and CheckCLRTypes adapts it to List<Int32>
            // before the cast. The same slot pointer is returned, since nothing is popped here.
            var @FairyID = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.PetLinkVO)o).FairyID = @FairyID;
            return ptr_of_this_method;
        }

        static object get_Attribute_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.PetLinkVO)o).Attribute;
        }

        /// <summary>
        /// Same reference path as FairyID: the list is handed to PushObject with __mStack.
        /// </summary>
        static StackObject* CopyToStack_Attribute_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.PetLinkVO)o).Attribute;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast needs exactly List&lt;KeyValuePair&lt;Int32, Single&gt;&gt;. A list whose pairs
        /// use double or long does not convert and throws.
        /// </summary>
        static void set_Attribute_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.PetLinkVO)o).Attribute = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>)v;
        }

        static StackObject* AssignFromStack_Attribute_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The adapted list must be exactly the declared generic type; a null value passes the
            // cast and clears the field.
            var @Attribute = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>)typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.PetLinkVO)o).Attribute = @Attribute;
            return ptr_of_this_method;
        }



    }
}
