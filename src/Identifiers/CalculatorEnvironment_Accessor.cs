/*
 * Gives unit tests reach to the private members of
 * PhysicalCalculator.Identifiers.CalculatorEnvironment by reflection, using the MSTest PrivateType
 * and PrivateObject helpers. A static constructor finds the hidden type once by assembly and type
 * name, and AttachShadow wraps an existing instance so each member here can forward to it. Methods
 * and property accessors pack parameter types and values into two parallel arrays and call Invoke
 * by member name, then copy any out and ref results back from the value array. Plain fields go
 * through GetField and SetField instead. Two nested accessors do the same for the environment's
 * two nested parse-info types.
 */
namespace PhysicalCalculator.Identifiers
{
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Globalization;
using PhysicalCalculator.Expression;
using PhysicalMeasure;

    
    /// <summary>
    ///A helper class that allow to access private field or methods
    ///inside class PhysicalCalculator.Identifiers.CalculatorEnvironment
    ///</summary>
    [Shadowing("PhysicalCalculator.Identifiers.CalculatorEnvironment")]
    public class CalculatorEnvironment_Accessor : NametableItem_Accessor, PhysicalCalculator.Expression.IEnvironment_Accessor
    {
        /// <summary>
        /// Filled once by the static constructor and shared by every accessor instance.
        /// AttachShadow hands it to each new PrivateObject so that member lookups are made against
        /// CalculatorEnvironment rather than against whatever type the caller declared.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Runs before the first use of the class, so ShadowedType and AttachShadow never see this
        /// field unset. The type is located from the assembly display name plus the full type name,
        /// not from a compile-time reference.
        /// </summary>
        static CalculatorEnvironment_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.CalculatorEnvironment");
        }

        /// <summary>
        /// Takes a PrivateObject already bound to a CalculatorEnvironment and passes it to the base
        /// accessor. Every member below reaches the wrapped instance through the inherited
        /// m_privateObject.
        /// </summary>
        public CalculatorEnvironment_Accessor(PrivateObject privateObject) : base(privateObject)
        {
        }

        /// <summary>
        /// Lets a test build its own PrivateObject or PrivateType calls against the same resolved
        /// type, without resolving it a second time.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Usual entry point for a test: pass a real CalculatorEnvironment and get back an accessor
        /// over it. Calls made through the returned accessor act on that target.
        /// </summary>
        public static CalculatorEnvironment_Accessor AttachShadow(object target)
        {
            return new CalculatorEnvironment_Accessor(new PrivateObject(target, m_privateType));
        }

        [Shadowing("CurrentCultureInfo")]
        public CultureInfo CurrentCultureInfo
        {
            // The number after @ counts the parameters of the shadowed member: zero for a getter
            // and one for a setter. It matches the sizes of the arrays built in each body.
            [Shadowing("get_CurrentCultureInfo@0")]
            get
            {
                // Empty arrays select the parameterless getter. Invoke matches the method by its
                // name together with these parameter types, so the array lengths must agree with
                // the real signature.
                Type[] argumentList = new Type[0];
                object[] parametersArray = new object[0];
                // Invoke returns object, so the result is cast back to CultureInfo here.
                return ((CultureInfo)(m_privateObject.Invoke("get_CurrentCultureInfo", argumentList, parametersArray)));
            }
        }
        
        /// <summary>
        /// The property is reached through its accessor methods, get_OutputTracelevel and
        /// set_OutputTracelevel, rather than through a field. Any logic inside those methods
        /// therefore still runs.
        /// </summary>
        [Shadowing("OutputTracelevel")]
        public PhysicalCalculator.TraceLevels OutputTracelevel
        {
            [Shadowing("get_OutputTracelevel@0")]
            get
            {
                Type[] argumentList = new Type[0];
                object[] parametersArray = new object[0];
                // The unboxing cast only succeeds if the boxed value is a TraceLevels. The
                // shadowed getter returns that type, so the cast recovers it.
                return ((PhysicalCalculator.TraceLevels)(m_privateObject.Invoke("get_OutputTracelevel", argumentList, parametersArray)));
            }
            [Shadowing("set_OutputTracelevel@1")]
            set
            {
                // The setter is found by name plus this single parameter type. Declaring a
                // different type in slot 0 would make the lookup miss set_OutputTracelevel.
                Type[] argumentList = new Type[1];
                object[] parametersArray = new object[1];
                argumentList[0] = typeof(PhysicalCalculator.TraceLevels);
                parametersArray[0] = value;
                m_privateObject.Invoke("set_OutputTracelevel", argumentList, parametersArray);
            }
        }
        
