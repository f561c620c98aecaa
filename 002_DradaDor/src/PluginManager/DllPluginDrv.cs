using System;
using System.Runtime.InteropServices;

namespace DradaDor.PluginManager
{
    class DllPluginDrv
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PluginOnMessageDelegate(string msg, string data);

        [DllImport("kernel32.dll")]
        public extern static IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        public extern static IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll")]
        public extern static bool FreeLibrary(IntPtr hModule);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void setMessageCallbackFuncDelegate(PluginOnMessageDelegate temp);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void startPluginDelegate();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void stopPluginDelegate();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void sendMessageToPluginDelegate(string msg, string data);

        protected IntPtr libPointer;
        protected setMessageCallbackFuncDelegate setCallbackPointer;
        protected startPluginDelegate startPluginPointer;
        protected stopPluginDelegate stopPluginPointer;
        protected sendMessageToPluginDelegate sendMessageToPluginPointer;
        protected PluginOnMessageDelegate pluginOnMessagePOinter;

        public delegate void onMessageDelegate(DllPluginDrv sender, string msg, string[] parameters, string paramsRawData);
        public onMessageDelegate onMessage = null;

        /// <summary>
        /// Each named export must exist in the library. GetProcAddress returns zero for a missing
        /// one, and turning that into a delegate throws.
        /// </summary>
        public DllPluginDrv(String pluginDllFile)
        {
            IntPtr libPointer = LoadLibrary(pluginDllFile);

            setCallbackPointer = (setMessageCallbackFuncDelegate)
                Marshal.GetDelegateForFunctionPointer(GetProcAddress(libPointer, "setCallbackObserver"), typeof(setMessageCallbackFuncDelegate));

            startPluginPointer = (startPluginDelegate)
                Marshal.GetDelegateForFunctionPointer(GetProcAddress(libPointer, "startPlugin"), typeof(startPluginDelegate));

            stopPluginPointer = (stopPluginDelegate)
                Marshal.GetDelegateForFunctionPointer(GetProcAddress(libPointer, "stopPlugin"), typeof(stopPluginDelegate));

            sendMessageToPluginPointer = (sendMessageToPluginDelegate)
                Marshal.GetDelegateForFunctionPointer(GetProcAddress(libPointer, "onMessageFromApp"), typeof(sendMessageToPluginDelegate));
        }

        public void start()
        {
            // Kept in a field so the garbage collector cannot collect the delegate while native
            // code still holds its pointer.
            pluginOnMessagePOinter = new PluginOnMessageDelegate(_onPluginMessage);
            setCallbackPointer(pluginOnMessagePOinter);
            startPluginPointer();
        }

        /// <summary>
        /// The first character of parameters is the separator. For example, ";0x4142;x" gives
        /// ["AB", "x"]. Text of length 0 or 1 leaves parsedParameters null for the handler.
        /// </summary>
        protected void _onPluginMessage(string msg, string parameters)
        {
            string[] parsedParameters = null;

            //Deals with parameters in used with some separator/multiple-parameters
            if (parameters.Length > 1)
            {
                parsedParameters = parameters.Substring(1).Split(parameters[0]);
                for (int i = 0; i < parsedParameters.Length; i++)
                {
                    //Detect if parameteres, who are in hex(probably), must return in string
                    if (parsedParameters[i].Length > 2 && parsedParameters[i][0] == '0')
                    {
                        // A value starting with "0x" is hex text. Each following pair of digits
                        // becomes one char, as sendMessage encodes it.
                        if (("" + (parsedParameters[i][1])).ToLower() == "x")
                        {
                            string outPutString = "";
                            for (int k = 2; k < parsedParameters[i].Length; k += 2)
                            {
                                outPutString += Convert.ToChar(
                                    Convert.ToByte("0x" + parsedParameters[i][k] + parsedParameters[i][k + 1], 16));
                            }
                            parsedParameters[i] = outPutString;
                        }
                    }
                }
            }

            //Calls handler
            if (onMessage != null)
            {
                // The raw text is passed too, for handlers that use their own format.
                onMessage(this, msg, parsedParameters, parameters);
            }
        }

        public void sendMessage(string msg, string[] parameters, bool autoGenHexParams = true)
        {
            // A value containing ';' or starting with "0x" is hex-encoded so it cannot split or be
            // misread on the far side. For example, "a;b" becomes "0x613b62". Encoded values are
            // written back into the caller's array.
            for (int i = 0; i < parameters.Length; i++)
            {
                if ((parameters[i].IndexOf(';') > -1) || (parameters[i].Length > 2 && parameters[i][0] == '0' && ("" + (parameters[i][1])).ToLower() == "x"))
                {
                    string outPutString = "0x";
                    for (int k = 0; k < parameters[i].Length; k++)
                    {
                        // Convert.ToByte throws OverflowException for any char above U+00FF.
                        outPutString += Convert.ToByte(parameters[i][k]).ToString("x2");
                    }
                    parameters[i] = outPutString;
                }
            }
            // Each value gets a leading ';', so the receiver sees ';' as the separator. For
            // example, ["a","b"] becomes ";a;b".
            string exposedParams = "";
            for (int i = 0; i < parameters.Length; i++)
            {
                exposedParams += ";" + parameters[i];
            }

            sendMessageToPluginPointer(msg, exposedParams);
        }

        public void sendMessage(string msg, string paramsToSplit, char splitChar)
        {
            // The separator is put first, following the same first-character convention that
            // _onPluginMessage reads.
            sendMessageToPluginPointer(msg, splitChar + paramsToSplit);
        }

        /// <summary>
        /// The caller must supply the separator as the first character.
        /// </summary>
        public void sendMessage(string msg, string rawParams)
        {
            sendMessageToPluginPointer(msg, rawParams);
        }
    }
}
