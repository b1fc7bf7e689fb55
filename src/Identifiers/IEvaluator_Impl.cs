namespace PhysicalCalculator.Identifiers
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalMeasure;
    using System;   
    
    
    /// <summary>
    ///Gives unit tests access to the members of PhysicalCalculator.Identifiers.IEvaluator by forwarding the calls to the real object.
    ///</summary>
    public class IEvaluator_Impl : BaseShadow, IEvaluator_Accessor {
        
        #region Class Members
        /// <summary>
        /// Resolves the interface type itself, so AttachShadow must be given an object that
        /// implements it.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(@"PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", @"PhysicalCalculator.Identifiers.IEvaluator");
        #endregion
        
        #region Constructors
        /// <summary>
        ///Create a new type shadow for PhysicalCalculator.Identifiers.IEvaluator
        ///</summary>
        public IEvaluator_Impl(PrivateObject a) : 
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
        public static IEvaluator_Impl AttachShadow(object a) {
            // Wraps an existing implementer; calls go to that object's members through the
            // interface type.
            return new IEvaluator_Impl(new PrivateObject(a, m_privateType));
        }
        #endregion
        
        #region Fields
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
            // The result slot is by-ref to match the out parameter and is left null on the way in.
            argumentTypes[1] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
            argumentTypes[2] = BaseShadow.MakeByRefType(typeof(string));
            arguments[0] = localContext;
            // resultLine is sent in as a ref value and may come back changed.
            arguments[2] = resultLine;
            try 
            {
                return ((bool)(this.m_privateObject.Invoke("Evaluate", argumentTypes, arguments)));
            }
            finally
            {
                // Both outputs are copied back in finally, so out parameters are always assigned,
                // even if Evaluate throws.
                result = ((IPhysicalQuantity)(arguments[1]));
                resultLine = ((string)(arguments[2]));
            }
        }
        #endregion
    }
}