        /// <summary>
        /// Follows the same getter and setter pattern as OutputTracelevel, invoking the accessor
        /// methods by name with FormatProviderKind as the declared parameter type.
        /// </summary>
        [Shadowing("FormatProviderSource")]
        public PhysicalCalculator.FormatProviderKind FormatProviderSource
        {
            [Shadowing("get_FormatProviderSource@0")]
            get
            {
                Type[] argumentList = new Type[0];
                object[] parametersArray = new object[0];
                return ((PhysicalCalculator.FormatProviderKind)(m_privateObject.Invoke("get_FormatProviderSource", argumentList, parametersArray)));
            }
            [Shadowing("set_FormatProviderSource@1")]
            set
            {
                Type[] argumentList = new Type[1];
                object[] parametersArray = new object[1];
                argumentList[0] = typeof(PhysicalCalculator.FormatProviderKind);
                parametersArray[0] = value;
                m_privateObject.Invoke("set_FormatProviderSource", argumentList, parametersArray);
            }
        }
        
        /// <summary>
        /// Declared as an override, so code holding the base accessor type still reaches this
        /// environment's own get_Identifierkind on the wrapped object.
        /// </summary>
        [Shadowing("Identifierkind")]
        public override IdentifierKind Identifierkind
        {
            [Shadowing("get_Identifierkind@0")]
            get
            {
                Type[] argumentList = new Type[0];
                object[] parametersArray = new object[0];
                return ((IdentifierKind)(m_privateObject.Invoke("get_Identifierkind", argumentList, parametersArray)));
            }
        }
        
        /// <summary>
        /// Also an override of the base accessor. Declaring typeof(string) in the type array
        /// selects the one-argument ToListString on the shadowed type.
        /// </summary>
        [Shadowing("ToListString@1")]
        public override string ToListString(string name)
        {
            Type[] argumentList = new Type[1];
            object[] parametersArray = new object[1];
            argumentList[0] = typeof(string);
            parametersArray[0] = name;
            return ((string)(m_privateObject.Invoke("ToListString", argumentList, parametersArray)));
        }
        
        [Shadowing("FindNameSpace@2")]
        public bool FindNameSpace(string nameSpaceName, out CalculatorEnvironment context)
        {
            Type[] argumentList = new Type[2];
            object[] parametersArray = new object[2];
            argumentList[0] = typeof(string);
            // Out parameters are by-reference in reflection. Without MakeByRefType, the type list
            // would match no FindNameSpace signature.
            argumentList[1] = typeof(CalculatorEnvironment).MakeByRefType();
            // Slot 1 is left null before the call. Invoke writes the method's out value into that
            // slot of the same array.
            parametersArray[0] = nameSpaceName;
            bool returnValue = ((bool)(m_privateObject.Invoke("FindNameSpace", argumentList, parametersArray)));
            // This read must come after Invoke returns, because only then does slot 1 hold what
            // the environment assigned to its out parameter.
            context = ((CalculatorEnvironment)(parametersArray[1]));
            return returnValue;
        }
        
        /// <summary>
        /// Forwards the call without any checks of its own. Whether Begin and End calls are paired
        /// or nested correctly is left entirely to the environment.
        /// </summary>
        [Shadowing("BeginParsingFunction@1")]
        public void BeginParsingFunction(string functionName)
        {
            Type[] argumentList = new Type[1];
            object[] parametersArray = new object[1];
            argumentList[0] = typeof(string);
            parametersArray[0] = functionName;
            m_privateObject.Invoke("BeginParsingFunction", argumentList, parametersArray);
        }
        
