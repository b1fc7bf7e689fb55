/*
 * Lets unit tests reach the non-public members of
 * PhysicalCalculator.CommandBlock.PhysicalCommandBlock and its nested ExecuteCommandsFunc delegate
 * type through MSTest reflection helpers. Each class resolves its target type once, in a static
 * constructor, into a PrivateType. Static members go through that PrivateType, and instance
 * members go through the PrivateObject passed to the BaseShadow constructor. Calls with ref or out
 * parameters load the values into an object array and invoke the member by name, with a Type array
 * that pins the exact signature, then copy the changed slots back into the caller's variables.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PhysicalCalculator.CommandBlock;
using PhysicalCalculator.Identifiers;

namespace PhysicalCalculator.CommandBlock
{
    [Shadowing("PhysicalCalculator.CommandBlock.PhysicalCommandBlock")]
    public class PhysicalCommandBlock_Accessor : BaseShadow
    {
        /// <summary>
        /// Set once by the static constructor, before any static member of this class runs;
        /// ParseCommandBlockDeclaration and the ExecuteCommandsCallback property resolve their
        /// targets through it.
        /// </summary>
        protected static PrivateType m_privateType;

        static PhysicalCommandBlock_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.CommandBlock.PhysicalCommandBlock");
        }

        public PhysicalCommandBlock_Accessor(PrivateObject privObj)
            : base(privObj)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an existing PhysicalCommandBlock instance, typed by the shared PrivateType, so its
        /// instance members can be reached through the wrapper.
        /// </summary>
        public static PhysicalCommandBlock_Accessor AttachShadow(object realObject)
        {
            return new PhysicalCommandBlock_Accessor(new PrivateObject(realObject, m_privateType));
        }

        [Shadowing("ParseCommandBlockDeclaration@3")]
        public static ICommandsEvaluator ParseCommandBlockDeclaration(PhysicalCalculator.Identifiers.CalculatorEnvironment localContext, ref string commandLine, ref string resultLine)
        {
            // MakeByRefType marks the two strings as ref, so the lookup matches
            // (CalculatorEnvironment, ref string, ref string); plain typeof(string) would not find
            // that method.
            Type[] argumentTypes = { typeof(PhysicalCalculator.Identifiers.CalculatorEnvironment), typeof(string).MakeByRefType(), typeof(string).MakeByRefType() };
            object[] args = { localContext, commandLine, resultLine };
            ICommandsEvaluator returnValue = (ICommandsEvaluator)m_privateType.InvokeStatic("ParseCommandBlockDeclaration", argumentTypes, args);
            // Reflection writes ref results into the args array, not into the caller's variables,
            // so slots 1 and 2 must be copied back; without these lines any change the shadowed
            // method makes to commandLine or resultLine would be lost.
            commandLine = (string)args[1];
            resultLine = (string)args[2];
            return returnValue;
        }

        [Shadowing("ExecuteCommandsCallback")]
        public static ExecuteCommandsFunc ExecuteCommandsCallback
        {
            get
            {
                object returnValue = m_privateType.GetStaticField("ExecuteCommandsCallback");
                // A null field gives null instead of a wrapper around null; otherwise the stored
                // delegate is wrapped so tests can call Invoke on it.
                return ((returnValue == null) ? (ExecuteCommandsFunc)null : ExecuteCommandsFunc.AttachShadow(returnValue));
            }
            set
            {
                // Stores the wrapped delegate's Target, not the wrapper itself, because the field
                // holds the real delegate type; null is passed through unchanged.
                m_privateType.SetStaticField("ExecuteCommandsCallback", ((value != null) ? value.Target : value));
            }
        }

        [Shadowing("PhysicalCalculator.CommandBlock.PhysicalCommandBlock+ExecuteCommandsFunc")]
        public class ExecuteCommandsFunc : BaseShadow
        {
            protected static PrivateType m_privateType;

            static ExecuteCommandsFunc()
            {
                // Names the nested type with the '+' separator, as reflection expects for a type
                // declared inside PhysicalCommandBlock.
                m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.CommandBlock.PhysicalCommandBlock+ExecuteCommandsFunc");
            }

            public ExecuteCommandsFunc(PrivateObject privObj)
                : base(privObj)
            {
            }

            public static PrivateType ShadowedType
            {
                get
                {
                    return m_privateType;
                }
            }

            public static PhysicalCommandBlock_Accessor.ExecuteCommandsFunc AttachShadow(object realObject)
            {
                return new ExecuteCommandsFunc(new PrivateObject(realObject, m_privateType));
            }

            [Shadowing("Invoke@4")]
            public virtual bool Invoke(PhysicalCalculator.Identifiers.CalculatorEnvironment localContext, List<string> FuncBodyCommands, ref string funcBodyResult, out PhysicalMeasure.IPhysicalQuantity functionResult)
            {
                Type[] argumentTypes = { typeof(PhysicalCalculator.Identifiers.CalculatorEnvironment), typeof(List<string>), typeof(string).MakeByRefType(), typeof(PhysicalMeasure.IPhysicalQuantity).MakeByRefType() };
                // The out slot starts as null and is filled by the call, while funcBodyResult goes
                // in with its current value because it is ref.
                object[] args = { localContext, FuncBodyCommands, funcBodyResult, null };
                bool returnValue = (bool)m_privateObject.Invoke("Invoke", argumentTypes, args);
                funcBodyResult = (string)args[2];
                functionResult = (PhysicalMeasure.IPhysicalQuantity)args[3];
                return returnValue;
            }

            [Shadowing("BeginInvoke@6")]
            public virtual IAsyncResult BeginInvoke(PhysicalCalculator.Identifiers.CalculatorEnvironment localContext, List<string> FuncBodyCommands, ref string funcBodyResult, out PhysicalMeasure.IPhysicalQuantity functionResult, AsyncCallback callback, object @object)
            {
                Type[] argumentTypes = { typeof(PhysicalCalculator.Identifiers.CalculatorEnvironment), typeof(List<string>), typeof(string).MakeByRefType(), typeof(PhysicalMeasure.IPhysicalQuantity).MakeByRefType(), typeof(AsyncCallback), typeof(object) };
                // A state object that is itself a shadow is unwrapped to its Target, so the real
                // delegate gets the real object instead of a wrapper.
                object[] args = { localContext, FuncBodyCommands, funcBodyResult, null, callback, ((@object is BaseShadow) ? ((BaseShadow)@object).Target : @object) };
                IAsyncResult returnValue = (IAsyncResult)m_privateObject.Invoke("BeginInvoke", argumentTypes, args);
                funcBodyResult = (string)args[2];
                functionResult = (PhysicalMeasure.IPhysicalQuantity)args[3];
                return returnValue;
            }

            [Shadowing("EndInvoke@3")]
            public virtual bool EndInvoke(ref string funcBodyResult, out PhysicalMeasure.IPhysicalQuantity functionResult, IAsyncResult result)
            {
                Type[] argumentTypes = { typeof(string).MakeByRefType(), typeof(PhysicalMeasure.IPhysicalQuantity).MakeByRefType(), typeof(IAsyncResult) };
                // In EndInvoke the ref and out values come first and the IAsyncResult comes last,
                // so slots 0 and 1 are the ones copied back afterwards.
                object[] args = { funcBodyResult, null, result };
                bool returnValue = (bool)m_privateObject.Invoke("EndInvoke", argumentTypes, args);
                funcBodyResult = (string)args[0];
                functionResult = (PhysicalMeasure.IPhysicalQuantity)args[1];
                return returnValue;
            }
        }
    }
}
