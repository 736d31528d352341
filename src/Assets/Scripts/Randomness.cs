/*
 * Shuffles a dictionary's keys with a Fisher–Yates pass, then fills a new dictionary in that order
 * with the same values, leaving the input unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

public static class Randomness
{
	// Same pairs, in random order
	public static Dictionary<string, string> ShuffleStringsDictionary(Dictionary<string, string> dictionary)
	{
		List<string> keys = new List<string>(dictionary.Keys);
		for (int i = keys.Count - 1; i > 0; i--)
		{
			// The integer Random.Range excludes its maximum, so j runs over 0 to i inclusive.
			int j = Random.Range(0, i + 1);
			string temp = keys[i];
			keys[i] = keys[j];
			keys[j] = temp;
		}

		Dictionary<string, string> shuffled = new Dictionary<string, string>(dictionary.Count);
		for (int i = 0; i < keys.Count; i++)
		{
			shuffled.Add(keys[i], dictionary[keys[i]]);
		}
		return shuffled;
	}
}
