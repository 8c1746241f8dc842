/*
 * Binds AldaRix.GameCore.WingsLoadData for interpreted code: three instance fields (FashionVO,
 * AwakeResource and wingVO) and the parameterless constructor. Register looks up each field by
 * name, registers a getter, a setter and a stack copy/assign pair for it, and then maps the
 * constructor with an empty signature to Ctor_0. All field hooks cast the instance o to
 * WingsLoadData before touching the field. Each assign hook converts the stack value with
 * CheckCLRTypes to the field's declared type before storing it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_WingsLoadData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.WingsLoadData);
            field = type.GetField("FashionVO", flag);
            app.RegisterCLRFieldGetter(field, get_FashionVO_0);
            app.RegisterCLRFieldSetter(field, set_FashionVO_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionVO_0, AssignFromStack_FashionVO_0);

            field = type.GetField("AwakeResource", flag);
            app.RegisterCLRFieldGetter(field, get_AwakeResource_1);
            app.RegisterCLRFieldSetter(field, set_AwakeResource_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_AwakeResource_1, AssignFromStack_AwakeResource_1);

            // The lookup uses the lowercase name wingVO exactly as written; without
            // BindingFlags.IgnoreCase, GetField matches names case-sensitively.
            field = type.GetField("wingVO", flag);
            app.RegisterCLRFieldGetter(field, get_wingVO_2);
            app.RegisterCLRFieldSetter(field, set_wingVO_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_wingVO_2, AssignFromStack_wingVO_2);


            // An empty Type array selects the constructor that takes no arguments.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// The o argument is the owning instance; the getter returns the field value as a plain
        /// object for callers that do not go through the stack.
        /// </summary>
        static object get_FashionVO_0(ref object o)
        {
            return ((AldaRix.GameCore.WingsLoadData)o).FashionVO;
        }
        static StackObject* CopyToStack_FashionVO_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.WingsLoadData)o).FashionVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast accepts null, which clears the field, and throws InvalidCastException for any
        /// object that is not a Fashion3DVO.
        /// </summary>
        static void set_FashionVO_0(ref object o, object v)
        {
            ((AldaRix.GameCore.WingsLoadData)o).FashionVO = (AldaRix.GameLogic.Fashion3DVO)v;
        }
        static StackObject* AssignFromStack_FashionVO_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.Fashion3DVO @v = (AldaRix.GameLogic.Fashion3DVO)typeof(AldaRix.GameLogic.Fashion3DVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.WingsLoadData)o).FashionVO = v;
            return ptr_of_this_method;
        }

        static object get_AwakeResource_1(ref object o)
        {
            return ((AldaRix.GameCore.WingsLoadData)o).AwakeResource;
        }
        static StackObject* CopyToStack_AwakeResource_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.WingsLoadData)o).AwakeResource;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_AwakeResource_1(ref object o, object v)
        {
            ((AldaRix.GameCore.WingsLoadData)o).AwakeResource = (System.String)v;
        }
        /// <summary>
        /// Converts the stack value to a string and stores it on the instance; it returns
        /// ptr_of_this_method because the assignment pushes nothing.
        /// </summary>
        static StackObject* AssignFromStack_AwakeResource_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.WingsLoadData)o).AwakeResource = v;
            return ptr_of_this_method;
        }

        static object get_wingVO_2(ref object o)
        {
            return ((AldaRix.GameCore.WingsLoadData)o).wingVO;
        }
        /// <summary>
        /// Writes the WingVO reference into the __ret slot and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_wingVO_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.WingsLoadData)o).wingVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_wingVO_2(ref object o, object v)
        {
            ((AldaRix.GameCore.WingsLoadData)o).wingVO = (AldaRix.GameLogic.WingVO)v;
        }
        static StackObject* AssignFromStack_wingVO_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.WingVO @v = (AldaRix.GameLogic.WingVO)typeof(AldaRix.GameLogic.WingVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.WingsLoadData)o).wingVO = v;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments nothing is popped, so __ret equals esp. The new object is pushed
            // on top, and the stack grows by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameCore.WingsLoadData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

    }
}
