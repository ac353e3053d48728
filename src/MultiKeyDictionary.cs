/*
 * A two-level map from a first key to an inner dictionary of second keys and values, where reading
 * a first key creates its inner dictionary when missing.
 */
using System.Collections.Generic;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{

	public Dictionary<T2, T3> this[T1 key]
	{
		get 
		{
			// Reading an unknown key adds an empty inner dictionary, so a lookup alone changes
			// Count and Keys.
			if (!ContainsKey (key)) 
				Add (key, new Dictionary<T2, T3> ());

			Dictionary<T2, T3> value;
			return TryGetValue (key, out value) ? value : null;
		}
	}

	public bool ContainsKey(T1 key1, T2 key2)
	{
		Dictionary<T2, T3> level2Dict;
		// TryGetValue is used instead of the indexer so that this check never adds entries.
		this.TryGetValue (key1, out level2Dict);
		if (level2Dict == null)
			return false; // Unknown key1
		return level2Dict.ContainsKey (key2);
	}

}
