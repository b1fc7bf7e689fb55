/*
 * Gives unit tests reflective access to the command reader's properties, fields and methods
 * through a PrivateObject that wraps a real instance. Value-type members pass through GetField,
 * SetField and Invoke as boxed objects and are unboxed by casts. Members whose types have their
 * own accessors are wrapped with AttachShadow on read and unwrapped to their Target on write, so
 * the real object only ever stores real objects. Each method fills typed argument arrays so the
 * lookup selects the exact overload, and ReadCommand copies its ref and out values back afterward.
 */
namespace PhysicalCalculator
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
	using PhysicalCalculator;
    using PhysicalMeasure;
    using System;   
    
    
    /// <summary>
    ///Gives unit tests access to the members of PhysicalCalculator.Commandreader by forwarding the calls to the real object.
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.Commandreader")]
    public class Commandreader_Accessor : BaseShadow {
        
        #region Class Members
        /// <summary>
        /// Names the target type by an assembly-qualified string, so the type is resolved when this
        /// accessor class is first used, not when the tests are compiled.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(@"PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", @"PhysicalCalculator.Commandreader");
        #endregion
        
        #region Constructors
        /// <summary>
        ///Create a new type shadow for PhysicalCalculator.Commandreader
        ///</summary>
        public Commandreader_Accessor(PrivateObject a) : 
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
        public static Commandreader_Accessor AttachShadow(object a) {
            // Passing the object together with the PrivateType binds the wrapper to an existing
            // instance, so no constructor of the target runs.
            return new Commandreader_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
        
        #region Fields
        /// <summary>
        ///Faked access to property OutputTracelevel
        ///</summary>
        [ShadowingAttribute("OutputTracelevel")]
        public TraceLevels OutputTracelevel {
            [ShadowingAttribute("get_OutputTracelevel@0")]
            get {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                // Calls get_OutputTracelevel by name; the empty type array matches the
                // parameterless getter, and the boxed result is unboxed to TraceLevels.
                return ((TraceLevels)(this.m_privateObject.Invoke("get_OutputTracelevel", argumentTypes, arguments)));
            }
            [ShadowingAttribute("set_OutputTracelevel@1")]
            set {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                // The setter lookup uses TraceLevels as its single parameter type so that it
                // matches set_OutputTracelevel.
                argumentTypes[0] = typeof(TraceLevels);
                arguments[0] = value;
                this.m_privateObject.Invoke("set_OutputTracelevel", argumentTypes, arguments);
            }
        }
        /// <summary>
        ///Faked access to property FormatProviderSource
        ///</summary>
        [ShadowingAttribute("FormatProviderSource")]
        public FormatProviderKind FormatProviderSource {
            [ShadowingAttribute("get_FormatProviderSource@0")]
            get {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                // Same pattern as OutputTracelevel: the property's getter is invoked by name and
                // the boxed enum is unboxed by the cast.
                return ((FormatProviderKind)(this.m_privateObject.Invoke("get_FormatProviderSource", argumentTypes, arguments)));
            }
            [ShadowingAttribute("set_FormatProviderSource@1")]
            set {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                argumentTypes[0] = typeof(FormatProviderKind);
                arguments[0] = value;
                this.m_privateObject.Invoke("set_FormatProviderSource", argumentTypes, arguments);
            }
        }
        /// <summary>
        ///Faked access to field ResultLineWriter
        ///</summary>
        [ShadowingAttribute("ResultLineWriter")]
        public ResultWriter_Accessor ResultLineWriter {
            get {
                object var = this.m_privateObject.GetField("ResultLineWriter");
                // A null field stays null; any other value is wrapped in a new
                // ResultWriter_Accessor on every read, so two reads give two wrapper objects
                // around the same writer.
                return ((ResultWriter_Accessor)(var == null ? ((ResultWriter_Accessor)(var)) : ResultWriter_Accessor.AttachShadow(var)));
            }
            set {
                // Unwraps a shadow to its Target before storing, because the field holds the real
                // writer type and not the accessor; a value that is not a shadow is stored
                // unchanged.
                this.m_privateObject.SetField("ResultLineWriter", value == null ? null : (value is BaseShadow ? ((BaseShadow)(value)).Target : value));
            }
        }
        /// <summary>
        ///Faked access to field WriteCommandToResultWriter
        ///</summary>
        [ShadowingAttribute("WriteCommandToResultWriter")]
        public bool WriteCommandToResultWriter {
            get {
                // Reads the field directly rather than through a property; the cast unboxes the
                // bool that GetField returns.
                return ((bool)(this.m_privateObject.GetField("WriteCommandToResultWriter")));
            }
            set {
                this.m_privateObject.SetField("WriteCommandToResultWriter", value);
            }
        }
        /// <summary>
        ///Faked access to field ReadFromConsoleWhenEmpty
        ///</summary>
        [ShadowingAttribute("ReadFromConsoleWhenEmpty")]
        public bool ReadFromConsoleWhenEmpty {
            get {
                return ((bool)(this.m_privateObject.GetField("ReadFromConsoleWhenEmpty")));
            }
            set {
                // SetField boxes the bool and writes it straight into the target's field, with no
                // property logic in between.
                this.m_privateObject.SetField("ReadFromConsoleWhenEmpty", value);
            }
        }
        /// <summary>
        ///Faked access to field GlobalOutputTracelevel
        ///</summary>
        [ShadowingAttribute("GlobalOutputTracelevel")]
        public TraceLevels GlobalOutputTracelevel {
            get {
                // Read as a field, while OutputTracelevel above goes through property accessors,
                // so each reflects a different member of the target.
                return ((TraceLevels)(this.m_privateObject.GetField("GlobalOutputTracelevel")));
            }
            set {
                this.m_privateObject.SetField("GlobalOutputTracelevel", value);
            }
        }
        /// <summary>
        ///Faked access to field GlobalFormatProviderSource
        ///</summary>
        [ShadowingAttribute("GlobalFormatProviderSource")]
        public FormatProviderKind GlobalFormatProviderSource {
            get {
                return ((FormatProviderKind)(this.m_privateObject.GetField("GlobalFormatProviderSource")));
            }
            set {
                // Writes the enum straight into the field; no setter on the target runs.
                this.m_privateObject.SetField("GlobalFormatProviderSource", value);
            }
        }   
        /// <summary>
        ///Faked access to field CommandAccessors
        ///</summary>
        [ShadowingAttribute("CommandAccessors")]
        public CommandAccessorStack_Accessor CommandAccessors {
            get {
                object var = this.m_privateObject.GetField("CommandAccessors");
                // Follows the same wrap-on-read rule as ResultLineWriter: null passes through, and
                // any other stack gets a fresh CommandAccessorStack_Accessor.
                return ((CommandAccessorStack_Accessor)(var == null ? ((CommandAccessorStack_Accessor)(var)) : CommandAccessorStack_Accessor.AttachShadow(var)));
            }
            set {
                // Stores the underlying stack when given a shadow, so the target never holds an
                // accessor object.
                this.m_privateObject.SetField("CommandAccessors", value == null ? null : (value is BaseShadow ? ((BaseShadow)(value)).Target : value));
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        ///Faked access to function Write
        ///</summary>
        [ShadowingAttribute("Write@1")]
        public void Write(string Line) {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(string);
            arguments[0] = Line;
            // Invoke returns an object, which is dropped here because the target method returns
            // nothing.
            this.m_privateObject.Invoke("Write", argumentTypes, arguments);
        }
        /// <summary>
        ///Faked access to function WriteLine
        ///</summary>
        [ShadowingAttribute("WriteLine@1")]
        public void WriteLine(string Line) {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(string);
            arguments[0] = Line;
            this.m_privateObject.Invoke("WriteLine", argumentTypes, arguments);
        }
        /// <summary>
        ///Faked access to function AddCommandList
        ///</summary>
        [ShadowingAttribute("AddCommandList@2")]
        public void AddCommandList(string CommandListName, string[] ListOfCommands) {
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(string);
            // typeof(string[]) makes the lookup choose the overload that takes an array of
            // commands, whereas AddCommandBlock takes two strings.
            argumentTypes[1] = typeof(string[]);
            arguments[0] = CommandListName;
            arguments[1] = ListOfCommands;
            this.m_privateObject.Invoke("AddCommandList", argumentTypes, arguments);
        }
        /// <summary>
        ///Faked access to function AddCommandBlock
        ///</summary>
        [ShadowingAttribute("AddCommandBlock@2")]
        public void AddCommandBlock(string CommandBlockName, string CommandBlock) {
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(string);
            argumentTypes[1] = typeof(string);
            arguments[0] = CommandBlockName;
            arguments[1] = CommandBlock;
            // Both parameters are typed as string, so the lookup matches a two-string
            // AddCommandBlock.
            this.m_privateObject.Invoke("AddCommandBlock", argumentTypes, arguments);
        }
        /// <summary>
        ///Faked access to function AddFile
        ///</summary>
        [ShadowingAttribute("AddFile@1")]
        public void AddFile(string filename) {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(string);
            arguments[0] = filename;
            // The file name is passed through unchanged, and the target decides how it is opened
            // or read.
            this.m_privateObject.Invoke("AddFile", argumentTypes, arguments);
        }
        /// <summary>
        ///Faked access to function HasAccessor
        ///</summary>
        [ShadowingAttribute("HasAccessor@0")]
        public bool HasAccessor() {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            // The cast unboxes the bool that the target's HasAccessor returns.
            return ((bool)(this.m_privateObject.Invoke("HasAccessor", argumentTypes, arguments)));
        }
        /// <summary>
        ///Faked access to function Accessor
        ///</summary>
        [ShadowingAttribute("Accessor@0")]
        public string Accessor() {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            // The result is cast to string; a null return from the target passes through the cast
            // as null.
            return ((string)(this.m_privateObject.Invoke("Accessor", argumentTypes, arguments)));
        }
        /// <summary>
        ///Faked access to virtual function to read a line
        ///</summary>
        [ShadowingAttribute("ReadCommand@2")]
        public virtual bool ReadCommand(ref string ResultLine, out string CommandLine) {
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            // Both slots are by-reference types: slot 0 carries the ref ResultLine in and out, and
            // slot 1 receives the out CommandLine, so it starts as null.
            argumentTypes[0] = BaseShadow.MakeByRefType(typeof(string));
            argumentTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            arguments[0] = ResultLine;
            try 
            {
                return ((bool)(this.m_privateObject.Invoke("ReadCommand", argumentTypes, arguments)));
            }
            finally
            {
                // Runs in finally, so both parameters take whatever the reflective call left in
                // the array, and CommandLine is assigned on every exit path, as C# requires for
                // out parameters.
                ResultLine = ((string)(arguments[0]));
                CommandLine = ((string)(arguments[1]));
            }
        }
        #endregion
    }
}
