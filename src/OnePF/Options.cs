namespace OnePF
{
	/// <summary>
	/// Settings handed to IOpenIAB.init.
	/// </summary>
	public class Options
	{
	}

	/// <summary>
	/// Choices for how much purchase verification is done.
	/// </summary>
	public enum OptionsVerifyMode
	{
		VERIFY_EVERYTHING,
		VERIFY_SKIP,
		VERIFY_ONLY_KNOWN
	}

	/// <summary>
	/// Choices for how the billing store is picked.
	/// </summary>
	public enum SearchStrategy
	{
		INSTALLER,
		BEST_FIT,
		INSTALLER_THEN_BEST_FIT
	}
}
