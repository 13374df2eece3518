/*
 * Holds the root of the competition tree: its trophies and confederations, plus a long set of
 * rule, standings, match, prize and schedule settings read one name/value pair at a time. Renumber
 * walks the tree depth-first, giving ids to the world, then its trophies, then each confederation
 * with everything below it. At each level, SaveToCompobj writes one line per object in that same
 * order. SaveToSettings writes all of the world's scalar settings under its id, including those
 * never read. This differs from the nation and confederation writers, which skip unset values.
 */
using System;
using System.IO;

namespace FifaLibrary
{
	public class World : IdObject
	{
		/// <summary>
		/// Both child lists are created in the constructor and never reassigned, so they are not
		/// null once a World exists.
		/// </summary>
		ConfederationList m_Confederations = null;
		TrophyList m_Trophies = null;

		// for saving only
		string m_TypeString = "";
		string m_Description = "";

		public ConfederationList Confederations
		{
			get
			{
				return m_Confederations;
			}
		}

		public TrophyList Trophies
		{
			get
			{
				return m_Trophies;
			}
		}

		/// <summary>
		/// Settings start as null or 0 and are filled by SetProperty. SaveToSettings writes them
		/// all, so a null string becomes an empty value after the name; for example, a world with
		/// id 3 writes "3,comp_type," when comp_type was never read.
		/// </summary>
		public string m_comp_type = null;
		public string m_rule_bookings = null;
		public string m_rule_offsides = null;
		public string m_rule_injuries = null;
		public int m_rule_numsubsbench = 0;
		public int m_rule_numsubsmatch = 0;
		public int m_rule_suspension = 0;
		public int m_rule_numyellowstored = 0;
		public int m_rule_numgamesbanredmax = 0;
		public int m_rule_numgamesbanredmin = 0;
		public int m_rule_numgamesbandoubleyellowmax = 0;
		public int m_rule_numgamesbandoubleyellowmin = 0;
		public int m_rule_numgamesbanyellowsmax = 0;
		public int m_rule_numgamesbanyellowsmin = 0;
		public int m_standings_pointswin = 0;
		public int m_standings_pointsdraw = 0;
		public int m_standings_pointsloss = 0;
		public int m_match_matchimportance = 0;
		public string m_match_stagetype = null;
		public string m_match_matchsituation = null;
		public int m_nation_id = 0;
		public int m_asset_id = 0;
		public string m_match_endruleleague = null;
		/// <summary>
		/// Multi-valued settings use a six-slot array plus a count of filled slots. Each matching
		/// SetProperty call appends, and a seventh value throws IndexOutOfRangeException.
		/// </summary>
		public string[] m_match_endruleko1leg = new string[6];
		public int m_N_endruleko1leg = 0;
		public string m_match_endruleko2leg1 = null;
		public string[] m_match_endruleko2leg2 = new string[6];
		public int m_N_endruleko2leg2 = 0;
		public string m_match_endrulefriendly = null;
		public int m_info_prize_money = 0;
		public int m_info_prize_money_drop = 0;
		public string[] m_standings_sort = new string[6];
		public int m_N_standings_sort = 0;
		public string m_schedule_seasonstartmonth = null;
		public int m_schedule_year_start = 0;
		public int m_schedule_year_offset = 0;
		public int m_schedule_friendlydaysbetweenmin = 0;
		public int m_schedule_friendlydaysbefore = 0;

		/// <summary>
		/// Unlike Nation and Confederation, the world takes no parent parameter; its compobj line
		/// puts -1 where the others write a parent id.
		/// </summary>
		public World(int id, string typeString, string description)
		{
			// set id number
			Id = id;

			// save this info for saving to compobj.dat
			m_TypeString = typeString;
			m_Description = description;

			// create the containers
			m_Trophies = new TrophyList();
			m_Confederations = new ConfederationList();
		}

		/// <summary>
		/// Writes this world's line alone, without its children: the same line that SaveToCompobj
		/// writes first.
		/// </summary>
		public bool SaveCompobj(StreamWriter w)
		{
			string s = Id.ToString() + ",0," + m_TypeString + "," + m_Description + ",-1";
			w.WriteLine(s);
			return true;
		}

