namespace PhysicalCalculator.Identifiers
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalMeasure;
    using System;   
    using System.Collections.Generic;
    
    
    /// <summary>
    ///Gives unit tests access to the members of PhysicalCalculator.Identifiers.ICommands by forwarding the calls to the real object.
    ///</summary>
    public class ICommands_Impl : BaseShadow, ICommands_Accessor {
        
        #region Class Members
        /// <summary>
        /// Resolves the interface type, so Invoke calls the property accessors through that
        /// interface.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(@"PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", @"PhysicalCalculator.Identifiers.ICommands");
        #endregion
        
        #region Constructors
        /// <summary>
        ///Create a new type shadow for PhysicalCalculator.Identifiers.ICommands
        ///</summary>
        public ICommands_Impl(PrivateObject a) : 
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
        public static ICommands_Impl AttachShadow(object a) {
            // The wrapped object must implement the interface, otherwise member lookup fails.
            return new ICommands_Impl(new PrivateObject(a, m_privateType));
        }
        #endregion
        
        #region Fields
        /// <summary>
        ///Faked access to virtual property Commands
        ///</summary>
        [ShadowingAttribute("Commands")]
        public virtual List<string> Commands {
            [ShadowingAttribute("get_Commands@0")]
            get {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                // Returns the same list reference the target holds, so changes made by a test
                // change the target's state.
                return ((List<string>)(this.m_privateObject.Invoke("get_Commands", argumentTypes, arguments)));
            }
            [ShadowingAttribute("set_Commands@1")]
            set {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                // The parameter type is given so the setter lookup is unambiguous.
                argumentTypes[0] = typeof(List<string>);
                arguments[0] = value;
                this.m_privateObject.Invoke("set_Commands", argumentTypes, arguments);
            }
        }
        #endregion
    }
}