        /// <summary>
        /// Takes no arguments, so both arrays are empty. It is the counterpart of
        /// BeginParsingFunction.
        /// </summary>
        [Shadowing("EndParsingFunction@0")]
        public void EndParsingFunction()
        {
            Type[] argumentList = new Type[0];
            object[] parametersArray = new object[0];
            m_privateObject.Invoke("EndParsingFunction", argumentList, parametersArray);
        }
        
        /// <summary>
        /// Forwarded unchanged like the function pair above. Any parse state it changes can be read
        /// back through the CommandBlockToParseInfo field accessor.
        /// </summary>
        [Shadowing("BeginParsingCommandBlock@0")]
        public void BeginParsingCommandBlock()
        {
            Type[] argumentList = new Type[0];
            object[] parametersArray = new object[0];
            m_privateObject.Invoke("BeginParsingCommandBlock", argumentList, parametersArray);
        }
        
        [Shadowing("EndParsingCommandBlock@0")]
        public void EndParsingCommandBlock()
        {
            Type[] argumentList = new Type[0];
            object[] parametersArray = new object[0];
            m_privateObject.Invoke("EndParsingCommandBlock", argumentList, parametersArray);
        }
        
        /// <summary>
        /// Slot 1 is declared as INametableItem rather than as the item's runtime type. Any
        /// implementation can therefore be passed and the lookup still finds the method.
        /// </summary>
        [Shadowing("SetLocalIdentifier@2")]
        public bool SetLocalIdentifier(string identifierName, INametableItem item)
        {
            Type[] argumentList = new Type[2];
            object[] parametersArray = new object[2];
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(INametableItem);
            parametersArray[0] = identifierName;
            parametersArray[1] = item;
            return ((bool)(m_privateObject.Invoke("SetLocalIdentifier", argumentList, parametersArray)));
        }
        
        /// <summary>
        /// Same out pattern as FindNameSpace: slot 1 is declared by-reference and read back after
        /// the call.
        /// </summary>
        [Shadowing("FindLocalIdentifier@2")]
        public bool FindLocalIdentifier(string identifierName, out INametableItem item)
        {
            Type[] argumentList = new Type[2];
            object[] parametersArray = new object[2];
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(INametableItem).MakeByRefType();
            parametersArray[0] = identifierName;
            bool returnValue = ((bool)(m_privateObject.Invoke("FindLocalIdentifier", argumentList, parametersArray)));
            item = ((INametableItem)(parametersArray[1]));
            return returnValue;
        }
        
        /// <summary>
        /// Both out values come back in slots 1 and 2 of the one array. The order in argumentList
        /// must follow the real parameter order, or the method is not found.
        /// </summary>
        [Shadowing("FindIdentifier@3")]
        public bool FindIdentifier(string identifierName, out PhysicalCalculator.Expression.IEnvironment foundInContext, out INametableItem item)
        {
            Type[] argumentList = new Type[3];
            object[] parametersArray = new object[3];
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(PhysicalCalculator.Expression.IEnvironment).MakeByRefType();
            argumentList[2] = typeof(INametableItem).MakeByRefType();
            parametersArray[0] = identifierName;
            bool returnValue = ((bool)(m_privateObject.Invoke("FindIdentifier", argumentList, parametersArray)));
            foundInContext = ((PhysicalCalculator.Expression.IEnvironment)(parametersArray[1]));
            item = ((INametableItem)(parametersArray[2]));
            return returnValue;
        }
        
        /// <summary>
        /// [Optional] lets C# callers omit any of the three flags, which then arrive as false. All
        /// three values are always forwarded, whatever defaults the shadowed method declares.
        /// </summary>
        [Shadowing("ListIdentifiers@3")]
        public string ListIdentifiers([Optional()] bool forceListContextName, [Optional()] bool listNamedItems, [Optional()] bool listSettings)
        {
            Type[] argumentList = new Type[3];
            object[] parametersArray = new object[3];
            argumentList[0] = typeof(bool);
            argumentList[1] = typeof(bool);
            argumentList[2] = typeof(bool);
            parametersArray[0] = forceListContextName;
            parametersArray[1] = listNamedItems;
            parametersArray[2] = listSettings;
            return ((string)(m_privateObject.Invoke("ListIdentifiers", argumentList, parametersArray)));
        }
        
