using System.IO;

namespace FifaLibrary.Example
{
	/// <summary>
	/// Builds a small tree and writes compobj.txt, settings.txt and weather.txt into the folder
	/// given as the argument.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			// the world and its trophy
			World world = new World(0, "WORLD", "Earth");
			Trophy worldCup = new Trophy(0, "TROPHY", "World Cup", 0);
			worldCup.Parent = world;
			world.Trophies.Add(worldCup);

			// two confederations with a nation each
			Confederation europe = new Confederation(0, "CONFED", "Europe", 0);
			europe.World = world;
			world.Confederations.Add(europe);
			Confederation asia = new Confederation(0, "CONFED", "Asia", 0);
			asia.World = world;
			world.Confederations.Add(asia);
			Nation england = new Nation(0, "NATION", "England", 0);
			england.Confederation = europe;
			europe.Nations.Add(england);
			Nation japan = new Nation(0, "NATION", "Japan", 0);
			japan.Confederation = asia;
			asia.Nations.Add(japan);

			// a trophy in a confederation and in a nation
			Trophy euro = new Trophy(0, "TROPHY", "Euro", 0);
			euro.Parent = europe;
			europe.Trophies.Add(euro);
			Trophy league = new Trophy(0, "TROPHY", "Premier League", 0);
			league.Parent = england;
			england.Trophies.Add(league);

			// a few settings and one nation's weather
			world.SetProperty("standings_pointswin", "3");
			world.SetProperty("standings_sort", "POINTS");
			world.SetProperty("standings_sort", "GOALDIFF");
			europe.SetProperty("match_matchimportance", "20");
			england.SetProperty("schedule_seasonstartmonth", "8");
			england.DryProb[0] = 60;
			england.RainProb[0] = 30;
			england.SnowProb[0] = 10;

			world.Renumber(1);

			// write the three files
			using (StreamWriter w = new StreamWriter(Path.Combine(args[0], "compobj.txt")))
			{
				world.SaveToCompobj(w);
			}

			using (StreamWriter w = new StreamWriter(Path.Combine(args[0], "settings.txt")))
			{
				world.SaveToSettings(w);
				foreach (Confederation confederation in world.Confederations)
				{
					confederation.SaveToSettings(w);
					foreach (Nation nation in confederation.Nations)
					{
						nation.SaveToSettings(w);
					}
				}
			}

			using (StreamWriter w = new StreamWriter(Path.Combine(args[0], "weather.txt")))
			{
				Nation.SaveDefaultToWeather(w);
				england.SaveToWeather(w);
				japan.SaveToWeather(w);
			}
		}
	}
}
