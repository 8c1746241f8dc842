/*
 * Lets interpreted scripts read and write the eight public fields of
 * Server.Data.MsgActivityLevelItem without reflection. Register looks up each field by name and
 * gives the ILRuntime AppDomain four delegates per field: a boxed getter and setter, plus a
 * CopyToStack/AssignFromStack pair that moves the value directly between the object and an
 * interpreter stack slot. Int fields travel in the slot's Value word, tagged as Integer. The
 * string and dictionary fields are stored in the managed-object list through PushObject and read
 * back with StackObject.ToObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members. Register is the sole entry point, and each field's four helpers
    /// share a numeric suffix from 0 to 7 so that their names stay distinct.
    /// </summary>
    unsafe class Server_Data_MsgActivityLevelItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on MsgActivityLevelItem itself, so
            // GetField would not find a field inherited from a base type. Instance and Static
            // together with Public match any public field.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            // The same field variable is reused for all eight fields, so each group of three
            // registrations must follow its own GetField call.
            Type type = typeof(global::Server.Data.MsgActivityLevelItem);
            field = type.GetField("ID", flag);
            // The getter and setter exchange the field value as a boxed object, whereas the
            // binding registered two lines below works on raw stack slots.
            app.RegisterCLRFieldGetter(field, get_ID_0);
            app.RegisterCLRFieldSetter(field, set_ID_0);
            // The binding pair lets the interpreter copy the field straight into a stack slot and
            // assign it from one, which skips the boxing done by the getter and setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_ID_0, AssignFromStack_ID_0);
            field = type.GetField("Condition3", flag);
            app.RegisterCLRFieldGetter(field, get_Condition3_1);
            app.RegisterCLRFieldSetter(field, set_Condition3_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Condition3_1, AssignFromStack_Condition3_1);
            field = type.GetField("Condition4", flag);
            app.RegisterCLRFieldGetter(field, get_Condition4_2);
            app.RegisterCLRFieldSetter(field, set_Condition4_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Condition4_2, AssignFromStack_Condition4_2);
            field = type.GetField("redpoint", flag);
            app.RegisterCLRFieldGetter(field, get_redpoint_3);
            app.RegisterCLRFieldSetter(field, set_redpoint_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_redpoint_3, AssignFromStack_redpoint_3);
            field = type.GetField("Condition2", flag);
            app.RegisterCLRFieldGetter(field, get_Condition2_4);
            app.RegisterCLRFieldSetter(field, set_Condition2_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Condition2_4, AssignFromStack_Condition2_4);
            field = type.GetField("Awards", flag);
            app.RegisterCLRFieldGetter(field, get_Awards_5);
            app.RegisterCLRFieldSetter(field, set_Awards_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Awards_5, AssignFromStack_Awards_5);
            field = type.GetField("Condition1", flag);
            app.RegisterCLRFieldGetter(field, get_Condition1_6);
            app.RegisterCLRFieldSetter(field, set_Condition1_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Condition1_6, AssignFromStack_Condition1_6);
            field = type.GetField("ActID", flag);
            app.RegisterCLRFieldGetter(field, get_ActID_7);
            app.RegisterCLRFieldSetter(field, set_ActID_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActID_7, AssignFromStack_ActID_7);


        }



        /// <summary>
        /// Casts the target to MsgActivityLevelItem and returns ID boxed as an object; a target of
        /// any other type throws InvalidCastException.
        /// </summary>
        static object get_ID_0(ref object o)
        {
            return ((global::Server.Data.MsgActivityLevelItem)o).ID;
        }

        /// <summary>
        /// Writes ID into the slot that __ret points at and returns the next free slot. For
        /// example, if __ret is slot 5, the value lands in slot 5 and slot 6 is returned.
        /// </summary>
        static StackObject* CopyToStack_ID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgActivityLevelItem)o).ID;
            // Tagging the slot as Integer tells the interpreter to read Value as an int. No
            // __mStack entry is needed, because the number fits in the slot itself.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires v to be a boxed Int32 exactly; a boxed long or short throws
        /// InvalidCastException instead of converting.
        /// </summary>
        static void set_ID_0(ref object o, object v)
        {
            ((global::Server.Data.MsgActivityLevelItem)o).ID = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int already held in the slot at ptr_of_this_method and stores it in ID.
        /// </summary>
        static StackObject* AssignFromStack_ID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgActivityLevelItem)o).ID = value;
            // Returns the same slot pointer instead of advancing it as CopyToStack does, because
            // nothing new is pushed.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Condition3 string reference, which may be null.
        /// </summary>
        static object get_Condition3_1(ref object o)
        {
            return ((global::Server.Data.MsgActivityLevelItem)o).Condition3;
        }

        /// <summary>
        /// A string is a reference, so it does not go into the Value word. PushObject records it in
        /// the managed-object list __mStack, ties the slot to that entry and returns the slot after
        /// the one it filled.
        /// </summary>
        static StackObject* CopyToStack_Condition3_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgActivityLevelItem)o).Condition3;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Condition3_1(ref object o, object v)
        {
            ((global::Server.Data.MsgActivityLevelItem)o).Condition3 = (System.String)v;
        }

        /// <summary>
        /// The slot holds only a link to an entry in __mStack, so the string is fetched through
        /// that list.
        /// </summary>
        static StackObject* AssignFromStack_Condition3_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject fetches the slot's object using __domain and __mStack.
            // CheckCLRTypes then adapts it to String before the cast.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgActivityLevelItem)o).Condition3 = value;
            return ptr_of_this_method;
        }

        static object get_Condition4_2(ref object o)
        {
            return ((global::Server.Data.MsgActivityLevelItem)o).Condition4;
        }

        static StackObject* CopyToStack_Condition4_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgActivityLevelItem)o).Condition4;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Condition4_2(ref object o, object v)
        {
            ((global::Server.Data.MsgActivityLevelItem)o).Condition4 = (System.String)v;
        }

        /// <summary>
        /// Follows the same path as Condition3: the slot's object is fetched from __mStack and cast
        /// to String before it replaces Condition4.
        /// </summary>
        static StackObject* AssignFromStack_Condition4_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgActivityLevelItem)o).Condition4 = value;
            return ptr_of_this_method;
        }

        static object get_redpoint_3(ref object o)
        {
            return ((global::Server.Data.MsgActivityLevelItem)o).redpoint;
        }

        /// <summary>
        /// redpoint is an int, so it takes the same direct Value path as ID instead of PushObject.
        /// </summary>
        static StackObject* CopyToStack_redpoint_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgActivityLevelItem)o).redpoint;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_redpoint_3(ref object o, object v)
        {
            ((global::Server.Data.MsgActivityLevelItem)o).redpoint = (System.Int32)v;
        }

        static StackObject* AssignFromStack_redpoint_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgActivityLevelItem)o).redpoint = value;
            return ptr_of_this_method;
        }

        static object get_Condition2_4(ref object o)
        {
            return ((global::Server.Data.MsgActivityLevelItem)o).Condition2;
        }

        static StackObject* CopyToStack_Condition2_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgActivityLevelItem)o).Condition2;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Condition2_4(ref object o, object v)
        {
            ((global::Server.Data.MsgActivityLevelItem)o).Condition2 = (System.Int32)v;
        }

        /// <summary>
        /// Condition2 is an int even though Condition3 and Condition4 are strings, so it reads
        /// Value directly and never touches __mStack.
        /// </summary>
        static StackObject* AssignFromStack_Condition2_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgActivityLevelItem)o).Condition2 = value;
            return ptr_of_this_method;
        }

        static object get_Awards_5(ref object o)
        {
            return ((global::Server.Data.MsgActivityLevelItem)o).Awards;
        }

        /// <summary>
        /// Awards is a reference type, so it goes through PushObject and the managed-object list,
        /// as the string fields do.
        /// </summary>
        static StackObject* CopyToStack_Awards_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgActivityLevelItem)o).Awards;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast must match Dictionary&lt;Int32, AwardDataSet&gt; exactly; a dictionary with
        /// other type arguments throws InvalidCastException.
        /// </summary>
        static void set_Awards_5(ref object o, object v)
        {
            ((global::Server.Data.MsgActivityLevelItem)o).Awards = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.AwardDataSet>)v;
        }

        static StackObject* AssignFromStack_Awards_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with the string fields, the slot's object comes from __mStack, and CheckCLRTypes
            // adapts it to the dictionary type before the cast.
            System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.AwardDataSet> @value = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.AwardDataSet>)typeof(System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.AwardDataSet>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgActivityLevelItem)o).Awards = value;
            return ptr_of_this_method;
        }

        static object get_Condition1_6(ref object o)
        {
            return ((global::Server.Data.MsgActivityLevelItem)o).Condition1;
        }

        static StackObject* CopyToStack_Condition1_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgActivityLevelItem)o).Condition1;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Condition1_6(ref object o, object v)
        {
            ((global::Server.Data.MsgActivityLevelItem)o).Condition1 = (System.Int32)v;
        }

        /// <summary>
        /// Condition1 is another int field and is stored straight from the slot's Value word.
        /// </summary>
        static StackObject* AssignFromStack_Condition1_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgActivityLevelItem)o).Condition1 = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns ActID boxed; it is the last of the eight fields registered above.
        /// </summary>
        static object get_ActID_7(ref object o)
        {
            return ((global::Server.Data.MsgActivityLevelItem)o).ActID;
        }

        static StackObject* CopyToStack_ActID_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgActivityLevelItem)o).ActID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ActID_7(ref object o, object v)
        {
            ((global::Server.Data.MsgActivityLevelItem)o).ActID = (System.Int32)v;
        }

        /// <summary>
        /// Writes the slot's int into ActID and returns the slot pointer unchanged, so the
        /// interpreter continues from the same slot.
        /// </summary>
        static StackObject* AssignFromStack_ActID_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgActivityLevelItem)o).ActID = value;
            return ptr_of_this_method;
        }


    }
}