        /// <summary>
        /// Forwards a single string and returns the environment's boolean result unchanged.
        /// </summary>
        [Shadowing("RemoveLocalIdentifier@1")]
        public bool RemoveLocalIdentifier(string identifierName)
        {
            Type[] argumentList = new Type[1];
            object[] parametersArray = new object[1];
            argumentList[0] = typeof(string);
            parametersArray[0] = identifierName;
            return ((bool)(m_privateObject.Invoke("RemoveLocalIdentifier", argumentList, parametersArray)));
        }
        
        /// <summary>
        /// A parameterless call. Its boolean result is unboxed from the object that Invoke returns.
        /// </summary>
        [Shadowing("ClearLocalIdentifiers@0")]
        public bool ClearLocalIdentifiers()
        {
            Type[] argumentList = new Type[0];
            object[] parametersArray = new object[0];
            return ((bool)(m_privateObject.Invoke("ClearLocalIdentifiers", argumentList, parametersArray)));
        }
        
        /// <summary>
        /// Slot 1 is typed as a by-reference IFunctionEvaluator. Once the call returns, it holds
        /// the evaluator the environment assigned, and that value is copied out.
        /// </summary>
        [Shadowing("FunctionFind@2")]
        public bool FunctionFind(string functionName, out IFunctionEvaluator functionEvaluator)
        {
            Type[] argumentList = new Type[2];
            object[] parametersArray = new object[2];
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(IFunctionEvaluator).MakeByRefType();
            parametersArray[0] = functionName;
            bool returnValue = ((bool)(m_privateObject.Invoke("FunctionFind", argumentList, parametersArray)));
            functionEvaluator = ((IFunctionEvaluator)(parametersArray[1]));
            return returnValue;
        }
        
        /// <summary>
        /// Even though the name says Set, the resulting item comes back through an out parameter,
        /// read from slot 1 after the call.
        /// </summary>
        [Shadowing("SystemSet@2")]
        public bool SystemSet(string systemName, out INametableItem systemItem)
		{
        
            Type[] argumentList = new Type[2];
            object[] parametersArray = new object[2];
       
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(INametableItem).MakeByRefType();
            
            parametersArray[0] = systemName;
           
            bool returnValue = ((bool)(m_privateObject.Invoke("SystemSet", argumentList, parametersArray)));
            systemItem = ((INametableItem)(parametersArray[1]));
            
            return returnValue;
        }
        
        /// <summary>
        /// Four parameters, of which only the last is out. Slots 0 to 2 carry the inputs, and slot
        /// 3 is read back after Invoke.
        /// </summary>
        [Shadowing("UnitSet@4")]
        public bool UnitSet(PhysicalMeasure.IUnitSystem unitSystem, string unitName, PhysicalMeasure.IPhysicalQuantity unitValue, out INametableItem unitItem)
        {
            Type[] argumentList = new Type[4];
            object[] parametersArray = new object[4];
            argumentList[0] = typeof(PhysicalMeasure.IUnitSystem);
            argumentList[1] = typeof(string);
            argumentList[2] = typeof(PhysicalMeasure.IPhysicalQuantity);
            argumentList[3] = typeof(INametableItem).MakeByRefType();
            parametersArray[0] = unitSystem;
            parametersArray[1] = unitName;
            parametersArray[2] = unitValue;
            bool returnValue = ((bool)(m_privateObject.Invoke("UnitSet", argumentList, parametersArray)));
            unitItem = ((INametableItem)(parametersArray[3]));
            return returnValue;
        }
        
        /// <summary>
        /// Unlike the out value in slot 1, resultLine is ref. Its current value goes into slot 2
        /// before the call, and whatever the method leaves there is copied back.
        /// </summary>
        [Shadowing("UnitGet@3")]
        public bool UnitGet(string unitName, out PhysicalMeasure.IPhysicalUnit unitValue, ref string resultLine)
        {
            Type[] argumentList = new Type[3];
            object[] parametersArray = new object[3];
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(PhysicalMeasure.IPhysicalUnit).MakeByRefType();
            argumentList[2] = typeof(string).MakeByRefType();
            parametersArray[0] = unitName;
            // Seeding slot 2 here passes the caller's existing text in. Skipping this step would
            // hand the method null in place of the caller's string.
            parametersArray[2] = resultLine;
            bool returnValue = ((bool)(m_privateObject.Invoke("UnitGet", argumentList, parametersArray)));
            unitValue = ((PhysicalMeasure.IPhysicalUnit)(parametersArray[1]));
            resultLine = ((string)(parametersArray[2]));
            return returnValue;
        }
        
