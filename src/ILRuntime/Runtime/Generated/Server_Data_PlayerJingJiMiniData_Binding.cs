/*
 * Exposes the host type Server.Data.PlayerJingJiMiniData to the ILRuntime interpreter so script
 * code can read its occupationId and roleName members and read and write six public fields through
 * direct delegates instead of reflective calls. Register looks up each member once and gives the
 * AppDomain delegates for it: method redirections for the two getters, and for each field a boxed
 * getter and setter plus a stack-based CopyToStack and AssignFromStack pair. The redirections and
 * stack methods work on the interpreter's StackObject slots. Int values sit in the slot itself,
 * while objects are kept in the managed stack list __mStack. Register needs to run on the
 * AppDomain before script code uses these members.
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
    unsafe partial class Server_Data_PlayerJingJiMiniData_Binding
    {
        /// <summary>
        /// Resolves each member by name with the flags below and registers its delegates. GetMethod
        /// and GetField return null when a name no longer matches a public declared member, and
        /// that null is what reaches the AppDomain calls.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves out inherited members, so only members declared directly on the
            // host type are found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.PlayerJingJiMiniData);
            args = new Type[]{};
            // An empty argument array selects the parameterless overload, which for a property is
            // its compiler-named get_ accessor.
            method = type.GetMethod("get_occupationId", flag, null, args, null);
            // Script calls to the accessor then run get_occupationId_0 instead of a reflective
            // invoke.
            app.RegisterCLRMethodRedirection(method, get_occupationId_0);
            args = new Type[]{};
            method = type.GetMethod("get_roleName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_roleName_1);

            field = type.GetField("sex", flag);
            app.RegisterCLRFieldGetter(field, get_sex_0);
            app.RegisterCLRFieldSetter(field, set_sex_0);
            // The binding pair is the stack path, moving the value between the field and a
            // StackObject slot. The getter and setter registered just above take and return boxed
            // objects instead.
            app.RegisterCLRFieldBinding(field, CopyToStack_sex_0, AssignFromStack_sex_0);
            field = type.GetField("combatForce", flag);
            app.RegisterCLRFieldGetter(field, get_combatForce_1);
            app.RegisterCLRFieldSetter(field, set_combatForce_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_combatForce_1, AssignFromStack_combatForce_1);
            field = type.GetField("SchoolId", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolId_2);
            app.RegisterCLRFieldSetter(field, set_SchoolId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolId_2, AssignFromStack_SchoolId_2);
            field = type.GetField("roleLevel", flag);
            app.RegisterCLRFieldGetter(field, get_roleLevel_3);
            app.RegisterCLRFieldSetter(field, set_roleLevel_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleLevel_3, AssignFromStack_roleLevel_3);
            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_4);
            app.RegisterCLRFieldSetter(field, set_roleId_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_4, AssignFromStack_roleId_4);
            field = type.GetField("Fashion2Data", flag);
            app.RegisterCLRFieldGetter(field, get_Fashion2Data_5);
            app.RegisterCLRFieldSetter(field, set_Fashion2Data_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion2Data_5, AssignFromStack_Fashion2Data_5);


        }


        /// <summary>
        /// Redirected body of the occupationId getter. The interpreter has pushed only the
        /// instance, one slot below __esp. That same slot receives the int result, so the call pops
        /// one value and pushes one.
        /// </summary>
        static StackObject* get_occupationId_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and ptr_of_this_method point at the same slot, so the result overwrites the
            // argument it was computed from.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the instance the slot refers to, and CheckCLRTypes adapts it to the
            // host type. The cast throws InvalidCastException if the object is of another type.
            global::Server.Data.PlayerJingJiMiniData instance_of_this_method = (global::Server.Data.PlayerJingJiMiniData)typeof(global::Server.Data.PlayerJingJiMiniData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed after the instance has been read out and before the result is
            // written into it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.occupationId;
            // An int result lives in the slot itself: ObjectType marks it Integer and Value holds
            // the number. For example, occupationId 3 leaves ObjectType Integer and Value 3.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning the slot after __ret hands the interpreter its new stack top, one above
            // the result.
            return __ret + 1;
        }

        /// <summary>
        /// Same stack discipline as get_occupationId_0, but the result is a reference, so it goes
        /// through __mStack.
        /// </summary>
        static StackObject* get_roleName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.PlayerJingJiMiniData instance_of_this_method = (global::Server.Data.PlayerJingJiMiniData)typeof(global::Server.Data.PlayerJingJiMiniData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.roleName;
            // PushObject stores roleName in __mStack, points the slot at it and returns the slot
            // above as the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter for object-based access. A non-matching o throws InvalidCastException, and
        /// a null o throws NullReferenceException at the field access.
        /// </summary>
        static object get_sex_0(ref object o)
        {
            return ((global::Server.Data.PlayerJingJiMiniData)o).sex;
        }
        /// <summary>
        /// Writes sex into the slot at __ret as an Integer and returns the slot above it, the same
        /// layout get_occupationId_0 uses for its result.
        /// </summary>
        static StackObject* CopyToStack_sex_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerJingJiMiniData)o).sex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast needs v to be a boxed int. A boxed long throws InvalidCastException
        /// and a null v throws NullReferenceException.
        /// </summary>
        static void set_sex_0(ref object o, object v)
        {
            ((global::Server.Data.PlayerJingJiMiniData)o).sex = (System.Int32)v;
        }
        /// <summary>
        /// Takes the int straight from the slot and stores it in the field. It returns
        /// ptr_of_this_method unchanged rather than moving the stack top.
        /// </summary>
        static StackObject* AssignFromStack_sex_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as an int without checking ObjectType, so the slot has to hold an
            // Integer already.
            System.Int32 v;            v = ptr_of_this_method->Value;
            ((global::Server.Data.PlayerJingJiMiniData)o).sex = v;
            return ptr_of_this_method;
            }

        /// <summary>
        /// Same int pattern as sex: boxed read here, Integer slot write in CopyToStack, unboxing
        /// cast needing a boxed int in the setter, raw Value read in AssignFromStack.
        /// </summary>
        static object get_combatForce_1(ref object o)
        {
            return ((global::Server.Data.PlayerJingJiMiniData)o).combatForce;
        }
        static StackObject* CopyToStack_combatForce_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerJingJiMiniData)o).combatForce;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_combatForce_1(ref object o, object v)
        {
            ((global::Server.Data.PlayerJingJiMiniData)o).combatForce = (System.Int32)v;
        }
        static StackObject* AssignFromStack_combatForce_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;            v = ptr_of_this_method->Value;
            ((global::Server.Data.PlayerJingJiMiniData)o).combatForce = v;
            return ptr_of_this_method;
            }

        /// <summary>
        /// SchoolId repeats the int pattern of sex and combatForce unchanged.
        /// </summary>
        static object get_SchoolId_2(ref object o)
        {
            return ((global::Server.Data.PlayerJingJiMiniData)o).SchoolId;
        }
        static StackObject* CopyToStack_SchoolId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerJingJiMiniData)o).SchoolId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_SchoolId_2(ref object o, object v)
        {
            ((global::Server.Data.PlayerJingJiMiniData)o).SchoolId = (System.Int32)v;
        }
        static StackObject* AssignFromStack_SchoolId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;            v = ptr_of_this_method->Value;
            ((global::Server.Data.PlayerJingJiMiniData)o).SchoolId = v;
            return ptr_of_this_method;
            }

        /// <summary>
        /// roleLevel repeats the same int pattern. Each int field has its own copies of these
        /// methods, so a change to one does not reach the others.
        /// </summary>
        static object get_roleLevel_3(ref object o)
        {
            return ((global::Server.Data.PlayerJingJiMiniData)o).roleLevel;
        }
        static StackObject* CopyToStack_roleLevel_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerJingJiMiniData)o).roleLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_roleLevel_3(ref object o, object v)
        {
            ((global::Server.Data.PlayerJingJiMiniData)o).roleLevel = (System.Int32)v;
        }
        static StackObject* AssignFromStack_roleLevel_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;            v = ptr_of_this_method->Value;
            ((global::Server.Data.PlayerJingJiMiniData)o).roleLevel = v;
            return ptr_of_this_method;
            }

        /// <summary>
        /// roleId is a long. Unlike the int fields, its stack pair, defined at the end of the
        /// class, goes through PushObject and ToObject instead of writing Value directly.
        /// </summary>
        static object get_roleId_4(ref object o)
        {
            return ((global::Server.Data.PlayerJingJiMiniData)o).roleId;
        }
        /// <summary>
        /// The unboxing cast accepts only a boxed long. A boxed int throws InvalidCastException
        /// even when its value would fit.
        /// </summary>
        static void set_roleId_4(ref object o, object v)
        {
            ((global::Server.Data.PlayerJingJiMiniData)o).roleId = (System.Int64)v;
        }
        /// <summary>
        /// Fashion2Data holds a reference to a Fashion2DRoleData object, so its stack pair moves an
        /// object through __mStack.
        /// </summary>
        static object get_Fashion2Data_5(ref object o)
        {
            return ((global::Server.Data.PlayerJingJiMiniData)o).Fashion2Data;
        }
        static StackObject* CopyToStack_Fashion2Data_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerJingJiMiniData)o).Fashion2Data;
            object obj_result_of_this_method = result_of_this_method;
            // A cross-binding adaptor is replaced by the script instance it wraps, so script code
            // gets back its own object rather than the adaptor around it.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // Any other value, null included, is pushed as it is.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v is stored as null, while an object of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static void set_Fashion2Data_5(ref object o, object v)
        {
            ((global::Server.Data.PlayerJingJiMiniData)o).Fashion2Data = (global::Server.Data.Fashion2DRoleData)v;
        }
        static StackObject* AssignFromStack_Fashion2Data_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.Fashion2DRoleData v;            object obj_v;
            // ToObject fetches the object the slot refers to, and CheckCLRTypes adapts it to
            // Fashion2DRoleData before the cast on the next line.
            obj_v = typeof(global::Server.Data.Fashion2DRoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                        v = (global::Server.Data.Fashion2DRoleData)obj_v;
            ((global::Server.Data.PlayerJingJiMiniData)o).Fashion2Data = v;
            return ptr_of_this_method;
            }




        /// <summary>
        /// Stack copy for the long roleId: the long is boxed into PushObject's object parameter,
        /// and PushObject places it at __ret and returns the new stack top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerJingJiMiniData)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is read back through ToObject and CheckCLRTypes, then unboxed. The unbox
            // needs the adapted object to be a boxed long.
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PlayerJingJiMiniData)o).roleId = @roleId;
            // Like the other assign methods, returns the slot it read from rather than a new top.
            return ptr_of_this_method;
        }
    }
}
