/*
 * Gender label strings plus the icon name for each gender that has one; Secret has no ImgPath
 * entry, so lookups need TryGetValue.
 */
using System.Collections.Generic;

namespace Mass
{
	public class Gender
	{
		public static string Male;
		public static string Female;
		public static string Secret;
		public static Dictionary<string, string> ImgPath;

		static Gender()
		{
			Male = "Male";
			Female = "Female";
			Secret = "Secret";
			ImgPath = new Dictionary<string, string>
			{
				{ Male, "ico_boy" },
				{ Female, "ico_girl" }
			};
		}
	};
}