        /// <summary>
        /// Forwards to VariableSetLocal on the environment. It is a separate member from
        /// VariableSet below, and each name is invoked exactly as written.
        /// </summary>
        [Shadowing("VariableSetLocal@2")]
        public bool VariableSetLocal(string variableName, PhysicalMeasure.IPhysicalQuantity variableValue)
        {
            Type[] argumentList = new Type[2];
            object[] parametersArray = new object[2];
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(PhysicalMeasure.IPhysicalQuantity);
            parametersArray[0] = variableName;
            parametersArray[1] = variableValue;
            return ((bool)(m_privateObject.Invoke("VariableSetLocal", argumentList, parametersArray)));
        }
        
        /// <summary>
        /// Same argument layout as VariableSetLocal, but it invokes the method named VariableSet.
        /// </summary>
        [Shadowing("VariableSet@2")]
        public bool VariableSet(string variableName, PhysicalMeasure.IPhysicalQuantity variableValue)
        {
            Type[] argumentList = new Type[2];
            object[] parametersArray = new object[2];
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(PhysicalMeasure.IPhysicalQuantity);
            parametersArray[0] = variableName;
            parametersArray[1] = variableValue;
            return ((bool)(m_privateObject.Invoke("VariableSet", argumentList, parametersArray)));
        }
        
        /// <summary>
        /// Follows the UnitGet layout: the out quantity comes back in slot 1 and the ref resultLine
        /// goes in and out through slot 2.
        /// </summary>
        [Shadowing("VariableGet@3")]
        public bool VariableGet(string variableName, out PhysicalMeasure.IPhysicalQuantity variableValue, ref string resultLine)
        {
            Type[] argumentList = new Type[3];
            object[] parametersArray = new object[3];
            argumentList[0] = typeof(string);
            argumentList[1] = typeof(PhysicalMeasure.IPhysicalQuantity).MakeByRefType();
            argumentList[2] = typeof(string).MakeByRefType();
            parametersArray[0] = variableName;
            parametersArray[2] = resultLine;
            bool returnValue = ((bool)(m_privateObject.Invoke("VariableGet", argumentList, parametersArray)));
            variableValue = ((PhysicalMeasure.IPhysicalQuantity)(parametersArray[1]));
            resultLine = ((string)(parametersArray[2]));
            return returnValue;
        }
        
        /// <summary>
        /// The new keyword hides the base accessor's Name. It reads and writes the field named Name
        /// directly through GetField and SetField, with no accessor method involved.
        /// </summary>
        [Shadowing("Name")]
        public new string Name
        {
            get
            {
                return ((string)(m_privateObject.GetField("Name")));
            }
            set
            {
                m_privateObject.SetField("Name", value);
            }
        }
        
        /// <summary>
        /// GetField looks the field up by exact string. The lowercase name must stay as spelled on
        /// the shadowed type.
        /// </summary>
        [Shadowing("environmentkind")]
        public EnvironmentKind environmentkind
        {
            get
            {
                return ((EnvironmentKind)(m_privateObject.GetField("environmentkind")));
            }
            set
            {
                m_privateObject.SetField("environmentkind", value);
            }
        }
        
        /// <summary>
        /// Returns the real CalculatorEnvironment, not an accessor. To inspect its private members
        /// in turn, wrap it with AttachShadow.
        /// </summary>
        [Shadowing("OuterContext")]
        public CalculatorEnvironment OuterContext
        {
            get
            {
                return ((CalculatorEnvironment)(m_privateObject.GetField("OuterContext")));
            }
            set
            {
                m_privateObject.SetField("OuterContext", value);
            }
        }
        
