/*
 * Binds the ShowType int field and the Model string field of DiscoveryKnowledgeVO so script code
 * can get and set them without reflection. For each field, Register installs a boxed getter and
 * setter for object-level access. It also installs a CopyToStack and AssignFromStack pair that
 * works on interpreter stack slots. ShowType is carried inline as an Integer slot, while Model,
 * being a reference, is kept in __mStack and referred to from its slot.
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
    unsafe class AldaRix_GameLogic_DiscoveryKnowledgeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.DiscoveryKnowledgeVO);

            // GetField matches the exact, case-sensitive name under the public
            // instance/static/declared-only flags, so a renamed or non-public field yields null.
            field = type.GetField("ShowType", flag);
            app.RegisterCLRFieldGetter(field, get_ShowType_0);
            app.RegisterCLRFieldSetter(field, set_ShowType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowType_0, AssignFromStack_ShowType_0);
            field = type.GetField("Model", flag);
            app.RegisterCLRFieldGetter(field, get_Model_1);
            app.RegisterCLRFieldSetter(field, set_Model_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Model_1, AssignFromStack_Model_1);


        }



        static object get_ShowType_0(ref object o)
        {
            return ((AldaRix.GameLogic.DiscoveryKnowledgeVO)o).ShowType;
        }

        static StackObject* CopyToStack_ShowType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DiscoveryKnowledgeVO)o).ShowType;
            // The int is stored inline; for example ShowType = 3 yields one Integer slot with
            // Value 3, and the returned pointer is the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// (Int32)v is an unbox, so v must be a boxed int exactly; a boxed short or a null throws.
        /// </summary>
        static void set_ShowType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.DiscoveryKnowledgeVO)o).ShowType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ShowType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShowType = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.DiscoveryKnowledgeVO)o).ShowType = @ShowType;
            return ptr_of_this_method;
        }

        static object get_Model_1(ref object o)
        {
            return ((AldaRix.GameLogic.DiscoveryKnowledgeVO)o).Model;
        }

        static StackObject* CopyToStack_Model_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DiscoveryKnowledgeVO)o).Model;
            // A string has no inline slot encoding, so it is pushed as an object reference held in
            // __mStack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_Model_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.DiscoveryKnowledgeVO)o).Model = (System.String)v;
        }

        static StackObject* AssignFromStack_Model_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the stored object for this slot from __mStack, and CheckCLRTypes
            // brings it to the host type before the cast to string.
            System.String @Model = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DiscoveryKnowledgeVO)o).Model = @Model;
            return ptr_of_this_method;
        }




    }
}
