// Stand-in for the PACTware frame's kernel and error handler, as the PWUpdateManager add-in reaches them.
// Not PACTware's code.
using System;
using System.Threading.Tasks;
using PWID.Interfaces;

namespace PACTware
{
	public class clsKernel : IPACTwareUIKernel, IPACTwareKernel
	{
		public clsKernel(IPACTwareUpdateManager updatemanager)
		{
			UpdateManager = updatemanager;
		}

		public IPACTwareKernel PACTwareKernel { get { return this; } }
		public IPACTwareUpdateManager UpdateManager { get; }
		public clsErrorHandler ErrorHandler { get; } = new clsErrorHandler();
		IPACTwareErrorHandler IPACTwareKernel.ErrorHandler { get { return ErrorHandler; } }
	}

	/// <summary>Prints each message on the console and hands it to the frame's window.</summary>
	public class clsErrorHandler : IPACTwareErrorHandler
	{
		public event Action<string> MessageAdded;

		public IAsyncResult BeginAdd(string id, object source, string message, AsyncCallback callback, object state)
		{
			Console.WriteLine("PACTware error " + id + ": " + message);
			MessageAdded?.Invoke(message);
			Task<bool> done = Task.FromResult(true);
			callback?.Invoke(done);
			return done;
		}
	}
}
