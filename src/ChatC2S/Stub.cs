/*
 * Dispatches incoming Proud remote-call messages to three handlers, chosen by the RMI ID at the
 * start of the message. For each known ID, it reads the arguments in a fixed order and builds an
 * RmiContext from the received packet, then calls the matching public delegate field, which
 * application code replaces with its own handler. Each default handler returns false, which makes
 * the stub log a not-implemented warning. Call logging and before/after profiling hooks wrap each
 * call, and each is switched on by its own flag. For an unknown ID or an unreadable header, the
 * read offset is restored and false is returned, leaving the message as it was.
 */
using Nettention.Proud;

namespace ChatC2S
{
// Stub class
	class Stub : RmiStub
	{
	// Invocation delegates for each function.
		public RequestChatLogonDelegate RequestChatLogon = delegate(HostID remote,RmiContext rmiContext , string sessionID
		)		{ return false; };public RequestMoveChannelDelegate RequestMoveChannel = delegate(HostID remote,RmiContext rmiContext , uint channelNumber
		)		{ return false; };public RequestMoveChannel_LoginDelegate RequestMoveChannel_Login = delegate(HostID remote,RmiContext rmiContext , string sessionID,uint channelNumber
		)		{ return false; };
	// Method declarations
		
		public delegate bool RequestChatLogonDelegate(HostID remote,RmiContext rmiContext , string sessionID
		);
		/// <summary>
		/// Handler signatures: each receives the sender, the call context, then the arguments in
		/// the order they are read from the message.
		/// </summary>
		public delegate bool RequestMoveChannelDelegate(HostID remote,RmiContext rmiContext , uint channelNumber
		);
		public delegate bool RequestMoveChannel_LoginDelegate(HostID remote,RmiContext rmiContext , string sessionID,uint channelNumber
		);
		
