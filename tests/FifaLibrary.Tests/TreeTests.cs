/*
 * Tests build a small World, Confederation and Nation tree with a Trophy at each level, then check
 * Renumber and the compobj, settings and weather output. The Lines helper runs a save method
 * against an in-memory writer and returns the written lines. The starting ids are descending, from
 * 60 to 10, so a depth-first renumbering is plain to see.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace FifaLibrary.Tests
{
	public class TreeTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so every test starts from this tree with its
		/// constructor ids.
		/// </summary>
		World m_World;
		Trophy m_WorldTrophy;
		Confederation m_Confederation;
		Trophy m_ConfederationTrophy;
		Nation m_Nation;
		Trophy m_NationTrophy;

		// a world, a confederation and a nation, with a trophy at every level
		public TreeTests()
		{
			m_World = new World(60, "WORLD", "Earth");
			m_WorldTrophy = new Trophy(50, "TROPHY", "World Cup", 0);
			m_WorldTrophy.Parent = m_World;
			m_World.Trophies.Add(m_WorldTrophy);
			m_Confederation = new Confederation(40, "CONFED", "Europe", 0);
			m_Confederation.World = m_World;
			m_World.Confederations.Add(m_Confederation);
			m_ConfederationTrophy = new Trophy(30, "TROPHY", "Euro", 0);
			m_ConfederationTrophy.Parent = m_Confederation;
			m_Confederation.Trophies.Add(m_ConfederationTrophy);
			m_Nation = new Nation(20, "NATION", "England", 0);
			m_Nation.Confederation = m_Confederation;
			m_Confederation.Nations.Add(m_Nation);
			// Each Parent setter copies the parent's id at that moment, which is 60, 40 or 20
			// here.
			m_NationTrophy = new Trophy(10, "TROPHY", "League", 0);
			m_NationTrophy.Parent = m_Nation;
			m_Nation.Trophies.Add(m_NationTrophy);
		}

		// the lines that a save method writes
		static string[] Lines(Func<StreamWriter, bool> save)
		{
			MemoryStream stream = new MemoryStream();
			// StreamWriter on a stream writes UTF-8 with no byte-order mark, which matches the
			// decoding below.
			StreamWriter w = new StreamWriter(stream);
			Assert.True(save(w));
			// Without Flush, buffered text would not reach the MemoryStream yet.
			w.Flush();
			// Every line ends with NewLine, so Split leaves an empty last element that [..^1]
			// drops. If nothing was written, the result is an empty array.
			return Encoding.UTF8.GetString(stream.ToArray()).Split(w.NewLine)[..^1];
		}

		[Fact]
		public void RenumberGivesIdsDepthFirst()
		{
			// Six objects take ids 1 to 6, and the returned 7 is the next free id.
			Assert.Equal(7, m_World.Renumber(1));
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new[] { m_World.Id, m_WorldTrophy.Id,
				m_Confederation.Id, m_ConfederationTrophy.Id, m_Nation.Id, m_NationTrophy.Id });
		}

		[Fact]
		public void CompobjAfterRenumberCarriesLevelsAndNewParentIds()
		{
			m_World.Renumber(1);
			// Each last field is the parent's id after renumbering: "World Cup" shows 1, not the
			// 60 its Parent setter saw. The world itself writes -1.
			Assert.Equal(new[] {
				"1,0,WORLD,Earth,-1",
				"2,3,TROPHY,World Cup,1",
				"3,1,CONFED,Europe,1",
				"4,3,TROPHY,Euro,3",
				"5,2,NATION,England,3",
				"6,3,TROPHY,League,5" }, Lines(m_World.SaveToCompobj));
		}

		[Fact]
		public void WorldSaveCompobjWritesTheSameLineAsSaveToCompobj()
		{
			World world = new World(1, "WORLD", "Earth");
			Assert.Equal(Lines(world.SaveToCompobj)[0], Lines(world.SaveCompobj)[0]);
		}

		[Fact]
		public void WorldSettingsWriteEveryKeyAndRepeatedKeysInOrder()
		{
			m_World.SetProperty("comp_type", "LEAGUE");
			m_World.SetProperty("rule_numsubsbench", "7");
			m_World.SetProperty("standings_sort", "POINTS");
			m_World.SetProperty("standings_sort", "GOALDIFF");
			m_World.SetProperty("no_such_key", "1");
			// There is no Renumber here, so every line starts with the world's constructor id, 60.
			string[] lines = Lines(m_World.SaveToSettings);

			// 32 single keys and the two standings_sort values
			Assert.Equal(34, lines.Length);
			Assert.Equal("60,comp_type,LEAGUE", lines[0]);
			// The world writes keys it has no value for, as an empty field.
			Assert.Equal("60,rule_bookings,", lines[1]);
			Assert.Contains("60,rule_numsubsbench,7", lines);
			int sort = Array.IndexOf(lines, "60,standings_sort,POINTS");
			// The two standings_sort values follow each other in the order they were set.
			Assert.Equal("60,standings_sort,GOALDIFF", lines[sort + 1]);
			Assert.DoesNotContain(lines, line => line.Contains("no_such_key"));
		}

		[Fact]
		public void ConfederationSettingsLeaveOutAnImportanceOfZero()
		{
			m_Confederation.SetProperty("schedule_seasonstartmonth", "8");
			m_Confederation.SetProperty("match_matchimportance", "20");
			Assert.Equal(new[] { "40,schedule_seasonstartmonth,8", "40,match_matchimportance,20" },
				Lines(m_Confederation.SaveToSettings));
			// A match_matchimportance of "0" drops that line entirely.
			m_Confederation.SetProperty("match_matchimportance", "0");
			Assert.Equal(new[] { "40,schedule_seasonstartmonth,8" }, Lines(m_Confederation.SaveToSettings));
		}

		[Fact]
		public void NationSettingsLeaveOutUnsetKeys()
		{
			m_Nation.SetProperty("nation_id", "14");
			m_Nation.SetProperty("rule_suspension", "7");
			m_Nation.SetProperty("standings_sort", "POINTS");
			// Unlike the world, the nation writes only the keys that were set.
			Assert.Equal(new[] { "20,nation_id,14", "20,rule_suspension,7", "20,standings_sort,POINTS" },
				Lines(m_Nation.SaveToSettings));
		}

		[Fact]
		public void WeatherWritesMonthsOneToTwelve()
		{
			m_Nation.DryProb[0] = 10;
			m_Nation.RainProb[0] = 20;
			m_Nation.SnowProb[0] = 30;
			m_Nation.OvercastProb[0] = 40;
			m_Nation.SunsetTime[0] = 50;
			m_Nation.DarkTime[11] = 60;
			string[] lines = Lines(m_Nation.SaveToWeather);
			Assert.Equal(12, lines.Length);
			// Array index 0 is month 1. The fields are dry, rain, snow, overcast, sunset time and
			// dark time.
			Assert.Equal("20,1,10,20,30,40,50,0", lines[0]);
			Assert.Equal("20,12,0,0,0,0,0,60", lines[11]);

			// s_DefaultRainProb is static, so this value stays set for the rest of the process.
			Nation.s_DefaultRainProb[11] = 5;
			lines = Lines(Nation.SaveDefaultToWeather);
			Assert.Equal(12, lines.Length);
			// The default rows use 0 in place of a nation id.
			Assert.Equal("0,1,0,0,0,0,0,0", lines[0]);
			Assert.Equal("0,12,0,5,0,0,0,0", lines[11]);
		}

		[Fact]
		public void SavesToANullWriterReturnFalse()
		{
			Assert.False(m_World.SaveToCompobj(null));
			Assert.False(m_World.SaveToSettings(null));
			Assert.False(m_Confederation.SaveToCompobj(null));
			Assert.False(m_Confederation.SaveToSettings(null));
			Assert.False(m_Nation.SaveToCompobj(null));
			Assert.False(m_Nation.SaveToSettings(null));
			Assert.False(m_Nation.SaveToWeather(null));
			Assert.False(Nation.SaveDefaultToWeather(null));
			Assert.False(m_NationTrophy.SaveToCompobj(null));
		}
	}
}
