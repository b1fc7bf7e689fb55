/*
 * Lets unit tests reach the command-list block class by forwarding each member call through
 * reflection to an instance held in m_privateObject. AttachShadow wraps an existing object using
 * this class's own PrivateType, so member lookups resolve on the command-list block type rather
 * than on the single-command base type. Property getters and setters call the get_ and set_
 * accessor methods by name. Evaluate passes a typed argument array and copies its out and ref
 * values back from that array after the call.
 */
namespace PhysicalCalculator.CommandBlock
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalCalculator.Identifiers;
    using PhysicalMeasure;
    using System;   
    using System.Collections.Generic;
    
    
    /// <summary>
    ///Gives unit tests access to the members of PhysicalCalculator.CommandBlock.PhysicalQuantityCommandsBlock by forwarding the calls to the real object.
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.CommandBlock.PhysicalQuantityCommandsBlock")]
    public class PhysicalQuantityCommandsBlock_Accessor : PhysicalQuantityCommandBlock_Accessor, PhysicalCalculator.Identifiers.ICommands_Accessor, PhysicalCalculator.Identifiers.ICommandsEvaluator_Accessor {
        
        #region Class Members
        /// <summary>
        /// Hides the base field, so ShadowedType and AttachShadow in this class describe the
        /// command-list block type, while the base accessor keeps its own field for the
        /// single-command type.
        /// </summary>
        new protected static PrivateType m_privateType = new PrivateType(@"PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", @"PhysicalCalculator.CommandBlock.PhysicalQuantityCommandsBlock");
        #endregion
        
        #region Constructors
        /// <summary>
        ///Create a new type shadow for PhysicalCalculator.CommandBlock.PhysicalQuantityCommandsBlock
        ///</summary>
        public PhysicalQuantityCommandsBlock_Accessor(PrivateObject a) : 
				base(a) {
        }
        #endregion
        
        #region Properties
        public static new PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        ///A version of AttachShadow that causes the shadow to forward the calls to an existing instance instead of an actual invocation of the constructor
        ///</summary>
        public static PhysicalQuantityCommandsBlock_Accessor AttachShadow(object a) {
            // This refers to the hiding field, not the base one, so the new PrivateObject binds
            // the existing instance against the command-list block type.
            return new PhysicalQuantityCommandsBlock_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
        
        #region Fields
        /// <summary>
        ///Faked access to property Commands
        ///</summary>
        [ShadowingAttribute("Commands")]
        public List<string> Commands {
            [ShadowingAttribute("get_Commands@0")]
            get {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                // An empty type array makes the reflective lookup match the parameterless
                // get_Commands method, and the returned object is cast back to the list type.
                return ((List<string>)(this.m_privateObject.Invoke("get_Commands", argumentTypes, arguments)));
            }
            [ShadowingAttribute("set_Commands@1")]
            set {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                // The setter is looked up with List<string> as its only parameter type, so the
                // type array has to match that signature exactly.
                argumentTypes[0] = typeof(List<string>);
                arguments[0] = value;
                this.m_privateObject.Invoke("set_Commands", argumentTypes, arguments);
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        ///Faked access to virtual function ToListString
        ///</summary>
        [ShadowingAttribute("ToListString@1")]
        public override string ToListString(string name) {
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
        public override bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity commandBlockResult, ref string resultLine) {
            Type[] argumentTypes = new Type[3];
            object[] arguments = new object[3];
            argumentTypes[0] = typeof(CalculatorEnvironment);
            // Slots 1 and 2 are declared as by-reference types so the lookup matches the out and
            // ref parameters; slot 1 is left null because it only receives a value.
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
                // Runs in finally so the out parameter is assigned on every exit path, as C#
                // requires, from whatever the reflective call wrote into the argument array.
                commandBlockResult = ((IPhysicalQuantity)(arguments[1]));
                resultLine = ((string)(arguments[2]));
            }
        }
        #endregion
        
        #region Fields
        /// <summary>
        ///Faked access to field _commands
        ///</summary>
		[ShadowingAttribute("_commands")]
        public List<string> _commands {
            get {
                object var = this.m_privateObject.GetField("_commands");
                Type shadowType = typeof(List<string>);
                // List<string> does not derive from BaseShadow, so this branch is skipped and the
                // field value is cast and returned as read.
                if (shadowType.IsSubclassOf(typeof(BaseShadow))) {
                    var = shadowType.GetMethod("AttachShadow").Invoke(null, new object[] { var });
                }
                return ((List<string>)(var));
            }
            set {
                // The value is stored exactly as given, with no unwrapping, because a List<string>
                // is never a shadow object.
                this.m_privateObject.SetField("_commands", value);
            }
        }   
        #endregion
    }
}
