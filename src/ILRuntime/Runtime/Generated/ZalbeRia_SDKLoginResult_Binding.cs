/*
 * Lets interpreted ILRuntime script code create SDKLoginResult objects and read or write its eight
 * public fields. Register finds each field by name and gives the AppDomain a boxed getter and
 * setter plus a CopyToStack/AssignFromStack pair that copies the value between the field and an
 * interpreter stack slot. The pair for channelID and retCode keeps the int inline in the slot. The
 * six string fields go through the __mStack object list. Register also redirects the parameterless
 * constructor to Ctor_0, so a script constructing the class runs a direct new.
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
    /// Each field gets one group of four static delegates, matched by the numeric suffix used in
    /// Register.
    /// </summary>
    unsafe class ZalbeRia_SDKLoginResult_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly excludes inherited fields and constructors, so every name looked up
            // here must be declared on SDKLoginResult itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ZalbeRia.SDKLoginResult);
            // The same four registration calls repeat for each field; adding a field means adding
            // a matching getter, setter, CopyToStack and AssignFromStack below and registering all
            // four here.
            field = type.GetField("channelID", flag);
            app.RegisterCLRFieldGetter(field, get_channelID_0);
            app.RegisterCLRFieldSetter(field, set_channelID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_channelID_0, AssignFromStack_channelID_0);
            field = type.GetField("openID", flag);
            app.RegisterCLRFieldGetter(field, get_openID_1);
            app.RegisterCLRFieldSetter(field, set_openID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_openID_1, AssignFromStack_openID_1);
            field = type.GetField("retCode", flag);
            app.RegisterCLRFieldGetter(field, get_retCode_2);
            app.RegisterCLRFieldSetter(field, set_retCode_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_retCode_2, AssignFromStack_retCode_2);
            field = type.GetField("token", flag);
            app.RegisterCLRFieldGetter(field, get_token_3);
            app.RegisterCLRFieldSetter(field, set_token_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_token_3, AssignFromStack_token_3);
            field = type.GetField("pictureUrl", flag);
            app.RegisterCLRFieldGetter(field, get_pictureUrl_4);
            app.RegisterCLRFieldSetter(field, set_pictureUrl_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_pictureUrl_4, AssignFromStack_pictureUrl_4);
            field = type.GetField("regChannelDis", flag);
            app.RegisterCLRFieldGetter(field, get_regChannelDis_5);
            app.RegisterCLRFieldSetter(field, set_regChannelDis_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_regChannelDis_5, AssignFromStack_regChannelDis_5);
            field = type.GetField("pf", flag);
            app.RegisterCLRFieldGetter(field, get_pf_6);
            app.RegisterCLRFieldSetter(field, set_pf_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_pf_6, AssignFromStack_pf_6);
            field = type.GetField("userName", flag);
            app.RegisterCLRFieldGetter(field, get_userName_7);
            app.RegisterCLRFieldSetter(field, set_userName_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_userName_7, AssignFromStack_userName_7);


            // An empty Type array selects the overload with no parameters, the only constructor
            // this class redirects.
            args = new Type[]{};
            // Passing null as the binder uses the default binder; the flags include Public and
            // Instance, so only a public instance constructor matches.
            method = type.GetConstructor(flag, null, args, null);
            // Once this is registered, constructing SDKLoginResult from script calls Ctor_0
            // instead of going through reflection.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// Returns channelID boxed; a non-SDKLoginResult o throws InvalidCastException at the cast.
        /// </summary>
        static object get_channelID_0(ref object o)
        {
            return ((global::ZalbeRia.SDKLoginResult)o).channelID;
        }
        static unsafe StackObject* CopyToStack_channelID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKLoginResult)o).channelID;

            // channelID is an int, so it is written into the slot itself with the Integer tag; for
            // channelID 3 the slot holds Integer/3 and the next slot is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing requires v to be a boxed int; null or any other boxed numeric type throws.
        /// </summary>
        static void set_channelID_0(ref object o, object v)
        {
            ((global::ZalbeRia.SDKLoginResult)o).channelID = (int)v;
        }
        static unsafe StackObject* AssignFromStack_channelID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is copied as is with no tag check, so the caller must have left an
            // int in this slot.
            int v = ptr_of_this_method->Value;
            ((global::ZalbeRia.SDKLoginResult)o).channelID = v;
            // The pointer is returned unchanged because the method only reads the slot.
            return ptr_of_this_method;
        }
        static object get_openID_1(ref object o)
        {
            return ((global::ZalbeRia.SDKLoginResult)o).openID;
        }
        static unsafe StackObject* CopyToStack_openID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKLoginResult)o).openID;

            // openID is a reference, so PushObject keeps it in __mStack and fills the slot with a
            // reference to that entry, then returns the next slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v clears openID; a non-string v throws InvalidCastException.
        /// </summary>
        static void set_openID_1(ref object o, object v)
        {
            ((global::ZalbeRia.SDKLoginResult)o).openID = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_openID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot through __mStack and CheckCLRTypes converts the result to
            // a CLR string before it is stored.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKLoginResult)o).openID = v;
            return ptr_of_this_method;
        }
        static object get_retCode_2(ref object o)
        {
            return ((global::ZalbeRia.SDKLoginResult)o).retCode;
        }
        static unsafe StackObject* CopyToStack_retCode_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKLoginResult)o).retCode;

            // Like channelID, retCode is stored inline in the slot tagged Integer.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_retCode_2(ref object o, object v)
        {
            ((global::ZalbeRia.SDKLoginResult)o).retCode = (int)v;
        }
        static unsafe StackObject* AssignFromStack_retCode_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // retCode takes the raw int from the slot's Value, the same way channelID does.
            int v = ptr_of_this_method->Value;
            ((global::ZalbeRia.SDKLoginResult)o).retCode = v;
            return ptr_of_this_method;
        }
        static object get_token_3(ref object o)
        {
            return ((global::ZalbeRia.SDKLoginResult)o).token;
        }
        static unsafe StackObject* CopyToStack_token_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKLoginResult)o).token;

            // token follows the same string path as openID: the reference is stored in __mStack
            // and the pointer moves past the filled slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_token_3(ref object o, object v)
        {
            ((global::ZalbeRia.SDKLoginResult)o).token = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_token_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is converted to a CLR string through CheckCLRTypes before it replaces
            // token.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKLoginResult)o).token = v;
            return ptr_of_this_method;
        }
        static object get_pictureUrl_4(ref object o)
        {
            return ((global::ZalbeRia.SDKLoginResult)o).pictureUrl;
        }
        static unsafe StackObject* CopyToStack_pictureUrl_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKLoginResult)o).pictureUrl;

            // pictureUrl is pushed through __mStack like the other string fields.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_pictureUrl_4(ref object o, object v)
        {
            ((global::ZalbeRia.SDKLoginResult)o).pictureUrl = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_pictureUrl_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The script value is resolved and converted to a string the same way as for openID
            // and token.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKLoginResult)o).pictureUrl = v;
            return ptr_of_this_method;
        }
        static object get_regChannelDis_5(ref object o)
        {
            return ((global::ZalbeRia.SDKLoginResult)o).regChannelDis;
        }
        static unsafe StackObject* CopyToStack_regChannelDis_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKLoginResult)o).regChannelDis;

            // regChannelDis goes onto the stack through __mStack because it is a reference type.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_regChannelDis_5(ref object o, object v)
        {
            ((global::ZalbeRia.SDKLoginResult)o).regChannelDis = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_regChannelDis_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The script value is converted to a CLR string before it is assigned to
            // regChannelDis.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKLoginResult)o).regChannelDis = v;
            return ptr_of_this_method;
        }
        static object get_pf_6(ref object o)
        {
            return ((global::ZalbeRia.SDKLoginResult)o).pf;
        }
        static unsafe StackObject* CopyToStack_pf_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKLoginResult)o).pf;

            // pf is pushed through __mStack, and the returned pointer is the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_pf_6(ref object o, object v)
        {
            ((global::ZalbeRia.SDKLoginResult)o).pf = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_pf_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The script value is turned into a CLR string before it overwrites pf.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKLoginResult)o).pf = v;
            return ptr_of_this_method;
        }
        static object get_userName_7(ref object o)
        {
            return ((global::ZalbeRia.SDKLoginResult)o).userName;
        }
        static unsafe StackObject* CopyToStack_userName_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKLoginResult)o).userName;

            // userName uses the same __mStack path as the other five string fields.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_userName_7(ref object o, object v)
        {
            ((global::ZalbeRia.SDKLoginResult)o).userName = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_userName_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // userName is set from the converted string; a null script value stores null.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKLoginResult)o).userName = v;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Runs in place of the reflective constructor call whenever script code creates an
        /// SDKLoginResult.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor takes no arguments, so subtracting 0 leaves __ret equal to __esp and
            // the result goes into the first free slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            // Every field starts at its default value; script code fills them afterwards through
            // the setters or AssignFromStack delegates registered above.
            var result_of_this_method = new global::ZalbeRia.SDKLoginResult();

            // The new object is stored through __mStack, and the pointer after its slot becomes
            // the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
