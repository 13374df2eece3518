using System.IO;

namespace FifaLibrary
{
	/// <summary>
	/// A trophy of the World, of a Confederation or of a Nation; compobj gives it level 3.
	/// </summary>
	public class Trophy : IdObject
	{
		// data
		int m_Parameter;
		string m_TypeString;
		string m_Description;
		IdObject m_Parent = null;

		public IdObject Parent
		{
			get
			{
				return m_Parent;
			}

			// m_Parameter keeps the parent's id as it was at this moment.
			set
			{
				m_Parent = value;
				m_Parameter = m_Parent.Id;
			}
		}

		public Trophy(int id, string typeString, string description, int parameter)
		{
			// set id number
			Id = id;

			// save the other data
			m_TypeString = typeString;
			m_Description = description;
			m_Parameter = parameter;
		}

		public int Renumber(int id)
		{
			// a trophy has no children, so it takes one id
			Id = id;
			return id + 1;
		}

		public bool SaveToCompobj(StreamWriter w)
		{
			if (w == null)
			{
				return false;
			}

			// Parent must be set, and its current id goes in the last field.
			string s = Id + ",3," + m_TypeString + "," + m_Description + "," + m_Parent.Id;
			w.WriteLine(s);

			return true;
		}
	}
}
