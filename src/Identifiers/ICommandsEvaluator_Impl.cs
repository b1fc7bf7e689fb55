namespace PhysicalCalculator.Identifiers
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalMeasure;
    using System;   
    using System.Collections.Generic;
    
    
    /// <summary>
    ///Gives unit tests access to the members of PhysicalCalculator.Identifiers.ICommandsEvaluator by forwarding the calls to the real object.
    ///</summary>
    public class ICommandsEvaluator_Impl : BaseShadow, ICommandsEvaluator_Accessor {
        
        #region Class Members
        /// <summary>
        /// Bound to the interface that combines the command list with Evaluate.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(@"PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", @"PhysicalCalculator.Identifiers.ICommandsEvaluator");
        #endregion
        
        #region Constructors
        /// <summary>
        ///Create a new type shadow for PhysicalCalculator.Identifiers.ICommandsEvaluator
        ///</summary>
        public ICommandsEvaluator_Impl(PrivateObject a) : 
                base(a) {
        }
        #endregion
        
        #region Properties
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        ///A version of AttachShadow that causes the shadow to forward the calls to an existing instance instead of an actual invocation of the constructor
        ///</summary>
        public static ICommandsEvaluator_Impl AttachShadow(object a) {
            // Any object that implements the interface can be attached; its own implementation
            // runs.
            return new ICommandsEvaluator_Impl(new PrivateObject(a, m_privateType));
        }
        #endregion
        
        #region Fields
        /// <summary>
        ///Faked access to virtual property Commands
        ///</summary>
        public virtual List<string> Commands {
            // The property carries no ShadowingAttribute of its own, only its accessors do.
            [ShadowingAttribute("get_Commands@0")]
			get {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                // The returned list is the target's own instance, not a copy.
                return ((List<string>)(this.m_privateObject.Invoke("get_Commands", argumentTypes, arguments)));
            }
            [ShadowingAttribute("set_Commands@1")]
			set {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                argumentTypes[0] = typeof(List<string>);
                arguments[0] = value;
                this.m_privateObject.Invoke("set_Commands", argumentTypes, arguments);
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        ///Faked access to virtual function Evaluate
        ///</summary>
        [ShadowingAttribute("Evaluate@3")]
        public virtual bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity result, ref string resultLine) {
            Type[] argumentTypes = new Type[3];
            object[] arguments = new object[3];
            argumentTypes[0] = typeof(CalculatorEnvironment);
            // The result slot is by-ref to match the out parameter and starts as null.
            argumentTypes[1] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
            argumentTypes[2] = BaseShadow.MakeByRefType(typeof(string));
            arguments[0] = localContext;
            arguments[2] = resultLine;
            try 
            {
                return ((bool)(this.m_privateObject.Invoke("Evaluate", argumentTypes, arguments)));
            }
            finally
            {
                // The copy-back sits in finally so callers always get their outputs assigned.
                result = ((IPhysicalQuantity)(arguments[1]));
                resultLine = ((string)(arguments[2]));
            }
        }  
        #endregion
    }
}
