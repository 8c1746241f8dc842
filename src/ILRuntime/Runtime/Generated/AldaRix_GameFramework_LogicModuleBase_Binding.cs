/*
 * Lets scripts run by the ILRuntime interpreter call members of
 * AldaRix.GameFramework.LogicModuleBase directly instead of through reflection. Register looks up
 * each method by exact name and parameter types and attaches a static handler, which the
 * interpreter then runs in place of the call. Each handler reads the arguments off the evaluation
 * stack starting at the top, frees the object slots, takes the target instance from the lowest
 * slot and makes the real call. It then returns the new stack top, one slot higher when a value is
 * pushed back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameFramework_LogicModuleBase_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on LogicModuleBase itself, so
            // an inherited method with the same signature is not matched. Instance and Static
            // together let one flag set serve all the lookups below.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.LogicModuleBase);
            // Each args array must match the target's parameter list exactly, type for type, or
            // GetMethod will not select that overload.
            args = new Type[]{typeof(global::BackLoginEvent)};
            method = type.GetMethod("OnResetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnResetData_0);
            // An empty array selects the parameterless overload, here and for the other
            // no-argument lookups below.
            args = new Type[]{};
            method = type.GetMethod("OnReconnect", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnReconnect_1);
            // Three SendData overloads are told apart only by their parameter arrays: (byte[],
            // int, bool) here, (byte[], TCPGameServerCmds, bool) and (string, int, bool) below,
            // each with its own handler.
            args = new Type[]{typeof(System.Byte[]), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("SendData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendData_2);
            args = new Type[]{typeof(System.Object[])};
            method = type.GetMethod("Open", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Open_3);
            args = new Type[]{typeof(System.Byte[]), typeof(AldaRix.Network.TCPGameServerCmds), typeof(System.Boolean)};
            method = type.GetMethod("SendData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendData_4);
            args = new Type[]{};
            // Properties are found by their accessor name, so redirecting get_IsOpened covers
            // script reads of IsOpened.
            method = type.GetMethod("get_IsOpened", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsOpened_5);
            args = new Type[]{};
            method = type.GetMethod("Close", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Close_6);
            args = new Type[]{};
            method = type.GetMethod("Update", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Update_7);
            args = new Type[]{typeof(System.String), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("SendData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendData_8);
        }

        /// <summary>
        /// Two slots are used: the BackLoginEvent at __esp-1 and the instance beneath it at
        /// __esp-2. Returning the lower slot pops both and pushes nothing, as a void method
        /// requires.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* OnResetData_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // __ret marks the bottom of this call's slots; for a void method it is also the stack
            // top after the call.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the object read from the slot into a value of the CLR type the
            // real method expects, before the cast.
            global::BackLoginEvent @evt = (global::BackLoginEvent)typeof(global::BackLoginEvent).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed only after its value has been read out, because Free releases what
            // the slot refers to.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The instance always sits below every argument, so it is read last.
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // If the instance slot held null, this throws NullReferenceException, as a normal C#
            // call would.
            instance_of_this_method.OnResetData(@evt);

            return __ret;
        }

        /// <summary>
        /// With no arguments, the instance is the only slot, so both ptr_of_this_method and __ret
        /// point at __esp-1.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* OnReconnect_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnReconnect();

            return __ret;
        }

        /// <summary>
        /// Layout for four slots: __esp-1 isGlobalEvent, __esp-2 eventID, __esp-3 data, __esp-4
        /// instance. __ret is __esp-4, so returning it drops all four.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* SendData_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Booleans travel as integers in Value. Only exactly 1 reads as true, so any other
            // value, nonzero or not, becomes false.
            System.Boolean @isGlobalEvent = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // Primitive arguments live inside the slot itself, so they are read from Value with no
            // Free; only the object slots are freed.
            System.Int32 @eventID = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            System.Byte[] @data = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Because eventID is an int here, C# overload resolution binds this to the (byte[],
            // int, bool) SendData.
            instance_of_this_method.SendData(@data, @eventID, @isGlobalEvent);

            return __ret;
        }

        /// <summary>
        /// The object[] arrives as one array reference in a single slot, not spread over separate
        /// slots, so the call uses two slots in all.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* Open_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Object[] @args = (System.Object[])typeof(System.Object[]).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Open(@args);

            return __ret;
        }

        /// <summary>
        /// The layout is the same as in SendData_2, but eventID is the TCPGameServerCmds enum. It
        /// is read as an object through ToObject and CheckCLRTypes and then freed, unlike the int
        /// read straight from Value in the other overloads.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* SendData_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // As in SendData_2, only a stored 1 yields true.
            System.Boolean @isGlobalEvent = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            AldaRix.Network.TCPGameServerCmds @eventID = (AldaRix.Network.TCPGameServerCmds)typeof(AldaRix.Network.TCPGameServerCmds).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            System.Byte[] @data = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            // The instance at __esp-4 is also where __ret points, so freeing it leaves the stack
            // empty down to the call's base.
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SendData(@data, @eventID, @isGlobalEvent);

            return __ret;
        }

        /// <summary>
        /// Unlike the void handlers, this one leaves a result: the slot at __esp-1 that held the
        /// instance is reused for the bool.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* get_IsOpened_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The property is read on the CLR object only after its slot is freed, since the
            // object reference is already held in a local.
            var result_of_this_method = instance_of_this_method.IsOpened;

            // The result overwrites the instance's slot, typed as Integer with 1 for true and 0
            // for false; an opened module yields Value 1.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 leaves exactly one slot, the result, on the stack; returning
            // __ret would drop it.
            return __ret + 1;
        }

        /// <summary>
        /// The instance is the only slot, so the call pops one slot and pushes nothing.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* Close_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Close();

            return __ret;
        }

        /// <summary>
        /// Same single-slot shape as Close_6: the instance is popped and nothing is pushed back.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* Update_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Update();

            return __ret;
        }

        /// <summary>
        /// String overload: data is a string object read through ToObject and freed, while eventID
        /// and isGlobalEvent are read from Value, as in SendData_2.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* SendData_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Boolean @isGlobalEvent = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @eventID = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // A string is a reference type, so it is held through the managed stack and converted
            // with CheckCLRTypes like the byte[] in the other overloads.
            System.String @data = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.LogicModuleBase instance_of_this_method = (AldaRix.GameFramework.LogicModuleBase)typeof(AldaRix.GameFramework.LogicModuleBase).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // With data typed as string, C# binds this to the (string, int, bool) SendData rather
            // than either byte[] overload.
            instance_of_this_method.SendData(@data, @eventID, @isGlobalEvent);

            return __ret;
        }

    }
}
