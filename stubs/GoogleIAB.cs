// Stand-in for the Android billing plug-in (GoogleIAB). It prints the product asked for and
// answers unpaid: nothing is ever granted.
using System;

public static class GoogleIAB
{
	public static void purchaseProduct (string sku)
	{
		Console.WriteLine ("[billing] purchase " + sku + ": not paid");
	}
}
