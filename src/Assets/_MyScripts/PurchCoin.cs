/// <summary>
/// Four purchase choices, cast from shop button indexes 0 to 3.
/// </summary>
public enum PurchCoin
{
	One,
	Two,
	Three,
	Four
}
