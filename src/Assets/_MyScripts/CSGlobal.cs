/*
 * A shared static list of GooglePurchase objects, null until assigned.
 */
using System.Collections.Generic;

public static class CSGlobal
{
	public static List<GooglePurchase> google_purchases;
}
