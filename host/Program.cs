// The start: the game on the host's scene, one typed command a line on standard input.
using System;

public static class Program {
	public static void Main() {
		Console.Write(Game.Start());
		string line;
		while (!Game.ended && (line = Console.ReadLine()) != null) {
			if (line.Trim().Length > 0) {
				Console.Write(Game.Do(line));
			}
		}
	}
}
