using System.Collections.Generic;
using Microsoft.Win32;

namespace IXTENOR
{
	/// <summary>
	/// Recent choices, newest first and without repeats, kept under their name in the current
	/// user's Software\IXTENOR key so that they survive a restart.
	/// </summary>
	public class RecentChoice
	{
		public const string RegistryKey = @"Software\IXTENOR";

		private readonly string name;

		private readonly int maxCount;

		private readonly List<string> choices = new List<string>();

		public RecentChoice(string name, int maxCount)
		{
			this.name = name;
			this.maxCount = maxCount;
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKey))
			{
				string[] stored = key == null ? null : key.GetValue(name) as string[];
				if (stored != null)
				{
					choices.AddRange(stored);
				}
			}
		}

		/// <summary>
		/// Records choice as the newest.
		/// </summary>
		public void Choice(string choice)
		{
			choices.Remove(choice);
			choices.Insert(0, choice);
			if (choices.Count > maxCount)
			{
				choices.RemoveRange(maxCount, choices.Count - maxCount);
			}
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKey))
			{
				key.SetValue(name, choices.ToArray(), RegistryValueKind.MultiString);
			}
		}

		public string[] GetChoices()
		{
			return choices.ToArray();
		}
	}
}
