/*
 * Exposes four instance fields of RecordingData (Length, SpeechToText, SendChannel and FileID) to
 * interpreted code. Register looks up each field with fixed binding flags and attaches an object
 * getter and setter. It also attaches a pair that copies the value onto the interpreter stack or
 * assigns it from a stack slot. Every callback casts its o argument to RecordingData and reads or
 * writes that instance, so o must refer to a RecordingData. The Length stack pair sits at the end
 * of the class with fully qualified names but follows the same pattern.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_RecordingData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields declared on RecordingData itself are found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.RecordingData);

            // Length is a Single. The other three fields are strings or an enum, and all three are
            // pushed as objects.
            field = type.GetField("Length", flag);
            app.RegisterCLRFieldGetter(field, get_Length_0);
            app.RegisterCLRFieldSetter(field, set_Length_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Length_0, AssignFromStack_Length_0);
            field = type.GetField("SpeechToText", flag);
            app.RegisterCLRFieldGetter(field, get_SpeechToText_1);
            app.RegisterCLRFieldSetter(field, set_SpeechToText_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SpeechToText_1, AssignFromStack_SpeechToText_1);
            field = type.GetField("SendChannel", flag);
            app.RegisterCLRFieldGetter(field, get_SendChannel_2);
            app.RegisterCLRFieldSetter(field, set_SendChannel_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SendChannel_2, AssignFromStack_SendChannel_2);
            field = type.GetField("FileID", flag);
            app.RegisterCLRFieldGetter(field, get_FileID_3);
            app.RegisterCLRFieldSetter(field, set_FileID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_FileID_3, AssignFromStack_FileID_3);


        }



        static object get_Length_0(ref object o)
        {
            // If o is null the cast succeeds but the field read throws NullReferenceException. An
            // o of any other type throws InvalidCastException.
            return ((global::AldaRix.GameLogic.RecordingData)o).Length;
        }


        /// <summary>
        /// The setter unboxes v as Single, so v must be a boxed float. A boxed double such as 1.5d
        /// throws InvalidCastException even though the value fits.
        /// </summary>
        static void set_Length_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.RecordingData)o).Length = (System.Single)v;
        }

        static object get_SpeechToText_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.RecordingData)o).SpeechToText;
        }

        static StackObject* CopyToStack_SpeechToText_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.RecordingData)o).SpeechToText;
            // PushObject is handed the string and returns the slot above __ret.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SpeechToText_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.RecordingData)o).SpeechToText = (System.String)v;
        }

        static StackObject* AssignFromStack_SpeechToText_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The converted string is written into the instance o refers to, and the stack pointer
            // comes back unchanged.
            System.String @SpeechToText = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.RecordingData)o).SpeechToText = @SpeechToText;
            return ptr_of_this_method;
        }

        static object get_SendChannel_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.RecordingData)o).SendChannel;
        }

        static StackObject* CopyToStack_SendChannel_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.RecordingData)o).SendChannel;
            // The enum value is pushed through PushObject like the string fields.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SendChannel_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.RecordingData)o).SendChannel = (global::AldaRix.GameLogic.ENUM_ChatChannel)v;
        }

        static StackObject* AssignFromStack_SendChannel_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The enum is fetched as an object and passed through CheckCLRTypes before the cast to
            // ENUM_ChatChannel.
            global::AldaRix.GameLogic.ENUM_ChatChannel @SendChannel = (global::AldaRix.GameLogic.ENUM_ChatChannel)typeof(global::AldaRix.GameLogic.ENUM_ChatChannel).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.RecordingData)o).SendChannel = @SendChannel;
            return ptr_of_this_method;
        }

        static object get_FileID_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.RecordingData)o).FileID;
        }

        static StackObject* CopyToStack_FileID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // FileID follows the same string pattern as SpeechToText.
            var result_of_this_method = ((global::AldaRix.GameLogic.RecordingData)o).FileID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FileID_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.RecordingData)o).FileID = (System.String)v;
        }

        static StackObject* AssignFromStack_FileID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FileID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.RecordingData)o).FileID = @FileID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// PushObject receives Length as a boxed Single and returns the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Length_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.RecordingData)o).Length;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Length_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The float is read through ToObject and CheckCLRTypes rather than from the slot
            // directly, then written into the instance o refers to.
            float @Length = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.RecordingData)o).Length = @Length;
            return ptr_of_this_method;
        }
    }
}