		/// <summary>
		/// Default no-op profiling hooks, called only while enableStubProfiling is set; assign
		/// handlers to receive per-call summaries.
		/// </summary>
		public RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary){};
		public RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary){};
		
		/// <summary>
		/// Returns true once a known RMI ID has been read and its handler called, whatever the
		/// handler returned.
		/// </summary>
		public override bool ProcessReceivedMessage( ReceivedMessage pa, object hostTag )
		{
			// A HostID_None sender only triggers a warning; the message is still dispatched with
			// that value.
			HostID remote = pa.RemoteHostID;
			// if the message is sent from a p2p group member member, there is no chance that we have the HostID registered at remote host.
			if(remote == HostID.HostID_None)
				ShowUnknownHostIDWarning(remote);
			

		
			Message msg = pa.ReadOnlyMessage;
			// Saved so the message can be rewound if no case below consumes it.
			int originalReadOffset = msg.ReadOffset;
			RmiID rmiID;
			// If the ID cannot be read, control falls through to the rewind and false.
			if( msg.Read(out rmiID) )
			{
				switch ( rmiID )
				{
				case (RmiID) 2001: // C2S::RequestChatLogon
					{
						// The context copies the packet's sender, relay flag, encryption and
						// compression modes, plus the caller's hostTag, so the handler can inspect
						// how the call arrived.
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;
						string sessionID;
						Marshaler.Read(msg, out sessionID);
						core.PostCheckReadMessage(msg,RmiName_RequestChatLogon);
						if(enableNotifyCallFromStub)
						{
							// Each argument is appended followed by a comma, so a sessionID of
							// "abc" logs as "abc,".
							string strLog=string.Empty;
							strLog+=sessionID.ToString()+",";
							NotifyCallFromStub((RmiID)2001, @"RequestChatLogon",strLog);
						}
						if(enableStubProfiling)
						{
							BeforeRmiSummary summary=new BeforeRmiSummary();
							summary.rmiID=(RmiID)2001;
							summary.rmiName=RmiName_RequestChatLogon;
							summary.hostID=remote;
							summary.hostTag=hostTag;
							BeforeRmiInvocation(summary);
						}
						// Taken after the before-hook and just ahead of the handler, so
						// elapsedTime mostly measures the handler plus any warning it triggers.
						long beginTimeMs=PreciseCurrentTime.GetTimeMs();
						// A false result, which is what the default delegate gives, is reported as
						// an unimplemented RMI rather than failing the dispatch.
						if( RequestChatLogon(remote,rmiContext, sessionID) == false )
							core.ShowNotImplementedRmiWarning(RmiName_RequestChatLogon);
						if(enableStubProfiling)
						{
							AfterRmiSummary summary=new AfterRmiSummary();
							summary.rmiID=(RmiID)2001;
							summary.rmiName=RmiName_RequestChatLogon;
							summary.hostID=remote;
							summary.hostTag=hostTag;
							// Milliseconds between start and finish, e.g. begin 1000 and end 1012
							// give 12.
							summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTimeMs;
							AfterRmiInvocation(summary);
						}
						// The message counts as handled here, so the rewind at the end is skipped.
						return true;
					}
				case (RmiID) 2002: // C2S::RequestMoveChannel
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;
						uint channelNumber;
						// The channel number is read as an unsigned 32-bit value.
						Marshaler.Read(msg, out channelNumber);
						core.PostCheckReadMessage(msg,RmiName_RequestMoveChannel);
						if(enableNotifyCallFromStub)
						{
							string strLog=string.Empty;
							strLog+=channelNumber.ToString()+",";
							NotifyCallFromStub((RmiID)2002, @"RequestMoveChannel",strLog);
						}
						if(enableStubProfiling)
						{
							BeforeRmiSummary summary=new BeforeRmiSummary();
							summary.rmiID=(RmiID)2002;
							summary.rmiName=RmiName_RequestMoveChannel;
							summary.hostID=remote;
							summary.hostTag=hostTag;
							BeforeRmiInvocation(summary);
						}
						long beginTimeMs=PreciseCurrentTime.GetTimeMs();
						if( RequestMoveChannel(remote,rmiContext, channelNumber) == false )
							core.ShowNotImplementedRmiWarning(RmiName_RequestMoveChannel);
						if(enableStubProfiling)
						{
							AfterRmiSummary summary=new AfterRmiSummary();
							summary.rmiID=(RmiID)2002;
							summary.rmiName=RmiName_RequestMoveChannel;
							summary.hostID=remote;
							summary.hostTag=hostTag;
							summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTimeMs;
							AfterRmiInvocation(summary);
						}
						return true;
					}
				case (RmiID) 2003: // C2S::RequestMoveChannel_Login
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;
						string sessionID;
						Marshaler.Read(msg, out sessionID);
						uint channelNumber;
						// Arguments must be read in the sender's write order: sessionID first,
						// then channelNumber.
						Marshaler.Read(msg, out channelNumber);
						core.PostCheckReadMessage(msg,RmiName_RequestMoveChannel_Login);
						if(enableNotifyCallFromStub)
						{
							string strLog=string.Empty;
							strLog+=sessionID.ToString()+",";
							// With sessionID "s1" and channel 3 the log string becomes "s1,3,".
							strLog+=channelNumber.ToString()+",";
							NotifyCallFromStub((RmiID)2003, @"RequestMoveChannel_Login",strLog);
						}
						if(enableStubProfiling)
						{
							BeforeRmiSummary summary=new BeforeRmiSummary();
							summary.rmiID=(RmiID)2003;
							summary.rmiName=RmiName_RequestMoveChannel_Login;
							summary.hostID=remote;
							summary.hostTag=hostTag;
							BeforeRmiInvocation(summary);
						}
						long beginTimeMs=PreciseCurrentTime.GetTimeMs();
						if( RequestMoveChannel_Login(remote,rmiContext, sessionID,channelNumber) == false )
							core.ShowNotImplementedRmiWarning(RmiName_RequestMoveChannel_Login);
						if(enableStubProfiling)
						{
							AfterRmiSummary summary=new AfterRmiSummary();
							summary.rmiID=(RmiID)2003;
							summary.rmiName=RmiName_RequestMoveChannel_Login;
							summary.hostID=remote;
							summary.hostTag=hostTag;
							summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTimeMs;
							AfterRmiInvocation(summary);
						}
						return true;
					}
				}
			}
			
			// Rewinds to the saved offset so the unconsumed message is handed back unchanged.
			msg.ReadOffset = originalReadOffset;
			return false;
		}//ProcessReceivedMessage
		
		const string RmiName_RequestChatLogon = @"RequestChatLogon";
		const string RmiName_First = @"RequestChatLogon";
		const string RmiName_RequestMoveChannel = @"RequestMoveChannel";
		const string RmiName_RequestMoveChannel_Login = @"RequestMoveChannel_Login";
		
		/// <summary>
		/// The set of RMI IDs this stub claims comes from the shared Common list rather than from
		/// the cases above.
		/// </summary>
		public override RmiID[] GetRmiIDList{ get{ return Common.RmiIDList; } }
	}//class Stub
}//end namespace
