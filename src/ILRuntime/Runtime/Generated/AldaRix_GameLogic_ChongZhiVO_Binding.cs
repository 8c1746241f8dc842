/*
 * Lets interpreted ILRuntime code reach the host type AldaRix.GameLogic.ChongZhiVO through direct
 * static delegates instead of reflective invocation. Register looks up two parameterless instance
 * members and ten fields by name and hands the interpreter a delegate for each. The delegates
 * below then take the instance and any value out of the interpreter's StackObject slots, call or
 * touch the real CLR member, and write the result back. Int32 values travel inline in a slot's
 * Value, while strings and other references are kept in the managed object list __mStack and
 * pointed to from the slot. Nothing here holds state between calls.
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
    /// <summary>
    /// The class is unsafe because every stack-facing delegate reads and writes StackObject slots
    /// through raw pointers.
    /// </summary>
    unsafe class AldaRix_GameLogic_ChongZhiVO_Binding
    {
        /// <summary>
        /// Wires each member to its delegates. The numeric suffix on each delegate name matches the
        /// order of registration here, counted separately for methods (0 to 1) and for fields (0 to
        /// 9).
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on ChongZhiVO itself, so a
            // field or method inherited from a base class would not be found by these calls.
            // Instance and Static together let either kind match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ChongZhiVO);
            // An empty argument array selects the parameterless overload, so an overload that
            // takes parameters would not be picked up by this lookup.
            args = new Type[]{};
            method = type.GetMethod("GetCurrentMoneyShow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentMoneyShow_0);

            args = new Type[]{};
            // Unit is a property, so its getter is looked up by its compiler-generated accessor
            // name, get_Unit, and redirected like an ordinary method.
            method = type.GetMethod("get_Unit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Unit_1);


            // Each field gets two pairs. The getter and setter move boxed object values. The
            // CopyToStack/AssignFromStack binding moves the value straight between the field and
            // an interpreter stack slot.
            field = type.GetField("Price", flag);
            app.RegisterCLRFieldGetter(field, get_Price_0);
            app.RegisterCLRFieldSetter(field, set_Price_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Price_0, AssignFromStack_Price_0);

            // Int32 fields (Price, ActivityID, Sort, ZuanShi, FirstBindZuanShi,
            // NormalBindZuanShiFanLi) and String fields (ProductId, TypeID, ProductName, PicPath)
            // use different slot encodings in their bindings below.
            field = type.GetField("ProductId", flag);
            app.RegisterCLRFieldGetter(field, get_ProductId_1);
            app.RegisterCLRFieldSetter(field, set_ProductId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ProductId_1, AssignFromStack_ProductId_1);

            field = type.GetField("ActivityID", flag);
            app.RegisterCLRFieldGetter(field, get_ActivityID_2);
            app.RegisterCLRFieldSetter(field, set_ActivityID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActivityID_2, AssignFromStack_ActivityID_2);

            field = type.GetField("TypeID", flag);
            app.RegisterCLRFieldGetter(field, get_TypeID_3);
            app.RegisterCLRFieldSetter(field, set_TypeID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_TypeID_3, AssignFromStack_TypeID_3);

            field = type.GetField("Sort", flag);
            app.RegisterCLRFieldGetter(field, get_Sort_4);
            app.RegisterCLRFieldSetter(field, set_Sort_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Sort_4, AssignFromStack_Sort_4);

            field = type.GetField("ZuanShi", flag);
            app.RegisterCLRFieldGetter(field, get_ZuanShi_5);
            app.RegisterCLRFieldSetter(field, set_ZuanShi_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZuanShi_5, AssignFromStack_ZuanShi_5);

            field = type.GetField("ProductName", flag);
            app.RegisterCLRFieldGetter(field, get_ProductName_6);
            app.RegisterCLRFieldSetter(field, set_ProductName_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ProductName_6, AssignFromStack_ProductName_6);

            field = type.GetField("FirstBindZuanShi", flag);
            app.RegisterCLRFieldGetter(field, get_FirstBindZuanShi_7);
            app.RegisterCLRFieldSetter(field, set_FirstBindZuanShi_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_FirstBindZuanShi_7, AssignFromStack_FirstBindZuanShi_7);

            field = type.GetField("NormalBindZuanShiFanLi", flag);
            app.RegisterCLRFieldGetter(field, get_NormalBindZuanShiFanLi_8);
            app.RegisterCLRFieldSetter(field, set_NormalBindZuanShiFanLi_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_NormalBindZuanShiFanLi_8, AssignFromStack_NormalBindZuanShiFanLi_8);

            field = type.GetField("PicPath", flag);
            app.RegisterCLRFieldGetter(field, get_PicPath_9);
            app.RegisterCLRFieldSetter(field, set_PicPath_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_PicPath_9, AssignFromStack_PicPath_9);


        }


        /// <summary>
        /// Redirect for the instance method GetCurrentMoneyShow. __esp points one slot past the
        /// arguments, and since the only argument is the instance, that instance sits at __esp - 1.
        /// </summary>
        static StackObject* GetCurrentMoneyShow_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The return slot is the same slot the instance occupies, so the result replaces the
            // consumed receiver: one slot in, one slot out.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot back into an object, using __mStack when the slot holds a
            // reference, and CheckCLRTypes adapts it to the CLR type before the cast.
            AldaRix.GameLogic.ChongZhiVO instance_of_this_method = (AldaRix.GameLogic.ChongZhiVO)typeof(AldaRix.GameLogic.ChongZhiVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot is freed once the instance is held in a local, because the same
            // slot is overwritten by the result next.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurrentMoneyShow();

            // PushObject writes the result into __ret and returns the pointer just past it, which
            // becomes the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as GetCurrentMoneyShow_0: it takes the instance from __esp - 1 and leaves the
        /// property value in that same slot.
        /// </summary>
        static StackObject* get_Unit_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ChongZhiVO instance_of_this_method = (AldaRix.GameLogic.ChongZhiVO)typeof(AldaRix.GameLogic.ChongZhiVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Reads the property on the host object, so any logic inside the Unit getter runs here
            // just as it would for compiled callers.
            var result_of_this_method = instance_of_this_method.Unit;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed read of Price. o is the target instance; it is passed by ref but never reassigned.
        /// </summary>
        static object get_Price_0(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).Price;
        }

        static StackObject* CopyToStack_Price_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).Price;
            // Int32 values are stored inline. Tagging the slot as Integer and placing the number
            // in Value means no __mStack entry is needed; for example, a Price of 600 ends up as
            // Value = 600 in this one slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returns the next free slot, since exactly one slot was filled.
            return __ret + 1;
        }

        /// <summary>
        /// This is an unboxing cast, so v must be a boxed Int32. A boxed long throws
        /// InvalidCastException, and null throws NullReferenceException, instead of converting.
        /// </summary>
        static void set_Price_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).Price = (System.Int32)v;
        }

        /// <summary>
        /// Reads the new value from the slot the interpreter passes in and stores it into the field
        /// of o.
        /// </summary>
        static StackObject* AssignFromStack_Price_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // For Integer slots the number is held in Value, so it is read directly with no
            // conversion step.
            System.Int32 @Price = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ChongZhiVO)o).Price = Price;
            // Returns the same pointer unchanged, because storing the field does not move the
            // stack position.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of ProductId. A null field comes back as null.
        /// </summary>
        static object get_ProductId_1(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).ProductId;
        }

        static StackObject* CopyToStack_ProductId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).ProductId;
            // Strings are references, so PushObject records the string in __mStack and makes the
            // slot refer to it, rather than storing it inline as the Int32 fields do.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A cast to String accepts null but throws InvalidCastException for any non-string object.
        /// </summary>
        static void set_ProductId_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).ProductId = (System.String)v;
        }

        static StackObject* AssignFromStack_ProductId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value slot may refer into __mStack, so it is turned back into an object with
            // ToObject and adapted by CheckCLRTypes before the String cast.
            System.String @ProductId = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ChongZhiVO)o).ProductId = ProductId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ActivityID follows the Int32 pattern of Price: inline Value on the stack and an unboxing
        /// cast in the setter.
        /// </summary>
        static object get_ActivityID_2(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).ActivityID;
        }

        static StackObject* CopyToStack_ActivityID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).ActivityID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same unboxing rule as set_Price_0: only a boxed Int32 is accepted.
        /// </summary>
        static void set_ActivityID_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).ActivityID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ActivityID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Like AssignFromStack_Price_0, this copies the slot's Value straight into the field.
            System.Int32 @ActivityID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ChongZhiVO)o).ActivityID = ActivityID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TypeID is a String field, so its bindings follow the ProductId pattern rather than the
        /// Int32 one.
        /// </summary>
        static object get_TypeID_3(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).TypeID;
        }

        static StackObject* CopyToStack_TypeID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).TypeID;
            // Routed through __mStack like ProductId, so a null TypeID is pushed as a null
            // reference.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TypeID_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).TypeID = (System.String)v;
        }

        static StackObject* AssignFromStack_TypeID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same ToObject and CheckCLRTypes path as AssignFromStack_ProductId_1.
            System.String @TypeID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ChongZhiVO)o).TypeID = TypeID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Sort uses the inline Int32 encoding.
        /// </summary>
        static object get_Sort_4(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).Sort;
        }

        static StackObject* CopyToStack_Sort_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).Sort;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot was written, so the stack top advances by one.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast again: a value that is not a boxed Int32 throws.
        /// </summary>
        static void set_Sort_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).Sort = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Sort_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Sort = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ChongZhiVO)o).Sort = Sort;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ZuanShi, FirstBindZuanShi and NormalBindZuanShiFanLi below are further Int32 fields with
        /// the same inline encoding and unboxing setters.
        /// </summary>
        static object get_ZuanShi_5(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).ZuanShi;
        }

        static StackObject* CopyToStack_ZuanShi_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).ZuanShi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ZuanShi_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).ZuanShi = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ZuanShi_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The integer comes from Value with no type check on the slot, so the interpreter must
            // hand over an Integer slot here.
            System.Int32 @ZuanShi = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ChongZhiVO)o).ZuanShi = ZuanShi;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ProductName is a String field handled through __mStack like ProductId.
        /// </summary>
        static object get_ProductName_6(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).ProductName;
        }

        static StackObject* CopyToStack_ProductName_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).ProductName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ProductName_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).ProductName = (System.String)v;
        }

        static StackObject* AssignFromStack_ProductName_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The converted object is cast to String, so a null slot value assigns null to
            // ProductName.
            System.String @ProductName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ChongZhiVO)o).ProductName = ProductName;
            return ptr_of_this_method;
        }

        static object get_FirstBindZuanShi_7(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).FirstBindZuanShi;
        }

        /// <summary>
        /// Same inline encoding as CopyToStack_Price_0.
        /// </summary>
        static StackObject* CopyToStack_FirstBindZuanShi_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).FirstBindZuanShi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FirstBindZuanShi_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).FirstBindZuanShi = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FirstBindZuanShi_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Copied from Value as a 32-bit number, like the other Int32 assignments.
            System.Int32 @FirstBindZuanShi = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ChongZhiVO)o).FirstBindZuanShi = FirstBindZuanShi;
            return ptr_of_this_method;
        }

        static object get_NormalBindZuanShiFanLi_8(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).NormalBindZuanShiFanLi;
        }

        /// <summary>
        /// The Integer tag tells the interpreter how to read Value; for example, a stored 50 leaves
        /// ObjectType = Integer and Value = 50 in __ret.
        /// </summary>
        static StackObject* CopyToStack_NormalBindZuanShiFanLi_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).NormalBindZuanShiFanLi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NormalBindZuanShiFanLi_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).NormalBindZuanShiFanLi = (System.Int32)v;
        }

        static StackObject* AssignFromStack_NormalBindZuanShiFanLi_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value directly, matching how CopyToStack_NormalBindZuanShiFanLi_8 wrote it.
            System.Int32 @NormalBindZuanShiFanLi = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ChongZhiVO)o).NormalBindZuanShiFanLi = NormalBindZuanShiFanLi;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PicPath is the last String field and is handled like ProductId.
        /// </summary>
        static object get_PicPath_9(ref object o)
        {
            return ((AldaRix.GameLogic.ChongZhiVO)o).PicPath;
        }

        static StackObject* CopyToStack_PicPath_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ChongZhiVO)o).PicPath;
            // PushObject both fills __ret and returns the next free slot, so no separate pointer
            // step is needed as in the Int32 bindings.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The String cast accepts null, so a null PicPath can be stored.
        /// </summary>
        static void set_PicPath_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.ChongZhiVO)o).PicPath = (System.String)v;
        }

        static StackObject* AssignFromStack_PicPath_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value slot may refer into __mStack, so it is turned into an object and adapted
            // by CheckCLRTypes before the cast to String.
            System.String @PicPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ChongZhiVO)o).PicPath = PicPath;
            // As with every AssignFromStack here, the pointer is returned unchanged.
            return ptr_of_this_method;
        }



    }
}
