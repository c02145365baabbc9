/*
 * Turns chat-server messages received through ProudNet into calls on handler delegates that the
 * application assigns. ProcessReceivedMessage reads an RmiID from the front of the message and
 * switches on it. Each case builds an RmiContext from the packet metadata and unmarshals the
 * arguments in a fixed order. It then checks the read, optionally reports the call and timing
 * through the inherited enableNotifyCallFromStub and enableStubProfiling flags, and invokes the
 * matching delegate field. An unrecognised ID rewinds the message and returns false, so the caller
 * can offer the same message to another stub.
 */
namespace ChatS2C
{
	/// <summary> 
	/// 이 파일은 RMI 호출/실행 파일입니다.
	/// </summary>
	internal class Stub : global::Nettention.Proud.RmiStub
	{
		/// <summary>
		/// These name strings label each RMI in diagnostics. They are passed to
		/// PostCheckReadMessage, NotifyCallFromStub, ShowNotImplementedRmiWarning and both
		/// profiling summaries, so renaming one changes only what those reports show, not dispatch,
		/// which goes by RmiID.
		/// </summary>
		const string RmiName_ResponseChatLogonSuccess = "ResponseChatLogonSuccess";
		const string RmiName_First = "ResponseChatLogonSuccess";
		const string RmiName_ResponseChatLogonFailed = "ResponseChatLogonFailed";
		const string RmiName_ResponseMoveChannelsSuccess = "ResponseMoveChannelsSuccess";
		const string RmiName_ResponseMoveChannelFailed = "ResponseMoveChannelFailed";
		const string RmiName_ResponseMoveChannelsSuccess_Login = "ResponseMoveChannelsSuccess_Login";
		const string RmiName_ResponseMoveChannelFailed_Login = "ResponseMoveChannelFailed_Login";
		const string RmiName_NotifyBroadcastNoticeMessage = "NotifyBroadcastNoticeMessage";
		const string RmiName_NotifyChatBlockState = "NotifyChatBlockState";
		const string RmiName_NotifyOverlapLogon = "NotifyOverlapLogon";
		/// <summary>
		/// Runs after the handler only when enableStubProfiling is true, receiving the elapsed
		/// milliseconds. The empty default lets the stub invoke it without a null check; assigning
		/// null while profiling is on would make that invocation throw.
		/// </summary>
		public  global::Nettention.Proud.RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = 
			delegate (global::Nettention.Proud.AfterRmiSummary summary){};
		/// <summary>
		/// Runs before the handler only when enableStubProfiling is true; its summary carries the
		/// RmiID, name, host ID and host tag but no timing.
		/// </summary>
		public  global::Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = 
			delegate (global::Nettention.Proud.BeforeRmiSummary summary){};
		/// <summary>
		/// Each handler field starts as a delegate that returns false, and false makes the stub
		/// call ShowNotImplementedRmiWarning for that RMI. Replace it with a delegate that returns
		/// true once the message is handled. This one receives the channel number read from the
		/// logon-success message.
		/// </summary>
		public  global::ChatS2C.Stub.ResponseChatLogonSuccessDelegate ResponseChatLogonSuccess = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , uint channelNum)
			{return false;};
		/// <summary>
		/// Receives the logon failure reason, unmarshalled as a ChatLogonFailedReason by
		/// RavenMarshaler rather than the ProudNet Marshaler.
		/// </summary>
		public  global::ChatS2C.Stub.ResponseChatLogonFailedDelegate ResponseChatLogonFailed = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , global::Raven.Net.ErrorCode.ChatLogonFailedReason reason)
			{return false;};
		/// <summary>
		/// Receives the channel number from a move-channel success; the parameter is named
		/// channelNumber here but channelNum in the logon-success handler.
		/// </summary>
		public  global::ChatS2C.Stub.ResponseMoveChannelsSuccessDelegate ResponseMoveChannelsSuccess = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , uint channelNumber)
			{return false;};
		/// <summary>
		/// Receives a ChatMoveChannelResult value when a channel move fails.
		/// </summary>
		public  global::ChatS2C.Stub.ResponseMoveChannelFailedDelegate ResponseMoveChannelFailed = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , global::Raven.Net.ErrorCode.ChatMoveChannelResult result)
			{return false;};
		/// <summary>
		/// Same wire shape as ResponseMoveChannelsSuccess, one uint; only the RmiID decides which
		/// of the two handlers runs.
		/// </summary>
		public  global::ChatS2C.Stub.ResponseMoveChannelsSuccess_LoginDelegate ResponseMoveChannelsSuccess_Login = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , uint channelNumber)
			{return false;};
		/// <summary>
		/// Receives a ChatMoveChannelResult_Login value, a different enum type from the one
		/// ResponseMoveChannelFailed uses.
		/// </summary>
		public  global::ChatS2C.Stub.ResponseMoveChannelFailed_LoginDelegate ResponseMoveChannelFailed_Login = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , global::Raven.Net.ErrorCode.ChatMoveChannelResult_Login result)
			{return false;};
		/// <summary>
		/// Receives a MessageTypes value and a PacketGameNotice, in the order they are read from
		/// the message.
		/// </summary>
		public  global::ChatS2C.Stub.NotifyBroadcastNoticeMessageDelegate NotifyBroadcastNoticeMessage = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , global::Raven.Net.MessageTypes type , TcpChatPacket.PacketGameNotice param)
			{return false;};
		/// <summary>
		/// Receives a MessageTypes value and a PacketDateTime that ProcessReceivedMessage reads
		/// into BlockLimitDate.
		/// </summary>
		public  global::ChatS2C.Stub.NotifyChatBlockStateDelegate NotifyChatBlockState = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , global::Raven.Net.MessageTypes type , TcpChatPacket.PacketDateTime BlockLimitDate)
			{return false;};
		/// <summary>
		/// Receives only a MessageTypes value; no other argument is read for this RMI.
		/// </summary>
		public  global::ChatS2C.Stub.NotifyOverlapLogonDelegate NotifyOverlapLogon = 
			delegate (global::Nettention.Proud.HostID remote , global::Nettention.Proud.RmiContext rmiContext , global::Raven.Net.MessageTypes type)
			{return false;};
		/// <summary>
		/// Returns true when the RmiID matched one of the cases, even if the handler returned
		/// false. Returns false, with the read offset restored, when the ID cannot be read or is
		/// not one of this stub's IDs.
		/// </summary>
		public override bool ProcessReceivedMessage(global::Nettention.Proud.ReceivedMessage pa, object hostTag)
		{
			global::Nettention.Proud.HostID remote = pa.RemoteHostID;
			// A message with HostID_None only triggers the base-class warning; processing
			// continues and the handler still receives HostID_None as remote.
			if(remote == global::Nettention.Proud.HostID.HostID_None)
			{
				base.ShowUnknownHostIDWarning(remote);
			}
			global::Nettention.Proud.Message message = pa.ReadOnlyMessage;
			// The offset is saved before anything is consumed so both failure paths can put the
			// message back exactly as it arrived.
			int readOffset = message.ReadOffset;
			global::Nettention.Proud.RmiID rmiID = global::Nettention.Proud.RmiID.RmiID_None;
			// If even the RmiID cannot be read, rewind and report the message as not handled
			// instead of guessing a case.
			if(message.Read(out rmiID)==false)
			{
				message.ReadOffset = readOffset;
				return false;
			}
			// Every case follows the same sequence: context, argument reads, PostCheckReadMessage,
			// optional call notification, optional before-summary, timed handler call,
			// not-implemented warning on false, optional after-summary.
			switch(rmiID)
			{
				case Common.RMI_ChatS2C_ResponseChatLogonSuccess:
				{
					// The context is copied from the received packet's metadata, sender, relay
					// flag, encryption and compression modes, plus the hostTag passed in, so
					// handlers can inspect how the message arrived.
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					uint channelNum;
					// The result of this read is not checked here; PostCheckReadMessage on the
					// next line is the step that runs after all arguments have been consumed.
					global::Nettention.Proud.Marshaler.Read(message, out channelNum);
					// Called once per case, after every argument is read, with the RMI name so any
					// report names the message being checked.
					core.PostCheckReadMessage(message, RmiName_ResponseChatLogonSuccess);
					if(this.enableNotifyCallFromStub==true)
					{
						// The notification text is each argument's ToString followed by a comma; a
						// channelNum of 3 yields "3,".
						string s=string.Empty;
						s+=channelNum.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_ResponseChatLogonSuccess, RmiName_ResponseChatLogonSuccess, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseChatLogonSuccess;
						summary.rmiName = RmiName_ResponseChatLogonSuccess;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					// The start time is taken whether or not profiling is on; the subtraction is
					// only used when the after-summary is built.
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// The handler's bool only selects whether the not-implemented warning is
					// shown; it never changes the value ProcessReceivedMessage returns.
					bool ret = ResponseChatLogonSuccess(remote,rmiContext,channelNum);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_ResponseChatLogonSuccess);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseChatLogonSuccess;
						summary.rmiName = RmiName_ResponseChatLogonSuccess;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						// Elapsed time is measured after the warning call, so it includes the
						// warning as well as the handler; a start of 1000 ms and an end of 1004 ms
						// reports 4.
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				// Breaking out of a matched case reaches the final return true.
				break;
				case Common.RMI_ChatS2C_ResponseChatLogonFailed:
				{
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					// The enum reason is read with RavenMarshaler, which supplies the overload for
					// this project type.
					global::Raven.Net.ErrorCode.ChatLogonFailedReason reason;
					global::Raven.Net.RavenMarshaler.Read(message, out reason);
					core.PostCheckReadMessage(message, RmiName_ResponseChatLogonFailed);
					if(this.enableNotifyCallFromStub==true)
					{
						string s=string.Empty;
						// For the failure reason the notification string is the enum's ToString
						// output plus a trailing comma.
						s+=reason.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_ResponseChatLogonFailed, RmiName_ResponseChatLogonFailed, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseChatLogonFailed;
						summary.rmiName = RmiName_ResponseChatLogonFailed;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// Same dispatch pattern as the logon-success case, differing only in the
					// RmiID, the name and the argument type.
					bool ret = ResponseChatLogonFailed(remote,rmiContext,reason);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_ResponseChatLogonFailed);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseChatLogonFailed;
						summary.rmiName = RmiName_ResponseChatLogonFailed;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				break;
				case Common.RMI_ChatS2C_ResponseMoveChannelsSuccess:
				{
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					uint channelNumber;
					// The channel number uses the ProudNet Marshaler's uint read, like the
					// logon-success case.
					global::Nettention.Proud.Marshaler.Read(message, out channelNumber);
					core.PostCheckReadMessage(message, RmiName_ResponseMoveChannelsSuccess);
					if(this.enableNotifyCallFromStub==true)
					{
						string s=string.Empty;
						s+=channelNumber.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_ResponseMoveChannelsSuccess, RmiName_ResponseMoveChannelsSuccess, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseMoveChannelsSuccess;
						summary.rmiName = RmiName_ResponseMoveChannelsSuccess;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// Handler for a successful channel move; a false return triggers the
					// not-implemented warning as in every case.
					bool ret = ResponseMoveChannelsSuccess(remote,rmiContext,channelNumber);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_ResponseMoveChannelsSuccess);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseMoveChannelsSuccess;
						summary.rmiName = RmiName_ResponseMoveChannelsSuccess;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				break;
				case Common.RMI_ChatS2C_ResponseMoveChannelFailed:
				{
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					global::Raven.Net.ErrorCode.ChatMoveChannelResult result;
					// The move-failure result is read with RavenMarshaler into a
					// ChatMoveChannelResult.
					global::Raven.Net.RavenMarshaler.Read(message, out result);
					core.PostCheckReadMessage(message, RmiName_ResponseMoveChannelFailed);
					if(this.enableNotifyCallFromStub==true)
					{
						string s=string.Empty;
						s+=result.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_ResponseMoveChannelFailed, RmiName_ResponseMoveChannelFailed, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseMoveChannelFailed;
						summary.rmiName = RmiName_ResponseMoveChannelFailed;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// Handler for a failed channel move, given the unmarshalled result.
					bool ret = ResponseMoveChannelFailed(remote,rmiContext,result);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_ResponseMoveChannelFailed);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseMoveChannelFailed;
						summary.rmiName = RmiName_ResponseMoveChannelFailed;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				break;
				case Common.RMI_ChatS2C_ResponseMoveChannelsSuccess_Login:
				{
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					uint channelNumber;
					// Identical read to the non-login move-success case; the separate case exists
					// only because the RmiID differs.
					global::Nettention.Proud.Marshaler.Read(message, out channelNumber);
					core.PostCheckReadMessage(message, RmiName_ResponseMoveChannelsSuccess_Login);
					if(this.enableNotifyCallFromStub==true)
					{
						string s=string.Empty;
						s+=channelNumber.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_ResponseMoveChannelsSuccess_Login, RmiName_ResponseMoveChannelsSuccess_Login, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseMoveChannelsSuccess_Login;
						summary.rmiName = RmiName_ResponseMoveChannelsSuccess_Login;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// Handler for the login variant of a successful channel move.
					bool ret = ResponseMoveChannelsSuccess_Login(remote,rmiContext,channelNumber);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_ResponseMoveChannelsSuccess_Login);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseMoveChannelsSuccess_Login;
						summary.rmiName = RmiName_ResponseMoveChannelsSuccess_Login;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				break;
				case Common.RMI_ChatS2C_ResponseMoveChannelFailed_Login:
				{
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					global::Raven.Net.ErrorCode.ChatMoveChannelResult_Login result;
					// Reads a ChatMoveChannelResult_Login, not the ChatMoveChannelResult used by
					// the non-login failure case.
					global::Raven.Net.RavenMarshaler.Read(message, out result);
					core.PostCheckReadMessage(message, RmiName_ResponseMoveChannelFailed_Login);
					if(this.enableNotifyCallFromStub==true)
					{
						string s=string.Empty;
						s+=result.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_ResponseMoveChannelFailed_Login, RmiName_ResponseMoveChannelFailed_Login, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseMoveChannelFailed_Login;
						summary.rmiName = RmiName_ResponseMoveChannelFailed_Login;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// Handler for the login variant of a failed channel move.
					bool ret = ResponseMoveChannelFailed_Login(remote,rmiContext,result);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_ResponseMoveChannelFailed_Login);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_ResponseMoveChannelFailed_Login;
						summary.rmiName = RmiName_ResponseMoveChannelFailed_Login;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				break;
				case Common.RMI_ChatS2C_NotifyBroadcastNoticeMessage:
				{
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					global::Raven.Net.MessageTypes type;
					// The type must be read before param; the reads consume the message in
					// sequence, so swapping them would misparse both values.
					global::Raven.Net.RavenMarshaler.Read(message, out type);
					TcpChatPacket.PacketGameNotice param;
					global::Raven.Net.RavenMarshaler.Read(message, out param);
					// PostCheckReadMessage runs only after both arguments are read, checking the
					// whole payload rather than each field.
					core.PostCheckReadMessage(message, RmiName_NotifyBroadcastNoticeMessage);
					if(this.enableNotifyCallFromStub==true)
					{
						string s=string.Empty;
						// With two arguments the notification text becomes "type,param," using
						// each value's ToString.
						s+=type.ToString()+",";
						s+=param.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_NotifyBroadcastNoticeMessage, RmiName_NotifyBroadcastNoticeMessage, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_NotifyBroadcastNoticeMessage;
						summary.rmiName = RmiName_NotifyBroadcastNoticeMessage;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// Both unmarshalled values are passed to the notice handler in the order they
					// were read.
					bool ret = NotifyBroadcastNoticeMessage(remote,rmiContext,type,param);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_NotifyBroadcastNoticeMessage);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_NotifyBroadcastNoticeMessage;
						summary.rmiName = RmiName_NotifyBroadcastNoticeMessage;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				break;
				case Common.RMI_ChatS2C_NotifyChatBlockState:
				{
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					global::Raven.Net.MessageTypes type;
					// Same layout as the notice message, a MessageTypes value first and then a
					// packet struct, here a PacketDateTime.
					global::Raven.Net.RavenMarshaler.Read(message, out type);
					TcpChatPacket.PacketDateTime BlockLimitDate;
					global::Raven.Net.RavenMarshaler.Read(message, out BlockLimitDate);
					core.PostCheckReadMessage(message, RmiName_NotifyChatBlockState);
					if(this.enableNotifyCallFromStub==true)
					{
						string s=string.Empty;
						s+=type.ToString()+",";
						// BlockLimitDate appears in the notification through its own ToString,
						// whatever that type produces.
						s+=BlockLimitDate.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_NotifyChatBlockState, RmiName_NotifyChatBlockState, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_NotifyChatBlockState;
						summary.rmiName = RmiName_NotifyChatBlockState;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// Handler for a chat block state, given the message type and the
					// PacketDateTime.
					bool ret = NotifyChatBlockState(remote,rmiContext,type,BlockLimitDate);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChatBlockState);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_NotifyChatBlockState;
						summary.rmiName = RmiName_NotifyChatBlockState;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				break;
				case Common.RMI_ChatS2C_NotifyOverlapLogon:
				{
					global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID;
					rmiContext.relayed = pa.IsRelayed;
					rmiContext.hostTag = hostTag;
					rmiContext.encryptMode = pa.EncryptMode;
					rmiContext.compressMode = pa.CompressMode;
					global::Raven.Net.MessageTypes type;
					// This RMI carries a single MessageTypes argument, so PostCheckReadMessage
					// follows directly after it.
					global::Raven.Net.RavenMarshaler.Read(message, out type);
					core.PostCheckReadMessage(message, RmiName_NotifyOverlapLogon);
					if(this.enableNotifyCallFromStub==true)
					{
						string s=string.Empty;
						s+=type.ToString()+",";
						this.NotifyCallFromStub(Common.RMI_ChatS2C_NotifyOverlapLogon, RmiName_NotifyOverlapLogon, s);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.BeforeRmiSummary summary = new global::Nettention.Proud.BeforeRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_NotifyOverlapLogon;
						summary.rmiName = RmiName_NotifyOverlapLogon;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						this.BeforeRmiInvocation(summary);
					}
					long beginTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
					// Handler for an overlapping logon, given only the message type.
					bool ret = NotifyOverlapLogon(remote,rmiContext,type);
					if(ret==false)
					{
						core.ShowNotImplementedRmiWarning(RmiName_NotifyOverlapLogon);
					}
					if(enableStubProfiling==true)
					{
						global::Nettention.Proud.AfterRmiSummary summary = new global::Nettention.Proud.AfterRmiSummary();
						summary.rmiID = Common.RMI_ChatS2C_NotifyOverlapLogon;
						summary.rmiName = RmiName_NotifyOverlapLogon;
						summary.hostID = remote;
						summary.hostTag = hostTag;
						summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
						this.AfterRmiInvocation(summary);
					}
				} 
				break;
				default:
					// For an RmiID outside this stub's cases, the offset is rewound past the ID
					// read so the message is untouched for whoever tries it next.
					message.ReadOffset = readOffset;
					return false;
			}
			// Reached only from a matched case, so a true result means the ID belonged to this
			// stub, not that the handler succeeded.
			return true;
		}
		/// <summary>
		/// Hands the base class the ID list from Common; ProcessReceivedMessage dispatches on the
		/// Common RMI_ChatS2C_ constants, not on this list.
		/// </summary>
		public override global::Nettention.Proud.RmiID[] GetRmiIDList
		{
			get
			{
				return Common.RmiIDList;
			}
		}
		/// <summary>
		/// Every handler delegate returns bool: true means handled, false makes the stub call
		/// ShowNotImplementedRmiWarning. Each one takes the sender's HostID and the RmiContext
		/// first, then the unmarshalled arguments.
		/// </summary>
		public delegate bool NotifyBroadcastNoticeMessageDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, global::Raven.Net.MessageTypes type, TcpChatPacket.PacketGameNotice param);
		public delegate bool NotifyChatBlockStateDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, global::Raven.Net.MessageTypes type, TcpChatPacket.PacketDateTime BlockLimitDate);
		public delegate bool NotifyOverlapLogonDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, global::Raven.Net.MessageTypes type);
		public delegate bool ResponseChatLogonFailedDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, global::Raven.Net.ErrorCode.ChatLogonFailedReason reason);
		public delegate bool ResponseChatLogonSuccessDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, uint channelNum);
		public delegate bool ResponseMoveChannelFailedDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, global::Raven.Net.ErrorCode.ChatMoveChannelResult result);
		public delegate bool ResponseMoveChannelFailed_LoginDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, global::Raven.Net.ErrorCode.ChatMoveChannelResult_Login result);
		public delegate bool ResponseMoveChannelsSuccessDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, uint channelNumber);
		public delegate bool ResponseMoveChannelsSuccess_LoginDelegate(global::Nettention.Proud.HostID remote, global::Nettention.Proud.RmiContext rmiContext, uint channelNumber);
	}
}
