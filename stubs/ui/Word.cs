// Stand-in for the Word automation interop (namespace Word, the Word 2000-2003 _Application
// calls the console makes for spell checking). Word is not available here: the checks hand on to
// WeCantSpell.Hunspell (NuGet) with Debian's hunspell-en-us dictionary under /usr/share/hunspell.
using System;
using System.Collections;
using System.Runtime.InteropServices;
using WeCantSpell.Hunspell;

namespace Word
{
	public enum WdSaveOptions
	{
		wdPromptToSaveChanges = -2,
		wdSaveChanges = -1,
		wdDoNotSaveChanges = 0
	}

	public interface Application
	{
		Documents Documents { get; }
		void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
		bool CheckSpelling(string word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary, ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10);
		IEnumerable GetSpellingSuggestions(string word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary, ref object SuggestionMode, ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10);
	}

	public class Documents
	{
		public int Count;

		/// <summary>Word needs an open document before it checks spelling; here it is only counted.</summary>
		public virtual void Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
		{
			Count++;
		}
	}

	public class SpellingSuggestion
	{
		private string name;

		public SpellingSuggestion(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}

	public class ApplicationClass : Application
	{
		public static string dictionary = "/usr/share/hunspell/en_US";
		private WordList words;
		private Documents documents = new Documents();

		/// <summary>
		/// Loads the dictionary. Without it the error is the one Word gives when it is not installed
		/// (class not registered), which the console shows as a warning.
		/// </summary>
		public ApplicationClass()
		{
			try
			{
				words = WordList.CreateFromFiles(dictionary + ".dic", dictionary + ".aff");
			}
			catch (Exception e)
			{
				throw new COMException(e.Message, -2147221164);
			}
		}

		public virtual Documents Documents
		{
			get { return documents; }
		}

		public virtual void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			words = null;
			documents.Count = 0;
		}

		/// <summary>
		/// As Word, punctuation around the word is not part of it, an empty word is right, and a word
		/// without lower-case letters is right when IgnoreUppercase is true.
		/// </summary>
		public virtual bool CheckSpelling(string word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary, ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10)
		{
			string w = trim(word);
			if (w.Length == 0)
				return true;
			if (IgnoreUppercase is bool && (bool)IgnoreUppercase && w.ToUpper() == w)
				return true;
			return words.Check(w);
		}

		/// <summary>A word spelt right has no suggestions, as in Word.</summary>
		public virtual IEnumerable GetSpellingSuggestions(string word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary, ref object SuggestionMode, ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10)
		{
			ArrayList list = new ArrayList();
			string w = trim(word);
			if (w.Length == 0 || words.Check(w))
				return list;
			foreach (string s in words.Suggest(w))
				list.Add(new SpellingSuggestion(s));
			return list;
		}

		private static string trim(string word)
		{
			int start = 0, end = word.Length;
			while (start < end && (Char.IsPunctuation(word[start]) || Char.IsWhiteSpace(word[start])))
				start++;
			while (end > start && (Char.IsPunctuation(word[end - 1]) || Char.IsWhiteSpace(word[end - 1])))
				end--;
			return word.Substring(start, end - start);
		}
	}
}
