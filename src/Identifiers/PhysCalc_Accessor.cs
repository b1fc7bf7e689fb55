/*
 * Exposes non-public members of the calculator's identifier types (units, variables, constants,
 * several enums and the name table) to test code through wrapper classes built on the MSTest
 * PrivateType and PrivateObject reflection helpers. Each wrapper resolves its target type once, in
 * a static constructor, and keeps it in its own static m_privateType. Static members call through
 * that PrivateType, while instance members call through the PrivateObject handed to the
 * constructor and held by the base shadow. Every call packs argument types and values into
 * parallel arrays, invokes the member by name and casts the returned object back, so a wrong name,
 * signature or type fails only at run time.
 */
namespace PhysicalCalculator.Identifiers
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.IO;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalCalculator.Identifiers;
    using PhysicalMeasure;
    using System.Globalization;
    using PhysicalCalculator.Expression;
    
    
    /// <summary>
    /// The shadowed type name given here must match the fully qualified name passed to PrivateType
    /// in the static constructor below, since both describe the same wrapped class.
    /// </summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.NamedUnit")]
    public class NamedUnit_Accessor : NametableItem_Accessor
    {
        
        /// <summary>
        /// Holds the resolved NamedUnit type for static calls and for AttachShadow; it is declared
        /// per wrapper class, so each subclass's own field hides the one it inherits.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static NamedUnit_Accessor()
        {
            // Resolves the type by assembly display name and full type name; if this throws, the
            // runtime reports a TypeInitializationException on every later use of the class.
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.NamedUnit");
        }
        
        /// <summary>
        /// The PrivateObject must already wrap a NamedUnit instance, because every instance call
        /// below is looked up by name on that object's type.
        /// </summary>
        public NamedUnit_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// Lets callers reach the resolved type directly, for example to invoke static members that
        /// have no wrapper here.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Pairs an existing object with the NamedUnit type so that lookups run against that type;
        /// a typical call is AttachShadow(unitItem).pu to read the field.
        /// </summary>
        public static NamedUnit_Accessor AttachShadow(object a)
        {
            return new NamedUnit_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("MakeBaseUnit@1")]
        public static PhysicalMeasure.IBaseUnit MakeBaseUnit(string name)
        {
            // The types array selects the overload: with one string entry the invoke binds to
            // MakeBaseUnit(string) and not to MakeBaseUnit(string, IUnitSystem).
            Type[] types = new Type[1];
            types[0] = typeof(string);
            object[] parameters = new object[1];
            parameters[0] = name;
            // The static method is called with no instance; the object it returns is cast to
            // IBaseUnit, which throws if the call yields another type.
            return ((PhysicalMeasure.IBaseUnit)(m_privateType.InvokeStatic("MakeBaseUnit", types, parameters)));
        }
        
        /// <summary>
        /// Same target as the one-argument form, but the two-element signature below binds the
        /// overload that also takes a unit system.
        /// </summary>
        [ShadowingAttribute("MakeBaseUnit@2")]
        public static PhysicalMeasure.IBaseUnit MakeBaseUnit(string name, PhysicalMeasure.IUnitSystem unitSystem)
        {
            // Both slots must hold the declared parameter types, not the run-time types of the
            // arguments, so a null unitSystem still binds to this overload.
            Type[] types = new Type[2];
            types[0] = typeof(string);
            types[1] = typeof(PhysicalMeasure.IUnitSystem);
            object[] parameters = new object[2];
            parameters[0] = name;
            parameters[1] = unitSystem;
            return ((PhysicalMeasure.IBaseUnit)(m_privateType.InvokeStatic("MakeBaseUnit", types, parameters)));
        }
        
        [ShadowingAttribute("MakeScaledUnit@4")]
        public static PhysicalMeasure.IConvertibleUnit MakeScaledUnit(string name, PhysicalMeasure.IUnitSystem unitSystem, PhysicalMeasure.IPhysicalUnit primaryUnit, double scaleFactor)
        {
            // The order of the types entries has to follow the method's parameter order exactly;
            // swapping two of them would bind nothing and the call would fail.
            Type[] types = new Type[4];
            types[0] = typeof(string);
            types[1] = typeof(PhysicalMeasure.IUnitSystem);
            types[2] = typeof(PhysicalMeasure.IPhysicalUnit);
            types[3] = typeof(double);
            object[] parameters = new object[4];
            parameters[0] = name;
            parameters[1] = unitSystem;
            parameters[2] = primaryUnit;
            // The double is boxed into the object array; passing an int here would still be boxed
            // as int while the signature expects double.
            parameters[3] = scaleFactor;
            return ((PhysicalMeasure.IConvertibleUnit)(m_privateType.InvokeStatic("MakeScaledUnit", types, parameters)));
        }
        
        /// <summary>
        /// Overrides the inherited wrapper so the property is read through this object's NamedUnit
        /// type and not resolved through the base shadow.
        /// </summary>
        [ShadowingAttribute("Identifierkind")]
        public override IdentifierKind Identifierkind
        {
            [ShadowingAttribute("get_Identifierkind@0")]
            get
            {
                // Empty arrays describe the parameterless getter; the property is reached by its
                // accessor method name get_Identifierkind.
                Type[] types = new Type[0];
                object[] parameters = new object[0];
                return ((IdentifierKind)(m_privateObject.Invoke("get_Identifierkind", types, parameters)));
            }
        }
        
        /// <summary>
        /// Wraps a field rather than a property, so reads and writes go through GetField and
        /// SetField with no accessor method involved.
        /// </summary>
        [ShadowingAttribute("pu")]
        public PhysicalMeasure.IPhysicalUnit pu
        {
            get
            {
                // Returns whatever the field holds, cast to IPhysicalUnit; a null field comes back
                // as null.
                return ((PhysicalMeasure.IPhysicalUnit)(m_privateObject.GetField("pu")));
            }
            set
            {
                // Writes straight into the wrapped object's field, bypassing any checks the class
                // might apply elsewhere.
                m_privateObject.SetField("pu", value);
            }
        }
        
        /// <summary>
        /// Another field, read and written by name; it hides nothing on this wrapper but mirrors
        /// the field of the same name in NamedVariable_Accessor.
        /// </summary>
        [ShadowingAttribute("Environment")]
        public PhysicalCalculator.Expression.IEnvironment Environment
        {
            get
            {
                return ((PhysicalCalculator.Expression.IEnvironment)(m_privateObject.GetField("Environment")));
            }
            set
            {
                m_privateObject.SetField("Environment", value);
            }
        }
        
        /// <summary>
        /// Forwards the name argument to the wrapped instance and returns its listing string
        /// unchanged.
        /// </summary>
        [ShadowingAttribute("ToListString@1")]
        public override string ToListString(string name)
        {
            Type[] types = new Type[1];
            types[0] = typeof(string);
            object[] parameters = new object[1];
            parameters[0] = name;
            return ((string)(m_privateObject.Invoke("ToListString", types, parameters)));
        }
    }
    
    /// <summary>
    /// Derives from the base shadow directly and implements the item accessor interface, so it can
    /// be used wherever that interface wrapper is expected.
    /// </summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.NamedVariable")]
    public class NamedVariable_Accessor : BaseShadow, INametableItem_Accessor
    {
        
        /// <summary>
        /// Holds the resolved NamedVariable type; NamedConstant_Accessor declares its own field of
        /// the same name, which hides this one.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static NamedVariable_Accessor()
        {
            // Runs once per process for this class; a subclass's static constructor resolves its
            // own type separately.
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.NamedVariable");
        }
        
        /// <summary>
        /// The wrapped object is expected to be a NamedVariable or a subtype, since its members are
        /// looked up by name at call time.
        /// </summary>
        public NamedVariable_Accessor(PrivateObject a) : 
                base(a)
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
        /// Ties the object to the NamedVariable type, so members are looked up on that type even
        /// when the object is a subclass.
        /// </summary>
        public static NamedVariable_Accessor AttachShadow(object a)
        {
            return new NamedVariable_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Virtual so NamedConstant_Accessor can override it; the lookup still goes by name on the
        /// wrapped instance.
        /// </summary>
        [ShadowingAttribute("Identifierkind")]
        public virtual IdentifierKind Identifierkind
        {
            [ShadowingAttribute("get_Identifierkind@0")]
            get
            {
                Type[] types = new Type[0];
                object[] parameters = new object[0];
                return ((IdentifierKind)(m_privateObject.Invoke("get_Identifierkind", types, parameters)));
            }
        }
        
        /// <summary>
        /// Read-only: only the getter is wrapped, and it is invoked through the accessor method
        /// name get_CultureInfo.
        /// </summary>
        [ShadowingAttribute("CultureInfo")]
        public CultureInfo CultureInfo
        {
            [ShadowingAttribute("get_CultureInfo@0")]
            get
            {
                Type[] types = new Type[0];
                object[] parameters = new object[0];
                return ((CultureInfo)(m_privateObject.Invoke("get_CultureInfo", types, parameters)));
            }
        }
        
        /// <summary>
        /// Field access by name; a value set here is visible to every later call on the same
        /// wrapped instance.
        /// </summary>
        [ShadowingAttribute("Environment")]
        public PhysicalCalculator.Expression.IEnvironment Environment
        {
            get
            {
                return ((PhysicalCalculator.Expression.IEnvironment)(m_privateObject.GetField("Environment")));
            }
            set
            {
                m_privateObject.SetField("Environment", value);
            }
        }
        
        /// <summary>
        /// Virtual so the constant wrapper can replace it with a call resolved against its own
        /// type.
        /// </summary>
        [ShadowingAttribute("ToListString@1")]
        public virtual string ToListString(string name)
        {
            Type[] types = new Type[1];
            types[0] = typeof(string);
            object[] parameters = new object[1];
            parameters[0] = name;
            return ((string)(m_privateObject.Invoke("ToListString", types, parameters)));
        }
        
        /// <summary>
        /// Passes an open StreamWriter through; the wrapper neither opens, flushes nor closes it,
        /// so the caller keeps ownership of the stream.
        /// </summary>
        [ShadowingAttribute("WriteToTextFile@2")]
        public void WriteToTextFile(string name, StreamWriter file)
        {
            Type[] types = new Type[2];
            types[0] = typeof(string);
            types[1] = typeof(StreamWriter);
            object[] parameters = new object[2];
            parameters[0] = name;
            parameters[1] = file;
            // The return value is discarded because the wrapped method is exposed as void.
            m_privateObject.Invoke("WriteToTextFile", types, parameters);
        }
    }
    
    /// <summary>
    /// Inherits the variable wrapper's members, which call through m_privateObject, and overrides
    /// only the kind and listing members.
    /// </summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.NamedConstant")]
    public class NamedConstant_Accessor : NamedVariable_Accessor
    {
        
        /// <summary>
        /// Hides the inherited static field, so ShadowedType and AttachShadow on this class refer
        /// to the NamedConstant type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static NamedConstant_Accessor()
        {
            // Resolves NamedConstant independently of the base wrapper's NamedVariable type.
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.NamedConstant");
        }
        
        public NamedConstant_Accessor(PrivateObject a) : 
                base(a)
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
        /// A constant passed here gets lookups against the NamedConstant type, so its overridden
        /// members are found first.
        /// </summary>
        public static NamedConstant_Accessor AttachShadow(object a)
        {
            return new NamedConstant_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Overrides the variable wrapper's property and is reached through the same accessor name
        /// on the wrapped instance.
        /// </summary>
        [ShadowingAttribute("Identifierkind")]
        public override IdentifierKind Identifierkind
        {
            [ShadowingAttribute("get_Identifierkind@0")]
            get
            {
                Type[] types = new Type[0];
                object[] parameters = new object[0];
                return ((IdentifierKind)(m_privateObject.Invoke("get_Identifierkind", types, parameters)));
            }
        }
        
        /// <summary>
        /// Same signature as the base override; it still calls ToListString by name on the wrapped
        /// instance.
        /// </summary>
        [ShadowingAttribute("ToListString@1")]
        public override string ToListString(string name)
        {
            Type[] types = new Type[1];
            types[0] = typeof(string);
            object[] parameters = new object[1];
            parameters[0] = name;
            return ((string)(m_privateObject.Invoke("ToListString", types, parameters)));
        }
    }
    
    /// <summary>
    /// Wraps an enum, so the members below are its static literal fields plus the value__ field
    /// that stores the underlying number.
    /// </summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.EnvironmentKind")]
    public class EnvironmentKind_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static EnvironmentKind_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.EnvironmentKind");
        }
        
        public EnvironmentKind_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// Builds a new instance of the referenced type with no constructor arguments and wraps it;
        /// for an enum that is the default value.
        /// </summary>
        public EnvironmentKind_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, (object[])null))
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static EnvironmentKind_Accessor AttachShadow(object a)
        {
            return new EnvironmentKind_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Reads the enum member by field name through the PrivateType; no instance is needed.
        /// </summary>
        [ShadowingAttribute("Unknown")]
        public static EnvironmentKind Unknown
        {
            get
            {
                return ((EnvironmentKind)(m_privateType.GetStaticField("Unknown")));
            }
        }
        
        [ShadowingAttribute("NamespaceEnv")]
        public static EnvironmentKind NamespaceEnv
        {
            get
            {
                return ((EnvironmentKind)(m_privateType.GetStaticField("NamespaceEnv")));
            }
        }
        
        [ShadowingAttribute("FunctionEnv")]
        public static EnvironmentKind FunctionEnv
        {
            get
            {
                return ((EnvironmentKind)(m_privateType.GetStaticField("FunctionEnv")));
            }
        }
        
        /// <summary>
        /// value__ is the field every enum uses to store its underlying integer, so this exposes
        /// the raw number of the wrapped value.
        /// </summary>
        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                // Unboxes the field to int; this cast fails if the enum's underlying type is not
                // int.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set
            {
                // Setting the field changes only the boxed value held by the wrapper, not any
                // variable the caller copied the enum from.
                m_privateObject.SetField("value__", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps the kind enum returned by the Identifierkind properties above; its members are listed
    /// by their field names.
    /// </summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.IdentifierKind")]
    public class IdentifierKind_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static IdentifierKind_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.IdentifierKind");
        }
        
        public IdentifierKind_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// The parameterless form creates a fresh default value to inspect or modify through
        /// value__.
        /// </summary>
        public IdentifierKind_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, (object[])null))
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static IdentifierKind_Accessor AttachShadow(object a)
        {
            return new IdentifierKind_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Each of these static properties reads one named enum member; a name missing from the
        /// enum fails at call time.
        /// </summary>
        [ShadowingAttribute("Unknown")]
        public static IdentifierKind Unknown
        {
            get
            {
                return ((IdentifierKind)(m_privateType.GetStaticField("Unknown")));
            }
        }
        
        [ShadowingAttribute("Environment")]
        public static IdentifierKind Environment
        {
            get
            {
                return ((IdentifierKind)(m_privateType.GetStaticField("Environment")));
            }
        }
        
        [ShadowingAttribute("Constant")]
        public static IdentifierKind Constant
        {
            get
            {
                return ((IdentifierKind)(m_privateType.GetStaticField("Constant")));
            }
        }
        
        [ShadowingAttribute("Variable")]
        public static IdentifierKind Variable
        {
            get
            {
                return ((IdentifierKind)(m_privateType.GetStaticField("Variable")));
            }
        }
        
        [ShadowingAttribute("Function")]
        public static IdentifierKind Function
        {
            get
            {
                return ((IdentifierKind)(m_privateType.GetStaticField("Function")));
            }
        }
        
        /// <summary>
        /// The member name is used exactly as it stands in the wrapped enum, since lookup is by
        /// exact field name.
        /// </summary>
        [ShadowingAttribute("UnisSystem")]
        public static IdentifierKind UnisSystem
        {
            get
            {
                return ((IdentifierKind)(m_privateType.GetStaticField("UnisSystem")));
            }
        }
        
        [ShadowingAttribute("Unit")]
        public static IdentifierKind Unit
        {
            get
            {
                return ((IdentifierKind)(m_privateType.GetStaticField("Unit")));
            }
        }
        
        /// <summary>
        /// Same raw-value access as on the other enum wrappers; reads and writes go to the wrapped
        /// instance.
        /// </summary>
        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                return ((int)(m_privateObject.GetField("value__")));
            }
            set
            {
                m_privateObject.SetField("value__", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps the enum listing the command parser's states; each static property returns one state
    /// by field name.
    /// </summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.CommandParserState")]
    public class CommandParserState_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static CommandParserState_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.CommandParserState");
        }
        
        public CommandParserState_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// Creates a default instance of the state enum and wraps it.
        /// </summary>
        public CommandParserState_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, (object[])null))
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static CommandParserState_Accessor AttachShadow(object a)
        {
            return new CommandParserState_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Reading a state here returns a real enum value that can be compared with values taken
        /// from the parser.
        /// </summary>
        [ShadowingAttribute("Unknown")]
        public static CommandParserState Unknown
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("Unknown")));
            }
        }
        
        [ShadowingAttribute("ExecuteCommandLine")]
        public static CommandParserState ExecuteCommandLine
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ExecuteCommandLine")));
            }
        }
        
        [ShadowingAttribute("ReadFunctionParameterList")]
        public static CommandParserState ReadFunctionParameterList
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ReadFunctionParameterList")));
            }
        }
        
        [ShadowingAttribute("ReadFunctionParameters")]
        public static CommandParserState ReadFunctionParameters
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ReadFunctionParameters")));
            }
        }
        
        [ShadowingAttribute("ReadFunctionParameter")]
        public static CommandParserState ReadFunctionParameter
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ReadFunctionParameter")));
            }
        }
        
        [ShadowingAttribute("ReadFunctionParametersOptional")]
        public static CommandParserState ReadFunctionParametersOptional
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ReadFunctionParametersOptional")));
            }
        }
        
        [ShadowingAttribute("ReadFunctionBlock")]
        public static CommandParserState ReadFunctionBlock
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ReadFunctionBlock")));
            }
        }
        
        [ShadowingAttribute("ReadFunctionBody")]
        public static CommandParserState ReadFunctionBody
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ReadFunctionBody")));
            }
        }
        
        [ShadowingAttribute("ReadCommandBlock")]
        public static CommandParserState ReadCommandBlock
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ReadCommandBlock")));
            }
        }
        
        [ShadowingAttribute("ReadCommands")]
        public static CommandParserState ReadCommands
        {
            get
            {
                return ((CommandParserState)(m_privateType.GetStaticField("ReadCommands")));
            }
        }
        
        /// <summary>
        /// Exposes the underlying number of a wrapped state; writing it can set any integer, even
        /// one with no named member.
        /// </summary>
        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                return ((int)(m_privateObject.GetField("value__")));
            }
            set
            {
                m_privateObject.SetField("value__", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps the enum naming where a variable is declared; its members are read as static fields.
    /// </summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.VariableDeclarationEnvironment")]
    public class VariableDeclarationEnvironment_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static VariableDeclarationEnvironment_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.VariableDeclarationEnvironment");
        }
        
        public VariableDeclarationEnvironment_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// Builds and wraps a default instance of the declaration-environment enum.
        /// </summary>
        public VariableDeclarationEnvironment_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, (object[])null))
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static VariableDeclarationEnvironment_Accessor AttachShadow(object a)
        {
            return new VariableDeclarationEnvironment_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("Unknown")]
        public static VariableDeclarationEnvironment Unknown
        {
            get
            {
                return ((VariableDeclarationEnvironment)(m_privateType.GetStaticField("Unknown")));
            }
        }
        
        [ShadowingAttribute("Global")]
        public static VariableDeclarationEnvironment Global
        {
            get
            {
                return ((VariableDeclarationEnvironment)(m_privateType.GetStaticField("Global")));
            }
        }
        
        /// <summary>
        /// The member name is looked up exactly as written in the wrapped enum.
        /// </summary>
        [ShadowingAttribute("Outher")]
        public static VariableDeclarationEnvironment Outher
        {
            get
            {
                return ((VariableDeclarationEnvironment)(m_privateType.GetStaticField("Outher")));
            }
        }
        
        [ShadowingAttribute("Local")]
        public static VariableDeclarationEnvironment Local
        {
            get
            {
                return ((VariableDeclarationEnvironment)(m_privateType.GetStaticField("Local")));
            }
        }
        
        /// <summary>
        /// Raw underlying value of the wrapped declaration environment, read and written through
        /// the enum's value__ field.
        /// </summary>
        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                return ((int)(m_privateObject.GetField("value__")));
            }
            set
            {
                m_privateObject.SetField("value__", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps the name table, whose add, set, remove, clear, get and list operations are forwarded
    /// by name with their exact signatures.
    /// </summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.NamedItemTable")]
    public class NamedItemTable_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static NamedItemTable_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.NamedItemTable");
        }
        
        public NamedItemTable_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static NamedItemTable_Accessor AttachShadow(object a)
        {
            return new NamedItemTable_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Returns the table's own bool result; the wrapper adds no check of its own, so a
        /// duplicate or null name is handled entirely by the wrapped method.
        /// </summary>
        [ShadowingAttribute("AddItem@2")]
        public bool AddItem(string itemName, INametableItem itemValue)
        {
            Type[] types = new Type[2];
            types[0] = typeof(string);
            types[1] = typeof(INametableItem);
            object[] parameters = new object[2];
            parameters[0] = itemName;
            parameters[1] = itemValue;
            return ((bool)(m_privateObject.Invoke("AddItem", types, parameters)));
        }
        
        /// <summary>
        /// Same argument shape as AddItem; only the method name differs, so the types array is
        /// identical.
        /// </summary>
        [ShadowingAttribute("SetItem@2")]
        public bool SetItem(string itemName, INametableItem itemValue)
        {
            Type[] types = new Type[2];
            types[0] = typeof(string);
            types[1] = typeof(INametableItem);
            object[] parameters = new object[2];
            parameters[0] = itemName;
            parameters[1] = itemValue;
            return ((bool)(m_privateObject.Invoke("SetItem", types, parameters)));
        }
        
        /// <summary>
        /// Forwards one name and returns whatever bool the table's RemoveItem reports.
        /// </summary>
        [ShadowingAttribute("RemoveItem@1")]
        public bool RemoveItem(string itemName)
        {
            Type[] types = new Type[1];
            types[0] = typeof(string);
            object[] parameters = new object[1];
            parameters[0] = itemName;
            return ((bool)(m_privateObject.Invoke("RemoveItem", types, parameters)));
        }
        
        /// <summary>
        /// Takes no arguments, so both arrays are empty and the bool result is passed back as is.
        /// </summary>
        [ShadowingAttribute("ClearItems@0")]
        public bool ClearItems()
        {
            Type[] types = new Type[0];
            object[] parameters = new object[0];
            return ((bool)(m_privateObject.Invoke("ClearItems", types, parameters)));
        }
        
        /// <summary>
        /// The out parameter needs special handling: reflection writes it back into the parameters
        /// array, not into a local.
        /// </summary>
        [ShadowingAttribute("GetItem@2")]
        public bool GetItem(string itemName, out INametableItem itemValue)
        {
            Type[] types = new Type[2];
            types[0] = typeof(string);
            // A by-ref type is required in the signature, otherwise no method taking an out
            // INametableItem would match.
            types[1] = MakeByRefType(typeof(INametableItem));
            object[] parameters = new object[2];
            // Slot 1 is left null on entry; the invoked method fills it when it assigns its out
            // parameter.
            parameters[0] = itemName;
            // The result is saved before the out value is read, because both come from the same
            // call.
            bool result = ((bool)(m_privateObject.Invoke("GetItem", types, parameters)));
            // Reads the out value from the array after the call; if the table did not assign one,
            // this stays null.
            itemValue = ((INametableItem)(parameters[1]));
            return result;
        }
        
        /// <summary>
        /// Returns the table's listing as a single string, cast from the invoked result.
        /// </summary>
        [ShadowingAttribute("ListItems@0")]
        public string ListItems()
        {
            Type[] types = new Type[0];
            object[] parameters = new object[0];
            return ((string)(m_privateObject.Invoke("ListItems", types, parameters)));
        }
    }
}
