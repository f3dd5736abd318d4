using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the stand-ins afresh and drives the scripts through the example host.</summary>
public abstract class HostTest {
	protected HostTest() => Engine.Reset();

	/// <summary>Runs host commands as typed and returns what they printed.</summary>
	protected static string Run(params string[] commands) {
		var printed = new StringWriter();
		var console = Console.Out;
		Console.SetOut(printed);
		try {
			foreach (var command in commands) Host.Run(command);
		} finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}
}