        /// <summary>
        /// Reads and writes the stored field directly, typed as VariableDeclarationEnvironment.
        /// </summary>
        [Shadowing("DefaultDeclarationEnvironment")]
        public VariableDeclarationEnvironment DefaultDeclarationEnvironment
        {
            get
            {
                return ((VariableDeclarationEnvironment)(m_privateObject.GetField("DefaultDeclarationEnvironment")));
            }
            set
            {
                m_privateObject.SetField("DefaultDeclarationEnvironment", value);
            }
        }
        
        /// <summary>
        /// Gives a test direct access to the NamedItemTable field, so it can replace the table or
        /// inspect it.
        /// </summary>
        [Shadowing("NamedItems")]
        public NamedItemTable NamedItems
        {
            get
            {
                return ((NamedItemTable)(m_privateObject.GetField("NamedItems")));
            }
            set
            {
                m_privateObject.SetField("NamedItems", value);
            }
        }
        
        /// <summary>
        /// Direct access to the ParseState field. Setting it bypasses whatever the parsing methods
        /// above would do.
        /// </summary>
        [Shadowing("ParseState")]
        public CommandParserState ParseState
        {
            get
            {
                return ((CommandParserState)(m_privateObject.GetField("ParseState")));
            }
            set
            {
                m_privateObject.SetField("ParseState", value);
            }
        }
        
        /// <summary>
        /// Returns the real nested object typed CalculatorEnvironment.FunctionParseInfo, not the
        /// nested accessor declared below. Wrap it with
        /// CalculatorEnvironment_Accessor.FunctionParseInfo.AttachShadow to read its fields.
        /// </summary>
        [Shadowing("FunctionToParseInfo")]
        public CalculatorEnvironment.FunctionParseInfo FunctionToParseInfo
        {
            get
            {
                return ((CalculatorEnvironment.FunctionParseInfo)(m_privateObject.GetField("FunctionToParseInfo")));
            }
            set
            {
                m_privateObject.SetField("FunctionToParseInfo", value);
            }
        }
        
        /// <summary>
        /// Like FunctionToParseInfo, this yields the real nested object. Use
        /// CalculatorEnvironment_Accessor.CommandBlockParseInfo.AttachShadow to reach its fields.
        /// </summary>
        [Shadowing("CommandBlockToParseInfo")]
        public CalculatorEnvironment.CommandBlockParseInfo CommandBlockToParseInfo
        {
            get
            {
                return ((CalculatorEnvironment.CommandBlockParseInfo)(m_privateObject.GetField("CommandBlockToParseInfo")));
            }
            set
            {
                m_privateObject.SetField("CommandBlockToParseInfo", value);
            }
        }
        
        /// <summary>
        /// Unlike OutputTracelevel above, which invokes the accessor methods, this touches only the
        /// stored field.
        /// </summary>
        [Shadowing("_OutputTracelevel")]
        public PhysicalCalculator.TraceLevels _OutputTracelevel
        {
            get
            {
                return ((PhysicalCalculator.TraceLevels)(m_privateObject.GetField("_OutputTracelevel")));
            }
            set
            {
                m_privateObject.SetField("_OutputTracelevel", value);
            }
        }
        
        /// <summary>
        /// Counterpart of FormatProviderSource that goes to the field itself rather than invoking
        /// get_FormatProviderSource or set_FormatProviderSource.
        /// </summary>
        [Shadowing("FormatProviderSrc")]
        public PhysicalCalculator.FormatProviderKind FormatProviderSrc
        {
            get
            {
                return ((PhysicalCalculator.FormatProviderKind)(m_privateObject.GetField("FormatProviderSrc")));
            }
            set
            {
                m_privateObject.SetField("FormatProviderSrc", value);
            }
        }
        /// <summary>
        ///A helper class that allow to access private field or methods
        ///inside class PhysicalCalculator.Identifiers.CalculatorEnvironment
        ///</summary>
        [Shadowing("PhysicalCalculator.Identifiers.CalculatorEnvironment+CommandBlockParseInfo")]
        public class CommandBlockParseInfo : BaseShadow
        {
            /// <summary>
            /// Declared again in the nested class, so inside it this name refers to its own field
            /// and hides the outer accessor's. That is why AttachShadow below binds to the nested
            /// type.
            /// </summary>
            protected static PrivateType m_privateType;

