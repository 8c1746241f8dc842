/*
 * Lets interpreted code use ElementGemStoneAttributeVO directly: calls to the Text getter and the
 * static GetBuffVO are redirected, and five public fields get accessors. Each field gets a boxed
 * getter and setter for reflection-style use, plus a CopyToStack/AssignFromStack pair that moves
 * the value between the field and an interpreter stack slot. The three int fields are written into
 * and read from a slot's Value directly. The float and dictionary fields instead go through
 * PushObject and ToObject. Register must run on the AppDomain before these accessors take effect,
 * and it finds each member by exact name and signature.
 */
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ElementGemStoneAttributeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookups to members declared on this type, so inherited
            // members are not bound here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ElementGemStoneAttributeVO);

            // An empty args array selects the parameterless overload; get_Text is the accessor
            // method behind the Text property.
            args = new Type[]{};
            method = type.GetMethod("get_Text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Text_0);
            // GetBuffVO is matched on a single RoleData parameter.
            args = new Type[]{typeof(Server.Data.RoleData)};
            method = type.GetMethod("GetBuffVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBuffVO_1);

            field = type.GetField("GemAttrPercent", flag);
            app.RegisterCLRFieldGetter(field, get_GemAttrPercent_0);
            app.RegisterCLRFieldSetter(field, set_GemAttrPercent_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GemAttrPercent_0, AssignFromStack_GemAttrPercent_0);
            field = type.GetField("JewelLevel", flag);
            app.RegisterCLRFieldGetter(field, get_JewelLevel_1);
            app.RegisterCLRFieldSetter(field, set_JewelLevel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_JewelLevel_1, AssignFromStack_JewelLevel_1);
            field = type.GetField("GemAmount", flag);
            app.RegisterCLRFieldGetter(field, get_GemAmount_2);
            app.RegisterCLRFieldSetter(field, set_GemAmount_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_GemAmount_2, AssignFromStack_GemAmount_2);
            field = type.GetField("MaxBarNum", flag);
            app.RegisterCLRFieldGetter(field, get_MaxBarNum_3);
            app.RegisterCLRFieldSetter(field, set_MaxBarNum_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxBarNum_3, AssignFromStack_MaxBarNum_3);
            field = type.GetField("propertyDir", flag);
            app.RegisterCLRFieldGetter(field, get_propertyDir_4);
            app.RegisterCLRFieldSetter(field, set_propertyDir_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_propertyDir_4, AssignFromStack_propertyDir_4);


        }


        /// <summary>
        /// For an instance getter the only stack argument is the instance, so it is read from esp
        /// minus one. Its managed-stack entry is then freed, and the Text result is pushed into
        /// that same slot.
        /// </summary>
        static StackObject* get_Text_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ElementGemStoneAttributeVO instance_of_this_method = (AldaRix.GameLogic.ElementGemStoneAttributeVO)typeof(AldaRix.GameLogic.ElementGemStoneAttributeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing is done once the instance is held in a local, so the slot can receive the
            // result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Text;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A static call with one argument: the RoleData is taken from esp minus one, its
        /// managed-stack entry is freed, and the returned object overwrites it.
        /// </summary>
        static StackObject* GetBuffVO_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.RoleData @roleData = (Server.Data.RoleData)typeof(Server.Data.RoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.ElementGemStoneAttributeVO.GetBuffVO(@roleData);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static object get_GemAttrPercent_0(ref object o)
        {
            // The float comes back boxed, and set_GemAttrPercent_0 in turn needs a boxed Single.
            return ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).GemAttrPercent;
        }

        /// <summary>
        /// Unboxing needs the exact type: a boxed 0.5f works, while a boxed double 0.5 throws
        /// InvalidCastException.
        /// </summary>
        static void set_GemAttrPercent_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).GemAttrPercent = (System.Single)v;
        }


        static object get_JewelLevel_1(ref object o)
        {
            return ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).JewelLevel;
        }

        /// <summary>
        /// Writes the int straight into the slot as an Integer and returns the next free slot. For
        /// example, JewelLevel 12 leaves ObjectType Integer and Value 12, with the returned pointer
        /// one past __ret.
        /// </summary>
        static StackObject* CopyToStack_JewelLevel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).JewelLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; any other boxed numeric type throws on unboxing.
        /// </summary>
        static void set_JewelLevel_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).JewelLevel = (System.Int32)v;
        }


        /// <summary>
        /// Reads the int directly from the slot's Value, so the caller has to have stored an
        /// Integer there. The same pointer is returned because nothing is consumed.
        /// </summary>
        static StackObject* AssignFromStack_JewelLevel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @jewelLevel = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).JewelLevel = jewelLevel;
            return ptr_of_this_method;
        }

        static object get_GemAmount_2(ref object o)
        {
            return ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).GemAmount;
        }

        /// <summary>
        /// GemAmount is written into the slot directly as an Integer, the same way JewelLevel is.
        /// </summary>
        static StackObject* CopyToStack_GemAmount_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).GemAmount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_GemAmount_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).GemAmount = (System.Int32)v;
        }


        /// <summary>
        /// The slot's Value becomes GemAmount with no boxing or managed-stack lookup.
        /// </summary>
        static StackObject* AssignFromStack_GemAmount_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @result_of_this_method = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).GemAmount = result_of_this_method;
            return ptr_of_this_method;
        }

        static object get_MaxBarNum_3(ref object o)
        {
            return ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).MaxBarNum;
        }

        /// <summary>
        /// MaxBarNum is written directly as an Integer slot, and the pointer advances by one.
        /// </summary>
        static StackObject* CopyToStack_MaxBarNum_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).MaxBarNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MaxBarNum_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).MaxBarNum = (System.Int32)v;
        }


        /// <summary>
        /// Takes MaxBarNum from the slot's Value and leaves the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_MaxBarNum_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @result_of_this_method = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).MaxBarNum = result_of_this_method;
            return ptr_of_this_method;
        }

        static object get_propertyDir_4(ref object o)
        {
            return ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).propertyDir;
        }

        /// <summary>
        /// PushObject stores the dictionary reference in __mStack, so interpreted code and the VO
        /// share one dictionary, and a change made through either side shows in both.
        /// </summary>
        static StackObject* CopyToStack_propertyDir_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).propertyDir;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast needs exactly Dictionary&lt;int, float&gt;; a Dictionary&lt;int, double&gt;
        /// throws InvalidCastException.
        /// </summary>
        static void set_propertyDir_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).propertyDir = (System.Collections.Generic.Dictionary<System.Int32, System.Single>)v;
        }


        /// <summary>
        /// CheckCLRTypes converts the object taken from the stack to the declared dictionary type,
        /// and that reference is stored as is, without copying the entries.
        /// </summary>
        static StackObject* AssignFromStack_propertyDir_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Single> @result_of_this_method = (System.Collections.Generic.Dictionary<System.Int32, System.Single>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ElementGemStoneAttributeVO)o).propertyDir = result_of_this_method;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Unlike the int fields, the float goes through PushObject, which chooses the slot
        /// representation from the value's type.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_GemAttrPercent_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ElementGemStoneAttributeVO)o).GemAttrPercent;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_GemAttrPercent_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject boxes the slot's content and CheckCLRTypes coerces it to float before the
            // unboxing cast.
            float @GemAttrPercent = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ElementGemStoneAttributeVO)o).GemAttrPercent = @GemAttrPercent;
            return ptr_of_this_method;
        }
    }
}
