/*
 * Lets interpreted script code call three WingVO members, namely the Name and ShowText property
 * getters and GetModel(int), and read or write nine of its public fields without reflection.
 * Register resolves each member once and gives the AppDomain a static handler for it. A method
 * handler pulls the receiver and any argument off the interpreter stack, calls the real member,
 * and writes the result over the receiver's slot. Each field has two kinds of handler: the getter
 * and setter work on boxed objects, while the CopyToStack and AssignFromStack pair work on stack
 * slots. String, float and Vector3 fields use the interpreter's general push and read, but the
 * bool field UnlockShow is packed into an integer slot by hand.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_WingVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared on WingVO itself match these flags; inherited members
            // are not found.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.WingVO);
            args = new Type[]{};
            // get_Name is the accessor method behind the Name property, so reads of Name from
            // script end up in get_Name_0.
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_0);

            // The single Int32 in args selects the GetModel overload that takes one int; an
            // overload with any other parameter list does not match.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetModel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetModel_1);

            args = new Type[]{};
            method = type.GetMethod("get_ShowText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ShowText_2);

            // Each field registers four handlers in the same order, and the numeric suffix ties
            // them together; for example, _1 belongs to Scale and _8 to LevelScale.
            field = type.GetField("UnlockShow", flag);
            app.RegisterCLRFieldGetter(field, get_UnlockShow_0);
            app.RegisterCLRFieldSetter(field, set_UnlockShow_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_UnlockShow_0, AssignFromStack_UnlockShow_0);
            field = type.GetField("Scale", flag);
            app.RegisterCLRFieldGetter(field, get_Scale_1);
            app.RegisterCLRFieldSetter(field, set_Scale_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Scale_1, AssignFromStack_Scale_1);
            field = type.GetField("dissAnimTime", flag);
            app.RegisterCLRFieldGetter(field, get_dissAnimTime_2);
            app.RegisterCLRFieldSetter(field, set_dissAnimTime_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_dissAnimTime_2, AssignFromStack_dissAnimTime_2);
            field = type.GetField("Birth", flag);
            app.RegisterCLRFieldGetter(field, get_Birth_3);
            app.RegisterCLRFieldSetter(field, set_Birth_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Birth_3, AssignFromStack_Birth_3);
            field = type.GetField("Vector3Offset", flag);
            app.RegisterCLRFieldGetter(field, get_Vector3Offset_4);
            app.RegisterCLRFieldSetter(field, set_Vector3Offset_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Vector3Offset_4, AssignFromStack_Vector3Offset_4);
            field = type.GetField("WingStarVector3Offset", flag);
            app.RegisterCLRFieldGetter(field, get_WingStarVector3Offset_5);
            app.RegisterCLRFieldSetter(field, set_WingStarVector3Offset_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingStarVector3Offset_5, AssignFromStack_WingStarVector3Offset_5);
            field = type.GetField("WingStarScale", flag);
            app.RegisterCLRFieldGetter(field, get_WingStarScale_6);
            app.RegisterCLRFieldSetter(field, set_WingStarScale_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingStarScale_6, AssignFromStack_WingStarScale_6);
            field = type.GetField("LevelVector3Offset", flag);
            app.RegisterCLRFieldGetter(field, get_LevelVector3Offset_7);
            app.RegisterCLRFieldSetter(field, set_LevelVector3Offset_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_LevelVector3Offset_7, AssignFromStack_LevelVector3Offset_7);
            field = type.GetField("LevelScale", flag);
            app.RegisterCLRFieldGetter(field, get_LevelScale_8);
            app.RegisterCLRFieldSetter(field, set_LevelScale_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_LevelScale_8, AssignFromStack_LevelScale_8);


        }


        /// <summary>
        /// Takes one slot, the receiver at __esp - 1, and the result of the Name getter overwrites
        /// that slot.
        /// </summary>
        static StackObject* get_Name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.WingVO instance_of_this_method = (AldaRix.GameLogic.WingVO)typeof(AldaRix.GameLogic.WingVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Takes two slots, with the receiver pushed first at __esp - 2 and gear pushed last at
        /// __esp - 1. __ret points at the receiver's slot, so after the call the two arguments are
        /// replaced by a single result.
        /// </summary>
        static StackObject* GetModel_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // gear is an int held inline in the slot's Value, so it is read directly and is not
            // freed, unlike the receiver below.
            System.Int32 @gear = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.WingVO instance_of_this_method = (AldaRix.GameLogic.WingVO)typeof(AldaRix.GameLogic.WingVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Example: for a script call wing.GetModel(3), the receiver sits at __esp - 2 and the
            // value 3 sits at __esp - 1; the returned model is then pushed into __esp - 2, and the
            // new top is the slot after it.
            var result_of_this_method = instance_of_this_method.GetModel(@gear);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same one-slot pattern as get_Name_0, reading the ShowText property instead.
        /// </summary>
        static StackObject* get_ShowText_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.WingVO instance_of_this_method = (AldaRix.GameLogic.WingVO)typeof(AldaRix.GameLogic.WingVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ShowText;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Returns the bool boxed as an object.
        /// </summary>
        static object get_UnlockShow_0(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).UnlockShow;
        }

        static StackObject* CopyToStack_UnlockShow_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WingVO)o).UnlockShow;
            // The bool is written by hand as an integer slot with no managed-stack entry. True
            // becomes Value 1 and false becomes Value 0, and __ret + 1 is the slot after the one
            // written.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_UnlockShow_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).UnlockShow = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_UnlockShow_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only Value 1 reads as true; 0, and any other number such as 2, reads as false.
            System.Boolean @UnlockShow = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.WingVO)o).UnlockShow = @UnlockShow;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Scale and the other float fields are boxed here, and their CopyToStack and
        /// AssignFromStack handlers appear near the end of the class.
        /// </summary>
        static object get_Scale_1(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).Scale;
        }


        /// <summary>
        /// Unboxing needs a boxed float exactly, so a boxed double or int in v throws
        /// InvalidCastException, and a null v throws as well.
        /// </summary>
        static void set_Scale_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).Scale = (System.Single)v;
        }


        static object get_dissAnimTime_2(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).dissAnimTime;
        }


        static void set_dissAnimTime_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).dissAnimTime = (System.Single)v;
        }


        static object get_Birth_3(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).Birth;
        }

        /// <summary>
        /// Birth is a string, so it is pushed through the general PushObject path, in the same way
        /// as Previewicon-style reference fields.
        /// </summary>
        static StackObject* CopyToStack_Birth_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WingVO)o).Birth;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v stores null, and any non-string v throws InvalidCastException.
        /// </summary>
        static void set_Birth_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).Birth = (System.String)v;
        }

        static StackObject* AssignFromStack_Birth_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object passes through CheckCLRTypes for string before the cast; the
            // pointer is then returned unchanged.
            System.String @Birth = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.WingVO)o).Birth = @Birth;
            return ptr_of_this_method;
        }

        static object get_Vector3Offset_4(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).Vector3Offset;
        }

        /// <summary>
        /// Vector3Offset is a value type, so PushObject receives a boxed copy of it rather than a
        /// reference to the field.
        /// </summary>
        static StackObject* CopyToStack_Vector3Offset_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WingVO)o).Vector3Offset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unboxing to ZalbeRia.Vector3 throws if v is null or holds a different type, including
        /// another vector type.
        /// </summary>
        static void set_Vector3Offset_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).Vector3Offset = (ZalbeRia.Vector3)v;
        }

        static StackObject* AssignFromStack_Vector3Offset_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The object read from the slot passes through CheckCLRTypes for the Vector3 type and
            // is then unboxed, so a slot holding null or another type makes the unboxing throw.
            ZalbeRia.Vector3 @Vector3Offset = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.WingVO)o).Vector3Offset = @Vector3Offset;
            return ptr_of_this_method;
        }

        static object get_WingStarVector3Offset_5(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).WingStarVector3Offset;
        }

        /// <summary>
        /// Uses the same boxed-copy push as CopyToStack_Vector3Offset_4, here for the star offset
        /// field.
        /// </summary>
        static StackObject* CopyToStack_WingStarVector3Offset_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WingVO)o).WingStarVector3Offset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same unboxing rule as set_Vector3Offset_4.
        /// </summary>
        static void set_WingStarVector3Offset_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).WingStarVector3Offset = (ZalbeRia.Vector3)v;
        }

        static StackObject* AssignFromStack_WingStarVector3Offset_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // This handler reads the slot, converts and unboxes the value, and returns the pointer
            // unchanged, with the same throw cases as AssignFromStack_Vector3Offset_4.
            ZalbeRia.Vector3 @WingStarVector3Offset = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.WingVO)o).WingStarVector3Offset = @WingStarVector3Offset;
            return ptr_of_this_method;
        }

        static object get_WingStarScale_6(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).WingStarScale;
        }


        static void set_WingStarScale_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).WingStarScale = (System.Single)v;
        }

        static object get_LevelVector3Offset_7(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).LevelVector3Offset;
        }

        /// <summary>
        /// Pushes a boxed copy of LevelVector3Offset; changing the pushed value afterwards does not
        /// change the field.
        /// </summary>
        static StackObject* CopyToStack_LevelVector3Offset_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WingVO)o).LevelVector3Offset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same unboxing rule as set_Vector3Offset_4.
        /// </summary>
        static void set_LevelVector3Offset_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).LevelVector3Offset = (ZalbeRia.Vector3)v;
        }

        static StackObject* AssignFromStack_LevelVector3Offset_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Follows the same read-convert-unbox path as the other two Vector3 fields.
            ZalbeRia.Vector3 @LevelVector3Offset = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.WingVO)o).LevelVector3Offset = @LevelVector3Offset;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LevelScale is boxed as a float here.
        /// </summary>
        static object get_LevelScale_8(ref object o)
        {
            return ((AldaRix.GameLogic.WingVO)o).LevelScale;
        }


        static void set_LevelScale_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingVO)o).LevelScale = (System.Single)v;
        }




        /// <summary>
        /// Pushes the float through the general PushObject path, not by writing the slot by hand as
        /// CopyToStack_UnlockShow_0 does.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Scale_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.WingVO)o).Scale;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Scale_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Extensions.CheckCLRTypes is called here in static form. It is the same method that
            // the string and Vector3 handlers call in extension form, with typeof(float) passed
            // explicitly.
            float @Scale = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.WingVO)o).Scale = @Scale;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Works the same way as CopyToStack_Scale_1, for dissAnimTime.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_dissAnimTime_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.WingVO)o).dissAnimTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_dissAnimTime_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value read from the slot passes through CheckCLRTypes for float before the
            // unboxing cast, so a slot whose object is not a float throws at that cast.
            float @dissAnimTime = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.WingVO)o).dissAnimTime = @dissAnimTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Works the same way as CopyToStack_Scale_1, for WingStarScale.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_WingStarScale_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.WingVO)o).WingStarScale;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_WingStarScale_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Follows the same float conversion as AssignFromStack_Scale_1, and the stack top does
            // not move.
            float @WingStarScale = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.WingVO)o).WingStarScale = @WingStarScale;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Works the same way as CopyToStack_Scale_1, for LevelScale.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LevelScale_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.WingVO)o).LevelScale;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LevelScale_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Follows the same float conversion as AssignFromStack_Scale_1.
            float @LevelScale = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.WingVO)o).LevelScale = @LevelScale;
            // Returns the input pointer unchanged, matching the other AssignFromStack handlers.
            return ptr_of_this_method;
        }
    }
}
