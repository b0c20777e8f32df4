/*
 * Holds settings for phone formatting and filtering, credentials, URL filters, a flag for saving
 * only entries with a phone, and three Min/Max interval pairs; the constructor gives every
 * property a starting value.
 */
namespace Obsalin
{
	public class AppSettings
	{
		public string PhoneFormat { get; set; }
		public string FilterPhoneInitial { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public bool IsSaveOnlyHasPhone { get; set; }

		public int IntervalListMin { get; set; }
		public int IntervalListMax { get; set; }
		public int IntervalNextPageMin { get; set; }
		public int IntervalNextPageMax { get; set; }
		public int IntervalDetailMin { get; set; }
		public int IntervalDetailMax { get; set; }

		public string FilterUrls { get; set; }

		public AppSettings()
		{
			Username = ""; Password = "";
			// Text defaults for the phone format, the initial phone filter and the URL filter come
			// from Module1.SERT calls with fixed arguments, not literals.
			PhoneFormat = global::Module1.SERT("⚉⚮⚤⚯⚮⚥⚳⚩⚡⛠⛨⛫⛶⛲⛩", 739190464);
			FilterPhoneInitial = global::Module1.SERT("릈", 150059440);
			IsSaveOnlyHasPhone = false;

			IntervalListMin = 1; IntervalListMax = 5;
			IntervalNextPageMin = 1; IntervalNextPageMax = 5;
			IntervalDetailMin = 1; IntervalDetailMax = 5;

			FilterUrls = global::Module1.SERT("", 378206740);
		}
	}
}
