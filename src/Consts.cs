namespace PWUpdateManager
{
	/// <summary>
	/// Shared identifier and registry key name, kept as compile-time constants.
	/// </summary>
	class Consts
	{
		/// <summary>
		/// Addin-GUID
		/// </summary>
		public const string CADDIN_ID = "{844C0D35-2232-4661-8AC1-6B03A5965A12}";

		/// <summary>
		/// Name of registry subdirectory for settings storage.
		/// </summary>
		public const string CREG_SETTINGS = "Settings";

	}
}
