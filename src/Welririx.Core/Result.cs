using System;
using System.Collections.Generic;

namespace Welririx.Core
{
    /// <summary>
    /// How grave a message of a Result is. ERROR is another name for Error.
    /// </summary>
    public enum ResultSeverity
    {
        Error,
        SevereError,
        ERROR = Error,
        NoDataFound
    }

    /// <summary>
    /// The outcome of a call: a success, or the messages that the call gathered.
    /// </summary>
    [Serializable]
    public class Result
    {
        #region Message

        [Serializable]
        private class Message
        {
            public long Code;
            public ResultSeverity Severity;
            public string Text;
        }

        private List<Message> m_Messages = new List<Message>();

        #endregion

        #region constructors

        private Result() { }

        public Result(long code, ResultSeverity severity, string message)
        {
            m_Messages.Add(new Message { Code = code, Severity = severity, Text = message });
        }

        public Result(long code, ResultSeverity severity, string uiElement, string message) : this(code, severity, message) { }

        public Result(long code, ResultSeverity severity, string message, string moniker, string column) : this(code, severity, message) { }

        public Result(long code, ResultSeverity severity, Exception exception) : this(code, severity, exception.Message) { }

        #endregion

        #region properties

        /// <summary>A new success each time, so that adding to it changes no other result.</summary>
        public static Result Success
        {
            get { return new Result(); }
        }

        /// <summary>A new result that says no data was found.</summary>
        public static Result NoDataFound
        {
            get { return new Result(0L, ResultSeverity.NoDataFound, "No data found."); }
        }

        /// <summary>False once a message of an error severity is in this result.</summary>
        public bool IsSuccess
        {
            get { return !m_Messages.Exists(m => m.Severity == ResultSeverity.Error || m.Severity == ResultSeverity.SevereError); }
        }

        public bool IsNoDataFound
        {
            get { return m_Messages.Exists(m => m.Severity == ResultSeverity.NoDataFound); }
        }

        #endregion

        #region methods

        /// <summary>Adds the messages of the other result to this one and returns this one.</summary>
        public Result Add(Result other)
        {
            m_Messages.AddRange(other.m_Messages);
            return this;
        }

        public static Result operator +(Result first, Result second)
        {
            return new Result().Add(first).Add(second);
        }

        public bool HasCode(long code)
        {
            return m_Messages.Exists(m => m.Code == code);
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, m_Messages.ConvertAll(m => m.Code + " " + m.Severity + ": " + m.Text));
        }

        #endregion
    }
}