            static CommandBlockParseInfo()
            {
                // In the reflection full name, the + separates the outer type name from the nested
                // type name.
                m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.CalculatorEnvironment+CommandBlockParseInfo");
            }

            /// <summary>
            /// Wraps a PrivateObject already bound to a CommandBlockParseInfo instance.
            /// </summary>
            public CommandBlockParseInfo(PrivateObject privateObject) : base(privateObject)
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
            /// Pass the object read from CommandBlockToParseInfo to get field access to it.
            /// </summary>
            public static CalculatorEnvironment_Accessor.CommandBlockParseInfo AttachShadow(object target)
            {
                return new CalculatorEnvironment_Accessor.CommandBlockParseInfo(new PrivateObject(target, m_privateType));
            }
            
            /// <summary>
            ///A field or property that allows setting and getting values on the accessed type
            ///</summary>
            [Shadowing("CommandBlock")]
            public ICommandsEvaluator CommandBlock
            {
                // Returns the stored ICommandsEvaluator as is.
                get
                {
                    return ((ICommandsEvaluator)(m_privateObject.GetField("CommandBlock")));
                }
                set
                {
                    m_privateObject.SetField("CommandBlock", value);
                }
            }
            
            /// <summary>
            ///A field or property that allows setting and getting values on the accessed type
            ///</summary>
            [Shadowing("InnerBlockCount")]
            public int InnerBlockCount
            {
                get
                {
                    // GetField returns the int boxed, and this cast unboxes it.
                    return ((int)(m_privateObject.GetField("InnerBlockCount")));
                }
                set
                {
                    m_privateObject.SetField("InnerBlockCount", value);
                }
            }
        }
        
        /// <summary>
        ///A helper class that allow to access private field or methods
        ///inside class PhysicalCalculator.Identifiers.CalculatorEnvironment
        ///</summary>
        [Shadowing("PhysicalCalculator.Identifiers.CalculatorEnvironment+FunctionParseInfo")]
        public class FunctionParseInfo : BaseShadow
        {
            protected static PrivateType m_privateType;

            static FunctionParseInfo()
            {
                // Resolves the nested FunctionParseInfo type the same way as the outer type, into
                // this class's own static field.
                m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.CalculatorEnvironment+FunctionParseInfo");
            }

            /// <summary>
            /// Wraps a PrivateObject already bound to a FunctionParseInfo instance.
            /// </summary>
            public FunctionParseInfo(PrivateObject privateObject) : base(privateObject)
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
            /// Pass the object read from FunctionToParseInfo to get field access to it.
            /// </summary>
            public static CalculatorEnvironment_Accessor.FunctionParseInfo AttachShadow(object target)
            {
                return new CalculatorEnvironment_Accessor.FunctionParseInfo(new PrivateObject(target, m_privateType));
            }
            
            /// <summary>
            ///A field or property that allows setting and getting values on the accessed type
            ///</summary>
            [Shadowing("Function")]
            public IFunctionCommandsEvaluator Function
            {
                get
                {
                    // Returns the stored IFunctionCommandsEvaluator without wrapping it.
                    return ((IFunctionCommandsEvaluator)(m_privateObject.GetField("Function")));
                }
                set
                {
                    m_privateObject.SetField("Function", value);
                }
            }
            
            /// <summary>
            ///A field or property that allows setting and getting values on the accessed type
            ///</summary>
            [Shadowing("FunctionName")]
            public string FunctionName
            {
                get
                {
                    // A string field, read and written by its exact name.
                    return ((string)(m_privateObject.GetField("FunctionName")));
                }
                set
                {
                    m_privateObject.SetField("FunctionName", value);
                }
            }
            
            /// <summary>
            ///A field or property that allows setting and getting values on the accessed type
            ///</summary>
            [Shadowing("RedefineItem")]
            public INametableItem RedefineItem
            {
                get
                {
                    // Reads the INametableItem field of the parse info. Setting it writes the
                    // field directly.
                    return ((INametableItem)(m_privateObject.GetField("RedefineItem")));
                }
                set
                {
                    m_privateObject.SetField("RedefineItem", value);
                }
            }
        }
    }
}
