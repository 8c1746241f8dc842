/*
 * Exposes two public fields of the host PetStarProgressVO type to interpreted ILRuntime code.
 * Register finds each field with declared-only public flags and registers two pairs for it: a
 * boxed getter/setter pair and a stack copy/assign pair. Both fields are nested generic lists, so
 * every path treats them as object references held through __mStack. There is no value-type fast
 * path here and no method redirection.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using ILRuntime.Other;
using ILRuntime.CLR.Utils;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Reflection;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PetStarProgressVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PetStarProgressVO);

            // GetField returns null if Attribute is not a public field declared directly on
            // PetStarProgressVO, for example when it is a property or is inherited.
            field = type.GetField("Attribute", flag);
            app.RegisterCLRFieldGetter(field, get_Attribute_0);
            app.RegisterCLRFieldSetter(field, set_Attribute_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Attribute_0, AssignFromStack_Attribute_0);
            field = type.GetField("GoodsNum", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsNum_1);
            app.RegisterCLRFieldSetter(field, set_GoodsNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsNum_1, AssignFromStack_GoodsNum_1);


        }


        /// <summary>
        /// Returns the outer list reference itself, so changes interpreted code makes through it
        /// show up on the host object.
        /// </summary>
        static object get_Attribute_0(ref object o)
        {
            return ((AldaRix.GameLogic.PetStarProgressVO)o).Attribute;
        }

        static StackObject* CopyToStack_Attribute_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetStarProgressVO)o).Attribute;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast needs the exact closed type List&lt;List&lt;KeyValuePair&lt;int,
        /// float&gt;&gt;&gt; or null; a list with any other element type throws, because generic
        /// lists are invariant.
        /// </summary>
        static void set_Attribute_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetStarProgressVO)o).Attribute = (System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>>)v;
        }

        static StackObject* AssignFromStack_Attribute_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes runs before the cast, so a value coming from the interpreter side is
            // first adapted to this CLR generic type.
            System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>> @Attribute = (System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>>)typeof(System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetStarProgressVO)o).Attribute = @Attribute;
            return ptr_of_this_method;
        }

        static object get_GoodsNum_1(ref object o)
        {
            return ((AldaRix.GameLogic.PetStarProgressVO)o).GoodsNum;
        }

        /// <summary>
        /// Pushes the outer list as one object entry and returns the slot after __ret; the inner
        /// lists are neither copied nor pushed separately.
        /// </summary>
        static StackObject* CopyToStack_GoodsNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetStarProgressVO)o).GoodsNum;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// As in set_Attribute_0, the cast accepts only a List&lt;List&lt;int&gt;&gt; or null.
        /// </summary>
        static void set_GoodsNum_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetStarProgressVO)o).GoodsNum = (System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>>)v;
        }

        /// <summary>
        /// ptr_of_this_method is returned unchanged, so this function moves no stack pointer and
        /// frees no slot itself.
        /// </summary>
        static StackObject* AssignFromStack_GoodsNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> @GoodsNum = (System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>>)typeof(System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetStarProgressVO)o).GoodsNum = @GoodsNum;
            return ptr_of_this_method;
        }



    }
}
