/*
 * Connects interpreted code to the six public fields of Server.Data.SCKFLeaderTouchNpc so it can
 * read and write them on the host object. Register looks up each field by reflection and installs
 * two pairs of delegates. One pair is a getter and setter that pass the value as a boxed object.
 * The other pair, CopyToStack and AssignFromStack, works directly on interpreter stack slots. The
 * int fields are written straight into a slot tagged as Integer, while the long, MonsterData and
 * list fields go through the general PushObject, ToObject and CheckCLRTypes helpers.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCKFLeaderTouchNpc_Binding
    {
        /// <summary>
        /// Fields are found by their names as strings, so renaming a field on the data type means
        /// changing the matching string here too.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on SCKFLeaderTouchNpc itself, so
            // a public field inherited from a base type would not be found by these GetField
            // calls.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCKFLeaderTouchNpc);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            // RegisterCLRFieldBinding takes the stack-based pair: the first delegate writes the
            // field's value into a stack slot, and the second reads a slot back into the field.
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("ConstellationId", flag);
            app.RegisterCLRFieldGetter(field, get_ConstellationId_1);
            app.RegisterCLRFieldSetter(field, set_ConstellationId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ConstellationId_1, AssignFromStack_ConstellationId_1);
            // POINTID is a long, and its stack pair is defined at the end of the class; it uses
            // the general push and conversion helpers rather than writing the slot's Value
            // directly.
            field = type.GetField("POINTID", flag);
            app.RegisterCLRFieldGetter(field, get_POINTID_2);
            app.RegisterCLRFieldSetter(field, set_POINTID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_POINTID_2, AssignFromStack_POINTID_2);
            field = type.GetField("DungeonRemainingTime", flag);
            app.RegisterCLRFieldGetter(field, get_DungeonRemainingTime_3);
            app.RegisterCLRFieldSetter(field, set_DungeonRemainingTime_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_DungeonRemainingTime_3, AssignFromStack_DungeonRemainingTime_3);
            // monsterData and listTeamData hold references, so their stack pair moves the object
            // through helper calls that also take the managed object list __mStack.
            field = type.GetField("monsterData", flag);
            app.RegisterCLRFieldGetter(field, get_monsterData_4);
            app.RegisterCLRFieldSetter(field, set_monsterData_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_monsterData_4, AssignFromStack_monsterData_4);
            field = type.GetField("listTeamData", flag);
            app.RegisterCLRFieldGetter(field, get_listTeamData_5);
            app.RegisterCLRFieldSetter(field, set_listTeamData_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_listTeamData_5, AssignFromStack_listTeamData_5);

        }


        static object get_ErrorCode_0(ref object o)
        {
            return ((Server.Data.SCKFLeaderTouchNpc)o).ErrorCode;
        }
        /// <summary>
        /// Writes the int into the slot at __ret, tags it as Integer and returns the next slot as
        /// the new top; if __ret is slot 3, the value lands in slot 3 and slot 4 is returned.
        /// </summary>
        static unsafe StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCKFLeaderTouchNpc)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int32 exactly; unboxing a boxed long or short here throws
        /// InvalidCastException.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((Server.Data.SCKFLeaderTouchNpc)o).ErrorCode = (System.Int32)v;
        }
        /// <summary>
        /// Copies the slot's Value into the field and returns the same pointer, so releasing the
        /// slot is left to the caller.
        /// </summary>
        static unsafe StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ErrorCode = (int)ptr_of_this_method->Value;
            ((Server.Data.SCKFLeaderTouchNpc)o).ErrorCode = ErrorCode;
            return ptr_of_this_method;
        }

        static object get_ConstellationId_1(ref object o)
        {
            return ((Server.Data.SCKFLeaderTouchNpc)o).ConstellationId;
        }
        static unsafe StackObject* CopyToStack_ConstellationId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCKFLeaderTouchNpc)o).ConstellationId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;

            return __ret + 1;
        }
        static void set_ConstellationId_1(ref object o, object v)
        {
            ((Server.Data.SCKFLeaderTouchNpc)o).ConstellationId = (int)v;
        }
        static unsafe StackObject* AssignFromStack_ConstellationId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is assigned without a cast, which compiles only because it converts implicitly
            // to int; the ErrorCode pair casts the same value explicitly.
            int @ConstellationId = ptr_of_this_method->Value;
            ((Server.Data.SCKFLeaderTouchNpc)o).ConstellationId = ConstellationId;
            return ptr_of_this_method;
        }

        static object get_POINTID_2(ref object o)
        {
            return ((Server.Data.SCKFLeaderTouchNpc)o).POINTID;
        }
        /// <summary>
        /// Unboxes v as long, so a boxed int passed here throws InvalidCastException even though
        /// its value would fit.
        /// </summary>
        static void set_POINTID_2(ref object o, object v)
        {
            ((Server.Data.SCKFLeaderTouchNpc)o).POINTID = (long)v;
        }
        static object get_DungeonRemainingTime_3(ref object o)
        {
            return ((Server.Data.SCKFLeaderTouchNpc)o).DungeonRemainingTime;
        }
        static unsafe StackObject* CopyToStack_DungeonRemainingTime_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCKFLeaderTouchNpc)o).DungeonRemainingTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;

            return __ret + 1;
        }
        static void set_DungeonRemainingTime_3(ref object o, object v)
        {
            ((Server.Data.SCKFLeaderTouchNpc)o).DungeonRemainingTime = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_DungeonRemainingTime_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @DungeonRemainingTime = (int)ptr_of_this_method->Value;
            ((Server.Data.SCKFLeaderTouchNpc)o).DungeonRemainingTime = DungeonRemainingTime;
            return ptr_of_this_method;
        }

        static object get_monsterData_4(ref object o)
        {
            return ((Server.Data.SCKFLeaderTouchNpc)o).monsterData;
        }
        /// <summary>
        /// If the value is a CrossBindingAdaptorType, meaning an adaptor around a script-defined
        /// object, the wrapped ILInstance is pushed so script code sees its own object rather than
        /// the adaptor. Any other value, including null, is pushed unchanged, because null never
        /// matches the is test.
        /// </summary>
        static unsafe StackObject* CopyToStack_monsterData_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCKFLeaderTouchNpc)o).monsterData;
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast accepts null and any object of MonsterData or a derived type.
        /// </summary>
        static void set_monsterData_4(ref object o, object v)
        {
            ((Server.Data.SCKFLeaderTouchNpc)o).monsterData = (Server.Data.MonsterData)v;
        }
        /// <summary>
        /// ToObject rebuilds an object from the slot using the domain and __mStack, and
        /// CheckCLRTypes converts it to MonsterData before the cast; the slot pointer is returned
        /// unchanged.
        /// </summary>
        static unsafe StackObject* AssignFromStack_monsterData_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.MonsterData @monsterData = (Server.Data.MonsterData)typeof(Server.Data.MonsterData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.SCKFLeaderTouchNpc)o).monsterData = monsterData;
            return ptr_of_this_method;
        }

        static object get_listTeamData_5(ref object o)
        {
            return ((Server.Data.SCKFLeaderTouchNpc)o).listTeamData;
        }
        /// <summary>
        /// Unlike monsterData, no adaptor check is made before the list is pushed.
        /// </summary>
        static unsafe StackObject* CopyToStack_listTeamData_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCKFLeaderTouchNpc)o).listTeamData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_listTeamData_5(ref object o, object v)
        {
            ((Server.Data.SCKFLeaderTouchNpc)o).listTeamData = (System.Collections.Generic.List<Server.Data.CopyTeamData>)v;
        }
        static unsafe StackObject* AssignFromStack_listTeamData_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.CopyTeamData> @listTeamData = (System.Collections.Generic.List<Server.Data.CopyTeamData>)typeof(System.Collections.Generic.List<Server.Data.CopyTeamData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.SCKFLeaderTouchNpc)o).listTeamData = listTeamData;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Pushes the long through PushObject instead of writing an Integer-tagged slot as the int
        /// fields do; the returned pointer is the new stack top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_POINTID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCKFLeaderTouchNpc)o).POINTID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Turns the slot into an object, lets CheckCLRTypes bring it to long, then unboxes it; the
        /// unboxing throws if the converted object is not a boxed long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_POINTID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @POINTID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCKFLeaderTouchNpc)o).POINTID = @POINTID;
            return ptr_of_this_method;
        }
    }
}
