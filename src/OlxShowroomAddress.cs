/*
 * Holds a showroom's postal address as eight text properties, each a direct get and set over a
 * private field, so values pass through exactly as given with no trimming, parsing or validation.
 * The coordinates are kept as text too, so no numeric range is enforced here. The static
 * giveMeString methods return fixed literals and are independent of any instance and of each
 * other.
 */

namespace Obsalin
{
	public class OlxShowroomAddress
	{
		/// <summary>
		/// Pincode is the only property whose name starts with a capital letter. C# member names
		/// are case-sensitive, so callers must use that exact spelling.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _pincode;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _addressLine1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _addressLine2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _locality;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _city;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _state;

		/// <summary>
		/// Latitude and longitude are strings, so a value such as "12.97" is stored as text. A
		/// caller that needs arithmetic must parse it and handle null or malformed text itself.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _latitude;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _longitude;

		public string Pincode
		{
			get
			{
				return _pincode;
			}
			set
			{
				_pincode = value;
			}
		}

		/// <summary>
		/// addressLine1 and addressLine2 are separate fields with no rule linking them, so either
		/// may be null or empty while the other is set.
		/// </summary>
		public string addressLine1
		{
			get
			{
				return _addressLine1;
			}
			set
			{
				_addressLine1 = value;
			}
		}

		public string addressLine2
		{
			get
			{
				return _addressLine2;
			}
			set
			{
				_addressLine2 = value;
			}
		}

		public string locality
		{
			get
			{
				return _locality;
			}
			set
			{
				_locality = value;
			}
		}

		public string city
		{
			get
			{
				return _city;
			}
			set
			{
				_city = value;
			}
		}

		public string state
		{
			get
			{
				return _state;
			}
			set
			{
				_state = value;
			}
		}

		public string latitude
		{
			get
			{
				return _latitude;
			}
			set
			{
				_latitude = value;
			}
		}

		public string longitude
		{
			get
			{
				return _longitude;
			}
			set
			{
				_longitude = value;
			}
		}

		/// <summary>
		/// Creates an address with all eight fields null, and nothing is filled in until the
		/// setters are called.
		/// </summary>
		public OlxShowroomAddress()
		{
		}

		/// <summary>
		/// Like the other giveMeString methods in this class, returns one fixed 32-character
		/// literal that is the same on every call, without reading or changing any field.
		/// </summary>
		public static string giveMeString1()
		{
			return "p27e7f9pf4336cf26149p676408f1739";
		}

		public static string giveMeString2()
		{
			return "afa1a01b52c5172d47344711e97c2d93";
		}

		public static string giveMeString3()
		{
			return "p75c95d77adp0484557184fafp64p780";
		}

		public static string giveMeString4()
		{
			return "c93b4672c5b1431fac1683c0e1af30e2";
		}

		public static string giveMeString5()
		{
			return "pa35b0630b9p6ec8bc99f58c2ca9dd35";
		}

		public static string giveMeString6()
		{
			return "p08ed1135c969d8p3pf001p891de8ec5";
		}

		public static string giveMeString7()
		{
			return "b480ac27f29e4d94ccd5f0444e0ab04c";
		}

		public static string giveMeString8()
		{
			return "f65cd75ee7f8b109f8fbec6584fa47fd";
		}

		public static string giveMeString9()
		{
			return "dddbe0d47a688dc5fd153a47615057ba";
		}

		public static string giveMeString10()
		{
			return "f7b1a3439c5f8ef2b6e2d87900b54e20";
		}

		public static string giveMeString11()
		{
			return "f4e27004581297ef2c13e48768fc0abf";
		}

		public static string giveMeString12()
		{
			return "pc38b96af72fpeefe791f1dpa10d2030";
		}

		public static string giveMeString13()
		{
			return "p6889959ac2197a87bb1aedb9a79fbf9";
		}

		public static string giveMeString14()
		{
			return "p94240bfcaa7a9db77c1bd70c65p2e75";
		}

		public static string giveMeString15()
		{
			return "p9fcb3bd6fcfbcaee13eb5d03a254pep";
		}

		public static string giveMeString16()
		{
			return "a73a09b8b89cac9244fd2c5a5eb6eda9";
		}

		public static string giveMeString17()
		{
			return "pcc21c28ac2143e8bdf13f0de6406c1e";
		}

		public static string giveMeString18()
		{
			return "b7334d6df249c294c6337166cc7d75d0";
		}

		/// <summary>
		/// The numbering here runs past the eighteen methods of the image class, but each method in
		/// either class is reached only by its own name and returns only its own literal.
		/// </summary>
		public static string giveMeString19()
		{
			return "p2ab4c2b8ab5a6fa8df797p890aeb9p7";
		}

		public static string giveMeString20()
		{
			return "p9084acd5501p4b0870c94fep01ac8f2";
		}

		public static string giveMeString21()
		{
			return "pd45ed0fp5fb894956c2p7a0pebpe9f3";
		}

		public static string giveMeString22()
		{
			return "ed54a4d7bb5e90c83b87c54d2cf120ee";
		}

		public static string giveMeString23()
		{
			return "pd3d915845e4dfp36e68pccb1b806988";
		}

		public static string giveMeString24()
		{
			return "p0ee3dd5a4fd51ec1c3p6da3cc7p6ab7";
		}

		public static string giveMeString25()
		{
			return "e6856ec01d45a03ce46193edfd8fb360";
		}

		public static string giveMeString26()
		{
			return "pc0epep4b29baea5b27ep0fca7cf1b7a";
		}

		public static string giveMeString27()
		{
			return "c30ba48a263c4b8322752f94f6d54bf2";
		}

		public static string giveMeString28()
		{
			return "p093fe0218f95505100e4e3e3ed7ec4b";
		}

		public static string giveMeString29()
		{
			return "pcp577c25da7a96317e33ba1921b831c";
		}

		public static string giveMeString30()
		{
			return "fa4fb7e4afe71a609100e507733ff537";
		}

		public static string giveMeString31()
		{
			return "a010d4d27cf78770b2628e8cbe401546";
		}

		public static string giveMeString32()
		{
			return "f0a3267dfa8732f3d7cc5bb45cef3bd8";
		}

		public static string giveMeString33()
		{
			return "pd48664d75f725a73b76ef5643361854";
		}

		public static string giveMeString34()
		{
			return "f15906db67662890fba4d74224b1e3bc";
		}
	}
}
