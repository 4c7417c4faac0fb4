using System;

/// <summary>
/// The example: loads the scene, then plays the touch plugin's part, one command a line from
/// standard input.
/// </summary>
class Program {
	static void Main () {
		Scene scene = new Scene ();
		scene.Start (Console.Out);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (line.Trim ().Length > 0) {
				Console.WriteLine ("> " + line);
				scene.Run (line, Console.Out);
			}
		}
	}
}