		/// <summary>
		/// Names are matched exactly through an else-if chain, so at most one field changes per
		/// call and unknown names are ignored. Numeric values go through Convert.ToInt32, which
		/// throws FormatException on text that is not a whole number, leaving the field unchanged.
		/// </summary>
		public void SetProperty(string property, string val)
		{
			if (property == "comp_type")
			{
				m_comp_type = val;
			}
			else if (property == "rule_bookings")
			{
				m_rule_bookings = val;
			}
			else if (property == "rule_offsides")
			{
				m_rule_offsides = val;
			}
			else if (property == "rule_injuries")
			{
				m_rule_injuries = val;
			}
			else if (property == "rule_numsubsbench")
			{
				m_rule_numsubsbench = Convert.ToInt32(val);
			}
			else if (property == "rule_numsubsmatch")
			{
				m_rule_numsubsmatch = Convert.ToInt32(val);
			}
			else if (property == "rule_suspension")
			{
				m_rule_suspension = Convert.ToInt32(val);
			}
			else if (property == "rule_numyellowstored")
			{
				m_rule_numyellowstored = Convert.ToInt32(val);
			}
			else if (property == "rule_numgamesbanredmax")
			{
				m_rule_numgamesbanredmax = Convert.ToInt32(val);
			}
			else if (property == "rule_numgamesbanredmin")
			{
				m_rule_numgamesbanredmin = Convert.ToInt32(val);
			}
			else if (property == "rule_numgamesbandoubleyellowmax")
			{
				m_rule_numgamesbandoubleyellowmax = Convert.ToInt32(val);
			}
			else if (property == "rule_numgamesbandoubleyellowmin")
			{
				m_rule_numgamesbandoubleyellowmin = Convert.ToInt32(val);
			}
			else if (property == "rule_numgamesbanyellowsmax")
			{
				m_rule_numgamesbanyellowsmax = Convert.ToInt32(val);
			}
			else if (property == "rule_numgamesbanyellowsmin")
			{
				m_rule_numgamesbanyellowsmin = Convert.ToInt32(val);
			}
			else if (property == "standings_pointswin")
			{
				m_standings_pointswin = Convert.ToInt32(val);
			}
			else if (property == "standings_pointsdraw")
			{
				m_standings_pointsdraw = Convert.ToInt32(val);
			}
			else if (property == "standings_pointsloss")
			{
				m_standings_pointsloss = Convert.ToInt32(val);
			}
			else if (property == "match_matchimportance")
			{
				m_match_matchimportance = Convert.ToInt32(val);
			}
			else if (property == "match_stagetype")
			{
				m_match_stagetype = val;
			}
			else if (property == "match_matchsituation")
			{
				m_match_matchsituation = val;
			}
			else if (property == "nation_id")
			{
				m_nation_id = Convert.ToInt32(val);
			}
			else if (property == "asset_id")
			{
				m_asset_id = Convert.ToInt32(val);
			}
			else if (property == "match_endruleleague")
			{
				m_match_endruleleague = val;
			}
			else if (property == "match_endruleko1leg")
			{
				// Appends in arrival order; m_N_endruleko1leg is both the next free slot and the
				// count SaveToSettings loops over.
				m_match_endruleko1leg[m_N_endruleko1leg] = val;
				m_N_endruleko1leg++;
			}
			else if (property == "match_endruleko2leg1")
			{
				// Single-valued, so each call overwrites the previous value, unlike the second-leg
				// list below it.
				m_match_endruleko2leg1 = val;
			}
			else if (property == "match_endruleko2leg2")
			{
				// Appends the same way as the one-leg list, with m_N_endruleko2leg2 as slot and
				// count.
				m_match_endruleko2leg2[m_N_endruleko2leg2] = val;
				m_N_endruleko2leg2++;
			}
			else if (property == "match_endrulefriendly")
			{
				m_match_endrulefriendly = val;
			}
			else if (property == "info_prize_money")
			{
				m_info_prize_money = Convert.ToInt32(val);
			}
			else if (property == "info_prize_money_drop")
			{
				m_info_prize_money_drop = Convert.ToInt32(val);
			}
			else if (property == "standings_sort")
			{
				// Appends in arrival order; the saved lines keep that order.
				m_standings_sort[m_N_standings_sort] = val;
				m_N_standings_sort++;
			}
			else if (property == "schedule_seasonstartmonth")
			{
				m_schedule_seasonstartmonth = val;
			}
			else if (property == "schedule_year_start")
			{
				m_schedule_year_start = Convert.ToInt32(val);
			}
			else if (property == "schedule_year_offset")
			{
				m_schedule_year_offset = Convert.ToInt32(val);
			}
			else if (property == "schedule_friendlydaysbetweenmin")
			{
				m_schedule_friendlydaysbetweenmin = Convert.ToInt32(val);
			}
			else if (property == "schedule_friendlydaysbefore")
			{
				m_schedule_friendlydaysbefore = Convert.ToInt32(val);
			}
		}

		/// <summary>
		/// The world takes the first id, then its trophies take the next ones, then each
		/// confederation numbers itself, its trophies and its nations before returning. The
		/// returned value is the first unused id. For example, Renumber(1) makes the world 1 and
		/// its first trophy starts from 2.
		/// </summary>
		public int Renumber(int id)
		{
			Id = id;
			id++;

			foreach (Trophy item in Trophies)
			{
				id = item.Renumber(id);
			}

			foreach (Confederation item in Confederations)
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

			// Record type 0 marks the world, and -1 stands where confederations and nations write
			// their parent's id.
			string s = Id.ToString() + ",0," + m_TypeString + "," + m_Description + ",-1";
			w.WriteLine(s);

			// Trophies are written before confederations, the same order Renumber uses, so after
			// renumbering the lines at this level come out in the order their ids were handed out.
			foreach (Trophy item in Trophies)
			{
				item.SaveToCompobj(w);
			}

			foreach (Confederation item in Confederations)
			{
				item.SaveToCompobj(w);
			}

			return true;
		}

