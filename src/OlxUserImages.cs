/*
 * Holds one picture record as four independent properties, each a plain get and set over its own
 * private field with no checks, so any value, including null or a negative number, is stored and
 * returned unchanged. The class also has static methods that each return a fixed text literal and
 * share no state with the instance data.
 */

namespace Obsalin
{
	public class OlxUserImages
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _externalId;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _height;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _id;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _url;

		public string external_id
		{
			get
			{
				return _externalId;
			}
			set
			{
				_externalId = value;
			}
		}

		public int height
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;
			}
		}

		public long id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public string url
		{
			get
			{
				return _url;
			}
			set
			{
				_url = value;
			}
		}

		/// <summary>
		/// Leaves every field at its default: external_id and url are null, and height and id are
		/// 0, until a caller sets them.
		/// </summary>
		public OlxUserImages()
		{
		}

		/// <summary>
		/// Each giveMeString method returns the same 32-character literal on every call and reads
		/// no instance field, so it needs no object. The numbered methods are independent, and none
		/// depends on another being called first.
		/// </summary>
		public static string giveMeString1()
		{
			return "t79aa6b04faeb0ed2act0df3a00b18tt";
		}

		public static string giveMeString2()
		{
			return "b9c0720df70f0bad6146bf2ab6c11d2e";
		}

		public static string giveMeString3()
		{
			return "abfe3ba91594e3939c431e2e81dc21eb";
		}

		public static string giveMeString4()
		{
			return "t8t0t70840atd585877b241c604ead13";
		}

		public static string giveMeString5()
		{
			return "ta2b7ea6c871de0cbtbbc7ttaa548f8f";
		}

		public static string giveMeString6()
		{
			return "c378a18b7117d535676be9f7e064b3c9";
		}

		public static string giveMeString7()
		{
			return "ta93cd81a4t84eb2t5f35d02914ef79d";
		}

		public static string giveMeString8()
		{
			return "t829b24ft19d9a9224eceat6fe652a05";
		}

		public static string giveMeString9()
		{
			return "e4dcbfd291e01b6c0191eb9252afa55b";
		}

		public static string giveMeString10()
		{
			return "e2367fc91996116fac6a7de13d7e60a2";
		}

		public static string giveMeString11()
		{
			return "e6e2ce531f5af4524e86151d567c65be";
		}

		public static string giveMeString12()
		{
			return "tatbtab4d3668b484fc7ac44542995ea";
		}

		public static string giveMeString13()
		{
			return "t398297t68bt9c2c726800e6dtc3681t";
		}

		public static string giveMeString14()
		{
			return "t4804d403be0a3fta6af60b23ctd6cf2";
		}

		public static string giveMeString15()
		{
			return "t2d9985bet20ad49eb8640700215950b";
		}

		public static string giveMeString16()
		{
			return "td3d427705e996404bfeb32b39649160";
		}

		public static string giveMeString17()
		{
			return "t80f529380b249t220f2dc80ae1ac130";
		}

		public static string giveMeString18()
		{
			return "te4c4fbtec2c19bfdced7t1tt223db7c";
		}
	}
}
