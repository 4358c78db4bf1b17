// The start: does the engine host's part. Loads the first scene, then reads one command a line.
using System;

public static class Program
{
	public static void Main()
	{
		Session session = new Session();
		Console.Write(session.Output());
		string line;
		while (!session.Quit && (line = Console.ReadLine()) != null)
		{
			Console.Write(session.Execute(line));
		}
	}
}
