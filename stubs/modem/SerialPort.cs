// Part of the modem stand-in (README: Stand-ins). Mono's SerialPort never raises DataReceived, on
// which 007's modem class relies. Compiled into 007 in its namespace, this SerialPort is the one
// 007's code names: under Mono it watches the open port and raises DataReceived, on its own thread,
// while received data waits to be read; elsewhere the framework raises the event.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace IXVEVO.Diagnostic
{
    internal class SerialPort : System.IO.Ports.SerialPort
    {
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
        private SerialDataReceivedEventHandler _dataReceived;

        public SerialPort(string portName) : base(portName)
        {
        }

        public new event SerialDataReceivedEventHandler DataReceived
        {
            add
            {
                if (!IsMono)
                {
                    base.DataReceived += value;
                    return;
                }
                if (_dataReceived == null)
                    new Thread(Watch) { IsBackground = true }.Start();
                _dataReceived += value;
            }
            remove
            {
                if (IsMono)
                    _dataReceived -= value;
                else
                    base.DataReceived -= value;
            }
        }

        private void Watch()
        {
            // The framework's constructor of the event's arguments is not public.
            SerialDataReceivedEventArgs args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            try
            {
                while (IsOpen)
                {
                    SerialDataReceivedEventHandler handler = _dataReceived;
                    if (handler != null && BytesToRead > 0)
                        handler(this, args);
                    else
                        Thread.Sleep(50);
                }
            }
            catch (Exception e) when (!IsOpen || e is System.IO.IOException)
            {
                // The port was closed while a handler was reading from it, or the device failed
                // (e.g. the modem went away): a framework port's event thread then ends quietly too.
            }
        }
    }
}
