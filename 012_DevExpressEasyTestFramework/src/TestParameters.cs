/*
 * Holds the settings for one test run: the scripts path, the time limit, the input-idle wait, the
 * applications to start and their parameters, and the databases to restore or drop.
 */
using System;
using System.Collections.Generic;

using System.Collections.Specialized;
using DevExpress.EasyTest.Framework.Commands;

namespace DevExpress.EasyTest.Framework
{
    public class TestParameters
    {
        TimeSpan timeLimit;
        TimeSpan waitForInputIdle;

        public string ScriptsPath;
        public TimeSpan TimeLimit
        {
            get { return timeLimit; }
            set { timeLimit = value; }
        }
        public TimeSpan WaitForInputIdle
        {
            get { return waitForInputIdle; }
            // Also writes the value in milliseconds to a process environment variable, which child
            // processes started afterwards inherit.
            set 
            { 
                waitForInputIdle = value;
                Environment.SetEnvironmentVariable("EasyTestWinAdapterWaitForInputIdle", waitForInputIdle.TotalMilliseconds.ToString());
            }
        }
        public List<string> ApplicationNames = new List<string>();
        public StringCollection DatabasesToRestore = new StringCollection();
        public StringCollection DatabasesToDrop = new StringCollection();
        public List<string> ApplicationParameters = new List<string>();
    }
}
