// Stand-in for the app store's billing service. Nothing is sold here: every purchase answers
// unpaid, unless a test's own call has set it to answer paid.
using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Game.Tests")]

public static class Billing {
	internal static bool answerPaid;

	public static void Purchase (string sku, Action<string, bool> answered) {
		answered(sku, answerPaid);
	}
}
