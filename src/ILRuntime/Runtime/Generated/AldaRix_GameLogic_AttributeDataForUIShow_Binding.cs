/*
 * Lets interpreted scripts running under ILRuntime read, write and construct
 * AttributeDataForUIShow objects. Register looks up each of seven public fields and gives the
 * AppDomain two kinds of accessor for it. The first kind is a getter and setter pair that pass the
 * value as a boxed object. The second is a stack pair that moves the value between a StackObject
 * slot and the field. The parameterless constructor is redirected so that script-side construction
 * runs Ctor_0. Boolean fields travel on the stack as Integer slots holding 1 or 0, int fields as
 * raw Integer values, and string, float and double fields go through PushObject and ToObject.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Runtime.Generated;

    unsafe partial class AldaRix_GameLogic_AttributeDataForUIShow_Binding
    {
        /// <summary>
        /// Called with the AppDomain that runs the scripts. Each field gets the same three
        /// registrations and reuses the one FieldInfo variable, so adding a field means copying one
        /// block and writing its four accessors with the next numeric suffix.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on AttributeDataForUIShow
            // itself, so these GetField calls would not find a field inherited from a base class.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AttributeDataForUIShow);

            field = type.GetField("ShowAttributeName", flag);
            app.RegisterCLRFieldGetter(field, get_ShowAttributeName_0);
            app.RegisterCLRFieldSetter(field, set_ShowAttributeName_0);
            // The binding pair is the stack path: CopyToStack pushes the field value onto the
            // interpreter stack, and AssignFromStack stores a stack slot into the field without
            // the object-typed round trip of the getter and setter above.
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowAttributeName_0, AssignFromStack_ShowAttributeName_0);
            field = type.GetField("IsPercent", flag);
            app.RegisterCLRFieldGetter(field, get_IsPercent_1);
            app.RegisterCLRFieldSetter(field, set_IsPercent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsPercent_1, AssignFromStack_IsPercent_1);
            field = type.GetField("SingleValue", flag);
            app.RegisterCLRFieldGetter(field, get_SingleValue_2);
            app.RegisterCLRFieldSetter(field, set_SingleValue_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SingleValue_2, AssignFromStack_SingleValue_2);
            field = type.GetField("AttributeId", flag);
            app.RegisterCLRFieldGetter(field, get_AttributeId_3);
            app.RegisterCLRFieldSetter(field, set_AttributeId_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttributeId_3, AssignFromStack_AttributeId_3);
            field = type.GetField("IsRange", flag);
            app.RegisterCLRFieldGetter(field, get_IsRange_4);
            app.RegisterCLRFieldSetter(field, set_IsRange_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsRange_4, AssignFromStack_IsRange_4);
            field = type.GetField("PrimitiveValue", flag);
            app.RegisterCLRFieldGetter(field, get_PrimitiveValue_5);
            app.RegisterCLRFieldSetter(field, set_PrimitiveValue_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_PrimitiveValue_5, AssignFromStack_PrimitiveValue_5);
            field = type.GetField("RangeValue", flag);
            app.RegisterCLRFieldGetter(field, get_RangeValue_6);
            app.RegisterCLRFieldSetter(field, set_RangeValue_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_RangeValue_6, AssignFromStack_RangeValue_6);


            // An empty argument array selects the public parameterless constructor, which is then
            // redirected to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// Boxed getter: o holds the target instance as object, and the string is returned as it is
        /// stored.
        /// </summary>
        static object get_ShowAttributeName_0(ref object o)
        {
            return ((AldaRix.GameLogic.AttributeDataForUIShow)o).ShowAttributeName;
        }
        /// <summary>
        /// PushObject receives the managed stack list __mStack as well as the slot, because the
        /// value is an object reference; its return is the slot above the one it wrote.
        /// </summary>
        static StackObject* CopyToStack_ShowAttributeName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AttributeDataForUIShow)o).ShowAttributeName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_ShowAttributeName_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).ShowAttributeName = (System.String)v;
        }
        /// <summary>
        /// Reads the object at ptr_of_this_method, passes it through CheckCLRTypes for
        /// System.String and stores it. It returns the pointer it was given, so the caller keeps
        /// control of the stack position.
        /// </summary>
        static StackObject* AssignFromStack_ShowAttributeName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).ShowAttributeName = value;
            return ptr_of_this_method;
        }

        static object get_IsPercent_1(ref object o)
        {
            return ((AldaRix.GameLogic.AttributeDataForUIShow)o).IsPercent;
        }
        static StackObject* CopyToStack_IsPercent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AttributeDataForUIShow)o).IsPercent;
            // Booleans are stored as Integer slots, with true as 1 and false as 0, matching how
            // AssignFromStack_IsPercent_1 reads them back.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Exactly one slot was written, so the new top is one past __ret.
            return __ret + 1;
        }
        static void set_IsPercent_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).IsPercent = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsPercent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a slot value of exactly 1 counts as true; for example, a slot holding 2 would
            // set IsPercent to false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).IsPercent = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The float and double fields have their stack accessors further down. The boxed setters
        /// unbox v with a direct cast, so v must be a boxed System.Single here; a boxed double
        /// would throw InvalidCastException.
        /// </summary>
        static object get_SingleValue_2(ref object o)
        {
            return ((AldaRix.GameLogic.AttributeDataForUIShow)o).SingleValue;
        }
        static void set_SingleValue_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).SingleValue = (System.Single)v;
        }

        static object get_AttributeId_3(ref object o)
        {
            return ((AldaRix.GameLogic.AttributeDataForUIShow)o).AttributeId;
        }
        /// <summary>
        /// The int goes straight into the slot's Value, tagged as Integer, with no boxing.
        /// </summary>
        static StackObject* CopyToStack_AttributeId_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AttributeDataForUIShow)o).AttributeId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_AttributeId_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).AttributeId = (System.Int32)v;
        }
        static StackObject* AssignFromStack_AttributeId_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw slot Value is taken as the int with no type check, so the slot is expected
            // to already hold an Integer.
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).AttributeId = value;
            return ptr_of_this_method;
        }

        static object get_IsRange_4(ref object o)
        {
            return ((AldaRix.GameLogic.AttributeDataForUIShow)o).IsRange;
        }
        /// <summary>
        /// Uses the same 1/0 encoding as IsPercent.
        /// </summary>
        static StackObject* CopyToStack_IsRange_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AttributeDataForUIShow)o).IsRange;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_IsRange_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).IsRange = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsRange_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with IsPercent, any slot value other than 1 reads as false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).IsRange = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PrimitiveValue is a float like SingleValue, and its stack accessors are also defined
        /// later in the class.
        /// </summary>
        static object get_PrimitiveValue_5(ref object o)
        {
            return ((AldaRix.GameLogic.AttributeDataForUIShow)o).PrimitiveValue;
        }
        static void set_PrimitiveValue_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).PrimitiveValue = (System.Single)v;
        }

        static object get_RangeValue_6(ref object o)
        {
            return ((AldaRix.GameLogic.AttributeDataForUIShow)o).RangeValue;
        }
        /// <summary>
        /// RangeValue is a double, so v must be a boxed System.Double; a boxed float would fail
        /// this unboxing cast.
        /// </summary>
        static void set_RangeValue_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.AttributeDataForUIShow)o).RangeValue = (System.Double)v;
        }


        /// <summary>
        /// Redirection target for the parameterless constructor; neither __method nor isNewObj is
        /// read.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus by zero because the constructor takes no arguments, so the new object is
            // pushed at the current top of the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new AldaRix.GameLogic.AttributeDataForUIShow();

            // The new instance is pushed as an object reference, and the pointer above it becomes
            // the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// The float is boxed into PushObject's object parameter instead of being written as a
        /// typed slot, as the int and bool accessors do.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SingleValue_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.AttributeDataForUIShow)o).SingleValue;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SingleValue_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is applied for typeof(float) to the object that ToObject reads from
            // the slot, and the cast then needs an exact boxed float.
            float @SingleValue = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.AttributeDataForUIShow)o).SingleValue = @SingleValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes PrimitiveValue the same way as SingleValue, through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_PrimitiveValue_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.AttributeDataForUIShow)o).PrimitiveValue;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_PrimitiveValue_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion as SingleValue: ToObject, then CheckCLRTypes for float, then the
            // unboxing cast.
            float @PrimitiveValue = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.AttributeDataForUIShow)o).PrimitiveValue = @PrimitiveValue;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RangeValue_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The double is boxed and pushed through PushObject, like the float fields.
            var result_of_this_method = ((global::AldaRix.GameLogic.AttributeDataForUIShow)o).RangeValue;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RangeValue_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converted for typeof(double), so the cast requires a boxed double after
            // CheckCLRTypes.
            double @RangeValue = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.AttributeDataForUIShow)o).RangeValue = @RangeValue;
            return ptr_of_this_method;
        }
    }
}
