namespace OnePF
{
	/// <summary>
	/// A purchase handed to IOpenIAB.consumeProduct.
	/// </summary>
	public class Purchase
	{
	}
}
