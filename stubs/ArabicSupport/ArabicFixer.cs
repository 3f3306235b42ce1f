// Stand-in for the ArabicSupport plug-in, outside code that no registry serves: a small working
// replacement. It gives each Arabic letter its connected presentation form and reverses the text,
// so a left-to-right renderer shows it right to left.
using System;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// How many forms each letter of U+0621..U+063A and U+0641..U+064A has in U+FE80..U+FEF4, in
		// order: 1 (hamza, joins nothing), 2 (isolated, final) or 4 (isolated, final, initial, medial).
		const string FormsLow = "12222424244444222244444444", FormsHigh = "4444444224";

		static int Forms(char c)
		{
			if (c >= '\u0621' && c <= '\u063A')
				return FormsLow[c - 0x0621] - '0';
			if (c >= '\u0641' && c <= '\u064A')
				return FormsHigh[c - 0x0641] - '0';
			return 0;
		}

		static int FirstForm(char c)
		{
			int code = 0xFE80;
			for (char l = '\u0621'; l < c; l++)
			{
				code += Forms(l);
			}
			return code;
		}

		public static string Fix(string text)
		{
			StringBuilder shaped = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (Forms(c) == 0)
				{
					shaped.Append(c);
					continue;
				}
				bool joinsPrev = Forms(c) > 1 && i > 0 && Forms(text[i - 1]) == 4;
				bool joinsNext = Forms(c) == 4 && i + 1 < text.Length && Forms(text[i + 1]) > 1;
				int form = joinsPrev && joinsNext ? 3 : joinsNext ? 2 : joinsPrev ? 1 : 0;
				shaped.Append((char)(FirstForm(c) + form));
			}
			char[] chars = shaped.ToString().ToCharArray();
			Array.Reverse(chars);
			return new string(chars);
		}
	}
}