		public bool SaveToSettings(StreamWriter w)
		{
			if (w == null)
			{
				return false;
			}

			// Scalar settings are written whether or not they were read, in a fixed order. Only
			// the three list settings depend on their counts and can produce no lines at all when
			// empty.
			string s = Id + ",comp_type," + m_comp_type;
			w.WriteLine(s);

			s = Id + ",rule_bookings," + m_rule_bookings;
			w.WriteLine(s);

			s = Id + ",rule_offsides," + m_rule_offsides;
			w.WriteLine(s);

			s = Id + ",rule_injuries," + m_rule_injuries;
			w.WriteLine(s);

			s = Id + ",rule_numsubsbench," + m_rule_numsubsbench;
			w.WriteLine(s);

			s = Id + ",rule_numsubsmatch," + m_rule_numsubsmatch;
			w.WriteLine(s);

			s = Id + ",rule_suspension," + m_rule_suspension;
			w.WriteLine(s);

			s = Id + ",rule_numyellowstored," + m_rule_numyellowstored;
			w.WriteLine(s);

			s = Id + ",rule_numgamesbanredmax," + m_rule_numgamesbanredmax;
			w.WriteLine(s);

			s = Id + ",rule_numgamesbanredmin," + m_rule_numgamesbanredmin;
			w.WriteLine(s);

			s = Id + ",rule_numgamesbandoubleyellowmax," + m_rule_numgamesbandoubleyellowmax;
			w.WriteLine(s);

			s = Id + ",rule_numgamesbandoubleyellowmin," + m_rule_numgamesbandoubleyellowmin;
			w.WriteLine(s);

			s = Id + ",rule_numgamesbanyellowsmax," + m_rule_numgamesbanyellowsmax;
			w.WriteLine(s);

			s = Id + ",rule_numgamesbanyellowsmin," + m_rule_numgamesbanyellowsmin;
			w.WriteLine(s);

			s = Id + ",standings_pointswin," + m_standings_pointswin;
			w.WriteLine(s);

			s = Id + ",standings_pointsdraw," + m_standings_pointsdraw;
			w.WriteLine(s);

			s = Id + ",standings_pointsloss," + m_standings_pointsloss;
			w.WriteLine(s);

			s = Id + ",match_matchimportance," + m_match_matchimportance;
			w.WriteLine(s);

			s = Id + ",match_stagetype," + m_match_stagetype;
			w.WriteLine(s);

			s = Id + ",match_matchsituation," + m_match_matchsituation;
			w.WriteLine(s);

			s = Id + ",nation_id," + m_nation_id;
			w.WriteLine(s);

			s = Id + ",asset_id," + m_asset_id;
			w.WriteLine(s);

			s = Id + ",match_endruleleague," + m_match_endruleleague;
			w.WriteLine(s);

			for (int i = 0; i < m_N_endruleko1leg; i++)
			{
				s = Id + ",match_endruleko1leg," + m_match_endruleko1leg[i];
				w.WriteLine(s);
			}

			// The first-leg rule is a single line written just before the second-leg list, keeping
			// the two-leg entries together.
			s = Id + ",match_endruleko2leg1," + m_match_endruleko2leg1;
			w.WriteLine(s);
			for (int i = 0; i < m_N_endruleko2leg2; i++)
			{
				s = Id + ",match_endruleko2leg2," + m_match_endruleko2leg2[i];
				w.WriteLine(s);
			}

			s = Id + ",match_endrulefriendly," + m_match_endrulefriendly;
			w.WriteLine(s);

			s = Id + ",info_prize_money," + m_info_prize_money;
			w.WriteLine(s);

			s = Id + ",info_prize_money_drop," + m_info_prize_money_drop;
			w.WriteLine(s);

			// One line per stored value, so two stored values give two lines with the same id and
			// name.
			for (int i = 0; i < m_N_standings_sort; i++)
			{
				s = Id + ",standings_sort," + m_standings_sort[i];
				w.WriteLine(s);
			}

			s = Id + ",schedule_seasonstartmonth," + m_schedule_seasonstartmonth;
			w.WriteLine(s);

			s = Id + ",schedule_year_start," + m_schedule_year_start;
			w.WriteLine(s);

			s = Id + ",schedule_year_offset," + m_schedule_year_offset;
			w.WriteLine(s);

			s = Id + ",schedule_friendlydaysbetweenmin," + m_schedule_friendlydaysbetweenmin;
			w.WriteLine(s);

			s = Id + ",schedule_friendlydaysbefore," + m_schedule_friendlydaysbefore;
			w.WriteLine(s);

			return true;
		}
	}
}
