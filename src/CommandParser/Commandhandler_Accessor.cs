/*
 * Lets tests drive the command-parsing members of CommandParser.Commandhandler and its nested
 * CommandDelegate type through reflection. Each outer and nested class resolves its own shadowed
 * type once in a static constructor and keeps it in its own static field. Calls are forwarded by
 * name with explicit parameter types, so overloads are picked by signature. Every ref or out
 * string is copied back from the argument array after the call. The parsing members pass a command
 * line in and, through ref parameters, receive the updated line and any result text.
 */
namespace CommandParser
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;




    /// <summary>This class provides test methods for accessing members of CommandParser.Commandhandler and CommandParser.Commandhandler+CommandDelegate (shadowed)</summary>
    [ShadowingAttribute("CommandParser.Commandhandler")]
    public class Commandhandler_Accessor : BaseShadow
    {
        #region Class Constructor

        static Commandhandler_Accessor()
        {
            // Holds the outer type only; the nested CommandDelegate class below keeps a separate
            // m_privateType for the delegate type.
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "CommandParser.Commandhandler");
        }

        #endregion

        #region Common Accessor Constructor

        public Commandhandler_Accessor(PrivateObject target) : 
                base(target)
        {
        }

        #endregion

        #region Intrastructure

        protected static PrivateType m_privateType;

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an existing Commandhandler so tests can call its hidden parsing steps on that
        /// instance.
        /// </summary>
        public static Commandhandler_Accessor AttachShadow(Object target)
        {
            return new Commandhandler_Accessor(new PrivateObject(target, m_privateType));
        }



        #endregion

        #region Shadow of Commandhandler+CommandDelegate

        /// <summary>This class provides test methods for accessing members of CommandParser.Commandhandler+CommandDelegate (shadowed)</summary>
        [ShadowingAttribute("CommandParser.Commandhandler+CommandDelegate")]
        public class CommandDelegate : BaseShadow
        {
            #region Class Constructor

            /// <summary>
            /// Resolves the nested delegate type by its reflection name, in which a plus sign
            /// separates the outer and nested type names.
            /// </summary>
            static CommandDelegate()
            {
                m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "CommandParser.Commandhandler+CommandDelegate");
            }

            #endregion

            #region Common Accessor Constructor

            /// <summary>
            /// Expects a PrivateObject that already wraps a delegate instance; AttachShadow builds
            /// one from a raw delegate.
            /// </summary>
            public CommandDelegate(PrivateObject target) :
                    base(target)
            {
            }

            #endregion

            #region Intrastructure

            protected static PrivateType m_privateType;

            public static PrivateType ShadowedType
            {
                get
                {
                    return m_privateType;
                }
            }

            public static CommandDelegate AttachShadow(Object target)
            {
                return new CommandDelegate(new PrivateObject(target, m_privateType));
            }



            #endregion


            /// <summary>
            /// Calls the delegate synchronously. Both strings are sent in and read back afterwards,
            /// because the target may rewrite either one.
            /// </summary>
            [ShadowingAttribute("Invoke@2")]
            public virtual bool Invoke(ref string CommandLine, ref string ResultLine)
            {
                Type[] paramTypes = new Type[2];
                object[] paramValues = new object[2];
                paramTypes[0] = BaseShadow.MakeByRefType(typeof(string));
                paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
                paramValues[0] = CommandLine;
                paramValues[1] = ResultLine;
                // After this call, slots 0 and 1 hold the values the delegate left in its ref
                // parameters.
                bool retVal = (bool)m_privateObject.Invoke("Invoke", paramTypes, paramValues);
                CommandLine = (string)paramValues[0];
                ResultLine = (string)paramValues[1];
                return retVal;
            }

            /// <summary>
            /// Starts an asynchronous call through the delegate's BeginInvoke. Under the standard
            /// delegate pattern, the final ref values of that call are delivered by EndInvoke,
            /// which takes the IAsyncResult returned here.
            /// </summary>
            [ShadowingAttribute("BeginInvoke@4")]
            public virtual System.IAsyncResult BeginInvoke(ref string CommandLine, ref string ResultLine, System.AsyncCallback callback, object @object)
            {
                Type[] paramTypes = new Type[4];
                object[] paramValues = new object[4];
                paramTypes[0] = BaseShadow.MakeByRefType(typeof(string));
                paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
                paramTypes[2] = typeof(System.AsyncCallback);
                paramTypes[3] = typeof(object);
                paramValues[0] = CommandLine;
                paramValues[1] = ResultLine;
                paramValues[2] = callback;
                object tempRef_paramValues3 = @object;
                // If the state object is itself a shadow wrapper, its Target is passed instead, so
                // the hidden call receives the real object rather than the test wrapper.
                paramValues[3] = tempRef_paramValues3 is BaseShadow ? ((BaseShadow)tempRef_paramValues3).Target : tempRef_paramValues3;
                System.IAsyncResult retVal = (System.IAsyncResult)m_privateObject.Invoke("BeginInvoke", paramTypes, paramValues);
                CommandLine = (string)paramValues[0];
                ResultLine = (string)paramValues[1];
                return retVal;
            }

            /// <summary>
            /// Completes a call begun with BeginInvoke. The ref strings come back with the values
            /// the delegate produced, and the bool is the delegate's own return value.
            /// </summary>
            [ShadowingAttribute("EndInvoke@3")]
            public virtual bool EndInvoke(ref string CommandLine, ref string ResultLine, System.IAsyncResult result)
            {
                Type[] paramTypes = new Type[3];
                object[] paramValues = new object[3];
                paramTypes[0] = BaseShadow.MakeByRefType(typeof(string));
                paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
                paramTypes[2] = typeof(System.IAsyncResult);
                paramValues[0] = CommandLine;
                paramValues[1] = ResultLine;
                paramValues[2] = result;
                bool retVal = (bool)m_privateObject.Invoke("EndInvoke", paramTypes, paramValues);
                CommandLine = (string)paramValues[0];
                ResultLine = (string)paramValues[1];
                return retVal;
            }
        }

        #endregion

        #region Shadow Methods and Constructors

        /// <summary>
        /// Declared virtual, so a derived accessor can override the forwarding.
        /// </summary>
        [ShadowingAttribute("Command@2")]
        public virtual bool Command(ref string CommandLine, out string ResultLine)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = BaseShadow.MakeByRefType(typeof(string));
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            // Slot 1 is left null because ResultLine is an out parameter and has no value going
            // in.
            paramValues[0] = CommandLine;
            bool retVal = (bool)m_privateObject.Invoke("Command", paramTypes, paramValues);
            CommandLine = (string)paramValues[0];
            // After the call, slot 1 holds whatever the hidden method assigned to its out
            // parameter.
            ResultLine = (string)paramValues[1];
            return retVal;
        }

        /// <summary>
        /// Both arguments are passed by value, so nothing is copied back; only the bool result
        /// returns.
        /// </summary>
        [ShadowingAttribute("StartsWithKeyword@2")]
        public bool StartsWithKeyword(string Keyword, string CommandLine)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(string);
            paramTypes[1] = typeof(string);
            paramValues[0] = Keyword;
            paramValues[1] = CommandLine;
            return (bool)m_privateObject.Invoke("StartsWithKeyword", paramTypes, paramValues);
        }

        /// <summary>
        /// Both arguments go in by value; any change the target makes appears only in the returned
        /// string.
        /// </summary>
        [ShadowingAttribute("SkipToken@2")]
        public string SkipToken(string Token, string CommandLine)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(string);
            paramTypes[1] = typeof(string);
            paramValues[0] = Token;
            paramValues[1] = CommandLine;
            return (string)m_privateObject.Invoke("SkipToken", paramTypes, paramValues);
        }

        /// <summary>
        /// The char is passed as a plain char, so the lookup matches a method whose first parameter
        /// is char, not string.
        /// </summary>
        [ShadowingAttribute("ParseChar@3")]
        public bool ParseChar(char ch, ref string CommandLine, ref string ResultLine)
        {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(char);
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            paramTypes[2] = BaseShadow.MakeByRefType(typeof(string));
            paramValues[0] = ch;
            paramValues[1] = CommandLine;
            paramValues[2] = ResultLine;
            // Slots 1 and 2 are read back because the target may change both the command line and
            // the result text.
            bool retVal = (bool)m_privateObject.Invoke("ParseChar", paramTypes, paramValues);
            CommandLine = (string)paramValues[1];
            ResultLine = (string)paramValues[2];
            return retVal;
        }

        /// <summary>
        /// Unlike ParseChar, this overload takes no result text, so only the command line is copied
        /// back.
        /// </summary>
        [ShadowingAttribute("TryParseChar@2")]
        public bool TryParseChar(char ch, ref string CommandLine)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(char);
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            paramValues[0] = ch;
            paramValues[1] = CommandLine;
            bool retVal = (bool)m_privateObject.Invoke("TryParseChar", paramTypes, paramValues);
            CommandLine = (string)paramValues[1];
            return retVal;
        }

        /// <summary>
        /// Forwards to the overload that takes a string token plus two ref strings; the explicit
        /// types keep it apart from ParseChar.
        /// </summary>
        [ShadowingAttribute("ParseToken@3")]
        public bool ParseToken(string Token, ref string CommandLine, ref string ResultLine)
        {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(string);
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            paramTypes[2] = BaseShadow.MakeByRefType(typeof(string));
            paramValues[0] = Token;
            paramValues[1] = CommandLine;
            paramValues[2] = ResultLine;
            bool retVal = (bool)m_privateObject.Invoke("ParseToken", paramTypes, paramValues);
            CommandLine = (string)paramValues[1];
            ResultLine = (string)paramValues[2];
            return retVal;
        }

        /// <summary>
        /// Only the command line goes in by reference, so it is the one value copied back after the
        /// call.
        /// </summary>
        [ShadowingAttribute("TryParseToken@2")]
        public bool TryParseToken(string Token, ref string CommandLine)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(string);
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            paramValues[0] = Token;
            paramValues[1] = CommandLine;
            bool retVal = (bool)m_privateObject.Invoke("TryParseToken", paramTypes, paramValues);
            CommandLine = (string)paramValues[1];
            return retVal;
        }

        [ShadowingAttribute("ReadToken@2")]
        public string ReadToken(string CommandLine, out string Token)
        {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(string);
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            paramValues[0] = CommandLine;
            // The command line goes in by value; the target's results come back through two
            // channels, the returned string and slot 1.
            string retVal = (string)m_privateObject.Invoke("ReadToken", paramTypes, paramValues);
            // Token is an out parameter, so its only value is the one written into slot 1 by the
            // call.
            Token = (string)paramValues[1];
            return retVal;
        }

        #endregion
    }
}
