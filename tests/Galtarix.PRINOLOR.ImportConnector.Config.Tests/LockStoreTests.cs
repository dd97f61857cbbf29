using System;
using System.IO;
using System.Text;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class LockStoreTests : IDisposable
{
	private readonly string _store = Path.Combine(TestEnvironment.Root, "locks_" + Guid.NewGuid().ToString("N"));
	private readonly Message _message = new Message { TransferID = Guid.NewGuid().ToString("N"), Correlation = Encoding.UTF8.GetBytes("corr") };

	public void Dispose() => Directory.Delete(_store, true);

	private string LockFile => Path.Combine(_store, _message.TransferID);

	[Fact]
	public void Lock_StatusUpdate_IsReadBackByAnotherOwner()
	{
		// The connector's store of connection 41, as the factory makes it for an enabled lock store.
		ConfigInfo config = new ConfigInfo { LockStoreEnabled = true, LockStorePath = _store };
		LockStoreFactory.SetConfig(config);
		ILockStore store = LockStoreFactory.GetLockStore(41);

		Assert.True(store.LockMessage(_message));
		Assert.True(File.Exists(LockFile));
		Assert.False(store.ShouldTryConfirm(_message.TransferID));

		store.UpdateMessageStatus(_message.TransferID, MessageLockStatus.MessageValidated, 7);
		Assert.True(store.ShouldTryConfirm(_message.TransferID));
		Assert.True(store.FreeMessage(_message.TransferID));

		ILockStore other = new FileShareLockStore(42, _store);
		Assert.True(other.LockMessage(_message.TransferID));
		MessageInfoEx info = other.GetMessageInfo(_message.TransferID);
		Assert.Equal((int)MessageLockStatus.MessageValidated, info.LockStatus);
		Assert.Equal(7, info.DestinationId);
		Assert.Equal(41, info.ConnectionId);
		Assert.Equal("corr", Encoding.UTF8.GetString(Convert.FromBase64String(info.Correlation)));
		Assert.True(other.DeleteLock(_message.TransferID));
		Assert.False(File.Exists(LockFile));
	}

	[Fact]
	public void Lock_HeldByOneOwner_IsRefusedToAnother()
	{
		ILockStore first = new FileShareLockStore(1, _store);
		ILockStore second = new FileShareLockStore(2, _store);
		Assert.True(first.LockMessage(_message));
		Assert.False(second.LockMessage(_message.TransferID));
		first.FreeMessage(_message.TransferID);
		Assert.True(second.LockMessage(_message.TransferID));
	}

	[Fact]
	public void Lock_RecordAge_AndBadDateMarksTheLockInvalid()
	{
		DateTime twoHoursAgo = DateTime.UtcNow.AddHours(-2);
		MessageInfoEx record = new MessageInfoEx(3, _message.TransferID, "", "", (int)MessageLockStatus.OK);
		record.LastModified = twoHoursAgo.ToString("yyyyMMddHHmmss");
		Assert.True(record.IsValidDate());
		Assert.InRange(record.LastModifiedTime, twoHoursAgo.ToLocalTime().AddSeconds(-1), twoHoursAgo.ToLocalTime());

		Directory.CreateDirectory(_store);
		record.LastModified = "not a date";
		File.WriteAllText(LockFile, (string)new Serializer().Serialize(record, typeof(MessageInfoEx)));
		ILockStore store = new FileShareLockStore(3, _store);
		Assert.False(store.LockMessage(_message.TransferID));
		Assert.True(File.Exists(LockFile + ".invalid"));
		Assert.False(store.LockMessage(_message));
	}
}
