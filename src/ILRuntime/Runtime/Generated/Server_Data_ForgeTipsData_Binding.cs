/*
 * Connects the interpreter to the host type Server.Data.ForgeTipsData, so script code can read and
 * write its five fields and construct it. Register must run against the AppDomain before scripts
 * use the type. For each field it registers two access paths: an object-based getter and setter,
 * and a CopyToStack/AssignFromStack pair that moves values directly between the field and
 * interpreter stack slots. It also redirects the parameterless constructor to Ctor_0, which builds
 * the instance and pushes it. Every accessor casts its incoming object to ForgeTipsData, so each
 * expects an instance of that type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_ForgeTipsData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups below to members declared on ForgeTipsData itself,
            // so a field inherited from a base type is not found here, and Public restricts them
            // to public members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(Server.Data.ForgeTipsData);
            // GetField matches by name, so each string must equal the declared field name exactly;
            // the same lookup-and-register sequence repeats for all five fields.
            field = type.GetField("EquipGoodsData", flag);
            // The getter and setter work on boxed objects, while the binding pair registered next
            // works directly on interpreter stack slots.
            app.RegisterCLRFieldGetter(field, get_EquipGoodsData_0);
            app.RegisterCLRFieldSetter(field, set_EquipGoodsData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipGoodsData_0, AssignFromStack_EquipGoodsData_0);
            field = type.GetField("IsShowStarAnimation", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowStarAnimation_1);
            app.RegisterCLRFieldSetter(field, set_IsShowStarAnimation_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowStarAnimation_1, AssignFromStack_IsShowStarAnimation_1);
            field = type.GetField("TitleContent", flag);
            app.RegisterCLRFieldGetter(field, get_TitleContent_2);
            app.RegisterCLRFieldSetter(field, set_TitleContent_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TitleContent_2, AssignFromStack_TitleContent_2);
            field = type.GetField("FrontAttributeDic", flag);
            app.RegisterCLRFieldGetter(field, get_FrontAttributeDic_3);
            app.RegisterCLRFieldSetter(field, set_FrontAttributeDic_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_FrontAttributeDic_3, AssignFromStack_FrontAttributeDic_3);
            field = type.GetField("BackAttributeDic", flag);
            app.RegisterCLRFieldGetter(field, get_BackAttributeDic_4);
            app.RegisterCLRFieldSetter(field, set_BackAttributeDic_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_BackAttributeDic_4, AssignFromStack_BackAttributeDic_4);

            // An empty argument array selects the parameterless constructor.
            args = new System.Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // Script-side construction of ForgeTipsData is routed to Ctor_0.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// Returns the field as an object for the object-based path; o must hold a ForgeTipsData or
        /// the cast throws.
        /// </summary>
        static object get_EquipGoodsData_0(ref object o)
        {
            return ((Server.Data.ForgeTipsData)o).EquipGoodsData;
        }

        /// <summary>
        /// Pushes the EquipGoodsData value into the slot at __ret and returns the pointer
        /// PushObject gives back, which marks the next free slot.
        /// </summary>
        static StackObject* CopyToStack_EquipGoodsData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ForgeTipsData)o).EquipGoodsData;
            object obj_result_of_this_method = result_of_this_method;
            // When the stored GoodsData is a cross-binding adaptor wrapping an instance of a
            // script-defined subclass, the wrapped ILInstance is pushed, so script code receives
            // its own object rather than the host wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unboxes by direct cast, so a value of another type throws InvalidCastException, while
        /// null is accepted and clears the field.
        /// </summary>
        static void set_EquipGoodsData_0(ref object o, object v)
        {
            ((Server.Data.ForgeTipsData)o).EquipGoodsData = (Server.Data.GoodsData)v;
        }

        /// <summary>
        /// Reads the object referenced by the slot, converts it with CheckCLRTypes, stores it in
        /// the field, and returns the same slot pointer because nothing is pushed.
        /// </summary>
        static StackObject* AssignFromStack_EquipGoodsData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.GoodsData @EquipGoodsData = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.ForgeTipsData)o).EquipGoodsData = @EquipGoodsData;
            return ptr_of_this_method;
        }

        static object get_IsShowStarAnimation_1(ref object o)
        {
            return ((Server.Data.ForgeTipsData)o).IsShowStarAnimation;
        }

        /// <summary>
        /// The bool is written into the slot as an Integer, with true as 1 and false as 0, instead
        /// of going through the managed-object list.
        /// </summary>
        static StackObject* CopyToStack_IsShowStarAnimation_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ForgeTipsData)o).IsShowStarAnimation;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Exactly one slot was filled, so __ret + 1 is the next free slot.
            return __ret + 1;
        }

        static void set_IsShowStarAnimation_1(ref object o, object v)
        {
            ((Server.Data.ForgeTipsData)o).IsShowStarAnimation = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsShowStarAnimation_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored 1 reads as true; 0, or any other integer such as 2, reads as false,
            // which matches the 1/0 encoding in CopyToStack_IsShowStarAnimation_1.
            System.Boolean @IsShowStarAnimation = ptr_of_this_method->Value == 1;

            ((Server.Data.ForgeTipsData)o).IsShowStarAnimation = @IsShowStarAnimation;
            return ptr_of_this_method;
        }

        static object get_TitleContent_2(ref object o)
        {
            return ((Server.Data.ForgeTipsData)o).TitleContent;
        }

        /// <summary>
        /// The string is pushed through PushObject with no adaptor check, unlike EquipGoodsData.
        /// </summary>
        static StackObject* CopyToStack_TitleContent_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ForgeTipsData)o).TitleContent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TitleContent_2(ref object o, object v)
        {
            ((Server.Data.ForgeTipsData)o).TitleContent = (System.String)v;
        }

        static StackObject* AssignFromStack_TitleContent_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes turns the object read from the slot into a String before the cast.
            System.String @TitleContent = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.ForgeTipsData)o).TitleContent = @TitleContent;
            return ptr_of_this_method;
        }

        static object get_FrontAttributeDic_3(ref object o)
        {
            return ((Server.Data.ForgeTipsData)o).FrontAttributeDic;
        }

        static StackObject* CopyToStack_FrontAttributeDic_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ForgeTipsData)o).FrontAttributeDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast needs exactly Dictionary&lt;Int32, AttributeDataForUIShow&gt;; the reference
        /// itself is stored, so script and host share one dictionary.
        /// </summary>
        static void set_FrontAttributeDic_3(ref object o, object v)
        {
            ((Server.Data.ForgeTipsData)o).FrontAttributeDic = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.AttributeDataForUIShow>)v;
        }

        static StackObject* AssignFromStack_FrontAttributeDic_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same read-convert-store sequence as the other reference fields; the front and back
            // dictionaries are handled identically.
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.AttributeDataForUIShow> @FrontAttributeDic = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.AttributeDataForUIShow>)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.AttributeDataForUIShow>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.ForgeTipsData)o).FrontAttributeDic = @FrontAttributeDic;
            return ptr_of_this_method;
        }

        static object get_BackAttributeDic_4(ref object o)
        {
            return ((Server.Data.ForgeTipsData)o).BackAttributeDic;
        }

        /// <summary>
        /// Pushes the back dictionary reference exactly as CopyToStack_FrontAttributeDic_3 does for
        /// the front one.
        /// </summary>
        static StackObject* CopyToStack_BackAttributeDic_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ForgeTipsData)o).BackAttributeDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_BackAttributeDic_4(ref object o, object v)
        {
            ((Server.Data.ForgeTipsData)o).BackAttributeDic = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.AttributeDataForUIShow>)v;
        }

        static StackObject* AssignFromStack_BackAttributeDic_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.AttributeDataForUIShow> @BackAttributeDic = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.AttributeDataForUIShow>)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameLogic.AttributeDataForUIShow>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.ForgeTipsData)o).BackAttributeDic = @BackAttributeDic;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Handles script calls to new ForgeTipsData() by building the object on the host side and
        /// pushing it as the call's result.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor takes no arguments, so subtracting zero leaves the return slot at
            // the current stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.ForgeTipsData();

            // The new instance goes into the return slot, and the returned pointer marks the stack
            // top after the call.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
