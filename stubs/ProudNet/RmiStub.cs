// Stand-in for the ProudNet networking library (Nettention.Proud): the base class of the
// generated RMI stubs, its warnings and its profiling summaries.

using System;
using System.Collections.Generic;

namespace Nettention.Proud
{
    /// <summary>
    /// Base of a generated stub: ProcessReceivedMessage reads the RMI ID of a message and calls
    /// the handler for it. Warnings and call notifications go to the console and to the lists of
    /// <see cref="core"/>.
    /// </summary>
    public abstract class RmiStub
    {
        public delegate void BeforeRmiInvocationDelegate(BeforeRmiSummary summary);
        public delegate void AfterRmiInvocationDelegate(AfterRmiSummary summary);

        /// <summary>
        /// When true, each dispatched call is reported through NotifyCallFromStub.
        /// </summary>
        public bool enableNotifyCallFromStub;

        /// <summary>
        /// When true, the stub calls its Before/AfterRmiInvocation hooks around each handler.
        /// </summary>
        public bool enableStubProfiling;

        public readonly RmiStubCore core = new RmiStubCore();

        /// <summary>
        /// Returns true when the message was one of this stub's calls.
        /// </summary>
        public abstract bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag);

        /// <summary>
        /// The RMI IDs this stub handles.
        /// </summary>
        public abstract RmiID[] GetRmiIDList { get; }

        public void ShowUnknownHostIDWarning(HostID remoteHostID)
        {
            core.Warn("message from unknown host " + remoteHostID + " (" + (int)remoteHostID + ")");
        }

        /// <summary>
        /// Records a dispatched call as "name(id): args", args being the stub's comma-ended list.
        /// </summary>
        public void NotifyCallFromStub(RmiID rmiID, string rmiName, string args)
        {
            string text = rmiName + "(" + (ushort)rmiID + "): " + args;
            Console.WriteLine("ProudNet call: " + text);
            core.Notifications.Add(text);
        }
    }

    /// <summary>
    /// The checks a stub runs on each message, and what they reported.
    /// </summary>
    public class RmiStubCore
    {
        /// <summary>
        /// Every warning, in the order given (also printed).
        /// </summary>
        public readonly List<string> Warnings = new List<string>();

        /// <summary>
        /// Every call reported by NotifyCallFromStub, in the order given (also printed).
        /// </summary>
        public readonly List<string> Notifications = new List<string>();

        /// <summary>
        /// Called once all arguments are read: warns when bytes are left after them.
        /// </summary>
        public void PostCheckReadMessage(Message msg, string rmiName)
        {
            int left = msg.Length - msg.ReadOffset;
            if (left > 0)
            {
                Warn("RMI " + rmiName + ": " + left + " byte(s) left unread after its arguments");
            }
        }

        public void ShowNotImplementedRmiWarning(string rmiName)
        {
            Warn("RMI " + rmiName + " is not implemented: its handler returned false");
        }

        internal void Warn(string text)
        {
            Console.WriteLine("ProudNet warning: " + text);
            Warnings.Add(text);
        }
    }

    /// <summary>
    /// Handed to BeforeRmiInvocation before a handler runs.
    /// </summary>
    public class BeforeRmiSummary
    {
        public RmiID rmiID;
        public string rmiName;
        public HostID hostID;
        public object hostTag;
    }

    /// <summary>
    /// Handed to AfterRmiInvocation after a handler ran; elapsedTime is in milliseconds.
    /// </summary>
    public class AfterRmiSummary
    {
        public RmiID rmiID;
        public string rmiName;
        public HostID hostID;
        public object hostTag;
        public long elapsedTime;
    }
}
