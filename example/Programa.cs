using System;

/// <summary>
/// The example: dotnet run --project example -- [SCENE] [command ...]. With no scene it starts at the
/// first scene, the presentation. After each command it prints what the screen shows.
/// </summary>
public static class Programa
{
	public static int Main(string[] args)
	{
		Anfitrion.Iniciar();
		int i = 0;
		string escena = Escenas.PRIMERA;
		if (args.Length > 0 && !Anfitrion.EsComando(args[0]))
			escena = args[i++];
		if (i == args.Length)
			Anfitrion.Ejecutar(new string[] { "wait", "0" }, 0, escena);
		Console.Write(Anfitrion.Pantalla());
		while (i < args.Length)
		{
			int n;
			try
			{
				n = Anfitrion.Ejecutar(args, i, escena);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("> " + args[i] + ": " + e.Message);
				return 1;
			}
			Console.WriteLine("> " + string.Join(" ", args, i, n));
			Console.Write(Anfitrion.Pantalla());
			i += n;
		}
		return 0;
	}
}
