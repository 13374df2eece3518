/*
 * Models one nation in the tree below a confederation: its own trophies, optional settings read as
 * name/value pairs, and twelve months of weather figures. Settings arrive one at a time through
 * SetProperty. Renumber hands out ids depth-first, the nation first and then its trophies. Three
 * writers emit lines for the compobj, weather and settings outputs. Settings that were never read
 * stay at -1 or null and are left out of the settings lines, while the weather writer puts out
 * twelve rows.
 */
using System;
using System.IO;

namespace FifaLibrary
{
	public class Nation : IdObject
	{
		// data
		TrophyList m_Trophies = null;
		/// <summary>
		/// Settings default to -1 or null, which SaveToSettings treats as unset and skips;
		/// rule_suspension is the exception, because the constructor sets it to the nation's own
		/// id, so it is written unless that id is -1.
		/// </summary>
		public int m_nation_id = -1;
		public int m_rule_suspension = -1;
		public string m_schedule_seasonstartmonth = null;
		/// <summary>
		/// Holds up to six standings_sort values in the order they were read; m_N_standings_sort
		/// counts the filled slots, and a seventh value makes SetProperty throw
		/// IndexOutOfRangeException.
		/// </summary>
		public string[] m_standings_sort = new string[6];
		public int m_N_standings_sort;
		public int m_rule_numyellowstored = -1;
		/// <summary>
		/// Starts as the constructor's parameter and is replaced by the confederation's id whenever
		/// Confederation is assigned.
		/// </summary>
		int m_Parameter;
		Confederation m_Confederation = null;
		string m_TypeString;
		string m_Description;
		// weather
		int[] m_DryProb = new int[12];
		/// <summary>
		/// Each weather array holds one value per month, index 0 for month 1; SaveToWeather reads
		/// entries 0 to 11 from each.
		/// </summary>
		int[] m_RainProb = new int[12];
		int[] m_SnowProb = new int[12];
		int[] m_OvercastProb = new int[12];
		int[] m_SunsetTime = new int[12];
		int[] m_DarkTime = new int[12];

		public TrophyList Trophies
		{
			get
			{
				return m_Trophies;
			}
		}

		public int Parameter
		{
			get
			{
				return m_Parameter;
			}
		}

		public Confederation Confederation
		{
			get
			{
				return m_Confederation;
			}

			// The id is read straight away to keep Parameter in step, so assigning null throws
			// NullReferenceException here.
			set
			{
				m_Confederation = value;
				m_Parameter = m_Confederation.Id;
			}
		}

		public int[] DryProb
		{
			get
			{
				return m_DryProb;
			}

			// The array is taken as given, with no length check; SaveToWeather indexes 0 to 11, so
			// an array shorter than twelve makes that method throw.
			set
			{
				m_DryProb = value;
			}
		}

		public int[] RainProb
		{
			get
			{
				return m_RainProb;
			}

			set
			{
				m_RainProb = value;
			}
		}

		public int[] SnowProb
		{
			get
			{
				return m_SnowProb;
			}

			set
			{
				m_SnowProb = value;
			}
		}

		public int[] OvercastProb
		{
			get
			{
				return m_OvercastProb;
			}

			set
			{
				m_OvercastProb = value;
			}
		}

		public int[] SunsetTime
		{
			get
			{
				return m_SunsetTime;
			}

			set
			{
				m_SunsetTime = value;
			}
		}

		public int[] DarkTime
		{
			get
			{
				return m_DarkTime;
			}

			set
			{
				m_DarkTime = value;
			}
		}

		public Nation(int id, string typeString, string description, int parameter)
		{
			// set id number
			Id = id;

			m_Parameter = parameter;

			// save the other data
			m_TypeString = typeString;
			m_Description = description;

			// default values
			m_rule_suspension = Id;

			// create the containers
			m_Trophies = new TrophyList();
		}

