using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Host {

	// Starts from no saved preferences, then runs the host's commands and returns what they printed.
	public static string Fresh (params string[] commands) {
		PlayerPrefs.DeleteAll ();
		return Run (commands);
	}

	public static string Run (params string[] commands) {
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			foreach (string command in commands) {
				Program.Execute (command);
			}
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
