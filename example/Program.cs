// Plays the game: reads events from standard input, one a line, and prints the scene's state after each.
using System;

Scene scene = new Scene();
Console.WriteLine( scene.State() );
string line;
while ( ( line = Console.ReadLine() ) != null ) {
	if ( line.Trim() == "" ) continue;
	Console.WriteLine( "> " + line );
	scene.Play( line );
	Console.WriteLine( scene.State() );
}
