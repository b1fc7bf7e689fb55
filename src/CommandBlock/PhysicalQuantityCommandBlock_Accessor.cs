namespace PhysicalCalculator.CommandBlock
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalCalculator.Identifiers;
    using PhysicalMeasure;
    using System;   
    
    
    /// <summary>
    ///Gives unit tests access to the members of PhysicalCalculator.CommandBlock.PhysicalQuantityCommandBlock by forwarding the calls to the real object.
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.CommandBlock.PhysicalQuantityCommandBlock")]
    public class PhysicalQuantityCommandBlock_Accessor : BaseShadow, PhysicalCalculator.Identifiers.IEvaluator_Accessor {
        
        #region Class Members
        /// <summary>
        /// Bound to the concrete command block class; derived accessors hide this with their own
        /// type.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(@"PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", @"PhysicalCalculator.CommandBlock.PhysicalQuantityCommandBlock");
        #endregion
        
        #region Constructors
        /// <summary>
        ///Create a new type shadow for PhysicalCalculator.CommandBlock.PhysicalQuantityCommandBlock
        ///</summary>
        public PhysicalQuantityCommandBlock_Accessor(PrivateObject a) : 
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
        public static PhysicalQuantityCommandBlock_Accessor AttachShadow(object a) {
            // Attaches to an existing block so tests can inspect an instance the calculator built
            // itself.
            return new PhysicalQuantityCommandBlock_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
        
        #region Fields
        #endregion
        
        #region Methods
        /// <summary>
        ///Faked access to virtual function ToListString
        ///</summary>
        [ShadowingAttribute("ToListString@1")]
        public virtual string ToListString(string name) {
            // The invoked method is virtual, so a derived block's override runs when the target is
            // a subclass instance.
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(string);
            arguments[0] = name;
            return ((string)(this.m_privateObject.Invoke("ToListString", argumentTypes, arguments)));
        }
        /// <summary>
        ///Faked access to virtual function Evaluate
        ///</summary>
        [ShadowingAttribute("Evaluate@3")]
        public virtual bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity functionResult, ref string resultLine) {
            // Argument order and by-ref flags must match the real Evaluate signature, or method
            // lookup fails.
            Type[] argumentTypes = new Type[3];
            object[] arguments = new object[3];
            argumentTypes[0] = typeof(CalculatorEnvironment);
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
                // The outputs are assigned in finally so the out contract holds even when the call
                // throws.
                functionResult = ((IPhysicalQuantity)(arguments[1]));
                resultLine = ((string)(arguments[2]));
            }
        }
        /// <summary>
        ///Faked access to function WriteToTextFile
        ///</summary>
        [ShadowingAttribute("WriteToTextFile@2")]
        public void WriteToTextFile(string name, System.IO.StreamWriter file) {
            // The writer is passed as is; this accessor neither opens nor closes it.
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(string);
            argumentTypes[1] = typeof(System.IO.StreamWriter);
            arguments[0] = name;
            arguments[1] = file;
            this.m_privateObject.Invoke("WriteToTextFile", argumentTypes, arguments);
        }
        #endregion
    }
}
