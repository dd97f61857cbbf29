using Galtarix.PRINOLOR.ImportConnector.Messages;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class MessageTests
{
	[Fact]
	public void Status_RejectWritesTheReceptionError_DelayWithoutRetriesRejects()
	{
		string errorField = TestEnvironment.Brand.MESSAGE_MESSAGE_FIELD_RECEPTION_ERRORIMPORTING;
		Message message = new Message();
		Assert.Equal(eMessageStatus.New, message.ConfirmStatus);

		message.SetMessageStatus(eMessageStatus.DoReject, "no destination");
		Assert.Equal(eMessageStatus.DoReject, message.ConfirmStatus);
		Assert.Equal("no destination", message.Fields[errorField]);

		message.SetDelayed("busy", eBreakCodes.ENGINE_BUSY);
		Assert.Equal(eMessageStatus.DoDelay, message.ConfirmStatus);
		Assert.Equal((int)eBreakCodes.ENGINE_BUSY, message.DelayBreakCode);

		message.retries = 0;
		message.SetDelayed("busy", eBreakCodes.ENGINE_BUSY);
		Assert.Equal(eMessageStatus.DoReject, message.ConfirmStatus);
		Assert.Equal("busy", message.Fields[errorField]);
	}

	[Fact]
	public void ResolveValue_ReadsPrefixedFieldsOnly()
	{
		string prefix = TestEnvironment.Brand.GetConnectorMappingPrefix();
		Message message = new Message();
		message.Fields.Add("Subject", "Order 4711");
		message.Fields.Add("Empty", null);

		Assert.Equal("Order 4711", message.ResolveValue(prefix + "Subject}", prefix));
		Assert.Equal("", message.ResolveValue(prefix + "Empty}", prefix));
		Assert.Equal("", message.ResolveValue(prefix + "Unknown}", prefix));
		Assert.Equal("constant", message.ResolveValue("constant", prefix));
	}

	[Fact]
	public void CurrentTransferId_PrefersASafeSourceTransferId()
	{
		Message message = new Message { TransferID = "T1" };
		Assert.Equal("T1", message.GetCurrentTransferID());

		message.SourceTransferID = "mail/box:7";
		string id = message.GetCurrentTransferID();
		Assert.StartsWith("mail-", id);
		Assert.Equal(5 + 32, id.Length);
	}
}
