using System;
using System.Runtime.Serialization;

namespace DevExpress.EasyTest.Framework {
    /// <summary>
    /// A place in a test script: the line (counted from 1) that a parser error points at.
    /// </summary>
    [Serializable]
    public class PositionInScript {
        private int lineNum;
        public PositionInScript(int lineNum) {
            this.lineNum = lineNum;
        }
        public override string ToString() {
            return "line " + lineNum;
        }
    }

    [Serializable]
    public class EasyTestException : Exception {
        protected EasyTestException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public EasyTestException(string message) : base(message) { }
    }

    /// <summary>
    /// A script that cannot be parsed; the position, when known, is added to the message.
    /// </summary>
    [Serializable]
    public class ParserException : EasyTestException {
        private PositionInScript position;
        protected ParserException(SerializationInfo info, StreamingContext context) : base(info, context) {
            position = (PositionInScript)info.GetValue("position", typeof(PositionInScript));
        }
        public ParserException(string message) : base(message) { }
        public ParserException(string message, PositionInScript position)
            : base(position == null ? message : message + " (" + position + ")") {
            this.position = position;
        }
        public PositionInScript Position {
            get { return position; }
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("position", position);
        }
    }
}
