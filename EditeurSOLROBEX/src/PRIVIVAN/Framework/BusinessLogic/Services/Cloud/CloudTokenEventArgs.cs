using System;

namespace PRIVIVAN.Framework.BusinessLogic.Services.Cloud
{
	/// <summary>
	/// Parameters to ask the connect token.
	/// </summary>
	public class CloudTokenEventArgs : EventArgs
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public CloudTokenEventArgs(CloudRealm realm, bool interactive)
		{
			// When interactive is false, the handler must supply Token without asking the user for
			// a password.
			Interactive = interactive;
			Realm = realm;
		}

		/// <summary>
		/// Indicate is it is allowed to ask the user for its password.
		/// </summary>
		public bool Interactive { get; private set; }

		/// <summary>
		/// The token we are looking for any realm.
		/// </summary>
		public string Token { get; set; }

		/// <summary>
		/// The current connection realm if interactive.
		/// </summary>
		public CloudRealm Realm { get; private set; }
	}
}