		/// <summary>
		/// Names must match exactly and unknown names are ignored. Numeric values go through
		/// Convert.ToInt32, which throws FormatException for text that is not a whole number. Each
		/// standings_sort call appends a value rather than replacing one.
		/// </summary>
		public void SetProperty(string property, string val)
		{
			if (property == "nation_id")
			{
				m_nation_id = Convert.ToInt32(val);
			}
			else if (property == "rule_suspension")
			{
				m_rule_suspension = Convert.ToInt32(val);
			}
			else if (property == "schedule_seasonstartmonth")
			{
				m_schedule_seasonstartmonth = val;
			}
			else if (property == "standings_sort")
			{
				m_standings_sort[m_N_standings_sort] = val;
				m_N_standings_sort++;
			}
			else if (property == "rule_numyellowstored")
			{
				m_rule_numyellowstored = Convert.ToInt32(val);
			}
		}

		/// <summary>
		/// Takes id for the nation itself and passes the following ids to its trophies in list
		/// order, returning the first id left unused. For example, called with 40, the nation
		/// becomes 40 and its first trophy starts from 41.
		/// </summary>
		public int Renumber(int id)
		{
			Id = id;
			id++;

			foreach (Trophy item in Trophies)
			{
				id = item.Renumber(id);
			}

			return id;
		}

		public bool SaveToCompobj(StreamWriter w)
		{
			if (w == null)
			{
				return false;
			}

			// Record type 2 marks a nation, after 0 for the world and 1 for a confederation. The
			// last field is the parent confederation's id, so Confederation must be set before
			// saving or this line throws NullReferenceException.
			string s = Id + ",2," + m_TypeString + "," + m_Description + "," + m_Confederation.Id;
			w.WriteLine(s);

			foreach (Trophy item in Trophies)
			{
				item.SaveToCompobj(w);
			}

			return true;
		}

		public bool SaveToWeather(StreamWriter w)
		{
			if (w == null)
			{
				return false;
			}

			for (int i = 0; i < 12; i++)
			{
				// Row layout: id, month 1 to 12, then the dry, rain, snow, overcast, sunset and
				// dark values. For i = 0, a nation with id 7 writes a row starting "7,1,".
				string s = Id + "," + (i + 1) + "," + m_DryProb[i] + "," +
					m_RainProb[i] + "," + m_SnowProb[i] + "," +
					m_OvercastProb[i] + "," + m_SunsetTime[i] + "," + m_DarkTime[i];

				w.WriteLine(s);
			}

			return true;
		}

		/// <summary>
		/// Shared weather table, written by SaveDefaultToWeather under id 0 in place of a nation's
		/// id, in the same row layout as SaveToWeather.
		/// </summary>
		public static int[] s_DefaultDryProb = new int[12];
		public static int[] s_DefaultRainProb = new int[12];
		public static int[] s_DefaultSnowProb = new int[12];
		public static int[] s_DefaultOvercastProb = new int[12];
		public static int[] s_DefaultSunsetTime = new int[12];
		public static int[] s_DefaultDarkTime = new int[12];

		public static bool SaveDefaultToWeather(StreamWriter w)
		{
			if (w == null)
			{
				return false;
			}

			for (int i = 0; i < 12; i++)
			{
				string s = "0," + (i + 1) + "," + s_DefaultDryProb[i] + "," +
					s_DefaultRainProb[i] + "," + s_DefaultSnowProb[i] + "," +
					s_DefaultOvercastProb[i] + "," + s_DefaultSunsetTime[i] + "," + s_DefaultDarkTime[i];

				w.WriteLine(s);
			}

			return true;
		}

		public bool SaveToSettings(StreamWriter w)
		{

			if (w == null)
			{
				return false;
			}

			string s;

			// Each setting is written only when it differs from its unset value of -1 or null;
			// standings_sort writes one line per stored value in the order they were read.
			if (m_nation_id != -1)
			{
				s = Id + ",nation_id," + m_nation_id;
				w.WriteLine(s);
			}

			if (m_rule_suspension != -1)
			{
				s = Id + ",rule_suspension," + m_rule_suspension;
				w.WriteLine(s);
			}

			if (m_schedule_seasonstartmonth != null)
			{
				s = Id + ",schedule_seasonstartmonth," + m_schedule_seasonstartmonth;
				w.WriteLine(s);
			}

			for (int i = 0; i < m_N_standings_sort; i++)
			{
				s = Id + ",standings_sort," + m_standings_sort[i];
				w.WriteLine(s);
			}

			if (m_rule_numyellowstored != -1)
			{
				s = Id + ",rule_numyellowstored," + m_rule_numyellowstored;
				w.WriteLine(s);
			}

			return true;
		}
	}
}
