using System;
using System.IO;

namespace FifaLibrary
{
	/// <summary>
	/// Second level of the tree, between World and Nation. It owns its own trophies and nations.
	/// </summary>
	public class Confederation : IdObject
	{
		// data
		int m_Parameter;
		string m_TypeString;
		string m_Description;
		World m_World = null;
		NationList m_Nations = null;
		TrophyList m_Trophies = null;

		// Confederation specific fields
		public int m_match_matchimportance = 0;
		public string m_schedule_seasonstartmonth = null;

		public NationList Nations
		{
			get
			{
				return m_Nations;
			}
		}

		public TrophyList Trophies
		{
			get
			{
				return m_Trophies;
			}
		}

		public World World
		{
			get
			{
				return m_World;
			}
			// Setting null throws, since the parent's id is read at once. m_Parameter keeps that
			// id as it was at this moment.
			set
			{
				m_World = value;
				m_Parameter = m_World.Id;
			}
		}

		// constructor ensuring each confederation has an id number
		public Confederation(int id, string typeString, string description, int parameter)
		{
			// set id number
			Id = id;

			// save the other data
			m_TypeString = typeString;
			m_Description = description;
			m_Parameter = parameter;

			// create the containers
			m_Nations = new NationList();
			m_Trophies = new TrophyList();
		}

		public void SetProperty(string property, string val)
		{
			if (property == "match_matchimportance")
			{
				m_match_matchimportance = Convert.ToInt32(val);
			}

			if (property == "schedule_seasonstartmonth")
			{
				m_schedule_seasonstartmonth = val;
			}
		}

		public int Renumber(int id)
		{
			// the confederation's id is given
			Id = id;
			id++;

			// then renumber the trophies
			foreach (Trophy item in Trophies)
			{
				id = item.Renumber(id);
			}

			// then renumber the nations
			foreach (Nation item in Nations)
			{
				id = item.Renumber(id);
			}

			// now the id is ready for the next one to come
			return id;
		}

		public bool SaveToCompobj(StreamWriter w)
		{
			if (w == null)
			{
				return false;
			}

			// Uses m_World.Id rather than m_Parameter, so the line carries the parent's current id
			// after renumbering. World must be set first.
			string s = Id + ",1," + m_TypeString + "," + m_Description + "," + m_World.Id;
			w.WriteLine(s);

			foreach (Trophy item in Trophies)
			{
				item.SaveToCompobj(w);
			}

			foreach (Nation item in Nations)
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

			string s;

			if (m_schedule_seasonstartmonth != null)
			{
				s = Id + ",schedule_seasonstartmonth," + m_schedule_seasonstartmonth;
				w.WriteLine(s);
			}

			// Zero means unset, so an importance of 0 is never written.
			if (m_match_matchimportance != 0)
			{
				s = Id + ",match_matchimportance," + m_match_matchimportance;
				w.WriteLine(s);
			}

			return true;
		}
	}
}
